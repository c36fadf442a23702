/*
 * Merges the line records of a shapefile into the link sections of a parsed storm-water model
 * input held by a SWMM5INP object. Each record is matched by name against the existing conduit,
 * pump, orifice, weir and outlet rows, or appended as a new row, and then filled from the
 * attribute fields the user mapped in the form's combo boxes. Rows touched during the loop are
 * flagged, and the flags are handed to DeleteRows once all records are processed. The vertices and
 * losses sections are rebuilt from lists gathered in the loop. End-node coordinates and junctions
 * can then be regenerated, and the form's extent fields, log and status label are updated.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using EGIS.ShapeFileLib;

namespace EvnoMex
{
    public partial class FormSWMM5toSHP : Form
    {
        /// <summary>
        /// Every combo box is read the same way: selected index 0 means no field is mapped, and
        /// index k means attribute field k-1 of the shapefile. The tables in inp are changed in
        /// place and are left consistent only after the row counts are reset and DeleteRows runs at
        /// the end.
        /// </summary>
        private void FillLinksTables(SWMM5INP inp)
        {
            bool exceeded = false;
            _currentRegistration.VerifyCodeInFile();
            // Section indices for the five link tables; their positions 0 to 4 are the type codes
            // used throughout (0 conduit, 1 pump, 2 orifice, 3 weir, 4 outlet), and tablenames
            // below keeps the same order.
            int[] tables = {
                inp.get_ktokens("[CONDUITS]"),
                inp.get_ktokens("[PUMPS]"),
                inp.get_ktokens("[ORIFICES]"),
                inp.get_ktokens("[WEIRS]"),
                inp.get_ktokens("[OUTLETS]")};
            string[] tablenames = { "CONDUIT", "PUMP", "ORIFICE", "WEIR", "OUTLET" };

            int xsec = inp.get_ktokens("[XSECTIONS]");
            int coord = inp.get_ktokens("[COORDINATES]");
            int vert = inp.get_ktokens("[VERTICES]");
            int tags = inp.get_ktokens("[TAGS]");
            int junct = inp.get_ktokens("[JUNCTIONS]");
            int losses = inp.get_ktokens("[LOSSES]");
            // The shapefile path joins the directory selected in the combo box with the file name
            // typed in the text box.
            ShapeFile sfile = new ShapeFile(Path.Combine(comboBox_ShpLinksPath.Items[comboBox_ShpLinksPath.SelectedIndex].ToString(), textBox_ShpLinksName.Text));

            int totallinks = sfile.RecordCount;
            // Without full functionality only the first 20 records are read, and the flag makes a
            // notice appear at the end.
            if (!_currentRegistration.OkFullFunctionality && totallinks > 20) { totallinks = 20; exceeded = true; }
            int ntablesS = sfile.GetAttributeFieldNames().Length;
            string[][] tablesS = new string[ntablesS][];
            int nLabel = -1;
            for (int c = 0; c < ntablesS; c++)
            {
               // GetRecords(c) returns column c for all records; only the first totallinks values
               // are trimmed and normalised by SimplifyStringAsNumber, and only those are read
               // later.
               tablesS[c] = sfile.GetRecords(c);
                for (int i = 0; i < totallinks; i++) tablesS[c][i] =  Math0D.SimplifyStringAsNumber(tablesS[c][i].Trim());
            }
            // Two slots per link: the start point of link c goes to index 2c and its end point to
            // 2c+1, so nodenames, nodex and nodey stay parallel.
            string[] nodenames = new string[2 * totallinks];
            double[] nodex = new double[2 * totallinks];
            double[] nodey = new double[2 * totallinks];
            int nnodes = 0;
            // These three lists are parallel, one entry per interior vertex, and become the
            // VERTICES section after the loop.
            List<string> linknameNodes = new List<string>();
            List<double> vertx = new List<double>();
            List<double> verty = new List<double>();
            // Each entry joins a link name and five loss values with '/', and is split back into
            // columns when the LOSSES table is written.
            List<string> lossesn = new List<string>();
            bool[][] tablesremove = new bool[tables.Length][];
            int[] tablesrow = new int[tables.Length];
            for (int t = 0; t < tables.Length; t++)
            {
                // After AddRows, TokensRow is still read as the count of existing rows, so
                // tablesrow starts at the first free row and new links are appended from there;
                // the flag array covers old rows plus the added ones.
                inp.AddRows(tables[t], totallinks);
                tablesremove[t] = new bool[inp.TokensRow[tables[t]] + totallinks];
                tablesrow[t] = inp.TokensRow[tables[t]];
            }
            inp.AddRows(xsec, totallinks);
            bool[] xsecremove = new bool[inp.TokensRow[xsec] + totallinks];
            int xsecrow = inp.TokensRow[xsec];
            inp.AddRows(tags, totallinks);
            bool[] tagsremove = new bool[inp.TokensRow[tags] + totallinks];
            // Tag rows that are not link tags are flagged true up front, so only the old link tags
            // stay false unless a record matches them.
            for (int i = 0; i < inp.TokensRow[tags]; i++) tagsremove[i] = !inp.TokensTable[tags][i, 0].Equals("Link",StringComparison.OrdinalIgnoreCase);
            int tagsrow = inp.TokensRow[tags];
            // One pass per shape record, with c as the record index.
            for (int c = 0; c < totallinks; c++)
            {
                // End-node coordinates come from the first and last point of the first part of the
                // shape only.
                var lineparts = WithoutOffsets(sfile.GetShapeDataD(c));
                nodex[nnodes] = lineparts.First()[0].X;
                nodey[nnodes] = lineparts.First()[0].Y;
                nnodes++;
                // n is the last point index, so the interior vertices are points 1 to n-1; a
                // two-point line gives n = 1 and no vertices.
                int n = lineparts.First().Length - 1;
                nodex[nnodes] = lineparts.First()[n].X;
                nodey[nnodes] = lineparts.First()[n].Y;
                nnodes++;

                // Default name from the record index, e.g. record 7 becomes "L7"; a non-empty
                // value in the mapped name field replaces it.
                string linkname = "L" + c.ToString("0");
                if (comboBox_L12.SelectedIndex > 0)
                {
                    nLabel = comboBox_L12.SelectedIndex - 1;
                    if (tablesS[nLabel][c].Trim().Length > 0) linkname = tablesS[nLabel][c];
                }
                int type = 0;
                // The type becomes the first table that already holds this name; a name found in
                // none of the five falls back to conduit.
                while (type < tables.Length && inp.get_krow1(tables[type], 0, linkname) == -1)
                    type++;
                if (type == tables.Length) type = 0;

                if (comboBox_L22.SelectedIndex > 0)
                {
                    nLabel = comboBox_L22.SelectedIndex - 1;
                    if (tablesS[nLabel][c].Trim().Length > 0)
                    {
                        // The mapped type value is matched on its first two letters against CO,
                        // PU, OR, WE and OU, ignoring case; e.g. "Weir" gives type 3, while an
                        // unrecognised prefix or a one-letter value keeps the type found by name.
                        string typeS = tablesS[nLabel][c].Trim().PadRight(2).Substring(0, 2);
                        int typenow = type;
                        type = 0;
                        while (type < tables.Length && !typeS.Equals(tablenames[type].Substring(0, 2), StringComparison.OrdinalIgnoreCase))
                            type++;
                        if (type == tables.Length) type = typenow;
                    }
                }
                // The row is searched again in the chosen table, since the mapped type can differ
                // from the table that held the name; a link found in another table leaves that
                // earlier row unflagged.
                int row = inp.get_krow1(tables[type], 0, linkname);
                // A new row gets default node names from this link's two slots, e.g. record 3 has
                // nnodes = 8 here, giving N6 and N7.
                if (row == -1)
                {
                    row = tablesrow[type];
                    tablesrow[type]++;
                    inp.TokensTable[tables[type]][row, 1] = "N" + (nnodes - 2).ToString("0");
                    inp.TokensTable[tables[type]][row, 2] = "N" + (nnodes - 1).ToString("0");
                }
                inp.TokensTable[tables[type]][row, 0] = linkname;
                // Marks the row as used by this import for the DeleteRows call after the loop.
                tablesremove[type][row] = true;

                // The orientation check runs only when the first part has more than three points
                // and both node fields are mapped; otherwise the interior vertices are added in
                // digitised order.
                if (n > 2 && comboBox_L52.SelectedIndex > 0 && comboBox_L62.SelectedIndex > 0)
                {
                    nLabel = comboBox_L52.SelectedIndex - 1;
                    int nLabel2 = comboBox_L62.SelectedIndex - 1;
                    if (tablesS[nLabel][c].Length > 0 && tablesS[nLabel2][c].Length > 0)
                    {
                        //Node in vertices may be inverted, so we check it for inverting the order
                        double nodefromx = 0.0, nodefromy = 0.0, nodetox = 0.0, nodetoy = 0.0;
                        bool foundnodefrom = false;
                        // The mapped from-node name is written to the link row and then looked up
                        // in COORDINATES to find where that node already lies.
                        inp.TokensTable[tables[type]][row, 1] = tablesS[nLabel][c];
                        for (int i = 0; i < inp.TokensRow[coord]; i++)
                        {
                            if (inp.TokensTable[coord][i, 0].Equals(tablesS[nLabel][c]))
                            {
                                foundnodefrom = true;
                                nodefromx = Convert.ToDouble(inp.TokensTable[coord][i, 1], CultureInfo.InvariantCulture);
                                nodefromy = Convert.ToDouble(inp.TokensTable[coord][i, 2], CultureInfo.InvariantCulture);
                                break;
                            }
                        }
                        // The to-node coordinates are looked up the same way; if the name is not
                        // listed they stay at 0,0.
                        inp.TokensTable[tables[type]][row, 2] = tablesS[nLabel2][c];
                        for (int i = 0; i < inp.TokensRow[coord]; i++)
                        {
                            if (inp.TokensTable[coord][i, 0].Equals(tablesS[nLabel2][c]))
                            {
                                nodetox = Convert.ToDouble(inp.TokensTable[coord][i, 1], CultureInfo.InvariantCulture);
                                nodetoy = Convert.ToDouble(inp.TokensTable[coord][i, 2], CultureInfo.InvariantCulture);
                                break;
                            }
                        }
                        if (foundnodefrom)
                        {
                            // The second point and the second-to-last point are each measured
                            // against both end nodes. For example, with the from-node at (0,0),
                            // the to-node at (10,0), point 1 at (1,0) and point n-1 at (9,0):
                            // d1+d3 = 2 and d2+d4 = 18, so the digitised order is kept. A line
                            // drawn the other way gives the opposite result and is stored
                            // reversed.
                            double d1 = Math0D.Distance(nodefromx, nodefromy, lineparts.First()[1].X, lineparts.First()[1].Y);
                            double d2 = Math0D.Distance(nodetox, nodetoy, lineparts.First()[1].X, lineparts.First()[1].Y);
                            double d3 = Math0D.Distance(nodetox, nodetoy, lineparts.First()[n - 1].X, lineparts.First()[n - 1].Y);
                            double d4 = Math0D.Distance(nodefromx, nodefromy, lineparts.First()[n - 1].X, lineparts.First()[n - 1].Y);
                            if (d1 + d3 < d2 + d4)
                            {
                                for (int i = 1; i < n; i++)
                                {
                                    linknameNodes.Add(linkname);
                                    vertx.Add(lineparts.First()[i].X);
                                    verty.Add(lineparts.First()[i].Y);
                                }
                            }
                            else
                            {
                                // Reversed order, so the vertices run from the from-node to the
                                // to-node as stored in the link row.
                                for (int i = n - 1; i > 0; i--)
                                {
                                    linknameNodes.Add(linkname);
                                    vertx.Add(lineparts.First()[i].X);
                                    verty.Add(lineparts.First()[i].Y);
                                }
                            }
                        }
                        else
                        {
                            for (int i = 1; i < n; i++)
                            {
                                linknameNodes.Add(linkname);
                                vertx.Add(lineparts.First()[i].X);
                                verty.Add(lineparts.First()[i].Y);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 1; i < n; i++)
                        {
                            linknameNodes.Add(linkname);
                            vertx.Add(lineparts.First()[i].X);
                            verty.Add(lineparts.First()[i].Y);
                        }
                    }
                }
                else
                {
                    for (int i = 1; i < n; i++)
                    {
                        linknameNodes.Add(linkname);
                        vertx.Add(lineparts.First()[i].X);
                        verty.Add(lineparts.First()[i].Y);
                    }
                }

                // Looks for an existing tag row for this link (column 0 "Link", column 1 the name)
                // and keeps it whether or not a tag field is mapped.
                int rowt = inp.get_krow2(tags, 0, "Link", 1, linkname);
                if(rowt > -1) tagsremove[rowt] = true;
                if (comboBox_L32.SelectedIndex > 0)
                {
                    nLabel = comboBox_L32.SelectedIndex - 1;
                    if (tablesS[nLabel][c].Trim().Length > 0)
                    {
                        // A new tag row is appended only when the mapped tag value is non-empty.
                        if (rowt == -1)
                        {
                            rowt = tagsrow;
                            tagsrow++;
                            tagsremove[rowt] = true;
                        }

                        inp.TokensTable[tags][rowt, 0] = "Link";
                        inp.TokensTable[tags][rowt, 1] = linkname;
                        inp.TokensTable[tags][rowt, 2] = tablesS[nLabel][c];
                    }
                }

                if (comboBox_L42.SelectedIndex > 0)
                {
                    nLabel = comboBox_L42.SelectedIndex - 1;
                    if (tablesS[nLabel][c].Trim().Length > 0)
                    {
                        // The description is split on ';' and each piece becomes its own comment
                        // line, e.g. "old pipe; relined" gives ";old pipe" and ";relined".
                        string[] comments = tablesS[nLabel][c].Split(new Char[] { ';' });
                        inp.TokensTableDesc[tables[type]][row] = new string[comments.Length];
                        for (int i = 0; i < comments.Length; i++)
                            inp.TokensTableDesc[tables[type]][row][i] = ";" + comments[i].Trim();
                    }
                }

                //NODES
                if (comboBox_L52.SelectedIndex > 0)
                {
                    // Re-applies the mapped node names for every type, so the names recorded in
                    // nodenames below are the final end nodes of the row: mapped, already present,
                    // or the N defaults.
                    nLabel = comboBox_L52.SelectedIndex - 1;
                    if (tablesS[nLabel][c].Length > 0)
                        inp.TokensTable[tables[type]][row, 1] = tablesS[nLabel][c];
                }
                // Fills this link's start slot, matching the start point coordinates stored
                // earlier at index nnodes-2.
                nodenames[nnodes-2] = inp.TokensTable[tables[type]][row, 1];
                if (comboBox_L62.SelectedIndex > 0)
                {
                    nLabel = comboBox_L62.SelectedIndex - 1;
                    if (tablesS[nLabel][c].Length > 0)
                        inp.TokensTable[tables[type]][row, 2] = tablesS[nLabel][c];
                }
                nodenames[nnodes-1] = inp.TokensTable[tables[type]][row, 2];

                // The equal-node warning is logged only when both node fields are mapped.
                if (comboBox_L52.SelectedIndex > 0 && comboBox_L62.SelectedIndex > 0)
                {
                    if (inp.TokensTable[tables[type]][row, 1].Equals(inp.TokensTable[tables[type]][row, 2]))
                        _logfile.WriteLine("    Warning: Link '" + inp.TokensTable[tables[type]][row, 0] + "' has same end nodes.");
                }
                //CONDUITS
                //0 NAME,1 N1,2 N2,3 Length,4 rough,5 off,6 off2,7 q,8 init backw/forw 
                if (type == 0)
                {
                    // Conduit fields L72 to L122 fill columns 3 to 8, following the column list in
                    // the comment above, each passed through FormatedAsDecimal.
                    if (comboBox_L72.SelectedIndex > 0)
                    {
                        nLabel = comboBox_L72.SelectedIndex - 1;
                        inp.TokensTable[tables[type]][row, 3] = FormatedAsDecimal(tablesS[nLabel][c], 3, true);
                    }
                    if (comboBox_L82.SelectedIndex > 0)
                    {
                        nLabel = comboBox_L82.SelectedIndex - 1;
                        inp.TokensTable[tables[type]][row, 4] = FormatedAsDecimal(tablesS[nLabel][c], 3, true);
                    }
                    if (comboBox_L92.SelectedIndex > 0)
                    {
                        nLabel = comboBox_L92.SelectedIndex - 1;
                        inp.TokensTable[tables[type]][row, 5] = FormatedAsDecimal(tablesS[nLabel][c], 3, true);
                    }
                    if (comboBox_L102.SelectedIndex > 0)
                    {
                        nLabel = comboBox_L102.SelectedIndex - 1;
                        inp.TokensTable[tables[type]][row, 6] = FormatedAsDecimal(tablesS[nLabel][c], 3, true);
                    }
                    if (comboBox_L112.SelectedIndex > 0)
                    {
                        nLabel = comboBox_L112.SelectedIndex - 1;
                        inp.TokensTable[tables[type]][row, 7] = FormatedAsDecimal(tablesS[nLabel][c], 3, true);
                    }
                    if (comboBox_L122.SelectedIndex > 0)
                    {
                        nLabel = comboBox_L122.SelectedIndex - 1;
                        inp.TokensTable[tables[type]][row, 8] = FormatedAsDecimal(tablesS[nLabel][c], 3, true);
                    }
                }
                else if (type == 2)
                {
                    //ORIFICE
                    if (comboBox_L82.SelectedIndex > 0)
                    {
                        // Orifices and weirs take the same two fields as conduit columns 4 and 5,
                        // but with the columns swapped: L82 fills column 5 and L92 fills column 4.
                        nLabel = comboBox_L82.SelectedIndex - 1;
                        inp.TokensTable[tables[type]][row, 5] = FormatedAsDecimal(tablesS[nLabel][c], 3, true);
                    }
                    if (comboBox_L92.SelectedIndex > 0)
                    {
                        nLabel = comboBox_L92.SelectedIndex - 1;
                        inp.TokensTable[tables[type]][row, 4] = FormatedAsDecimal(tablesS[nLabel][c], 3, true);
                    }
                }
                else if (type == 3)
                {
                    if (comboBox_L82.SelectedIndex > 0)
                    {
                        nLabel = comboBox_L82.SelectedIndex - 1;
                        inp.TokensTable[tables[type]][row, 5] = FormatedAsDecimal(tablesS[nLabel][c], 3, true);
                    }
                    if (comboBox_L92.SelectedIndex > 0)
                    {
                        nLabel = comboBox_L92.SelectedIndex - 1;
                        inp.TokensTable[tables[type]][row, 4] = FormatedAsDecimal(tablesS[nLabel][c], 3, true);
                    }
                }

                // The L192 field goes to column 3 for pumps, orifices and weirs, and to column 4
                // for outlets.
                if (type > 0 && type < 4)
                {
                    if (comboBox_L192.SelectedIndex > 0)
                    {
                        nLabel = comboBox_L192.SelectedIndex - 1;
                        inp.TokensTable[tables[type]][row, 3] = tablesS[nLabel][c];
                    }
                }
                else if (type == 4)
                {
                    if (comboBox_L192.SelectedIndex > 0)
                    {
                        nLabel = comboBox_L192.SelectedIndex - 1;
                        inp.TokensTable[tables[type]][row, 4] = tablesS[nLabel][c];
                    }
                }

                if (type == 2)
                {
                    if (comboBox_L232.SelectedIndex > 0)
                    {
                        // The L232 field also supplies the fourth losses value further down, so
                        // one mapping affects both places for orifices.
                        nLabel = comboBox_L232.SelectedIndex - 1;
                        inp.TokensTable[tables[type]][row, 6] = tablesS[nLabel][c];
                    }
                }

                //XSECTIONS
                if (type == 0 || type == 2 || type == 3)
                {
                    // Cross-sections are written only for conduits, orifices and weirs; pumps and
                    // outlets get none. A missing row is appended at the next free index and
                    // flagged like the link rows.
                    int rowx = inp.get_krow1(xsec, 0, linkname);
                    if (rowx == -1)
                    {
                        rowx =  xsecrow;
                        xsecrow++;
                    }
                    xsecremove[rowx] = true;
                    inp.TokensTable[xsec][rowx, 0] = linkname;
                    if (comboBox_L132.SelectedIndex > 0)
                    {
                        nLabel = comboBox_L132.SelectedIndex - 1;
                        inp.TokensTable[xsec][rowx, 1] = tablesS[nLabel][c];
                    }
                    if (comboBox_L142.SelectedIndex > 0)
                    {
                        nLabel = comboBox_L142.SelectedIndex - 1;
                        inp.TokensTable[xsec][rowx, 2] = tablesS[nLabel][c];
                    }
                    if (comboBox_L152.SelectedIndex > 0)
                    {
                        nLabel = comboBox_L152.SelectedIndex - 1;
                        inp.TokensTable[xsec][rowx, 3] = tablesS[nLabel][c];
                    }
                    if (type == 3)
                    {
                        // Weirs store the mean of the L162 and L172 fields in both columns 4 and
                        // 5, with an unmapped, empty or non-numeric field counting as 0; e.g. 0.4
                        // and 0.6 give 0.5, and 0.8 alone gives 0.4.
                        double height = 0.0, height2 = 0.0;
                        if (comboBox_L162.SelectedIndex > 0) double.TryParse(tablesS[comboBox_L162.SelectedIndex - 1][c], NumberStyles.Float, CultureInfo.InvariantCulture, out height);
                        if (comboBox_L172.SelectedIndex > 0) double.TryParse(tablesS[comboBox_L172.SelectedIndex - 1][c], NumberStyles.Float, CultureInfo.InvariantCulture, out height2);
                        inp.TokensTable[xsec][rowx, 4] = ((height + height2) / 2.0).ToString(CultureInfo.InvariantCulture);
                        inp.TokensTable[xsec][rowx, 5] = ((height + height2) / 2.0).ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if (comboBox_L162.SelectedIndex > 0)
                        {
                            nLabel = comboBox_L162.SelectedIndex - 1;
                            inp.TokensTable[xsec][rowx, 4] = tablesS[nLabel][c];
                        }

                        if (comboBox_L172.SelectedIndex > 0)
                        {
                            nLabel = comboBox_L172.SelectedIndex - 1;
                            inp.TokensTable[xsec][rowx, 5] = tablesS[nLabel][c];
                        }
                    }

                    if (comboBox_L182.SelectedIndex > 0)
                    {
                        nLabel = comboBox_L182.SelectedIndex - 1;
                        inp.TokensTable[xsec][rowx, 6] = tablesS[nLabel][c];
                    }
                }
                //LOSSES
                bool addlosses = false;
                // The three numeric coefficients and l5 are accepted only if they are non-empty
                // and contain only digits and '.', so a value like "-0.5" or "1e-3" leaves the
                // default "0".
                string l1 = "0";
                if (comboBox_L202.SelectedIndex > 0)
                {
                    nLabel = comboBox_L202.SelectedIndex - 1;
                    if (tablesS[nLabel][c].All(ch => char.IsDigit(ch) || ch == '.') && tablesS[nLabel][c].Length != 0)
                    {
                        l1 = tablesS[nLabel][c];
                        addlosses = true;
                    }
                }
                string l2 = "0";
                if (comboBox_L212.SelectedIndex > 0)
                {
                    nLabel = comboBox_L212.SelectedIndex - 1;
                    if (tablesS[nLabel][c].All(ch => char.IsDigit(ch) || ch == '.') && tablesS[nLabel][c].Length != 0)
                    {
                        l2 = tablesS[nLabel][c];
                        addlosses = true;
                    }
                }
                string l3 = "0";
                if (comboBox_L222.SelectedIndex > 0)
                {
                    nLabel = comboBox_L222.SelectedIndex - 1;
                    if (tablesS[nLabel][c].All(ch => char.IsDigit(ch) || ch == '.') && tablesS[nLabel][c].Length != 0)
                    {
                        l3 = tablesS[nLabel][c];
                        addlosses = true;
                    }
                }
                // Any text other than YES (ignoring case) becomes NO, and mapping this field alone
                // is enough to add a losses entry.
                string l4 = "NO";
                if (comboBox_L232.SelectedIndex > 0)
                {
                    nLabel = comboBox_L232.SelectedIndex - 1;
                    l4 = (tablesS[nLabel][c].Equals("YES",StringComparison.OrdinalIgnoreCase)? "YES" : "NO");
                    addlosses = true;
                }
                string l5 = "0";
                if (comboBox_L242.SelectedIndex > 0)
                {
                    nLabel = comboBox_L242.SelectedIndex - 1;
                    if (tablesS[nLabel][c].All(ch => char.IsDigit(ch) || ch == '.') && tablesS[nLabel][c].Length != 0)
                    {
                        l5  = tablesS[nLabel][c];
                        addlosses = true;
                    }
                }

                // A losses entry is added only when at least one mapped field gave a value.
                if (addlosses)
                {
                    lossesn.Add(linkname + "/" + l1 + "/" + l2 + "/" + l3 + "/" + l4 + "/" + l5);
                }

            }

            // Row counts are set to the real number of filled rows before DeleteRows receives the
            // flags, so the unused extra rows added earlier are not counted.
            for (int t = 0; t < tables.Length; t++)
            {
                inp.TokensRow[tables[t]] = tablesrow[t];
                inp.DeleteRows(tables[t], tablesremove[t]);
            }
            inp.TokensRow[tags] = tagsrow;
            inp.DeleteRows(tags, tagsremove);
            inp.TokensRow[xsec] = xsecrow;
            inp.DeleteRows(xsec, xsecremove);
            sfile.Close();
            // The VERTICES section is emptied and rebuilt only from the shapes read in this
            // import.
            inp.TokensRow[vert] = 0;
            //VERTICES
            if (linknameNodes.Count > 0)
            {
                // The list order is kept, so each link's vertices stay together and in the order
                // chosen above.
                inp.AddRows(vert, linknameNodes.Count);
                inp.TokensRow[vert] = linknameNodes.Count;
                for (int i = 0; i < linknameNodes.Count; i++)
                {
                    inp.TokensTable[vert][i, 0] = linknameNodes[i];
                    inp.TokensTable[vert][i, 1] = vertx[i].ToString("0.000", CultureInfo.InvariantCulture);
                    inp.TokensTable[vert][i, 2] = verty[i].ToString("0.000", CultureInfo.InvariantCulture);
                    // Widens the form's extent fields so that the imported vertices fall inside
                    // it.
                    if (_xMin > vertx[i]) _xMin = vertx[i];
                    else if (_xMax < vertx[i]) _xMax = vertx[i];

                    if (_yMin > verty[i]) _yMin = verty[i];
                    else if (_yMax < verty[i]) _yMax = verty[i];
                }
            }

            //LOSSES
            if (lossesn.Count > 0)
            {
                // The LOSSES table is replaced by the collected entries and given six columns:
                // name plus the five values.
                inp.AddRows(losses, lossesn.Count);
                inp.TokensRow[losses] = lossesn.Count;
                inp.TokensCol[losses] = 6;
                int i = 0;
                foreach (string line in lossesn)
                {
                    // Splits the '/'-joined entry back into its six values in the order they were
                    // built.
                    string[] data = line.Split(new Char[] { '/' });
                    inp.TokensTable[losses][i, 0] = data[0];
                    inp.TokensTable[losses][i, 1] = data[1];
                    inp.TokensTable[losses][i, 2] = data[2];
                    inp.TokensTable[losses][i, 3] = data[3];
                    inp.TokensTable[losses][i, 4] = data[4];
                    inp.TokensTable[losses][i, 5] = data[5];
                    i++;
                }
            }

            // With the nodes box unchecked, COORDINATES and JUNCTIONS are rebuilt from the link
            // end points; the existing rows of both are dropped.
            if (!checkBox_Nodes.Checked)
            {
                inp.TokensRow[coord] = nnodes;
                if (nnodes > 0)
                {
                    if (nnodes < nodenames.Length) nodenames = Math1D.Copy(nodenames, 0, nnodes - 1);
                    // Repeated names appear once, so a node shared by several links gets a single
                    // coordinate and junction row.
                    string[] uniquenodenames = Math1D.DeleteRepeated(nodenames);
                    inp.TokensRow[coord] = 0;
                    inp.AddRows(coord, uniquenodenames.Length);
                    inp.TokensRow[coord] = uniquenodenames.Length;
                    inp.TokensRow[junct] = 0;
                    inp.AddRows(junct, uniquenodenames.Length);
                    inp.TokensRow[junct] = uniquenodenames.Length;
                    for (int i = 0; i < uniquenodenames.Length; i++)
                    {
                        double x = 0.0, y = 0.0;
                        int n = 0;
                        // A node's position is the mean of every link end that carries its name,
                        // compared ignoring case; e.g. ends at (0,0), (2,0) and (1,3) give (1,1).
                        for (int c = 0; c < nodenames.Length; c++)
                        {
                            if (uniquenodenames[i].Equals(nodenames[c],StringComparison.OrdinalIgnoreCase))
                            {
                                x += nodex[c];
                                y += nodey[c];
                                n++;
                            }
                        }
                        x /= n;
                        y /= n;
                        inp.TokensTable[coord][i, 0] = uniquenodenames[i];
                        inp.TokensTable[coord][i, 1] = x.ToString("0.000", CultureInfo.InvariantCulture);
                        inp.TokensTable[coord][i, 2] = y.ToString("0.000", CultureInfo.InvariantCulture);
                        // Only the name column of each junction row is written here.
                        inp.TokensTable[junct][i, 0] = uniquenodenames[i];

                        if (_xMin > x) _xMin = x;
                        else if (_xMax < x) _xMax = x;

                        if (_yMin > y) _yMin = y;
                        else if (_yMax < y) _yMax = y;
                    }
                }
            }

            // The reported count is the number of records read, which is 20 when the trial limit
            // applied.
            _logfile.WriteLine("Shape file " + textBox_ShpLinksName.Text + " with  " + totallinks.ToString("0") + " links was imported successfully.");
            toolStripStatusLabel1.Text = totallinks.ToString("0") + " links imported";
            if (exceeded)
            {
                System.Windows.Forms.MessageBox.Show("Only the first " + 20.ToString("0") + " links were imported.", "Trial version notification", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
