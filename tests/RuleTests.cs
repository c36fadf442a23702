/*
 * xUnit tests that drive FormSWMM5toSHP through the reflection helpers in Model: each test copies
 * or writes input files into a fresh temporary folder, then picks files through the form's dialogs
 * or passes them to the constructor, and calls the private click handlers directly. Dialogs and
 * message boxes are answered from Application.Idle handlers, which must be registered before the
 * call that shows them. Results are checked in the shapefiles, .inp, and .log files the form
 * writes beside its inputs, and in the form's status text and fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using EvnoMex;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using Xunit;

namespace SWMM5toSHP.Tests
{
    public class RuleTests
    {
        static readonly GeometryFactory Geometry = new GeometryFactory();

        /// <summary>
        /// Status text is what the click handlers leave in the status strip; several tests assert
        /// on it after a handler returns.
        /// </summary>
        static string Status(FormSWMM5toSHP form) => ((ToolStripStatusLabel)Model.Field(form, "toolStripStatusLabel1")).Text;

        /// <summary>
        /// The dialog helper is armed before the click handler runs because the handler shows the
        /// dialog modally and only returns after the Idle callback has typed the path and clicked
        /// Open or Cancel.
        /// </summary>
        static void Choose(FormSWMM5toSHP form, string button, string path)
        {
            // Only the .inp button uses openFileDialog_InpFile; the nodes, links, and
            // subcatchments buttons all share openFileDialog_ShpFile.
            Model.Choose(form, button == "button_InpFile_Click" ? "openFileDialog_InpFile" : "openFileDialog_ShpFile", path);
            Model.Call(form, button, null, null);
        }

        [Fact]
        public void TrialLimitHoldsForExportAndImport()
        {
            // The limits checked below only apply while no registration code is verified, so the
            // test asserts the unregistered state first.
            Assert.False(new Registration("SWMM5toSHP").VerifyCodeInFile());
            string folder = Model.Copy();
            var inp = new StringBuilder("[OPTIONS]\nFLOW_UNITS CMS\nINFILTRATION HORTON\n\n[RAINGAGES]\nRG1 INTENSITY 0:05 1.0 TIMESERIES TS1\n\n");
            var sections = new Dictionary<string, StringBuilder>();
            foreach (string s in new[] { "[SUBCATCHMENTS]", "[SUBAREAS]", "[INFILTRATION]", "[JUNCTIONS]", "[CONDUITS]", "[XSECTIONS]", "[COORDINATES]", "[Polygons]" })
                sections[s] = new StringBuilder(s + "\n");
            var points = new List<Feature>(); var lines = new List<Feature>(); var areas = new List<Feature>();
            // Twenty-five junctions, 25 subcatchments, and 24 conduits are generated, each above
            // the counts asserted later (20 nodes, 20 links, 10 subcatchments), so both export and
            // import must truncate.
            for (int i = 0; i < 25; i++)
            {
                sections["[JUNCTIONS]"].AppendLine($"J{i} {100 - i} 3 0 0 0");
                sections["[COORDINATES]"].AppendLine($"J{i} {i * 10} 0");
                sections["[SUBCATCHMENTS]"].AppendLine($"S{i} RG1 J{i} 1 25 100 0.5 0");
                sections["[SUBAREAS]"].AppendLine($"S{i} 0.01 0.1 0.05 0.05 25 OUTLET");
                sections["[INFILTRATION]"].AppendLine($"S{i} 3 0.5 4 7 0");
                // Each subcatchment gets a closed triangle; for i = 2 the ring is (20,5), (25,5),
                // (25,10), (20,5).
                foreach (var (x, y) in new[] { (0, 5), (5, 5), (5, 10), (0, 5) }) sections["[Polygons]"].AppendLine($"S{i} {i * 10 + x} {y}");
                if (i > 0)
                {
                    // Conduits start at i = 1 so that Ci joins J{i-1} to J{i}, giving 24 links in
                    // a chain.
                    sections["[CONDUITS]"].AppendLine($"C{i} J{i - 1} J{i} 10 0.013 0 0 0 0");
                    sections["[XSECTIONS]"].AppendLine($"C{i} CIRCULAR 1 0 0 0 1");
                }
                // One attributes table is shared by the point, line, and polygon features of index
                // i, so all three carry the name N{i}.
                var attributes = new AttributesTable { { "Name", "N" + i } };
                points.Add(new Feature(Geometry.CreatePoint(new Coordinate(i * 10, 0)), attributes));
                lines.Add(new Feature(Geometry.CreateLineString(new[] { new Coordinate(i * 10, 0), new Coordinate(i * 10 + 10, 0) }), attributes));
                areas.Add(new Feature(Geometry.CreatePolygon(new[] { new Coordinate(i * 10, 5), new Coordinate(i * 10, 10), new Coordinate(i * 10 + 5, 5), new Coordinate(i * 10, 5) }), attributes));
            }
            foreach (var s in sections.Values) inp.Append(s).AppendLine();
            File.WriteAllText(Path.Combine(folder, "big.inp"), inp.ToString());
            NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(points, Path.Combine(folder, "p.shp"));
            NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(lines, Path.Combine(folder, "l.shp"));
            NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(areas, Path.Combine(folder, "a.shp"));

            // Trial notices are message boxes that would block the run, so they are dismissed and
            // their captions recorded from here until StopDismissing.
            var notices = Model.DismissMessages();
            // Passing the .inp path to the constructor runs the export at once, writing big_Nodes,
            // big_Links, and big_SubCatchments beside the input.
            var form = new FormSWMM5toSHP(new[] { Path.Combine(folder, "big.inp") });
            Assert.Equal(20, Model.Read(Path.Combine(folder, "big_Nodes.shp")).Length);
            Assert.Equal(20, Model.Read(Path.Combine(folder, "big_Links.shp")).Length);
            Assert.Equal(10, Model.Read(Path.Combine(folder, "big_SubCatchments.shp")).Length);

            // A second form with no arguments imports the three shapefiles; the output .inp is
            // named after the nodes shapefile, here p.inp.
            form = new FormSWMM5toSHP(new string[0]);
            Choose(form, "button_ShpNodesFile_Click", Path.Combine(folder, "p.shp"));
            Choose(form, "button_ShpLinksFile_Click", Path.Combine(folder, "l.shp"));
            Choose(form, "button_ShpSubCFile_Click", Path.Combine(folder, "a.shp"));
            Model.Call(form, "button_CreateSWMM_Click", null, null);
            Model.StopDismissing();
            Assert.Equal(20, Model.Rows(Path.Combine(folder, "p.inp"), "[JUNCTIONS]").Length);
            Assert.Equal(20, Model.Rows(Path.Combine(folder, "p.inp"), "[CONDUITS]").Length);
            Assert.Equal(10, Model.Rows(Path.Combine(folder, "p.inp"), "[SUBCATCHMENTS]").Length);
            // Six trial notices are expected across the export and the import together; captions
            // of any other message boxes are not counted.
            Assert.Equal(6, notices.Count(n => n == "Trial version notification"));
        }

        [Fact]
        public void UnreadableInputsAreReported()
        {
            string folder = Model.Copy("net.inp");
            File.WriteAllText(Path.Combine(folder, "notes.inp"), "just some text\n");
            var form = new FormSWMM5toSHP(new string[0]);
            // A cancelled dialog leaves later edits to the user again.
            Choose(form, "button_InpFile_Click", null);
            // After Cancel, _okChanging must be back to false.
            Assert.False((bool)Model.Field(form, "_okChanging"));
            Choose(form, "button_InpFile_Click", Path.Combine(folder, "notes.inp"));
            // A text file with an .inp extension is rejected through the status text, not through
            // a message box.
            Assert.Equal("File not recognized as a SWMM5 file.", Status(form));

            Choose(form, "button_InpFile_Click", Path.Combine(folder, "net.inp"));
            // The file is deleted after it was chosen, so the missing file is only detected when
            // the shapefile export is started.
            File.Delete(Path.Combine(folder, "net.inp"));
            Model.Call(form, "button_CreateShape_Click", null, null);
            Assert.Equal("SWMM file does not exist.", Status(form));

            var messages = Model.DismissMessages();
            // A start-up argument list of a folder plus a file name that does not exist must raise
            // exactly one error box.
            new FormSWMM5toSHP(new[] { folder, "missing.inp" });
            Model.StopDismissing();
            Assert.Equal(new[] { "Error Message" }, messages);

            // A file picked through "All files" that is no shapefile, and a node record without a point.
            File.WriteAllText(Path.Combine(folder, "notes.shp"), "just some text\n");
            messages = Model.DismissMessages();
            Choose(form, "button_ShpLinksFile_Click", Path.Combine(folder, "notes.shp"));
            Model.StopDismissing();
            Assert.Equal(new[] { "Error Message" }, messages);
            // A failed shapefile pick leaves the status text empty and _okChanging false.
            Assert.Equal("", Status(form));
            Assert.False((bool)Model.Field(form, "_okChanging"));
            // The second record has an empty point geometry, which makes the import fail after its
            // log has been opened.
            NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(new[] {
                new Feature(Geometry.CreatePoint(new Coordinate(10, 20)), new AttributesTable { { "Name", "A1" } }),
                new Feature(Geometry.CreatePoint(), new AttributesTable { { "Name", "A2" } }) }, Path.Combine(folder, "pits.shp"));
            form = new FormSWMM5toSHP(new string[0]);
            Choose(form, "button_ShpNodesFile_Click", Path.Combine(folder, "pits.shp"));
            Model.Call(form, "button_CreateSWMM_Click", null, null);
            Assert.Equal("SWMM5 file creation failed.", Status(form));
            // On failure the tab control is enabled again, the log is still closed with its final
            // "Closed " line, and no pits.inp is left behind.
            Assert.True(((TabControl)Model.Field(form, "tabControl1")).Enabled);
            Assert.StartsWith("Closed ", File.ReadAllLines(Path.Combine(folder, "pits.log")).Last());
            Assert.False(File.Exists(Path.Combine(folder, "pits.inp")));
        }

        [Fact]
        public void EveryReportTableFillsItsFields()
        {
            string folder = Model.Copy("net.inp", "net.rpt");
            // Building the form with net.inp beside net.rpt exports the shapefiles with report
            // values filled in; the form is disposed straight away because only the files are
            // checked.
            new FormSWMM5toSHP(new[] { Path.Combine(folder, "net.inp") }).Dispose();
            var nodes = Model.Read(Path.Combine(folder, "net_Nodes.shp"));
            var links = Model.Read(Path.Combine(folder, "net_Links.shp"));
            // Attribute values are converted to double and compared to 6 decimal places.
            double Value(Feature[] features, string name, string field) => Convert.ToDouble(Model.Named(features, name).Attributes[field]);
            Assert.Equal(0.62, Value(nodes, "J2", "MaxTotInfl"), 6);
            Assert.Equal(0.25, Value(nodes, "J2", "Hrs_Srchrg"), 6);
            Assert.Equal(0.05, Value(nodes, "J3", "MaxRate"), 6);
            Assert.Equal(1.25, Value(nodes, "SU1", "Max_Vol"), 6);
            Assert.Equal(0.8, Value(nodes, "O1", "MaxFlow"), 6);
            // A null attribute means the element has no row in that report table, so its field is
            // left empty rather than set to zero.
            Assert.Null(Model.Named(nodes, "J1").Attributes["Hrs_Srchrg"]);
            // Times are kept as the report's text, with two spaces between day and clock.
            Assert.Equal("0  01:05", Model.Named(links, "C2").Attributes["TimeMaxOcc"].ToString().Trim());
            Assert.Equal(1.4, Value(links, "C2", "MaxAbsVelo"), 6);
            Assert.Null(Model.Named(links, "OR1").Attributes["MaxAbsVelo"]);
            Assert.Equal(0.75, Value(links, "P1", "MaxFullFlo"), 6);
            Assert.Null(Model.Named(links, "P1").Attributes["MaxFullDep"]);
            Assert.Null(Model.Named(links, "X1").Attributes["MaxFullFlo"]);
            Assert.Equal(0.75, Value(links, "C2", "Sub_Crit"), 6);
            Assert.Equal(0.05, Value(links, "C2", "HrsCapLtd"), 6);
        }

        [Fact]
        public void SubcatchmentsWithoutPolygonsAreReportedOrGetSquares()
        {
            string folder = Model.Copy("net.inp");
            string inp = Path.Combine(folder, "net.inp");
            // S3 is added to the subcatchments but given no polygon; the replacement relies on the
            // section header being followed by a bare newline.
            File.WriteAllText(inp, File.ReadAllText(inp).Replace("[SUBCATCHMENTS]\n", "[SUBCATCHMENTS]\nS3 RG1 O1 1 25 90 1 0\n"));
            var form = new FormSWMM5toSHP(new string[0]);
            Choose(form, "button_InpFile_Click", inp);
            ((CheckBox)Model.Field(form, "checkBox_createSq")).Checked = false;
            Model.Call(form, "button_CreateShape_Click", null, null);
            string log = File.ReadAllText(Path.Combine(folder, "net.log"));
            // Without squares, the log names each subcatchment lacking a polygon on an indented
            // line after the count, and S3 is left out of the shapefile.
            Assert.Contains("Warning: There are 1 subcatchments without polygons." + Environment.NewLine + "  S3", log);
            Assert.Equal(2, Model.Read(Path.Combine(folder, "net_SubCatchments.shp")).Length);

            ((CheckBox)Model.Field(form, "checkBox_createSq")).Checked = true;
            Model.Call(form, "button_CreateShape_Click", null, null);
            var square = Model.Named(Model.Read(Path.Combine(folder, "net_SubCatchments.shp")), "S3").Geometry;
            // With squares enabled, S3 gets a 100 by 100 square spanning 450 to 550 on both axes.
            Assert.Equal(new Envelope(450, 550, 450, 550), square.EnvelopeInternal);
        }

        /// <summary>
        /// With x2 = 10.05, A2 lies 0.05 from A1 and A4 lies at 10.12, 0.07 from A2 and 0.12 from
        /// A1; P1 is a conduit from A2 and U1 is a pump from A4, both to A3.
        /// </summary>
        static void WriteNodesAndLinks(string folder, double x2)
        {
            NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(new[] {
                new Feature(Geometry.CreatePoint(new Coordinate(10, 20)), new AttributesTable { { "Name", "A1" } }),
                new Feature(Geometry.CreatePoint(new Coordinate(x2, 20)), new AttributesTable { { "Name", "A2" } }),
                new Feature(Geometry.CreatePoint(new Coordinate(50, 20)), new AttributesTable { { "Name", "A3" } }),
                new Feature(Geometry.CreatePoint(new Coordinate(x2 + 0.07, 20)), new AttributesTable { { "Name", "A4" } }) }, Path.Combine(folder, "pits.shp"));
            NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(new[] {
                new Feature(Geometry.CreateLineString(new[] { new Coordinate(x2, 20), new Coordinate(50, 20) }), new AttributesTable { { "Name", "P1" }, { "LinkType", "CONDUIT" }, { "InletNode", "A2" }, { "OutletNode", "A3" } }),
                new Feature(Geometry.CreateLineString(new[] { new Coordinate(x2 + 0.07, 20), new Coordinate(50, 20) }), new AttributesTable { { "Name", "U1" }, { "LinkType", "PUMP" }, { "InletNode", "A4" }, { "OutletNode", "A3" } }) },
                Path.Combine(folder, "pipes.shp"));
        }

        [Fact]
        public void DuplicatedNodesAreMergedOnlyWhenAsked()
        {
            // Each pass uses its own folder so the second run cannot pick up the first run's .inp.
            foreach (bool merge in new[] { true, false })
            {
                string folder = Model.Copy();
                WriteNodesAndLinks(folder, 10.05);
                var form = new FormSWMM5toSHP(new string[0]);
                Choose(form, "button_ShpNodesFile_Click", Path.Combine(folder, "pits.shp"));
                Choose(form, "button_ShpLinksFile_Click", Path.Combine(folder, "pipes.shp"));
                ((CheckBox)Model.Field(form, "checkBox_DuplNodes")).Checked = merge;
                Model.Call(form, "button_CreateSWMM_Click", null, null);
                string inp = Path.Combine(folder, "pits.inp");
                // With merging, A2 and A4 disappear from the junctions and their links are rewired
                // to A1; without it, all four nodes stay.
                Assert.Equal(merge ? new[] { "A1", "A3" } : new[] { "A1", "A2", "A3", "A4" }, Model.Rows(inp, "[JUNCTIONS]").Select(r => r[0]));
                Assert.Equal(merge ? "A1" : "A2", Model.Rows(inp, "[CONDUITS]")[0][1]);
                // A4 lies near A2 only, and A2 is merged into A1, so the pump from A4 goes to A1.
                Assert.Equal(merge ? "A1" : "A4", Model.Rows(inp, "[PUMPS]")[0][1]);
                // The duplicate warning with a count of 2 is logged in both modes, not only when
                // merging.
                Assert.Contains("Warning: There are 2 nodes at duplicated positions.", File.ReadAllText(Path.Combine(folder, "pits.log")));
            }
        }

        [Fact]
        public void InfiltrationOptionSetsTheColumns()
        {
            // Each case gives the combo index, the expected INFILTRATION option name, and the
            // expected number of tokens in the single infiltration row.
            foreach (var (option, name, columns) in new[] { (0, "HORTON", 6), (1, "GREEN_AMPT", 4), (2, "CURVE_NUMBER", 4) })
            {
                string folder = Model.Copy();
                NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(new[] {
                    new Feature(Geometry.CreatePolygon(new[] { new Coordinate(0, 0), new Coordinate(0, 10), new Coordinate(10, 0), new Coordinate(0, 0) }),
                        new AttributesTable { { "Name", "SC1" }, { "Outlet", "A1" }, { "Area", 2.5 }, { "P1", 1.5 }, { "P2", 2.5 }, { "P3", 3.5 } }) }, Path.Combine(folder, "areas.shp"));
                var form = new FormSWMM5toSHP(new string[0]);
                ((ComboBox)Model.Field(form, "comboBox_InfiltOption")).SelectedIndex = option;
                Choose(form, "button_ShpSubCFile_Click", Path.Combine(folder, "areas.shp"));
                // The three parameter combos are mapped to the fields P1 to P3, so their values
                // 1.5, 2.5, and 3.5 must follow the subcatchment name in the infiltration row.
                foreach (var (combo, field) in new[] { ("comboBox_S192", "P1"), ("comboBox_S202", "P2"), ("comboBox_S212", "P3") })
                    ((ComboBox)Model.Field(form, combo)).SelectedItem = field;
                Model.Call(form, "button_CreateSWMM_Click", null, null);
                string inp = Path.Combine(folder, "areas.inp");
                Assert.Equal("INFILTRATION " + name, string.Join(" ", Model.Rows(inp, "[OPTIONS]").Single(r => r[0] == "INFILTRATION")));
                Assert.Equal(new[] { "SC1", "1.5", "2.5", "3.5" }, Model.Rows(inp, "[INFILTRATION]").Single().Take(4));
                Assert.Equal(columns, Model.Rows(inp, "[INFILTRATION]").Single().Length);
            }
        }

        [Fact]
        public void ImportNeverOverwritesAnInp()
        {
            string folder = Model.Copy("net.inp");
            var form = new FormSWMM5toSHP(new[] { Path.Combine(folder, "net.inp") });
            // The constructor has already read net.inp, so each import would target net.inp; the
            // first writes netr.inp and the second, finding that taken too, writes netrr.inp.
            Model.Call(form, "button_CreateSWMM_Click", null, null);
            Model.Call(form, "button_CreateSWMM_Click", null, null);
            Assert.True(File.Exists(Path.Combine(folder, "netr.inp")));
            Assert.True(File.Exists(Path.Combine(folder, "netrr.inp")));
        }

        [Fact]
        public void RecentFoldersComeLatestFirst()
        {
            var list = new FilePathList();
            list.updatePathList("/a");
            list.updatePathList("/b");
            // Adding /a again neither duplicates it nor changes the returned order here, and /b
            // keeps index 1; an unknown path gives -1.
            Assert.Equal(new[] { "/a", "/b" }, list.updatePathList("/a"));
            Assert.Equal(1, list.GetIndex("/b"));
            Assert.Equal(-1, list.GetIndex("/c"));
        }
    }
}
