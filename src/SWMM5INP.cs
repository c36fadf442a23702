using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace EvnoMex
{
    public partial class SWMM5INP
    {
        /// <summary>
        /// The version is kept both as text and as a number, so comparisons can use the float.
        /// </summary>
        public string sVersion;
        public float fVersion;

        /// <summary>
        /// The Tokens arrays are parallel and indexed the same way. Adding or removing an entry in
        /// one means resizing all of them together.
        /// </summary>
        public string[] Tokens;
        public string[] TokensH1;
        public string[] TokensH2;
        public string[] TokensH3;
        public int[] TokensCol;
        public int[] TokensRow;
        /// <summary>
        /// Jagged per token: each inner array may have a different length.
        /// </summary>
        public int[][] TokensColWidth;
        public int[][] TokensColWidthR;
        /// <summary>
        /// One two-dimensional table per token, indexed by row and then column.
        /// </summary>
        public string[][,] TokensTable;
        public string[][][] TokensTableDesc;
        public int TokensColWidthDesc;
        public string[][] TokensDefaultValues;

        public string ErrorMsg;

        public string sPath;
        public string sFileName;
        /// <summary>
        /// This flag is set together with the units option, and numeric fields are read in
        /// whichever system it selects.
        /// </summary>
        public Boolean okUSunits; //US or SI units, true = US
        public bool fileRead;
        /// <summary>
        /// A counter rather than a flag, so repeated reads can be told apart from the first.
        /// </summary>
        public int readCount;

        public List<string[]> subAdjust;

        public string[] profileName;
        /// <summary>
        /// These arrays are indexed by profile. The two-dimensional ones hold a fixed number of
        /// values per profile, while the point arrays are jagged because each profile can have a
        /// different number of points.
        /// </summary>
        public float[,] profileRoughness;
        public float[,] profileBankSta;
        public int[] profilePointsN;
        public float[][] profilePointsSta;
        public float[][] profilePointsElev;

        public string profileErrorMessage;

        /// <summary>
        /// Every import names the same library file, so renaming or replacing the DLL means
        /// changing each attribute together. The declarations without CallingConvention use the
        /// platform default, which is StdCall on Windows.
        /// </summary>
        [DllImport("source5_1_013.dll")]
        public static extern int read_InputFile(string FInName); //points to input file
        [DllImport("source5_1_013.dll")]
        public static extern int read_ReportFile(string FInName); //points to report file
        [DllImport("source5_1_013.dll")]
        public static extern void close_ReportFile(); //closes report file
        /// <summary>
        /// After closing, the counts and pulled data no longer reflect a loaded file, so copy what
        /// is needed first.
        /// </summary>
        [DllImport("source5_1_013.dll")]
        public static extern void close_InputFile(); //closes input file

        /// <summary>
        /// Node and link counts come back through a struct, unlike the other counters, which return
        /// a plain int.
        /// </summary>
        [DllImport("source5_1_013.dll")]
        public static extern int NumOfNodes(ref numNodes nnodes);
        [DllImport("source5_1_013.dll")]
        public static extern void NumberOfLinks(ref numLinks nlinks);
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
        /// Each struct passed by ref is copied in and out by value, so its field order, types and
        /// packing must match the native layout exactly. A mismatch shifts every later field.
        /// </summary>
        [DllImport("source5_1_013.dll")]
        public static extern void pull_Node(ref SWMMNode ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern void pull_Link(ref Link ptr, int i);
        [DllImport("source5_1_013.dll")]
        public static extern double xCoordNode(int i);
        [DllImport("source5_1_013.dll")]
        public static extern double yCoordNode(int i);
        /// <summary>
        /// Returned IntPtr values point to native memory. The marshaller does not copy or free
        /// them, so read them with Marshal.PtrToStringAnsi and keep only the managed copy.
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
        /// <summary>
        /// Type chooses between the station and elevation values at position j of transect i.
        /// </summary>
        [DllImport("source5_1_013.dll")]
        public static extern double transElevationStation(int i, int j, int type);
        /// <summary>
        /// The meaning of i depends on type, so the same i can return different indices for
        /// different types.
        /// </summary>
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
        /// <summary>
        /// Here i selects the month and j takes only 0 or 1.
        /// </summary>
        [DllImport("source5_1_013.dll")]
        public static extern double pull_TempAdc(int i,int j); //i is month, j is 0,1
        [DllImport("source5_1_013.dll")]
        public static extern int findAdjust(int i); //finds adjust of i
        [DllImport("source5_1_013.dll")]
        public static extern int findInflowBaseline(int i); //finds inflow baseline of i
        /// <summary>
        /// The type selects which adjustment set is read, each holding twelve monthly values.
        /// </summary>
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
        /// <summary>
        /// One entry point serves time series, curves and patterns, and type chooses among them.
        /// The meaning of j and k then depends on that choice.
        /// </summary>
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

        [DllImport("source5_1_013.dll")]
        public static extern int swmm_getVersion();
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
        /// ReportType selects which object list objectNum indexes into.
        /// </summary>
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr pullReportObjectID(int objectNum, int ReportType);
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr pullGageFName(int gagenum);
        /// <summary>
        /// Each call returns a single link ID of one profile, selected by linknum, not the whole
        /// list.
        /// </summary>
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr pullProfileLinks(int profnum, int linknum);
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr pullProfileID(int profnum);
        /// <summary>
        /// The error code comes from the int returned by the read and pull calls.
        /// </summary>
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr pullErrorMsg(int errorcode);

        /// <summary>
        /// Type chooses which quantity is returned, while i, m and r locate the entry.
        /// </summary>
        [DllImport("source5_1_013.dll")]
        public static extern double pullUnitHydroValues(int i, int m, int r, int type); //pulls values for unit hydro based on i,m,r, with type (rpt,irec,trise,qpeak,sflow) 
        /// <summary>
        /// The index i picks the pattern and j picks the value within it.
        /// </summary>
        [DllImport("source5_1_013.dll")]
        public static extern double pull_PatternVals(int i, int j); //pulls values of pattern j for pattern i 

        /// <summary>
        /// The len argument tells the native side how much room the StringBuilder has. Keep it no
        /// larger than the builder's capacity.
        /// </summary>
        [DllImport("source5_1_013.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr pullTitle(StringBuilder buffer, int len);

        /// <summary>
        /// These export functions take no buffer length, so each StringBuilder must be given enough
        /// capacity beforehand. Otherwise the native write can run past the buffer.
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
