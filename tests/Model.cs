using System;
using System.IO;
using System.Linq;
using System.Reflection;
using EvnoMex;
using NetTopologySuite.Features;

namespace SWMM5toSHP.Tests
{
    /// <summary>The test model (data/net.inp and net.rpt) copied to a new folder, and reflection on the form.</summary>
    static class Model
    {
        public static string Copy(params string[] files)
        {
            string folder = Path.Combine(Path.GetTempPath(), "swmm5toshp_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string f in files)
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", f), Path.Combine(folder, f));
            return folder;
        }

        public static Feature[] Read(string shp)
        {
            return NetTopologySuite.IO.Esri.Shapefile.ReadAllFeatures(shp);
        }

        public static Feature Named(Feature[] features, string name)
        {
            return features.Single(f => f.Attributes["Name"].ToString().Trim() == name);
        }

        public static object Field(object form, string name)
        {
            return typeof(FormSWMM5toSHP).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }
    }
}
