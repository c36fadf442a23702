/*
 * Imports a point shapefile and a line shapefile into the section token tables of a SWMM5INP
 * model. FillNodesTables puts each point record into the junction, outfall, divider or storage
 * section, together with its coordinates, tags and description. FillLinksTables does the same for
 * conduits, pumps, orifices, weirs and outlets, and also writes cross sections and vertices; it
 * can optionally rebuild the coordinates and junctions from the link endpoints. In both methods,
 * each mapping combo box selects an attribute column through SelectedIndex minus one, and index
 * zero means the field is not mapped. Both methods grow each section with AddRows before the
 * record loop, flag the rows they use, and finish by resetting TokensRow and calling DeleteRows
 * with those flags. Both also widen the shared extent fields _xMin, _xMax, _yMin and _yMax.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EGIS.ShapeFileLib;
using EvnoMex;

namespace EvnoMex;

public partial class FormSWMM5toSHP : Form
{

    /// <summary>
    /// Reads the node shapefile that the path combo box and name text box point to, and merges it
    /// into the four node sections of inp. A record whose ID already exists in one of these
    /// sections updates that row; any other record is appended after the existing rows of its
    /// section.
    /// </summary>
    private void FillNodesTables(SWMM5INP inp)
    {
        var trialVersion = false;
        // This call runs before OkFullFunctionality is read below, so the record cap depends on
        // whatever state the call leaves behind.
        _currentRegistration.VerifyCodeInFile();
            //Convert the shape file into a table of rows and columns.

        int[] keys = { inp.get_ktokens("[JUNCTIONS]"),
                        inp.get_ktokens("[OUTFALLS]"),
                        inp.get_ktokens("[DIVIDERS]"),
                        inp.get_ktokens("[STORAGE]") };
        // This array is parallel to keys, so a single index k1 picks both the section and its type
        // name. The first letters J, O, D and S are all different, so matching on one letter is
        // enough.
        var typeString = new string[4] { "JUNCTION", "OUTFALL", "DIVIDER", "STORAGE" };
        var kCoordinates = inp.get_ktokens("[COORDINATES]");
        var kTags = inp.get_ktokens("[TAGS]");
        // The folder comes from the selected combo item and is joined with the file name typed in
        // the text box.
        var shapeFile = new ShapeFile(Path.Combine(comboBox_ShpNodesPath.Items[comboBox_ShpNodesPath.SelectedIndex].ToString(), textBox_ShpNodesName.Text));
        var nrec = shapeFile.RecordCount;
        // Without full functionality the import is capped. For example, a file with 35 records has
        // nrec set to 20, and the notice at the end reports the cap.
        if (!_currentRegistration.OkFullFunctionality && nrec > 20)
        {
            nrec = 20;
            trialVersion = true;
        }

        
        // The table is stored column first: shpRecordsTable[column][record], with one string array
        // per attribute field.
        var nattrib = shapeFile.GetAttributeFieldNames().Length;
        var shpRecordsTable = new string[nattrib][];
        for (var n = 0; n < nattrib; n++)
        {
            shpRecordsTable[n] = shapeFile.GetRecords(n);
            // Only the first nrec values of each column are trimmed and normalised, so every later
            // read of a record goes through this cleaned text.
            for (var r = 0; r < nrec; r++) shpRecordsTable[n][r] = Math0D.SimplifyStringAsNumber(shpRecordsTable[n][r].Trim());
        }

        // Each flag array is sized to the section's row count plus nrec, which is the extra room
        // reserved by AddRows. nNodes[k] starts at the existing row count, and new nodes are
        // appended from that index onward.
        var marked = new bool[keys.Length][];
        var nNodes = new int[keys.Length];
        for (var k = 0; k < keys.Length; k++)
        {
            inp.AddRows(keys[k], nrec);
            marked[k] = new bool[inp.TokensRow[keys[k]] + nrec];
            nNodes[k] = inp.TokensRow[keys[k]];
        }
      
        // The coordinates section is emptied before rows are added, so the coordinates for record
        // r always land in row r and any previous coordinates are replaced.
        inp.TokensRow[kCoordinates] = 0;
        inp.AddRows(kCoordinates, nrec);
            
        inp.AddRows(kTags, nrec);
        var markedTagsRow = new bool[inp.TokensRow[kTags] + nrec];
        // Existing tag rows that are not of kind Node are flagged in advance, so they carry into
        // DeleteRows flagged the same way as the node rows written here.
        for (var n = 0; n < inp.TokensRow[kTags]; n++) markedTagsRow[n] = !inp.TokensTable[kTags][n, 0].Equals("Node", StringComparison.OrdinalIgnoreCase);
        // Counts tag rows in use; a new node tag is appended at this index.
        var nTagsRows = inp.TokensRow[kTags];
        for (var r = 0; r < nrec; r++)
        {
            // The node position is the first point of the first part of the shape.
            var shapes = shapeFile.GetShapeDataD(r);
            // Coordinates are written with three decimals in invariant culture, so 1234.5678
            // becomes "1234.568" whatever the system locale is.
            inp.TokensTable[kCoordinates][r, 1] = shapes.First()[0].X.ToString("0.000", CultureInfo.InvariantCulture);
            inp.TokensTable[kCoordinates][r, 2] = shapes.First()[0].Y.ToString("0.000", CultureInfo.InvariantCulture);
            inp.TokensRow[kCoordinates]++;
            // Widens the shared extent that both import methods update.
            if (_xMin > shapes.First()[0].X) _xMin = shapes.First()[0].X; else if (_xMax < shapes.First()[0].X) _xMax = shapes.First()[0].X;
            if (_yMin > shapes.First()[0].Y) _yMin = shapes.First()[0].Y; else if (_yMax < shapes.First()[0].Y) _yMax = shapes.First()[0].Y;

            //ID
            var id = "N" + r.ToString("0");
            // The default ID is "N" plus the record index, so record 7 becomes "N7". A mapped ID
            // column replaces the default only when its value is not blank.
            if (comboBox_N12.SelectedIndex > 0)
            {
                var n = comboBox_N12.SelectedIndex - 1;
                if (shpRecordsTable[n][r].Trim().Length > 0) id = shpRecordsTable[n][r];
            }
            inp.TokensTable[kCoordinates][r, 0] = id;

            //type
            var k1 = 0;
            while (k1 < keys.Length && inp.get_krow1(keys[k1], 0, id) == -1) k1++;
            // The type starts as the first section that already holds this ID; if no section has
            // it, the node falls back to a junction.
            if (k1 == keys.Length) k1 = 0;
            // A mapped type value overrides the section by its first letter. For example, "storage
            // unit" gives 'S' and selects index 3. A letter that matches no type, such as "X",
            // keeps the section found above.
            if (comboBox_N22.SelectedIndex > 0)
            {
                var n = comboBox_N22.SelectedIndex - 1;
                if (shpRecordsTable[n][r].Trim().Length > 0)
                {
                    var str = shpRecordsTable[n][r].Trim().Substring(0, 1);
                    var tempK1 = k1;
                    k1 = 0;
                    while (k1 < keys.Length && !str.Equals(typeString[k1].Substring(0, 1), StringComparison.OrdinalIgnoreCase)) k1++;
                    if (k1 == keys.Length) k1 = tempK1;

                }
            }
            //verify if the node exists
            var k2 = inp.get_krow1(keys[k1], 0, id);
            // An existing row with the same ID is reused. Otherwise the next free row of the
            // chosen section is taken and that section's counter is advanced.
            if (k2 == -1)
            {
                k2 = nNodes[k1];
                nNodes[k1]++;
            }
            inp.TokensTable[keys[k1]][k2, 0] = id;
            // Flags this row in the chosen section, even if the node was found in an earlier
            // section before the type override.
            marked[k1][k2] = true;

            //Tags
            var k = inp.get_krow2(kTags, 0, "Node", 1, id);
            // An existing tag for this node keeps its flag even if no tag column is mapped.
            if (k > -1) markedTagsRow[k] = true;
            // A tag row is created or overwritten only when the mapped tag value is not blank; a
            // new row takes the next tag index.
            if (comboBox_N32.SelectedIndex > 0)
            {
                var n = comboBox_N32.SelectedIndex - 1;
                if (shpRecordsTable[n][r].Trim().Length > 0)
                {
                    if (k == -1)
                    {
                        k = nTagsRows;
                        nTagsRows++;
                        markedTagsRow[k] = true;
                    }
                    inp.TokensTable[kTags][k, 0] = "Node";
                    inp.TokensTable[kTags][k, 1] = id;
                    inp.TokensTable[kTags][k, 2] = shpRecordsTable[n][r];
                }
            }
            // The description is split on semicolons and each piece is stored with a leading ';'.
            // For example, "inlet; old" is stored as ";inlet" and ";old".
            if (comboBox_N42.SelectedIndex > 0)
            {
                var n = comboBox_N42.SelectedIndex - 1;
                if (shpRecordsTable[n][r].Trim().Length > 0)
                {
                    var words = shpRecordsTable[n][r].Split(';');
                    inp.TokensTableDesc[keys[k1]][k2] = new string[words.Length];
                    for (var j = 0; j < words.Length; j++) inp.TokensTableDesc[keys[k1]][k2][j] = ";" + words[j].Trim();
                }
            }
            // Field 1 is filled the same way for every node type, formatted through
            // FormatedAsDecimal with 3 as the decimal count.
            if (comboBox_N52.SelectedIndex > 0)
            {
                var n = comboBox_N52.SelectedIndex - 1;
                inp.TokensTable[keys[k1]][k2, 1] = FormatedAsDecimal(shpRecordsTable[n][r], 3, true);
            }

            //special fields
            if (k1 == 0)
            {
                // Junction fields 2 to 5 are numeric and formatted the same way as field 1.
                if (comboBox_N62.SelectedIndex > 0)
                {
                    var n = comboBox_N62.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 2] = FormatedAsDecimal(shpRecordsTable[n][r], 3, true);
                }
                if (comboBox_N72.SelectedIndex > 0)
                {
                    var n = comboBox_N72.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 3] = FormatedAsDecimal(shpRecordsTable[n][r], 3, true);
                }
                if (comboBox_N82.SelectedIndex > 0)
                {
                    var n = comboBox_N82.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 4] = FormatedAsDecimal(shpRecordsTable[n][r], 3, true);
                }
                if (comboBox_N92.SelectedIndex > 0)
                {
                    var n = comboBox_N92.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 5] = FormatedAsDecimal(shpRecordsTable[n][r], 3, true);
                }
            }
            else if (k1 == 1)
            {
                // Outfall fields 2 to 4 are copied as raw text without decimal formatting.
                if (comboBox_N102.SelectedIndex > 0)
                {
                    var n = comboBox_N102.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 2] = shpRecordsTable[n][r];
                }
                if (comboBox_N112.SelectedIndex > 0)
                {
                    var n = comboBox_N112.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 3] = shpRecordsTable[n][r];
                }
                if (comboBox_N122.SelectedIndex > 0)
                {
                    var n = comboBox_N122.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 4] = shpRecordsTable[n][r];
                }
            }
            else if (k1 == 2)
            {
                // For dividers, the N102 column goes to field 3, while for outfalls it goes to
                // field 2; the same mapping lands in a different field for each type.
                if (comboBox_N132.SelectedIndex > 0)
                {
                    var n = comboBox_N132.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 2] = shpRecordsTable[n][r];
                }
                if (comboBox_N102.SelectedIndex > 0)
                {
                    var n = comboBox_N102.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 3] = shpRecordsTable[n][r];
                }
            }
            else if (k1 == 3)
            {
                // Storage nodes reuse the junction mappings N62, N72 and N92 in fields 2, 3 and 7.
                // Field 8 is never written here.
                if (comboBox_N62.SelectedIndex > 0)
                {
                    var n = comboBox_N62.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 2] = FormatedAsDecimal(shpRecordsTable[n][r], 3, true);
                }
                if (comboBox_N72.SelectedIndex > 0)
                {
                    var n = comboBox_N72.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 3] = FormatedAsDecimal(shpRecordsTable[n][r], 3, true);
                }
                if (comboBox_N102.SelectedIndex > 0)
                {
                    var n = comboBox_N102.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 4] = shpRecordsTable[n][r];
                }
                if (comboBox_N142.SelectedIndex > 0)
                {
                    var n = comboBox_N142.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 5] = shpRecordsTable[n][r];
                }
                if (comboBox_N152.SelectedIndex > 0)
                {
                    var n = comboBox_N152.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 6] = shpRecordsTable[n][r];
                }
                if (comboBox_N92.SelectedIndex > 0)
                {
                    var n = comboBox_N92.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 7] = FormatedAsDecimal(shpRecordsTable[n][r], 3, true);
                }
                if (comboBox_N162.SelectedIndex > 0)
                {
                    var n = comboBox_N162.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 9] = shpRecordsTable[n][r];
                }
            }
        }

        // The used count of each section becomes its row count before the flags are applied.
        for (var k = 0; k < keys.Length; k++)
        {
            inp.TokensRow[keys[k]] = nNodes[k];
            inp.DeleteRows(keys[k], marked[k]);
        }
        inp.TokensRow[kTags] = nTagsRows;
        inp.DeleteRows(kTags, markedTagsRow);
        // The shapefile is closed only after every record and attribute has been read.
        shapeFile.Close();
        // The nrec reported here is the capped count, not the number of records in the file.
        _logfile.WriteLine("Shape file " + textBox_ShpNodesName.Text + " with  " + nrec.ToString("0") + " nodes was imported successfully.");
        toolStripStatusLabel1.Text = nrec.ToString("0") + " nodes imported";
        if (trialVersion)
        {
            MessageBox.Show("Only the first " + 20.ToString("0") + " nodes were imported.", "Trial version notification", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
    /// <summary>
    /// Reads the link shapefile and merges each polyline into the five link sections, with matching
    /// cross-section, tag and vertex rows. Each link's start and end points are also collected, so
    /// that node coordinates and junctions can be rebuilt from them afterwards.
    /// </summary>
    private void FillLinksTables(SWMM5INP inp)
    {
        var trialVersion = false;
        _currentRegistration.VerifyCodeInFile();
            //Convert the shape file into a table of rows and columns.
        int[] keys = { inp.get_ktokens("[CONDUITS]"), 
                        inp.get_ktokens("[PUMPS]"), 
                        inp.get_ktokens("[ORIFICES]"), 
                        inp.get_ktokens("[WEIRS]"), 
                        inp.get_ktokens("[OUTLETS]") };
        var typeString = new string[5] { "CONDUIT", "PUMP", "ORIFICE", "WEIR", "OUTLET" };
        // Junctions and coordinates are only used in the final step that rebuilds nodes from link
        // endpoints.
        var kXsections = inp.get_ktokens("[XSECTIONS]");
        var kCoordinates = inp.get_ktokens("[COORDINATES]");
        var kVertices = inp.get_ktokens("[VERTICES]");
        var kTags = inp.get_ktokens("[TAGS]");
        var kJunctions = inp.get_ktokens("[JUNCTIONS]");
        // The path is built in the same way as in the node import, but from the link controls.
        var shapeFile = new ShapeFile(Path.Combine(comboBox_ShpLinksPath.Items[comboBox_ShpLinksPath.SelectedIndex].ToString(), textBox_ShpLinksName.Text));
        var nrec = shapeFile.RecordCount;
        // The same 20-record cap applies as in the node import.
        if (!_currentRegistration.OkFullFunctionality && nrec > 20)
        {
            nrec = 20;
            trialVersion = true;
        }

        var nattrib = shapeFile.GetAttributeFieldNames().Length;
        var shpRecordTable = new string[nattrib][];
        for (var n = 0; n < nattrib; n++)
        {
            shpRecordTable[n] = shapeFile.GetRecords(n);
            // The table is column first: shpRecordTable[column][record].
            for (var r = 0; r < nrec; r++) shpRecordTable[n][r] = Math0D.SimplifyStringAsNumber(shpRecordTable[n][r].Trim());
        }
            //Store the coordinates of the from and to nodes to enable the creation of new nodes
            //to posteriorly create the coordinates (POINT) and vertices sections (LINE).
        var nodesString = new string[2 * nrec];
        // Each record fills two slots in these arrays: its start point at index 2r and its end
        // point at index 2r+1.
        var xCoord = new double[2 * nrec];
        var yCoord = new double[2 * nrec];
        // After each record this counter equals 2(r+1), so nNodes-2 and nNodes-1 point to the
        // current link's start and end slots.
        var nNodes = 0;

        // These three lists are filled in step, one entry per interior vertex, tagged with the
        // owning link's ID.
        var vertexNodes = new List<string>();
        var xVertex = new List<double>();
        var yVertex = new List<double>();
        // The flags and counters work the same way as in the node import: existing row count plus
        // nrec reserved rows.
        var marked = new bool[keys.Length][];
        var nLinks = new int[keys.Length];
        for (var k = 0; k < keys.Length; k++)
        {
            inp.AddRows(keys[k], nrec);
            marked[k] = new bool[inp.TokensRow[keys[k]] + nrec];
            nLinks[k] = inp.TokensRow[keys[k]];
        }
            //Xsections
        inp.AddRows(kXsections, nrec);
        // New cross-section rows are appended after the existing ones.
        var markedXsection = new bool[inp.TokensRow[kXsections] + nrec];
        var nXsections = inp.TokensRow[kXsections];
            //Tags
        inp.AddRows(kTags, nrec);
        var markedTagsRow = new bool[inp.TokensRow[kTags] + nrec];
        // Tag rows that are not of kind Link are flagged in advance, mirroring the node import.
        for (var n = 0; n < inp.TokensRow[kTags]; n++) markedTagsRow[n] = !inp.TokensTable[kTags][n, 0].Equals("Link", StringComparison.OrdinalIgnoreCase);
        var nTagsRows = inp.TokensRow[kTags];
        for (var r = 0; r < nrec; r++)
        {
            var shapes = shapeFile.GetShapeDataD(r);
            // The first point of the first part is taken as the upstream end.
            xCoord[nNodes] = shapes.First()[0].X;
            yCoord[nNodes] = shapes.First()[0].Y;
            nNodes++;
            // The last point of the same part is taken as the downstream end.
            var n = shapes.First().Length-1;
            xCoord[nNodes] = shapes.First()[n].X;
            yCoord[nNodes] = shapes.First()[n].Y;
            nNodes++;
            //ID
            var id = "L" + r.ToString("0");
            // The default ID is "L" plus the record index, and a non-blank mapped value replaces
            // it.
            if (comboBox_L12.SelectedIndex > 0)
            {
                var n1 = comboBox_L12.SelectedIndex - 1;
                if (shpRecordTable[n1][r].Trim().Length > 0) id = shpRecordTable[n1][r];
            }
            //type
            var k1 = 0;
            while (k1 < keys.Length && inp.get_krow1(keys[k1], 0, id) == -1) k1++;
            // The type is the first link section that already holds this ID, falling back to
            // conduit if none does.
            if (k1 == keys.Length) k1 = 0;
            if (comboBox_L22.SelectedIndex > 0)
            {
                var n1 = comboBox_L22.SelectedIndex - 1;
                if (shpRecordTable[n1][r].Trim().Length > 0)
                {
                    // Two letters are compared because ORIFICE and OUTLET share their first
                    // letter. An unmatched prefix or a one-letter value keeps the type found above.
                    var str = shpRecordTable[n1][r].Trim().PadRight(2).Substring(0, 2);
                    var tempK1 = k1;
                    k1 = 0;
                    while (k1 < keys.Length && !str.Equals(typeString[k1].Substring(0, 2), StringComparison.OrdinalIgnoreCase)) k1++;
                    if (k1 == keys.Length) k1 = tempK1;
                }
            }
            //create the row
            var k2 = inp.get_krow1(keys[k1], 0, id);
            // A new link gets default endpoint names built from its endpoint slots. For example,
            // record 3 gives nNodes = 8, so its endpoints are "N6" and "N7". An existing link
            // keeps its endpoint names.
            if (k2 == -1)
            {
                k2 = nLinks[k1];
                nLinks[k1]++;
                inp.TokensTable[keys[k1]][k2, 1] = "N" + (nNodes - 2).ToString("0");
                inp.TokensTable[keys[k1]][k2, 2] = "N" + (nNodes - 1).ToString("0");
            }
            inp.TokensTable[keys[k1]][k2, 0] = id;
            marked[k1][k2] = true;
            //store vertices
            var nVertices = shapes.First().Length - 1;
            // Only interior points are stored. A 5-point line gives nVertices = 4, so points 1 to
            // 3 are saved; a 2-point line adds none.
            for (var v = 1; v < nVertices; v++)
            {
                vertexNodes.Add(id);
                xVertex.Add(shapes.First()[v].X);
                yVertex.Add(shapes.First()[v].Y);
            }
            //Tags
            var k = inp.get_krow2(kTags, 0, "Link", 1, id);
            // An existing tag for this link keeps its flag.
            if (k > -1) markedTagsRow[k] = true;
            if (comboBox_L32.SelectedIndex > 0)
            {
                var n1 = comboBox_L32.SelectedIndex - 1;
                if (shpRecordTable[n1][r].Trim().Length > 0)
                {
                    if (k == -1)
                    {
                        k = nTagsRows;
                        nTagsRows++;
                        markedTagsRow[k] = true;
                    }
                    inp.TokensTable[kTags][k, 0] = "Link";
                    inp.TokensTable[kTags][k, 1] = id;
                    inp.TokensTable[kTags][k, 2] = shpRecordTable[n1][r];
                }
            }
            if (comboBox_L42.SelectedIndex > 0)
            {
                var n1 = comboBox_L42.SelectedIndex - 1;
                if (shpRecordTable[n1][r].Trim().Length > 0)
                {
                    // The description pieces are split on semicolons and stored with a leading
                    // ';', as in the node import.
                    var words = shpRecordTable[n1][r].Split(';');
                    inp.TokensTableDesc[keys[k1]][k2] = new string[words.Length];
                    for (var j = 0; j < words.Length; j++) inp.TokensTableDesc[keys[k1]][k2][j] = ";" + words[j].Trim();
                }
            }
            //upstream
            if (comboBox_L52.SelectedIndex > 0)
            {
                var n1 = comboBox_L52.SelectedIndex - 1;
                // A non-empty upstream value overrides the default or existing endpoint name.
                if (shpRecordTable[n1][r].Length > 0) inp.TokensTable[keys[k1]][k2, 1] = shpRecordTable[n1][r];
            }
            // The final upstream name is recorded against the start point, whether it is the
            // default, an existing name or a mapped one.
            nodesString[nNodes-2] = inp.TokensTable[keys[k1]][k2, 1];
                //downstream
            if (comboBox_L62.SelectedIndex > 0)
            {
                var n1 = comboBox_L62.SelectedIndex - 1;
                if (shpRecordTable[n1][r].Length > 0) inp.TokensTable[keys[k1]][k2, 2] = shpRecordTable[n1][r];
            }
            // The downstream name is paired with the end point in the same way.
            nodesString[nNodes - 1] = inp.TokensTable[keys[k1]][k2, 2];
            //special fields
            if (k1 == 0) //conduits
            {
                // Conduit fields 3 to 8 are numeric and formatted with three decimals.
                if (comboBox_L72.SelectedIndex > 0)
                {
                    var n1 = comboBox_L72.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 3] = FormatedAsDecimal(shpRecordTable[n1][r], 3, true);
                }
                if (comboBox_L82.SelectedIndex > 0)
                {
                    var n1 = comboBox_L82.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 4] = FormatedAsDecimal(shpRecordTable[n1][r], 3, true);
                }
                if (comboBox_L92.SelectedIndex > 0)
                {
                    var n1 = comboBox_L92.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 5] = FormatedAsDecimal(shpRecordTable[n1][r], 3, true);
                }
                if (comboBox_L102.SelectedIndex > 0)
                {
                    var n1 = comboBox_L102.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 6] = FormatedAsDecimal(shpRecordTable[n1][r], 3, true);
                }
                if (comboBox_L112.SelectedIndex > 0)
                {
                    var n1 = comboBox_L112.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 7] = FormatedAsDecimal(shpRecordTable[n1][r], 3, true);
                }
                if (comboBox_L122.SelectedIndex > 0)
                {
                    var n1 = comboBox_L122.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 8] = FormatedAsDecimal(shpRecordTable[n1][r], 3, true);
                }
            }
            else if (k1 == 2 || k1 == 3) //orifices and weirs
            {
                // For orifices and weirs, the L82 column goes to field 5 and the L92 column to
                // field 4, the reverse of their order for conduits.
                if (comboBox_L82.SelectedIndex > 0)
                {
                    var n1 = comboBox_L82.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 5] = FormatedAsDecimal(shpRecordTable[n1][r], 3, true);
                }
                if (comboBox_L92.SelectedIndex > 0)
                {
                    var n1 = comboBox_L92.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 4] = FormatedAsDecimal(shpRecordTable[n1][r], 3, true);
                }
            }

            // The L192 column lands in field 3 for pumps, orifices and weirs, and in field 4 for
            // outlets.
            if (k1 > 0 && k1 < 4)  //pumps, orifices and weirs
            {
                if (comboBox_L192.SelectedIndex > 0)
                {
                    var n1 = comboBox_L192.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 3] = shpRecordTable[n1][r];
                }
            }
            else if (k1 == 4) //outlets
            {
                if (comboBox_L192.SelectedIndex > 0)
                {
                    var n1 = comboBox_L192.SelectedIndex - 1;
                    inp.TokensTable[keys[k1]][k2, 4] = shpRecordTable[n1][r];
                }
            }
                //xsection
            if (k1 == 0 || k1 == 2 || k1 == 3)
            {
                // Only conduits, orifices and weirs get a cross-section row; pumps and outlets
                // have none. An existing row for the ID is reused, and otherwise a new row is
                // appended.
                var k3 = inp.get_krow1(kXsections, 0, id);
                if (k3 == -1)
                {
                    k3 = nXsections;
                    nXsections++;
                }
                markedXsection[k3] = true;
                inp.TokensTable[kXsections][k3, 0] = id;
                // Cross-section fields 1 to 6 are copied as raw text.
                if (comboBox_L132.SelectedIndex > 0)
                {
                    var n1 = comboBox_L132.SelectedIndex - 1;
                    inp.TokensTable[kXsections][k3, 1] = shpRecordTable[n1][r];
                }
                if (comboBox_L142.SelectedIndex > 0)
                {
                    var n1 = comboBox_L142.SelectedIndex - 1;
                    inp.TokensTable[kXsections][k3, 2] = shpRecordTable[n1][r];
                }
                if (comboBox_L152.SelectedIndex > 0)
                {
                    var n1 = comboBox_L152.SelectedIndex - 1;
                    inp.TokensTable[kXsections][k3, 3] = shpRecordTable[n1][r];
                }
                if (comboBox_L162.SelectedIndex > 0)
                {
                    var n1 = comboBox_L162.SelectedIndex - 1;
                    inp.TokensTable[kXsections][k3, 4] = shpRecordTable[n1][r];
                }
                if (comboBox_L172.SelectedIndex > 0)
                {
                    var n1 = comboBox_L172.SelectedIndex - 1;
                    inp.TokensTable[kXsections][k3, 5] = shpRecordTable[n1][r];
                }
                if (comboBox_L182.SelectedIndex > 0)
                {
                    var n1 = comboBox_L182.SelectedIndex - 1;
                    inp.TokensTable[kXsections][k3, 6] = shpRecordTable[n1][r];
                }

            }
        }
        // The used counts become row counts, and the flags are applied to each link section, then
        // to tags and cross sections.
        for (var k = 0; k < keys.Length; k++)
        {
            inp.TokensRow[keys[k]] = nLinks[k];
            inp.DeleteRows(keys[k], marked[k]);
        }
        inp.TokensRow[kTags] = nTagsRows;
        inp.DeleteRows(kTags, markedTagsRow);
        inp.TokensRow[kXsections] = nXsections;
        inp.DeleteRows(kXsections, markedXsection);
        shapeFile.Close();
            //output of vertices
        inp.TokensRow[kVertices] = 0;
        if (vertexNodes.Count > 0)
        {
            // One row is added per stored vertex, in the order the records and their points were
            // read.
            inp.AddRows(kVertices, vertexNodes.Count);
            inp.TokensRow[kVertices] = vertexNodes.Count;
            for (var n = 0; n < vertexNodes.Count; n++)
            {
                inp.TokensTable[kVertices][n, 0] = vertexNodes[n];
                inp.TokensTable[kVertices][n, 1] = xVertex[n].ToString("0.000", CultureInfo.InvariantCulture);
                inp.TokensTable[kVertices][n, 2] = yVertex[n].ToString("0.000", CultureInfo.InvariantCulture);
                // Vertices widen the shared extent as well.
                if (_xMin > xVertex[n]) _xMin = xVertex[n]; else if (_xMax < xVertex[n]) _xMax = xVertex[n];
                if (_yMin > yVertex[n]) _yMin = yVertex[n]; else if (_yMax < yVertex[n]) _yMax = yVertex[n];
            }
        } 
            //Output of nodes
        if (!checkBox_Nodes.Checked)
        {
            // This step runs only when the Nodes check box is not checked, and it replaces the
            // coordinates and junctions sections entirely.
            inp.TokensRow[kCoordinates] = nNodes;
            if (nNodes > 0)
            {
                if (nNodes < nodesString.Length)
                {
                    nodesString = Math1D.Copy(nodesString, 0, nNodes-1);
                }
                var uniqueNodeNames = Math1D.DeleteRepeated(nodesString);

                // Both sections are emptied and then sized to the count of names returned by
                // DeleteRepeated.
                inp.TokensRow[kCoordinates] = 0;
                inp.AddRows(kCoordinates, uniqueNodeNames.Length);
                inp.TokensRow[kCoordinates] = uniqueNodeNames.Length;
                inp.TokensRow[kJunctions] = 0;
                inp.AddRows(kJunctions, uniqueNodeNames.Length);
                inp.TokensRow[kJunctions] = uniqueNodeNames.Length;
                for (var n = 0; n < uniqueNodeNames.Length; n++)
                {
                    var x = 0.0d;
                    var y = 0.0d;
                    var nn = 0;
                    // A node's position is the average of every endpoint carrying its name,
                    // compared case-insensitively. For example, if "J1" ends one link at (10,0)
                    // and starts another at (12,2), it is placed at (11,1).
                    for (var n1 = 0; n1 < nodesString.Length; n1++)
                    {
                        if (uniqueNodeNames[n].Equals(nodesString[n1], StringComparison.OrdinalIgnoreCase))
                        {
                            x += xCoord[n1];
                            y += yCoord[n1];
                            nn++;
                        }
                    }
                    x /= nn;
                    y /= nn;
                    inp.TokensTable[kCoordinates][n, 0] = uniqueNodeNames[n];
                    inp.TokensTable[kCoordinates][n, 1] = x.ToString("0.000", CultureInfo.InvariantCulture);
                    inp.TokensTable[kCoordinates][n, 2] = y.ToString("0.000", CultureInfo.InvariantCulture);
                    // A rebuilt junction row gets only its name; no other junction field is filled
                    // here.
                    inp.TokensTable[kJunctions][n, 0] = uniqueNodeNames[n];
                    if (_xMin > x) _xMin = x; else if (_xMax < x) _xMax = x;
                    if (_yMin > y) _yMin = y; else if (_yMax < y) _yMax = y;
                }
            }    
        }
        // As in the node import, the logged count is the capped nrec.
        _logfile.WriteLine("Shape file " + textBox_ShpLinksName.Text + " with  " + nrec.ToString("0") + " links was imported successfully.");
        toolStripStatusLabel1.Text = nrec.ToString("0") + " links imported";
        if (trialVersion)
        {
            MessageBox.Show("Only the first " + 20.ToString("0") + " links were imported.", "Trial version notification", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

}
