/*
 * Exercises the shapefile-to-model direction. Each test writes small shapefiles with
 * NetTopologySuite, opens them through the form's buttons, maps their columns to the form's combo
 * boxes and runs the .inp creation. It then checks the rows of the written sections through
 * Model.Rows. The last test exports a model and imports it back, and expects the sections to match
 * the original.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvnoMex;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using Xunit;

namespace SWMM5toSHP.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// Attributes are added in the order given, as name and value pairs.
        /// </summary>
        static Feature Feature(Geometry geometry, params (string, object)[] values)
        {
            var attributes = new AttributesTable();
            foreach (var (name, value) in values) attributes.Add(name, value);
            return new Feature(geometry, attributes);
        }

        /// <summary>
        /// IndexOf gives -1 when the combo has no such item, and that leaves the combo with no
        /// selection.
        /// </summary>
        static void Map(FormSWMM5toSHP form, string combo, string field)
        {
            var box = (ComboBox)Model.Field(form, combo);
            box.SelectedIndex = box.Items.IndexOf(field);
        }

        [Fact]
        public void MappedShapefilesBecomeAnInp()
        {
            string folder = Model.Copy();
            var f = new GeometryFactory();
            // The Kind column sorts the points: two JUNCTION rows and one OUTFALL row.
            NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(new[] {
                Feature(f.CreatePoint(new Coordinate(10, 20)), ("ID", "A1"), ("Kind", "JUNCTION"), ("Elev", 10.5)),
                Feature(f.CreatePoint(new Coordinate(30, 20)), ("ID", "A2"), ("Kind", "JUNCTION"), ("Elev", 9.75)),
                Feature(f.CreatePoint(new Coordinate(50, 10)), ("ID", "OUT"), ("Kind", "OUTFALL"), ("Elev", 8.0)) }, Path.Combine(folder, "pits.shp"));
            // Both lines end exactly on node points, and P2 has one middle vertex at (40, 15),
            // which is the only one expected in [VERTICES].
            NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(new[] {
                Feature(f.CreateLineString(new[] { new Coordinate(10, 20), new Coordinate(30, 20) }), ("ID", "P1"), ("Up", "A1"), ("Down", "A2"), ("Len", 20.0)),
                Feature(f.CreateLineString(new[] { new Coordinate(30, 20), new Coordinate(40, 15), new Coordinate(50, 10) }), ("ID", "P2"), ("Up", "A2"), ("Down", "OUT"), ("Len", 23.0)) },
                Path.Combine(folder, "pipes.shp"));
            // Each triangle is given as a closed ring of four points, the last repeating the
            // first.
            NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(new[] {
                Feature(f.CreatePolygon(new[] { new Coordinate(0, 30), new Coordinate(20, 30), new Coordinate(20, 50), new Coordinate(0, 30) }), ("ID", "SC1"), ("Node", "A1"), ("Area", 2.5)),
                Feature(f.CreatePolygon(new[] { new Coordinate(20, 30), new Coordinate(40, 30), new Coordinate(40, 50), new Coordinate(20, 30) }), ("ID", "SC2"), ("Node", "A2"), ("Area", 1.25)) },
                Path.Combine(folder, "areas.shp"));

            var form = new FormSWMM5toSHP(new string[0]);
            // Each file is chosen in the shared dialog before its button handler runs, so the
            // order of Choose and Call matters.
            Model.Choose(form, "openFileDialog_ShpFile", Path.Combine(folder, "pits.shp"));
            Model.Call(form, "button_ShpNodesFile_Click", null, null);
            Model.Choose(form, "openFileDialog_ShpFile", Path.Combine(folder, "pipes.shp"));
            Model.Call(form, "button_ShpLinksFile_Click", null, null);
            Model.Choose(form, "openFileDialog_ShpFile", Path.Combine(folder, "areas.shp"));
            Model.Call(form, "button_ShpSubCFile_Click", null, null);
            // Only these columns are mapped. Every other combo keeps its default.
            Map(form, "comboBox_N12", "ID"); Map(form, "comboBox_N22", "Kind"); Map(form, "comboBox_N52", "Elev");
            Map(form, "comboBox_L12", "ID"); Map(form, "comboBox_L52", "Up"); Map(form, "comboBox_L62", "Down"); Map(form, "comboBox_L72", "Len");
            Map(form, "comboBox_S12", "ID");
            Model.Call(form, "button_CreateSWMM_Click", null, null);

            Assert.Equal("SWMM5 file created.", ((ToolStripStatusLabel)Model.Field(form, "toolStripStatusLabel1")).Text);
            // The model is named after the first file opened, pits.shp, so it is pits.inp.
            string inp = Path.Combine(folder, "pits.inp");
            Assert.Equal(new[] { "A1 10.5", "A2 9.75" }, Model.Rows(inp, "[JUNCTIONS]").Select(r => r[0] + " " + r[1]));
            // Elev 8.0 appears as 8, in the shortest form of the number, while 10.5 and 9.75 keep
            // their decimals.
            Assert.Equal(new[] { "OUT 8" }, Model.Rows(inp, "[OUTFALLS]").Select(r => r[0] + " " + r[1]));
            Assert.Equal(new[] { "P1 A1 A2 20", "P2 A2 OUT 23" }, Model.Rows(inp, "[CONDUITS]").Select(r => string.Join(" ", r.Take(4))));
            Assert.Equal(new[] { "SC1 A1 2.5", "SC2 A2 1.25" }, Model.Rows(inp, "[SUBCATCHMENTS]").Select(r => r[0] + " " + r[2] + " " + r[3]));
            // Coordinates are written with three decimals.
            Assert.Equal(new[] { "A1 10.000 20.000", "A2 30.000 20.000", "OUT 50.000 10.000" }, Model.Rows(inp, "[COORDINATES]").Select(r => string.Join(" ", r)));
            Assert.Equal(new[] { "P2 40.000 15.000" }, Model.Rows(inp, "[VERTICES]").Select(r => string.Join(" ", r)));
            // Two triangles of four points each give 8 polygon rows, the closing points included.
            Assert.Equal(8, Model.Rows(inp, "[POLYGONS]").Length);
            form.Show();
            form.Close();
            // Closing the shown form appends a usage line whose last field is the run count, here
            // 1 for the single import.
            Assert.EndsWith(" 1", File.ReadAllLines(Path.Combine(Registration.GetGartenixToolboxPath(), "SWMM5toSHP_usage.txt")).Last());
        }

        [Fact]
        public void LinksImportWithShortTypesOneEndNodeAndEmptyWeirHeightsOnACommaSystem()
        {
            // The culture is restored in finally, so a failed assert does not leave de-DE for
            // later tests.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                string folder = Model.Copy();
                var f = new GeometryFactory();
                // P1 carries two inner vertices. The types are short or full words ("C", "WEIR",
                // "WE"), and H is empty for both P1 and W1.
                NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(new[] {
                    Feature(f.CreateLineString(new[] { new Coordinate(10, 20), new Coordinate(12.5, 21), new Coordinate(27.5, 21), new Coordinate(30, 20) }), ("ID", "P1"), ("Kind", "C"), ("Up", "A1"), ("Len", 20.5), ("H", "")),
                    Feature(f.CreateLineString(new[] { new Coordinate(30, 20), new Coordinate(50, 10) }), ("ID", "W1"), ("Kind", "WEIR"), ("Up", "A2"), ("Len", 0.0), ("H", "")),
                    Feature(f.CreateLineString(new[] { new Coordinate(50, 10), new Coordinate(60, 10) }), ("ID", "W2"), ("Kind", "WE"), ("Up", "A3"), ("Len", 0.0), ("H", "0.5")) },
                    Path.Combine(folder, "pipes.shp"));
                var form = new FormSWMM5toSHP(new string[0]);
                Model.Choose(form, "openFileDialog_ShpFile", Path.Combine(folder, "pipes.shp"));
                Model.Call(form, "button_ShpLinksFile_Click", null, null);
                // The down-node combo is set to "", so no down column is used and each link's far
                // end has no name in the data.
                Map(form, "comboBox_L12", "ID"); Map(form, "comboBox_L22", "Kind"); Map(form, "comboBox_L52", "Up"); Map(form, "comboBox_L62", "");
                Map(form, "comboBox_L72", "Len"); Map(form, "comboBox_L162", "H");
                Model.Call(form, "button_CreateSWMM_Click", null, null);

                Assert.Equal("SWMM5 file created.", ((ToolStripStatusLabel)Model.Field(form, "toolStripStatusLabel1")).Text);
                string inp = Path.Combine(folder, "pipes.inp");
                // P1's missing end becomes the generated node N1, and 20.5 keeps its decimal point
                // on a comma system.
                Assert.Equal(new[] { "P1 A1 N1 20.5" }, Model.Rows(inp, "[CONDUITS]").Select(r => string.Join(" ", r.Take(4))));
                // A2 and A3 lie on the generated ends N1 and N3 and are merged into them.
                Assert.Equal(new[] { "W1 N1", "W2 N3" }, Model.Rows(inp, "[WEIRS]").Select(r => r[0] + " " + r[1]));
                // An empty H gives 0 in both columns, and H "0.5" gives 0.25 in both.
                Assert.Equal(new[] { "W1 0 0", "W2 0.25 0.25" }, Model.Rows(inp, "[XSECTIONS]").Where(r => r[0].StartsWith("W")).Select(r => r[0] + " " + r[4] + " " + r[5]));
                // Only P1's inner vertices are listed. Its end points become node coordinates
                // instead.
                Assert.Equal(new[] { "P1 12.500 21.000", "P1 27.500 21.000" }, Model.Rows(inp, "[VERTICES]").Select(r => string.Join(" ", r)));
                Assert.Contains("A1 10.000 20.000", Model.Rows(inp, "[COORDINATES]").Select(r => string.Join(" ", r)));
                // The map extent encloses every link point, x 10 to 60 and y 10 to 21, with a
                // margin on each side.
                Assert.Equal("DIMENSIONS 0 8 70 23", string.Join(" ", Model.Rows(inp, "[MAP]")[0]));
                form.Close();
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ExportedModelImportsBackWithItsNamesAndCoordinates()
        {
            string folder = Model.Copy("net.inp");
            string original = Path.Combine(folder, "net.inp");
            var form = new FormSWMM5toSHP(new string[0]);
            Model.Choose(form, "openFileDialog_InpFile", original);
            Model.Call(form, "button_InpFile_Click", null, null);
            ((TextBox)Model.Field(form, "textBox_OffsetX")).Text = "1000";
            ((TextBox)Model.Field(form, "textBox_OffsetY")).Text = "-50";
            // The export writes shapefiles shifted by (1000, -50).
            Model.Call(form, "button_CreateShape_Click", null, null);
            ((CheckBox)Model.Field(form, "checkBox_Offset")).Checked = true;
            Model.Call(form, "button_CreateSWMM_Click", null, null);

            string inp = Path.Combine(folder, "netr.inp");
            foreach (string section in new[] { "[JUNCTIONS]", "[CONDUITS]", "[SUBCATCHMENTS]" })
                Assert.Equal(Model.Rows(original, section).Select(r => r[0]), Model.Rows(inp, section).Select(r => r[0]));
            // End nodes of the conduits must match the original, column by column.
            Assert.Equal(Model.Rows(original, "[CONDUITS]").Select(r => r[1] + " " + r[2]), Model.Rows(inp, "[CONDUITS]").Select(r => r[1] + " " + r[2]));
            foreach (string section in new[] { "[OUTFALLS]", "[STORAGE]", "[PUMPS]", "[ORIFICES]", "[DIVIDERS]", "[OUTLETS]", "[COORDINATES]", "[VERTICES]" })
                Assert.Equal(Model.Rows(original, section).Select(r => string.Join(" ", r)), Model.Rows(inp, section).Select(r => string.Join(" ", r)));
            // Weirs are compared only on column 3, and time series only on column 1.
            Assert.Equal(Model.Rows(original, "[WEIRS]").Select(r => r[3]), Model.Rows(inp, "[WEIRS]").Select(r => r[3]));
            Assert.Equal(Model.Rows(original, "[TIMESERIES]").Select(r => r[1]), Model.Rows(inp, "[TIMESERIES]").Select(r => r[1]));
            // Transect rows are checked by their key, with the X1 row identified by its second
            // value, T1.
            Assert.Equal(new[] { "NC", "T1", "GR" }, Model.Rows(inp, "[TRANSECTS]").Select(r => r[0] == "X1" ? r[1] : r[0]));
            // Polygon rows may repeat after import, so duplicates are dropped and both sides are
            // sorted before comparing.
            Assert.Equal(Model.Rows(original, "[Polygons]").Select(r => string.Join(" ", r)).OrderBy(r => r), Model.Rows(inp, "[Polygons]").Select(r => string.Join(" ", r)).Distinct().OrderBy(r => r));
            // The extent comes from the imported model, not from the original's [MAP].
            Assert.Equal("DIMENSIONS -40 350 590 700", string.Join(" ", Model.Rows(inp, "[MAP]")[0]));
            var lines = File.ReadAllLines(inp).ToList();
            // The node's description comes back as a comment line directly above J1's row.
            Assert.Equal(";Upper manhole", lines[lines.FindIndex(l => l.StartsWith("J1 ")) - 1]);
            form.Close();
        }
    }
}
