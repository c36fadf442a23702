/*
 * Imports sub-catchment polygons and their attributes from a shapefile into an SWMM5 input model,
 * filling the [SUBCATCHMENTS], [SUBAREAS], [INFILTRATION], [TAGS] and [Polygons] sections. Each
 * field takes its value from a shapefile attribute column chosen in a combo box, where index 0
 * means "not imported" and index k means column k-1. Rows are matched by sub-catchment name:
 * existing rows are overwritten and new ones are appended. FillSubCTables also updates the shared
 * bounds fields _xMin, _xMax, _yMin and _yMax, which FillDim then reads to rewrite the [MAP]
 * DIMENSIONS line, so FillDim must run after the import. The remaining handlers reset file-name
 * boxes, the status bar and closing tasks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Forms;
using EGIS.ShapeFileLib;

namespace EvnoMex
{
    public partial class FormSWMM5toSHP : Form
    {
        /// <summary>
        /// Runs in order: read all attribute columns, grow the four sections, then for each record
        /// write one row per section and collect polygon vertices, trim each section to its used
        /// rows, and finally rebuild [Polygons] from the collected vertices.
        /// </summary>
        private void FillSubCTables(SWMM5INP inp)
        {
            bool okLimited = false;

            _currentRegistration.VerifyCodeInFile();

            // get_ktokens turns each section header into the index used for TokensTable, TokensRow
            // and AddRows below.
            int nSub = inp.get_ktokens("[SUBCATCHMENTS]");
            int nSubA = inp.get_ktokens("[SUBAREAS]");
            int nInf = inp.get_ktokens("[INFILTRATION]");
            int nPoly = inp.get_ktokens("[Polygons]");
            int nTags = inp.get_ktokens("[TAGS]");
            // Shifted by one so the first infiltration option becomes 1, the only value that
            // writes infiltration columns 4 and 5 below.
            int infType = comboBox_InfiltOption.SelectedIndex + 1;

            ShapeFile sf = new ShapeFile(Path.Combine(comboBox_ShpSubCPath.Items[comboBox_ShpSubCPath.SelectedIndex].ToString(), textBox_ShpSubCName.Text));
            int n = sf.RecordCount;
            // Without full functionality, a file with more than 20 records is cut to _nMaxFreeS
            // records, and the user is told at the end.
            if (!_currentRegistration.OkFullFunctionality && (n>20))  //Limited functionality
            {
                n= _nMaxFreeS;
                okLimited = true;
            }
            //Get all records
            int nAttributes = sf.GetAttributeFieldNames().Length;
            // r[i] holds attribute column i for every record, so r[j][i] below is column j of
            // record i.
            string[][] r = new string[nAttributes][];
            for (int i = 0; i < nAttributes; i++)
            {
                r[i] = sf.GetRecords(i);
                // Only the first n records are trimmed and simplified, because only those are
                // imported.
                for (int j = 0; j < n; j++) r[i][j] = Math0D.SimplifyStringAsNumber(r[i][j].Trim());
            }

            List<string> SubCNames = new List<string>();
            List<double> vertexX = new List<double>();
            List<double> vertexY = new List<double>();

            //Expand all relevant arrays in one shot
            inp.AddRows(nSub, n);
            // AddRows grows the table by n without changing TokensRow. Sizing the mark array to
            // the old count plus n leaves room for every row that can be appended.
            bool[] sMarked1 = new bool[inp.TokensRow[nSub] + n];
            // New rows for unmatched names start right after the existing rows.
            int nextRow1 = inp.TokensRow[nSub];

            inp.AddRows(nSubA, n);
            bool[] sMarked2 = new bool[inp.TokensRow[nSubA] + n];
            int nextRow2 = inp.TokensRow[nSubA];

            inp.AddRows(nInf, n);
            bool[] sMarked3 = new bool[inp.TokensRow[nInf] + n];
            int nextRow3 = inp.TokensRow[nInf];

            inp.AddRows(nTags, n);
            //Indicates matching records between new list and [TAGS] section. Some sub-catchments may have [TAGS]
            bool[] isTagged = new bool[inp.TokensRow[nTags]+n];     
            // Rows that are not "Subcatch" tags are pre-marked, so only sub-catchment tags depend
            // on a match in this import.
            for (int i = 0; i < inp.TokensRow[nTags]; i++) isTagged[i] = !inp.TokensTable[nTags][i, 0].Equals("Subcatch", StringComparison.OrdinalIgnoreCase);
            //Indicates positions of later entries of [TAGS] 
            int nextRow4 = inp.TokensRow[nTags];   

            for (int i = 0; i < n; i++)
            {
                ReadOnlyCollection<PointD[]> p = sf.GetShapeDataD(i); //May be more than one polygon
                // The default name is built from the record index (record 7 gives "S7"). A
                // non-blank attribute in the chosen column replaces it.
                string rName = "S" + i.ToString("0");
                if (comboBox_S12.SelectedIndex > 0)
                {
                    int j = comboBox_S12.SelectedIndex - 1;
                    if (r[j][i].Trim().Length > 0) rName = r[j][i];
                }
                // get_krow1 returns -1 when no row has this name in column 0. The sub-catchment is
                // then appended at nextRow1.
                int krow = inp.get_krow1(nSub, 0, rName);
                if (krow == -1)
                {
                    krow = nextRow1;
                    nextRow1++;
                }
                
                inp.TokensTable[nSub][krow, 0] = rName;
                sMarked1[krow] = true;

                //Only the polygon with the highest number of vertices is imported.
                int kbest = 0;
                // On a tie in vertex count, the earlier ring is kept because the comparison is
                // strict.
                for (int j = 1; j < p.Count; j++) if (p[j].Length > p[kbest].Length) kbest = j;
                if (p.Count > 1)
                    _logfile.WriteLine("  Warning: In polygon index=" + i + ", number of separated polygons = " + p.Count + " => Only the one with highest number of vertices will be imported.");

                for (int j = 0; j < p[kbest].Length; j++) //Insertion as desired by the user will be done latter
                {
                    // One name per vertex, so that later each [Polygons] row pairs the name with
                    // one vertex.
                    SubCNames.Add(rName); //Place holder
                    vertexX.Add(p[kbest][j].X);
                    vertexY.Add(p[kbest][j].Y);
                }

                //[TAGS]
                int tagRow = inp.get_krow2(nTags, 0, "Subcatch", 1, rName);
                if (tagRow > -1) isTagged[tagRow] = true;
                if (comboBox_S22.SelectedIndex > 0)
                {
                    int j = comboBox_S22.SelectedIndex - 1;
                    if (r[j][i].Trim().Length > 0)
                    {
                        // A new tag row is added only when the tag attribute is non-blank.
                        // Existing tag rows are overwritten in the same three columns.
                        if (tagRow == -1)  //Add a row in [TAGS]
                        {
                            tagRow = nextRow4;
                            nextRow4++;
                            isTagged[tagRow] = true;
                        }
                        inp.TokensTable[nTags][tagRow, 0] = "Subcatch";
                        inp.TokensTable[nTags][tagRow, 1] = rName;
                        inp.TokensTable[nTags][tagRow, 2] = r[j][i];
                    }
                }

                //Comments
                if (comboBox_S32.SelectedIndex > 0)
                {
                    int j = comboBox_S32.SelectedIndex - 1;
                    if (r[j][i].Trim().Length > 0)
                    {
                        // Each ';'-separated piece becomes its own comment line prefixed with ';',
                        // so "a; b" gives ";a" and ";b".
                        string[] sA = r[j][i].Split(';');
                        inp.TokensTableDesc[nSub][krow] = new string[sA.Length];
                        for (int k = 0; k < sA.Length; k++) inp.TokensTableDesc[nSub][krow][k] = ";" + sA[k].Trim();
                    }
                }


                if (comboBox_S42.SelectedIndex > 0)
                {
                    int j = comboBox_S42.SelectedIndex - 1;
                    // An empty rain gage value is written as "*".
                    inp.TokensTable[nSub][krow, 1] = r[j][i].Equals("") ? "*" : r[j][i];    //Rain gage name
                }

                if (comboBox_S52.SelectedIndex > 0)
                {
                    int j = comboBox_S52.SelectedIndex - 1;
                    inp.TokensTable[nSub][krow, 2] = r[j][i];
                }

                if (comboBox_S62.SelectedIndex > 0)
                {
                    int j = comboBox_S62.SelectedIndex - 1;
                    // Numeric fields are rounded to three decimals with trailing zeros trimmed.
                    // Text that cannot be parsed is kept as it is.
                    inp.TokensTable[nSub][krow, 3] = FormatedAsDecimal(r[j][i], 3, true);
                }

                if (comboBox_S72.SelectedIndex > 0)
                {
                    int j = comboBox_S72.SelectedIndex - 1;
                    inp.TokensTable[nSub][krow, 4] = FormatedAsDecimal(r[j][i], 3, true);
                }

                if (comboBox_S82.SelectedIndex > 0)
                {
                    int j = comboBox_S82.SelectedIndex - 1;
                    inp.TokensTable[nSub][krow, 5] = FormatedAsDecimal(r[j][i], 3, true);
                }

                if (comboBox_S92.SelectedIndex > 0)
                {
                    int j = comboBox_S92.SelectedIndex - 1;
                    inp.TokensTable[nSub][krow, 6] = FormatedAsDecimal(r[j][i], 3, true);
                }

                if (comboBox_S102.SelectedIndex > 0)
                {
                    int j = comboBox_S102.SelectedIndex - 1;
                    inp.TokensTable[nSub][krow, 7] = FormatedAsDecimal(r[j][i], 3, true);
                }

                if (comboBox_S112.SelectedIndex > 0)
                {
                    int j = comboBox_S112.SelectedIndex - 1;
                    inp.TokensTable[nSub][krow, 8] = r[j][i];
                }

                // Same find-or-append by name as for [SUBCATCHMENTS], with a separate append
                // counter, since the sections may hold different names.
                krow = inp.get_krow1(nSubA, 0, rName);
                if (krow == -1)
                {
                    krow = nextRow2;
                    nextRow2++;
                }
                inp.TokensTable[nSubA][krow, 0] = rName;
                sMarked2[krow] = true;

                if (comboBox_S122.SelectedIndex > 0)
                {
                    int j = comboBox_S122.SelectedIndex - 1;
                    // These two subarea fields keep up to four decimals. The next two keep up to
                    // three.
                    inp.TokensTable[nSubA][krow, 1] = FormatedAsDecimal(r[j][i], 4, true);
                }

                if (comboBox_S132.SelectedIndex > 0)
                {
                    int j = comboBox_S132.SelectedIndex - 1;
                    inp.TokensTable[nSubA][krow, 2] = FormatedAsDecimal(r[j][i], 4, true);
                }

                if (comboBox_S142.SelectedIndex > 0)
                {
                    int j = comboBox_S142.SelectedIndex - 1;
                    inp.TokensTable[nSubA][krow, 3] = FormatedAsDecimal(r[j][i], 3, true);
                }

                if (comboBox_S152.SelectedIndex > 0)
                {
                    int j = comboBox_S152.SelectedIndex - 1;
                    inp.TokensTable[nSubA][krow, 4] = FormatedAsDecimal(r[j][i], 3, true);
                }

                if (comboBox_S162.SelectedIndex > 0)
                {
                    int j = comboBox_S162.SelectedIndex - 1;
                    inp.TokensTable[nSubA][krow, 5] = r[j][i];
                }

                if (comboBox_S172.SelectedIndex > 0)
                {
                    int j = comboBox_S172.SelectedIndex - 1;
                    inp.TokensTable[nSubA][krow, 6] = r[j][i];
                }

                if (comboBox_S182.SelectedIndex > 0)
                {
                    int j = comboBox_S182.SelectedIndex - 1;
                    inp.TokensTable[nSubA][krow, 7] = r[j][i];
                }

                // Same find-or-append by name in [INFILTRATION].
                krow = inp.get_krow1(nInf, 0, rName);
                if (krow == -1)
                {
                    krow = nextRow3;
                    nextRow3++;
                }
                inp.TokensTable[nInf][krow, 0] = rName;
                sMarked3[krow] = true;
                if (comboBox_S192.SelectedIndex > 0)
                {
                    int j = comboBox_S192.SelectedIndex - 1;
                    inp.TokensTable[nInf][krow, 1] = r[j][i];
                }

                if (comboBox_S202.SelectedIndex > 0)
                {
                    int j = comboBox_S202.SelectedIndex - 1;
                    inp.TokensTable[nInf][krow, 2] = r[j][i];
                }

                if (comboBox_S212.SelectedIndex > 0)
                {
                    int j = comboBox_S212.SelectedIndex - 1;
                    inp.TokensTable[nInf][krow, 3] = r[j][i];
                }

                // Columns 4 and 5 are filled only when the first infiltration option is selected.
                if (infType == 1)
                {
                    if (comboBox_S222.SelectedIndex > 0)
                    {
                        int j = comboBox_S222.SelectedIndex - 1;
                        inp.TokensTable[nInf][krow, 4] = r[j][i];
                    }

                    if (comboBox_S232.SelectedIndex > 0)
                    {
                        int j = comboBox_S232.SelectedIndex - 1;
                        inp.TokensTable[nInf][krow, 5] = r[j][i];
                    }
                }
            }

            // The row count is set to the last used row before DeleteRows. Rows left unmarked in
            // each array are those that no imported sub-catchment matched.
            inp.TokensRow[nSub] = nextRow1; inp.DeleteRows(nSub, sMarked1);
            inp.TokensRow[nSubA] = nextRow2; inp.DeleteRows(nSubA, sMarked2);
            inp.TokensRow[nInf] = nextRow3; inp.DeleteRows(nInf, sMarked3);
            inp.TokensRow[nTags] = nextRow4; inp.DeleteRows(nTags, isTagged);

            sf.Close();

            // [Polygons] is rebuilt entirely from the collected vertices, so earlier coordinates
            // are not kept.
            inp.TokensRow[nPoly] = 0;
            if (SubCNames.Count > 0)
            {
                inp.AddRows(nPoly, SubCNames.Count);
                inp.TokensRow[nPoly] = SubCNames.Count;
                for (int i = 0; i < SubCNames.Count; i++)
                {
                    inp.TokensTable[nPoly][i, 0] = SubCNames[i];
                    // Coordinates are written with three decimals in invariant culture, so the
                    // separator is always '.'.
                    inp.TokensTable[nPoly][i, 1] = vertexX[i].ToString("0.000", System.Globalization.CultureInfo.InvariantCulture);
                    inp.TokensTable[nPoly][i, 2] = vertexY[i].ToString("0.000", System.Globalization.CultureInfo.InvariantCulture);
                    // Widens the bounds that FillDim reads for the map extent.
                    if (_xMin > vertexX[i]) _xMin = vertexX[i]; 
                    else if (_xMax < vertexX[i]) _xMax = vertexX[i];

                    if (_yMin > vertexY[i]) _yMin = vertexY[i]; 
                    else if (_yMax < vertexY[i]) _yMax = vertexY[i];

                }
            }

            // n is the number actually imported, which under the record limit is _nMaxFreeS rather
            // than the file's record count.
            _logfile.WriteLine("Shape file " + textBox_ShpSubCName.Text + " with  " + n.ToString("0") + " sub-catchments was imported successfully.");
            toolStripStatusLabel1.Text = n.ToString("0") + " sub-catchments imported";
            if (okLimited)
            {
                MessageBox.Show("Only the first " + _nMaxFreeS.ToString("0") + " sub-catchments were imported.",
                "Trial version notification", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Formats a numeric string to nMaxDecimals decimals. When okTrimZeros is set, it drops
        /// trailing zeros only while the result still differs from the input. Traces: "2.5" with 3
        /// gives "2.500", then "2.50", then "2.5", and stops on matching the input; "2" goes to
        /// "2.", and then the dot is dropped, giving "2"; "1.23456" rounds to "1.235". Empty input
        /// returns as is.
        /// </summary>
        private string FormatedAsDecimal(string s0, int nMaxDecimals, bool okTrimZeros)
        {
            if (s0.Length == 0) return s0;

            double d;
            // Input that fails to parse is returned unchanged, so non-numeric text passes through.
            try { d = double.Parse(s0, System.Globalization.CultureInfo.InvariantCulture); }
            catch (Exception) { return s0; }

            string FormatString = "0";
            if (nMaxDecimals > 0)
            {
                FormatString += ".";
                for (int j = 0; j < nMaxDecimals; j++) FormatString += "0";
            }
            else
            {
                // A negative count is treated as zero, so the format "0" rounds to an integer.
                nMaxDecimals = 0;
            }
            string d1 = d.ToString(FormatString, System.Globalization.CultureInfo.InvariantCulture);

            if (nMaxDecimals > 0 && okTrimZeros)
            {
                // The loop runs only if formatting changed the string. It stops at a non-zero
                // digit, on matching the input, or after removing a trailing '.'.
                bool okTrim = d1 != s0;
                while (okTrim)
                {
                    string sr = d1.Substring(d1.Length - 1, 1);
                    okTrim = (d1 != s0) && sr == "0";
                    if (okTrim || sr == ".") d1 = d1.Substring(0, d1.Length - 1);
                }
            }

            return d1;
        }

        /// <summary>
        /// Sets the [MAP] DIMENSIONS line to the collected bounds plus a margin of one twentieth of
        /// each span on every side.
        /// </summary>
        private void FillDim(SWMM5INP inp)
        {
            int nMap = inp.get_ktokens("[MAP]");
            int krow = inp.get_krow1(nMap, 0, "DIMENSIONS");
            if (krow == -1)
            {
                // The row is appended by hand: AddRows only adds capacity, so TokensRow is
                // advanced separately.
                inp.AddRows(nMap, 1);
                krow = inp.TokensRow[nMap];
                inp.TokensRow[nMap]++;
                inp.TokensTable[nMap][krow, 0] = "DIMENSIONS";
            }

            double dx = (_xMax - _xMin) / 20d;
            double dy = (_yMax - _yMin) / 20d;
            // The smaller margin is raised to a tenth of the larger. For example, spans of 1000 by
            // 10 give dx=50 and dy=0.5, so dy becomes 5.
            if (dx < (dy / 10d)) dx = dy / 10d; else if (dy < (dx / 10d)) dy = dx / 10d;
            // The four numbers are rounded to whole units in the order xmin ymin xmax ymax.
            inp.TokensTable[nMap][krow, 1] = (_xMin - dx).ToString("0") + " " +
                                             (_yMin - dy).ToString("0") + " " + (_xMax + dx).ToString("0")
                                             + " " + (_yMax + dy).ToString("0");
            _logfile.WriteLine("DIMENSIONS recomputed.");
        }

        private void comboBox_InpPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing while _okChanging is set. Otherwise it clears the file name and reruns
            // the file button handler with null arguments.
            if(!_okChanging)
            { 
                textBox_InpName.Text = "";
                button_InpFile_Click(null, null);
            }
        }

        private void comboBox_ShpNodesPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                // Same pattern as the input path: clear the name and rerun the node file button
                // handler unless _okChanging is set.
                textBox_ShpNodesName.Text = "";
                button_ShpNodesFile_Click(null, null); 
            }
        }
        private void comboBox_ShpLinksPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                // Same pattern for the link shapefile path.
                textBox_ShpLinksName.Text = "";
                button_ShpLinksFile_Click(null, null);
            }
        }

        private void comboBox_ShpSubCPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                // Same pattern for the sub-catchment shapefile path, whose name box FillSubCTables
                // reads.
                textBox_ShpSubCName.Text = "";
                button_ShpSubCFile_Click(null, null);
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs resets the progress bar and status text left by a previous run.
            toolStripProgressBar1.Value = 0;
            toolStripStatusLabel1.Text = "";
        }

        private void FormSWMM5toSHP_CloseOnStart(object sender, EventArgs e)
        {
            // Closes the form as soon as this handler fires.
            Close();
        }

        private void FormSWMM5toSHP_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Usage is recorded on every close, including one triggered by the close-on-start
            // handler.
            _usageTracking.Record();
        }

        private void checkBox_Nodes_CheckedChanged(object sender, EventArgs e)
        {
            // The duplicate-nodes option is shown only while node import is checked.
            checkBox_DuplNodes.Visible = checkBox_Nodes.Checked;
        }

        /// <summary>
        /// Disposes the designer component container only on explicit disposal, then defers to the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
