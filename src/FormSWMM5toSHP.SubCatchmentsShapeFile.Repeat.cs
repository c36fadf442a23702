/*
 * Exports the subcatchments of a parsed input model to a polygon shapefile and handles the form
 * events for choosing node, link and subcatchment shapefiles. In the export, the [OPTIONS]
 * infiltration method fixes the attribute layout. Runs of [Polygons] rows with the same name each
 * become one polygon record, and matching rows in [TAGS], [SUBCATCHMENTS], [SUBAREAS],
 * [INFILTRATION] and an optional report fill its attributes. The file-picker handlers share one
 * open-file dialog, hold _okChanging true while they run, and check the shape type before storing
 * the folder. The combo-box handlers then enable checkboxes, which decide through CheckSWMMcreate
 * whether the create button is enabled.
 */
namespace EvnoMex
{
using EGIS.ShapeFileLib;
using System;
using System.Globalization;
using System.Drawing;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

    public partial class FormSWMM5toSHP : System.Windows.Forms.Form
    {
        /// <summary>
        /// Splits the points into parallel X and Y arrays and builds a PolylineL from them with the
        /// constant 1e-06 as its third argument. An empty array gives two empty arrays, and a null
        /// array throws at Length.
        /// </summary>
        PolylineL convert2Polyline(PointD[] pD)
        {
                int nSize = pD.Length;
                double[] X = new double[nSize];
                double[] Y = new double[nSize];
                for (int j0 = 0; j0 < nSize; j0++)
                {
                    X[j0] = pD[j0].X;
                    Y[j0] = pD[j0].Y;
                }
                return new PolylineL(X, Y, 1e-06);
        }

