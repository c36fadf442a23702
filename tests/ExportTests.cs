/*
 * Exercises the model-to-shapefile direction on copies of a test model. One test starts the
 * program with a command-line argument and expects the shape files, with results from net.rpt, and
 * no window left afterwards. The other drives an open form under a German culture with X and Y
 * offsets and checks the shifted geometry.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvnoMex;
using NetTopologySuite.Geometries;
using Xunit;

namespace SWMM5toSHP.Tests
{
    public class ExportTests
    {
        [Fact]
        public void CommandLineExportsTheModelWithItsResultsAndCloses()
        {
            string folder = Model.Copy("net.inp", "net.rpt");
            // The entry point gets the .inp path as its only argument. Application.Run returns
            // only after the window closes, so the form has to export and close by itself for the
            // test to go on.
            typeof(FormSWMM5toSHP).Assembly.EntryPoint.Invoke(null, new object[] { new[] { Path.Combine(folder, "net.inp") } });

            var nodes = Model.Read(Path.Combine(folder, "net_Nodes.shp"));
            var links = Model.Read(Path.Combine(folder, "net_Links.shp"));
            var subcatchments = Model.Read(Path.Combine(folder, "net_SubCatchments.shp"));
            // Names are trimmed because text read back from the .dbf may carry padding; the order
            // of the records is checked, not only the set.
            Assert.Equal(new[] { "J1", "J2", "J3", "O0", "O1", "D1", "SU1", "SU2" }, nodes.Select(f => f.Attributes["Name"].ToString().Trim()));
            Assert.Equal(7, links.Length);
            Assert.Equal(2, subcatchments.Length);
            Assert.Equal(99.45, Convert.ToDouble(Model.Named(nodes, "J2").Attributes["MaxHGL"]), 6);
            Assert.Equal("STORAGE", Model.Named(nodes, "SU1").Attributes["NodeType"].ToString().Trim());
            Assert.Equal(0.62, Convert.ToDouble(Model.Named(links, "C2").Attributes["MaxAbsFlow"]), 6);
            // The reader gives these numeric fields back as decimal values, so they are compared
            // with 0m and 0.5m rather than with doubles.
            Assert.Equal(new object[] { 0m, 0.5m }, new[] { "Kentry", "Kexit" }.Select(k => Model.Named(links, "C2").Attributes[k]));
            Assert.Equal(0.41, Convert.ToDouble(Model.Named(subcatchments, "S1").Attributes["PeakRunoff"]), 6);
            Assert.Equal(Application.OpenForms.Cast<Form>().Where(f => f is FormSWMM5toSHP), new Form[0]);
        }

        [Fact]
        public void ChosenModelIsExportedWithTheOffsets()
        {
            string folder = Model.Copy("net.inp");
            // Vertices listed from the outlet end, with decimals, on a system that writes decimal commas.
            File.WriteAllText(Path.Combine(folder, "net.inp"), File.ReadAllText(Path.Combine(folder, "net.inp")).Replace("[VERTICES]\n", "[VERTICES]\nC1 175.5 510\nC1 125.5 510\n"));
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            var form = new FormSWMM5toSHP(new string[0]);
            Model.Choose(form, "openFileDialog_InpFile", Path.Combine(folder, "net.inp"));
            Model.Call(form, "button_InpFile_Click", null, null);
            ((TextBox)Model.Field(form, "textBox_OffsetX")).Text = "1000";
            ((TextBox)Model.Field(form, "textBox_OffsetY")).Text = "-200.5";
            Model.Call(form, "button_CreateShape_Click", null, null);
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;

            Assert.Equal("4/4 shape files created.", ((ToolStripStatusLabel)Model.Field(form, "toolStripStatusLabel1")).Text);
            var nodes = Model.Read(Path.Combine(folder, "net_Nodes.shp"));
            // J2 lies at (200, 500) in the model: 200 + 1000 = 1200 and 500 - 200.5 = 299.5, with
            // "-200.5" read correctly even under de-DE.
            Assert.Equal(new Coordinate(1200, 299.5), Model.Named(nodes, "J2").Geometry.Coordinate);
            var link = Model.Named(Model.Read(Path.Combine(folder, "net_Links.shp")), "C3").Geometry;
            Assert.Equal(new[] { new Coordinate(1400, 199.5), new Coordinate(1450, 249.5), new Coordinate(1500, 299.5) }, link.Coordinates);
            // C1 is expected to run from x 1100 to x 1200, with the added vertices at 125.5 and
            // 175.5 plus 1000, which is the reverse of the order they were inserted in.
            Assert.Equal(new[] { 1100, 1125.5, 1175.5, 1200 }, Model.Named(Model.Read(Path.Combine(folder, "net_Links.shp")), "C1").Geometry.Coordinates.Select(c => c.X));
            var polygon = Model.Named(Model.Read(Path.Combine(folder, "net_SubCatchments.shp")), "S1").Geometry;
            Assert.Contains(new Coordinate(1150, 449.5), polygon.Coordinates);
            form.Dispose();
        }
    }
}
