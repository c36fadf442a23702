/*
 * Builds a polyline shapefile of every link in a parsed SWMM-style input model, with one attribute
 * record per link, plus a point shapefile of the cross-section profile points of irregular links.
 * create_LinksShapeFile first sizes the DBF schema from the column widths stored for the input
 * tables, and adds optional columns for each recognised summary table when a report object is
 * given. It then walks the five link tables in a fixed order and resolves each link's end nodes
 * and intermediate vertices to coordinates. It fills a reusable string array from the matching
 * section rows and report rows, and hands the geometry and attributes to the writers. The method
 * also reads and updates form state: offsetX and offsetY, _nMaxFreeS, the registration object, the
 * log file and the status label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.Collections.ObjectModel;

using EvnoMex;
using EGIS.ShapeFileLib;

namespace EvnoMex
{
	public partial class FormSWMM5toSHP : Form
    {
        /// <summary>
        /// Returns 0 when a node or vertex coordinate cannot be parsed, and otherwise 1, plus 1
        /// more when the model defines transects. That second result is also returned when
        /// [COORDINATES] is empty or an exception was caught, so a nonzero value does not by itself
        /// mean the files are complete. rpt may be null, in which case only the 24 input-derived
        /// columns are written.
        /// </summary>
        private int create_LinksShapeFile(SWMM5INP inp, string sRootShp, SWMM5RPT rpt)
        {
            // bHas_rpt only gates the report lookups; when rpt is null every report-derived column
            // is left out of the schema.
            bool bHas_rpt = false;
            // The flags record which report tables were found. The klmH1 values hold each table's
            // position in rpt.TokensH1 (-1 when absent) and are reused to index
            // rpt.TokensDefaultValues and rpt.TokensTableDesc. The iPos arrays start with a single
            // slot and are reallocated to their real size once a table is found.
            bool bHas_Link_Flow_Summary = false, bHas_Flow_Classification_Summary = false, bHas_Conduit_Surcharge_Summary = false;
            int klmH1__Link_Flow_Summary = -1, klmH1__Flow_Classification_Summary = -1, klmH1__Conduit_Surcharge_Summary = -1;
            int[] iPos__Link_Flow_Summary = new int[1], iPos__Flow_Classification_Summary = new int[1], iPos__Conduit_Surcharge_Summary = new int[1];
            // Set when a link is skipped by the 20-link limit, so one message box is shown after
            // the loop instead of one per skipped link.
            bool bTrialVersionReachedLimit = false;

            // Runs before any table is read; whether links beyond the twentieth are written is
            // decided later through _currentRegistration.OkFullFunctionality.
            _currentRegistration.VerifyCodeInFile();


            if (rpt != null)
            {
                bHas_rpt = true;
            }

            // These are the section indexes of the five link tables. Their order matches
            // LINK_TYPE_VAL and the loop index i, and later branches depend on it: i == 0 is
            // conduits, 1 pumps, 2 orifices, 3 weirs and 4 outlets.
            int[] krow = new int[5] {
                    inp.get_ktokens("[CONDUITS]"),
                    inp.get_ktokens("[PUMPS]"),
                    inp.get_ktokens("[ORIFICES]"),
                    inp.get_ktokens("[WEIRS]"),
                    inp.get_ktokens("[OUTLETS]") };
            // Written into field 1 as the link type, indexed by the same i as krow.
            string[] LINK_TYPE_VAL = new string[5] { "CONDUIT", "PUMP", "ORIFICE", "WEIR", "OUTLET" };
            // Section indexes of the tables searched for each link; the lookup helpers take one of
            // these, a column, and the key to match in that column.
            int krow__XSECTIONS = inp.get_ktokens("[XSECTIONS]");
            int krow__COORDINATES = inp.get_ktokens("[COORDINATES]");
            int krow__VERTICES = inp.get_ktokens("[VERTICES]");
            int krow__TAGS = inp.get_ktokens("[TAGS]");
            int krow__LOSSES = inp.get_ktokens("[LOSSES]");
            // Fills inp.profileName, profilePointsN, profilePointsSta and profilePointsElev, which
            // are read later per transect, and returns how many profiles were built. Any profile
            // error text is logged, and the export goes on.
            int nTransects = inp.getArraysFromTransects();
            if (inp.profileErrorMessage.Length > 0) _logfile.Write(inp.profileErrorMessage);
            // Counts how many links use each transect, so that unused or shared transects can be
            // reported after all links are processed.
            int[] nLinksFromTransect = new int[nTransects];

            ShapeType ShapeLink = ShapeType.PolyLine;
            ShapeType ShapeTransect = ShapeType.Point;

            // array of fields
            int nFields = 24;
            // to be further updated below: nFields += 6("Link Flow Summary") + _nMaxFreeS("Flow Classification Summary") + 5("Conduit Surcharge Summary");
            if (bHas_rpt)
            {
                // Each summary table adds columns only when its header is present in the report.
                // With all three found, nFields becomes 24 + 6 + _nMaxFreeS + 5, for example 45
                // when _nMaxFreeS is 10.
                klmH1__Link_Flow_Summary = Array.IndexOf(rpt.TokensH1, "Link Flow Summary");
                if (klmH1__Link_Flow_Summary != -1)
                {
                    bHas_Link_Flow_Summary = true;
                    nFields += 6; // 6 fields: "Link Flow Summary"
                    iPos__Link_Flow_Summary = new int[6];
                }

                klmH1__Flow_Classification_Summary = Array.IndexOf(rpt.TokensH1, "Flow Classification Summary");
                if (klmH1__Flow_Classification_Summary != -1)
                {
                    bHas_Flow_Classification_Summary = true;
                    nFields += _nMaxFreeS; // number of fields: _nMaxFreeS("Flow Classification Summary")
                    iPos__Flow_Classification_Summary = new int[_nMaxFreeS];
                }

                klmH1__Conduit_Surcharge_Summary = Array.IndexOf(rpt.TokensH1, "Conduit Surcharge Summary");
                if (klmH1__Conduit_Surcharge_Summary != -1)
                {
                    bHas_Conduit_Surcharge_Summary = true;
                    nFields += 5; // 5 fields: "Conduit Surcharge Summary"
                    iPos__Conduit_Surcharge_Summary = new int[5];
                }
            }

            // desc is an array of structs, so each element can be filled in place without
            // construction. Column widths come from inp.TokensColWidthR[section][column], the
            // widths stored for each input table.
            DbfFieldDesc[] desc = new DbfFieldDesc[nFields];
            desc[0].FieldName = "Name"; desc[0].FieldType = DbfFieldType.Character;
            // A single Name column serves all five link types, so its width is the largest
            // first-column width among them. InletNode and OutletNode below follow the same rule
            // for columns 1 and 2.
            desc[0].FieldLength = new int[5] { 
                        inp.TokensColWidthR[krow[0]][0],
                        inp.TokensColWidthR[krow[1]][0],
                        inp.TokensColWidthR[krow[2]][0],
                        inp.TokensColWidthR[krow[3]][0],
                        inp.TokensColWidthR[krow[4]][0] }.Max();

            // common fields
            desc[1].FieldName = "LinkType"; desc[1].FieldType = DbfFieldType.Character; desc[1].FieldLength = _nMaxFreeS;
            // Sized to column 2 of [TAGS], the column copied into this field when a link's tag row
            // is found.
            desc[2].FieldName = "Tag"; desc[2].FieldType = DbfFieldType.Character; desc[2].FieldLength = inp.TokensColWidthR[krow__TAGS][2];
            desc[3].FieldName = "Descriptio"; desc[3].FieldType = DbfFieldType.Character; desc[3].FieldLength = inp.TokensColWidthDesc;
            desc[4].FieldName = "InletNode"; desc[4].FieldType = DbfFieldType.Character;
            desc[4].FieldLength = new int[5] {
                        inp.TokensColWidthR[krow[0]][1],
                        inp.TokensColWidthR[krow[1]][1],
                        inp.TokensColWidthR[krow[2]][1],
                        inp.TokensColWidthR[krow[3]][1],
                        inp.TokensColWidthR[krow[4]][1] }.Max();
            desc[5].FieldName = "OutletNode"; desc[5].FieldType = DbfFieldType.Character;
            desc[5].FieldLength = new int[5] {
                        inp.TokensColWidthR[krow[0]][2],
                        inp.TokensColWidthR[krow[1]][2],
                        inp.TokensColWidthR[krow[2]][2],
                        inp.TokensColWidthR[krow[3]][2],
                        inp.TokensColWidthR[krow[4]][2] }.Max();

            // from [CONDUITS]
            desc[6].FieldName = "Length"; desc[6].FieldType = DbfFieldType.FloatingPoint; desc[6].FieldLength = inp.TokensColWidthR[krow[0]][3];
            desc[7].FieldName = "ManningN"; desc[7].FieldType = DbfFieldType.FloatingPoint; desc[7].FieldLength = inp.TokensColWidthR[krow[0]][4];
            desc[8].FieldName = "InletOffs"; desc[8].FieldType = DbfFieldType.FloatingPoint; desc[8].FieldLength = inp.TokensColWidthR[krow[0]][5];
            desc[9].FieldName = "OutletOffs"; desc[9].FieldType = DbfFieldType.FloatingPoint; desc[9].FieldLength = inp.TokensColWidthR[krow[0]][6];
            desc[10].FieldName = "InitFlow"; desc[10].FieldType = DbfFieldType.FloatingPoint; desc[10].FieldLength = inp.TokensColWidthR[krow[0]][7];
            desc[11].FieldName = "MaxFlow"; desc[11].FieldType = DbfFieldType.FloatingPoint; desc[11].FieldLength = inp.TokensColWidthR[krow[0]][8];

            // common fields
            desc[12].FieldName = "Shape"; desc[12].FieldType = DbfFieldType.Character; desc[12].FieldLength = inp.TokensColWidthR[krow__XSECTIONS][1];
            desc[13].FieldName = "Geom1"; desc[13].FieldType = DbfFieldType.Character; desc[13].FieldLength = inp.TokensColWidthR[krow__XSECTIONS][2];
            desc[14].FieldName = "Geom2"; desc[14].FieldType = DbfFieldType.FloatingPoint; desc[14].FieldLength = inp.TokensColWidthR[krow__XSECTIONS][3];
            desc[15].FieldName = "Geom3"; desc[15].FieldType = DbfFieldType.FloatingPoint; desc[15].FieldLength = inp.TokensColWidthR[krow__XSECTIONS][4];
            desc[16].FieldName = "Geom4"; desc[16].FieldType = DbfFieldType.FloatingPoint; desc[16].FieldLength = inp.TokensColWidthR[krow__XSECTIONS][5];
            desc[17].FieldName = "Barrels"; desc[17].FieldType = DbfFieldType.FloatingPoint; desc[17].FieldLength = inp.TokensColWidthR[krow__XSECTIONS][6];

            // from [PUMPS]
            desc[18].FieldName = "Type"; desc[18].FieldType = DbfFieldType.Character; desc[18].FieldLength = inp.TokensColWidthR[krow[1]][3];

            // from [LOSSES]
            desc[19].FieldName = "Kentry"; desc[19].FieldType = DbfFieldType.FloatingPoint; desc[19].FieldLength = 5;
            desc[20].FieldName = "Kexit"; desc[20].FieldType = DbfFieldType.FloatingPoint; desc[20].FieldLength = 5;
            desc[21].FieldName = "Kavg"; desc[21].FieldType = DbfFieldType.FloatingPoint; desc[21].FieldLength = 5;

            // from [ORIFICES]
            desc[22].FieldName = "Flap Gate"; desc[22].FieldType = DbfFieldType.Character; desc[22].FieldLength = 3;

            // from [WEIRS]
            desc[23].FieldName = "Seepage"; desc[23].FieldType = DbfFieldType.FloatingPoint; desc[23].FieldLength = 3;

            // ifld is the next free descriptor after the 24 fixed ones. Each optional column's
            // index is saved in the matching iPos array, so the record-filling code can locate it
            // without recomputing offsets. Header names taken from TokensDefaultValues become the
            // column names.
            int ifld = 24;
            if (bHas_Link_Flow_Summary)
            {
                // In the link flow block, entries 0 and 2 are Character columns and the other four
                // are numeric with two decimals; all six are _nMaxFreeS wide.
                desc[ifld].FieldName = rpt.TokensDefaultValues[klmH1__Link_Flow_Summary][0]; desc[ifld].FieldType = DbfFieldType.Character; desc[ifld].FieldLength = _nMaxFreeS; 
                iPos__Link_Flow_Summary[0] = ifld;
                ifld++;
                desc[ifld].FieldName = rpt.TokensDefaultValues[klmH1__Link_Flow_Summary][1]; desc[ifld].FieldType = DbfFieldType.FloatingPoint; desc[ifld].FieldLength = _nMaxFreeS; desc[ifld].DecimalCount = 2;
                iPos__Link_Flow_Summary[1] = ifld;
                ifld++;
                desc[ifld].FieldName = rpt.TokensDefaultValues[klmH1__Link_Flow_Summary][2]; desc[ifld].FieldType = DbfFieldType.Character; desc[ifld].FieldLength = _nMaxFreeS;
                iPos__Link_Flow_Summary[2] = ifld;
                ifld++;
                desc[ifld].FieldName = rpt.TokensDefaultValues[klmH1__Link_Flow_Summary][3]; desc[ifld].FieldType = DbfFieldType.FloatingPoint; desc[ifld].FieldLength = _nMaxFreeS; desc[ifld].DecimalCount = 2;
                iPos__Link_Flow_Summary[3] = ifld;
                ifld++;
                desc[ifld].FieldName = rpt.TokensDefaultValues[klmH1__Link_Flow_Summary][4]; desc[ifld].FieldType = DbfFieldType.FloatingPoint; desc[ifld].FieldLength = _nMaxFreeS; desc[ifld].DecimalCount = 2;
                iPos__Link_Flow_Summary[4] = ifld;
                ifld++;
                desc[ifld].FieldName = rpt.TokensDefaultValues[klmH1__Link_Flow_Summary][5]; desc[ifld].FieldType = DbfFieldType.FloatingPoint; desc[ifld].FieldLength = _nMaxFreeS; desc[ifld].DecimalCount = 2;
                iPos__Link_Flow_Summary[5] = ifld;
                ifld++;
            }
            if (bHas_Flow_Classification_Summary)
            {
                // Ten descriptors are written here, one for each slot of
                // iPos__Flow_Classification_Summary, whose length was set to _nMaxFreeS above.
                desc[ifld].FieldName = rpt.TokensDefaultValues[klmH1__Flow_Classification_Summary][0]; desc[ifld].FieldType = DbfFieldType.FloatingPoint; desc[ifld].FieldLength = _nMaxFreeS; desc[ifld].DecimalCount = 2;
                iPos__Flow_Classification_Summary[0] = ifld;
                ifld++;
                desc[ifld].FieldName = rpt.TokensDefaultValues[klmH1__Flow_Classification_Summary][1]; desc[ifld].FieldType = DbfFieldType.FloatingPoint; desc[ifld].FieldLength = _nMaxFreeS; desc[ifld].DecimalCount = 2;
                iPos__Flow_Classification_Summary[1] = ifld;
                ifld++;
                desc[ifld].FieldName = rpt.TokensDefaultValues[klmH1__Flow_Classification_Summary][2]; desc[ifld].FieldType = DbfFieldType.FloatingPoint; desc[ifld].FieldLength = _nMaxFreeS; desc[ifld].DecimalCount = 2;
                iPos__Flow_Classification_Summary[2] = ifld;
                ifld++;
                desc[ifld].FieldName = rpt.TokensDefaultValues[klmH1__Flow_Classification_Summary][3]; desc[ifld].FieldType = DbfFieldType.FloatingPoint; desc[ifld].FieldLength = _nMaxFreeS; desc[ifld].DecimalCount = 2;
                iPos__Flow_Classification_Summary[3] = ifld;
                ifld++;
                desc[ifld].FieldName = rpt.TokensDefaultValues[klmH1__Flow_Classification_Summary][4]; desc[ifld].FieldType = DbfFieldType.FloatingPoint; desc[ifld].FieldLength = _nMaxFreeS; desc[ifld].DecimalCount = 2;
                iPos__Flow_Classification_Summary[4] = ifld;
                ifld++;
                desc[ifld].FieldName = rpt.TokensDefaultValues[klmH1__Flow_Classification_Summary][5]; desc[ifld].FieldType = DbfFieldType.FloatingPoint; desc[ifld].FieldLength = _nMaxFreeS; desc[ifld].DecimalCount = 2;
                iPos__Flow_Classification_Summary[5] = ifld;
                ifld++;
                desc[ifld].FieldName = rpt.TokensDefaultValues[klmH1__Flow_Classification_Summary][6]; desc[ifld].FieldType = DbfFieldType.FloatingPoint; desc[ifld].FieldLength = _nMaxFreeS; desc[ifld].DecimalCount = 2;
                iPos__Flow_Classification_Summary[6] = ifld;
                ifld++;
                desc[ifld].FieldName = rpt.TokensDefaultValues[klmH1__Flow_Classification_Summary][7]; desc[ifld].FieldType = DbfFieldType.FloatingPoint; desc[ifld].FieldLength = _nMaxFreeS; desc[ifld].DecimalCount = 2;
                iPos__Flow_Classification_Summary[7] = ifld;
                ifld++;
                desc[ifld].FieldName = rpt.TokensDefaultValues[klmH1__Flow_Classification_Summary][8]; desc[ifld].FieldType = DbfFieldType.FloatingPoint; desc[ifld].FieldLength = _nMaxFreeS; desc[ifld].DecimalCount = 2;
                iPos__Flow_Classification_Summary[8] = ifld;
                ifld++;
                desc[ifld].FieldName = rpt.TokensDefaultValues[klmH1__Flow_Classification_Summary][9]; desc[ifld].FieldType = DbfFieldType.FloatingPoint; desc[ifld].FieldLength = _nMaxFreeS; desc[ifld].DecimalCount = 2;
                iPos__Flow_Classification_Summary[9] = ifld;
                ifld++;
            }
            if (bHas_Conduit_Surcharge_Summary)
            {
                desc[ifld].FieldName = rpt.TokensDefaultValues[klmH1__Conduit_Surcharge_Summary][0]; desc[ifld].FieldType = DbfFieldType.FloatingPoint; desc[ifld].FieldLength = _nMaxFreeS; desc[ifld].DecimalCount = 2;
                iPos__Conduit_Surcharge_Summary[0] = ifld;
                ifld++;
                desc[ifld].FieldName = rpt.TokensDefaultValues[klmH1__Conduit_Surcharge_Summary][1]; desc[ifld].FieldType = DbfFieldType.FloatingPoint; desc[ifld].FieldLength = _nMaxFreeS; desc[ifld].DecimalCount = 2;
                iPos__Conduit_Surcharge_Summary[1] = ifld;
                ifld++;
                desc[ifld].FieldName = rpt.TokensDefaultValues[klmH1__Conduit_Surcharge_Summary][2]; desc[ifld].FieldType = DbfFieldType.FloatingPoint; desc[ifld].FieldLength = _nMaxFreeS; desc[ifld].DecimalCount = 2;
                iPos__Conduit_Surcharge_Summary[2] = ifld;
                ifld++;
                desc[ifld].FieldName = rpt.TokensDefaultValues[klmH1__Conduit_Surcharge_Summary][3]; desc[ifld].FieldType = DbfFieldType.FloatingPoint; desc[ifld].FieldLength = _nMaxFreeS; desc[ifld].DecimalCount = 2;
                iPos__Conduit_Surcharge_Summary[3] = ifld;
                ifld++;
                desc[ifld].FieldName = rpt.TokensDefaultValues[klmH1__Conduit_Surcharge_Summary][4]; desc[ifld].FieldType = DbfFieldType.FloatingPoint; desc[ifld].FieldLength = _nMaxFreeS; desc[ifld].DecimalCount = 2;
                iPos__Conduit_Surcharge_Summary[4] = ifld;
                ifld++;
            }

            // common fields
            int nTransFields = 5;
            // The transect file has its own five-column schema: profile name, station, elevation,
            // height above the profile minimum, and depth below its maximum.
            DbfFieldDesc[] descTrans = new DbfFieldDesc[nTransFields];
            descTrans[0].FieldName = "Name"; descTrans[0].FieldType = DbfFieldType.Character; descTrans[0].FieldLength = 50; 
            descTrans[1].FieldName = "X"; descTrans[1].FieldType = DbfFieldType.FloatingPoint; descTrans[1].FieldLength = _nMaxFreeS; 
            descTrans[2].FieldName = "Z"; descTrans[2].FieldType = DbfFieldType.FloatingPoint; descTrans[2].FieldLength = _nMaxFreeS; 
            descTrans[3].FieldName = "Z_Zmin"; descTrans[3].FieldType = DbfFieldType.FloatingPoint; descTrans[3].FieldLength = _nMaxFreeS; 
            descTrans[4].FieldName = "Zmax_Z"; descTrans[4].FieldType = DbfFieldType.FloatingPoint; descTrans[4].FieldLength = _nMaxFreeS; 

            // Both writers place their files in inp.sPath; the transect file uses the same root
            // name with a _Transects suffix.
            ShapeFileWriter WRI_Links = ShapeFileWriter.CreateWriter(inp.sPath, sRootShp, ShapeLink, desc);
            string rFileTransects = sRootShp + "_Transects";
            // No transect writer exists when the model has no profiles. Every later use of
            // WRI_Transects is guarded, either by a null check or by nTransects > 0.
            ShapeFileWriter WRI_Transects = (nTransects > 0) ? ShapeFileWriter.CreateWriter(inp.sPath, rFileTransects, ShapeTransect, descTrans) : null;

            // Without a [COORDINATES] table no link can be placed, so no records are written and
            // the empty writers are closed at the end.
            if (inp.TokensTable[krow__COORDINATES] != null)
            {
                // one array of fields to transfer to shapefile
                string[] aFields_k = new string[nFields];   // record from a specific table (conduit, pump, orifice, weir or outlet)
                // faa is checked against 20 before each link is added and is also the count
                // reported in the log and the status label.
                int faa = 0;    // faa = number of features added (for controlling access of trial version)
                int ftr = 0;    // ftr = number of transects added
                int fpt = 0;    // fpt = number of transect points added
                try
                {
                    // cycle through all links
                    for (int i = 0; i < krow.Length; i++)
                    {
                        // k is the section index of the current link table; a link table missing
                        // from the model is skipped entirely.
                        int k = krow[i];
                        if (inp.TokensTable[k] != null)
                        {
                            for (int j = 0; j < inp.TokensRow[k]; j++)
                            {
                                // aFields_k is reused for every link, so it is cleared first.
                                // Without this, fields that a link type does not set, such as
                                // conduit lengths for a pump, would keep the previous link's
                                // values.
                                for (int c = 0; c < nFields; c++) aFields_k[c] = "";
                                // Looks up the inlet node (column 1) in [COORDINATES], then the
                                // outlet node (column 2). A link whose either node has no
                                // coordinates is skipped with no record and no warning.
                                int krow__COORDINATES_Point1 = inp.get_krow1(krow__COORDINATES, 0, inp.TokensTable[k][j, 1]);
                                if (krow__COORDINATES_Point1 > -1)
                                {
                                    int krow__COORDINATES_Point2 = inp.get_krow1(krow__COORDINATES, 0, inp.TokensTable[k][j, 2]);
                                    if (krow__COORDINATES_Point2 > -1)
                                    {
                                        // Gets the [VERTICES] row indexes whose first column
                                        // equals the link name. The polyline is the inlet node,
                                        // those vertices in file order, then the outlet node, so 3
                                        // vertices give nPoints = 5.
                                        int[] VERTICES_of_Arc_j = inp.get_krow1M(krow__VERTICES, 0, inp.TokensTable[k][j, 0]);
                                        int nPoints = 2 + VERTICES_of_Arc_j.Length;
                                        // store coordinates
                                        PointD[] points = new PointD[nPoints];
                                        double x_dba, y_dba;
                                        // This parse and the reversal below both use
                                        // InvariantCulture, so they read the same text alike.
                                        if (double.TryParse(inp.TokensTable[krow__COORDINATES][krow__COORDINATES_Point1, 1], NumberStyles.Float, CultureInfo.InvariantCulture, out x_dba) && double.TryParse(inp.TokensTable[krow__COORDINATES][krow__COORDINATES_Point1, 2], NumberStyles.Float, CultureInfo.InvariantCulture, out y_dba))
                                        {
                                            // The form-level offsets are added to every point,
                                            // including vertices and reversed vertices, so the
                                            // whole network shifts by the same amount.
                                            points[0].X = x_dba + offsetX;
                                            points[0].Y = y_dba + offsetY;
                                        }
                                        else
                                        {
                                            // Status and log name the coordinate row that failed
                                            // as (label, x, y). The writers are closed here
                                            // because the closing code at the end of the method is
                                            // not reached after this return.
                                            toolStripStatusLabel1.Text = "Shape file " + sRootShp + ".shp NOT created completely";
                                            _logfile.WriteLine("Warning: Coordinates could not be parsed from text array (label,x,y)= (" + inp.TokensTable[krow__COORDINATES][krow__COORDINATES_Point1, 0] + "," + inp.TokensTable[krow__COORDINATES][krow__COORDINATES_Point1, 1] + "," + inp.TokensTable[krow__COORDINATES][krow__COORDINATES_Point1, 2] + ")");
                                            if (WRI_Links != null) WRI_Links.Close();
                                            if (WRI_Transects != null) WRI_Transects.Close();
                                            // Any unparsable coordinate stops the whole export and
                                            // returns 0. Links and transects already added stay in
                                            // their closed files.
                                            return 0;
                                        }
                                        for (int b = 0; b < VERTICES_of_Arc_j.Length; b++)
                                        {
                                            if (double.TryParse(inp.TokensTable[krow__VERTICES][VERTICES_of_Arc_j[b], 1], NumberStyles.Float, CultureInfo.InvariantCulture, out x_dba) && double.TryParse(inp.TokensTable[krow__VERTICES][VERTICES_of_Arc_j[b], 2], NumberStyles.Float, CultureInfo.InvariantCulture, out y_dba))
                                            {
                                                // Vertex b goes to slot b + 1 because slot 0 holds
                                                // the inlet node.
                                                int ib = b + 1;
                                                points[ib].X = x_dba + offsetX;
                                                points[ib].Y = y_dba + offsetY;
                                            }
                                            else
                                            {
                                                toolStripStatusLabel1.Text = "Shape file " + sRootShp + ".shp NOT created completely";
                                                _logfile.WriteLine("Warning: Coordinates could not be parsed from text array (label,x,y)= (" + inp.TokensTable[krow__VERTICES][VERTICES_of_Arc_j[b], 0] + "," + inp.TokensTable[krow__VERTICES][VERTICES_of_Arc_j[b], 1] + "," + inp.TokensTable[krow__VERTICES][VERTICES_of_Arc_j[b], 2] + ")");
                                                if (WRI_Links != null) WRI_Links.Close();
                                                if (WRI_Transects != null) WRI_Transects.Close();
                                                return 0;
                                            }
                                        }
                                        if (double.TryParse(inp.TokensTable[krow__COORDINATES][krow__COORDINATES_Point2, 1], NumberStyles.Float, CultureInfo.InvariantCulture, out x_dba) && double.TryParse(inp.TokensTable[krow__COORDINATES][krow__COORDINATES_Point2, 2], NumberStyles.Float, CultureInfo.InvariantCulture, out y_dba))
                                        {
                                            // The outlet node always occupies the last slot.
                                            points[nPoints-1].X = x_dba + offsetX;
                                            points[nPoints-1].Y = y_dba + offsetY;
                                        }
                                        else
                                        {
                                            toolStripStatusLabel1.Text = "Shape file " + sRootShp + ".shp NOT created completely";
                                            _logfile.WriteLine("Warning: Coordinates could not be parsed from text array (label,x,y)= (" + inp.TokensTable[krow__COORDINATES][krow__COORDINATES_Point2, 0] + "," + inp.TokensTable[krow__COORDINATES][krow__COORDINATES_Point2, 1] + "," + inp.TokensTable[krow__COORDINATES][krow__COORDINATES_Point2, 2] + ")");
                                            if (WRI_Links != null) WRI_Links.Close();
                                            if (WRI_Transects != null) WRI_Transects.Close();
                                            return 0;
                                        }
                                        // The test needs at least two vertices; with a single
                                        // vertex there is no order to reverse.
                                        if (nPoints > 3) // verify the arcs orientation and reverse if necessary
                                        {
                                            // Squared distances give the same ordering as true
                                            // distances. p1_closest_to_v1 is true when the inlet
                                            // node is nearer the first vertex than the last one;
                                            // p2_closest_to_vn is the mirror test for the outlet
                                            // node.
                                            bool p1_closest_to_v1 = Math.Pow(points[0].X - points[1].X, 2.0) + Math.Pow(points[0].Y - points[1].Y, 2.0) < Math.Pow(points[0].X - points[nPoints - 2].X, 2.0) + Math.Pow(points[0].Y - points[nPoints - 2].Y, 2.0);
                                            bool p2_closest_to_vn = Math.Pow(points[nPoints - 1].X - points[nPoints - 2].X, 2.0) + Math.Pow(points[nPoints - 1].Y - points[nPoints - 2].Y, 2.0) < Math.Pow(points[nPoints - 1].X - points[1].X, 2.0) + Math.Pow(points[nPoints - 1].Y - points[1].Y, 2.0);
                                            // The order is reversed only when both ends fail their
                                            // test. Example: inlet (0,0), outlet (10,0), vertices
                                            // listed as (9,1) then (1,1). The inlet is 82 from the
                                            // first vertex but 2 from the last, and the outlet
                                            // likewise, so both tests fail and the vertices are
                                            // rewritten as (1,1), (9,1).
                                            if (!p1_closest_to_v1 && !p2_closest_to_vn)
                                            {
                                                for (int b = 0; b < VERTICES_of_Arc_j.Length; b++) // reverse the order of vertices. Start point and end point are OK.
                                                {
                                                    // Vertex b is written to slot nPoints - 2 - b; for
                                                    // nPoints = 4, vertex 0 goes to slot 2 and vertex 1
                                                    // to slot 1. These strings were already parsed with
                                                    // TryParse above, so Parse reads the same values
                                                    // again.
                                                    int ib = nPoints - 2 - b;
                                                    points[ib].X = double.Parse(inp.TokensTable[krow__VERTICES][VERTICES_of_Arc_j[b], 1], CultureInfo.InvariantCulture) + offsetX;
                                                    points[ib].Y = double.Parse(inp.TokensTable[krow__VERTICES][VERTICES_of_Arc_j[b], 2], CultureInfo.InvariantCulture) + offsetY;
                                                }
                                                _logfile.WriteLine("Warning: Vertices from link " + inp.TokensTable[k][j, 0] + " are likely arranged in oposite direction, and their order was reflected.");
                                            }
                                        }

                                        // from [CONDUITS], [PMPS], [ORIFICES], [WEIRS] and [OUTLETS]
                                        aFields_k[1] = LINK_TYPE_VAL[i];
                                        // The link name from column 0 is the key for every later
                                        // lookup: tags, cross-sections, losses and report rows.
                                        aFields_k[0] = inp.TokensTable[k][j, 0];

                                        // from [TAGS]
                                        int krowTAG = inp.get_krow2(krow__TAGS, 0, "link", 1, aFields_k[0]);
                                        // A tag row matches when column 0 is "link" and column 1
                                        // is the link name; a link without a tag leaves field 2
                                        // empty.
                                        if (krowTAG > -1) aFields_k[2] = inp.TokensTable[krow__TAGS][krowTAG, 2];

                                        // from description
                                        if (inp.TokensTableDesc[k][j] != null)
                                        {
                                            // Description tokens are joined with nothing between
                                            // them, and the first character of the first token is
                                            // dropped.
                                            for (int c = 0; c < inp.TokensTableDesc[k][j].Length; c++)
                                            {
                                                if (c == 0)
                                                    aFields_k[3] += inp.TokensTableDesc[k][j][c].Substring(1);
                                                else
                                                    aFields_k[3] += inp.TokensTableDesc[k][j][c];
                                            }
                                        }

                                        // from [CONDUITS], [PMPS], [ORIFICES], [WEIRS] and [OUTLETS]
                                        aFields_k[4] = inp.TokensTable[k][j, 1];
                                        aFields_k[5] = inp.TokensTable[k][j, 2];
                                        // Only conduits fill fields 6 to 11, taking columns 3 to 8
                                        // of their table.
                                        if (i == 0)
                                        {
                                            aFields_k[6] = inp.TokensTable[k][j, 3];
                                            aFields_k[7] = inp.TokensTable[k][j, 4];
                                            aFields_k[8] = inp.TokensTable[k][j, 5];
                                            aFields_k[9] = inp.TokensTable[k][j, 6];
                                            aFields_k[10] = inp.TokensTable[k][j, 7];
                                            aFields_k[11] = inp.TokensTable[k][j, 8];
                                        }
                                        else if (i == 2 || i == 3)
                                        {
                                            // For orifices and weirs, field 7 takes column 5 and
                                            // field 8 takes column 4 of their own table. Pumps and
                                            // outlets leave fields 6 to 11 empty.
                                            aFields_k[7] = inp.TokensTable[k][j, 5];
                                            aFields_k[8] = inp.TokensTable[k][j, 4];
                                        }

                                        // from [XSECTIONS]
                                        int krow__XSECTIONS_Link_j = inp.get_krow1(krow__XSECTIONS, 0, inp.TokensTable[k][j, 0]);
                                        // A link with no [XSECTIONS] row leaves fields 12 to 17
                                        // empty. Field 12 is then "" rather than null, so the
                                        // IRREGULAR comparison below still runs.
                                        if (krow__XSECTIONS_Link_j > -1)
                                        {
                                            aFields_k[12] = inp.TokensTable[krow__XSECTIONS][krow__XSECTIONS_Link_j, 1];
                                            aFields_k[13] = inp.TokensTable[krow__XSECTIONS][krow__XSECTIONS_Link_j, 2];
                                            aFields_k[14] = inp.TokensTable[krow__XSECTIONS][krow__XSECTIONS_Link_j, 3];
                                            aFields_k[15] = inp.TokensTable[krow__XSECTIONS][krow__XSECTIONS_Link_j, 4];
                                            aFields_k[16] = inp.TokensTable[krow__XSECTIONS][krow__XSECTIONS_Link_j, 5];
                                            aFields_k[17] = inp.TokensTable[krow__XSECTIONS][krow__XSECTIONS_Link_j, 6];
                                        }

                                        // from [PUMPS]
                                        if (i > 0 && i < 4)
                                        {
                                            // Type comes from column 3 for pumps, orifices and
                                            // weirs and from column 4 for outlets; conduits leave
                                            // it empty.
                                            aFields_k[18] = inp.TokensTable[k][j, 3];
                                        }
                                        else if (i == 4)
                                        {
                                            aFields_k[18] = inp.TokensTable[k][j, 4];
                                        }

                                        // from [LOSSES]
                                        string conduit_id_j = "";
                                        // This is a linear search of [LOSSES] by link name.
                                        // Sections of TokensTable are two-dimensional arrays, so
                                        // Length / 6 is the row count when the section has six
                                        // columns. The loop stops one row past the match, which is
                                        // why row LOSSES_all_ - 1 is read below.
                                        int LOSSES_all_ = 0;
                                        while (!conduit_id_j.Equals(aFields_k[0]) && LOSSES_all_ < inp.TokensTable[krow__LOSSES].Length / 6)
                                        {
                                            conduit_id_j = inp.TokensTable[krow__LOSSES][LOSSES_all_, 0];
                                            LOSSES_all_++;
                                        }
                                        // If the scan ran off the end without a match, the name is
                                        // cleared so no loss values are copied. A match on the
                                        // last row also leaves the counter at the row count, but
                                        // the name test keeps it.
                                        conduit_id_j = (LOSSES_all_ == inp.TokensTable[krow__LOSSES].Length / 6 && !conduit_id_j.Equals(aFields_k[0])) ? "" : conduit_id_j;
                                        for (int c = 19; c < 24; c++)
                                        {
                                            // Fields 19 to 23 take columns 1 to 5 of the matched
                                            // row in order, so fields 22 and 23 are also set here.
                                            // With no match all five become "".
                                            aFields_k[c] = conduit_id_j.Equals("") ? "" : inp.TokensTable[krow__LOSSES][LOSSES_all_ - 1, c - 18];
                                        }

                                        // from Link Flow Summary
                                        if (bHas_Link_Flow_Summary)
                                        {
                                            // Same search pattern as for [LOSSES], over the report
                                            // rows, where column 0 is the link name. Example: with
                                            // rows C1 and C2 and a search for C2, the counter is 2
                                            // after two passes and the data row is index 1. Report
                                            // columns 1 to 6 go to the saved field positions,
                                            // because column 0 holds the name.
                                            string link_id_j = "";
                                            int rpt__TokensTableDesc_all_ = 0;
                                            while (!link_id_j.Equals(aFields_k[0]) && rpt__TokensTableDesc_all_ < rpt.TokensTableDesc[klmH1__Link_Flow_Summary].Length)
                                            {
                                                link_id_j = rpt.TokensTableDesc[klmH1__Link_Flow_Summary][rpt__TokensTableDesc_all_][0];
                                                rpt__TokensTableDesc_all_++;
                                            }
                                            link_id_j = (rpt__TokensTableDesc_all_ == rpt.TokensTableDesc[klmH1__Link_Flow_Summary].Length && !link_id_j.Equals(aFields_k[0])) ? "" : link_id_j;
                                            for (int c = 0; c < 6; c++)
                                            {
                                                aFields_k[iPos__Link_Flow_Summary[c]] = link_id_j.Equals("") ? "" : rpt.TokensTableDesc[klmH1__Link_Flow_Summary][rpt__TokensTableDesc_all_ - 1][c + 1];
                                            }
                                        }

                                        // from Flow Classification Summary
                                        if (bHas_Flow_Classification_Summary)
                                        {
                                            string link_id_j = "";
                                            int rpt__TokensTableDesc_all_ = 0;
                                            while (!link_id_j.Equals(aFields_k[0]) && rpt__TokensTableDesc_all_ < rpt.TokensTableDesc[klmH1__Flow_Classification_Summary].Length)
                                            {
                                                link_id_j = rpt.TokensTableDesc[klmH1__Flow_Classification_Summary][rpt__TokensTableDesc_all_][0];
                                                rpt__TokensTableDesc_all_++;
                                            }
                                            link_id_j = (rpt__TokensTableDesc_all_ == rpt.TokensTableDesc[klmH1__Flow_Classification_Summary].Length && !link_id_j.Equals(aFields_k[0])) ? "" : link_id_j;
                                            // Copies report columns 1 to _nMaxFreeS of the matched
                                            // row, one per saved position.
                                            for (int c = 0; c < _nMaxFreeS; c++)
                                            {
                                                aFields_k[iPos__Flow_Classification_Summary[c]] = link_id_j.Equals("") ? "" : rpt.TokensTableDesc[klmH1__Flow_Classification_Summary][rpt__TokensTableDesc_all_ - 1][c + 1];
                                            }
                                        }

                                        // from Conduit Surcharge Summary
                                        if (bHas_Conduit_Surcharge_Summary)
                                        {
                                            string link_id_j = "";
                                            int rpt__TokensTableDesc_all_ = 0;
                                            while (!link_id_j.Equals(aFields_k[0]) && rpt__TokensTableDesc_all_ < rpt.TokensTableDesc[klmH1__Conduit_Surcharge_Summary].Length)
                                            {
                                                link_id_j = rpt.TokensTableDesc[klmH1__Conduit_Surcharge_Summary][rpt__TokensTableDesc_all_][0];
                                                rpt__TokensTableDesc_all_++;
                                            }
                                            link_id_j = (rpt__TokensTableDesc_all_ == rpt.TokensTableDesc[klmH1__Conduit_Surcharge_Summary].Length && !link_id_j.Equals(aFields_k[0])) ? "" : link_id_j;
                                            for (int c = 0; c < 5; c++)
                                            {
                                                // Surcharge values go to five saved positions. A
                                                // link with no row in this table gets empty strings.
                                                aFields_k[iPos__Conduit_Surcharge_Summary[c]] = link_id_j.Equals("") ? "" : rpt.TokensTableDesc[klmH1__Conduit_Surcharge_Summary][rpt__TokensTableDesc_all_ - 1][c + 1];
                                            }
                                        }

                                        // add feature+record to shapefile if within trial version limits

                                        if (_currentRegistration.OkFullFunctionality || faa < 20)
                                        {
                                            // Each link is written as a single-part polyline whose
                                            // only part is the points array. Without full
                                            // functionality, links after the twentieth are not
                                            // written, but the loops keep running and only
                                            // bTrialVersionReachedLimit records the skip.
                                            List<PointD[]> parts = new List<PointD[]>();
                                            parts.Add(points);
                                            ReadOnlyCollection<PointD[]> aparts = new ReadOnlyCollection<PointD[]>(parts);
                                            WRI_Links.AddRecord(aparts, aFields_k);
                                            faa++;
                                            // Transect points are produced only for links whose
                                            // Shape field is IRREGULAR, ignoring case. Field 13
                                            // then holds the transect name, which is looked up in
                                            // inp.profileName the same way.
                                            if (nTransects > 0 && aFields_k[12].Equals("IRREGULAR", StringComparison.OrdinalIgnoreCase))
                                            {
                                                // look for transect in inp.profileName
                                                int iTran = 0;
                                                while (iTran < nTransects && !inp.profileName[iTran].Equals(aFields_k[13], StringComparison.OrdinalIgnoreCase)) iTran++;

                                                // iTran equal to nTransects means no profile
                                                // matched, and the warning below is logged instead.
                                                if (iTran < nTransects)
                                                {
                                                    // A transect shared by several links is drawn once
                                                    // for each link, and this counter records every use
                                                    // for the summary warnings.
                                                    nLinksFromTransect[iTran]++;
                                                    ftr++;
                                                    // The transect is placed at half the polyline's
                                                    // perimeter. P0 and P1 are filled by
                                                    // GetPointFromPerimeter, and P1 scales each station
                                                    // offset when the profile points are laid out below.
                                                    PolylineL plines = convert2Polyline(points);
                                                    double p_atperimeter = plines.GetPerimeter() / 2.0;
                                                    // find central position (in plan view) of the transect
                                                    PointL P0 = new PointL(), P1 = new PointL();
                                                    PointL PointAtCenter = plines.GetPointFromPerimeter(p_atperimeter, ref P0, ref P1);
                                                    int nProfPoints = inp.profilePointsN[iTran];
                                                    float zmin_tran = inp.profilePointsElev[iTran].Min();
                                                    float zmax_tran = inp.profilePointsElev[iTran].Max();
                                                    // The channel centre is found where the profile
                                                    // reaches 10% of its elevation range above the
                                                    // minimum; the threshold is raised to 0.1 when it
                                                    // comes out lower.
                                                    float LimitElevToComputeCenter = zmin_tran + 0.1f * (zmax_tran - zmin_tran);
                                                    if (LimitElevToComputeCenter < 0.1) LimitElevToComputeCenter = 0.1f;
                                                    // If the first point is already at or below the
                                                    // threshold, the left edge stays at the first
                                                    // station.
                                                    float xCenterTransProf_left = inp.profilePointsSta[iTran][0];
                                                    // The left scan walks from the first station while
                                                    // points stay above the threshold and stops at the
                                                    // first point at or below it. When the next point
                                                    // crosses, the crossing station is interpolated
                                                    // linearly. Example: stations 0,10,20,30,40 with
                                                    // elevations 10,5,0,5,10 give threshold 1, and the
                                                    // crossing between stations 10 and 20 is
                                                    // (20-10)*(1-5)/(0-5)+10 = 18.
                                                    for (int m = 0; m < nProfPoints; m++)
                                                    {
                                                        if (inp.profilePointsElev[iTran][m] <= LimitElevToComputeCenter)
                                                            break;
                                                        else
                                                        {
                                                            if (m < nProfPoints - 1 && inp.profilePointsElev[iTran][m + 1] <= LimitElevToComputeCenter)
                                                            {   // interpolate to find xCenterTransProf
                                                                xCenterTransProf_left = ((inp.profilePointsSta[iTran][m + 1] - inp.profilePointsSta[iTran][m]) * (LimitElevToComputeCenter - inp.profilePointsElev[iTran][m])) / (inp.profilePointsElev[iTran][m + 1] - inp.profilePointsElev[iTran][m]) + inp.profilePointsSta[iTran][m];
                                                            }
                                                            else
                                                                xCenterTransProf_left = inp.profilePointsSta[iTran][m];
                                                        }
                                                    }
                                                    float xCenterTransProf_right = inp.profilePointsSta[iTran][nProfPoints - 1];
                                                    // The right scan mirrors the left one, starting from
                                                    // the last station. In the example the crossing
                                                    // between stations 30 and 20 is 22, so the centre is
                                                    // (18 + 22) / 2 = 20.
                                                    for (int m = nProfPoints - 1; m >= 0; m--)
                                                    {
                                                        if (inp.profilePointsElev[iTran][m] <= LimitElevToComputeCenter)
                                                            break;
                                                        else
                                                        {
                                                            if (m > 0 && inp.profilePointsElev[iTran][m - 1] <= LimitElevToComputeCenter)
                                                            {   // interpolate to find xCenterTransProf
                                                                xCenterTransProf_right = ((inp.profilePointsSta[iTran][m - 1] - inp.profilePointsSta[iTran][m]) * (LimitElevToComputeCenter - inp.profilePointsElev[iTran][m])) / (inp.profilePointsElev[iTran][m - 1] - inp.profilePointsElev[iTran][m]) + inp.profilePointsSta[iTran][m];
                                                            }
                                                            else
                                                                xCenterTransProf_right = inp.profilePointsSta[iTran][m];
                                                        }
                                                    }
                                                    float xCenterTransProf = (xCenterTransProf_right + xCenterTransProf_left) / 2.0f;
                                                    // A single-element array reused for every profile
                                                    // point; AddRecord is given its length each time.
                                                    PointD[] pointT = new PointD[1];
                                                    for (int m = 0; m < nProfPoints; m++)
                                                    {
                                                        float dx = inp.profilePointsSta[iTran][m] - xCenterTransProf;
                                                        // Each station's offset dx from the computed centre
                                                        // is multiplied by P1 and added to the link's
                                                        // plan-view midpoint. In the example, the station at
                                                        // 40 gets dx = 20.
                                                        pointT[0].X = PointAtCenter.X + dx * P1.X;
                                                        pointT[0].Y = PointAtCenter.Y + dx * P1.Y;
                                                        string[] aFields_trans = new string[nTransFields];
                                                        aFields_trans[0] = inp.profileName[iTran];
                                                        aFields_trans[1] = inp.profilePointsSta[iTran][m].ToString();
                                                        aFields_trans[2] = inp.profilePointsElev[iTran][m].ToString();
                                                        // Z_Zmin is the height above the profile's lowest
                                                        // point and Zmax_Z is the depth below its highest,
                                                        // so the first is 0 at the lowest point and the
                                                        // second is 0 at the highest.
                                                        aFields_trans[3] = (inp.profilePointsElev[iTran][m] - inp.profilePointsElev[iTran].Min()).ToString();
                                                        aFields_trans[4] = (inp.profilePointsElev[iTran].Max() - inp.profilePointsElev[iTran][m]).ToString();
                                                        // fpt counts the points across all transects.
                                                        WRI_Transects.AddRecord(pointT, pointT.Length, aFields_trans);
                                                        fpt++;
                                                    }
                                                }
                                                else
                                                {
                                                    _logfile.WriteLine("    Warning: Transect " + aFields_k[13] + " not found.");
                                                }
                                            }
                                        }
                                        else
                                        {
                                            bTrialVersionReachedLimit = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // faa counts the links actually written, so with the limit active this reports
                    // at most 20 even when the model has more links.
                    _logfile.WriteLine("Shape file " + sRootShp + ".shp created successfully with " + faa.ToString("0") + " links.");
                    toolStripStatusLabel1.Text = "Shape file created with " + faa.ToString("0") + " links.";
                    // ftr counts link-transect uses, so it can exceed nTransects when profiles are
                    // shared.
                    if (nTransects > 0)
                    {
                        _logfile.WriteLine("  Shape file " + rFileTransects + ".shp also created with " + ftr.ToString("0") + "/" + nTransects.ToString("0") + " transects with a total of " + fpt.ToString("0") + " points.");
                        // Every profile used by no link, or by more than one, is logged after the
                        // summary line.
                        for (int iTran = 0; iTran < nTransects; iTran++)
                            if (nLinksFromTransect[iTran] == 0)
                                _logfile.WriteLine("    Warning: Transect " + inp.profileName[iTran] + " defined in model, but not used by any link.");
                            else if (nLinksFromTransect[iTran] > 1)
                                _logfile.WriteLine("    Warning: Transect " + inp.profileName[iTran] + " used " + nLinksFromTransect[iTran].ToString() + " times.");
                    }
                    // Shown once, after all tables are processed, and only if at least one link
                    // was skipped.
                    if (bTrialVersionReachedLimit)
                    {
                        string smsg = "Only the first " + 20.ToString("0") + " links were included in the shape file.";
                        DialogResult MyDialogResult = MessageBox.Show(smsg, "Trial version notification", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception e)
                {
                    // Any exception in the loop ends the export here. Records written before it
                    // remain, the writers are still closed below, and the method still returns a
                    // nonzero value.
                    _logfile.WriteLine(e.Message);
                    _logfile.WriteLine("Shape file creation failed for " + sRootShp + ".shp");
                    toolStripStatusLabel1.Text = "Shape file creation failed.";
                }
            }
            else
            {
                toolStripStatusLabel1.Text = "Shape file " + sRootShp + ".shp NOT created";
                _logfile.WriteLine("Warning: [COORDINATES] table is empty => " + toolStripStatusLabel1.Text);
            }

            // Both writers are closed on every path that reaches this point, including after a
            // caught exception or an empty [COORDINATES] table.
            if (WRI_Links != null) WRI_Links.Close();
            if (WRI_Transects != null) WRI_Transects.Close();

            // Counts the files produced: 1 for the links, plus 1 when a transect file was created.
            return 1 + ((nTransects > 0) ? 1 : 0);
        }
    }
}
