/*
 * Maintains the per-section text tables of an input model and fills several of them from values
 * fetched through external calls. Each section has a slot chosen by get_ktokens from its bracketed
 * header; TokensTable holds the cells, TokensRow and TokensCol give its size, and TokensTableDesc
 * holds an optional string array per row. Row helpers grow or shrink a slot by copying into new
 * arrays. The pull methods find which options are present, size the slot to that count, and write
 * each option as a keyword cell plus a value cell, mostly formatted with the invariant culture.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using EGIS.ShapeFileLib;
using System.Runtime.InteropServices;
using System.Globalization;


namespace EvnoMex
{
    public partial class SWMM5INP
    {
        /// <summary>
        /// Overwrites every column of row kr with that section's default value for the column; kr
        /// must lie inside the current table, and the row's description entry is left as it is.
        /// </summary>
        public void EmptyRow(int ktokens, int kr)
        {
            for (int kc = 0; kc < TokensCol[ktokens]; kc++) TokensTable[ktokens][kr, kc] = TokensDefaultValues[ktokens][kc];
        }

        /// <summary>
        /// Grows a section by nr rows: builds new arrays of TokensRow + nr rows, copies the old
        /// cells and copies each old description array element by element, then fills the added
        /// rows with defaults.
        /// </summary>
        public void AddRows(int ktokens, int nr)
        {
            int t = TokensRow[ktokens] + nr;
            string[,] TokensTable2 = TokensTable[ktokens];
            // The new table must already be stored in TokensTable before EmptyRow runs below,
            // because EmptyRow writes through TokensTable rather than through a local.
            TokensTable[ktokens] = new string[t, TokensCol[ktokens]];
            string[][] TokensTableDesc2 = TokensTableDesc[ktokens]; 
            TokensTableDesc[ktokens] = new string[t][]; 
            int kk = 0;
            for (; kk < TokensRow[ktokens]; kk++)
            {
                for (int kc = 0; kc < TokensCol[ktokens]; kc++) TokensTable[ktokens][kk, kc] = TokensTable2[kk, kc];
                // When the section had no description arrays, or a row had none, the new row's
                // description stays null.
                if (TokensTableDesc2 != null && TokensTableDesc2[kk] != null)
                {
                    int tlen = TokensTableDesc2[kk].Length;
                    TokensTableDesc[ktokens][kk] = new string[tlen];
                    for (int kc = 0; kc < tlen; kc++) TokensTableDesc[ktokens][kk][kc] = TokensTableDesc2[kk][kc];
                }
            }
            // TokensRow itself is not updated here, so after the call it still holds the old count
            // while the table has t rows.
            kk = TokensRow[ktokens];
            for (; kk < t; kk++) EmptyRow(ktokens, kk);
        }

        /// <summary>
        /// Rebuilds a section keeping only rows whose flag is true, in their original order; the
        /// flag array must cover at least TokensRow entries.
        /// </summary>
        public void DeleteRows(int ktokens, bool[] okMarkedToKeep)
        {
            // The sum of the keep flags is used as the number of kept rows and sizes the new
            // arrays.
            int tRows = Math1D.Sum(okMarkedToKeep); 
            string[,] TokensTable2 = null;
            string[][] TokensTableDesc2 = null; 
            // When nothing is kept, table and descriptions become null and the row count becomes
            // 0.
            if (tRows > 0)
            {
                TokensTable2 = new string[tRows, TokensCol[ktokens]];
                TokensTableDesc2 = new string[tRows][]; 
                int kd = 0;
                for (int kk = 0; kk < TokensRow[ktokens]; kk++)
                {
                    if (okMarkedToKeep[kk] == true)
                    {
                        for (int kc = 0; kc < TokensCol[ktokens]; kc++) TokensTable2[kd, kc] = TokensTable[ktokens][kk, kc];
                        if (TokensTableDesc[ktokens][kk]!=null) { 
                        int tlen = TokensTableDesc[ktokens][kk].Length;
                        TokensTableDesc2[kd] = new string[tlen];
                        for (int kc = 0; kc < tlen; kc++) TokensTableDesc2[kd][kc] = TokensTableDesc[ktokens][kk][kc];
                        }
                        // kd counts rows written so far, so kept rows are packed with no gaps;
                        // e.g. flags true,false,true move rows 0 and 2 to rows 0 and 1.
                        kd++;
                    }
                }
            }

            TokensRow[ktokens] = tRows;
            TokensTable[ktokens] = TokensTable2;
            TokensTableDesc[ktokens] = TokensTableDesc2; 
        }

        /// <summary>
        /// Measures column widths in a fixed-width line: a new column starts wherever a non-space
        /// follows a space, and trailing spaces count toward the column before them. For "ab  cd"
        /// the result starts 4, 2. The array holds at most 20 columns.
        /// </summary>
        static int[] GetColWidth(string s)
        {
            int[] cw = new int[20];
            int kc = 0;
            // The first character is counted separately because the loop starts at 1 so it can
            // look at the previous character.
            if (s.Length>0) cw[0]++; 
            for (int i = 1; i < s.Length; i++)
            {
                if (s.Substring(i - 1, 1).Equals(" ") && !s.Substring(i, 1).Equals(" ")) { kc++; }
                cw[kc]++;
            }
            return cw;
        }

        /// <summary>
        /// Copies a structure into newly allocated unmanaged memory and returns the pointer; the
        /// caller owns that memory and has to release it with Marshal.FreeHGlobal.
        /// </summary>
        private IntPtr MarshalToPointer(object data)
        {
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(data));
            Marshal.StructureToPtr(data, ptr, false);
            return ptr;
        }

        /// <summary>
        /// Fills the [TITLE] section with up to three one-column rows taken from a single string.
        /// </summary>
        private void pullFileTitle()
        {
            int ktokens = get_ktokens("[TITLE]");
            StringBuilder buffer = new StringBuilder(3084);
            // The capacity passed to pullTitle is kept below the buffer's own capacity.
            pullTitle(buffer, 3075);
            string threeTitles = buffer.ToString();
            // The text is expected to hold three lines, each ending in the marker "/!/"; top is
            // before the first marker, mid between the first and second, bottom between the second
            // and third. If a marker is missing, IndexOf returns -1 and Substring throws.
            string topline = threeTitles.Substring(0, threeTitles.IndexOf("/!/"));
            string midline = threeTitles.Substring(threeTitles.IndexOf("/!/") + 3);
            string botline = midline.Substring(midline.IndexOf("/!/") + 3);
            midline = midline.Substring(0, midline.IndexOf("/!/")); 
            botline = botline.Substring(0, botline.IndexOf("/!/")); 

            // Empty lines are dropped by moving the lines below them up, so only non-empty lines
            // are counted and the rows filled in order top, mid, bottom hold them all.
            if (midline.Equals("")) { midline = botline; botline = ""; }
            // For "A/!//!/C/!/", mid is empty, so C moves up to mid and the section gets two rows,
            // A and C.
            if (topline.Equals("")) { topline = midline; midline = botline; botline = ""; }
            int nlines = 0;
            if (!topline.Equals("")) nlines++;
            if (!midline.Equals("")) nlines++;
            if (!botline.Equals("")) nlines++;
            TokensTable[ktokens] = new string[nlines, 1];
            TokensRow[ktokens] = nlines;
            TokensCol[ktokens] = 1; 
            for (int i = 0; i < nlines; i++)
            {
                switch (i)
                {
                    case 0: TokensTable[ktokens][i, 0] = topline; break;
                    case 1: TokensTable[ktokens][i, 0] = midline; break;
                    case 2: TokensTable[ktokens][i, 0] = botline; break;
                }
            }
        }

        /// <summary>
        /// Fills [EVAPORATION] with one keyword/value row per present option, where findEvap gives
        /// the option code for each position or -1.
        /// </summary>
        private void pullEvaporation()
        {
            int ktokens = get_ktokens("[EVAPORATION]"); 
            int[] nopt = new int[7];
            int cnt = 0;
            for (int i = 0; i < 7; i++)
            {
                nopt[i] = findEvap(i);
                if (nopt[i] != -1) cnt += 1;
            }
            // With no options present the section's arrays are left untouched.
            if (cnt > 0)
            {
                int[] nmonthly = new int[12];
                int[] nfile = new int[12];
                for (int i = 0; i < 12; i++)
                {
                    nmonthly[i] = findEvapMonthly(i);
                    nfile[i] = findEvapFile(i);
                }
                Evaporation evap;
                evap = new Evaporation(); pull_Evap(ref evap);
                TokensTable[ktokens] = new string[cnt, 2];
                TokensRow[ktokens] = cnt;
                TokensCol[ktokens] = 2;
                TokensTableDesc[ktokens] = new string[cnt][]; 
                string str = ""; string val = "";
                // Only the first cnt entries of nopt become rows, and each code picks both the
                // keyword and how its value is built.
                for (int i = 0; i < cnt; i++)
                {
                    switch (nopt[i])
                    {
                        // The constant rate is taken from the first monthly value and printed with
                        // one decimal, so 3 gives "3.0".
                        case 0: str = "CONSTANT"; val = nmonthly[0].ToString("F1", CultureInfo.InvariantCulture); break;
                        case 1: str = "MONTHLY";
                            for (int j = 0; j < 12; j++)
                            {
                                // Monthly values are joined with spaces; the trailing space is
                                // removed by Trim below.
                                val = val + nmonthly[j].ToString(CultureInfo.InvariantCulture) + " ";
                            }
                            break;
                        case 2: str = "TIMESERIES"; val = evap.tseries; break;
                        case 3: str = "TEMPERATURE"; val = ""; break; // empty
                        case 4: str = "FILE";
                            for (int j = 0; j < 12; j++)
                            {
                                val = val + nfile[j].ToString(CultureInfo.InvariantCulture) + " ";
                            }
                            break;
                        case 5: str = "RECOVERY"; val = evap.recoverypat; break;
                        // A zero flag is written as NO and any other value as YES.
                        case 6: str = "DRY_ONLY"; val = evap.dryonly == 0 ? "NO" : "YES";break;
                    }
                    TokensTable[ktokens][i, 0] = str.Trim();
                    TokensTable[ktokens][i, 1] = val.Trim();
                    // Both strings are cleared so the next row's concatenation starts empty.
                    str = ""; val = "";
                }
            }
        }

        /// <summary>
        /// Fills [TEMPERATURE] the same way, reading wind speeds and the two sets of ten ADC values
        /// before the rows are built.
        /// </summary>
        private void pullTemperature()
        {
            int ktokens = get_ktokens("[TEMPERATURE]"); 
            int[] nopt = new int[6];
            int cnt = 0;
            for (int i = 0; i < 6; i++)
            {
                nopt[i] = findTemp(i);
                if (nopt[i] != -1) cnt += 1;
            }
            if (cnt > 0)
            {
                Temperature temp;
                temp = new Temperature(); pull_Temp(ref temp);
                TokensTable[ktokens] = new string[cnt, 2];
                TokensRow[ktokens] = cnt;
                TokensCol[ktokens] = 2;
                TokensTableDesc[ktokens] = new string[cnt][];
                double[] windSpeeds = new double[12];
                double[,] adcValues = new double[2, 10];
                for (int i = 0; i < 12; i++) windSpeeds[i] = pull_TempAws(i);
                for (int i = 0; i < 2; i++)
                    for (int j = 0; j < 10; j++) adcValues[i, j] = pull_TempAdc(i, j);
                string str = ""; string val = "";
                for (int i = 0; i < cnt; i++)
                {
                    switch (nopt[i])
                    {
                        case 0: str = "TIMESERIES"; val = temp.tseries; break;
                        case 1: str = "FILE"; val = temp.tfile; break;
                        case 2:
                            // Wind type 0 writes twelve monthly speeds with one decimal; any other
                            // type writes WINDSPEED FILE with an empty value.
                            if (temp.windtype == 0)
                            {
                                str = "WINDSPEED MONTHLY"; 
                                for (int j = 0; j < 12;j++)
                                {
                                    val = val+windSpeeds[j].ToString("F1", CultureInfo.InvariantCulture)+" ";
                                }
                            }
                            else { str = "WINDSPEED FILE"; val = ""; }
                            break;
                        // The last three snowmelt numbers are printed with one decimal in the
                        // invariant culture; the first three use their default text form.
                        case 3: str = "SNOWMELT"; val = temp.snotmp + " " + temp.tipm + " " + temp.rnm + " " 
                            + temp.elev.ToString("F1", CultureInfo.InvariantCulture) + " "
                            + temp.anglat.ToString("F1", CultureInfo.InvariantCulture) + " "
                            + temp.dtlong.ToString("F1", CultureInfo.InvariantCulture); break;
                        // Row 0 of adcValues holds the impervious set and row 1 the pervious set.
                        case 4: str = "ADC IMPERVIOUS"; 
                            for (int j = 0; j < 10; j++)
                            {
                                val = val+adcValues[0, j].ToString("F1", CultureInfo.InvariantCulture)+" ";
                            }
                            break;
                        case 5: str = "ADC PERVIOUS"; 
                            for (int j = 0; j < 10; j++)
                            {
                                val = val+adcValues[1, j].ToString("F1", CultureInfo.InvariantCulture)+" ";
                            }
                            break;
                    }
                    TokensTable[ktokens][i, 0] = str.Trim();
                    TokensTable[ktokens][i, 1] = val.Trim();
                    str = ""; val = "";
                }
            }
        }

        /// <summary>
        /// Fills [ADJUSTMENTS] with a row for each present built-in adjustment followed by one row
        /// per entry of subAdjust, in three columns.
        /// </summary>
        private void pullAdjust()
        {
            int[] nopt = new int[4];
            int cnt = 0;
            for (int i = 0; i < 4; i++)
            {
                nopt[i] = findAdjust(i);
                if (nopt[i] != -1) cnt += 1;
            }

            if (cnt > 0)
            {
                int ktokens = get_ktokens("[ADJUSTMENTS]");
                // The table is sized before get_ktokens is called only when cnt is positive, so
                // with no built-in adjustments the subAdjust entries are not written either.
                TokensTable[ktokens] = new string[cnt + subAdjust.Count, 3]; // 3 column format
                TokensRow[ktokens] = cnt+subAdjust.Count;
                TokensCol[ktokens] = 3; 
                TokensTableDesc[ktokens] = new string[cnt + subAdjust.Count][]; 

                string val; 
                for (int i = 0; i < cnt; i++)
                {
                    val = "";
                    // Each built-in row gets its twelve monthly values joined with spaces; unlike
                    // the other sections the trailing space is not trimmed, and column 1 of these
                    // rows is left null.
                    for (int j = 0; j<12; j++) val = val+pullAdjustValue(j, nopt[i])+" ";
                    switch (nopt[i])
                    {
                        case 0: TokensTable[ktokens][i, 0] = "TEMPERATURE"; break;
                        case 1: TokensTable[ktokens][i, 0] = "EVAPORATION"; break;
                        case 2: TokensTable[ktokens][i, 0] = "RAINFALL"; break;
                        case 3: TokensTable[ktokens][i, 0] = "CONDUCTIVITY"; break;
                    }

                    TokensTable[ktokens][i, 2] = val;
                }
                

                int j1 = cnt; 
                // Each subAdjust entry must hold at least three strings, copied into the three
                // columns after the built-in rows.
                foreach (string[] lines in subAdjust)
                {
                    TokensTable[ktokens][j1, 0] = lines[0];
                    TokensTable[ktokens][j1, 1] = lines[1];
                    TokensTable[ktokens][j1, 2] = lines[2];
                    j1++;
                }
            }
        }

        /// <summary>
        /// Fills [OPTIONS] with one keyword/value row per option that findOption reports as
        /// present, out of 43 possible codes.
        /// </summary>
        private void pullOptions()
        {
            int ktokens = get_ktokens("[OPTIONS]");
            int[] nopt = new int[43];
            int cnt = 0;
            for (int i = 0; i < nopt.Length; i++)
            {
                nopt[i] = findOption(i);      
                if (nopt[i]!=-1) cnt += 1;
            }
            TokensTable[ktokens] = new string[cnt, 2];
            TokensTableDesc[ktokens] = new string[cnt][];
            TokensRow[ktokens] = cnt;
            TokensCol[ktokens] = 2;
            Options options;
            // Every field gets a default before pull_Options fills the structure, so fields it
            // leaves alone still have known values.
            options = new Options(); options.FlowUnits = 0; options.Infilration = 0; options.FlowRouting = ""; options.LinkOffsets = 0; options.MinSlope = 0; options.AllowPonding = "";
            options.SkipSteadyState = ""; options.SweepStartDay = 0; options.SweepEndMonth = 0; options.SweepEndDay = 0; options.DryDays = 0.0; options.Report_Step = 0; options.Wet_Step = 0;
            options.Dry_Step = 0; options.Route_Step = 0; options.InerDamp = 0; options.NormFlowLim = 0; options.ForceMainEq = 0; options.VariStep = 0; options.LenStep = 0; options.MinSurfArea = 0;
            options.Max_Trials = 0; options.HeadTol = 0; options.SysFlow = 0; options.LatFlow = 0; options.MinStep = 0; options.Threads = 0; options.Compat = 0;
            options.slopeWeight = ""; options.ignoreRainfall = ""; options.ignoreSnowmelt = ""; options.ignoreGwater = ""; options.ignoreRouting = ""; options.ignoreQuality = ""; options.ignoreRdii="";options.tempdir = "";
            options.Rule_Step = 0; options.SurchrgMthd = 0;
            pull_Options(ref options);
            // These arrays turn numeric codes into keywords by index, so each code must lie inside
            // its array's range or the lookup throws.
            string[] flowUnits = {"CFS","GPM","MGD","CMS","LPS","MLD"};
            string[] normFlowLim = {"SLOPE","FROUDE","BOTH"};
            string[] depthElev = {"DEPTH","ELEVATION"};
            string[] forceMainEqn = {"H-W","D-W"};
            string[] InfModel = {"HORTON","MODIFIED_HORTON","GREEN_AMPT","MODIFIED_GREEN_AMPT","CURVE_NUMBER"};
            string[] damp = {"NONE","PARTIAL","FULL"};
            string[] surchargeMethod = {"EXTRAN","SLOT"};
            // The position of each keyword here is the option code used by findOption and by the
            // switch below; the three must stay in the same order.
            string[] opts = { "FLOW_UNITS","INFILTRATION","FLOW_ROUTING","START_DATE","START_TIME","END_DATE","END_TIME","REPORT_START_DATE","REPORT_START_TIME",
            "SWEEP_START","SWEEP_END","DRY_DAYS","WET_STEP","DRY_STEP","ROUTING_STEP","RULE_STEP","REPORT_STEP","ALLOW_PONDING","INERTIAL_DAMPING","SLOPE_WEIGHTING",
            "VARIABLE_STEP","NORMAL_FLOW_LIMITED","LENGTHENING_STEP","MIN_SURFAREA","COMPATIBILITY","SKIP_STEADY_STATE","TEMPDIR","IGNORE_RAINFALL","FORCE_MAIN_EQUATION","LINK_OFFSETS",
            "MIN_SLOPE","IGNORE_SNOWMELT","IGNORE_GROUNDWATER","IGNORE_ROUTING","IGNORE_QUALITY","MAX_TRIALS","HEAD_TOLERANCE","SYS_FLOW_TOL","LAT_FLOW_TOL","IGNORE_RDII",
            "MINIMUM_STEP","THREADS","SURCHARGE_METHOD"};
            for (int i = 0; i < cnt; i++)
            {
                TokensTable[ktokens][i,0] = opts[nopt[i]];
                int hr=0; int mn=0; int sc=0;
                switch (nopt[i])
                {
                    case 0: TokensTable[ktokens][i,1] = flowUnits[options.FlowUnits]; break;
                    case 1: TokensTable[ktokens][i,1] = InfModel[options.Infilration]; break;
                    case 2: TokensTable[ktokens][i,1] = options.FlowRouting; break;
                    // Dates use a 12-character buffer and times a 9-character one; the first
                    // argument to exportOptionDateTimes selects which date or time is written.
                    case 3: StringBuilder buffer = new StringBuilder(12);
                        exportOptionDateTimes(0,buffer);
                        TokensTable[ktokens][i,1] = buffer.ToString();
                        break;
                    case 4: buffer = new StringBuilder(9);
                        exportOptionDateTimes(1,buffer); 
                        TokensTable[ktokens][i,1] = buffer.ToString(); 
                        break;
                    case 5: buffer = new StringBuilder(12);
                        exportOptionDateTimes(2,buffer);
                        TokensTable[ktokens][i,1] = buffer.ToString(); 
                        break;
                    case 6: buffer = new StringBuilder(9);
                        exportOptionDateTimes(3,buffer);
                        TokensTable[ktokens][i,1] = buffer.ToString(); 
                        break;
                    case 7: buffer = new StringBuilder(12);
                        exportOptionDateTimes(4,buffer);
                        TokensTable[ktokens][i,1] = buffer.ToString(); 
                        break;
                    case 8: buffer = new StringBuilder(9);
                        exportOptionDateTimes(5,buffer);
                        TokensTable[ktokens][i,1] = buffer.ToString(); 
                        break;
                    // Month and day are zero-padded into MM/DD, so month 5 and day 3 give "05/03".
                    case 9: string str = options.SweepStartMonth < 10 ? "0" + options.SweepStartMonth : options.SweepStartMonth.ToString(CultureInfo.InvariantCulture);
                        str += options.SweepStartDay < 10 ? "/0" + options.SweepStartDay : "/" + options.SweepStartDay;
                        TokensTable[ktokens][i, 1] = str; break;
                    case 10: str = options.SweepEndMonth < 10 ? "0" + options.SweepEndMonth : options.SweepEndMonth.ToString(CultureInfo.InvariantCulture);
                        str += options.SweepEndDay < 10 ? "/0" + options.SweepEndDay : "/" + options.SweepEndDay;
                        TokensTable[ktokens][i,1] = str; break;
                    // The cast drops any fraction, so 2.7 dry days are written as 2.
                    case 11: TokensTable[ktokens][i,1] = ((int)options.DryDays).ToString(CultureInfo.InvariantCulture);break;
                    // The step in seconds is split into hours, minutes and seconds, each padded to
                    // two digits; if the split gives 0, 15 and 0 the value is "00:15:00".
                    case 12: convertSeconds2Time(options.Wet_Step, out hr, out mn, out sc);
                        TokensTable[ktokens][i, 1] = (hr < 10 ? "0" + hr + ":" : hr + ":") + (mn < 10 ? "0" + mn + ":" : mn + ":") + (sc < 10 ? "0" + sc : sc.ToString(CultureInfo.InvariantCulture));
                        break;
                    case 13: convertSeconds2Time(options.Dry_Step, out hr, out mn, out sc);
                        TokensTable[ktokens][i, 1] = (hr < 10 ? "0" + hr + ":" : hr + ":") + (mn < 10 ? "0" + mn + ":" : mn + ":") + (sc < 10 ? "0" + sc : sc.ToString(CultureInfo.InvariantCulture));
                        break;
                    case 14: convertSeconds2Time(options.Route_Step, out hr, out mn, out sc);
                        // Routing and rule steps leave the hours unpadded, so the same split gives
                        // "0:15:00" here.
                        TokensTable[ktokens][i, 1] = hr + ":" + (mn < 10 ? "0" + mn + ":" : mn + ":") + (sc < 10 ? "0" + sc : sc.ToString(CultureInfo.InvariantCulture));
                        break;
                    case 15: convertSeconds2Time(options.Rule_Step, out hr, out mn, out sc);
                        TokensTable[ktokens][i, 1] = hr + ":" + (mn<10 ? "0"+mn+":" : mn + ":") + (sc < 10 ? "0" + sc : sc.ToString(CultureInfo.InvariantCulture));
                        break;
                    case 16: convertSeconds2Time(options.Report_Step, out hr, out mn, out sc);
                        TokensTable[ktokens][i, 1] = (hr < 10 ? "0" + hr + ":" : hr + ":") + (mn < 10 ? "0" + mn + ":" : mn + ":") + (sc < 10 ? "0" + sc : sc.ToString(CultureInfo.InvariantCulture));
                        break;
                    case 17: TokensTable[ktokens][i, 1] = options.AllowPonding; break;
                    case 18: TokensTable[ktokens][i, 1] = damp[options.InerDamp]; break;
                    case 19: TokensTable[ktokens][i, 1] = options.slopeWeight; break;
                    case 20: TokensTable[ktokens][i, 1] = options.VariStep.ToString(CultureInfo.InvariantCulture); break;
                    case 21: TokensTable[ktokens][i,1] = normFlowLim[options.NormFlowLim]; break;
                    case 22: TokensTable[ktokens][i, 1] = options.LenStep.ToString(CultureInfo.InvariantCulture); break;
                    case 23: TokensTable[ktokens][i, 1] = options.MinSurfArea.ToString(CultureInfo.InvariantCulture); break;
                    case 24: string compat=""; 
                        // Compatibility codes 0, 1 and 2 map to versions 5, 3 and 4; any other
                        // code writes an empty string.
                        switch (options.Compat)
                        {
                            case 0: compat="5";break;
                            case 1: compat="3";break;
                            case 2: compat="4";break;
                        }
                        TokensTable[ktokens][i,1] = compat;break;
                    case 25: TokensTable[ktokens][i, 1] = options.SkipSteadyState; break;
                    case 26: TokensTable[ktokens][i, 1] = options.tempdir; break;
                    case 27: TokensTable[ktokens][i, 1] = options.ignoreRainfall; break;
                    case 28: TokensTable[ktokens][i, 1] = forceMainEqn[options.ForceMainEq]; break;
                    case 29: TokensTable[ktokens][i, 1] = depthElev[options.LinkOffsets]; break;
                    case 30: TokensTable[ktokens][i, 1] = options.MinSlope.ToString(CultureInfo.InvariantCulture); break;
                    case 31: TokensTable[ktokens][i, 1] = options.ignoreSnowmelt; break;
                    case 32: TokensTable[ktokens][i, 1] = options.ignoreGwater; break;
                    case 33: TokensTable[ktokens][i, 1] = options.ignoreRouting; break;
                    case 34: TokensTable[ktokens][i, 1] = options.ignoreQuality; break;
                    case 35: TokensTable[ktokens][i, 1] = options.Max_Trials.ToString(CultureInfo.InvariantCulture); break;
                    case 36: TokensTable[ktokens][i, 1] = options.HeadTol.ToString(CultureInfo.InvariantCulture); break;
                    case 37: TokensTable[ktokens][i, 1] = options.SysFlow.ToString(CultureInfo.InvariantCulture); break;
                    case 38: TokensTable[ktokens][i, 1] = options.LatFlow.ToString(CultureInfo.InvariantCulture); break;
                    case 39: TokensTable[ktokens][i, 1] = options.ignoreRdii; break;
                    case 40: TokensTable[ktokens][i, 1] = options.MinStep.ToString(CultureInfo.InvariantCulture); break;
                    case 41: TokensTable[ktokens][i, 1] = options.Threads.ToString(CultureInfo.InvariantCulture); break;
                    case 42: TokensTable[ktokens][i, 1] = surchargeMethod[options.SurchrgMthd]; break;
                }
            }
        }

        /// <summary>
        /// Fills [RAINGAGES] with one five-column row per gage: ID, rain type, interval, snow
        /// factor, and a data-source description.
        /// </summary>
        private void pullRaingage()
        {
            int ngages = NumRaingages();
            int ktokens = get_ktokens("[RAINGAGES]"); 
            string[] rtypes = { "INTENSITY", "VOLUME", "CUMULATIVE" };
            TokensTable[ktokens] = new string[ngages, 5];
            TokensRow[ktokens] = ngages;
            TokensCol[ktokens] = 5;
            TokensTableDesc[ktokens] = new string[ngages][]; 
            Raingage rg;
            // One structure is reused for every gage, so each field the pull does not set keeps
            // the previous gage's value.
            rg = new Raingage(); rg.ID = ""; rg.dataSource = ""; rg.tSeries = 0; rg.fname = ""; rg.rainType = 0; rg.rainInterval = 0; rg.rainUnits = 0; rg.snowFactor = 0; rg.startFileDate = "";  
            for (int i = 0; i < ngages; i++)
            {
                // The station ID is cleared before each pull so that only a gage that supplies one
                // triggers the file name lookup below.
                rg.staID = "";
                pull_Raingage(ref rg, i);
                if (!rg.staID.Equals("")) rg.fname = Marshal.PtrToStringAnsi(pullGageFName(i));
                TokensTable[ktokens][i, 0] = rg.ID;
                TokensTable[ktokens][i, 1] = rtypes[rg.rainType];
                // The interval in seconds becomes hours and minutes, with the hours padded and
                // leftover seconds dropped; 5400 seconds gives "01:30".
                int hours = rg.rainInterval / 3600;
                TokensTable[ktokens][i, 2] = (hours<10 ? "0" + hours : hours.ToString(CultureInfo.InvariantCulture))
                    + ":" + ((rg.rainInterval - hours * 3600) / 60);
                TokensTable[ktokens][i, 3] = rg.snowFactor.ToString(CultureInfo.InvariantCulture);
                string val = "  ";
                // Empty file names and station IDs are written as "*" placeholders, the file name
                // quoted, and the start date 01/01/0000 is written as blank.
                if (rg.fname.Equals("")) rg.fname = "\"*\"";
                if (rg.staID.Equals("")) rg.staID = "*";
                if (rg.startFileDate.Equals("01/01/0000")) rg.startFileDate = "";
                // A FILE source writes file name, station, IN for unit code 0 or MM otherwise, and
                // start date; any other source writes its name followed by the time series ID read
                // from the returned ANSI string pointer.
                if (rg.dataSource.Equals("FILE"))
                {
                    val = val + rg.dataSource + "       " + rg.fname + "             " + rg.staID + "          " + 
                        (rg.rainUnits == 0 ? "IN" : "MM") + "        " + rg.startFileDate;    
                }
                else
                {
                    val = val + rg.dataSource + " " + Marshal.PtrToStringAnsi(pullTimeID(rg.tSeries));
                }
                TokensTable[ktokens][i,4] = val;
            }
        }
    }
}
