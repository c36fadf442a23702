/*
 * Holds a storm water model input file as text tables, one per bracketed section, and declares the
 * native library entry points that read such a file. The constructor fixes the section order, each
 * section's column count, its two header lines and the values of a new row. Every Tokens* array is
 * indexed by the same section number k, and TokensRow[k] counts the filled rows of TokensTable[k].
 * Once the tables are filled, SetColWidthR measures them, getArraysFromTransects turns the
 * [TRANSECTS] lines into numeric profile arrays, and CreateDefaultRaingage and CreateDefaultOutlet
 * add the gage, time series and outfall that the [SUBCATCHMENTS] defaults point to. The native
 * functions return counts of each kind of object, fill marshalled structs by index, or hand back
 * strings as pointers or buffers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace EvnoMex
{
    public partial class SWMM5INP
    {
        /// <summary>
        /// The version text exactly as passed to the constructor; fVersion below holds its numeric
        /// value.
        /// </summary>
        public string sVersion;
        public float fVersion;

        /// <summary>
        /// Section names in writing order. The index k into this array is shared by every Tokens*
        /// array below, so they must all keep the same length and order.
        /// </summary>
        public string[] Tokens;
        /// <summary>
        /// Header comment lines written above a section's rows. H1 holds the column titles and H2
        /// the dash line; both are null for sections that have no header.
        /// </summary>
        public string[] TokensH1;
        public string[] TokensH2;
        /// <summary>
        /// The constructor allocates this array but puts no value in it, so every entry starts
        /// null.
        /// </summary>
        public string[] TokensH3;
        /// <summary>
        /// Number of cells in one row of the section, for example 9 for [SUBCATCHMENTS] and 1 for
        /// [TITLE].
        /// </summary>
        public int[] TokensCol;
        /// <summary>
        /// Count of filled rows in TokensTable[k]. The table can hold more rows than this count,
        /// and SetColWidthR reads only the smaller of the two. New rows are written at index
        /// TokensRow[k], and the count is raised afterwards.
        /// </summary>
        public int[] TokensRow;
        /// <summary>
        /// Column widths taken from the H2 dash line of each section, or from an empty string where
        /// the section has no header.
        /// </summary>
        public int[][] TokensColWidth;
        /// <summary>
        /// Column widths measured from the data by SetColWidthR. Each array has at least 20
        /// entries, and only the first TokensCol[k] of them are ever set.
        /// </summary>
        public int[][] TokensColWidthR;
        /// <summary>
        /// Cell text by section, then [row, column]. Cells may be null, and SetColWidthR counts a
        /// null cell as length 0.
        /// </summary>
        public string[][,] TokensTable;
        /// <summary>
        /// Description lines attached to each row of each section, indexed [section][row][line].
        /// Both the section entry and a row entry may be null.
        /// </summary>
        public string[][][] TokensTableDesc;
        /// <summary>
        /// Length of the longest description line over all rows of all sections. SetColWidthR
        /// resets it on every call.
        /// </summary>
        public int TokensColWidthDesc;
        /// <summary>
        /// The cell values a new row starts with, one per column for most sections. [TITLE] has
        /// none.
        /// </summary>
        public string[][] TokensDefaultValues;

        /// <summary>
        /// Set to empty by the constructor, so it can be appended to or compared without a null
        /// check.
        /// </summary>
        public string ErrorMsg;

        public string sPath;
        public string sFileName;
        /// <summary>
        /// The existing comment gives the meaning of true.
        /// </summary>
        public Boolean okUSunits; //US or SI units, true = US
        public bool fileRead;
        public int readCount;

        public List<string[]> subAdjust;

        /// <summary>
        /// Profile arrays filled by getArraysFromTransects, with one entry per named X1 line, in
        /// file order.
        /// </summary>
        public string[] profileName;
        /// <summary>
        /// Row k holds the three NC values in effect when transect k's X1 line was read.
        /// </summary>
        public float[,] profileRoughness;
        /// <summary>
        /// Row k holds tokens 3 and 4 of the X1 line. Both stay 0 when that line is shorter than
        /// five tokens.
        /// </summary>
        public float[,] profileBankSta;
        /// <summary>
        /// Point count of transect k. It equals the length of profilePointsSta[k] and of
        /// profilePointsElev[k].
        /// </summary>
        public int[] profilePointsN;
        public float[][] profilePointsSta;
        public float[][] profilePointsElev;

        /// <summary>
        /// Newline-separated warnings from getArraysFromTransects, cleared at the start of each
        /// call.
        /// </summary>
        public string profileErrorMessage;

        /// <summary>
        /// An empty model of the given version: every section of the input file in writing order,
        /// with its header lines, column count and the default values of a new row.
        /// </summary>
        public SWMM5INP(string version)
        {
            sVersion = version;
            // The version is parsed with the invariant culture, so "5.1" reads as 5.1 under any
            // locale. If the text is not a number, TryParse leaves fVersion at 0.
            float.TryParse(version, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out fVersion);
            // Both messages start empty rather than null, so later appends work directly.
            ErrorMsg = "";
            profileErrorMessage = "";
            // Each row holds, in order: the section name; the column count as text; header 1 and
            // header 2, or null; then the default cells. For example, [RAINGAGES] declares 5
            // columns and lists the 5 defaults RG1, INTENSITY, 1:00, 1.0 and "TIMESERIES TS1".
            // That source names the series TS1 that CreateDefaultRaingage creates. The order of
            // the rows here becomes the section index k.
            string[][] sections = new string[][] {
                new[] { "[TITLE]", "1", null, null },
                new[] { "[OPTIONS]", "2", ";;Option             Value", ";;------------------ ------------", "", "" },
                new[] { "[FILES]", "3", null, null, "", "", "" },
                new[] { "[EVAPORATION]", "2", ";;Data Source    Parameters", ";;-------------- ----------------", "CONSTANT", "0.0" },
                new[] { "[TEMPERATURE]", "2", ";;Data Element     Values", ";;------------------ ----------------", "", "" },
                new[] { "[RAINGAGES]", "5", ";;Name           Format    Interval SCF      Source", ";;-------------- --------- ------ ------ ----------", "RG1", "INTENSITY", "1:00", "1.0", "TIMESERIES TS1" },
                new[] { "[SUBCATCHMENTS]", "9", ";;Name           Rain Gage        Outlet           Area     %Imperv  Width    %Slope   CurbLen  SnowPack", ";;-------------- ---------------- ---------------- -------- -------- -------- -------- -------- ----------------", "", "RG1", "OUT1", "5", "25", "500", "0.5", "0", "" },
                new[] { "[SUBAREAS]", "8", ";;Subcatchment   N-Imperv   N-Perv     S-Imperv   S-Perv     PctZero    RouteTo    PctRouted", ";;-------------- ---------- ---------- ---------- ---------- ---------- ---------- ----------", "", "0.01", "0.1", "0.05", "0.05", "25", "OUTLET", "" },
                new[] { "[INFILTRATION]", "6", ";;Subcatchment   MaxRate    MinRate    Decay      DryTime    MaxInfil  ", ";;-------------- ---------- ---------- ---------- ---------- ----------", "", "3.0", "0.5", "4", "7", "0" },
                new[] { "[LID_CONTROLS]", "3", null, null, "", "", "" },
                new[] { "[LID_USAGE]", "11", null, null, "", "", "", "", "", "", "", "", "", "", "" },
                new[] { "[AQUIFERS]", "14", null, null, "", "", "", "", "", "", "", "", "", "", "", "", "", "" },
                new[] { "[GROUNDWATER]", "14", null, null, "", "", "", "", "", "", "", "", "", "", "", "", "", "" },
                new[] { "[GWF]", "3", null, null, "", "", "" },
                new[] { "[SNOWPACKS]", "3", null, null, "", "", "" },
                new[] { "[JUNCTIONS]", "6", ";;Name           Elevation  MaxDepth   InitDepth  SurDepth   Aponded   ", ";;-------------- ---------- ---------- ---------- ---------- ----------", "", "0", "0", "0", "0", "0" },
                new[] { "[OUTFALLS]", "6", ";;Name           Elevation  Type       Stage Data       Gated    Route To        ", ";;-------------- ---------- ---------- ---------------- -------- ----------------", "", "0", "FREE", "", "NO", "" },
                new[] { "[DIVIDERS]", "5", ";;Name           Elevation  Diverted Link    Type       Parameters", ";;-------------- ---------- ---------------- ---------- ----------", "", "0", "", "CUTOFF", "0 0 0 0 0" },
                new[] { "[STORAGE]", "11", ";;Name           Elev.    MaxDepth   InitDepth  Shape      Curve Name/Params            N/A      Fevap    Psi      Ksat     IMD     ", ";;-------------- -------- ---------- ----------- ---------- ---------------------------- -------- --------          -------- --------", "", "0", "0", "0", "FUNCTIONAL", "1000", "0", "0", "0", "0", "" },
                new[] { "[CONDUITS]", "9", ";;Name           From Node        To Node          Length     Roughness  InOffset   OutOffset  InitFlow   MaxFlow   ", ";;-------------- ---------------- ---------------- ---------- ---------- ---------- ---------- ---------- ----------", "", "", "", "400", "0.01", "0", "0", "0", "0" },
                new[] { "[PUMPS]", "7", ";;Name           From Node        To Node          Pump Curve       Status   Sartup Shutoff ", ";;-------------- ---------------- ---------------- ---------------- ------ -------- --------", "", "", "", "*", "ON", "0", "0" },
                new[] { "[ORIFICES]", "8", ";;Name           From Node        To Node          Type         Offset     Qcoeff     Gated    CloseTime ", ";;-------------- ---------------- ---------------- ------------ ---------- ---------- -------- ----------", "", "", "", "SIDE", "0", "0.65", "NO", "0" },
                new[] { "[WEIRS]", "13", ";;Name           From Node        To Node          Type         CrestHt    Qcoeff     Gated    EndCon   EndCoeff   Surcharge  RoadWidth  RoadSurf   Coeff. Curve", ";;-------------- ---------------- ---------------- ------------ ---------- ---------- -------- -------- ---------- ---------- ---------- ---------- ----------------", "", "", "", "TRANSVERSE", "0", "3.33", "NO", "0", "0", "YES", "", "", "" },
                new[] { "[OUTLETS]", "8", ";;Name           From Node        To Node          Offset     Type            QTable/Qcoeff    Qexpon     Gated   ", ";;-------------- ---------------- ---------------- ---------- --------------- ---------------- ---------- --------", "", "", "", "0", "FUNCTIONAL/DEPTH", "10", "0.5", "NO" },
                new[] { "[XSECTIONS]", "8", ";;Link           Shape        Geom1            Geom2      Geom3      Geom4      Barrels    Culvert   ", ";;-------------- ------------ ---------------- ---------- ---------- ---------- ---------- ----------", "", "CIRCULAR", "1", "0", "0", "0", "1", "" },
                new[] { "[TRANSECTS]", "1", null, null, "" },
                new[] { "[LOSSES]", "6", ";;Link           Kentry     Kexit      Kavg       Flap Gate  Seepage   ", ";;-------------- ---------- ---------- ---------- ---------- ----------", "", "0", "0", "0", "NO", "0" },
                new[] { "[CONTROLS]", "1", null, null, "" },
                new[] { "[POLLUTANTS]", "11", null, null, "", "", "", "", "", "", "", "", "", "", "" },
                new[] { "[LANDUSES]", "4", null, null, "", "", "", "" },
                new[] { "[COVERAGES]", "3", null, null, "", "", "" },
                new[] { "[LOADINGS]", "3", null, null, "", "", "" },
                new[] { "[BUILDUP]", "7", null, null, "", "", "", "", "", "", "" },
                new[] { "[WASHOFF]", "7", null, null, "", "", "", "", "", "", "" },
                new[] { "[TREATMENT]", "3", null, null, "", "", "" },
                new[] { "[INFLOWS]", "8", null, null, "", "", "", "", "", "", "", "" },
                new[] { "[DWF]", "4", null, null, "", "", "", "" },
                new[] { "[HYDROGRAPHS]", "9", null, null, "", "", "", "", "", "", "", "", "" },
                new[] { "[RDII]", "3", null, null, "", "", "" },
                new[] { "[CURVES]", "4", ";;Name           Type       X-Value    Y-Value   ", ";;-------------- ---------- ---------- ----------", "", "", "", "" },
                new[] { "[TIMESERIES]", "4", ";;Name           Date       Time       Value     ", ";;-------------- ---------- ---------- ----------", "", "", "", "" },
                new[] { "[PATTERNS]", "3", null, null, "", "", "" },
                new[] { "[REPORT]", "2", null, null, "", "" },
                new[] { "[ADJUSTMENTS]", "3", null, null, "", "", "" },
                new[] { "[EVENTS]", "2", null, null, "", "" },
                new[] { "[TAGS]", "3", null, null, "", "", "" },
                new[] { "[MAP]", "2", null, null, "", "" },
                new[] { "[COORDINATES]", "3", ";;Node           X-Coord            Y-Coord           ", ";;-------------- ------------------ ------------------", "", "0", "0" },
                new[] { "[VERTICES]", "3", ";;Link           X-Coord            Y-Coord           ", ";;-------------- ------------------ ------------------", "", "0", "0" },
                new[] { "[Polygons]", "3", ";;Subcatchment   X-Coord            Y-Coord           ", ";;-------------- ------------------ ------------------", "", "0", "0" },
                new[] { "[SYMBOLS]", "3", ";;Gage           X-Coord            Y-Coord           ", ";;-------------- ------------------ ------------------", "", "0", "0" },
                new[] { "[LABELS]", "3", null, null, "", "", "" },
                new[] { "[BACKDROP]", "2", null, null, "", "" },
                new[] { "[PROFILES]", "2", null, null, "", "" } };
            // The arrays are sized nTokens, and the loop reads sections[k] for every k below
            // nTokens. nTokens therefore must not exceed the 54 rows listed above.
            Tokens = new string[nTokens];
            TokensH1 = new string[nTokens];
            TokensH2 = new string[nTokens];
            TokensH3 = new string[nTokens];
            TokensCol = new int[nTokens];
            TokensRow = new int[nTokens];
            // The inner arrays of TokensColWidthR, TokensTable and TokensTableDesc stay null here.
            // SetColWidthR allows for the last two being null.
            TokensColWidth = new int[nTokens][];
            TokensColWidthR = new int[nTokens][];
            TokensTable = new string[nTokens][,];
            TokensTableDesc = new string[nTokens][][];
            TokensDefaultValues = new string[nTokens][];
            for (int k = 0; k < nTokens; k++)
            {
                Tokens[k] = sections[k][0];
                // int.Parse throws a FormatException on non-numeric text, so field 1 of every row
                // must stay a plain integer.
                TokensCol[k] = int.Parse(sections[k][1]);
                TokensH1[k] = sections[k][2];
                TokensH2[k] = sections[k][3];
                // A section without a header passes an empty string instead of null.
                TokensColWidth[k] = GetColWidth(TokensH2[k] ?? "");
                // Skip(4) drops the name, count and both headers. [TITLE] has only four fields and
                // so gets an empty default array, while [TRANSECTS] gets one empty string.
                TokensDefaultValues[k] = sections[k].Skip(4).ToArray();
            }
        }

        /// <summary>
        /// Widths of the values read, which size the shapefile fields: the longest cell of each
        /// section column, and the longest description line of all sections.
        /// </summary>
        void SetColWidthR()
        {
            // Starting from 0 makes the result reflect only the descriptions present now; a longer
            // line from an earlier call would otherwise remain.
            TokensColWidthDesc = 0;
            for (int k = 0; k < nTokens; k++)
            {
                // A new array is made on every call, so widths from an earlier read do not carry
                // over. Its length is at least 20 even for one-column sections, and the entries
                // beyond TokensCol[k] stay 0.
                TokensColWidthR[k] = new int[Math.Max(TokensCol[k], 20)];
                // A section whose table is null is skipped. Rows are bounded by both TokensRow[k]
                // and the table's real row count, so a count larger than the allocated table
                // cannot index past it.
                for (int r = 0; TokensTable[k] != null && r < Math.Min(TokensRow[k], TokensTable[k].GetLength(0)); r++)
                {
                    for (int c = 0; c < TokensCol[k]; c++)
                        TokensColWidthR[k][c] = Math.Max(TokensColWidthR[k][c], (TokensTable[k][r, c] ?? "").Length);
                    // The description array may be null, shorter than the row count, or hold null
                    // rows; each of these cases is passed over.
                    if (TokensTableDesc[k] != null && r < TokensTableDesc[k].Length && TokensTableDesc[k][r] != null)
                        foreach (string d in TokensTableDesc[k][r]) TokensColWidthDesc = Math.Max(TokensColWidthDesc, d.Length);
                }
            }
        }

        /// <summary>
        /// Reads the NC, X1 and GR lines of [TRANSECTS] into the profile arrays: roughness (left,
        /// right, channel), bank stations and the station/elevation points of each transect.
        /// Returns the number of transects.
        /// </summary>
        public int getArraysFromTransects()
        {
            int kt = get_ktokens("[TRANSECTS]");
            List<string[]> lines = new List<string[]>();
            // Each [TRANSECTS] row keeps a whole text line in column 0. Splitting on spaces and
            // tabs while dropping empty entries makes a run of blanks act as one separator.
            for (int kr = 0; kr < TokensRow[kt]; kr++)
                lines.Add(TokensTable[kt][kr, 0].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
            // n counts X1 lines that carry a name, which is the same test the X1 branch below
            // uses. The counter k therefore never goes past n - 1.
            int n = lines.Count(l => l.Length > 1 && l[0].Equals("X1", StringComparison.OrdinalIgnoreCase));
            profileName = new string[n];
            profileRoughness = new float[n, 3];
            profileBankSta = new float[n, 2];
            profilePointsN = new int[n];
            profilePointsSta = new float[n][];
            profilePointsElev = new float[n][];
            profileErrorMessage = "";
            // Holds the last NC values read. Transects that come before any NC line get roughness
            // 0, and a later NC line affects only the X1 lines after it.
            float[] nc = new float[3];
            List<float> sta = new List<float>(), elev = new List<float>();
            // k stays -1 until the first X1 line, and the GR branch checks it so that points
            // before any transect are dropped.
            int k = -1;
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture;
            foreach (string[] l in lines)
            {
                // Blank lines split into zero tokens and are skipped.
                if (l.Length == 0) continue;
                string key = l[0].ToUpper();
                // An NC line needs three values after the key. A shorter NC line is ignored and
                // the earlier values stay in effect.
                if (key.Equals("NC") && l.Length > 3)
                {
                    // float.Parse with the invariant culture expects a '.' decimal point and
                    // throws a FormatException on any non-numeric token.
                    for (int i = 0; i < 3; i++) nc[i] = float.Parse(l[i + 1], ci);
                }
                else if (key.Equals("X1") && l.Length > 1)
                {
                    // Each X1 line starts a new transect at the next index.
                    k++;
                    profileName[k] = l[1];
                    for (int i = 0; i < 3; i++) profileRoughness[k, i] = nc[i];
                    // Token 2 of the X1 line is not read. For example, "X1 T1 4 10 50" gives bank
                    // stations 10 and 50, while "X1 T1" leaves both at 0 from the array's
                    // creation.
                    if (l.Length > 4)
                    {
                        profileBankSta[k, 0] = float.Parse(l[3], ci);
                        profileBankSta[k, 1] = float.Parse(l[4], ci);
                    }
                    // New lists keep the points of the previous transect out of this one; those
                    // points were already copied out by ToArray.
                    sta = new List<float>();
                    elev = new List<float>();
                    // An X1 line with no GR lines still ends up with non-null, zero-length point
                    // arrays and a point count of 0.
                    profilePointsSta[k] = new float[0];
                    profilePointsElev[k] = new float[0];
                }
                else if (key.Equals("GR") && k >= 0)
                {
                    // Tokens are read in pairs, elevation first and then station, and an odd
                    // trailing token is dropped. For example, "GR 100 0 95 10 90" gives the points
                    // (elev 100, sta 0) and (elev 95, sta 10).
                    for (int i = 1; i + 1 < l.Length; i += 2)
                    {
                        elev.Add(float.Parse(l[i], ci));
                        sta.Add(float.Parse(l[i + 1], ci));
                    }
                    // The arrays are rebuilt after each GR line, so at any moment they hold every
                    // point read so far for transect k.
                    profilePointsN[k] = sta.Count;
                    profilePointsSta[k] = sta.ToArray();
                    profilePointsElev[k] = elev.ToArray();
                }
            }
            // An empty transect produces a warning only; it still appears in the arrays and in the
            // returned count.
            for (int i = 0; i < n; i++)
                if (profilePointsN[i] == 0) profileErrorMessage += "Warning: Transect " + profileName[i] + " has no station points." + Environment.NewLine;
            return n;
        }

        /// <summary>
        /// A model without rain gages gets the default gage of new subcatchments (RG1) and a time
        /// series TS1 of zero intensity for it.
        /// </summary>
        public void CreateDefaultRaingage()
        {
            int kr = get_ktokens("[RAINGAGES]");
            // If any gage row exists, the method returns at once, and no time series is added
            // either.
            if (TokensRow[kr] > 0) return;
            // One row is added, and no cell of it is written here.
            AddRows(kr, 1);
            // The count is set to 1 directly, because the test above guarantees it was 0.
            TokensRow[kr] = 1;
            int kts = get_ktokens("[TIMESERIES]");
            // The name TS1 matches the "TIMESERIES TS1" source in the [RAINGAGES] defaults. If TS1
            // already exists it is kept as it is, and the gage row added above stays.
            if (get_krow1(kts, 0, "TS1") > -1) return;
            AddRows(kts, 1);
            // r holds the old count, which is the index of the new row. The series gets time 0:00
            // and value 0, and column 1 is not written.
            int r = TokensRow[kts];
            TokensRow[kts]++;
            TokensTable[kts][r, 0] = "TS1";
            TokensTable[kts][r, 2] = "0:00";
            TokensTable[kts][r, 3] = "0";
        }

        /// <summary>
        /// When subcatchments drain to the default outlet of new subcatchments (OUT1) and no node
        /// has that name, an outfall OUT1 is added.
        /// </summary>
        public void CreateDefaultOutlet()
        {
            // The name is the third default of [SUBCATCHMENTS], which is "OUT1" as set up in the
            // constructor. Changing that default changes which outlet is checked and created.
            string sOut = TokensDefaultValues[get_ktokens("[SUBCATCHMENTS]")][2];
            // The outlet is created only when some subcatchment has this name in column 2, its
            // outlet column.
            if (get_krow1(get_ktokens("[SUBCATCHMENTS]"), 2, sOut) == -1) return;
            // A node of any of these four kinds with the same name in column 0 counts as existing,
            // and then nothing is added.
            foreach (string s in new string[] { "[JUNCTIONS]", "[OUTFALLS]", "[DIVIDERS]", "[STORAGE]" })
                if (get_krow1(get_ktokens(s), 0, sOut) > -1) return;
            int ko = get_ktokens("[OUTFALLS]");
            // The new outfall row is written at index TokensRow[ko], and the count is raised
            // afterwards. Only the name cell is written here.
            AddRows(ko, 1);
            TokensTable[ko][TokensRow[ko], 0] = sOut;
            TokensRow[ko]++;
        }

        /// <summary>
        /// Entries without a CallingConvention use the platform default, which is StdCall on
        /// Windows, so they match the ones marked StdCall. String arguments marshal with the
        /// default ANSI character set.
        /// </summary>
        [DllImport("source5_1_013.dll")]
        public static extern int read_InputFile(string FInName); //points to input file
        [DllImport("source5_1_013.dll")]
        public static extern int read_ReportFile(string FInName); //points to report file
        [DllImport("source5_1_013.dll")]
        public static extern void close_ReportFile(); //closes report file
        [DllImport("source5_1_013.dll")]
        public static extern void close_InputFile(); //closes input file

        /// <summary>
        /// NumOfNodes also returns an int, while NumberOfLinks returns its counts only through the
        /// struct. Both structs are passed by reference, so the native side's writes are visible
        /// after the call.
        /// </summary>
        [DllImport("source5_1_013.dll")]
        public static extern int NumOfNodes(ref numNodes nnodes);
        [DllImport("source5_1_013.dll")]
        public static extern void NumberOfLinks(ref numLinks nlinks);
        /// <summary>
        /// These count functions take no arguments. Their int results are returned unchanged, and
        /// these declarations check none of them.
        /// </summary>
        [DllImport("source5_1_013.dll")]
        public static extern int NumberOfSubcatch();
        [DllImport("source5_1_013.dll")]
        public static extern int NumVertices();
        [DllImport("source5_1_013.dll")]
        public static extern int NumPolygons();
        [DllImport("source5_1_013.dll")]
        public static extern int NumTransects();
        [DllImport("source5_1_013.dll")]
        public static extern int NumTags();
        [DllImport("source5_1_013.dll")]
        public static extern int NumRaingages();
        [DllImport("source5_1_013.dll")]
        public static extern int NumPollutes();
        [DllImport("source5_1_013.dll")]
        public static extern int NumCurves();
        [DllImport("source5_1_013.dll")]
        public static extern int NumTSeries();
        [DllImport("source5_1_013.dll")]
        public static extern int NumAquifer();
        [DllImport("source5_1_013.dll")]
        public static extern int NumLanduse();
        [DllImport("source5_1_013.dll")]
        public static extern int NumBuildUp();
        [DllImport("source5_1_013.dll")]
        public static extern int NumWashOff();
        [DllImport("source5_1_013.dll")]
        public static extern int NumCoverage();
        [DllImport("source5_1_013.dll")]
        public static extern int NumLoading();
        [DllImport("source5_1_013.dll")]
        public static extern int NumTreatment();
        [DllImport("source5_1_013.dll")]
        public static extern int NumGWF();
        [DllImport("source5_1_013.dll")]
        public static extern int NumDWF();
        [DllImport("source5_1_013.dll")]
        public static extern int NumUnitHydro();
        [DllImport("source5_1_013.dll")]
        public static extern int NumUH();
        [DllImport("source5_1_013.dll")]
        public static extern int NumPattern();
        [DllImport("source5_1_013.dll")]
        public static extern int NumSnowpacks();
        [DllImport("source5_1_013.dll")]
        public static extern int NumLIDControl();
        [DllImport("source5_1_013.dll")]
        public static extern int NumLIDUsage();
        [DllImport("source5_1_013.dll")]
        public static extern int NumEvent();
        [DllImport("source5_1_013.dll")]
        public static extern int NumLabel();
        [DllImport("source5_1_013.dll")]
        public static extern int NumSymbols();
        [DllImport("source5_1_013.dll")]
        public static extern int NumProfiles();
        [DllImport("source5_1_013.dll")]
        public static extern int NumControls();
        [DllImport("source5_1_013.dll")]
        public static extern int NumDescripts();

        /// <summary>
        /// Each struct is passed by reference, so the fields the native side writes are visible
        /// after the call. The managed field layout must match the native struct, or values land in
        /// the wrong fields.
        /// </summary>
        [DllImport("source5_1_013.dll")]
        public static extern void pull_Node(ref SWMMNode ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern void pull_Link(ref Link ptr, int i);
        /// <summary>
        /// Coordinate getters return doubles, selected by the index passed in.
        /// </summary>
        [DllImport("source5_1_013.dll")]
        public static extern double xCoordNode(int i);
        [DllImport("source5_1_013.dll")]
        public static extern double yCoordNode(int i);
        /// <summary>
        /// An IntPtr return is neither converted nor freed by the marshaller, and CharSet has no
        /// effect on it. The caller reads the text, for example with Marshal.PtrToStringAnsi.
        /// </summary>
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr IDVertNode(int i);
        [DllImport("source5_1_013.dll")]
        public static extern double xVertNode(int i);
        [DllImport("source5_1_013.dll")]
        public static extern double yVertNode(int i);
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr IDPoly(int i);
        [DllImport("source5_1_013.dll")]
        public static extern double xPoly(int i);
        [DllImport("source5_1_013.dll")]
        public static extern double yPoly(int i);
        [DllImport("source5_1_013.dll")]
        public static extern double transElevationStation(int i, int j, int type);
        [DllImport("source5_1_013.dll")]
        public static extern int findIndex(int i, int type); //gives index for subcatchment i, or node i depending on type number;    
        [DllImport("source5_1_013.dll")]
        public static extern int findOption(int i); //finds option of i
        [DllImport("source5_1_013.dll")]
        public static extern int findEvap(int i); //finds evap of i
        [DllImport("source5_1_013.dll")]
        public static extern int findEvapMonthly(int i); //finds evap monthly of i
        [DllImport("source5_1_013.dll")]
        public static extern int findEvapFile(int i); //finds evap file i
        [DllImport("source5_1_013.dll")]
        public static extern int findTemp(int i); //finds temperature of i
        [DllImport("source5_1_013.dll")]
        public static extern int findReport(int i); //finds report of i        
        [DllImport("source5_1_013.dll")]
        public static extern double pull_TempAws(int i);
        [DllImport("source5_1_013.dll")]
        public static extern double pull_TempAdc(int i,int j); //i is month, j is 0,1
        [DllImport("source5_1_013.dll")]
        public static extern int findAdjust(int i); //finds adjust of i
        [DllImport("source5_1_013.dll")]
        public static extern int findInflowBaseline(int i); //finds inflow baseline of i
        [DllImport("source5_1_013.dll")]
        public static extern double pullAdjustValue(int i, int type); //pulls adjust value for type (12 months)
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Subcatch(ref Subcatch ptr, int i); //pull all of subcatchment data
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Outfall(ref Outfall ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Storage(ref Storage ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Divider(ref Divider ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Conduit(ref Conduit ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Pump(ref Pump ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Orifice(ref Orifice ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Weir(ref Weir ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Outlet(ref Outlet ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_XS(ref XSection ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Options(ref Options ptr);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Transect(ref Transect ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Tag(ref Tag ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Raingage(ref Raingage ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Map(ref Map ptr);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Pollute(ref Pollute ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Curve(ref Curve ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_TS(ref TimeSeries ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_TableData(ref TableData ptr, int i, int j, int k, int type); //pulls timeseries, curve, and patterns
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Evap(ref Evaporation ptr);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Temp(ref Temperature ptr);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Aquifer(ref Aquifer ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_GW(ref Groundwater ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_LandUse(ref LandUse ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_BuildUp(ref BuildUp ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_WashOff(ref WashOff ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Coverage(ref Coverage ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Loading(ref Loading ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Treatment(ref Treatment ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_GWF(ref GWF ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_DWF(ref DWF ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_UnitHydro(ref UnitHydNames ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Pattern(ref Pattern ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Snowpack(ref Snowpack ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_LIDControl(ref LID_Control ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_LIDUsage(ref LID_Usage ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Files(ref FileData ptr);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Event(ref Event ptr,int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_BackDrop(ref Backdrop ptr);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Label(ref Labels ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Symbol(ref Symbol ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Profile(ref Profile ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Control(ref Controls ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern int pull_Description(ref Description ptr, int i);

        /// <summary>
        /// The version comes back as an int, separate from the sVersion text given to the
        /// constructor.
        /// </summary>
        [DllImport("source5_1_013.dll")]
        public static extern int swmm_getVersion();
        /// <summary>
        /// The ID getters below return pointers to ANSI text, read in the same way as IDVertNode's
        /// result.
        /// </summary>
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr pullTimeID(int timenum);
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr pullCurveID(int curvenum);
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr pullSubID(int subcatchnum);
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr pullLinkID(int linknum);
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr pullNodeID(int nodenum);
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr pullTransectID(int transnum);
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr pullPatternID(int patternnum);
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr pullPolluteID(int pollutnum);
        /// <summary>
        /// Unlike the other ID getters, this one takes two arguments, an object number and a report
        /// type.
        /// </summary>
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr pullReportObjectID(int objectNum, int ReportType);
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr pullGageFName(int gagenum);
        /// <summary>
        /// The result is looked up by both a profile index and a link index.
        /// </summary>
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr pullProfileLinks(int profnum, int linknum);
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr pullProfileID(int profnum);
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr pullErrorMsg(int errorcode);

        [DllImport("source5_1_013.dll")]
        public static extern double pullUnitHydroValues(int i, int m, int r, int type); //pulls values for unit hydro based on i,m,r, with type (rpt,irec,trise,qpeak,sflow) 
        [DllImport("source5_1_013.dll")]
        public static extern double pull_PatternVals(int i, int j); //pulls values of pattern j for pattern i 

        /// <summary>
        /// The StringBuilder is marshalled as a writable ANSI buffer the size of its capacity. len
        /// should not exceed buffer.Capacity.
        /// </summary>
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr pullTitle(StringBuilder buffer, int len);

        /// <summary>
        /// These export calls take no length, so the StringBuilder's capacity must be at least as
        /// large as the longest text the native side writes into it.
        /// </summary>
        [DllImport("source5_1_013.dll",CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
        public static extern void exportOptionDateTimes(int i, StringBuilder buffer);
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void exportFileNames(int i, StringBuilder buffer);
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void exportSubSnowID(int i, StringBuilder buffer);
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void exportEvapPat(int i, StringBuilder buffer);
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void exportDescriptionText(int i, StringBuilder buffer);
    }
}
