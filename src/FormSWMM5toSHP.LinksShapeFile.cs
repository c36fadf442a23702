/*
 * Builds a polyline shapefile of the model's links, with a point shapefile of irregular
 * cross-section stations beside it, from parsed input tables and optional report tables. The
 * attribute schema is built first: 24 fixed columns, then extra columns for each report section
 * that is present. Their positions are kept in index arrays so that the per-link loop can fill
 * them later. The loop walks the five link tables, builds each link's geometry from node and
 * vertex coordinates, and fills one reused string row per record. That row is filled from the
 * cross-section, tag, description, losses and report tables before it is written. Irregular links
 * also get their transect profile laid out as points across the link's midpoint.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using EGIS.ShapeFileLib;

namespace EvnoMex
{
   public partial class FormSWMM5toSHP : Form
   {
      /// <summary>
      /// Returns 0 when a coordinate cannot be parsed. Otherwise returns the number of shapefiles
      /// opened: 1, or 2 when the model defines transects. Both writers are created under
      /// inp.sPath, and the transect file name is sRootShp with "_Transects" appended. A null rpt
      /// means that no report columns are added.
      /// </summary>
      private int create_LinksShapeFile(SWMM5INP inp, String sRootShp, SWMM5RPT rpt)
      {
         // Each report section adds its columns only when rpt is given and its heading is found in
         // rpt.TokensH1. The flags below record which sections were found.
         bool ifRPT = (rpt != null);
         bool ifRPT_Flow = false;
         bool ifRPT_FlowClass = false;
         bool ifRPT_ConduitSurcharge = false;

         int i1_RPT_Flow = -1;
         int i1_RPT_FlowClass = -1;
         int i1_RPT_ConduitSurcharge = -1;

         // These hold the output field index of each report column, in the same order as the
         // report row's value columns. They are replaced with larger arrays once a section is
         // found.
         int[] indRPT_Flow = new int[1];
         int[] indRPT_FlowClass = new int[1];
         int[] indRPT_ConduitSurcharge = new int[1];

         // Set when the registration check blocks a link. After the loop this causes a single
         // notice to be shown.
         bool limited = false;

         // The returned registration state decides, through OkFullFunctionality, whether the link
         // count is capped further down.
         _currentRegistration.VerifyCodeInFile();

         // Each entry is a table index into inp.TokensTable, TokensRow and TokensColWidthR, not a
         // row count. Position K in this array also selects the matching name in sLinkTypes.
         int[] nLinks = new int[5]; //Links of the 5 input tables: Conduits, Pumps, Orifices, Weirs, and Outlets
         nLinks[0] = inp.get_ktokens("[CONDUITS]");
         nLinks[1] = inp.get_ktokens("[PUMPS]");
         nLinks[2] = inp.get_ktokens("[ORIFICES]");
         nLinks[3] = inp.get_ktokens("[WEIRS]");
         nLinks[4] = inp.get_ktokens("[OUTLETS]");

         String[] sLinkTypes = { "CONDUIT", "PUMP", "ORIFICE", "WEIR", "OUTLET" };
         int nXsect = inp.get_ktokens("[XSECTIONS]");
         int nCoords = inp.get_ktokens("[COORDINATES]");
         int nVertices = inp.get_ktokens("[VERTICES]");
         int nTags = inp.get_ktokens("[TAGS]");
         int nLosses = inp.get_ktokens("[LOSSES]");

         // Returns how many transect profiles were parsed into inp.profileName, profilePointsN,
         // profilePointsSta and profilePointsElev. Any parse messages are copied to the log.
         int nTransect = inp.getArraysFromTransects(); //[TRANSECTS] tokens
         if (inp.profileErrorMessage.Length > 0) _logfile.Write(inp.profileErrorMessage);
         // Counts how many written links refer to each transect, so that unused or shared
         // transects can be reported at the end.
         int[] iUsedTransect = new int[nTransect];

         //Define shape fields
         //Link Shape Type
         ShapeType shapeType = ShapeType.PolyLine;
         // The transect file holds one point per profile station.
         ShapeType shapeType2 = ShapeType.Point;

         //how many fields
         int nFields = 24; //minimum number of fields common to CONDUIT, PUMP, ORIFICE, WEIR, OUTLET
         // Example: with all three report sections present, nFields = 24 + 6 + _nMaxFreeS + 5.
         if (ifRPT)
         {
            i1_RPT_Flow = Array.IndexOf(rpt.TokensH1, "Link Flow Summary");
            if (i1_RPT_Flow != -1)
            {
               ifRPT_Flow = true;
               nFields = nFields + 6;
               indRPT_Flow = new int[6];
            }

            i1_RPT_FlowClass = Array.IndexOf(rpt.TokensH1, "Flow Classification Summary");
            if (i1_RPT_FlowClass != -1)
            {
               ifRPT_FlowClass = true;
               nFields = nFields + _nMaxFreeS;
               indRPT_FlowClass = new int[_nMaxFreeS];
            }

            i1_RPT_ConduitSurcharge = Array.IndexOf(rpt.TokensH1, "Conduit Surcharge Summary");
            if (i1_RPT_ConduitSurcharge != -1)
            {
               ifRPT_ConduitSurcharge = true;
               nFields = nFields + 5;
               indRPT_ConduitSurcharge = new int[5];
            }
         }

         // Fields 0 to 23 form a combined schema shared by all five link kinds, and a column is
         // left empty where a kind has no value for it.
         DbfFieldDesc[] field = new DbfFieldDesc[nFields];

         field[0].FieldName = "Name";
         field[0].FieldType = DbfFieldType.Character;
         // The name column is sized to the widest first column among the five link tables, so that
         // no link name is cut off.
         field[0].FieldLength = new int[] { inp.TokensColWidthR[nLinks[0]][0], inp.TokensColWidthR[nLinks[1]][0], inp.TokensColWidthR[nLinks[2]][0], inp.TokensColWidthR[nLinks[3]][0], inp.TokensColWidthR[nLinks[4]][0] }.Max();
         field[1].FieldName = "LinkType";
         field[1].FieldType = DbfFieldType.Character;
         field[1].FieldLength = _nMaxFreeS;
         field[2].FieldName = "Tag";
         field[2].FieldType = DbfFieldType.Character;
         field[2].FieldLength = inp.TokensColWidthR[nTags][2];
         field[3].FieldName = "Descriptio";
         field[3].FieldType = DbfFieldType.Character;
         field[3].FieldLength = inp.TokensColWidthDesc * 2;
         field[4].FieldName = "InletNode";
         field[4].FieldType = DbfFieldType.Character;
         field[4].FieldLength = new int[] { inp.TokensColWidthR[nLinks[0]][1], inp.TokensColWidthR[nLinks[1]][1], inp.TokensColWidthR[nLinks[2]][1], inp.TokensColWidthR[nLinks[3]][1], inp.TokensColWidthR[nLinks[4]][1] }.Max();
         field[5].FieldName = "OutletNode";
         field[5].FieldType = DbfFieldType.Character;
         field[5].FieldLength = new int[] { inp.TokensColWidthR[nLinks[0]][2], inp.TokensColWidthR[nLinks[1]][2], inp.TokensColWidthR[nLinks[2]][2], inp.TokensColWidthR[nLinks[3]][2], inp.TokensColWidthR[nLinks[4]][2] }.Max();
         field[6].FieldName = "Length";
         field[6].FieldType = DbfFieldType.Number;
         // Numeric columns use the table's column width but at least 20 characters, with 7
         // decimals. For example, a source width of 8 becomes 20.
         field[6].FieldLength = new int[] { inp.TokensColWidthR[nLinks[0]][3], _nNumLength }.Max();
         field[6].DecimalCount = _nNumDecimals;
         field[7].FieldName = "ManningN";
         field[7].FieldType = DbfFieldType.Number;
         field[7].FieldLength = new int[] { inp.TokensColWidthR[nLinks[0]][4], _nNumLength }.Max();
         field[7].DecimalCount = _nNumDecimals;
         field[8].FieldName = "InletOffs";
         field[8].FieldType = DbfFieldType.Number;
         field[8].FieldLength = new int[] { inp.TokensColWidthR[nLinks[0]][5], _nNumLength }.Max();
         field[8].DecimalCount = _nNumDecimals;
         field[9].FieldName = "OutletOffs";
         field[9].FieldType = DbfFieldType.Number;
         field[9].FieldLength = new int[] { inp.TokensColWidthR[nLinks[0]][6], _nNumLength }.Max();
         field[9].DecimalCount = _nNumDecimals;
         // This slot is indexed by _nMaxFreeS, and the per-link loop writes the InitFlow value to
         // the same index.
         field[_nMaxFreeS].FieldName = "InitFlow";
         field[_nMaxFreeS].FieldType = DbfFieldType.Number;
         field[_nMaxFreeS].FieldLength = new int[] { inp.TokensColWidthR[nLinks[0]][7], 20 }.Max();
         field[_nMaxFreeS].DecimalCount = 7;
         field[11].FieldName = "MaxFlow";
         field[11].FieldType = DbfFieldType.Number;
         field[11].FieldLength = new int[] { inp.TokensColWidthR[nLinks[0]][8], _nNumLength }.Max();
         field[11].DecimalCount = _nNumDecimals;
         field[12].FieldName = "Shape";
         field[12].FieldType = DbfFieldType.Character;
         field[12].FieldLength = inp.TokensColWidthR[nXsect][1];
         field[13].FieldName = "Geom1";
         field[13].FieldType = DbfFieldType.Character;
         field[13].FieldLength = inp.TokensColWidthR[nXsect][2];
         field[14].FieldName = "Geom2";
         field[14].FieldType = DbfFieldType.Number;
         field[14].FieldLength = new int[] { inp.TokensColWidthR[nXsect][3], _nNumLength }.Max();
         field[14].DecimalCount = _nNumDecimals;
         field[15].FieldName = "Geom3";
         field[15].FieldType = DbfFieldType.Number;
         field[15].FieldLength = new int[] { inp.TokensColWidthR[nXsect][4], _nNumLength }.Max();
         field[15].DecimalCount = _nNumDecimals;
         field[16].FieldName = "Geom4";
         field[16].FieldType = DbfFieldType.Number;
         field[16].FieldLength = new int[] { inp.TokensColWidthR[nXsect][5], _nNumLength }.Max();
         field[16].DecimalCount = _nNumDecimals;
         field[17].FieldName = "Barrels";
         field[17].FieldType = DbfFieldType.Number;
         field[17].FieldLength = new int[] { inp.TokensColWidthR[nXsect][6], _nNumLength }.Max();
         field[17].DecimalCount = _nNumDecimals;
         field[18].FieldName = "Type";
         field[18].FieldType = DbfFieldType.Character;
         // Type holds the pump curve, the orifice or weir type (column 3) or the outlet type (column 4).
         field[18].FieldLength = new int[] { inp.TokensColWidthR[nLinks[1]][3], inp.TokensColWidthR[nLinks[2]][3], inp.TokensColWidthR[nLinks[3]][3], inp.TokensColWidthR[nLinks[4]][4] }.Max();
         field[19].FieldName = "Kentry";
         field[19].FieldType = DbfFieldType.Number;
         field[19].FieldLength = _nNumLength;
         field[19].DecimalCount = _nNumDecimals;
         field[20].FieldName = "Kexit";
         field[20].FieldType = DbfFieldType.Number;
         field[20].FieldLength = _nNumLength;
         field[20].DecimalCount = _nNumDecimals;
         field[21].FieldName = "Kavg";
         field[21].FieldType = DbfFieldType.Number;
         field[21].FieldLength = _nNumLength;
         field[21].DecimalCount = _nNumDecimals;
         field[22].FieldName = "Flap Gate";
         field[22].FieldType = DbfFieldType.Character;
         field[22].FieldLength = 3;
         field[23].FieldName = "Seepage";
         field[23].FieldType = DbfFieldType.Number;
         field[23].FieldLength = _nNumLength;
         field[23].DecimalCount = _nNumDecimals;
         // f counts the next free field position. Report columns are appended in this order: flow,
         // then flow classification, then surcharge. Each position is stored in its index array.
         int f = 24;
         if (ifRPT_Flow)
         {
            // Report column names come from the section's default header tokens. In the flow
            // section, positions 0 and 2 are character columns, and the others are numeric.
            field[f].FieldName = rpt.TokensDefaultValues[i1_RPT_Flow][0];
            field[f].FieldType = DbfFieldType.Character;
            field[f].FieldLength = _nMaxFreeS;
            indRPT_Flow[0] = f;
            f++;

            field[f].FieldName = rpt.TokensDefaultValues[i1_RPT_Flow][1];
            field[f].FieldType = DbfFieldType.Number;
            field[f].FieldLength = _nNumLength;
            field[f].DecimalCount = _nNumDecimals;
            indRPT_Flow[1] = f;
            f++;

            field[f].FieldName = rpt.TokensDefaultValues[i1_RPT_Flow][2];
            field[f].FieldType = DbfFieldType.Character;
            field[f].FieldLength = _nMaxFreeS;
            indRPT_Flow[2] = f;
            f++;

            field[f].FieldName = rpt.TokensDefaultValues[i1_RPT_Flow][3];
            field[f].FieldType = DbfFieldType.Number;
            field[f].FieldLength = _nNumLength;
            field[f].DecimalCount = _nNumDecimals;
            indRPT_Flow[3] = f;
            f++;

            field[f].FieldName = rpt.TokensDefaultValues[i1_RPT_Flow][4];
            field[f].FieldType = DbfFieldType.Number;
            field[f].FieldLength = _nNumLength;
            field[f].DecimalCount = _nNumDecimals;
            indRPT_Flow[4] = f;
            f++;

            field[f].FieldName = rpt.TokensDefaultValues[i1_RPT_Flow][5];
            field[f].FieldType = DbfFieldType.Number;
            field[f].FieldLength = _nNumLength;
            field[f].DecimalCount = _nNumDecimals;
            indRPT_Flow[5] = f;
            f++;
         }
         if (ifRPT_FlowClass)
         {
            field[f].FieldName = rpt.TokensDefaultValues[i1_RPT_FlowClass][0];
            field[f].FieldType = DbfFieldType.Number;
            field[f].FieldLength = _nNumLength;
            field[f].DecimalCount = _nNumDecimals;
            indRPT_FlowClass[0] = f;
            f++;

            field[f].FieldName = rpt.TokensDefaultValues[i1_RPT_FlowClass][1];
            field[f].FieldType = DbfFieldType.Number;
            field[f].FieldLength = _nNumLength;
            field[f].DecimalCount = _nNumDecimals;
            indRPT_FlowClass[1] = f;
            f++;

            field[f].FieldName = rpt.TokensDefaultValues[i1_RPT_FlowClass][2];
            field[f].FieldType = DbfFieldType.Number;
            field[f].FieldLength = _nNumLength;
            field[f].DecimalCount = _nNumDecimals;
            indRPT_FlowClass[2] = f;
            f++;

            field[f].FieldName = rpt.TokensDefaultValues[i1_RPT_FlowClass][3];
            field[f].FieldType = DbfFieldType.Number;
            field[f].FieldLength = _nNumLength;
            field[f].DecimalCount = _nNumDecimals;
            indRPT_FlowClass[3] = f;
            f++;

            field[f].FieldName = rpt.TokensDefaultValues[i1_RPT_FlowClass][4];
            field[f].FieldType = DbfFieldType.Number;
            field[f].FieldLength = _nNumLength;
            field[f].DecimalCount = _nNumDecimals;
            indRPT_FlowClass[4] = f;
            f++;

            field[f].FieldName = rpt.TokensDefaultValues[i1_RPT_FlowClass][5];
            field[f].FieldType = DbfFieldType.Number;
            field[f].FieldLength = _nNumLength;
            field[f].DecimalCount = _nNumDecimals;
            indRPT_FlowClass[5] = f;
            f++;

            field[f].FieldName = rpt.TokensDefaultValues[i1_RPT_FlowClass][6];
            field[f].FieldType = DbfFieldType.Number;
            field[f].FieldLength = _nNumLength;
            field[f].DecimalCount = _nNumDecimals;
            indRPT_FlowClass[6] = f;
            f++;

            field[f].FieldName = rpt.TokensDefaultValues[i1_RPT_FlowClass][7];
            field[f].FieldType = DbfFieldType.Number;
            field[f].FieldLength = _nNumLength;
            field[f].DecimalCount = _nNumDecimals;
            indRPT_FlowClass[7] = f;
            f++;

            field[f].FieldName = rpt.TokensDefaultValues[i1_RPT_FlowClass][8];
            field[f].FieldType = DbfFieldType.Number;
            field[f].FieldLength = _nNumLength;
            field[f].DecimalCount = _nNumDecimals;
            indRPT_FlowClass[8] = f;
            f++;

            field[f].FieldName = rpt.TokensDefaultValues[i1_RPT_FlowClass][9];
            field[f].FieldType = DbfFieldType.Number;
            field[f].FieldLength = _nNumLength;
            field[f].DecimalCount = _nNumDecimals;
            indRPT_FlowClass[9] = f;
            f++;
         }
         if (ifRPT_ConduitSurcharge)
         {
            field[f].FieldName = rpt.TokensDefaultValues[i1_RPT_ConduitSurcharge][0];
            field[f].FieldType = DbfFieldType.Number;
            field[f].FieldLength = _nNumLength;
            field[f].DecimalCount = _nNumDecimals;
            indRPT_ConduitSurcharge[0] = f;
            f++;

            field[f].FieldName = rpt.TokensDefaultValues[i1_RPT_ConduitSurcharge][1];
            field[f].FieldType = DbfFieldType.Number;
            field[f].FieldLength = _nNumLength;
            field[f].DecimalCount = _nNumDecimals;
            indRPT_ConduitSurcharge[1] = f;
            f++;

            field[f].FieldName = rpt.TokensDefaultValues[i1_RPT_ConduitSurcharge][2];
            field[f].FieldType = DbfFieldType.Number;
            field[f].FieldLength = _nNumLength;
            field[f].DecimalCount = _nNumDecimals;
            indRPT_ConduitSurcharge[2] = f;
            f++;

            field[f].FieldName = rpt.TokensDefaultValues[i1_RPT_ConduitSurcharge][3];
            field[f].FieldType = DbfFieldType.Number;
            field[f].FieldLength = _nNumLength;
            field[f].DecimalCount = _nNumDecimals;
            indRPT_ConduitSurcharge[3] = f;
            f++;

            field[f].FieldName = rpt.TokensDefaultValues[i1_RPT_ConduitSurcharge][4];
            field[f].FieldType = DbfFieldType.Number;
            field[f].FieldLength = _nNumLength;
            field[f].DecimalCount = _nNumDecimals;
            indRPT_ConduitSurcharge[4] = f;
            f++;
         }

         // The transect point schema holds the profile name, the station and elevation, and the
         // point's height above the profile minimum and below its maximum.
         int nField2 = 5;
         DbfFieldDesc[] field2 = new DbfFieldDesc[nField2];

         field2[0].FieldName = "Name";
         field2[0].FieldType = DbfFieldType.Character;
         field2[0].FieldLength = 50;
         field2[1].FieldName = "X";
         field2[1].FieldType = DbfFieldType.Number;
         field2[1].FieldLength = _nNumLength;
         field2[1].DecimalCount = _nNumDecimals;

         field2[2].FieldName = "Z";
         field2[2].FieldType = DbfFieldType.Number;
         field2[2].FieldLength = _nNumLength;
         field2[2].DecimalCount = _nNumDecimals;
         field2[3].FieldName = "Z_Zmin";
         field2[3].FieldType = DbfFieldType.Number;
         field2[3].FieldLength = _nNumLength;
         field2[3].DecimalCount = _nNumDecimals;
         field2[4].FieldName = "Zmax_Z";
         field2[4].FieldType = DbfFieldType.Number;
         field2[4].FieldLength = _nNumLength;
         field2[4].DecimalCount = _nNumDecimals;

         //Create shapefile and open for writing.
         ShapeFileWriter writer = ShapeFileWriter.CreateWriter(inp.sPath, sRootShp, shapeType, field);
         // The transect writer exists only when transects were parsed. It is used only for
         // IRREGULAR links whose Geom1 names a known transect.
         String sRootShp2 = sRootShp + "_Transects";
         ShapeFileWriter writer_transects = (nTransect > 0) ? ShapeFileWriter.CreateWriter(inp.sPath, sRootShp2, shapeType2, field2) : null;


         // Without coordinates no geometry can be built, so nothing is written. Both writers are
         // still closed at the end.
         if (inp.TokensTable[nCoords] != null)
         {
            // f1 is one attribute row, reused for every link, with one string per field in schema
            // order. cnt counts written links, cnt2 counts links that produced transect points,
            // and cntPoints is the running record number across all transect points.
            string[] f1 = new string[nFields];
            int cnt = 0, cnt2 = 0, cntPoints = 0;
            try
            {

               for (int K = 0; K < nLinks.Length; K++)
               {
                  int j = nLinks[K];

                  if (inp.TokensTable[j] != null)
                  {
                     // Each data row of the current link table becomes at most one record. Links
                     // whose inlet or outlet node has no coordinates are skipped without a log
                     // entry.
                     for (int i = 0; i < inp.TokensRow[j]; i++)
                     {
                        // Clearing the whole row stops values from the previous link from carrying
                        // into columns that this link kind does not set.
                        for (int fj = 0; fj < nFields; fj++) f1[fj] = "";

                        int krow1 = inp.get_krow1(nCoords, 0, inp.TokensTable[j][i, 1]); //find index row corresponding to InletNode in [COORDINATES]
                        if (krow1 > -1)
                        {
                           int krow2 = inp.get_krow1(nCoords, 0, inp.TokensTable[j][i, 2]); //find index row corresponding to OutletNode in [COORDINATES]
                           if (krow2 > -1)
                           {
                              // Gets every [VERTICES] row whose first column is this link's name,
                              // in table order. The result is empty when the link has none.
                              int[] krow1M = inp.get_krow1M(nVertices, 0, inp.TokensTable[j][i, 0]); //find indices of rows in [VERTICES] corresponding to Name in [CONDUITS]...  

                              // The point array holds the inlet node, then the vertices, then the
                              // outlet node. For example, two vertices give 4 points.
                              int nArray = 2 + krow1M.Length;
                              PointD[] pts = new PointD[nArray];
                              double x, y;
                              if (double.TryParse(inp.TokensTable[nCoords][krow1, 1], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && double.TryParse(inp.TokensTable[nCoords][krow1, 2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                              {
                                 // _x0 and _y0 are added to every point written, so nodes and
                                 // vertices share the same shift.
                                 pts[0].X = x + _x0;
                                 pts[0].Y = y + _y0;
                              }
                              else
                              {
                                 toolStripStatusLabel1.Text = "Shape file " + sRootShp + ".shp NOT created completely";
                                 _logfile.WriteLine("Warning: Coordinates could not be parsed from text array (label,x,y)= (" + inp.TokensTable[nCoords][krow1, 0] + "," + inp.TokensTable[nCoords][krow1, 1] + "," + inp.TokensTable[nCoords][krow1, 2] + ")");
                                 if (writer != null) writer.Close();
                                 if (writer_transects != null) writer_transects.Close();
                                 // A bad coordinate stops the whole export. The links and
                                 // transect files are closed with the records written so far,
                                 // and the method returns 0.
                                 return 0; //if there is an error, return straight away.     
                              }

                              //Add vertex coordinates
                              for (int k1 = 0; k1 < krow1M.Length; k1++)
                              {
                                 // Vertex k1 goes at position k1 + 1, just after the inlet point.
                                 if (double.TryParse(inp.TokensTable[nVertices][krow1M[k1], 1], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && double.TryParse(inp.TokensTable[nVertices][krow1M[k1], 2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                                 {
                                    int kv = k1 + 1;
                                    pts[kv].X = x + _x0;
                                    pts[kv].Y = y + _y0;
                                 }
                                 else
                                 {
                                    toolStripStatusLabel1.Text = "Shape file " + sRootShp + ".shp NOT created completely";
                                    _logfile.WriteLine("Warning: Coordinates could not be parsed from text array (label,x,y)= (" + inp.TokensTable[nVertices][krow1M[k1], 0] + "," + inp.TokensTable[nVertices][krow1M[k1], 1] + "," + inp.TokensTable[nVertices][krow1M[k1], 2] + ")");
                                    if (writer != null) writer.Close();
                                    if (writer_transects != null) writer_transects.Close();
                                    return 0; //if there is an error, return straight away.  
                                 }
                              }
                              // The outlet node always fills the last slot.
                              if (double.TryParse(inp.TokensTable[nCoords][krow2, 1], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && double.TryParse(inp.TokensTable[nCoords][krow2, 2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                              {
                                 pts[nArray - 1].X = x + _x0;
                                 pts[nArray - 1].Y = y + _y0;
                              }
                              else
                              {
                                 toolStripStatusLabel1.Text = "Shape file " + sRootShp + ".shp NOT created completely";
                                 _logfile.WriteLine("Warning: Coordinates could not be parsed from text array (label,x,y)= (" + inp.TokensTable[nCoords][krow2, 0] + "," + inp.TokensTable[nCoords][krow2, 1] + "," + inp.TokensTable[nCoords][krow2, 2] + ")");
                                 if (writer != null) writer.Close();
                                 if (writer_transects != null) writer_transects.Close();
                                 return 0; //if there is an error, return straight away.     
                              }

                              // The order check needs two or more vertices, because it compares
                              // the first vertex against the last.
                              if (nArray > 3)
                              {
                                 // revV1 is true when the first vertex lies closer to the inlet
                                 // than the last vertex does. revV2 is true when the last vertex
                                 // lies closer to the outlet than the first vertex does. Example:
                                 // inlet (0,0), vertices (9,0) then (1,0), outlet (10,0). The
                                 // first vertex is 81 away from the inlet, squared, and the last
                                 // is 1 away, so both flags are false and the vertices get
                                 // reversed.
                                 bool revV1 = Math.Pow(pts[0].X - pts[1].X, 2) + Math.Pow(pts[0].Y - pts[1].Y, 2) < Math.Pow(pts[0].X - pts[nArray - 2].X, 2) + Math.Pow(pts[0].Y - pts[nArray - 2].Y, 2);
                                 bool revV2 = Math.Pow(pts[nArray - 1].X - pts[nArray - 2].X, 2) + Math.Pow(pts[nArray - 1].Y - pts[nArray - 2].Y, 2) < Math.Pow(pts[nArray - 1].X - pts[1].X, 2) + Math.Pow(pts[nArray - 1].Y - pts[1].Y, 2);
                                 if (!revV1 && !revV2) //this conditition avoids those cases where the nodes are located outside of the vertices
                                 {
                                    // Refills the vertex slots in reverse. Vertex kr goes to
                                    // position nArray-2-kr, so the first listed vertex ends up
                                    // next to the outlet. These values are parsed with the
                                    // invariant culture, as in the first pass.
                                    for (int kr = 0; kr < krow1M.Length; kr++)
                                    {
                                       int ik = nArray - 2 - kr;
                                       pts[ik].X = double.Parse(inp.TokensTable[nVertices][krow1M[kr], 1], CultureInfo.InvariantCulture) + _x0;
                                       pts[ik].Y = double.Parse(inp.TokensTable[nVertices][krow1M[kr], 2], CultureInfo.InvariantCulture) + _y0;
                                    }
                                    _logfile.WriteLine("Warning: Vertices from link " + inp.TokensTable[j][i, 0] + " are likely arranged in oposite direction, and their order was reflected.");

                                 }
                              }
                              //Writing Name
                              f1[1] = sLinkTypes[K];
                              // Position K gives the kind name written to LinkType, for example
                              // "WEIR" for K = 3.
                              f1[0] = inp.TokensTable[j][i, 0]; //Name

                              //Writing Tag from [TAGS] array
                              int kTag = inp.get_krow2(nTags, 0, "link", 1, f1[0]);
                              // The tag is looked up by the pair ("link", name) in [TAGS]. Column
                              // 2 of the matching row is used, and the field stays empty when no
                              // row matches.
                              if (kTag > -1) f1[2] = inp.TokensTable[nTags][kTag, 2];

                              //Writing Descriptio from [TOKENDESC] subarray
                              if (inp.TokensTableDesc[j][i] != null)
                              {
                                 // A link's comment lines are joined with no separator, and only
                                 // the first line has its leading character removed.
                                 for (int kdesc = 0; kdesc < inp.TokensTableDesc[j][i].Length; kdesc++)
                                 {
                                    if (kdesc == 0) f1[3] += inp.TokensTableDesc[j][i][kdesc].Substring(1); //this is done to remove the leading ";"
                                    else f1[3] += inp.TokensTableDesc[j][i][kdesc];
                                 }
                              }
                              // Columns 1 and 2 of every link table hold the inlet and outlet node
                              // names, which were already used for the coordinate lookups above.
                              f1[4] = inp.TokensTable[j][i, 1]; //InletNode
                              f1[5] = inp.TokensTable[j][i, 2]; //OutletNode


                              //***Writing hydraulic parameters in the order that they appear in the orginal tables: Length/Qinitial; ManningN/Qmax; InletOffset/cd; OutletOffset/ctl; InitFlow/h; MaxFlow/v -------------
                              if (K == 0) //CONDUITS
                              {
                                 //Writing Length
                                 f1[6] = inp.TokensTable[j][i, 3];
                                 //Writing ManningN
                                 f1[7] = inp.TokensTable[j][i, 4];
                                 //Writing InletOffs
                                 f1[8] = inp.TokensTable[j][i, 5];
                                 //Writing OutletOffs
                                 f1[9] = inp.TokensTable[j][i, 6];
                                 //Writing InitFlow
                                 f1[_nMaxFreeS] = inp.TokensTable[j][i, 7];
                                 //Writing MaxFlow
                                 f1[11] = inp.TokensTable[j][i, 8];
                              }
                              else if (K == 2 || K == 3) //ORIFICES or WEIRS
                              {
                                 //Writing MaxFlow
                                 f1[7] = inp.TokensTable[j][i, 5];
                                 //Writing InitFlow
                                 f1[8] = inp.TokensTable[j][i, 4];
                              }

                              //Writing parameters that depends on links type sorted in accordance with fields
                              //***Writing Shape from the [XSECTIONS] array***
                              int krow1Xsec = inp.get_krow1(nXsect, 0, inp.TokensTable[j][i, 0]); //find index row corresponding to Name in [XSECTIONS]
                              // Cross-section columns stay empty for links with no [XSECTIONS]
                              // row. In that case the IRREGULAR check below sees an empty shape.
                              if (krow1Xsec > -1)
                              {
                                 //Writing Shape1
                                 f1[12] = inp.TokensTable[nXsect][krow1Xsec, 1];
                                 //Writing Geom1
                                 f1[13] = inp.TokensTable[nXsect][krow1Xsec, 2];
                                 //Writing Geom2
                                 f1[14] = inp.TokensTable[nXsect][krow1Xsec, 3];
                                 //Writing Geom3
                                 f1[15] = inp.TokensTable[nXsect][krow1Xsec, 4];
                                 //Writing Geom4
                                 f1[16] = inp.TokensTable[nXsect][krow1Xsec, 5];
                                 //Writing Barrels
                                 f1[17] = inp.TokensTable[nXsect][krow1Xsec, 6];
                              }

                              //Writing Type
                              if (K > 0 && K < 4)
                              {
                                 // Pumps, orifices and weirs take Type from column 3, outlets from
                                 // column 4, and conduits leave it empty.
                                 f1[18] = inp.TokensTable[j][i, 3];
                              }
                              else if (K == 4)
                              {
                                 f1[18] = inp.TokensTable[j][i, 4];
                              }

                              //***Writing parameters that may not appear in the current model: [LOSSES], [FILE], [ROUGHNESS], and [FLAPGATE], [LEAKAGE]***
                              //***Writing Losses in Conduits despite it does not seem have an effect in the model***
                              String L = "";
                              // The losses search scans [LOSSES] until it finds the link's name.
                              // The row count is the 2-D array's total length divided by 6, which
                              // assumes six columns per row.
                              int kL = 0;
                              while (!L.Equals(f1[0]) && kL < inp.TokensTable[nLosses].Length / 6)
                              {
                                 L = inp.TokensTable[nLosses][kL, 0];
                                 kL++;
                              }
                              // After the scan, kL is one past the matching row. The name is
                              // blanked when the scan ran through every row without a match, and
                              // then all five loss fields stay empty.
                              L = (kL == inp.TokensTable[nLosses].Length / 6 && !L.Equals(f1[0])) ? "" : L;
                              // Loss columns 1 to 5 go into fields 19 to 23, one column after
                              // another. For example, field 22 takes column 4.
                              for (int k2 = 19; k2 < 24; k2++)
                              {
                                 f1[k2] = (L.Equals("")) ? "" : inp.TokensTable[nLosses][kL - 1, k2 - 18];
                              }

                              //***Writing FlapGate values from ORIFICES when available***
                              if (K == 2)
                              {
                                 // This runs after the losses step, so an orifice's own flap gate
                                 // column overwrites any loss value placed in field 22.
                                 f1[22] = inp.TokensTable[j][i, 6];
                              }

                              //***Writing RPT data***
                              if (ifRPT_Flow)
                              {
                                 // Each report section is searched the same way. The rows are
                                 // scanned until the first token equals the link name, then value
                                 // columns 1 onward are copied into the stored field positions.
                                 // kL1 - 1 is the matched row, because the loop increments after
                                 // each read.
                                 String L1 = "";
                                 int kL1 = 0;
                                 while (!L1.Equals(f1[0]) && kL1 < rpt.TokensTableDesc[i1_RPT_Flow].Length)
                                 {
                                    L1 = rpt.TokensTableDesc[i1_RPT_Flow][kL1][0];
                                    kL1++;
                                 }
                                 // If no row matches, every column of this section is written
                                 // empty for the link.
                                 L1 = (kL1 == rpt.TokensTableDesc[i1_RPT_Flow].Length && !L1.Equals(f1[0])) ? "" : L1;
                                 for (int k2 = 0; k2 < 6; k2++)
                                 {
                                    f1[indRPT_Flow[k2]] = (L1.Equals("")) ? "" : rpt.TokensTableDesc[i1_RPT_Flow][kL1 - 1][k2 + 1];
                                 }
                              }
                              if (ifRPT_FlowClass)
                              {
                                 String L1 = "";
                                 int kL1 = 0;
                                 while (!L1.Equals(f1[0]) && kL1 < rpt.TokensTableDesc[i1_RPT_FlowClass].Length)
                                 {
                                    L1 = rpt.TokensTableDesc[i1_RPT_FlowClass][kL1][0];
                                    kL1++;
                                 }
                                 L1 = (kL1 == rpt.TokensTableDesc[i1_RPT_FlowClass].Length && !L1.Equals(f1[0])) ? "" : L1;
                                 for (int k2 = 0; k2 < _nMaxFreeS; k2++)
                                 {
                                    f1[indRPT_FlowClass[k2]] = (L1.Equals("")) ? "" : rpt.TokensTableDesc[i1_RPT_FlowClass][kL1 - 1][k2 + 1];
                                 }
                              }
                              if (ifRPT_ConduitSurcharge)
                              {
                                 String L1 = "";
                                 int kL1 = 0;
                                 while (!L1.Equals(f1[0]) && kL1 < rpt.TokensTableDesc[i1_RPT_ConduitSurcharge].Length)
                                 {
                                    L1 = rpt.TokensTableDesc[i1_RPT_ConduitSurcharge][kL1][0];
                                    kL1++;
                                 }
                                 L1 = (kL1 == rpt.TokensTableDesc[i1_RPT_ConduitSurcharge].Length && !L1.Equals(f1[0])) ? "" : L1;
                                 for (int k2 = 0; k2 < 5; k2++)
                                 {
                                    f1[indRPT_ConduitSurcharge[k2]] = (L1.Equals("")) ? "" : rpt.TokensTableDesc[i1_RPT_ConduitSurcharge][kL1 - 1][k2 + 1];
                                 }
                              }

                              // Without full functionality, only the first 20 links that reach
                              // this point are written. Later links are dropped, and limited is
                              // set.
                              if (_currentRegistration.OkFullFunctionality || cnt < 20)
                              {
                                 List<PointD[]> Lpts = new List<PointD[]>();
                                 Lpts.Add(pts);
                                 ReadOnlyCollection<PointD[]> pts2 = new ReadOnlyCollection<PointD[]>(Lpts);

                                 // A single-part polyline is written, with the points in
                                 // inlet-to-outlet order and the attribute row f1.
                                 writer.AddRecord(pts2, f1);

                                 cnt++;
                                 // Transect points are produced only for written links whose Shape
                                 // is IRREGULAR, compared without regard to case. Geom1 names the
                                 // transect.
                                 if (nTransect > 0 && f1[12].Equals("IRREGULAR", StringComparison.OrdinalIgnoreCase))
                                 {
                                    int kT = 0;
                                    while (kT < nTransect && !inp.profileName[kT].Equals(f1[13], StringComparison.OrdinalIgnoreCase)) kT++;
                                    // kT equals nTransect when no profile name matches Geom1, and
                                    // that case only writes a log warning.
                                    if (kT < nTransect)
                                    {
                                       iUsedTransect[kT] = iUsedTransect[kT] + 1;
                                       cnt2++;
                                       // The profile is centred on the point halfway along the
                                       // link's length. The call gives that point and a direction,
                                       // and stations are spread along that direction.
                                       PolylineL ppts = convert2Polyline(pts);
                                       double peri = ppts.GetPerimeter();
                                       PointL pnt = default(PointL);
                                       PointL dir = default(PointL);
                                       PointL org = ppts.GetPointFromPerimeter(peri / 2, ref pnt, ref dir);
                                       int nPoints = inp.profilePointsN[kT];
                                       float elevMin = inp.profilePointsElev[kT].Min();
                                       float elevMax = inp.profilePointsElev[kT].Max();
                                       // The cutoff is set 10% of the profile's height range above
                                       // its lowest point, and is kept at 0.1 or more. Example:
                                       // elevations from 2 to 12 give a cutoff of 3.
                                       float elevCutoff = elevMin + 0.1f * (elevMax - elevMin);
                                       if (elevCutoff < 0.1) elevCutoff = 0.1f;
                                       float lowStation = inp.profilePointsSta[kT][0];
                                       kL = 0;
                                       // Walks from the left end while points are above the
                                       // cutoff. Where the next point is at or below it,
                                       // lowStation becomes the interpolated station at which the
                                       // bank drops to the cutoff; otherwise it is the current
                                       // station. Example: stations 0 and 10 at elevations 12 and
                                       // 2 with a cutoff of 3 give a station of 9.
                                       while (kL < nPoints && inp.profilePointsElev[kT][kL] > elevCutoff)
                                       {
                                          if (kL < nPoints - 1 && inp.profilePointsElev[kT][kL + 1] <= elevCutoff)
                                          {
                                             lowStation = (inp.profilePointsSta[kT][kL + 1] - inp.profilePointsSta[kT][kL]) * (elevCutoff - inp.profilePointsElev[kT][kL]) / (inp.profilePointsElev[kT][kL + 1] - inp.profilePointsElev[kT][kL]) + inp.profilePointsSta[kT][kL];
                                          }
                                          else lowStation = inp.profilePointsSta[kT][kL];
                                          kL++;
                                       }
                                       // The right bank is handled the same way from the last
                                       // point backward, giving highStation.
                                       float highStation = inp.profilePointsSta[kT][nPoints - 1];
                                       kL = nPoints - 1;
                                       while (kL >= 0 && inp.profilePointsElev[kT][kL] > elevCutoff)
                                       {
                                          if (kL > 0 && inp.profilePointsElev[kT][kL - 1] <= elevCutoff)
                                          {
                                             highStation = (inp.profilePointsSta[kT][kL - 1] - inp.profilePointsSta[kT][kL]) * (elevCutoff - inp.profilePointsElev[kT][kL]) / (inp.profilePointsElev[kT][kL - 1] - inp.profilePointsElev[kT][kL]) + inp.profilePointsSta[kT][kL];
                                          }
                                          else highStation = inp.profilePointsSta[kT][kL];
                                          kL--;
                                       }
                                       // The middle of the low part of the section is the station
                                       // placed on the link. Example: a low station of 9 and a
                                       // high station of 21 give 15.
                                       float stationLink = (highStation + lowStation) / 2;
                                       PointD[] ppt = new PointD[1];
                                       for (kL = 0; kL < nPoints; kL++)
                                       {
                                          // A station's offset from that middle is scaled along
                                          // dir from the link's midpoint. A station equal to
                                          // stationLink lands on the link itself.
                                          float offs = inp.profilePointsSta[kT][kL] - stationLink;
                                          ppt[0].X = org.X + offs * dir.X;
                                          ppt[0].Y = org.Y + offs * dir.Y;
                                          string[] prec = new string[nField2];
                                          prec[0] = inp.profileName[kT];
                                          // These values are written with the current culture's
                                          // default number format.
                                          prec[1] = inp.profilePointsSta[kT][kL].ToString();
                                          prec[2] = inp.profilePointsElev[kT][kL].ToString();
                                          prec[3] = (inp.profilePointsElev[kT][kL] - inp.profilePointsElev[kT].Min()).ToString();
                                          prec[4] = (inp.profilePointsElev[kT].Max() - inp.profilePointsElev[kT][kL]).ToString();
                                          // cntPoints counts the transect points across all links.
                                          writer_transects.AddRecord(ppt, ppt.Length, prec);
                                          cntPoints++;
                                       }
                                    }
                                    else
                                    {
                                       _logfile.WriteLine("    Warning: Transect " + f1[13] + " not found.");
                                    }

                                 }
                              }
                              else
                              {
                                 limited = true;
                              }

                           }

                        }

                     }
                  }
               }
               // The counts reported here are only the links actually written. Skipped links and
               // links beyond the trial cap are not included.
               _logfile.WriteLine("Shape file " + sRootShp + ".shp created successfully with " + cnt.ToString("0") + " links.");
               toolStripStatusLabel1.Text = "Shape file created with " + cnt.ToString("0") + " links.";
               if (nTransect > 0)
               {
                  _logfile.WriteLine("  Shape file " + sRootShp2 + ".shp also created with " + cnt2.ToString("0") + "/" + nTransect.ToString("0") + " transects with a total of "+cntPoints.ToString("0")+" points.");
                  // A transect is flagged when no written link used it, or when more than one link
                  // used it.
                  for (int kT = 0; kT < nTransect; kT++) if (iUsedTransect[kT] == 0) _logfile.WriteLine("    Warning: Transect " + inp.profileName[kT] + " defined in model, but not used by any link.");
                  else if (iUsedTransect[kT] > 1) _logfile.WriteLine("    Warning: Transect " + inp.profileName[kT] + " used " + iUsedTransect[kT].ToString() + " times.");
               }
               if (limited)
               {
                  // The notice is shown once, after all links are processed, and only if the cap
                  // dropped one or more links.
                  MessageBox.Show("Only the first " + 20.ToString("0") + " links were included in the shape file.", "Trial version notification", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
               }

            }
            catch (Exception exception)
            {
               // Any exception is caught here, so the writers are still closed below.
               _logfile.WriteLine(exception.Message);
               _logfile.WriteLine("Shape file creation failed for " + sRootShp + ".shp");
               toolStripStatusLabel1.Text = "Shape file creation failed.";
            }
         }
         else
         {
            // This branch writes no records, but both writers were already created and are closed
            // below.
            toolStripStatusLabel1.Text = "Shape file " + sRootShp + ".shp NOT created";
            _logfile.WriteLine("Warning: [COORDINATES] table is empty => " + toolStripStatusLabel1.Text);
         }

         // Closing finishes the files even when no records were written.
         if (writer != null) writer.Close();
         if (writer_transects != null) writer_transects.Close();
         // Example: a model with transects returns 2, and one without returns 1, whatever the
         // number of links written.
         return 1 + ((nTransect > 0)? 1 : 0);
      }
   }

}
