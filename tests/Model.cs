using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using EvnoMex;
using System.Windows.Forms;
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

        /// <summary>Chooses <paramref name="path"/> in the form's file dialog once it shows, as a user types it and clicks Open; a null path clicks Cancel.</summary>
        public static void Choose(object form, string dialog, string path)
        {
            var fileDialog = (FileDialog)Field(form, dialog);
            EventHandler idle = null;
            idle = (s, e) =>
            {
                var name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fileDialog);
                if (name == null || !name.Visible) return;
                Application.Idle -= idle;
                name.Text = path ?? "";
                ((Button)typeof(FileDialog).GetField(path == null ? "cancelButton" : "openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fileDialog)).PerformClick();
            };
            Application.Idle += idle;
        }

        static EventHandler _dismiss;

        /// <summary>Closes every message box as it shows and returns their captions, until StopDismissing.</summary>
        public static List<string> DismissMessages()
        {
            var captions = new List<string>();
            _dismiss = (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToArray())
                {
                    captions.Add(box.Text);
                    box.Close();
                }
            };
            Application.Idle += _dismiss;
            return captions;
        }

        public static void StopDismissing()
        {
            Application.Idle -= _dismiss;
        }

        /// <summary>The rows of a section of a written .inp, split on blanks, comment lines left out.</summary>
        public static string[][] Rows(string inp, string section)
        {
            return File.ReadAllLines(inp).SkipWhile(l => !l.Trim().Equals(section, StringComparison.OrdinalIgnoreCase)).Skip(1)
                .TakeWhile(l => !l.StartsWith("[")).Where(l => l.Trim().Length > 0 && !l.StartsWith(";"))
                .Select(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)).ToArray();
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }
    }
}
