/*
 * Reads a polygon shape file of catchment areas into the subcatchment, subarea, infiltration, tag
 * and polygon tables of a SWMM5 input model, and derives the map DIMENSIONS extent from collected
 * coordinates. FillSubCTables matches each shape record to an existing row by id or appends one,
 * flags every row it touches, and then drops unflagged rows from each section. While writing
 * polygon vertices it widens the shared _xMin/_xMax/_yMin/_yMax fields, which FillDim later turns
 * into the extent, so FillDim only reflects coordinates gathered before it runs. GenerateDim
 * instead rebuilds the extent from the coordinate tables already in the model. The event handlers
 * reset status controls and reopen file pickers when a folder combo changes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using EGIS.ShapeFileLib;
using System.Globalization;
using System.Linq;


namespace EvnoMex
{
    /// <summary>Allows to create a SWMM5 project from three shape project with nodes, links and subcatchments</summary>
    public partial class FormSWMM5toSHP : System.Windows.Forms.Form
    {
        #region Methods

        /// <summary>
        /// Each mapping combo uses index 0 for "not mapped" and index n for attribute field n-1, so
        /// every mapped value is read as recordsS[SelectedIndex - 1][i]. Existing rows whose id
        /// matches a record are overwritten in place, records with new ids are appended after the
        /// rows already present, and existing subcatchment rows and Subcatch tags matched by no
        /// record are left unflagged before the row deletion at the end.
        /// </summary>
        private void FillSubCTables(SWMM5INP inp)
        {
            bool okTrial = false;

            _currentRegistration.VerifyCodeInFile();

            int kS = inp.get_ktokens("[SUBCATCHMENTS]");
            int kR = inp.get_ktokens("[SUBAREAS]");
            int kF = inp.get_ktokens("[INFILTRATION]");
            int kP = inp.get_ktokens("[Polygons]");
            int kT = inp.get_ktokens("[TAGS]");
            // Index 0 of the infiltration combo gives option 1, the only option that fills
            // infiltration columns 4 and 5 further down.
            int infiltOption = comboBox_InfiltOption.SelectedIndex + 1;

            ShapeFile shpFileS = new ShapeFile(Path.Combine(comboBox_ShpSubCPath.Items[comboBox_ShpSubCPath.SelectedIndex].ToString(), textBox_ShpSubCName.Text));

            int nS = shpFileS.RecordCount;

            // Without full functionality, a file of more than 20 records is cut to the first
            // _nMaxFreeS records; files of 20 or fewer are read whole.
            if (!_currentRegistration.OkFullFunctionality && nS > 20) 
            {
                nS = _nMaxFreeS;
                okTrial = true;
            }

            int nFieldsS = shpFileS.GetAttributeFieldNames().Length;

            // Indexed as recordsS[field][record]; only the first nS values of each field are
            // trimmed and simplified, and the loop below reads no further.
            string[][] recordsS = new string[nFieldsS][];
            for (int k = 0; k < nFieldsS; k++)
            {
                recordsS[k] = shpFileS.GetRecords(k);
                for (int i = 0; i < nS; i++)
                {
                    recordsS[k][i] = Math0D.SimplifyStringAsNumber(recordsS[k][i].Trim());
                }
            }

            // Parallel lists, one entry per polygon vertex, tagged with the owning subcatchment
            // id; they replace the [Polygons] section after the loop.
            List<string> idsP = new List<string>();
            List<double> xsP = new List<double>();
            List<double> ysP = new List<double>();

            inp.AddRows(kS, nS);
            // Rows are added before matching so that appended records fit, and nS0 is the first
            // free row. Each ok array holds a keep flag per row and starts all false, so a row
            // survives only if a record matches or creates it.
            bool[] okKS = new bool[inp.TokensRow[kS] + nS]; int nS0 = inp.TokensRow[kS];

            inp.AddRows(kR, nS);
            bool[] okKR = new bool[inp.TokensRow[kR] + nS]; int nR0 = inp.TokensRow[kR];

            inp.AddRows(kF, nS);
            bool[] okKF = new bool[inp.TokensRow[kF] + nS]; int nF0 = inp.TokensRow[kF];


            inp.AddRows(kT, nS);
            // Tag rows for other object types are flagged at once so that only Subcatch tags
            // depend on this import.
            bool[] okKT = new bool[inp.TokensRow[kT] + nS];
            // Se the non subcatch strings to true
            for (int r = 0; r < inp.TokensRow[kT]; r++) okKT[r] = !inp.TokensTable[kT][r, 0].Equals("Subcatch", StringComparison.OrdinalIgnoreCase);

            // nT2 is the next free TAGS row, advanced only when a new Subcatch tag is written.
            int nT2 = inp.TokensRow[kT];
            for (int i = 0; i < nS; i++)
            {               

                ReadOnlyCollection<PointD[]> pol = WithoutOffsets(shpFileS.GetShapeDataD(i));

                // Default id is "S" plus the record index, e.g. record 7 gives "S7"; a mapped id
                // column replaces it unless its value is blank.
                string id = "S" + i.ToString("0");
                if (comboBox_S12.SelectedIndex > 0)
                {
                    int col1 = comboBox_S12.SelectedIndex - 1;
                    if (recordsS[col1][i].Trim().Length > 0) id = recordsS[col1][i];
                }

                // Looks up an existing subcatchment by id in column 0; -1 means none, and the
                // record takes the next free row.
                int k = inp.get_krow1(kS, 0, id);
                if (k == -1)
                {
                    k = nS0;
                    nS0++;
                }
                inp.TokensTable[kS][k, 0] = id;
                okKS[k] = true;

                int indexLargest = 0;
                // A multi-part shape keeps only its part with the most vertices, the first such
                // part on a tie; every vertex of that part is queued for [Polygons].
                for (int j = 1; j < pol.Count; j++) if (pol[j].Length > pol[indexLargest].Length) indexLargest = j;
                if (pol.Count > 1) _logfile.WriteLine("  Warning: In polygon index=" + i + ", number of separated polygons = " + pol.Count + " => Only the one with highest number of vertices will be imported.");
                for (int w = 0; w < pol[indexLargest].Length; w++)
                {
                    idsP.Add(id);
                    xsP.Add(pol[indexLargest][w].X);
                    ysP.Add(pol[indexLargest][w].Y);
                }

                // An existing tag row for this subcatchment is kept even when the mapped tag value
                // is blank, since it is flagged here before the tag column is checked.
                int k2 = inp.get_krow2(kT, 0, "Subcatch", 1, id); 
                if (k2 > -1) okKT[k2] = true;

                if (comboBox_S22.SelectedIndex > 0)
                {
                    int col1 = comboBox_S22.SelectedIndex - 1;
                    if (recordsS[col1][i].Trim().Length > 0)
                    {
                        // A new tag row is created only when the mapped tag value is non-blank and
                        // no row for this id exists.
                        if (k2 == -1)
                        {
                            k2 = nT2;
                            nT2++;
                            okKT[k2] = true;
                        }
                        inp.TokensTable[kT][k2, 0] = "Subcatch";
                        inp.TokensTable[kT][k2, 1] = id;
                        inp.TokensTable[kT][k2, 2] = recordsS[col1][i];

                    }
                }

                // Optional parameters
                if (comboBox_S32.SelectedIndex > 0)
                {
                    int col1 = comboBox_S32.SelectedIndex - 1;
                    if (recordsS[col1][i].Trim().Length > 0)
                    {
                        // A value such as "a; b" becomes two description lines ";a" and ";b",
                        // replacing any description already on the row.
                        string[] cs = recordsS[col1][i].Split(';');
                        inp.TokensTableDesc[kS][k] = new string[cs.Length];
                        for (int ci = 0; ci < cs.Length; ci++) inp.TokensTableDesc[kS][k][ci] = ";" + cs[ci].Trim();
                    }
                }

                // Totalmente opcional
                if (comboBox_S42.SelectedIndex > 0)
                {
                    int col1 = comboBox_S42.SelectedIndex - 1;
                    // An empty value is written as "Empty" so the column never holds an empty
                    // token.
                    inp.TokensTable[kS][k, 1] = recordsS[col1][i].Equals("") ? "Empty" : recordsS[col1][i];
                }

                if (comboBox_S52.SelectedIndex > 0)
                {
                    int col1 = comboBox_S52.SelectedIndex - 1;
                    inp.TokensTable[kS][k, 2] = recordsS[col1][i];
                }

                // Numericos positivos
                if (comboBox_S62.SelectedIndex > 0)
                {
                    int col1 = comboBox_S62.SelectedIndex - 1;
                    // Columns 3 to 7 go through FormatedAsDecimal with up to 3 decimals; text that
                    // does not parse is copied unchanged.
                    inp.TokensTable[kS][k, 3] = FormatedAsDecimal(recordsS[col1][i], 3, true);
                }

                if (comboBox_S72.SelectedIndex > 0)
                {
                    int col1 = comboBox_S72.SelectedIndex - 1;
                    inp.TokensTable[kS][k, 4] = FormatedAsDecimal(recordsS[col1][i], 3, true);
                }

                if (comboBox_S82.SelectedIndex > 0)
                {
                    int col1 = comboBox_S82.SelectedIndex - 1;
                    inp.TokensTable[kS][k, 5] = FormatedAsDecimal(recordsS[col1][i], 3, true);
                }

                if (comboBox_S92.SelectedIndex > 0)
                {
                    int col1 = comboBox_S92.SelectedIndex - 1;
                    inp.TokensTable[kS][k, 6] = FormatedAsDecimal(recordsS[col1][i], 3, true);
                }

                if (comboBox_S102.SelectedIndex > 0)
                {
                    int col1 = comboBox_S102.SelectedIndex - 1;
                    inp.TokensTable[kS][k, 7] = FormatedAsDecimal(recordsS[col1][i], 3, true);
                }

                if (comboBox_S112.SelectedIndex > 0)
                {
                    int col1 = comboBox_S112.SelectedIndex - 1;
                    inp.TokensTable[kS][k, 8] = recordsS[col1][i];
                }

                int k3 = inp.get_krow1(kR, 0, id);
                if (k3 == -1)
                {
                    k3 = nR0;
                    nR0++;
                }
                inp.TokensTable[kR][k3, 0] = id;
                okKR[k3] = true;


                // Optional
                if (comboBox_S122.SelectedIndex > 0)
                {
                    int col1 = comboBox_S122.SelectedIndex - 1;
                    // Subarea columns 1 and 2 keep up to 4 decimals, columns 3 and 4 up to 3, and
                    // columns 5 to 7 are copied as read.
                    inp.TokensTable[kR][k3, 1] = FormatedAsDecimal(recordsS[col1][i], 4, true);
                }

                if (comboBox_S132.SelectedIndex > 0)
                {
                    int col1 = comboBox_S132.SelectedIndex - 1;
                    inp.TokensTable[kR][k3, 2] = FormatedAsDecimal(recordsS[col1][i], 4, true);
                }

                if (comboBox_S142.SelectedIndex > 0)
                {
                    int col1 = comboBox_S142.SelectedIndex - 1;
                    inp.TokensTable[kR][k3, 3] = FormatedAsDecimal(recordsS[col1][i], 3, true);
                }

                if (comboBox_S152.SelectedIndex > 0)
                {
                    int col1 = comboBox_S152.SelectedIndex - 1;
                    inp.TokensTable[kR][k3, 4] = FormatedAsDecimal(recordsS[col1][i], 3, true);
                }

                if (comboBox_S162.SelectedIndex > 0)
                {
                    int col1 = comboBox_S162.SelectedIndex - 1;
                    inp.TokensTable[kR][k3, 5] = recordsS[col1][i];
                }

                if (comboBox_S172.SelectedIndex > 0)
                {
                    int col1 = comboBox_S172.SelectedIndex - 1;
                    inp.TokensTable[kR][k3, 6] = recordsS[col1][i];
                }

                if (comboBox_S182.SelectedIndex > 0)
                {
                    int col1 = comboBox_S182.SelectedIndex - 1;
                    inp.TokensTable[kR][k3, 7] = recordsS[col1][i];
                }

                // La tabla de infiltracion es opcional
                int k4 = inp.get_krow1(kF, 0, id);
                // Every record gets an infiltration row, even with no infiltration column mapped,
                // so each subcatchment has an entry in that section.
                if (k4 == -1)// Agrego una fila vacia
                {
                    k4 = nF0;
                    nF0++;
                }
                inp.TokensTable[kF][k4, 0] = id;
                okKF[k4] = true;

                if (comboBox_S192.SelectedIndex > 0)
                {
                    int col1 = comboBox_S192.SelectedIndex - 1;
                    inp.TokensTable[kF][k4, 1] = recordsS[col1][i];
                }

                if (comboBox_S202.SelectedIndex > 0)
                {
                    int col1 = comboBox_S202.SelectedIndex - 1;
                    inp.TokensTable[kF][k4, 2] = recordsS[col1][i];
                }

                if (comboBox_S212.SelectedIndex > 0)
                {
                    int col1 = comboBox_S212.SelectedIndex - 1;
                    inp.TokensTable[kF][k4, 3] = recordsS[col1][i];
                }

                // Columns 4 and 5 are filled only for option 1; for other options they keep
                // whatever a matched row already held.
                if (infiltOption == 1)
                {
                    if (comboBox_S222.SelectedIndex > 0)
                    {
                        int col1 = comboBox_S222.SelectedIndex - 1;
                        inp.TokensTable[kF][k4, 4] = recordsS[col1][i];
                    }

                    if (comboBox_S232.SelectedIndex > 0)
                    {
                        int col1 = comboBox_S232.SelectedIndex - 1;
                        inp.TokensTable[kF][k4, 5] = recordsS[col1][i];
                    }
                }
            }

            // Delete rows not used
            //--- SUBCATCHMENTS
            inp.TokensRow[kS] = nS0;
            // Row counts are set to the rows actually used before DeleteRows applies the keep
            // flags; the spare rows added above lie beyond the count and carry false flags.
            inp.DeleteRows(kS, okKS);

            //--- SUBAREAS
            inp.TokensRow[kR] = nR0;
            inp.DeleteRows(kR, okKR);

            //--- INFILTRATION
            inp.TokensRow[kF] = nF0;
            inp.DeleteRows(kF, okKF);

            //--- TAGS
            inp.TokensRow[kT] = nT2;
            inp.DeleteRows(kT, okKT);

            // Close
            shpFileS.Close();

            // POLYGONS
            inp.TokensRow[kP] = 0;
            // The old [Polygons] section is discarded (count reset to 0) and rebuilt from the
            // queued vertices, with coordinates rounded to three decimals. Each vertex also widens
            // the shared extent fields that FillDim reads.
            if  (idsP.Count > 0)
            {
                inp.AddRows(kP, idsP.Count);
                inp.TokensRow[kP] = idsP.Count;
                for (int i = 0; i < idsP.Count; i++)
                {
                    inp.TokensTable[kP][i, 0] = idsP[i];
                    inp.TokensTable[kP][i, 1] = xsP[i].ToString("0.000", CultureInfo.InvariantCulture);
                    inp.TokensTable[kP][i, 2] = ysP[i].ToString("0.000", CultureInfo.InvariantCulture);
                    // Actualizo dimensiones
                    if (_xMin > xsP[i]) _xMin = xsP[i];
                    else if (_xMax < xsP[i]) _xMax = xsP[i];
                    if (_yMin > ysP[i]) _yMin = ysP[i];
                    else if (_yMax < ysP[i]) _yMax = ysP[i];
                }
            }

            // nS is the possibly cut record count, so the log and status bar report the number
            // actually imported.
            _logfile.WriteLine("Shape file " + textBox_ShpSubCName.Text + " with  " + nS.ToString("0") + " sub-catchments was imported successfully.");
            toolStripStatusLabel1.Text = nS.ToString("0") + " sub-catchments imported";
            if (okTrial)
            {
                MessageBox.Show("Only the first " + _nMaxFreeS.ToString("0") + " sub-catchments were imported.", "Trial version notification", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Reformats a number string to at most nMaxDecimals decimals, dropping trailing zeros only
        /// down to the form of the input. Empty input and text that does not parse as an
        /// invariant-culture number are returned unchanged.
        /// </summary>
        private string FormatedAsDecimal(string s0, int nMaxDecimals, bool okTrimZeros)
        {
            if (s0.Length == 0) return s0;
            double value;
            try
            {
                value = double.Parse(s0, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {             
                return s0;
            }
            // Builds a pattern of one zero before the point and nMaxDecimals zeros after it, e.g.
            // 3 gives "0.000"; zero or negative counts give "0" with no decimals.
            string sFormat = "0";
            if (nMaxDecimals > 0)
            {
                sFormat += ".";
                for (int j = 0; j < nMaxDecimals; j++) sFormat += "0";
            }
            else
            {
                nMaxDecimals = 0;
            }
            string s1 = value.ToString(sFormat, CultureInfo.InvariantCulture);
            if (nMaxDecimals > 0 && okTrimZeros)
            {
                // Trailing zeros are removed while the result still differs from the input, and a
                // bare trailing point is removed as well. Traces: "2.5" formats to "2.500" and
                // trims to "2.5"; "3" goes "3.000", "3.0", "3." and ends as "3"; "2.50" stops at
                // "2.50" once it equals the input; "1.23456" stays "1.235" because its last digit
                // is not zero.
                bool okLoop = (s1 != s0);
                while (okLoop)
                {
                    string sL = s1.Substring(s1.Length - 1, 1);
                    okLoop = s1 != s0 && sL == "0";
                    if (okLoop || sL == ".") s1 = s1.Substring(0, s1.Length - 1);
                }
            }
            return s1;
        }

        /// <summary>
        /// Writes the DIMENSIONS row of [MAP] from the extent fields gathered during import,
        /// creating the row at the end of the section when it is missing.
        /// </summary>
        private void FillDim(SWMM5INP inp)
        {
            int kM = inp.get_ktokens("[MAP]");
            int k = inp.get_krow1(kM, 0, "DIMENSIONS");
            if (k == -1)
            {
                inp.AddRows(kM, 1);
                k = inp.TokensRow[kM]; inp.TokensRow[kM]++;
                inp.TokensTable[kM][k, 0] = "DIMENSIONS";
            }
            // The margin is one twentieth of each range, and the smaller margin is raised to a
            // tenth of the larger one. E.g. ranges 1000 by 20 give margins 50 and 1, and the y
            // margin becomes 5.
            double xMarguin = (_xMax - _xMin) / 20.0;
            double yMarguin = (_yMax - _yMin) / 20.0;
            if (xMarguin < yMarguin / 10.0) xMarguin = yMarguin / 10.0;
            else if (yMarguin < xMarguin / 10.0) yMarguin = xMarguin / 10.0;
            // Writes "xmin ymin xmax ymax" with the margins applied, each rounded to a whole
            // number.
            inp.TokensTable[kM][k, 1] = (_xMin - xMarguin).ToString("0") + " " + (_yMin - yMarguin).ToString("0") + " " + (_xMax + xMarguin).ToString("0") + " " + (_yMax + yMarguin).ToString("0");
            _logfile.WriteLine("DIMENSIONS recomputed.");
        }

        /// <summary>
        /// Recomputes DIMENSIONS from the model tables instead of the import fields: node
        /// coordinates, link vertices and subcatchment polygons, each included only when its flag
        /// is set.
        /// </summary>
        private void GenerateDim(SWMM5INP inp, bool nodeDim, bool linkDim, bool subDim)
        {
            int kM = inp.get_ktokens("[MAP]");
            int k = inp.get_krow1(kM, 0, "DIMENSIONS");
            if (k == -1)
            {
                inp.AddRows(kM, 1);
                k = inp.TokensRow[kM]; inp.TokensRow[kM]++;
                inp.TokensTable[kM][k, 0] = "DIMENSIONS";
            }
            // The bounds start at the opposite extremes so the first coordinate read sets both min
            // and max.
            double xmin = double.MaxValue;
            double ymin = double.MaxValue;
            double xmax = double.MinValue;
            double ymax = double.MinValue;

            if (nodeDim)
            {
                int kC = inp.get_ktokens("[COORDINATES]");
                int nC = inp.TokensRow[kC];
                for (int i = 0; i < nC; i++)
                {
                    xmin = Math.Min(Convert.ToDouble(inp.TokensTable[kC][i, 1], CultureInfo.InvariantCulture), xmin);
                    xmax = Math.Max(Convert.ToDouble(inp.TokensTable[kC][i, 1], CultureInfo.InvariantCulture), xmax);
                    ymin = Math.Min(Convert.ToDouble(inp.TokensTable[kC][i, 2], CultureInfo.InvariantCulture), ymin);
                    ymax = Math.Max(Convert.ToDouble(inp.TokensTable[kC][i, 2], CultureInfo.InvariantCulture), ymax);
                }
            }

            if (linkDim)
            {
                int kC = inp.get_ktokens("[VERTICES]");
                int nC = inp.TokensRow[kC];
                for (int i = 0; i < nC; i++)
                {
                    xmin = Math.Min(Convert.ToDouble(inp.TokensTable[kC][i, 1], CultureInfo.InvariantCulture), xmin);
                    xmax = Math.Max(Convert.ToDouble(inp.TokensTable[kC][i, 1], CultureInfo.InvariantCulture), xmax);
                    ymin = Math.Min(Convert.ToDouble(inp.TokensTable[kC][i, 2], CultureInfo.InvariantCulture), ymin);
                    ymax = Math.Max(Convert.ToDouble(inp.TokensTable[kC][i, 2], CultureInfo.InvariantCulture), ymax);
                }
            }

            if (subDim)
            {
                int kC = inp.get_ktokens("[Polygons]");
                int nC = inp.TokensRow[kC];
                for (int i = 0; i < nC; i++)
                {
                    xmin = Math.Min(Convert.ToDouble(inp.TokensTable[kC][i, 1], CultureInfo.InvariantCulture), xmin);
                    xmax = Math.Max(Convert.ToDouble(inp.TokensTable[kC][i, 1], CultureInfo.InvariantCulture), xmax);
                    ymin = Math.Min(Convert.ToDouble(inp.TokensTable[kC][i, 2], CultureInfo.InvariantCulture), ymin);
                    ymax = Math.Max(Convert.ToDouble(inp.TokensTable[kC][i, 2], CultureInfo.InvariantCulture), ymax);
                }
            }
            // Here the margin is 20% of each range, e.g. x from 0 to 500 gives a margin of 100 and
            // an extent of -100 to 600.
            double xMarguin = (xmax - xmin) * 0.2;
            double yMarguin = (ymax - ymin) * 0.2;
            inp.TokensTable[kM][k, 1] = (xmin - xMarguin).ToString("0") + " " + (ymin - yMarguin).ToString("0") + " " + (xmax + xMarguin).ToString("0") + " " + (ymax + yMarguin).ToString("0");
            _logfile.WriteLine("DIMENSIONS recomputed.");
        }
        #endregion

        #region Events
        /// <summary>
        /// Picking a new folder clears the file name and opens the file picker for it; nothing
        /// happens while _okChanging is set. The three handlers below follow the same pattern for
        /// the node, link and subcatchment shape folders.
        /// </summary>
        private void comboBox_InpPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                textBox_InpName.Text = "";
                button_InpFile_Click(null, null);
            }
        }
        private void comboBox_ShpNodesPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                textBox_ShpNodesName.Text = "";
                button_ShpNodesFile_Click(null, null);
            }
        }

        private void comboBox_ShpLinksPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                textBox_ShpLinksName.Text = "";
                button_ShpLinksFile_Click(null, null);
            }
        }

        private void comboBox_ShpSubCPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                textBox_ShpSubCName.Text = "";
                button_ShpSubCFile_Click(null, null);
            }
        }
        /// <summary>
        /// Switching tabs clears the progress bar and status text left by the previous operation.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            toolStripProgressBar1.Value = 0;
            toolStripStatusLabel1.Text = ""; 
        }

        private void FormSWMM5toSHP_CloseOnStart(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Record is called on _usageTracking on every close, whatever the reason for closing.
        /// </summary>
        private void FormSWMM5toSHP_FormClosing(object sender, FormClosingEventArgs e)
        {
            _usageTracking.Record();
        }


        /// <summary>
        /// The duplicate-nodes option is shown only while node import is checked.
        /// </summary>
        private void checkBox_Nodes_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_DuplNodes.Visible = checkBox_Nodes.Checked;
        }
        #endregion

        #region WinForms
        /// <summary>
        /// Releases the designer components container when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


    }
}
