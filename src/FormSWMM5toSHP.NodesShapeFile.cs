/*
 * Builds a point shapefile from a parsed model input file (`inp`) and, when one is given, a parsed
 * report (`rpt`). Each row of the [COORDINATES] table becomes one point whose attribute record is
 * filled from whichever of the [JUNCTIONS], [OUTFALLS], [DIVIDERS] or [STORAGE] tables names that
 * node, plus its tag. The method first finds which report summaries exist, then sizes one DBF
 * schema of 16 fixed fields plus a block of columns per found summary. While it does this it
 * records in the nCols4 arrays where each report value lands. The per-node loop then fills a
 * reused string record by those same indices before handing it to the writer. Without full
 * registration only the first 20 records are written.
 */
using EGIS.ShapeFileLib;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace EvnoMex{
	public partial class FormSWMM5toSHP : Form{

        /// <summary>
        /// Returns true only when every coordinate row was parsed and written. It returns false
        /// when [COORDINATES] is empty, when a coordinate fails to parse (it stops at once), or
        /// when an exception is caught. It reports progress through the status label and
        /// _logfile rather than through exceptions.
        /// </summary>
        private bool create_NodesShapeFile(SWMM5INP inp,string sRootShp, SWMM5RPT rpt) { // write nodes Shapefile
		    bool bReturn = true;
            // Every report lookup below is guarded by this flag, so with a null report the schema
            // holds just the 16 input-file fields.
            bool bRpt = (rpt is not null);
            bool bHasNodeDepth = false;
            bool bHasNodeInflow = false;
            bool bHasNodeSurcharge = false;
            bool bHasNodeFlooding = false;
            bool bHasStorageVolume = false;
            bool bHasOutfallLoading = false;
            // Section positions within rpt.TokensH1 as returned by Array.IndexOf; -1 means the
            // summary heading was not found and its block of columns is left out.
            int nTokenNodeDepth = -1;  
            int nTokenNodeInflow = -1;
            int nTokenNodeSurcharge = -1;
            int nTokenNodeFlooding = -1; 
            int nTokenStorageVolume = -1;
            int nTokenOutfallLoading = -1;
            // Each array maps a summary's value slots to DBF column indices. Until a summary is
            // found it keeps a one-element placeholder that is never read, because its bHas flag
            // stays false.
            int [] nCols4NodeDepth = new int[1];
            int [] nCols4NodeInflow = new int[1];
            int [] nCols4NodeSurcharge = new int[1];
            int [] nCols4NodeFlooding = new int[1];
            int [] nCols4StorageVolume = new int[1];
            int [] nCols4OutfallLoading = new int[1];
            // Set when a record is skipped by the trial limit, so the notice is shown once after
            // the loop rather than per node.
            bool ok = false;
            // Runs before any section is read; OkFullFunctionality is consulted later to decide
            // whether the 20-record limit applies.
            _currentRegistration.VerifyCodeInFile();
            // Table indices into the inp token arrays for each input section.
            int nTokenjunctions = inp.get_ktokens("[JUNCTIONS]");
            int nTokenoutfalls = inp.get_ktokens("[OUTFALLS]");
            int nTokendividers = inp.get_ktokens("[DIVIDERS]");
            int nTokenstorage = inp.get_ktokens("[STORAGE]");
            int nTokencoordinates = inp.get_ktokens("[COORDINATES]");
            int nTokentags = inp.get_ktokens("[TAGS]");

            ShapeType esriShpType = ShapeType.Point;

            // Running count of DBF fields, and also the size of each record. It starts at 16 and
            // grows by 6, 6, 3, 5, 8 and 4 as summaries are found, up to 48 when all six are
            // present.
            int nColumns4LongField = 16; 
            if (bRpt){
                // The heading must match exactly, because Array.IndexOf uses string equality. A
                // report that lacks a summary just omits those columns and never fails.
                nTokenNodeDepth = Array.IndexOf(rpt.TokensH1, "Node Depth Summary");
                if (nTokenNodeDepth != -1) {
                    bHasNodeDepth = true; 
                    nColumns4LongField = nColumns4LongField + 6; 
                    nCols4NodeDepth = new int[6];}
                nTokenNodeInflow = Array.IndexOf(rpt.TokensH1, "Node Inflow Summary");
                if (nTokenNodeInflow != -1) {
                    bHasNodeInflow = true;
                    nColumns4LongField = nColumns4LongField + 6;
                    nCols4NodeInflow = new int[6];}
                nTokenNodeSurcharge = Array.IndexOf(rpt.TokensH1, "Node Surcharge Summary");
                if (nTokenNodeSurcharge != -1) {
                    bHasNodeSurcharge = true; 
                    nColumns4LongField = nColumns4LongField + 3;
                    nCols4NodeSurcharge = new int[3];}
                nTokenNodeFlooding = Array.IndexOf(rpt.TokensH1, "Node Flooding Summary");
                if (nTokenNodeFlooding != -1) {
                    bHasNodeFlooding = true;
                    nColumns4LongField = nColumns4LongField + 5;
                    nCols4NodeFlooding = new int[5];}
                nTokenStorageVolume = Array.IndexOf(rpt.TokensH1, "Storage Volume Summary");
                if (nTokenStorageVolume != -1) {
                    bHasStorageVolume = true;
                    nColumns4LongField = nColumns4LongField + 8;
                    nCols4StorageVolume = new int[8];}
                nTokenOutfallLoading = Array.IndexOf(rpt.TokensH1, "Outfall Loading Summary");
                if (nTokenOutfallLoading != -1) {
                    bHasOutfallLoading = true;
                    nColumns4LongField = nColumns4LongField + 4;
                    nCols4OutfallLoading = new int[4];}}

            // The schema order fixed here must match the record indices written in the loop: 0
            // name, 1 type, 2 tag, 3 description, 4–8 junction values, 9–15 outfall, divider and
            // storage values, then report columns from 16 on.
            DbfFieldDesc[] dbfFieldDesc = new DbfFieldDesc[nColumns4LongField];
            // Field names stay within ten characters, the dBase field-name limit, which is why
            // "Descriptio" is cut short.
            dbfFieldDesc[0].FieldName = "Name";
            dbfFieldDesc[0].FieldType = DbfFieldType.Character;
            // One Name column serves all four node kinds, so its width is the largest first-column
            // width of the four section tables.
            dbfFieldDesc[0].FieldLength = Math.Max(inp.TokensColWidthR[nTokenjunctions][0],
                Math.Max(inp.TokensColWidthR[nTokenoutfalls][0],
                Math.Max(inp.TokensColWidthR[nTokendividers][0], inp.TokensColWidthR[nTokenstorage][0])));
            dbfFieldDesc[1].FieldName = "NodeType";
            dbfFieldDesc[1].FieldType = DbfFieldType.Character;
            // The width is taken from the _nMaxFreeS field as it stands; that same field is also
            // used below as the index of the TimeSeries column and its record slot.
            dbfFieldDesc[1].FieldLength = _nMaxFreeS;
            dbfFieldDesc[2].FieldName = "Tag";
            dbfFieldDesc[2].FieldType = DbfFieldType.Character;
            dbfFieldDesc[2].FieldLength = inp.TokensColWidthR[nTokentags][2];
            dbfFieldDesc[3].FieldName = "Descriptio";
            dbfFieldDesc[3].FieldType = DbfFieldType.Character;
            // Twice the description width, since several description pieces of a junction can be
            // joined into this one value.
            dbfFieldDesc[3].FieldLength = inp.TokensColWidthDesc * 2;
            dbfFieldDesc[4].FieldName = "InvertElev";
            dbfFieldDesc[4].FieldType = DbfFieldType.Number;  
            // Numeric widths are at least 20 characters with 7 decimals, so a short input column
            // still yields a field wide enough for the formatted number.
            dbfFieldDesc[4].FieldLength = Math.Max(inp.TokensColWidthR[nTokenjunctions][1],_nNumLength);
            dbfFieldDesc[4].DecimalCount = _nNumDecimals;
            dbfFieldDesc[5].FieldName = "MaxDepth";
            dbfFieldDesc[5].FieldType = DbfFieldType.Number;
            dbfFieldDesc[5].FieldLength = Math.Max(inp.TokensColWidthR[nTokenjunctions][2],_nNumLength);  
            dbfFieldDesc[5].DecimalCount = _nNumDecimals;
            dbfFieldDesc[6].FieldName = "InitDepth";
            dbfFieldDesc[6].FieldType = DbfFieldType.Number;
            dbfFieldDesc[6].FieldLength = Math.Max(inp.TokensColWidthR[nTokenjunctions][3],_nNumLength); 
            dbfFieldDesc[6].DecimalCount = _nNumDecimals;
            dbfFieldDesc[7].FieldName = "SurchDepth";
            dbfFieldDesc[7].FieldType = DbfFieldType.Number;  
            dbfFieldDesc[7].FieldLength = Math.Max(inp.TokensColWidthR[nTokenjunctions][4],_nNumLength);
            dbfFieldDesc[7].DecimalCount = _nNumDecimals;
            dbfFieldDesc[8].FieldName = "PondedArea";
            dbfFieldDesc[8].FieldType = DbfFieldType.Number;
            // PondedArea is shared by junction ponded area (column 5) and storage column 7, so its
            // width covers both tables.
            dbfFieldDesc[8].FieldLength = Math.Max(inp.TokensColWidthR[nTokenjunctions][5],
                Math.Max(inp.TokensColWidthR[nTokenstorage][7],_nNumLength));
            dbfFieldDesc[8].DecimalCount = _nNumDecimals;
            dbfFieldDesc[9].FieldName = "OuDiStType";
            dbfFieldDesc[9].FieldType = DbfFieldType.Character;
            // One shared column holds the outfall type, divider type or storage shape, whichever
            // applies to the node; its width is the largest of the three source columns.
            dbfFieldDesc[9].FieldLength = Math.Max(inp.TokensColWidthR[nTokenoutfalls][2],
                Math.Max(inp.TokensColWidthR[nTokendividers][3],inp.TokensColWidthR[nTokenstorage][4]));
            dbfFieldDesc[_nMaxFreeS].FieldName = "TimeSeries";
            dbfFieldDesc[_nMaxFreeS].FieldType = DbfFieldType.Character;
            dbfFieldDesc[_nMaxFreeS].FieldLength = inp.TokensColWidthR[nTokenoutfalls][3];
            dbfFieldDesc[11].FieldName = "TideGate";
            dbfFieldDesc[11].FieldType = DbfFieldType.Character;
            dbfFieldDesc[11].FieldLength = inp.TokensColWidthR[nTokenoutfalls][4];
            dbfFieldDesc[12].FieldName = "DivertLink";
            dbfFieldDesc[12].FieldType = DbfFieldType.Character;
            dbfFieldDesc[12].FieldLength = inp.TokensColWidthR[nTokendividers][2];
            dbfFieldDesc[13].FieldName = "StorNamCoe";
            dbfFieldDesc[13].FieldType = DbfFieldType.Character;
            // Character field for storage column 5, two characters wider than that column's
            // measured width.
            dbfFieldDesc[13].FieldLength = inp.TokensColWidthR[nTokenstorage][5] + 2;
            dbfFieldDesc[14].FieldName = "StorExp";
            dbfFieldDesc[14].FieldType = DbfFieldType.Character;
            dbfFieldDesc[14].FieldLength = inp.TokensColWidthR[nTokenstorage][6];
            dbfFieldDesc[15].FieldName = "EvapFract";
            dbfFieldDesc[15].FieldType = DbfFieldType.Number;
            dbfFieldDesc[15].FieldLength = Math.Max(inp.TokensColWidthR[nTokenstorage][9],_nNumLength);
            dbfFieldDesc[15].DecimalCount = _nNumDecimals;
            // Next free field index; each found report block appends its columns here and advances
            // n, so column positions depend on which summaries exist. Example: with only Node
            // Depth and Node Flooding present, depth takes 16–21 and flooding takes 22–26.
            int n = 16; 
            if (bHasNodeDepth){
                // Report column names come straight from rpt.TokensDefaultValues for that section,
                // so DBF headers follow the report parser's names for the columns.
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenNodeDepth][0];
                dbfFieldDesc[n].FieldType = DbfFieldType.Character;
                dbfFieldDesc[n].FieldLength = _nMaxFreeS; 
                // The assigned index is saved so the fill loop can place value slot 0 of this
                // summary without recomputing the layout.
                nCols4NodeDepth[0] = n; n++; 
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenNodeDepth][1];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength; 
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4NodeDepth[1] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenNodeDepth][2];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength;
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4NodeDepth[2] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenNodeDepth][3];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength; 
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4NodeDepth[3] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenNodeDepth][4];
                dbfFieldDesc[n].FieldType = DbfFieldType.Character;
                dbfFieldDesc[n].FieldLength = _nMaxFreeS;
                nCols4NodeDepth[4] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenNodeDepth][5];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength;
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4NodeDepth[5] = n; n++;}
            if (bHasNodeInflow){
                // Inflow block: six fields, with slots 2 and 5 kept as character text and the
                // others numeric.
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenNodeInflow][0];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength; 
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4NodeInflow[0] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenNodeInflow][1];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength;
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4NodeInflow[1] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenNodeInflow][2];
                dbfFieldDesc[n].FieldType = DbfFieldType.Character;
                dbfFieldDesc[n].FieldLength = _nMaxFreeS; 
                nCols4NodeInflow[2] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenNodeInflow][3];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength;
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4NodeInflow[3] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenNodeInflow][4];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength;  
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4NodeInflow[4] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenNodeInflow][5];
                dbfFieldDesc[n].FieldType = DbfFieldType.Character;
                dbfFieldDesc[n].FieldLength = _nMaxFreeS;
                nCols4NodeInflow[5] = n; n++;}
            if (bHasNodeSurcharge){
                // Surcharge block: three numeric fields.
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenNodeSurcharge][0];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength; 
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4NodeSurcharge[0] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenNodeSurcharge][1];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength; 
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4NodeSurcharge[1] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenNodeSurcharge][2];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength;
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4NodeSurcharge[2] = n; n++;}
            if (bHasNodeFlooding){
                // Flooding block: five fields, with slot 2 kept as character text.
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenNodeFlooding][0];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength; 
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4NodeFlooding[0] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenNodeFlooding][1];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength; 
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4NodeFlooding[1] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenNodeFlooding][2];
                dbfFieldDesc[n].FieldType = DbfFieldType.Character;
                dbfFieldDesc[n].FieldLength = _nMaxFreeS; 
                nCols4NodeFlooding[2] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenNodeFlooding][3];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength; 
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4NodeFlooding[3] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenNodeFlooding][4];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength; 
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4NodeFlooding[4] = n; n++;}
            if (bHasStorageVolume){
                // Storage volume block: eight fields, with slot 6 kept as character text.
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenStorageVolume][0];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength; 
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4StorageVolume[0] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenStorageVolume][1];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength; 
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4StorageVolume[1] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenStorageVolume][2];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength; 
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4StorageVolume[2] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenStorageVolume][3];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength; 
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4StorageVolume[3] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenStorageVolume][4];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength; 
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4StorageVolume[4] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenStorageVolume][5];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength; 
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4StorageVolume[5] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenStorageVolume][6];
                dbfFieldDesc[n].FieldType = DbfFieldType.Character;
                dbfFieldDesc[n].FieldLength = _nMaxFreeS;
                nCols4StorageVolume[6] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenStorageVolume][7];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength; 
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4StorageVolume[7] = n; n++;}
            if (bHasOutfallLoading){
                // Outfall loading block: four numeric fields.
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenOutfallLoading][0];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength; 
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4OutfallLoading[0] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenOutfallLoading][1];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength; 
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4OutfallLoading[1] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenOutfallLoading][2];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength; 
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4OutfallLoading[2] = n; n++;
                dbfFieldDesc[n].FieldName = rpt.TokensDefaultValues[nTokenOutfallLoading][3];
                dbfFieldDesc[n].FieldType = DbfFieldType.Number;
                dbfFieldDesc[n].FieldLength = _nNumLength; 
                dbfFieldDesc[n].DecimalCount = _nNumDecimals;
                nCols4OutfallLoading[3] = n; n++;}

            // The writer is created with the final schema before the [COORDINATES] check, and it
            // is closed on every return path below.
            ShapeFileWriter esriShpWriter = ShapeFileWriter.CreateWriter(inp.sPath, sRootShp,esriShpType, dbfFieldDesc);
            // Only nodes that have a [COORDINATES] row are exported; a node listed in another
            // section without coordinates gets no point.
            if (inp.TokensTable[nTokencoordinates] is not null) {
                // shapePoint and record are allocated once and reused for every node. nn counts
                // written records.
                PointD[] shapePoint = new PointD[1];string[] record = new string[nColumns4LongField];int nn = 0; 
                try {
		            for (int n0 = 0; n0 < inp.TokensRow[nTokencoordinates]; n0++) {
                        // Clearing is required because record is reused: a node that matches fewer
                        // sections would otherwise keep the previous node's values.
                        for (int m0 = 0; m0 < nColumns4LongField; m0++) record[m0] = ""; // initalize record
			            record[0] = inp.TokensTable[nTokencoordinates][n0, 0]; // node name			
                        // Both X and Y must parse as invariant-culture numbers, as the model
                        // tables hold them.
                        if (Double.TryParse(inp.TokensTable[nTokencoordinates][n0, 1], NumberStyles.Float, CultureInfo.InvariantCulture, out double x0) && Double.TryParse(inp.TokensTable[nTokencoordinates][n0, 2], NumberStyles.Float, CultureInfo.InvariantCulture, out double y0)) {
                            // The parsed position is offset by the _x0 and _y0 fields before it is
                            // stored.
                            shapePoint[0] = new PointD(x0 + _x0, y0+_y0);
                        } else {
				            // A bad coordinate aborts the whole export. Records already added stay
				            // in the file, and the status and log say the shapefile is incomplete.
				            toolStripStatusLabel1.Text = "Shape file " + sRootShp + ".shp NOT created completely";
				            _logfile.WriteLine(toolStripStatusLabel1.Text);
				            string sMessage = "Warning: Coordinates could not be parsed from text array (label,x,y)= (" + 
					            inp.TokensTable[nTokencoordinates][n0, 0] +"," + inp.TokensTable[nTokencoordinates][n0, 1] + "," + inp.TokensTable[nTokencoordinates][n0, 2] + ")";
				            _logfile.WriteLine(sMessage);
				            bReturn = false;
				            // Closed here because this early return skips the Close at the end of
				            // the method.
				            esriShpWriter?.Close();
				            return bReturn;
			            }
			            // Tag lookup. A row index above -1 means a match, and that row's third
			            // column (index 2) becomes the Tag field; otherwise Tag stays empty.
			            int n1 = inp.get_krow2(nTokentags, 0, "node", 1, record[0]); // not case sensitive
			            if (n1 > -1) record[2] = inp.TokensTable[nTokentags][n1, 2];
			            // Node type is decided in a fixed order: junction, then outfall, then
			            // divider, then storage. Each later test runs only while the earlier
			            // indices are still -1, so the first table that names the node wins. A
			            // node found in none keeps an empty type and only its name and tag.
			            int n2 = -1; // index in [JUNCTIONS] table
			            if (inp.TokensTable[nTokenjunctions] is not null) {
				            n2 = inp.get_krow1(nTokenjunctions, 0, record[0]); // not case sensitive
				            if (n2 > -1) { // Node is a junction
					            record[1] = "JUNCTION";
					            record[4] = inp.TokensTable[nTokenjunctions][n2, 1]; // invert elevation
					            record[5] = inp.TokensTable[nTokenjunctions][n2, 2]; // maximum depth
					            record[6] = inp.TokensTable[nTokenjunctions][n2, 3]; // initial depth
					            record[7] = inp.TokensTable[nTokenjunctions][n2, 4]; // surcharge depth
					            record[8] = inp.TokensTable[nTokenjunctions][n2, 5]; // ponded area
					            // Only junctions fill Descriptio. Its pieces are joined in order;
					            // the first piece has its leading character removed by
					            // Substring(1) and the rest are appended unchanged.
					            if (inp.TokensTableDesc[nTokenjunctions][n2] is not null) {
                                    for (int m2 = 0; m2 < inp.TokensTableDesc[nTokenjunctions][n2].Length; m2++) {
                                        if (m2 == 0) {
                                            record[3] = record[3] + inp.TokensTableDesc[nTokenjunctions][n2][m2].Substring(1); 
                                        } else {
                                            record[3] = record[3] + inp.TokensTableDesc[nTokenjunctions][n2][m2];
                                        }
                                    }
                                }
				            } else { n2 = -1; } // flag as not a junction
			            }
			            int n3 = -1; // index in [OUTFALLS] table
			            // Outfalls reuse shared columns: invert goes to 4 and type to 9, and
			            // column 3 of the outfall row goes into the slot at index _nMaxFreeS.
			            if (n2 == -1 && inp.TokensTable[nTokenoutfalls] is not null) {
				            n3 = inp.get_krow1(nTokenoutfalls, 0, record[0]); // not case sensitive
				            if (n3 > -1) { // Node is an outfall
					            record[1] = "OUTFALL";
					            record[4] = inp.TokensTable[nTokenoutfalls][n3, 1]; // invert elevation
					            record[9] = inp.TokensTable[nTokenoutfalls][n3, 2]; // outfall type
					            record[_nMaxFreeS] = inp.TokensTable[nTokenoutfalls][n3, 3]; // outfall stage/timeseries/tidal
					            record[11] = inp.TokensTable[nTokenoutfalls][n3, 4]; // tide gate
				            } else { n3 = -1; } // flag as not an outfall 
			            }
			            int n4 = -1; // index in [DIVIDERS] table
			            // Dividers write the diverted link into field 12 and take column 3 of
			            // their row as the shared type value in field 9.
			            if (n2 == -1 && n3 == -1 && inp.TokensTable[nTokendividers] is not null) {
				            n4 = inp.get_krow1(nTokendividers, 0, record[0]); // not case sensitive
				            if (n4 > -1) { // Node is a divider
					            record[1] = "DIVIDER";
					            record[4] = inp.TokensTable[nTokendividers][n4, 1]; // invert elevation
					            record[12] = inp.TokensTable[nTokendividers][n4, 2]; // diverted link
					            record[9] = inp.TokensTable[nTokendividers][n4, 3]; // divider type
				            } else { n4 = -1; } // flag as not a divider 
			            }
			            int n5 = -1; // index in [STORAGE] table
			            // Storage units fill depths 5–6 like junctions, put row column 7 into
			            // PondedArea, and fill fields 13–15 from row columns 5, 6 and 9.
			            if (n2 == -1 && n3 == -1 && n4 == -1 && inp.TokensTable[nTokenstorage] is not null) {
				            n5 = inp.get_krow1(nTokenstorage, 0, record[0]); // not case sensitive
				            if (n5 > -1) { // Node is a storage unit
					            record[1] = "STORAGE";
					            record[4] = inp.TokensTable[nTokenstorage][n5, 1]; // invert elevation
					            record[5] = inp.TokensTable[nTokenstorage][n5, 2]; // max depth
					            record[6] = inp.TokensTable[nTokenstorage][n5, 3]; // initial depth
					            record[8] = inp.TokensTable[nTokenstorage][n5, 7]; // storage constant
					            record[9] = inp.TokensTable[nTokenstorage][n5, 4]; // storage shape
					            record[13] = inp.TokensTable[nTokenstorage][n5, 5]; // storage curve name/coeff
					            record[14] = inp.TokensTable[nTokenstorage][n5, 6]; // storage exponent
					            record[15] = inp.TokensTable[nTokenstorage][n5, 9]; // evaporation factor
				            } else { n5 = -1; } // flag as not a storage unit
			            }
			            // Each report block repeats the same linear search. It walks rows until
			            // one's first cell equals the node name, using exact case-sensitive string
			            // equality, and leaves n6 one past the matching row. Example: rows named
			            // A, B, C and node B stop with n6 = 2, so row 1 is read.
			            if (bHasNodeDepth) { // NodeDepthSummary
				            var s0 = ""; int n6 = 0;
				            while (!s0.Equals(record[0]) && n6 < rpt.TokensTableDesc[nTokenNodeDepth].Length) { 
					            s0 = rpt.TokensTableDesc[nTokenNodeDepth][n6][0]; // name
					            n6++;
				            }
				            // If the search ran off the end, the name in the last row checked is
				            // not the node, so s0 is cleared and every column of this block stays
				            // empty. A match in the final row gives n6 == Length with s0 equal to
				            // the name, so that match is kept.
				            if (n6 == rpt.TokensTableDesc[nTokenNodeDepth].Length && !s0.Equals(record[0])) { s0 = ""; } // do not use 
				            for (int n7 = 0; n7 < 6; n7++) {
					            // Depth values start one cell after the name (n7 + 1) and go to
					            // the column indices saved when the schema was built.
					            record[nCols4NodeDepth[n7]] = s0.Equals("") ? "":rpt.TokensTableDesc[nTokenNodeDepth][n6 - 1][n7 + 1];
				            }
			            }
			            if (bHasNodeInflow) { // NodeInflowSummary
				            var s0 = ""; int n6 = 0;
				            while (!s0.Equals(record[0]) && n6 < rpt.TokensTableDesc[nTokenNodeInflow].Length) { 
					            s0 = rpt.TokensTableDesc[nTokenNodeInflow][n6][0]; // name
					            n6++;
				            }					
				            if (n6 == rpt.TokensTableDesc[nTokenNodeInflow].Length && !s0.Equals(record[0])) { s0 = ""; } // do not use   
				            for (int n7 = 0; n7 < 6; n7++) {
                                // Inflow values are read from n7 + 2, so the cell after the name
                                // is not exported and six cells follow it.
                                record[nCols4NodeInflow[n7]] = s0.Equals("") ? "":rpt.TokensTableDesc[nTokenNodeInflow][n6 - 1][n7 + 2];
				            }
			            }
			            if (bHasNodeSurcharge) { // NodeSurchargeSummary
				            var s0 = ""; int n6 = 0;
				            while (!s0.Equals(record[0]) && n6 < rpt.TokensTableDesc[nTokenNodeSurcharge].Length) { 
					            s0 = rpt.TokensTableDesc[nTokenNodeSurcharge][n6][0]; // name
					            n6++;
				            }
				            if (n6 == rpt.TokensTableDesc[nTokenNodeSurcharge].Length && !s0.Equals(record[0])) { s0 = ""; } // do not use   
				            for (int n7 = 0; n7 < 3; n7++) {
					            // Surcharge values are also read from n7 + 2, which skips the cell
					            // after the name and takes three cells.
					            record[nCols4NodeSurcharge[n7]] = s0.Equals("") ? "":rpt.TokensTableDesc[nTokenNodeSurcharge][n6 - 1][n7 + 2];
				            }
			            }
			            if (bHasNodeFlooding) { // NodeFloodingSummary
				            var s0 = ""; int n6 = 0;
				            while (!s0.Equals(record[0]) && n6 < rpt.TokensTableDesc[nTokenNodeFlooding].Length) { 
					            s0 = rpt.TokensTableDesc[nTokenNodeFlooding][n6][0]; // name
					            n6++;
				            }
				            if (n6 == rpt.TokensTableDesc[nTokenNodeFlooding].Length && !s0.Equals(record[0])) { s0 = ""; } // do not use   
				            for (int n7 = 0; n7 < 5; n7++) {
					            // Flooding values start right after the name (n7 + 1), five cells.
					            record[nCols4NodeFlooding[n7]] = s0.Equals("") ? "":rpt.TokensTableDesc[nTokenNodeFlooding][n6 - 1][n7+1];
				            }
			            }
			            if (bHasStorageVolume) { // StorageVolumeSummary
				            var s0 = ""; int n6 = 0;
				            while (!s0.Equals(record[0]) && n6 < rpt.TokensTableDesc[nTokenStorageVolume].Length) { 
					            s0 = rpt.TokensTableDesc[nTokenStorageVolume][n6][0]; // name
					            n6++;
				            }
				            if (n6 == rpt.TokensTableDesc[nTokenStorageVolume].Length && !s0.Equals(record[0])) { s0 = ""; } // do not use   
				            for (int n7 = 0; n7 < 8; n7++) {
					            // Storage volume values start right after the name, eight cells.
					            // Nodes that are not storage units find no row and get empty
					            // fields.
					            record[nCols4StorageVolume[n7]] = s0.Equals("") ? "":rpt.TokensTableDesc[nTokenStorageVolume][n6 - 1][n7+1];
				            }
			            }
			            if (bHasOutfallLoading) { // OutfallLoadingSummary
				            var s0 = ""; int n6 = 0;
				            while (!s0.Equals(record[0]) && n6 < rpt.TokensTableDesc[nTokenOutfallLoading].Length) { 
					            s0 = rpt.TokensTableDesc[nTokenOutfallLoading][n6][0]; // name
					            n6++;
				            }
				            if (n6 == rpt.TokensTableDesc[nTokenOutfallLoading].Length && !s0.Equals(record[0])) { s0 = ""; } // do not use   
				            for (int n7 = 0; n7 < 4; n7++) {
					            // Outfall loading values start right after the name, four cells,
					            // so only outfalls listed in the summary get values.
					            record[nCols4OutfallLoading[n7]] = s0.Equals("") ? "":rpt.TokensTableDesc[nTokenOutfallLoading][n6 - 1][n7+1];
				            }
			            }
			            // Trial limit: without full functionality, records after the 20th are
			            // skipped but the loop keeps running to the end. Only the ok flag records
			            // that something was left out.
			            if (_currentRegistration.OkFullFunctionality || nn < 20) {
                            esriShpWriter.AddRecord(shapePoint, shapePoint.Length, record);
                            nn++;
		                } else {
			                ok = true;
		                }
		            }
                    // nn is the number of records actually written, so under the trial limit this
                    // reports at most 20 nodes.
                    _logfile.WriteLine("Shape file " + sRootShp + ".shp created successfully with " + nn.ToString("0") + " nodes.");
                    toolStripStatusLabel1.Text = "Shape file created with " + nn.ToString("0") + " nodes.";
		            // The notice appears once, and only if at least one node was skipped by the
		            // limit.
		            if (ok) {
			            System.Windows.Forms.MessageBox.Show("Only the first " + 20.ToString("0") + " nodes were included in the shape file.", 
				            "Trial version notification", 
				            System.Windows.Forms.MessageBoxButtons.OK, 
				            System.Windows.Forms.MessageBoxIcon.Asterisk);
		            }
                }
                catch(System.Exception e) {
                    // Any exception is caught here. Its message is logged, the result becomes
                    // false, and the writer is still closed below.
                    _logfile.WriteLine(e.Message);
                    _logfile.WriteLine("Shape file creation failed for " + sRootShp + ".shp");
                    toolStripStatusLabel1.Text = "Shape file creation failed.";
                    bReturn = false;
                }
	        }else{
		        // No coordinate table means no points can be placed, so the method reports failure
		        // after creating the writer with the full schema.
		        toolStripStatusLabel1.Text = "Shape file " + sRootShp + ".shp NOT created";
                _logfile.WriteLine("Warning: [COORDINATES] table is empty => " + toolStripStatusLabel1.Text);
                bReturn = false;
	        }
	        // The null-conditional close covers the normal path and the two failure paths that
	        // reach this line.
	        esriShpWriter?.Close();
	        return bReturn;
        }
	}
}
