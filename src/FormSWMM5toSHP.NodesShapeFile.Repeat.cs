/*
 * Builds a point shapefile of model nodes from parsed input-file sections, optionally widened with
 * columns from up to six report summary tables. Section indices are looked up first and used to
 * size the fixed DBF fields; each summary heading found in the report then appends its own block
 * of fields, and the positions of those fields are saved in small index arrays. A writer is then
 * created, and each [COORDINATES] row becomes one point record. Each record holds the node's tag,
 * the values of the first section that contains it, and any matching report summary values.
 * Without full functionality only the first 20 nodes are written, and the method returns false on
 * an unparsable coordinate, any caught exception or an empty coordinate table.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using EGIS.ShapeFileLib;

namespace EvnoMex
{
    public partial class FormSWMM5toSHP : Form
    {
        #region Methods
           
        /// <summary>
        /// rpt may be null, and then only the 16 input-file fields are built. The method also reads
        /// offsetX, offsetY, _nMaxFreeS, _logfile, toolStripStatusLabel1 and _currentRegistration
        /// from the form.
        /// </summary>
        private bool create_NodesShapeFile(SWMM5INP inp, string sRootShp, SWMM5RPT rpt)
        {
            // ok starts true and is set false in only three places: a failed coordinate parse, a
            // caught exception or an empty coordinate table.
            bool ok = true;
            // lcRptFile guards every read of rpt. When rpt is null all summary flags stay false,
            // so the later summary blocks never touch it.
            bool lcRptFile = rpt != null;

            // Each flag records whether its summary heading exists in rpt.TokensH1. The flag, not
            // the index, gates both field creation and record filling.
            bool isNodeDepthSummary = false,
                 isNodeInflowSummary = false,
                 isNodeSurchargeSummary = false,
                 isNodeFloodingSummary = false,
                 isStorageVolumeSummary = false,
                 isOutfallLoadingSummary = false;

            // Positions of each heading in rpt.TokensH1. They index rpt.TokensDefaultValues for
            // field names and rpt.TokensTableDesc for row values, and -1 means the heading is
            // absent.
            int iNodeDepthSummary = -1,
                iNodeInflowSummary = -1,
                iNodeSurchargeSummary = -1,
                iNodeFloodingSummary = -1,
                iStorageVolumeSummary = -1,
                iOutfallLoadingSummary = -1;

            // These map each summary column to its DBF field position. They start with one element
            // and are resized to the summary's column count only when that summary is found, and
            // they are read only under the matching flag.
            int[] iNdSu = new int[1],
                  iNdIn = new int[1],
                  iNdSc = new int[1],
                  iNdFl = new int[1],
                  iStVo = new int[1],
                  iOuLo = new int[1];

            // Set when at least one node is skipped by the 20-node limit, so the notification is
            // shown once after the loop instead of once per node.
            bool exceed_free_limit = false;

            #region Verify the registration code in file
            // Called before anything is built; the node limit inside the loop later reads
            // _currentRegistration.OkFullFunctionality.
            _currentRegistration.VerifyCodeInFile();
            #endregion

            #region Assing token index and DBF file structure
            // Each section index is used twice: with TokensColWidthR to size fields and with
            // TokensTable to read row data.
            int iJu = inp.get_ktokens("[JUNCTIONS]");
            int iOu = inp.get_ktokens("[OUTFALLS]");
            int iDi = inp.get_ktokens("[DIVIDERS]");
            int iSt = inp.get_ktokens("[STORAGE]");
            int itCoo = inp.get_ktokens("[COORDINATES]");
            int itTag = inp.get_ktokens("[TAGS]");

            ShapeType shpT = ShapeType.Point;
            // The fixed fields occupy positions 0-15, and each summary that is found adds its
            // column count below.
            int iFi = 16; // Initial number of fields with DBF file creation

            // With all six summaries present, iFi = 16 + 6 + 6 + 3 + 5 + 8 + 4 = 48. Each addition
            // here must equal the number of fields the matching block below fills, or that block
            // writes past the end of flds.
            if (lcRptFile)
            {
                // Array.IndexOf compares the heading text exactly, so a heading with different
                // spacing or case counts as absent.
                iNodeDepthSummary = Array.IndexOf(rpt.TokensH1, "Node Depth Summary");
                if (iNodeDepthSummary != -1)
                {
                    isNodeDepthSummary = true;
                    iFi += 6;
                    iNdSu = new int[6];
                }

                iNodeInflowSummary = Array.IndexOf(rpt.TokensH1, "Node Inflow Summary");
                if (iNodeInflowSummary != -1)
                {
                    isNodeInflowSummary = true;
                    iFi += 6;
                    iNdIn = new int[6];
                }

                iNodeSurchargeSummary = Array.IndexOf(rpt.TokensH1, "Node Surcharge Summary");
                if (iNodeSurchargeSummary != -1)
                {
                    isNodeSurchargeSummary = true;
                    iFi += 3;
                    iNdSc = new int[3];
                }

                iNodeFloodingSummary = Array.IndexOf(rpt.TokensH1, "Node Flooding Summary");
                if (iNodeFloodingSummary != -1)
                {
                    isNodeFloodingSummary = true;
                    iFi += 5;
                    iNdFl = new int[5];
                }

                iStorageVolumeSummary = Array.IndexOf(rpt.TokensH1, "Storage Volume Summary");
                if (iStorageVolumeSummary != -1)
                {
                    isStorageVolumeSummary = true;
                    iFi += 8;
                    iStVo = new int[8];
                }

                iOutfallLoadingSummary = Array.IndexOf(rpt.TokensH1, "Outfall Loading Summary");
                if (iOutfallLoadingSummary != -1)
                {
                    isOutfallLoadingSummary = true;
                    iFi += 4;
                    iOuLo = new int[4];
                }
            }

            // There is one descriptor per column. The record arrays built later have the same
            // length iFi, so record[k] lands in field k.
            DbfFieldDesc[] flds = new DbfFieldDesc[iFi];
            flds[0].FieldName = "Name";
            flds[0].FieldType = DbfFieldType.Character;
            // Name holds node names from four sections, so its width is the widest first column
            // among them.
            flds[0].FieldLength =
                (new int[]{inp.TokensColWidthR[iJu][0], inp.TokensColWidthR[iOu][0],
                           inp.TokensColWidthR[iDi][0], inp.TokensColWidthR[iSt][0]}).Max();

            flds[1].FieldName = "NodeType";
            flds[1].FieldType = DbfFieldType.Character;
            // The longest type label written below is "JUNCTION" at 8 characters; the field width
            // comes from _nMaxFreeS.
            flds[1].FieldLength = _nMaxFreeS;

            flds[2].FieldName = "Tag";
            flds[2].FieldType = DbfFieldType.Character;
            // The width comes from column 2 of [TAGS], the same column the loop copies into
            // record[2].
            flds[2].FieldLength = inp.TokensColWidthR[itTag][2];

            flds[3].FieldName = "Descriptio"; // Rule 10-byte -> for DBF file
            flds[3].FieldType = DbfFieldType.Character;
            // A single width covers every description, because the loop joins all of a node's
            // description fragments into this one field.
            flds[3].FieldLength = inp.TokensColWidthDesc;
            
            #region [JUNCTIONS] - 5 fields
            // Fields 4-8 follow junction columns 1-5. Storage reuses fields 4, 5, 6 and 8, and
            // outfalls and dividers reuse field 4.
            flds[4].FieldName = "InvertElev";
            flds[4].FieldType = DbfFieldType.FloatingPoint;
            flds[4].FieldLength = inp.TokensColWidthR[iJu][1];

            flds[5].FieldName = "MaxDepth";
            flds[5].FieldType = DbfFieldType.FloatingPoint;
            flds[5].FieldLength = inp.TokensColWidthR[iJu][2];

            flds[6].FieldName = "InitDepth";
            flds[6].FieldType = DbfFieldType.FloatingPoint;
            flds[6].FieldLength = inp.TokensColWidthR[iJu][3];

            flds[7].FieldName = "SurchDepth";
            flds[7].FieldType = DbfFieldType.FloatingPoint;
            flds[7].FieldLength = inp.TokensColWidthR[iJu][4];
                        
            flds[8].FieldName = "PondedArea";
            flds[8].FieldType = DbfFieldType.FloatingPoint;
            // PondedArea is shared by junctions (column 5) and storage (column 7), so its width is
            // the larger of the two.
            flds[8].FieldLength = (new int[]{inp.TokensColWidthR[iJu][5], inp.TokensColWidthR[iSt][7]}).Max();
            #endregion

            #region [OUTFALLS], [DIVIDERS], [STORAGE]
            // Field 9 holds the type column of whichever section the node belongs to, so it takes
            // the widest of the outfall, divider and storage type columns.
            flds[9].FieldName = "OuDiStType";
            flds[9].FieldType = DbfFieldType.Character;
            flds[9].FieldLength = 
                (new int[]{inp.TokensColWidthR[iOu][2], inp.TokensColWidthR[iDi][5], inp.TokensColWidthR[iSt][4]}).Max();
                        
            flds[10].FieldName = "TimeSeries";
            flds[10].FieldType = DbfFieldType.Character;
            flds[10].FieldLength = inp.TokensColWidthR[iOu][3];

            flds[11].FieldName = "TideGate";
            flds[11].FieldType = DbfFieldType.Character;
            flds[11].FieldLength = inp.TokensColWidthR[iOu][4];

            // Field 12 is filled only for dividers and fields 13-15 only for storage, using the
            // same columns that size them here.
            flds[12].FieldName = "DivertLink";
            flds[12].FieldType = DbfFieldType.Character;
            flds[12].FieldLength = inp.TokensColWidthR[iDi][2];

            flds[13].FieldName = "StorNamCoe";
            flds[13].FieldType = DbfFieldType.Character;
            flds[13].FieldLength = inp.TokensColWidthR[iSt][5] + 2;  // Add two for quotations required by the shapefile

            flds[14].FieldName = "StorExp";
            flds[14].FieldType = DbfFieldType.Character;
            flds[14].FieldLength = inp.TokensColWidthR[iSt][6];

            flds[15].FieldName = "EvapFract";
            flds[15].FieldType = DbfFieldType.FloatingPoint;  // It can be a percentage (P1) or number -> set as floating point
            flds[15].FieldLength = inp.TokensColWidthR[iSt][9];
            #endregion
            #region [NODES SUMMARY]
            // i0 advances by one per summary field, so each summary's positions depend on which
            // earlier summaries were found. For example, with only Node Inflow and Storage Volume
            // present, inflow takes fields 16-21, storage takes 22-29 and iFi = 30.
            int i0 = 16; // Index of the first field after the default fields
            if (isNodeDepthSummary)
            {
                // Field names come from the report's default header values for this summary. Each
                // position is saved in iNdSu so the fill step can write record[iNdSu[k]] without
                // rebuilding the layout.
                flds[i0].FieldName = rpt.TokensDefaultValues[iNodeDepthSummary][0];
                flds[i0].FieldType = DbfFieldType.Character;
                flds[i0].FieldLength = _nMaxFreeS;
                iNdSu[0] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iNodeDepthSummary][1];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                // Floating-point fields that get no DecimalCount keep the descriptor's default
                // value.
                flds[i0].DecimalCount = 2;
                iNdSu[1] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iNodeDepthSummary][2];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                flds[i0].DecimalCount = 2;
                iNdSu[2] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iNodeDepthSummary][3];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                flds[i0].DecimalCount = 2;
                iNdSu[3] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iNodeDepthSummary][4];
                flds[i0].FieldType = DbfFieldType.Character;
                flds[i0].FieldLength = _nMaxFreeS;
                iNdSu[4] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iNodeDepthSummary][5];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                flds[i0].DecimalCount = 2;
                iNdSu[5] = i0;
                i0++;
            }
            if (isNodeInflowSummary)
            {
                // The six inflow fields follow the same pattern, with their positions saved in
                // iNdIn.
                flds[i0].FieldName = rpt.TokensDefaultValues[iNodeInflowSummary][0];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                flds[i0].DecimalCount = 2;
                iNdIn[0] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iNodeInflowSummary][1];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                flds[i0].DecimalCount = 2;
                iNdIn[1] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iNodeInflowSummary][2];
                flds[i0].FieldType = DbfFieldType.Character;
                flds[i0].FieldLength = _nMaxFreeS;
                iNdIn[2] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iNodeInflowSummary][3];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                flds[i0].DecimalCount = 1;
                iNdIn[3] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iNodeInflowSummary][4];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                flds[i0].DecimalCount = 2;
                iNdIn[4] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iNodeInflowSummary][5];
                flds[i0].FieldType = DbfFieldType.Character;
                flds[i0].FieldLength = _nMaxFreeS;
                iNdIn[5] = i0;
                i0++;
            }
            if (isNodeSurchargeSummary)
            {
                // The three surcharge fields save their positions in iNdSc.
                flds[i0].FieldName = rpt.TokensDefaultValues[iNodeSurchargeSummary][0];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                flds[i0].DecimalCount = 2;
                iNdSc[0] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iNodeSurchargeSummary][1];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                flds[i0].DecimalCount = 3;
                iNdSc[1] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iNodeSurchargeSummary][2];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                flds[i0].DecimalCount = 3;
                iNdSc[2] = i0;
                i0++;
            }
            if (isNodeFloodingSummary)
            {
                // The five flooding fields save their positions in iNdFl.
                flds[i0].FieldName = rpt.TokensDefaultValues[iNodeFloodingSummary][0];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                flds[i0].DecimalCount = 2;
                iNdFl[0] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iNodeFloodingSummary][1];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                flds[i0].DecimalCount = 2;
                iNdFl[1] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iNodeFloodingSummary][2];
                flds[i0].FieldType = DbfFieldType.Character;
                flds[i0].FieldLength = _nMaxFreeS;
                iNdFl[2] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iNodeFloodingSummary][3];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                flds[i0].DecimalCount = 3;
                iNdFl[3] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iNodeFloodingSummary][4];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                flds[i0].DecimalCount = 3;
                iNdFl[4] = i0;
                i0++;
            }
            if (isStorageVolumeSummary)
            {
                // Of the eight storage fields, only positions 0, 4 and 7 set a DecimalCount; the
                // field at position 6 is text.
                flds[i0].FieldName = rpt.TokensDefaultValues[iStorageVolumeSummary][0];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                flds[i0].DecimalCount = 3;
                iStVo[0] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iStorageVolumeSummary][1];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                iStVo[1] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iStorageVolumeSummary][2];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                iStVo[2] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iStorageVolumeSummary][3];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                iStVo[3] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iStorageVolumeSummary][4];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                flds[i0].DecimalCount = 3;
                iStVo[4] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iStorageVolumeSummary][5];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                iStVo[5] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iStorageVolumeSummary][6];
                flds[i0].FieldType = DbfFieldType.Character;
                flds[i0].FieldLength = _nMaxFreeS;
                iStVo[6] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iStorageVolumeSummary][7];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                flds[i0].DecimalCount = 2;
                iStVo[7] = i0;
                i0++;
            }
            if (isOutfallLoadingSummary)
            {
                // The four outfall loading fields save their positions in iOuLo, and only the last
                // has three decimals.
                flds[i0].FieldName = rpt.TokensDefaultValues[iOutfallLoadingSummary][0];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                flds[i0].DecimalCount = 2;
                iOuLo[0] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iOutfallLoadingSummary][1];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                flds[i0].DecimalCount = 2;
                iOuLo[1] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iOutfallLoadingSummary][2];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                flds[i0].DecimalCount = 2;
                iOuLo[2] = i0;
                i0++;

                flds[i0].FieldName = rpt.TokensDefaultValues[iOutfallLoadingSummary][3];
                flds[i0].FieldType = DbfFieldType.FloatingPoint;
                flds[i0].FieldLength = _nMaxFreeS;
                flds[i0].DecimalCount = 3;
                iOuLo[3] = i0;
                i0++;
            }
            #endregion
            #endregion

            // Create the writer:
            ShapeFileWriter writer = ShapeFileWriter.CreateWriter(inp.sPath, sRootShp, shpT, flds);

            // When this table is null the writer already exists, so the else branch only reports
            // the problem and falls through to the Close below.
            if (inp.TokensTable[itCoo] != null )
            {
                // record and POINT are allocated once and reused for every coordinate row.
                // Clearing record at the start of each row keeps one node's values from carrying
                // over into the next.
                string[] record = new string[iFi];
                PointD[] POINT = new PointD[1];
                // iSho counts only the records actually written, and that count is what the log
                // and status label report.
                int iSho = 0;

                try
                {
                    // Add the records
                    
                    for (int i = 0; i < inp.TokensRow[itCoo]; i++)
                    {
                        // Fill list of values
                        for (int j = 0; j < iFi; j++) record[j] = "";

                        // Column 0 of [COORDINATES] is the node name, which keys every later
                        // lookup: the tag, the four sections and the report rows.
                        record[0] = inp.TokensTable[itCoo][i, 0];
                        double x, y;
                        // Parsing uses the invariant culture, so a decimal point reads the same
                        // under any regional setting. Both values must parse, or the whole export
                        // stops at this row.
                        if (Double.TryParse(inp.TokensTable[itCoo][i, 1], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && 
                            Double.TryParse(inp.TokensTable[itCoo][i, 2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                        {
                            // The offset is added to the parsed value; for example, x = 12.5 with
                            // offsetX = 1000 gives 1012.5.
                            POINT[0].X = x + offsetX; // The readed coordinates should be transformed to original coordinates
                            POINT[0].Y = y + offsetY; // The readed coordinates should be transformed to original coordinates
                        
                        }
                        else
                        {
                            // On a bad coordinate the writer is closed here and the method returns
                            // false at once. Later rows are skipped, and so are the success log
                            // and the shared Close after the try.
                            toolStripStatusLabel1.Text = "Shape file " + sRootShp + ".shp NOT created completely";
                            _logfile.WriteLine(toolStripStatusLabel1.Text);

                            // The message echoes the three raw column strings so the failing row
                            // can be found in the input.
                            string sMsg = "Warning: Coordinates could not be parsed from text array (label,x,y)= (" +
                                           inp.TokensTable[itCoo][i, 0] + "," + 
                                           inp.TokensTable[itCoo][i, 1] + "," + 
                                           inp.TokensTable[itCoo][i, 2] + ")";

                            _logfile.WriteLine(sMsg);
                            ok = false;
                            if (writer != null) writer.Close();
                            return ok;
                        }
                        

                        // Tag:
                        int j0 = inp.get_krow2(itTag, 0, "node", 1, record[0]);
                        // A result of -1 or lower means no tag row matched, and the Tag field then
                        // stays empty.
                        if (j0 > -1) record[2] = inp.TokensTable[itTag][j0, 2];

                        // Junction:
                        int j1 = -1;
                        // Sections are tried in the order junction, outfall, divider, storage.
                        // Each later lookup runs only if every earlier one found nothing, so a
                        // name present in two sections takes the values of the first.
                        if (inp.TokensTable[iJu] != null)
                        {
                            // get_krow1 is given column 0 and the node name, and only a result
                            // above -1 counts as a match.
                            j1 = inp.get_krow1(iJu, 0, record[0]);
                            if (j1 > -1)
                            {
                                record[1] = "JUNCTION";
                                record[4] = inp.TokensTable[iJu][j1, 1];
                                record[5] = inp.TokensTable[iJu][j1, 2];
                                record[6] = inp.TokensTable[iJu][j1, 3];
                                record[7] = inp.TokensTable[iJu][j1, 4];
                                record[8] = inp.TokensTable[iJu][j1, 5];
                                // Only junctions get a description. The first fragment loses its
                                // first character through Substring(1) and the rest are appended
                                // unchanged, so fragments "xAB" and "C" give "ABC". An empty first
                                // fragment makes Substring(1) throw, and the catch below turns
                                // that into a false result.
                                if (inp.TokensTableDesc[iJu][j1] != null)
                                {
                                    for (int k = 0; k < inp.TokensTableDesc[iJu][j1].Length; k++)
                                    {
                                        if (k == 0)
                                        {
                                            record[3] += (inp.TokensTableDesc[iJu][j1][k]).Substring(1);
                                        }
                                        else
                                        {
                                            record[3] += inp.TokensTableDesc[iJu][j1][k];
                                        }
                                    }
                                }

                            }
                            else
                            {
                                j1 = -1;
                            }
                        }

                        // Outfall:
                        int j2 = -1;
                        // A matching outfall fills the elevation in field 4, its type column in
                        // field 9 and its tide gate in field 11.
                        if (j1 == -1 && inp.TokensTable[iOu] != null)
                        {
                            j2 = inp.get_krow1(iOu, 0, record[0]);
                            if (j2 > -1)
                            {
                                record[1] = "OUTFALL";
                                record[4] = inp.TokensTable[iOu][j2, 1];
                                record[9] = inp.TokensTable[iOu][j2, 2];
                                record[_nMaxFreeS] = inp.TokensTable[iOu][j2, 3];
                                record[11] = inp.TokensTable[iOu][j2, 4];
                            }
                            else
                            {
                                j2 = -1;
                            }
                        }

                        // Divider:
                        int j3 = -1;
                        // A divider puts column 1 in field 4, its diverted link in field 12 and
                        // column 3 in the shared type field 9.
                        if (j1 == -1 && j2 == -1 && inp.TokensTable[iDi] != null)
                        {
                            j3 = inp.get_krow1(iDi, 0, record[0]);
                            if (j3 > -1)
                            {
                                record[1] = "DIVIDER";
                                record[4] = inp.TokensTable[iDi][j3, 1]; 
                                record[12] = inp.TokensTable[iDi][j3, 2];
                                record[9] = inp.TokensTable[iDi][j3, 3];
                            }
                            else
                            {
                                j3 = -1;
                            }
                        }

                        // Storage:
                        int j4 = -1;
                        if (j1 == -1 && j2 == -1 && j3 == -1 && inp.TokensTable[iSt] != null)
                        {
                            j4 = inp.get_krow1(iSt, 0, record[0]);
                            if (j4 > -1)
                            {
                                record[1] = "STORAGE";
                                // Storage columns 1-3 go to fields 4-6, column 7 to PondedArea,
                                // column 4 to the type field, columns 5-6 to fields 13-14 and
                                // column 9 to EvapFract, the same columns used to size those
                                // fields.
                                record[4] = inp.TokensTable[iSt][j4, 1];
                                record[5] = inp.TokensTable[iSt][j4, 2];
                                record[6] = inp.TokensTable[iSt][j4, 3];
                                record[8] = inp.TokensTable[iSt][j4, 7];
                                record[9] = inp.TokensTable[iSt][j4, 4];
                                record[13] = inp.TokensTable[iSt][j4, 5];
                                record[14] = inp.TokensTable[iSt][j4, 6];
                                record[15] = inp.TokensTable[iSt][j4, 9];
                            }
                            else
                            {
                                j4 = -1;
                            }
                        }
                        
                        // Each summary block scans the report rows in order for the first row
                        // whose column 0 equals the node name. After the loop, jRpt is one past
                        // the matched row, which is why the reads below use jRpt - 1.
                        if (isNodeDepthSummary)
                        {
                            string sFd = "";
                            int jRpt = 0;
                            while (!sFd.Equals(record[0]) && jRpt < rpt.TokensTableDesc[iNodeDepthSummary].Length)
                            {
                                sFd = rpt.TokensTableDesc[iNodeDepthSummary][jRpt][0];
                                jRpt++;
                            }
                            // If the scan reaches the end and the last row still differs, sFd is
                            // cleared and the node gets empty summary fields. A match on the final
                            // row keeps its value, because the equality check is part of the
                            // condition.
                            sFd = (jRpt == rpt.TokensTableDesc[iNodeDepthSummary].Length &&
                                    !sFd.Equals(record[0])) ? "" : sFd;
                            for (int jRpt0 = 0; jRpt0 < 6; jRpt0++)
                            {
                                // Depth values come from report columns 1-6, skipping the name in
                                // column 0. A report row with fewer columns throws, and the catch
                                // below handles it.
                                record[iNdSu[jRpt0]] = (sFd.Equals("") ? "" : rpt.TokensTableDesc[iNodeDepthSummary][jRpt - 1][jRpt0 + 1]);
                            }
                        }
                        if (isNodeInflowSummary)
                        {
                            string sFd = "";
                            int jRpt = 0;
                            while (!sFd.Equals(record[0]) && jRpt < rpt.TokensTableDesc[iNodeInflowSummary].Length)
                            {
                                sFd = rpt.TokensTableDesc[iNodeInflowSummary][jRpt][0];
                                jRpt++;
                            }
                            sFd = (jRpt == rpt.TokensTableDesc[iNodeInflowSummary].Length &&
                                    !sFd.Equals(record[0])) ? "" : sFd;
                            for (int jRpt0 = 0; jRpt0 < 6; jRpt0++)
                            {
                                // Inflow values start at report column 2 (jRpt0 + 2), skipping
                                // columns 0 and 1; for example, inflow field 3 comes from column
                                // 5.
                                record[iNdIn[jRpt0]] = (sFd.Equals("") ? "" : rpt.TokensTableDesc[iNodeInflowSummary][jRpt - 1][jRpt0 + 2]);
                            }
                        }
                        if (isNodeSurchargeSummary)
                        {
                            string sFd = "";
                            int jRpt = 0;
                            while (!sFd.Equals(record[0]) && jRpt < rpt.TokensTableDesc[iNodeSurchargeSummary].Length)
                            {
                                sFd = rpt.TokensTableDesc[iNodeSurchargeSummary][jRpt][0];
                                jRpt++;
                            }
                            sFd = (jRpt == rpt.TokensTableDesc[iNodeSurchargeSummary].Length &&
                                    !sFd.Equals(record[0])) ? "" : sFd;
                            for (int jRpt0 = 0; jRpt0 < 3; jRpt0++)
                            {
                                // Surcharge also starts at column 2, so its three fields come from
                                // columns 2-4.
                                record[iNdSc[jRpt0]] = (sFd.Equals("") ? "" : rpt.TokensTableDesc[iNodeSurchargeSummary][jRpt - 1][jRpt0 + 2]);
                            }
                        }
                        if (isNodeFloodingSummary)
                        {
                            string sFd = "";
                            int jRpt = 0;
                            while (!sFd.Equals(record[0]) && jRpt < rpt.TokensTableDesc[iNodeFloodingSummary].Length)
                            {
                                sFd = rpt.TokensTableDesc[iNodeFloodingSummary][jRpt][0];
                                jRpt++;
                            }
                            sFd = (jRpt == rpt.TokensTableDesc[iNodeFloodingSummary].Length &&
                                    !sFd.Equals(record[0])) ? "" : sFd;
                            for (int jRpt0 = 0; jRpt0 < 5; jRpt0++)
                            {
                                // Flooding values come from report columns 1-5.
                                record[iNdFl[jRpt0]] = (sFd.Equals("") ? "" : rpt.TokensTableDesc[iNodeFloodingSummary][jRpt - 1][jRpt0 + 1]);
                            }
                        }
                        if (isStorageVolumeSummary)
                        {
                            string sFd = "";
                            int jRpt = 0;
                            while (!sFd.Equals(record[0]) && jRpt < rpt.TokensTableDesc[iStorageVolumeSummary].Length)
                            {
                                sFd = rpt.TokensTableDesc[iStorageVolumeSummary][jRpt][0];
                                jRpt++;
                            }
                            sFd = (jRpt == rpt.TokensTableDesc[iStorageVolumeSummary].Length &&
                                    !sFd.Equals(record[0])) ? "" : sFd;
                            for (int jRpt0 = 0; jRpt0 < 8; jRpt0++)
                            {
                                // Storage volume values come from report columns 1-8, in the same
                                // order as the eight fields defined above.
                                record[iStVo[jRpt0]] = (sFd.Equals("") ? "" : rpt.TokensTableDesc[iStorageVolumeSummary][jRpt - 1][jRpt0 + 1]);
                            }
                        }
                        if (isOutfallLoadingSummary)
                        {
                            string sFd = "";
                            int jRpt = 0;
                            while (!sFd.Equals(record[0]) && jRpt < rpt.TokensTableDesc[iOutfallLoadingSummary].Length)
                            {
                                sFd = rpt.TokensTableDesc[iOutfallLoadingSummary][jRpt][0];
                                jRpt++;
                            }
                            sFd = (jRpt == rpt.TokensTableDesc[iOutfallLoadingSummary].Length &&
                                    !sFd.Equals(record[0])) ? "" : sFd;
                            for (int jRpt0 = 0; jRpt0 < 4; jRpt0++)
                            {
                                // Outfall loading values come from report columns 1-4.
                                record[iOuLo[jRpt0]] = (sFd.Equals("") ? "" : rpt.TokensTableDesc[iOutfallLoadingSummary][jRpt - 1][jRpt0 + 1]);
                            }
                        }
                        // Without full functionality only the first twenty nodes are written. The
                        // loop still runs to the end, so exceed_free_limit records whether any
                        // node was dropped.
                        if (_currentRegistration.OkFullFunctionality || iSho < 20)
                        {
                            // The same one-element POINT array is passed for every node, with its
                            // element overwritten for each row.
                            writer.AddRecord(POINT, POINT.Length, record);
                            iSho++;
                        }
                        else
                        {
                            // A skipped node has still gone through every lookup above; only the
                            // write is suppressed.
                            exceed_free_limit = true;
                        }

                    }
                    // Both messages report iSho, the number of records written, not the number of
                    // coordinate rows.
                    _logfile.WriteLine("Shape file " + sRootShp + ".shp created successfully with " + iSho.ToString("0") + " nodes.");
                    toolStripStatusLabel1.Text = "Shape file created with " + iSho.ToString("0") + " nodes.";
                    if (exceed_free_limit)
                    {
                        // Shown once after the loop, and only when exceed_free_limit was set.
                        MessageBox.Show("Only the first " + 20.ToString("0") + " nodes were included in the shape file.",
                            "Trial version notification", 
                             MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    
                    }
                }
                catch (Exception e)
                {
                    // Any exception inside the loop ends here with only its message logged, and
                    // rows after the failing one are not processed. Execution then continues to
                    // the Close below.
                    _logfile.WriteLine(e.Message);
                    _logfile.WriteLine("Shape file creation failed for " + sRootShp + ".shp");
                    toolStripStatusLabel1.Text = "Shape file creation failed.";
                    ok = false;
                }
            }
            else
            {
                // Reached when the coordinate table is null.
                toolStripStatusLabel1.Text = "Shape file " + sRootShp + ".shp NOT created";
                _logfile.WriteLine("Warning: [COORDINATES] table is empty => " + toolStripStatusLabel1.Text);
                ok = false;
            }
            // Close runs on the success path, after a caught failure, and when the coordinate
            // table is empty, in which case only the empty structure is written and the method
            // returns false.
            if (writer != null) writer.Close();
            // ok is true only when the coordinate table existed and the loop finished without an
            // exception.
            return ok;
        }
        #endregion
    }
}
