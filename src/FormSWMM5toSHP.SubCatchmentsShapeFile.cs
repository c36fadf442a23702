/*
 * Builds a polygon shapefile of sub-catchments from a parsed model input file and, when one is
 * given, its results report. It also handles two form events: one reads the input file's
 * infiltration option, the other picks a point shapefile for nodes. create_SubCatchmentsShapeFile
 * first reads the infiltration method from [OPTIONS] to decide how many infiltration columns to
 * add, then builds the DBF field list and opens the writer. It then groups [Polygons] rows into
 * one polygon per run of equal names and fills each record from the [SUBCATCHMENTS], [SUBAREAS],
 * [INFILTRATION] and [TAGS] tables and the report's runoff summary. Each attribute string sits in
 * sr at the same index as its field descriptor, so field order and sr order must change together.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EGIS.ShapeFileLib;
using EvnoMex;

namespace EvnoMex
{
    public partial class FormSWMM5toSHP : Form
    {
        //specific code
        private PolylineL convert2Polyline(PointD[] pD)
        {
            // Copies the X and Y of each point into parallel arrays for PolylineL; an empty input
            // gives zero-length arrays.
            int n = pD.Length;
            double[] pX = new double[n];  //m
            double[] pY = new double[n];  //m
            for (int i = 0; i < n; i++)
            {
                pX[i] = pD[i].X;
                pY[i] = pD[i].Y;
            }
            return new PolylineL(pX, pY, 1e-06);
        }

        /// <summary>
        /// Returns false when the [Polygons] table is null, when a vertex coordinate does not parse
        /// as a number, or when an exception is caught; otherwise true. rpt may be null,
        /// and then no result columns are added.
        /// </summary>
        private bool create_SubCatchmentsShapeFile(SWMM5INP inp, string sRootShp, SWMM5RPT rpt)
        {
            bool ok = true; /*writing shape file*/
            bool okrpt = rpt != null; /* .rpt file-sub-catchments results */
            bool okH1i = false; /* flag: sub-catchment results table found in the RPT file */
            int iH1 = -1;       /* index in TokensH1 of the sub-catchment results table of the RPT file */
            int[] dvi = new int[1];    /* indices of the default value fields of the sub-catchment results table of the RPT file */
            bool ShowMessageInMemory = false;
            _currentRegistration.VerifyCodeInFile();

            //find indices of tables of interest in TokensH1
            int ksOptions = inp.get_ktokens("[OPTIONS]");
            int ksSubCatchments = inp.get_ktokens("[SUBCATCHMENTS]");
            int ksSubAreas = inp.get_ktokens("[SUBAREAS]");
            int ksInfiltration = inp.get_ktokens("[INFILTRATION]");
            int ksPolygons = inp.get_ktokens("[Polygons]");
            int ksTags = inp.get_ktokens("[TAGS]");


            //find the infiltration option
            int iInf = 1; /* 1-horton, 2- green ampt, 3-curve number */
            int nInf = 0;
            // The method name sits in column 1 of the [OPTIONS] row whose column 0 is
            // INFILTRATION. nInf is the number of infiltration columns: 5 for Horton, 3 for
            // Green-Ampt or curve number. A missing row counts as Horton.
            int iInfRow = inp.get_krow1(ksOptions, 0, "INFILTRATION");
            if (iInfRow == -1 || inp.TokensTable[ksOptions][iInfRow, 1].Equals("HORTON", StringComparison.OrdinalIgnoreCase) || inp.TokensTable[ksOptions][iInfRow, 1].Equals("MODIFIED_HORTON", StringComparison.OrdinalIgnoreCase))
            { iInf = 1; nInf = 5; } //Horton adopted as the default option if after executing Convert 2 SWMM5, the user erased the row with the infiltration option of the [OPTIONS] table
            else if (inp.TokensTable[ksOptions][iInfRow, 1].Equals("GREEN_AMPT", StringComparison.OrdinalIgnoreCase) || inp.TokensTable[ksOptions][iInfRow, 1].Equals("MODIFIED_GREEN_AMPT", StringComparison.OrdinalIgnoreCase))
            { iInf = 2; nInf = 3; }
            else if (inp.TokensTable[ksOptions][iInfRow, 1].Equals("CURVE_NUMBER", StringComparison.OrdinalIgnoreCase))
            { iInf = 3; nInf = 3; }

            //define shape type
            ShapeType _ShapeType = ShapeType.Polygon;

            //define fields
            int n = 18 + nInf;
            // Field count is 18 fixed columns, plus nInf, plus _nMaxFreeS result columns when the
            // report table is found. For example, Green-Ampt with a report gives 18 + 3 +
            // _nMaxFreeS.
            if (okrpt)
            {
                // The report table is found by its exact heading text. If it is absent, okH1i
                // stays false, so no result fields are declared and no per-record report lookup
                // runs.
                iH1 = Array.IndexOf(rpt.TokensH1, "Subcatchment Runoff Summary");
                if (iH1 != -1)
                {
                    okH1i = true;
                    n += _nMaxFreeS;
                    dvi = new int[_nMaxFreeS];
                }
            }
            DbfFieldDesc[] _fields;
            _fields = new DbfFieldDesc[n];
            // Character field widths come from the parsed column widths, indexed as
            // TokensColWidthR[section][column]. The Tag width uses column 2 of [TAGS], the same
            // column read into sr[1] below.
            _fields[0].FieldName = "Name"; _fields[0].FieldType = DbfFieldType.Character; _fields[0].FieldLength = inp.TokensColWidthR[ksSubCatchments][0];
            _fields[1].FieldName = "Tag"; _fields[1].FieldType = DbfFieldType.Character; _fields[1].FieldLength = inp.TokensColWidthR[ksTags][2];
            // The field name is cut to ten characters, the dBASE limit for field names. The width
            // is twice TokensColWidthDesc, to hold the description lines concatenated below.
            _fields[2].FieldName = "Descriptio"; _fields[2].FieldType = DbfFieldType.Character; _fields[2].FieldLength = inp.TokensColWidthDesc * 2;

            _fields[3].FieldName = "Raingage"; _fields[3].FieldType = DbfFieldType.Character; _fields[3].FieldLength = inp.TokensColWidthR[ksSubCatchments][1];
            _fields[4].FieldName = "Outlet"; _fields[4].FieldType = DbfFieldType.Character; _fields[4].FieldLength = inp.TokensColWidthR[ksSubCatchments][2];
            // Numeric fields are at least 20 wide with 7 decimals, so a parsed column only 6
            // characters wide still gets a 20-character field.
            _fields[5].FieldName = "TotalArea"; _fields[5].FieldType = DbfFieldType.Number; _fields[5].FieldLength = Math.Max(inp.TokensColWidthR[ksSubCatchments][3], _nNumLength); _fields[5].DecimalCount = _nNumDecimals;
            _fields[6].FieldName = "PcntImperv"; _fields[6].FieldType = DbfFieldType.Number; _fields[6].FieldLength = Math.Max(inp.TokensColWidthR[ksSubCatchments][4], _nNumLength); _fields[6].DecimalCount = _nNumDecimals;
            _fields[7].FieldName = "Width"; _fields[7].FieldType = DbfFieldType.Number; _fields[7].FieldLength = Math.Max(inp.TokensColWidthR[ksSubCatchments][5], _nNumLength); _fields[7].DecimalCount = _nNumDecimals;
            _fields[8].FieldName = "PcntSlope"; _fields[8].FieldType = DbfFieldType.Number; _fields[8].FieldLength = Math.Max(inp.TokensColWidthR[ksSubCatchments][6], _nNumLength); _fields[8].DecimalCount = _nNumDecimals;
            _fields[9].FieldName = "CurbLength"; _fields[9].FieldType = DbfFieldType.Number; _fields[9].FieldLength = Math.Max(inp.TokensColWidthR[ksSubCatchments][7], _nNumLength); _fields[9].DecimalCount = _nNumDecimals;
            // SnowPack takes slot _nMaxFreeS here, and its value is written to sr[_nMaxFreeS]
            // below, so descriptor and value stay at the same position.
            _fields[_nMaxFreeS].FieldName = "SnowPack"; _fields[_nMaxFreeS].FieldType = DbfFieldType.Character; _fields[_nMaxFreeS].FieldLength = inp.TokensColWidthR[ksSubCatchments][8];
            _fields[11].FieldName = "N_Imperv"; _fields[11].FieldType = DbfFieldType.Number; _fields[11].FieldLength = Math.Max(inp.TokensColWidthR[ksSubAreas][1], _nNumLength); _fields[11].DecimalCount = _nNumDecimals;
            _fields[12].FieldName = "N_Perv"; _fields[12].FieldType = DbfFieldType.Number; _fields[12].FieldLength = Math.Max(inp.TokensColWidthR[ksSubAreas][2], _nNumLength); _fields[12].DecimalCount = _nNumDecimals;
            _fields[13].FieldName = "S_Imperv"; _fields[13].FieldType = DbfFieldType.Number; _fields[13].FieldLength = Math.Max(inp.TokensColWidthR[ksSubAreas][3], _nNumLength); _fields[13].DecimalCount = _nNumDecimals;
            _fields[14].FieldName = "S_Perv"; _fields[14].FieldType = DbfFieldType.Number; _fields[14].FieldLength = Math.Max(inp.TokensColWidthR[ksSubAreas][4], _nNumLength); _fields[14].DecimalCount = _nNumDecimals;
            _fields[15].FieldName = "PctZero"; _fields[15].FieldType = DbfFieldType.Character; _fields[15].FieldLength = inp.TokensColWidthR[ksSubAreas][5];
            _fields[16].FieldName = "RouteTo"; _fields[16].FieldType = DbfFieldType.Character; _fields[16].FieldLength = inp.TokensColWidthR[ksSubAreas][6];
            _fields[17].FieldName = "PctRouted"; _fields[17].FieldType = DbfFieldType.Number; _fields[17].FieldLength = Math.Max(inp.TokensColWidthR[ksSubAreas][7], _nNumLength); _fields[17].DecimalCount = _nNumDecimals;
            // Infiltration fields start at slot 18. Column j (from 1) of an [INFILTRATION] row
            // goes to field 17 + j, in the same order as the values copied into sr below.
            if (iInf == 1)
            {
                _fields[18].FieldName = "HoMaxRat"; _fields[18].FieldType = DbfFieldType.Number; _fields[18].FieldLength = Math.Max(inp.TokensColWidthR[ksInfiltration][1], _nNumLength); _fields[18].DecimalCount = _nNumDecimals;
                _fields[19].FieldName = "HoMinRat"; _fields[19].FieldType = DbfFieldType.Number; _fields[19].FieldLength = Math.Max(inp.TokensColWidthR[ksInfiltration][2], _nNumLength); _fields[19].DecimalCount = _nNumDecimals;
                _fields[20].FieldName = "HoDecay"; _fields[20].FieldType = DbfFieldType.Number; _fields[20].FieldLength = Math.Max(inp.TokensColWidthR[ksInfiltration][3], _nNumLength); _fields[20].DecimalCount = _nNumDecimals;
                _fields[21].FieldName = "HoDryTim"; _fields[21].FieldType = DbfFieldType.Number; _fields[21].FieldLength = Math.Max(inp.TokensColWidthR[ksInfiltration][4], _nNumLength); _fields[21].DecimalCount = _nNumDecimals;
                _fields[22].FieldName = "HoMaxInf"; _fields[22].FieldType = DbfFieldType.Number; _fields[22].FieldLength = Math.Max(inp.TokensColWidthR[ksInfiltration][5], _nNumLength); _fields[22].DecimalCount = _nNumDecimals;
            }
            else if (iInf == 2)
            {
                _fields[18].FieldName = "GASuction"; _fields[18].FieldType = DbfFieldType.Number; _fields[18].FieldLength = Math.Max(inp.TokensColWidthR[ksInfiltration][1], _nNumLength); _fields[18].DecimalCount = _nNumDecimals;
                _fields[19].FieldName = "GAHydCon"; _fields[19].FieldType = DbfFieldType.Number; _fields[19].FieldLength = Math.Max(inp.TokensColWidthR[ksInfiltration][2], _nNumLength); _fields[19].DecimalCount = _nNumDecimals;
                _fields[20].FieldName = "GAIMDmax"; _fields[20].FieldType = DbfFieldType.Number; _fields[20].FieldLength = Math.Max(inp.TokensColWidthR[ksInfiltration][3], _nNumLength); _fields[20].DecimalCount = _nNumDecimals;
            }
            else if (iInf == 3)
            {
                _fields[18].FieldName = "CNCurNum"; _fields[18].FieldType = DbfFieldType.Number; _fields[18].FieldLength = Math.Max(inp.TokensColWidthR[ksInfiltration][1], _nNumLength); _fields[18].DecimalCount = _nNumDecimals;
                _fields[19].FieldName = "CNHydCon"; _fields[19].FieldType = DbfFieldType.Number; _fields[19].FieldLength = Math.Max(inp.TokensColWidthR[ksInfiltration][2], _nNumLength); _fields[19].DecimalCount = _nNumDecimals;
                _fields[20].FieldName = "CNDryTim"; _fields[20].FieldType = DbfFieldType.Number; _fields[20].FieldLength = Math.Max(inp.TokensColWidthR[ksInfiltration][3], _nNumLength); _fields[20].DecimalCount = _nNumDecimals;
            }
            // ifd is the first slot after the infiltration fields: 18 + 5 = 23 for Horton, 18 + 3
            // = 21 otherwise.
            int ifd = 0;
            if (iInf == 1) ifd = 23;
            else ifd = 21;
            if (okH1i)
            {
                //index of the associated array TokensH1 all ready identified (iH1) together with the flag okH1i
                _fields[ifd].FieldName = rpt.TokensDefaultValues[iH1][0]; _fields[ifd].FieldType = DbfFieldType.Number; _fields[ifd].FieldLength = _nNumLength; _fields[ifd].DecimalCount = _nNumDecimals;
                dvi[0] = ifd;
                ifd++;
                _fields[ifd].FieldName = rpt.TokensDefaultValues[iH1][1]; _fields[ifd].FieldType = DbfFieldType.Number; _fields[ifd].FieldLength = _nNumLength; _fields[ifd].DecimalCount = _nNumDecimals;
                dvi[1] = ifd;
                ifd++;
                _fields[ifd].FieldName = rpt.TokensDefaultValues[iH1][2]; _fields[ifd].FieldType = DbfFieldType.Number; _fields[ifd].FieldLength = _nNumLength; _fields[ifd].DecimalCount = _nNumDecimals;
                dvi[2] = ifd;
                ifd++;
                _fields[ifd].FieldName = rpt.TokensDefaultValues[iH1][3]; _fields[ifd].FieldType = DbfFieldType.Number; _fields[ifd].FieldLength = _nNumLength; _fields[ifd].DecimalCount = _nNumDecimals;
                dvi[3] = ifd;
                ifd++;
                _fields[ifd].FieldName = rpt.TokensDefaultValues[iH1][4]; _fields[ifd].FieldType = DbfFieldType.Number; _fields[ifd].FieldLength = _nNumLength; _fields[ifd].DecimalCount = _nNumDecimals;
                dvi[4] = ifd;
                ifd++;
                _fields[ifd].FieldName = rpt.TokensDefaultValues[iH1][5]; _fields[ifd].FieldType = DbfFieldType.Number; _fields[ifd].FieldLength = _nNumLength; _fields[ifd].DecimalCount = _nNumDecimals;
                dvi[5] = ifd;
                ifd++;
                _fields[ifd].FieldName = rpt.TokensDefaultValues[iH1][6]; _fields[ifd].FieldType = DbfFieldType.Number; _fields[ifd].FieldLength = _nNumLength; _fields[ifd].DecimalCount = _nNumDecimals;
                dvi[6] = ifd;
                ifd++;
                _fields[ifd].FieldName = rpt.TokensDefaultValues[iH1][7]; _fields[ifd].FieldType = DbfFieldType.Number; _fields[ifd].FieldLength = _nNumLength; _fields[ifd].DecimalCount = _nNumDecimals;
                dvi[7] = ifd;
                ifd++;
                _fields[ifd].FieldName = rpt.TokensDefaultValues[iH1][8]; _fields[ifd].FieldType = DbfFieldType.Number; _fields[ifd].FieldLength = _nNumLength; _fields[ifd].DecimalCount = _nNumDecimals;
                dvi[8] = ifd;
                ifd++;
                _fields[ifd].FieldName = rpt.TokensDefaultValues[iH1][9]; _fields[ifd].FieldType = DbfFieldType.Number; _fields[ifd].FieldLength = _nNumLength; _fields[ifd].DecimalCount = _nNumDecimals;
                dvi[9] = ifd;
                ifd++;
            }

            //create shape file
            ShapeFileWriter shapeFileWriter = ShapeFileWriter.CreateWriter(inp.sPath, sRootShp, _ShapeType, _fields);

            //write geometry
            if (inp.TokensTable[ksPolygons] != null)
            {
                //count number of polygons
                int nc = 0;
                // First pass counts polygons as runs of consecutive rows with the same name,
                // compared case-insensitively. Rows A, A, A, B, B give nc = 2.
                string sC = "";
                for (int i = 0; i < inp.TokensRow[ksPolygons]; i++) { if (!inp.TokensTable[ksPolygons][i, 0].Equals(sC, StringComparison.OrdinalIgnoreCase)) { nc++; sC = inp.TokensTable[ksPolygons][i, 0]; } }
                int[] nv = new int[nc];
                sC = "";
                int nci = -1, nvp = 0;
                // Second pass stores each run's vertex count in nv when the name changes, and the
                // last run is stored after the loop. For A, A, A, B, B this gives nv = {3, 2}. A
                // name that reappears after another name starts a new run and becomes a separate
                // polygon.
                for (int i = 0; i < inp.TokensRow[ksPolygons]; i++)
                {
                    if (!inp.TokensTable[ksPolygons][i, 0].Equals(sC, StringComparison.OrdinalIgnoreCase)) { if (nci > -1) { nv[nci] = nvp; } nvp = 0; nci++; sC = inp.TokensTable[ksPolygons][i, 0]; }
                    nvp++;
                }
                if (nci > -1 && nvp > 0) { nv[nci] = nvp; }
                // sr holds one attribute string per field and is reset to empty for each polygon,
                // so values with no matching row are written as empty strings.
                string[] sr = new string[n];
                int nsSC = 0; /* number of sub-catchments in the model (text records) */
                try
                {
                    // nr is the first [Polygons] row of the current run; it moves forward by nv[c]
                    // once that run's vertices are read.
                    int nr = 0;
                    for (int c = 0; c < nc; c++)
                    {
                        for (int i = 0; i < n; i++) sr[i] = "";
                        PointD[] points = new PointD[nv[c]]; //km
                        int kv = 0;
                        for (int i = nr; i < nr + nv[c]; i++)
                        {
                            // Coordinates are parsed with the invariant culture's number format,
                            // then shifted by _x0 and _y0 before being stored.
                            if (Double.TryParse(inp.TokensTable[ksPolygons][i, 1], NumberStyles.Float, CultureInfo.InvariantCulture, out double XX) && Double.TryParse(inp.TokensTable[ksPolygons][i, 2], NumberStyles.Float, CultureInfo.InvariantCulture, out double YY))
                            {
                                points[kv].X = XX + _x0;
                                points[kv].Y = YY + _y0;
                            }
                            else
                            {
                                // At the first coordinate that does not parse, the writer is
                                // closed and the method returns false, skipping all later
                                // polygons.
                                toolStripStatusLabel1.Text = "Shape file " + sRootShp + ".shp NOT created completely";
                                _logfile.WriteLine("Warning: Coordinates could not be parsed from text array (label,x,y)= (" +
                                inp.TokensTable[ksPolygons][i, 0] + "," + inp.TokensTable[ksPolygons][i, 1] + "," + inp.TokensTable[ksPolygons][i, 2] + ")");
                                ok = false;
                                if (shapeFileWriter != null) shapeFileWriter.Close();
                                return ok;
                            }
                            kv++;
                        }
                        // The run's first-row name becomes the key for every table and report
                        // lookup of this record.
                        string sSC = inp.TokensTable[ksPolygons][nr, 0];
                        sr[0] = sSC;
                        nr = nr + nv[c];
                        //for shape record attributes: sub-catchment properties
                        //- tag and description
                        int iT = inp.get_krow2(ksTags, 0, "Subcatch", 1, sr[0]);
                        if (iT > -1) { sr[1] = inp.TokensTable[ksTags][iT, 2]; }
                        int iSC; /* index of row in the TokensH1 read from the SWMM5 file*/
                        //- sub-catchment data
                        iSC = inp.get_krow1(ksSubCatchments, 0, sSC);
                        if (iSC > -1)
                        {
                            sr[3] = inp.TokensTable[ksSubCatchments][iSC, 1];
                            sr[4] = inp.TokensTable[ksSubCatchments][iSC, 2];
                            sr[5] = inp.TokensTable[ksSubCatchments][iSC, 3]; //area in non SI unit
                            sr[6] = inp.TokensTable[ksSubCatchments][iSC, 4];
                            sr[7] = inp.TokensTable[ksSubCatchments][iSC, 5];
                            sr[8] = inp.TokensTable[ksSubCatchments][iSC, 6];
                            sr[9] = inp.TokensTable[ksSubCatchments][iSC, 7];
                            sr[_nMaxFreeS] = inp.TokensTable[ksSubCatchments][iSC, 8];
                            // Description lines are joined with no separator, and only the first
                            // line loses its leading character.
                            if (inp.TokensTableDesc[ksSubCatchments][iSC] != null)
                            {   //sub-catchment description only one, so only avoid the ';' sign initial character at [0]
                                for (int i = 0; i < inp.TokensTableDesc[ksSubCatchments][iSC].Length; i++)
                                {
                                    if (i == 0) sr[2] += inp.TokensTableDesc[ksSubCatchments][iSC][i].Substring(1);
                                    else sr[2] += inp.TokensTableDesc[ksSubCatchments][iSC][i];
                                }
                            }
                        }
                        //- sub-areas
                        iSC = inp.get_krow1(ksSubAreas, 0, sSC);
                        if (iSC > -1)
                        {
                            sr[11] = inp.TokensTable[ksSubAreas][iSC, 1];
                            sr[12] = inp.TokensTable[ksSubAreas][iSC, 2];
                            sr[13] = inp.TokensTable[ksSubAreas][iSC, 3];
                            sr[14] = inp.TokensTable[ksSubAreas][iSC, 4];
                            sr[15] = inp.TokensTable[ksSubAreas][iSC, 5];
                            sr[16] = inp.TokensTable[ksSubAreas][iSC, 6];
                            sr[17] = inp.TokensTable[ksSubAreas][iSC, 7];
                        }
                        //- infiltration
                        iSC = inp.get_krow1(ksInfiltration, 0, sSC);
                        // Only as many infiltration columns as iInf implies are copied, matching
                        // the fields declared above.
                        if (iSC > -1)
                        {
                            if (iInf == 1)
                            {
                                sr[18] = inp.TokensTable[ksInfiltration][iSC, 1];
                                sr[19] = inp.TokensTable[ksInfiltration][iSC, 2];
                                sr[20] = inp.TokensTable[ksInfiltration][iSC, 3];
                                sr[21] = inp.TokensTable[ksInfiltration][iSC, 4];
                                sr[22] = inp.TokensTable[ksInfiltration][iSC, 5];
                            }
                            else if (iInf == 2)
                            {
                                sr[18] = inp.TokensTable[ksInfiltration][iSC, 1];
                                sr[19] = inp.TokensTable[ksInfiltration][iSC, 2];
                                sr[20] = inp.TokensTable[ksInfiltration][iSC, 3];
                            }
                            else if (iInf == 3)
                            {
                                sr[18] = inp.TokensTable[ksInfiltration][iSC, 1];
                                sr[19] = inp.TokensTable[ksInfiltration][iSC, 2];
                                sr[20] = inp.TokensTable[ksInfiltration][iSC, 3];
                            }
                        }
                        //- default values for sub-catchment properties taken from the .rpt file
                        if (okH1i)
                        {
                            // Linear scan of the report table, comparing each row's first token
                            // with the name (ordinal, case-sensitive). The loop stops one past the
                            // matching row, hence iDSC - 1 below. Searching Y in rows X, Y, Z:
                            // after Y is read, iDSC = 2, the loop stops, and values come from row
                            // 1.
                            string sDSC = "";
                            int iDSC = 0;
                            while (!sDSC.Equals(sr[0]) && iDSC < rpt.TokensTableDesc[iH1].Length)
                            {
                                sDSC = rpt.TokensTableDesc[iH1][iDSC][0];
                                iDSC++;
                            }
                            // If the scan reached the end without a match, sDSC is cleared so the
                            // result fields stay empty. A match on the last row also ends with
                            // iDSC equal to Length, but the equality test keeps it.
                            sDSC = (iDSC == rpt.TokensTableDesc[iH1].Length && !sDSC.Equals(sr[0])) ? "" : sDSC;
                            for (int i = 0; i < _nMaxFreeS; i++)
                            {
                                // Tokens 1 through _nMaxFreeS of the matched row are the result
                                // values; token 0 is the name.
                                sr[dvi[i]] = (sDSC.Equals("")) ? "" : rpt.TokensTableDesc[iH1][iDSC - 1][i + 1];
                            }
                        }
                        // Without full functionality, a record is written only while nsSC is below
                        // _nMaxFreeS. Later polygons are still parsed but not added, and the flag
                        // triggers a single message after the loop.
                        if (_currentRegistration.OkFullFunctionality || nsSC < _nMaxFreeS)
                        {
                            // Each record is written as a single-part polygon made from this run's
                            // vertices.
                            var parts = new List<PointD[]>();
                            parts.Add(points);
                            ReadOnlyCollection<PointD[]> _points = new ReadOnlyCollection<PointD[]>(parts);
                            shapeFileWriter.AddRecord(_points, sr);
                            nsSC++;
                        }
                        else
                        {
                            ShowMessageInMemory = true;
                        }
                    }
                    // nsSC counts only the records actually written, so the log and status show
                    // the trial-limited number.
                    _logfile.WriteLine("Shape file " + sRootShp + ".shp created successfully with " + nsSC.ToString("0") + " sub-catchments.");
                    toolStripStatusLabel1.Text = "Shape file created with " + nsSC.ToString("0") + " sub-catchments.";
                    if (ShowMessageInMemory)
                    {
                        MessageBox.Show("Only the first " + _nMaxFreeS.ToString("0") + " sub-catchments were included in the shape file.", "Trial version notification", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ice)
                {
                    // Any exception is caught here. ok becomes false, and the writer is closed at
                    // the end of the method.
                    _logfile.WriteLine(ice.Message);
                    _logfile.WriteLine("Shape file creation failed for " + sRootShp + ".shp");
                    toolStripStatusLabel1.Text = "Shape file creation failed.";
                    ok = false;
                }
            }
            else
            {
                // With no [Polygons] table no records are written, and the writer opened above is
                // still closed below.
                toolStripStatusLabel1.Text = "Shape file " + sRootShp + ".shp NOT created";
                _logfile.WriteLine("Warning: [Polygons] table is empty => " + toolStripStatusLabel1.Text);
                ok = false;
            }
            if (shapeFileWriter != null) shapeFileWriter.Close();
            return ok;
        }

        private void checkBox_SWMM_CheckedChanged(object sender, EventArgs e)
        {
            // When the box is checked, the infiltration combo is set from the input file: 1 to 3
            // map to indices 0 to 2, and 0 leaves the selection unchanged.
            if (checkBox_SWMM.Checked)
            {
                int indxInf = GetInfiltrationOption();
                if (indxInf > 0) comboBox_InfiltOption.SelectedIndex = indxInf - 1;
            }
        }

        /// <summary>
        /// Re-reads the input file named by the selected path and the name box into inpFile,
        /// replacing its sPath and sFileName. Returns 1 for HORTON, 2 for GREEN_AMPT, 3 for
        /// CURVE_NUMBER, and 0 otherwise. MODIFIED_HORTON and MODIFIED_GREEN_AMPT return 0 here,
        /// whereas the shapefile writer maps them to Horton and Green-Ampt.
        /// </summary>
        private int GetInfiltrationOption()
        {
            int indxInfiltOption = 0;
            // Expects a path selected in comboBox_InpPath; a SelectedIndex of -1 makes the Items
            // indexer throw ArgumentOutOfRangeException.
            string sInpPath = comboBox_InpPath.Items[comboBox_InpPath.SelectedIndex].ToString();
            inpFile.GuessVersion(sInpPath, textBox_InpName.Text, out string sWarnings);
            inpFile.sPath = comboBox_InpPath.Items[comboBox_InpPath.SelectedIndex].ToString();
            inpFile.sFileName = textBox_InpName.Text;
            inpFile.Read();
            int kOption = inpFile.get_ktokens("[OPTIONS]");
            if (kOption > -1)
            {
                int iInf = inpFile.get_krow1(kOption, 0, "INFILTRATION");
                if (iInf > -1)
                {
                    if (inpFile.TokensTable[kOption][iInf, 1].Equals("HORTON", StringComparison.OrdinalIgnoreCase)) indxInfiltOption = 1;
                    else if (inpFile.TokensTable[kOption][iInf, 1].Equals("GREEN_AMPT", StringComparison.OrdinalIgnoreCase)) indxInfiltOption = 2;
                    else if (inpFile.TokensTable[kOption][iInf, 1].Equals("CURVE_NUMBER", StringComparison.OrdinalIgnoreCase)) indxInfiltOption = 3;
                }
            }
            return indxInfiltOption;
        }

        private void button_ShpNodesFile_Click(object sender, EventArgs e)
        {
            // _okChanging stays true for the whole handler and is reset just before it returns.
            _okChanging = true;
            // The initial folder is the path selected in the combo. Otherwise FilePath[5] is used,
            // but only when the dialog has no folder set yet.
            if (comboBox_ShpNodesPath.SelectedIndex >= 0 && comboBox_ShpNodesPath.Items.Count > 0)
            {
                openFileDialog_ShpFile.InitialDirectory = comboBox_ShpNodesPath.Items[comboBox_ShpNodesPath.SelectedIndex].ToString();
            }
            else if (openFileDialog_ShpFile.InitialDirectory.Length == 0 && _currentRegistration.FilePath[5] != null)
            {
                openFileDialog_ShpFile.InitialDirectory = _currentRegistration.FilePath[5];
            }
            // Preselects the current node file name, or the *.shp pattern when the box is empty.
            openFileDialog_ShpFile.FileName = (textBox_ShpNodesName.Text.Length > 0) ? textBox_ShpNodesName.Text : "*.shp";
            toolStripStatusLabel1.Text = "Opening file ...";
            _logfile.WriteLine("Opening " + groupBox_ShpNodes.Text + " ...");
            openFileDialog_ShpFile.Title = groupBox_ShpNodes.Text;
            openFileDialog_ShpFile.DefaultExt = ".shp";
            openFileDialog_ShpFile.Filter = "Shape files|*.shp|All files|*.*";
            DialogResult dT = openFileDialog_ShpFile.ShowDialog();
            if (dT != DialogResult.Cancel)
            {
                string fn = Path.GetFileName(openFileDialog_ShpFile.FileName);
                string fp = Path.GetDirectoryName(openFileDialog_ShpFile.FileName);
                // Only point, point-M and point-Z shapefiles are accepted as node input; any other
                // type shows an error and changes nothing.
                ShapeType[] shpTypes = new ShapeType[3]{ShapeType.Point, ShapeType.PointM, ShapeType.PointZ };
                if (CheckShapeType(fp, fn, shpTypes))
                {
                    textBox_ShpNodesName.Text = fn;
                    // On success the folder is stored in FilePath[2], the path combo and node
                    // combos are refreshed, and node use is switched on.
                    _currentRegistration.FilePath[2] = fp;
                    updateComboBox_Path(fp, 1);
                    PopulateComboBoxesNodes();
                    checkBox_Nodes.Checked = true;
                }
                else
                {
                    MessageBox.Show("Shape file is of type " + GetShapeType(fp, fn) + "." + Environment.NewLine + "Only shape files of types '" + 
                        shpTypes[0] + "', '" + shpTypes[1] + "' and '" + shpTypes[2] + "'  can be used for nodes.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                _logfile.WriteLine("Canceled. Input " + groupBox_ShpNodes.Text + " not read.");
                // On cancel the N12 combo handler runs with null sender and arguments, so that
                // handler must accept nulls.
                comboBox_N12_SelectedIndexChanged(null, null);
            }
            // The status text is cleared whether the dialog was accepted or cancelled.
            toolStripStatusLabel1.Text = "";
            _okChanging = false;
            return;
        }
    }
}