        // Create sub-catchments shape file
        bool create_SubCatchmentsShapeFile(SWMM5INP inp, string sRootShp, SWMM5RPT rpt)
        {
            // The result stays true unless a coordinate fails to parse, the [Polygons] table is
            // null or the record loop throws. The caller gets false in each of those cases.
            bool ok = true;
            // The report is optional. A null rpt means no summary fields are added and nothing is
            // looked up in a report.
            bool okRPT = (rpt != null);
            bool okSumm = false;
            // nSummaryTable holds the report table index, or -1. iSummaryTCols maps each of the
            // eight report columns to the dbf field index that receives it.
            int nSummaryTable = -1;
            int[] iSummaryTCols = new int[8];
            // Set when at least one polygon is skipped because of the record limit, so the notice
            // is shown once after the loop.
            bool okWarn = false;

            // Called before any section lookup; its effect is not shown here.
            _currentRegistration.VerifyCodeInFile();

            // Indexing
            int ntO = inp.get_ktokens("[OPTIONS]");
            // Each section index is used with TokensTable, TokensRow and TokensColWidthR
            // throughout, so these six lookups must run before any field or row access.
            int ntS = inp.get_ktokens("[SUBCATCHMENTS]");
            int ntT = inp.get_ktokens("[TAGS]");
            int ntG = inp.get_ktokens("[SUBAREAS]");
            int ntI = inp.get_ktokens("[INFILTRATION]");
            int ntP = inp.get_ktokens("[Polygons]");

            // Infiltration Option and Fields
            int iInfiltOption = 1;
            int nInfiltFields = 0;
            // Returns the row whose column 0 is INFILTRATION, or -1 when the option line is
            // absent. That -1 case is tested first so that column 1 is only read when the row
            // exists.
            int jInfilt = inp.get_krow1(ntO, 0, "INFILTRATION");
            // A missing INFILTRATION option is treated as Horton, and the modified variants map to
            // their base method. Any other value leaves Horton's option 1 with nInfiltFields 0, so the
            // code below writes Horton fields past the end of the array.
            if (jInfilt == -1 || inp.TokensTable[ntO][jInfilt, 1].Equals("HORTON", StringComparison.OrdinalIgnoreCase) || inp.TokensTable[ntO][jInfilt, 1].Equals("MODIFIED_HORTON", StringComparison.OrdinalIgnoreCase))
            {
                // Horton uses five parameters from [INFILTRATION] columns 1 to 5, which become
                // fields 18 to 22.
                iInfiltOption = 1;
                nInfiltFields = 5;
            }
            else if (inp.TokensTable[ntO][jInfilt, 1].Equals("GREEN_AMPT", StringComparison.OrdinalIgnoreCase) || inp.TokensTable[ntO][jInfilt, 1].Equals("MODIFIED_GREEN_AMPT", StringComparison.OrdinalIgnoreCase))
            {
                // Green-Ampt uses three parameters from columns 1 to 3, which become fields 18 to
                // 20.
                iInfiltOption = 2;
                nInfiltFields = 3;
            }
            else if (inp.TokensTable[ntO][jInfilt, 1].Equals("CURVE_NUMBER", StringComparison.OrdinalIgnoreCase))
            {
                // The curve number method also uses three parameters from columns 1 to 3.
                iInfiltOption = 3;
                nInfiltFields = 3;
            }

            // *** Fields for a Polygon Shape file
            ShapeType nSHP_POLYGON = ShapeType.Polygon;
            // There are 18 fixed fields (indices 0 to 17), followed by nInfiltFields infiltration fields
            // and then, optionally, 8 report fields. Example: Green-Ampt with a report gives
            // 18+3+8 = 29.
            int nFields = 18+nInfiltFields;
            // The report fields are only added when the report really contains the summary table.
            // With a report but no table, the file has the same layout as with no report.
            if (okRPT)
            {
                // Array.IndexOf needs an exact, case-sensitive match on the heading text.
                nSummaryTable = Array.IndexOf(rpt.TokensH1, "Subcatchment Runoff Summary");
                if (nSummaryTable != -1)
                {
                    okSumm = true;
                    nFields += iSummaryTCols.Length;
                    iSummaryTCols = new int[8];
                }
            }
            // The fixed fields take their lengths from TokensColWidthR of the section their value
            // is copied from. Name, Raingage through SnowPack come from [SUBCATCHMENTS] columns 0
            // to 8, Tag from [TAGS] column 2, and N_Imperv through PctRouted from [SUBAREAS]
            // columns 1 to 7.
            DbfFieldDesc[] fields = new DbfFieldDesc[nFields];
            fields[0].FieldName = "Name"; // Name
            fields[0].FieldType = DbfFieldType.Character;
            fields[0].FieldLength = inp.TokensColWidthR[ntS][0];
            fields[1].FieldName = "Tag"; // Tag
            fields[1].FieldType = DbfFieldType.Character;
            fields[1].FieldLength = inp.TokensColWidthR[ntT][2];
            // dBase field names hold at most ten characters, hence the shortened name. Its length
            // is the separate description width, since the text is assembled from description
            // pieces rather than a table column.
            fields[2].FieldName = "Descriptio"; // Description
            fields[2].FieldType = DbfFieldType.Character;
            fields[2].FieldLength = inp.TokensColWidthDesc;
            fields[3].FieldName = "Raingage"; // Rain Gage
            fields[3].FieldType = DbfFieldType.Character;
            fields[3].FieldLength = inp.TokensColWidthR[ntS][1];
            fields[4].FieldName = "Outlet";  // Outlet Node
            fields[4].FieldType = DbfFieldType.Character;
            fields[4].FieldLength = inp.TokensColWidthR[ntS][2];
            fields[5].FieldName = "TotalArea"; // Total Area
            fields[5].FieldType = DbfFieldType.FloatingPoint;
            fields[5].FieldLength = inp.TokensColWidthR[ntS][3];
            fields[6].FieldName = "PcntImperv"; // Percent Impervious
            fields[6].FieldType = DbfFieldType.FloatingPoint;
            fields[6].FieldLength = inp.TokensColWidthR[ntS][4];
            fields[7].FieldName = "Width"; // Width
            fields[7].FieldType = DbfFieldType.FloatingPoint;
            fields[7].FieldLength = inp.TokensColWidthR[ntS][5];
            fields[8].FieldName = "PcntSlope"; // Percent Slope
            fields[8].FieldType = DbfFieldType.FloatingPoint;
            fields[8].FieldLength = inp.TokensColWidthR[ntS][6];
            fields[9].FieldName = "CurbLength"; // Curb Length
            fields[9].FieldType = DbfFieldType.FloatingPoint;
            fields[9].FieldLength = inp.TokensColWidthR[ntS][7];
            fields[10].FieldName = "SnowPack"; // Snow Pack
            fields[10].FieldType = DbfFieldType.Character;
            fields[10].FieldLength = inp.TokensColWidthR[ntS][8];
            fields[11].FieldName = "N_Imperv"; // Mannings N for Impervious Area
            fields[11].FieldType = DbfFieldType.FloatingPoint;
            fields[11].FieldLength = inp.TokensColWidthR[ntG][1];
            fields[12].FieldName = "N_Perv"; //Mannings N for Pervious Area
            fields[12].FieldType = DbfFieldType.FloatingPoint;
            fields[12].FieldLength = inp.TokensColWidthR[ntG][2];
            fields[13].FieldName = "S_Imperv"; // Depression Storage for Impervious Area
            fields[13].FieldType = DbfFieldType.FloatingPoint;
            fields[13].FieldLength = inp.TokensColWidthR[ntG][3];
            fields[14].FieldName = "S_Perv"; // Depression Storage for Pervious Area
            fields[14].FieldType = DbfFieldType.FloatingPoint;
            fields[14].FieldLength = inp.TokensColWidthR[ntG][4];
            fields[15].FieldName = "PctZero"; // Percent of Impervious Area with No Depression Storage
            fields[15].FieldType = DbfFieldType.Character;
            fields[15].FieldLength = inp.TokensColWidthR[ntG][5];
            fields[16].FieldName = "RouteTo"; // Route To ('OUTLET', 'IMPERVIOUS' or 'PERVIOUS')
            fields[16].FieldType = DbfFieldType.Character;
            fields[16].FieldLength = inp.TokensColWidthR[ntG][6];
            fields[17].FieldName = "PctRouted"; // Percent Routed (from 'IMPERVIOUS' to 'PERVIOUS')
            fields[17].FieldType = DbfFieldType.FloatingPoint;
            fields[17].FieldLength = inp.TokensColWidthR[ntG][7];
            // Each infiltration block must list the same [INFILTRATION] columns, in the same
            // order, that the record loop later copies into rowValue[18] onward. Otherwise values
            // would land under the wrong field names.
            if (iInfiltOption == 1)
            {
                fields[18].FieldName = "HoMaxRat"; // Maximum infiltration rate (HORTON)
                fields[18].FieldType = DbfFieldType.FloatingPoint;
                fields[18].FieldLength = inp.TokensColWidthR[ntI][1];
                fields[19].FieldName = "HoMinRat"; // Minimum infiltration rate (HORTON)
                fields[19].FieldType = DbfFieldType.FloatingPoint;
                fields[19].FieldLength = inp.TokensColWidthR[ntI][2];
                fields[20].FieldName = "HoDecay"; // Decay rate (1/sec)
                fields[20].FieldType = DbfFieldType.FloatingPoint;
                fields[20].FieldLength = inp.TokensColWidthR[ntI][3];
                fields[21].FieldName = "HoDryTim"; // Drying time (days)
                fields[21].FieldType = DbfFieldType.FloatingPoint;
                fields[21].FieldLength = inp.TokensColWidthR[ntI][4];
                fields[22].FieldName = "HoMaxInf"; // Maximum infiltration volume (inches, mm)
                fields[22].FieldType = DbfFieldType.FloatingPoint;
                fields[22].FieldLength = inp.TokensColWidthR[ntI][5];
            }
            else if (iInfiltOption == 2)
            {
                fields[18].FieldName = "GASuction"; // Suction head (inches, mm)
                fields[18].FieldType = DbfFieldType.FloatingPoint;
                fields[18].FieldLength = inp.TokensColWidthR[ntI][1];
                fields[19].FieldName = "GAHydCon"; // Hydraulic conductivity (in/hr, mm/hr)
                fields[19].FieldType = DbfFieldType.FloatingPoint;
                fields[19].FieldLength = inp.TokensColWidthR[ntI][2];
                fields[20].FieldName = "GAIMDmax"; // Initial moisture deficit (f)
                fields[20].FieldType = DbfFieldType.FloatingPoint;
                fields[20].FieldLength = inp.TokensColWidthR[ntI][3];
            }
            else if (iInfiltOption == 3)
            {
                fields[18].FieldName = "CNCurNum"; // Curve Number
                fields[18].FieldType = DbfFieldType.FloatingPoint;
                fields[18].FieldLength = inp.TokensColWidthR[ntI][1];
                fields[19].FieldName = "CNHydCon"; // Hydraulic conductivity (in/hr, mm/hr)
                fields[19].FieldType = DbfFieldType.FloatingPoint;
                fields[19].FieldLength = inp.TokensColWidthR[ntI][2];
                fields[20].FieldName = "CNDryTim"; // Drying time (days)
                fields[20].FieldType = DbfFieldType.FloatingPoint;
                fields[20].FieldLength = inp.TokensColWidthR[ntI][3];
            }
            // This is the first index after the infiltration fields: 18+5 = 23 for Horton, 18+3 =
            // 21 otherwise. It must agree with nInfiltFields.
            int iLastField = 0;
            if (iInfiltOption == 1)
                iLastField = 23;
            else
                iLastField = 21;
            // Each report column becomes a float field named from row 0 to 7 of the table's
            // default values. Its length is _nMaxFreeS, and it gets two decimals except the last,
            // which gets three. Example: Horton with a summary puts them at indices 23 to 30 in a
            // 31-field file.
            if (okSumm)
            {
                fields[iLastField].FieldName = rpt.TokensDefaultValues[nSummaryTable][0];
                fields[iLastField].FieldType = DbfFieldType.FloatingPoint;
                fields[iLastField].FieldLength = _nMaxFreeS;
                fields[iLastField].DecimalCount = 2;
                // Storing each position lets the record loop write the report values without
                // recomputing the offset for the infiltration method.
                iSummaryTCols[0] = iLastField;
                iLastField += 1;
                fields[iLastField].FieldName = rpt.TokensDefaultValues[nSummaryTable][1];
                fields[iLastField].FieldType = DbfFieldType.FloatingPoint;
                fields[iLastField].FieldLength = _nMaxFreeS;
                fields[iLastField].DecimalCount = 2;
                iSummaryTCols[1] = iLastField;
                iLastField += 1;
                fields[iLastField].FieldName = rpt.TokensDefaultValues[nSummaryTable][2];
                fields[iLastField].FieldType = DbfFieldType.FloatingPoint;
                fields[iLastField].FieldLength = _nMaxFreeS;
                fields[iLastField].DecimalCount = 2;
                iSummaryTCols[2] = iLastField;
                iLastField += 1;
                fields[iLastField].FieldName = rpt.TokensDefaultValues[nSummaryTable][3];
                fields[iLastField].FieldType = DbfFieldType.FloatingPoint;
                fields[iLastField].FieldLength = _nMaxFreeS;
                fields[iLastField].DecimalCount = 2;
                iSummaryTCols[3] = iLastField;
                iLastField += 1;
                fields[iLastField].FieldName = rpt.TokensDefaultValues[nSummaryTable][4];
                fields[iLastField].FieldType = DbfFieldType.FloatingPoint;
                fields[iLastField].FieldLength = _nMaxFreeS;
                fields[iLastField].DecimalCount = 2;
                iSummaryTCols[4] = iLastField;
                iLastField += 1;
                fields[iLastField].FieldName = rpt.TokensDefaultValues[nSummaryTable][5];
                fields[iLastField].FieldType = DbfFieldType.FloatingPoint;
                fields[iLastField].FieldLength = _nMaxFreeS;
                fields[iLastField].DecimalCount = 2;
                iSummaryTCols[5] = iLastField;
                iLastField += 1;
                fields[iLastField].FieldName = rpt.TokensDefaultValues[nSummaryTable][6];
                fields[iLastField].FieldType = DbfFieldType.FloatingPoint;
                fields[iLastField].FieldLength = _nMaxFreeS;
                fields[iLastField].DecimalCount = 2;
                iSummaryTCols[6] = iLastField;
                iLastField += 1;
                fields[iLastField].FieldName = rpt.TokensDefaultValues[nSummaryTable][7];
                fields[iLastField].FieldType = DbfFieldType.FloatingPoint;
                fields[iLastField].FieldLength = _nMaxFreeS;
                fields[iLastField].DecimalCount = 3;
                iSummaryTCols[7] = iLastField;
                iLastField += 1;
            }

            // shape file
            ShapeFileWriter writer = ShapeFileWriter.CreateWriter(inp.sPath, sRootShp, nSHP_POLYGON, fields);

            // Without a [Polygons] section there is no geometry, so the else branch reports
            // failure and no records are added.
            if (inp.TokensTable[ntP] != null)
            {
                // Count Polygons
                int numberOfPolygons = 0;
                string polygonName = "";
                // A polygon is a run of consecutive rows whose name in column 0 differs from the
                // row before, compared case-insensitively. Example: names A, A, B, B, B, A give
                // three polygons, because the second A run is counted separately.
                for (int j0 = 0; j0 < inp.TokensRow[ntP]; j0++)
                {
                    if (!inp.TokensTable[ntP][j0, 0].Equals(polygonName, StringComparison.OrdinalIgnoreCase))
                    {
                        numberOfPolygons += 1;
                        polygonName = inp.TokensTable[ntP][j0, 0];
                    }
                }

                // Create array with number of points in each Polygon
                int[] numberOfPoints = new int[numberOfPolygons];
                // A second pass records each run's length in numberOfPoints, in the same order as
                // the first pass counted the runs. For the example A, A, B, B, B, A this gives [2,
                // 3, 1].
                polygonName = "";
                int pC = -1;
                int pointCount = 0;
                for (int j0 = 0; j0 < inp.TokensRow[ntP]; j0++)
                {
                    if (!inp.TokensTable[ntP][j0, 0].Equals(polygonName, StringComparison.OrdinalIgnoreCase))
                    {
                        if (pC > -1)
                        {
                            // When a new name begins, the finished run's count is stored under the
                            // previous polygon index before the counter resets.
                            numberOfPoints[pC] = pointCount;
                        }
                        pointCount = 0;
                        pC += 1;
                        polygonName = inp.TokensTable[ntP][j0, 0];
                    }
                    pointCount += 1;
                }
                // The last run has no following name change to close it, so its count is stored
                // after the loop.
                if (pC > -1 && pointCount > 0)
                {
                    numberOfPoints[pC] = pointCount;
                }

                // Add Polygons:
                string[] rowValue = new string[nFields];
                // Counts records actually written. It drives the record limit and the counts in
                // the log and status text.
                int nFreeShapes = 0;
                try
                {
                    // rP is the first [Polygons] row of the current polygon. It advances by that
                    // polygon's point count, so the rows are consumed in exactly the order the two
                    // counting passes saw them.
                    int rP = 0;
                    pC = 0;
                    for (; pC < numberOfPolygons; pC++)
                    {
                        // Initialize variables for new polygon
                        int rC = 0;
                        // Every slot is reset to an empty string so that, when a section has no
                        // row for this name, values from the previous polygon do not carry over.
                        while (rC < nFields)
                        {
                            rowValue[rC] = "";
                            rC += 1;
                        }

                        // Polygon points
                        int j = 0;
                        // The array is sized to the run length, so every row in the run fills
                        // exactly one point.
                        PointD[] coords = new PointD[numberOfPoints[pC]];
                        pointCount = 0;
                        int j0 = rP;
                        for (; j0 < (rP + numberOfPoints[pC]); j0++)
                        {
                            double x, y;
                            // Coordinates are parsed with the invariant culture, so "1.5" parses
                            // and "1,5" does not. Parsed values are shifted by offsetX and
                            // offsetY.
                            if (double.TryParse(inp.TokensTable[ntP][j0, 1], NumberStyles.Float, CultureInfo.InvariantCulture, out x))
                            {
                                coords[pointCount].X = x + offsetX;
                            }
                            else
                            {
                                this.toolStripStatusLabel1.Text = "Shape file " + sRootShp + ".shp NOT created completely";
                                _logfile.WriteLine("Warning: Coordinates could not be parsed from text array (label,x,y)= (" + inp.TokensTable[ntP][j0, 0] + "," + inp.TokensTable[ntP][j0, 1] + "," + inp.TokensTable[ntP][j0, 2] + ")");
                                // One unreadable coordinate ends the whole export. The method
                                // closes the writer and returns false at once, skipping the
                                // summary log lines.
                                ok = false;
                                if (writer != null)
                                    writer.Close();
                                return ok;
                            }
                            if (double.TryParse(inp.TokensTable[ntP][j0, 2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                            {
                                coords[pointCount].Y = y + offsetY;
                            }
                            else
                            {
                                this.toolStripStatusLabel1.Text = "Shape file " + sRootShp + ".shp NOT created completely";
                                _logfile.WriteLine("Warning: Coordinates could not be parsed from text array (label,x,y)= (" + inp.TokensTable[ntP][j0, 0] + "," + inp.TokensTable[ntP][j0, 1] + "," + inp.TokensTable[ntP][j0, 2] + ")");
                                ok = false;
                                if (writer != null)
                                    writer.Close();
                                return ok;
                            }
                            pointCount += 1;
                        }

                        // ID
                        polygonName = inp.TokensTable[ntP][rP, 0];
                        // The record name is taken from the first row of the run. rP is then moved
                        // past the run.
                        rowValue[0] = polygonName;
                        rP += numberOfPoints[pC];

                        // Tag and Description
                        j = inp.get_krow2(ntT, 0, "Subcatch", 1, rowValue[0]);
                        // The [TAGS] row is found with get_krow2 using "Subcatch" in column 0 and
                        // the name in column 1. When no row is found, the result is -1 and the tag
                        // stays empty.
                        if (j > -1)
                            rowValue[1] = inp.TokensTable[ntT][j, 2];

                        // Raingage, Outlet, TotalArea, PcntImperv, Width, PcntSlope, CurbLength, SnowPack, N_Imperv etc.
                        j = inp.get_krow1(ntS, 0, polygonName);
                        // Columns 1 to 8 of the matching [SUBCATCHMENTS] row go, in order, to
                        // fields 3 to 10. A polygon with no [SUBCATCHMENTS] row keeps those fields
                        // and its description empty.
                        if (j > -1)
                        {
                            rowValue[3] = inp.TokensTable[ntS][j, 1];
                            rowValue[4] = inp.TokensTable[ntS][j, 2];
                            rowValue[5] = inp.TokensTable[ntS][j, 3];
                            rowValue[6] = inp.TokensTable[ntS][j, 4];
                            rowValue[7] = inp.TokensTable[ntS][j, 5];
                            rowValue[8] = inp.TokensTable[ntS][j, 6];
                            rowValue[9] = inp.TokensTable[ntS][j, 7];
                            rowValue[10] = inp.TokensTable[ntS][j, 8];
                            // The description pieces are joined with the first character of the
                            // first piece dropped and the later pieces appended unchanged.
                            // Example: pieces "abc" and "de" give "bcde".
                            if (inp.TokensTableDesc[ntS][j] != null)
                            {
                                j0 = 0;
                                for (; j0 < inp.TokensTableDesc[ntS][j].Length; j0 += 1)
                                {
                                    if (j0 == 0)
                                    {
                                        // Substring(1) throws if the first description piece is
                                        // empty; the catch below then ends the export.
                                        rowValue[2] = (rowValue[2] + inp.TokensTableDesc[ntS][j][j0].Substring(1));
                                    }
                                    else
                                    {
                                        rowValue[2] = (rowValue[2] + inp.TokensTableDesc[ntS][j][j0]);
                                    }
                                }
                            }
                        }
                        // Columns 1 to 7 of the [SUBAREAS] row go to fields 11 to 17.
                        int jSubAreas = inp.get_krow1(ntG, 0, polygonName);
                        if (jSubAreas > -1)
                        {
                            rowValue[11] = inp.TokensTable[ntG][jSubAreas, 1];
                            rowValue[12] = inp.TokensTable[ntG][jSubAreas, 2];
                            rowValue[13] = inp.TokensTable[ntG][jSubAreas, 3];
                            rowValue[14] = inp.TokensTable[ntG][jSubAreas, 4];
                            rowValue[15] = inp.TokensTable[ntG][jSubAreas, 5];
                            rowValue[16] = inp.TokensTable[ntG][jSubAreas, 6];
                            rowValue[17] = inp.TokensTable[ntG][jSubAreas, 7];
                        }
                        // The copied columns match the field block chosen earlier for the same
                        // method: five values for Horton, three for the other two.
                        int jInfiltration = inp.get_krow1(ntI, 0, polygonName);
                        if (jInfiltration > -1)
                        {
                            if (iInfiltOption == 1)
                            {
                                rowValue[18] = inp.TokensTable[ntI][jInfiltration, 1];
                                rowValue[19] = inp.TokensTable[ntI][jInfiltration, 2];
                                rowValue[20] = inp.TokensTable[ntI][jInfiltration, 3];
                                rowValue[21] = inp.TokensTable[ntI][jInfiltration, 4];
                                rowValue[22] = inp.TokensTable[ntI][jInfiltration, 5];
                            }
                            else if (iInfiltOption == 2)
                            {
                                rowValue[18] = inp.TokensTable[ntI][jInfiltration, 1];
                                rowValue[19] = inp.TokensTable[ntI][jInfiltration, 2];
                                rowValue[20] = inp.TokensTable[ntI][jInfiltration, 3];
                            }
                            else if (iInfiltOption == 3)
                            {
                                rowValue[18] = inp.TokensTable[ntI][jInfiltration, 1];
                                rowValue[19] = inp.TokensTable[ntI][jInfiltration, 2];
                                rowValue[20] = inp.TokensTable[ntI][jInfiltration, 3];
                            }
                        }

                        // Report summary
                        if (okSumm)
                        {
                            // Scans the report rows in order until column 0 equals the name
                            // (case-sensitive, unlike the polygon grouping) or the rows run out.
                            // Example: rows S1, S2, S3 and name S2 stop with k0 = 2, so row k0 - 1
                            // = 1 is used.
                            string token = "";
                            int k0 = 0;
                            while (!token.Equals(rowValue[0]) && k0 < rpt.TokensTableDesc[nSummaryTable].Length)
                            {
                                token = rpt.TokensTableDesc[nSummaryTable][k0][0];
                                k0 += 1;
                            }
                            // When the scan ends without a match, token is cleared so that all
                            // eight report fields stay empty rather than taking the last row's
                            // values. An empty table leaves token empty the same way.
                            if (k0 == rpt.TokensTableDesc[nSummaryTable].Length && !(token.Equals(rowValue[0])))
                                token = "";
                            for (int i0 = 0; i0 < 8; i0++)
                            {
                                // Report columns 1 to 8 of the matched row go to the fields
                                // recorded in iSummaryTCols.
                                rowValue[iSummaryTCols[i0]] = token.Equals("") ? "" : rpt.TokensTableDesc[nSummaryTable][k0 - 1][i0 + 1];
                            }
                        }

                        // Write record
                        if (_currentRegistration.OkFullFunctionality || nFreeShapes < _nMaxFreeS)
                        {
                            // Each subcatchment is written as a one-part polygon whose only ring
                            // is the coords array, together with the attribute strings in field
                            // order.
                            List<PointD[]> part = new List<PointD[]>();
                            part.Add(coords);
                            ReadOnlyCollection<PointD[]> partsCollection = new ReadOnlyCollection<PointD[]>(part);
                            writer.AddRecord(partsCollection, rowValue);
                            nFreeShapes++;
                        }
                        else
                        {
                            // Without full functionality, only the first _nMaxFreeS polygons are
                            // written. Later ones are read and filled but not added.
                            okWarn = true;
                        }
                    }
                    // The count reported is the number of records written, which can be lower than
                    // the number of polygons found.
                    _logfile.WriteLine("Shape file " + sRootShp + ".shp created successfully with " + nFreeShapes.ToString("0") + " sub-catchments.");
                    this.toolStripStatusLabel1.Text = "Shape file created with " + nFreeShapes.ToString("0") + " sub-catchments.";
                    if (okWarn)
                    {
                        MessageBox.Show("Only the first " + _nMaxFreeS.ToString("0") + " sub-catchments were included in the shape file.", "Trial version notification", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception eX)
                {
                    // Any exception in the record loop, including one from the writer or the
                    // description substring, is logged and turns the result to false. The writer
                    // is still closed below.
                    _logfile.WriteLine(eX.Message);
                    _logfile.WriteLine("Shape file creation failed for " + sRootShp + ".shp");
                    this.toolStripStatusLabel1.Text = "Shape file creation failed.";
                    ok = false;
                }
            }
            else
            {
                // Reached only when the [Polygons] table is null.
                this.toolStripStatusLabel1.Text = "Shape file " + sRootShp + ".shp NOT created";
                _logfile.WriteLine("Warning: [Polygons] table is empty => " + this.toolStripStatusLabel1.Text);
                ok = false;
            }
            // Closes the writer on every path that reaches the end of the method. The two early
            // returns close it themselves.
            if (writer != null)
                writer.Close();
            return ok;
        }

        /// <summary>
        /// Checking the box reads the selected input file and preselects the matching infiltration
        /// method in the combo box (option 1 is index 0). An option of 0 leaves the current
        /// selection unchanged.
        /// </summary>
        private void checkBox_SWMM_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_SWMM.Checked)
            {
                int iInfiltOption = GetInfiltrationOption();
                if (iInfiltOption > 0)
                    comboBox_InfiltOption.SelectedIndex = iInfiltOption - 1;
            }
        }

        private int GetInfiltrationOption()
        {
            // Returns 1, 2 or 3 for HORTON, GREEN_AMPT or CURVE_NUMBER, and 0 otherwise. Unlike
            // the export, the MODIFIED_ variants give 0 here, as does a missing section or option
            // row.
            int iInfiltOption = 0;
            // Get info on INF file
            string fPath = comboBox_InpPath.Items[comboBox_InpPath.SelectedIndex].ToString();
            string sWarnings;
            // The version is guessed before the path and name are set on inpFile, then the whole
            // file is read again on every call. The warnings text is not used.
            inpFile.GuessVersion(fPath, textBox_InpName.Text, out sWarnings);
            inpFile.sPath = comboBox_InpPath.Items[comboBox_InpPath.SelectedIndex].ToString();
            inpFile.sFileName = textBox_InpName.Text;
            inpFile.Read();
            int ntO = inpFile.get_ktokens("[OPTIONS]");
            // Get infiltration option
            if (ntO > -1)
            {
                int j = inpFile.get_krow1(ntO, 0, "INFILTRATION");
                if (j > -1)
                {
                    if (inpFile.TokensTable[ntO][j, 1].Equals("HORTON", StringComparison.OrdinalIgnoreCase))
                        iInfiltOption = 1;
                    else if (inpFile.TokensTable[ntO][j, 1].Equals("GREEN_AMPT", StringComparison.OrdinalIgnoreCase))
                        iInfiltOption = 2;
                    else if (inpFile.TokensTable[ntO][j, 1].Equals("CURVE_NUMBER", StringComparison.OrdinalIgnoreCase))
                        iInfiltOption = 3;
                }
            }
            return iInfiltOption;
        }
        
        private void button_ShpNodesFile_Click(object sender, EventArgs e)
        {
            // Held true for the whole handler and cleared at its end, whichever branch runs.
            _okChanging = true;
            // The dialog starts in the folder selected in the path combo box. Only when none is
            // selected and the dialog has no folder yet does it fall back to the stored
            // FilePath[5].
            if (this.comboBox_ShpNodesPath.SelectedIndex >= 0 && this.comboBox_ShpNodesPath.Items.Count > 0)
            {
                openFileDialog_ShpFile.InitialDirectory = comboBox_ShpNodesPath.Items[comboBox_ShpNodesPath.SelectedIndex].ToString();
            }
            else if (openFileDialog_ShpFile.InitialDirectory.Length == 0 && _currentRegistration.FilePath[5] != null)
            {
                openFileDialog_ShpFile.InitialDirectory = _currentRegistration.FilePath[5];
            }
            // The current name is preselected if there is one; otherwise the "*.shp" pattern is
            // shown.
            openFileDialog_ShpFile.FileName = textBox_ShpNodesName.Text.Length > 0 ? textBox_ShpNodesName.Text : "*.shp";
            this.toolStripStatusLabel1.Text = "Opening file ...";
            _logfile.WriteLine("Opening " + groupBox_ShpNodes.Text + " ...");

            openFileDialog_ShpFile.Title = groupBox_ShpNodes.Text;
            openFileDialog_ShpFile.DefaultExt = ".shp";
            openFileDialog_ShpFile.Filter = "Shape files|*.shp|All files|*.*";
            // Any dialog result other than Cancel is treated as a chosen file.
            if (openFileDialog_ShpFile.ShowDialog() != DialogResult.Cancel)
            {
                string sFileName = System.IO.Path.GetFileName(openFileDialog_ShpFile.FileName);
                string sLoadPath = System.IO.Path.GetDirectoryName(openFileDialog_ShpFile.FileName);

                ShapeType[] _shapeTypes =
                        {
                            ShapeType.Point,
                            ShapeType.PointM,
                            ShapeType.PointZ
                        };

                // Only point shapefiles are accepted for nodes. On success, the folder is stored
                // in FilePath[2] and added to path slot 1, and the field combo boxes are filled
                // before the checkbox is set.
                if (CheckShapeType(sLoadPath, sFileName, _shapeTypes))
                {           
                    // only do this if we successfully read a Shape file...
                    textBox_ShpNodesName.Text = sFileName;
                    _currentRegistration.FilePath[2] = sLoadPath;
                    updateComboBox_Path(sLoadPath, 1);
                    // Populate comboBoxes
                    PopulateComboBoxesNodes();
                    checkBox_Nodes.Checked = true;
                }
                else
                {
                    // A rejected file leaves the name, stored path and checkbox as they were, and
                    // only reports the type that was found.
                    MessageBox.Show("Shape file is of type " + GetShapeType(sLoadPath, sFileName) + "." + Environment.NewLine +
                                    "Only shape files of types '" + _shapeTypes[0].ToString() + "', '" + _shapeTypes[1].ToString() + "' and '" +
                                    _shapeTypes[2].ToString() + "'  can be used for nodes.", "Error Message",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
            else
            {
                _logfile.WriteLine("Canceled. Input " + groupBox_ShpNodes.Text + " not read.");
                // On cancel, the checkbox state is recomputed from the current selection and name
                // by calling the handler directly with null arguments.
                comboBox_N12_SelectedIndexChanged(null, null);
            }
            // The status text set before the dialog is cleared on every path.
            this.toolStripStatusLabel1.Text = "";
            _okChanging = false;
        }

        /// <summary>
        /// Works like the nodes handler, but accepts polyline shapefiles and uses FilePath[3] and
        /// path slot 2.
        /// </summary>
        private void button_ShpLinksFile_Click(object sender, EventArgs e)
        {
            _okChanging = true;
            if (this.comboBox_ShpLinksPath.SelectedIndex >= 0 && this.comboBox_ShpLinksPath.Items.Count > 0)
            {
                openFileDialog_ShpFile.InitialDirectory = comboBox_ShpLinksPath.Items[comboBox_ShpLinksPath.SelectedIndex].ToString();
            }
            else if (openFileDialog_ShpFile.InitialDirectory.Length == 0 && _currentRegistration.FilePath[5] != null)
            {
                openFileDialog_ShpFile.InitialDirectory = _currentRegistration.FilePath[5];
            }
            openFileDialog_ShpFile.FileName = textBox_ShpLinksName.Text.Length > 0 ? textBox_ShpLinksName.Text : "*.shp";
            this.toolStripStatusLabel1.Text = "Opening file ...";
            _logfile.WriteLine("Opening " + groupBox_ShpLinks.Text + " ...");

            openFileDialog_ShpFile.Title = groupBox_ShpLinks.Text;
            openFileDialog_ShpFile.DefaultExt = ".shp";
            openFileDialog_ShpFile.Filter = "Shape files|*.shp|All files|*.*";
            if (openFileDialog_ShpFile.ShowDialog() != DialogResult.Cancel)
            {
                string sFileName = System.IO.Path.GetFileName(openFileDialog_ShpFile.FileName);
                string sLoadPath = System.IO.Path.GetDirectoryName(openFileDialog_ShpFile.FileName);

                ShapeType[] _shapeTypes =
                        {
                            ShapeType.PolyLine,
                            ShapeType.PolyLineM,
                            ShapeType.PolyLineZ
                        };

                // On success, the links checkbox is set after its combo boxes are filled, and a
                // rejected type leaves everything unchanged.
                if (CheckShapeType(sLoadPath, sFileName, _shapeTypes))
                {
                    // only do this if we successfully read a Shape file...
                    textBox_ShpLinksName.Text = sFileName;
                    _currentRegistration.FilePath[3] = sLoadPath;
                    updateComboBox_Path(sLoadPath, 2);

                    // Populate comboBoxes
                    PopulateComboBoxesLinks();
                    checkBox_Links.Checked = true;
                }
                else
                {   
                    MessageBox.Show("Shape file is of type " +
                                    GetShapeType(sLoadPath, sFileName) +
                                    "." + Environment.NewLine +
                                    "Only shape files of types '" + _shapeTypes[0].ToString() + "', '" + _shapeTypes[1].ToString() + "' and '" +
                                    _shapeTypes[2].ToString() + "' can be used for links.", "Error Message",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
            else
            {
                _logfile.WriteLine("Canceled. Input " + groupBox_ShpLinks.Text + " not read.");
                // Cancel re-evaluates the links checkbox through its handler.
                comboBox_L12_SelectedIndexChanged(null, null);
            }
            this.toolStripStatusLabel1.Text = "";
            _okChanging = false;
        }

        /// <summary>
        /// Works like the nodes handler for subcatchments, using FilePath[4] and path slot 3.
        /// </summary>
        private void button_ShpSubCFile_Click(object sender, EventArgs e)
        {
            _okChanging = true;
            if (this.comboBox_ShpSubCPath.SelectedIndex >= 0 && this.comboBox_ShpSubCPath.Items.Count > 0)
            {
                openFileDialog_ShpFile.InitialDirectory = comboBox_ShpSubCPath.Items[comboBox_ShpSubCPath.SelectedIndex].ToString();
            }
            else if (openFileDialog_ShpFile.InitialDirectory.Length == 0 && _currentRegistration.FilePath[5] != null)
            {
                openFileDialog_ShpFile.InitialDirectory = _currentRegistration.FilePath[5];
            }
            openFileDialog_ShpFile.FileName = textBox_ShpSubCName.Text.Length > 0 ? textBox_ShpSubCName.Text : "*.shp";
            this.toolStripStatusLabel1.Text = "Opening file ...";
            _logfile.WriteLine("Opening " + groupBox_ShpSubC.Text + " ...");

            openFileDialog_ShpFile.Title = groupBox_ShpSubC.Text;
            openFileDialog_ShpFile.DefaultExt = ".shp";
            openFileDialog_ShpFile.Filter = "Shape files|*.shp|All files|*.*";
            if (openFileDialog_ShpFile.ShowDialog() != DialogResult.Cancel)
            {
                string sFileName = System.IO.Path.GetFileName(openFileDialog_ShpFile.FileName);
                string sLoadPath = System.IO.Path.GetDirectoryName(openFileDialog_ShpFile.FileName);

                // Only Polygon and PolygonZ are accepted here; PolygonM is not in the list.
                ShapeType[] _shapeTypes =
                        {
                            ShapeType.Polygon,
                            ShapeType.PolygonZ
                        };

                if (CheckShapeType(sLoadPath, sFileName, _shapeTypes))
                {
                    // only do this if we successfully read a Shape file...
                    textBox_ShpSubCName.Text = sFileName;
                    _currentRegistration.FilePath[4] = sLoadPath;
                    updateComboBox_Path(sLoadPath, 3);


                    // Populate comboBoxes
                    PopulateComboBoxesSubC();
                    checkBox_SubC.Checked = true;
                }
                else
                {   
                    MessageBox.Show("Shape file is of type " +
                                    GetShapeType(sLoadPath, sFileName) +
                                    "." + Environment.NewLine +
                                    "Only shape files of types '" + _shapeTypes[0].ToString() + "' and '" + _shapeTypes[1].ToString() + 
                                    "' can be used for sub-catchments.", "Error Message",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
            else
            {
                _logfile.WriteLine("Canceled. Input " + groupBox_ShpSubC.Text + " not read.");
                // Cancel re-evaluates the subcatchments checkbox through its handler.
                comboBox_S12_SelectedIndexChanged(null, null);
            }
            this.toolStripStatusLabel1.Text = "";
            _okChanging = false;
        }

        private void comboBox_N12_SelectedIndexChanged(object sender, EventArgs e)
        {
			// The checkbox is enabled and checked only when an item after the first is selected
			// and a file name is present. Index 0 counts as no choice.
			bool ok = comboBox_N12.SelectedIndex > 0 && textBox_ShpNodesName.Text.Length > 0;
			checkBox_Nodes.Enabled = ok;
			checkBox_Nodes.Checked = ok;
            // ok: check create SWMM file
            CheckSWMMcreate();
        }

        private void comboBox_L12_SelectedIndexChanged(object sender, EventArgs e)
        {
			// Same rule for links: index 0 or an empty file name disables and unchecks the
			// checkbox.
			bool ok = comboBox_L12.SelectedIndex > 0 && textBox_ShpLinksName.Text.Length > 0;
			checkBox_Links.Enabled = ok;
			checkBox_Links.Checked = ok;
            // ok: check create SWMM file
            CheckSWMMcreate();
        }

        private void comboBox_S12_SelectedIndexChanged(object sender, EventArgs e)
        {
			// Same rule for subcatchments.
			bool ok = comboBox_S12.SelectedIndex > 0 && textBox_ShpSubCName.Text.Length > 0;
			checkBox_SubC.Enabled = ok;
			checkBox_SubC.Checked = ok;
            // ok: check create SWMM file
            CheckSWMMcreate();
        }

        private void CheckSWMMcreate()
        {
            // ok: check create file
            button_CreateSWMM.Enabled = checkBox_Nodes.Checked || checkBox_Links.Checked || checkBox_SubC.Checked;
        }

        private void comboBox_InfiltOption_SelectedIndexChanged(object sender, EventArgs e)
        {
			// Any change of infiltration method repopulates the subcatchment infiltration combo
			// boxes, passing null.
			PopulateComboBoxesSubCI(null);
        }

        // Check Shape type in a file
        private bool CheckShapeType(string path, string name, ShapeType shapeType)
        {
            // Opens the file, compares its shape type with the single expected type and closes it
            // again. CompareTo on an enum returns 0 only for equal values, so the result is true
            // only on an exact match.
            bool ok = false;
            // Check Shape type in a file
            ShapeFile _shapeFile = new ShapeFile(Path.Combine(path, name));
            // now we can check the shape type...if it matches
            ok = (_shapeFile.ShapeType.CompareTo(shapeType) == 0);
            _shapeFile.Close();
            return ok;
        }
    }
}
