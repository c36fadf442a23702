/*
 * Turns the form's choices into a SWMM5 input file. The create button takes the output folder and
 * name from the loaded input file or from the first checked shapefile, fills an SWMM5INP object
 * section by section, writes it, and records each step in a log. The object's token tables are the
 * shared state. Each section is addressed by the index get_ktokens returns, TokensRow holds its
 * used row count, and AddRows comes before rows are appended at that count. Node import reads
 * every attribute column once and sends each point to the junction, outfall, divider or storage
 * table. It also flags the rows to keep before DeleteRows is applied. The bounding box fields are
 * reset before any fill, so node coordinates can widen them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Collections.ObjectModel;
using System.Globalization;
using EvnoMex;
using EGIS.ShapeFileLib;

namespace EvnoMex
{
    public partial class FormSWMM5toSHP : Form
    {
        /// <summary>
        /// Returns the index of the first list entry that starts with s0, ignoring case, or -1 when
        /// none does. An entry shorter than s0 is compared whole, so it can never equal s0. For s0
        /// "OUT" and list {"JUNCTION","Outfall1"} the result is 1.
        /// </summary>
        private int GetIndex(string s0,string[] list) 
		{
            int nIndex = -1;
            for (int i = 0; i < list.Length; i++) 
			{
                string stmp0 = (list[i].Length > s0.Length) ? list[i].Substring(0, s0.Length) : list[i];
                if (s0.Equals(stmp0, StringComparison.OrdinalIgnoreCase)) 
				{
                    nIndex = i;
                    // Moving i past the end stops the loop, so the first match wins.
                    i = list.Length;
                }
            }
            return nIndex;
        }

        /// <summary>
        /// Tries each candidate in s0 in turn and returns the index found for the first candidate
        /// that matches anywhere, or -1. An earlier candidate wins even if a later one would match
        /// an earlier list entry.
        /// </summary>
        private int GetIndex(string[] s0, string[] list) 
		{
            int nIndex = -1;
            for (int i = 0; i < s0.Length;i++ ) 
			{
                nIndex = GetIndex(s0[i],list);
                if (nIndex != -1) 
					i = s0.Length;
            }
            return nIndex;
        }

        /// <summary>
        /// Exactly one source decides where the output goes, checked in order: the loaded input
        /// file, then nodes, links, subcatchments. With none checked the handler returns before the
        /// tab control is disabled or a log is opened.
        /// </summary>
        private void button_CreateSWMM_Click(object sender, EventArgs e) 
		{
            //Do Tasks
            toolStripProgressBar1.Value = 0;
            toolStripStatusLabel1.Text = "";
            string sReadMessage = "";

            SWMM5INP inp = new SWMM5INP(comboBox_SWMMversion_Imp.SelectedItem.ToString());
            if (checkBox_SWMM.Checked) 
			{
                //copy  swmm5 tokens to inp only for saving panels
                inp.sPath = comboBox_InpPath.Items[comboBox_InpPath.SelectedIndex].ToString();
                inp.sFileName = textBox_InpName.Text;

                //Copy original file content in new file
                inp.TokensCol	  = inpFile.TokensCol;
                inp.TokensRow	  = inpFile.TokensRow;
                inp.TokensTable   = inpFile.TokensTable;
                inp.TokensTableDesc = inpFile.TokensTableDesc;

                sReadMessage += "SWMM5 file " + inp.sFileName + " read.";

                // An "r" goes before the extension, so net.inp becomes netr.inp and the first
                // write target is not the loaded file's own name.
                inp.sFileName = Path.GetFileNameWithoutExtension(textBox_InpName.Text) + "r.inp";
            }
            else if (checkBox_Nodes.Checked) 
			{
                inp.sPath = comboBox_ShpNodesPath.Items[comboBox_ShpNodesPath.SelectedIndex].ToString();
                inp.sFileName = Path.GetFileNameWithoutExtension(textBox_ShpNodesName.Text) + ".inp";
            }
            else if (checkBox_Links.Checked) 
			{
                inp.sPath = comboBox_ShpLinksPath.Items[comboBox_ShpLinksPath.SelectedIndex].ToString();
                inp.sFileName = Path.GetFileNameWithoutExtension(textBox_ShpLinksName.Text) + ".inp";
            }
            else if (checkBox_SubC.Checked) 
			{
                inp.sPath = comboBox_ShpSubCPath.Items[comboBox_ShpSubCPath.SelectedIndex].ToString();
                inp.sFileName = Path.GetFileNameWithoutExtension(textBox_ShpSubCName.Text) + ".inp";
            } 
			else 
				return;

            // Disabled so the settings cannot change during the run; it is enabled again at the
            // very end, or in the catch below when a step fails.
            tabControl1.Enabled = false;
            try
            {
                //Create a new file
                int i = 0;
                int nFreeName = _nMaxFreeS;		//Max number of alternative names tried if the file exists
				// Each existing name gets another "r": net.inp, then netr.inp, then netrr.inp. After
				// _nMaxFreeS renames the name falls back to output.inp without a further existence
				// check.
				while (System.IO.File.Exists(Path.Combine(inp.sPath,inp.sFileName)) && i<nFreeName ) 
				{
                    inp.sFileName = Path.GetFileNameWithoutExtension(inp.sFileName) + "r.inp";
                    i++;
                }
                if (i == nFreeName) 
					inp.sFileName = "output.inp";
                //copy files
                if (System.IO.File.Exists(Path.GetFileNameWithoutExtension(textBox_InpName.Text) + ".ini")) 
				{
                    // The .ini is looked up by bare file name, so relative to the working directory.
                    // It is copied beside the output under the output's base name, and File.Copy
                    // without overwrite throws if that .ini already exists.
                    System.IO.File.Copy(Path.GetFileNameWithoutExtension(textBox_InpName.Text) + ".ini", Path.Combine(inp.sPath,Path.GetFileNameWithoutExtension(inp.sFileName)+ ".ini"));
                }
                //create log
                _logfile.Open(inp.sPath, inp.sFileName, "Log file created by SWMM5toSHP.exe");
                // The read message from the extend branch becomes the first log line after the header.
                if (sReadMessage.Length > 0) _logfile.WriteLine(sReadMessage);
         
                // Set to the opposite extremes so the first node coordinate sets all four bounds.
                _xMin = double.MaxValue;
                _yMin = double.MaxValue;
                _xMax = double.MinValue;
                _yMax = double.MinValue;
                //Infiltration section, fill always
                SetInfiltrationOption(inp);

                //Fill nodes
                if (checkBox_Nodes.Checked && System.IO.File.Exists(System.IO.Path.Combine(comboBox_ShpNodesPath.Items[comboBox_ShpNodesPath.SelectedIndex].ToString(), textBox_ShpNodesName.Text))) 
					FillNodesTables(inp);

                //Fill links
                if (checkBox_Links.Checked && System.IO.File.Exists(System.IO.Path.Combine(comboBox_ShpLinksPath.Items[comboBox_ShpLinksPath.SelectedIndex].ToString(), textBox_ShpLinksName.Text))) 
					FillLinksTables(inp);

                //Fill subcatchment
                if (checkBox_SubC.Checked && System.IO.File.Exists(System.IO.Path.Combine(comboBox_ShpSubCPath.Items[comboBox_ShpSubCPath.SelectedIndex].ToString(), textBox_ShpSubCName.Text))) 
					FillSubCTables(inp);

                //Fill dimensions tables
                if (!checkBox_SWMM.Checked && System.IO.File.Exists(System.IO.Path.Combine(comboBox_InpPath.Items[comboBox_InpPath.SelectedIndex].ToString(), textBox_InpName.Text))) //Aumented file
                    FillDim(inp);
                else // Imported links fill [COORDINATES] with their end nodes when nodes are not imported.
                    GenerateDim(inp, checkBox_Nodes.Checked || checkBox_Links.Checked, checkBox_Links.Checked, checkBox_SubC.Checked);

                //create raingage
                if (!checkBox_SWMM.Checked) inp.CreateDefaultRaingage();
                if (comboBox_S52.SelectedIndex == 0) inp.CreateDefaultOutlet();

                //detect repeated nodes
                if (checkBox_Nodes.Checked || checkBox_Links.Checked) 
				{
					// The second argument is true when the duplicate box is checked, or when links are
					// imported without nodes. The report is logged only when nodes were imported.
					string ss= inp.DetectDuplicatedNodes(0.1, (checkBox_DuplNodes.Checked || (!checkBox_Nodes.Checked && checkBox_Links.Checked)));
					if (checkBox_Nodes.Checked) 
						_logfile.WriteLine(ss);
				}
                //Write SWMM5 file
                inp.Write();

                _logfile.WriteLine("SWMM5 file " + inp.sPath + "\\" + inp.sFileName + " created in version " +
                comboBox_SWMMversion_Imp.SelectedItem.ToString() + " .");
                _logfile.WriteLine(inp.reportTableRows());
                _logfile.WriteLine("SWMM5 file created succesfully.");
                _logfile.Close(true);
                toolStripStatusLabel1.Text = "SWMM5 file created.";
            }
            catch (Exception ex)
            {
                // A failed step is logged and shown in the status text; the run is not counted.
                _logfile.WriteLine(ex.Message);
                _logfile.WriteLine("SWMM5 file creation failed.");
                _logfile.Close(true);
                toolStripStatusLabel1.Text = "SWMM5 file creation failed.";
                tabControl1.Enabled = true;
                return;
            }

            //Completed
            toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
            tabControl1.Enabled = true;
            // Counts completed runs; it is reached only when no step above throws.
            _usageTracking.nExecutions++;
        }

        /// <summary>
        /// Writes the chosen infiltration model into the INFILTRATION row of [OPTIONS], appending
        /// that row when it is absent, and logs the value left there.
        /// </summary>
        private void SetInfiltrationOption(SWMM5INP inp) 
		{

            int ksec = inp.get_ktokens("[OPTIONS]");
            // Combo indexes 0 to 2 become 1 to 3, so index 1 gives nSel 2 and GREEN_AMPT. With no
            // selection nSel is 0, column 1 keeps its prior value, and the log reports that value.
            int nSel = comboBox_InfiltOption.SelectedIndex + 1;
			int krow = inp.get_krow1(ksec, 0, "INFILTRATION");
            if (krow == -1) 
			{
                //add the Option line
                inp.AddRows(ksec, 1);
                // The append pattern used throughout: the new row's index is the used count, and
                // then the count grows by one.
                krow = inp.TokensRow[ksec];
                inp.TokensRow[ksec]++;
                inp.TokensTable[ksec][krow, 0] = "INFILTRATION";
            }

            if (nSel == 1) 
			{
                inp.TokensTable[ksec][krow, 1] = "HORTON";
            } 
			else if (nSel == 2) 
			{
                inp.TokensTable[ksec][krow, 1] = "GREEN_AMPT";
            } 
			else if (nSel == 3) 
			{
                inp.TokensTable[ksec][krow, 1] = "CURVE_NUMBER";
            }
            _logfile.WriteLine("INFILTRATION set as " + inp.TokensTable[ksec][krow, 1] + ".");
        }

        /// <summary>
        /// Imports node points into the four node sections, [COORDINATES] and the Node tags. Each
        /// record becomes one node id. Its section is the one already holding that id, or the one
        /// named by the first letter of the mapped type column. Mapped columns then fill that
        /// section's fields.
        /// </summary>
        private void FillNodesTables(SWMM5INP inp) 
		{
            Boolean bTruncated = false;
            _currentRegistration.VerifyCodeInFile();

            //SWMM5 sections where nodes should by classified in
            int[] ksec = new int[4];
			ksec[0] = inp.get_ktokens("[JUNCTIONS]");
			ksec[1] = inp.get_ktokens("[OUTFALLS]");
			ksec[2] = inp.get_ktokens("[DIVIDERS]");
			ksec[3] = inp.get_ktokens("[STORAGE]");

			// The first letters J, O, D and S are matched against the type column, so this order
			// must match ksec.
			string[] sTypes = { "JUNCTION", "OUTFALL", "DIVIDER", "STORAGE" }; //ID s to preffix maps 

            int kCoord = inp.get_ktokens("[COORDINATES]");
            int kTags = inp.get_ktokens("[TAGS]");

            //Reads the dbf file
            ShapeFile sfile = new ShapeFile(Path.Combine(comboBox_ShpNodesPath.Items[comboBox_ShpNodesPath.SelectedIndex].ToString(), textBox_ShpNodesName.Text));
            int nrecords = sfile.RecordCount;
            // Without full functionality only the first 20 records are read, and a notice is shown
            // at the end.
            if (!_currentRegistration.OkFullFunctionality && nrecords > 20) 
			{
                nrecords = 20;
                bTruncated = true;
            }

            // Every attribute column is loaded once. Mapping combos address columns by
            // SelectedIndex minus one, because entry 0 means unmapped. Only the imported records
            // are trimmed and simplified.
            int nCols = sfile.GetAttributeFieldNames().Length;
            string[][] AttVal = new string[nCols][];

            for (int x = 0; x < nCols; x++) 
			{
                AttVal[x] = sfile.GetRecords(x);
                for (int y = 0; y < nrecords; y++)
                    AttVal[x][y] = Math0D.SimplifyStringAsNumber(AttVal[x][y].Trim());
            }
            //Allocate memoty
            bool[][] bcopy = new bool[ksec.Length][];
            // bcopy flags, per section, the rows this import writes or matches; existing rows
            // start false. nrowsprev holds each section's next free row, so new nodes are appended
            // after the existing ones.
            int[] nrowsprev = new int[ksec.Length];
            for (int n = 0; n < ksec.Length; n++) 
			{
                inp.AddRows(ksec[n], nrecords);
                bcopy[n] = new bool[inp.TokensRow[ksec[n]] + nrecords];
                nrowsprev[n] = inp.TokensRow[ksec[n]];
            }
            // Existing coordinates are dropped. Row n of [COORDINATES] is record n, and the count
            // rises once per record.
            inp.TokensRow[kCoord] = 0;
            inp.AddRows(kCoord, nrecords);
            inp.AddRows(kTags, nrecords);
            // Non-Node tags start flagged true. Existing Node tags start false and become true
            // only when their node id is imported again.
            bool[] bcopyTags = new bool[inp.TokensRow[kTags] + nrecords];
            for (int n = 0; n < inp.TokensRow[kTags]; n++)
                bcopyTags[n] = !inp.TokensTable[kTags][n, 0].Equals("Node", StringComparison.OrdinalIgnoreCase);
            // Next free tag row, used for Node tags this import creates.
            int ni = inp.TokensRow[kTags];

            String sid0;
            for (int n = 0; n < nrecords; n++) 
			{
                //add coord
                ReadOnlyCollection<PointD[]> newPtsq = WithoutOffsets(sfile.GetShapeDataD(n));
                // Only the first point of the first part is used, since each record is one node
                // location, written with three decimals.
                inp.TokensTable[kCoord][n, 1] = newPtsq.First()[0].X.ToString("0.000", CultureInfo.InvariantCulture);
                inp.TokensTable[kCoord][n, 2] = newPtsq.First()[0].Y.ToString("0.000", CultureInfo.InvariantCulture);
                inp.TokensRow[kCoord]++;
                //Keep track of boundaries
                if (_xMin > newPtsq.First()[0].X) _xMin = newPtsq.First()[0].X;
                if (_xMax < newPtsq.First()[0].X) _xMax = newPtsq.First()[0].X;
                if (_yMin > newPtsq.First()[0].Y) _yMin = newPtsq.First()[0].Y;
                if (_yMax < newPtsq.First()[0].Y) _yMax = newPtsq.First()[0].Y;

                // The default id comes from the record index, so record 7 becomes "N7". A nonblank
                // value in the mapped id column replaces it.
                sid0 = ("N" + n.ToString("0"));
                //fill 0
                if (comboBox_N12.SelectedIndex > 0) 
				{
                    int nc = comboBox_N12.SelectedIndex - 1;
                    if (AttVal[nc][n].Trim().Length > 0) sid0 = AttVal[nc][n];
                }
                inp.TokensTable[kCoord][n, 0] = sid0; //to map coord to nodes

                //Find table in which the node should entry, based on initial of the id
                int it = 0;
                // A node already present in a section stays in that section; an unknown id
                // defaults to junctions (index 0).
                while (it < ksec.Length 
						&& -1 == inp.get_krow1(ksec[it], 0, sid0)) //if the id already exists, find the corresponging category.
					it++;
                if (it == ksec.Length) 
					it = 0;
				
				if (comboBox_N22.SelectedIndex > 0) 
				{
                    int nc = comboBox_N22.SelectedIndex - 1;
                    if (AttVal[nc][n].Trim().Length > 0) 
					{
                        // The type column's first letter overrides that choice, so "storage" gives
                        // S and index 3. An unmatched letter such as "X" keeps the earlier choice.
                        // Moving an existing id gives it a fresh row in the new section, and its
                        // old row stays unflagged.
                        string ss = AttVal[nc][n].Trim().Substring(0, 1);
                        int j = it;
                        it = 0;
                        while (it < ksec.Length  && !ss.Equals(sTypes[it].Substring(0, 1), StringComparison.OrdinalIgnoreCase)) 
							it++;
                        if (it == ksec.Length) 
							it = j;
                    }
                }

                // Reuses the id's row in the chosen section; otherwise the node is appended at
                // nrowsprev, which then advances.
                int krow = inp.get_krow1(ksec[it], 0, sid0);
                if (krow == -1) 
				{
                    krow = nrowsprev[it];
                    nrowsprev[it]++;
                }

                inp.TokensTable[ksec[it]][krow, 0] = sid0;
                bcopy[it][krow] = true;

                //Nodetag add
                int n2 = inp.get_krow2(kTags, 0, "Node", 1, sid0);
                if (n2 > -1)
                    bcopyTags[n2] = true;
                if (comboBox_N32.SelectedIndex > 0) 
				{
                    int nc = comboBox_N32.SelectedIndex - 1;
                    if (AttVal[nc][n].Trim().Length > 0) 
					{
						if (n2 == -1)
						{
							n2 = ni;
							ni++;
							bcopyTags[n2] = true;
						}

						// Column 0 "Node" and column 1 the id are what get_krow2 matches on for
						// later lookups.
						inp.TokensTable[kTags][n2, 0] = "Node";
						inp.TokensTable[kTags][n2, 1] = sid0;
						inp.TokensTable[kTags][n2, 2] = AttVal[nc][n];
					}
                }

                //NodeDescription
                if (comboBox_N42.SelectedIndex > 0) 
				{
                    int nc = comboBox_N42.SelectedIndex - 1;
                    if (AttVal[nc][n].Trim().Length > 0) 
					{
                        // The description is split on ';' into separate lines, each starting with
                        // ';'. "old; pump" becomes ";old" and ";pump", replacing any earlier lines
                        // for this row.
                        string[] sadd = AttVal[nc][n].Split(';');
                        inp.TokensTableDesc[ksec[it]][krow] = new string[sadd.Length];
                        for (int x = 0; x < sadd.Length; x++)
                            inp.TokensTableDesc[ksec[it]][krow][x] = ";" + sadd[x].Trim();
                    }
                }
                //Elevation add
                if (comboBox_N52.SelectedIndex > 0) 
				{//Elevation.
					int nc = comboBox_N52.SelectedIndex - 1;
					// Elevation goes to column 1 in every node section.
					inp.TokensTable[ksec[it]][krow, 1] = FormatedAsDecimal(AttVal[nc][n], 3, true); 
				}

                //Junctions. Max depth defaults to 99 when not mapped.
                if (it == 0) 
				{
					// An unmapped max depth overwrites any value with 99, including junctions
					// carried over from the loaded file.
					if (comboBox_N62.SelectedIndex > 0)
					{  //Max depth
						int nc = comboBox_N62.SelectedIndex - 1;
						inp.TokensTable[ksec[it]][krow,2] = FormatedAsDecimal(AttVal[nc][n], 3, true); 
					}
					else
						inp.TokensTable[ksec[it]][krow, 2] = "99"; 

					if (comboBox_N72.SelectedIndex > 0)          //Initial depth
					{
                        int nc = comboBox_N72.SelectedIndex - 1;
						inp.TokensTable[ksec[it]][krow, 3] = FormatedAsDecimal(AttVal[nc][n], 3, true);
                    }

					if (comboBox_N82.SelectedIndex > 0)           //Surcharge depth
					{
                        int nc = comboBox_N82.SelectedIndex - 1;
						inp.TokensTable[ksec[it]][krow, 4] = FormatedAsDecimal(AttVal[nc][n], 3, true); 
                    }

					if (comboBox_N92.SelectedIndex > 0)         //Area ponded
					{	
                        int nc = comboBox_N92.SelectedIndex - 1;
						inp.TokensTable[ksec[it]][krow, 5] = FormatedAsDecimal(AttVal[nc][n], 3, true);
                    }

                }
                else if (it == 1) 
				{                         //Outfalls
                    if (comboBox_N102.SelectedIndex > 0)           // FIXED|FREE|NORMAL|Ponded
					{
                        int nc = comboBox_N102.SelectedIndex - 1;
                        inp.TokensTable[ksec[it]][krow, 2] = AttVal[nc][n];
                    }
                    if (comboBox_N112.SelectedIndex > 0)          // Assign outfall to connection
					{
                        int nc = comboBox_N112.SelectedIndex - 1;
                        inp.TokensTable[ksec[it]][krow, 3] = AttVal[nc][n];
                    }
                    if (comboBox_N122.SelectedIndex > 0)         //Gated
					{
                        int nc = comboBox_N122.SelectedIndex - 1;
                        inp.TokensTable[ksec[it]][krow, 4] = AttVal[nc][n];
                    }

                }
                else if (it == 2) 
				{                         //Dividers
                    if (comboBox_N132.SelectedIndex > 0) 
					{
                        int nc = comboBox_N132.SelectedIndex - 1;
                        inp.TokensTable[ksec[it]][krow, 2] = AttVal[nc][n];
                    }
                    // comboBox_N102 feeds column 2 for outfalls, column 3 here and column 4 for
                    // storage, so one mapped column serves each node type.
                    if (comboBox_N102.SelectedIndex > 0) 
					{
                        int nc = comboBox_N102.SelectedIndex - 1;
                        inp.TokensTable[ksec[it]][krow, 3] = AttVal[nc][n];
                    }


                }
                else if (it == 3) 
				{                    //Storage
					if (comboBox_N62.SelectedIndex > 0) 
					{    //Max depth
						int nc = comboBox_N62.SelectedIndex - 1;
						inp.TokensTable[ksec[it]][krow, 2] = FormatedAsDecimal(AttVal[nc][n], 3, true);
					}

					if (comboBox_N72.SelectedIndex > 0) 
					{    //Initial depth
						int nc = comboBox_N72.SelectedIndex - 1;
						inp.TokensTable[ksec[it]][krow, 3] = FormatedAsDecimal(AttVal[nc][n], 3, true);
					}

					if (comboBox_N102.SelectedIndex > 0)       //Storage type
					{
                        int nc = comboBox_N102.SelectedIndex - 1;
                        inp.TokensTable[ksec[it]][krow, 4] = AttVal[nc][n];
                    }

					if (comboBox_N142.SelectedIndex > 0)      //functional
					{
                        int nc = comboBox_N142.SelectedIndex - 1;
                        inp.TokensTable[ksec[it]][krow, 5] = AttVal[nc][n];
                    }

					if (comboBox_N152.SelectedIndex > 0)        //Coef |A
					{
                        int nc = comboBox_N152.SelectedIndex - 1;
                        inp.TokensTable[ksec[it]][krow, 6] = AttVal[nc][n];
                    }

					if (comboBox_N92.SelectedIndex > 0)    //Ponded
					{
                        int nc = comboBox_N92.SelectedIndex - 1;
						inp.TokensTable[ksec[it]][krow, 7] = FormatedAsDecimal(AttVal[nc][n], 3, true); 
                    }

                    // Column 8 is not written by this import; a mapped no-evaporation value goes
                    // to column 9.
                    if (comboBox_N162.SelectedIndex > 0)   //No evaporation
					{	
                        int nc = comboBox_N162.SelectedIndex - 1;
                        inp.TokensTable[ksec[it]][krow, 9] = AttVal[nc][n];
                    }
                }
            }//end n cycle


            //Adapt duplicated Tables values to the new size
            for (int n = 0; n < ksec.Length; n++) 
			{
                // Counts are set before DeleteRows so it sees the appended rows together with the
                // existing ones, matching the length of each mask.
                inp.TokensRow[ksec[n]] = nrowsprev[n];
                inp.DeleteRows(ksec[n], bcopy[n]);
            }
            // Same for tags: ni covers the old tag rows plus every tag appended in the loop.
            inp.TokensRow[kTags] = ni;
            inp.DeleteRows(kTags, bcopyTags);

            sfile.Close();
            // In trial mode nrecords is the capped count, so the log and status show at most 20.
            _logfile.WriteLine("Shape file " + textBox_ShpNodesName.Text + " with  " + nrecords.ToString("0") + " nodes was imported successfully.");
            toolStripStatusLabel1.Text = nrecords.ToString("0") + " nodes imported";

            if (bTruncated) 
				MessageBox.Show("Only the first " + 20.ToString("0") + " nodes were imported.", "Trial version notification", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The points of a shape read for the import, with the Export tab's offsets (_x0, _y0) taken
        /// back off when "Use coordinate (X,Y) offset" is ticked; as read otherwise.
        /// </summary>
        private ReadOnlyCollection<PointD[]> WithoutOffsets(ReadOnlyCollection<PointD[]> parts)
        {
            if (!checkBox_Offset.Checked) return parts;
            return parts.Select(part => part.Select(p => new PointD(p.X - _x0, p.Y - _y0)).ToArray()).ToList().AsReadOnly();
        }
    }
}
