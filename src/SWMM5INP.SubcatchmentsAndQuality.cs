/*
 * Fills the in-memory token tables for the subcatchment, subarea, infiltration, groundwater,
 * polygon, transect, tag, map, pollutant, curve, time series, aquifer, land use, buildup, washoff,
 * coverage, loading, treatment and GWF sections from indexed accessor calls. Each method finds its
 * section's slot with get_ktokens and puts a new string grid in TokensTable at that slot. It sets
 * TokensRow and TokensCol to the grid's size and gives TokensTableDesc an array with one null
 * entry per row, then fills the rows. Numbers are formatted with the invariant culture, so the
 * decimal separator is always a period whatever the machine locale. Curves and time series are
 * sized in a first pass that sums step counts and filled in a second pass; pullSubcatch reads the
 * infiltration model from the options table, so that table must already hold it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.InteropServices;
using EvnoMex;

namespace EvnoMex
{
    public partial class SWMM5INP
    {
        /// <summary>
        /// Builds the subcatchment, subarea and infiltration tables with one row per subcatchment,
        /// and the groundwater table with one row per subcatchment whose GW flag is 1. One Subcatch
        /// value is reused for every row; pull_Subcatch refills it for index i before its fields
        /// are turned into text.
        /// </summary>
        private void pullSubcatch()
        {
            // This count sizes all three per-subcatchment tables, so they always have the same
            // number of rows and row i of each describes the same subcatchment.
            int NSubcatch = NumberOfSubcatch();
            int SUBs = get_ktokens("[SUBCATCHMENTS]");
            int SUBAREAS = get_ktokens("[SUBAREAS]");
            int INFILTRATION = get_ktokens("[INFILTRATION]");
            int OPTIONS = get_ktokens("[OPTIONS]");
            int GROUNDWATER = get_ktokens("[GROUNDWATER]");
            // Collects groundwater rows during the loop, because their count is only known after
            // every subcatchment has been checked.
            List<Groundwater> aquiferList = new List<Groundwater>();

            // The model name sits at row 1, column 1 of the options table. Horton and modified
            // Horton rows need 6 columns; every other model gets 4.
            int nInfilCols = (TokensTable[OPTIONS][1, 1].Equals("HORTON") || TokensTable[OPTIONS][1, 1].Equals("MODIFIED_HORTON")) ? 6 : 4;
            // Recreated on each call, so pattern adjustments from an earlier run are dropped
            // rather than appended to.
            subAdjust = new List<string[]>();

            //setting up destination tables in tokens
            TokensTable[SUBs] = new string[NSubcatch, 9];
            TokensRow[SUBs] = NSubcatch;
            TokensCol[SUBs] = 9;
            TokensTableDesc[SUBs] = new string[NSubcatch][];

            TokensTable[SUBAREAS] = new string[NSubcatch, 8];
            TokensRow[SUBAREAS] = NSubcatch;
            TokensCol[SUBAREAS] = 8;
            TokensTableDesc[SUBAREAS] = new string[NSubcatch][];

            TokensTable[INFILTRATION] = new string[NSubcatch, nInfilCols];
            TokensRow[INFILTRATION] = NSubcatch;
            TokensCol[INFILTRATION] = nInfilCols;
            TokensTableDesc[INFILTRATION] = new string[NSubcatch][];

            // Infiltration fields and the three pattern indices start at -1; for the pattern
            // indices, -1 is the value tested later to mean no pattern is assigned.
            Subcatch aSub = new Subcatch();
            aSub.ID = "";
            aSub.gage = "";
            aSub.outletName = "";
            aSub.width = 0;
            aSub.area = 0;
            aSub.fracImperv = 0;
            aSub.slope = 0;
            aSub.curbLength = 0;
            aSub.NImperv = 0;
            aSub.NPerv = 0;
            aSub.SImperv = 0;
            aSub.SPerv = 0;
            aSub.routeTo1 = 0;
            aSub.routeTo2 = 0;
            aSub.RouteTo3 = 0;
            aSub.fOutlet1 = 0;
            aSub.fOutlet2 = 0;
            aSub.fOutlet3 = 0;
            aSub.MaxRate = -1;
            aSub.MinRate = -1;
            aSub.decay = -1;
            aSub.MaxInfil = -1;
            aSub.Suction = -1;
            aSub.Ksat = -1;
            aSub.IMD = -1;
            aSub.curveNum = -1;
            aSub.dryTime = -1;
            aSub.GW = 0;
            aSub.nPervPattern = -1;
            aSub.dStorePattern = -1;
            aSub.infilPattern = -1;


            // Starting values for the groundwater record that pull_GW refills for each
            // subcatchment with groundwater.
            Groundwater aAquifer = new Groundwater();
            aAquifer.sub = "";
            aAquifer.aquifer = "";
            aAquifer.node = "";
            aAquifer.surfElev = 0;
            aAquifer.LateralCoeff = 0;
            aAquifer.LateralExponent = 0;
            aAquifer.DeepCoeff = 0;
            aAquifer.DeepExponent = 0;
            aAquifer.DeepThreshold = 0;
            aAquifer.fixedDepth = 0;
            aAquifer.nodeElev = 0;
            aAquifer.bottomElev = 0;
            aAquifer.waterTableElev = 0;
            aAquifer.upperMoisture =  0;

            System.Text.StringBuilder snowIDText;
            // assign values for each row
            for (int i = 0; i < NSubcatch; i++)
            {
                // Overwrites aSub with subcatchment i; the shared value is refilled before any of
                // its fields are written.
                pull_Subcatch(ref aSub, i);
                // A fresh 1024-capacity builder per row, so snow-pack text from one subcatchment
                // never carries over into the next.
                snowIDText = new System.Text.StringBuilder(1024);

                TokensTable[SUBs][i, 0] = aSub.ID;
                TokensTable[SUBs][i, 1] = aSub.gage;
                TokensTable[SUBs][i, 2] = aSub.outletName;
                // Area, imperviousness and width use two decimals and slope one; curb length uses
                // the default number format.
                TokensTable[SUBs][i, 3] = aSub.area.ToString("F2", CultureInfo.InvariantCulture);
                TokensTable[SUBs][i, 4] = aSub.fracImperv.ToString("F2", CultureInfo.InvariantCulture);
                TokensTable[SUBs][i, 5] = aSub.width.ToString("F2", CultureInfo.InvariantCulture);
                TokensTable[SUBs][i, 6] = aSub.slope.ToString("F1", CultureInfo.InvariantCulture);
                TokensTable[SUBs][i, 7] = aSub.curbLength.ToString(CultureInfo.InvariantCulture);
                // exportSubSnowID appends the snow-pack text for subcatchment i to the builder,
                // which becomes column 8.
                exportSubSnowID(i, snowIDText);
                TokensTable[SUBs][i, 8] = snowIDText.ToString();

                TokensTable[SUBAREAS][i, 0] = aSub.ID;
                TokensTable[SUBAREAS][i, 1] = aSub.NImperv.ToString("F2", CultureInfo.InvariantCulture);
                TokensTable[SUBAREAS][i, 2] = aSub.NPerv.ToString("F2", CultureInfo.InvariantCulture);
                TokensTable[SUBAREAS][i, 3] = aSub.SImperv.ToString("F2", CultureInfo.InvariantCulture);
                TokensTable[SUBAREAS][i, 4] = aSub.SPerv.ToString("F2", CultureInfo.InvariantCulture);
                TokensTable[SUBAREAS][i, 5] = aSub.PctZero.ToString(CultureInfo.InvariantCulture);
                // Picks the subarea routing word from the three routing flags. All zero gives
                // OUTLET with an empty percent field. Only the third flag set gives IMPERVIOUS.
                // Any other mix gives PERVIOUS.
                if (aSub.routeTo1 == 0 && aSub.routeTo2 == 0 && aSub.RouteTo3 == 0)
                {
                    TokensTable[SUBAREAS][i, 6] = "OUTLET";
                    TokensTable[SUBAREAS][i, 7] = "";
                }
                else if (aSub.routeTo1 == 0 && aSub.routeTo2 == 0 && aSub.RouteTo3 != 0)
                {
                    TokensTable[SUBAREAS][i, 6] = "IMPERVIOUS";
                    // The percent routed is the difference of the first and third outlet fractions
                    // times 100; for example fOutlet1 = 0.75 and fOutlet3 = 0.25 gives 50.
                    TokensTable[SUBAREAS][i, 7] = ((aSub.fOutlet1 - aSub.fOutlet3) * 100).ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    TokensTable[SUBAREAS][i, 6] = "PERVIOUS";
                    // The percent routed is (1 − fOutlet1) × 100; for example fOutlet1 = 0.75
                    // gives 25.
                    TokensTable[SUBAREAS][i, 7] = ((-1 * ((aSub.fOutlet1 - 1)) * 100)).ToString(CultureInfo.InvariantCulture);
                }

                // This test must match the one used to size the table: Horton rows fill columns
                // 0–5, and the other branches fill only 0–3 of a 4-column table.
                if (TokensTable[OPTIONS][1, 1].Equals("HORTON") || TokensTable[OPTIONS][1, 1].Equals("MODIFIED_HORTON"))
                {
                    TokensTable[INFILTRATION][i, 0] = aSub.ID;
                    TokensTable[INFILTRATION][i, 1] = aSub.MaxRate.ToString(CultureInfo.InvariantCulture);
                    TokensTable[INFILTRATION][i, 2] = aSub.MinRate.ToString(CultureInfo.InvariantCulture);
                    TokensTable[INFILTRATION][i, 3] = aSub.decay.ToString(CultureInfo.InvariantCulture);
                    // The absolute value is written, so a negative stored dry time appears as a
                    // positive number in the Horton row.
                    TokensTable[INFILTRATION][i, 4] = Math.Abs(aSub.dryTime).ToString(CultureInfo.InvariantCulture);
                    TokensTable[INFILTRATION][i, 5] = aSub.MaxInfil.ToString(CultureInfo.InvariantCulture);                    
                }
                else if (TokensTable[OPTIONS][1, 1].Equals("GREEN_AMPT") || TokensTable[OPTIONS][1, 1].Equals("MODIFIED_GREEN_AMPT"))
                {
                    // Green-Ampt rows hold suction, saturated conductivity and initial moisture
                    // deficit.
                    TokensTable[INFILTRATION][i, 0] = aSub.ID;
                    TokensTable[INFILTRATION][i, 1] = aSub.Suction.ToString(CultureInfo.InvariantCulture);
                    TokensTable[INFILTRATION][i, 2] = aSub.Ksat.ToString(CultureInfo.InvariantCulture);
                    TokensTable[INFILTRATION][i, 3] = aSub.IMD.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    // Any model that is not Horton or Green-Ampt falls here; column 2 is the fixed
                    // text ".05" and is not read from aSub.
                    TokensTable[INFILTRATION][i, 0] = aSub.ID;
                    TokensTable[INFILTRATION][i, 1] = aSub.curveNum.ToString("F2", CultureInfo.InvariantCulture);
                    TokensTable[INFILTRATION][i, 2] = ".05";
                    TokensTable[INFILTRATION][i, 3] = aSub.dryTime.ToString("F2", CultureInfo.InvariantCulture);
                }

                // Only subcatchments flagged 1 get a groundwater row; any other value skips them,
                // so the groundwater table can have fewer rows than there are subcatchments.
                if (aSub.GW == 1)
                {
                    pull_GW(ref aAquifer, i);
                    aquiferList.Add(aAquifer);
                }

                // Each assigned pattern adds a row of kind, subcatchment ID and pattern name; the
                // pattern index is turned into its name through pullPatternID and an ANSI string
                // copy.
                if (aSub.dStorePattern != -1)
                    subAdjust.Add(new string[] { "DSTORE", aSub.ID, Marshal.PtrToStringAnsi(pullPatternID(aSub.dStorePattern)) });
                if (aSub.nPervPattern != -1)
                    subAdjust.Add(new string[] { "N-PERV", aSub.ID, Marshal.PtrToStringAnsi(pullPatternID(aSub.nPervPattern)) });
                if (aSub.infilPattern != -1)
                    subAdjust.Add(new string[] { "INFIL", aSub.ID, Marshal.PtrToStringAnsi(pullPatternID(aSub.infilPattern)) });
            }

            // Sized from the collected list, so a model with no groundwater subcatchments gets a
            // zero-row table.
            TokensTable[GROUNDWATER] = new string[aquiferList.Count, 14];
            TokensRow[GROUNDWATER] = aquiferList.Count;
            TokensCol[GROUNDWATER] = 14;
            TokensTableDesc[GROUNDWATER] = new string[aquiferList.Count][];
            int counter = 0;
            foreach (Groundwater item in aquiferList)
            {
                TokensTable[GROUNDWATER][counter, 0] = item.sub;
                TokensTable[GROUNDWATER][counter, 1] = item.aquifer;
                TokensTable[GROUNDWATER][counter, 2] = item.node;
                TokensTable[GROUNDWATER][counter, 3] = item.surfElev.ToString(CultureInfo.InvariantCulture);
                TokensTable[GROUNDWATER][counter, 4] = item.LateralCoeff.ToString(CultureInfo.InvariantCulture);
                TokensTable[GROUNDWATER][counter, 5] = item.LateralExponent.ToString(CultureInfo.InvariantCulture);
                TokensTable[GROUNDWATER][counter, 6] = item.DeepCoeff.ToString(CultureInfo.InvariantCulture);
                TokensTable[GROUNDWATER][counter, 7] = item.DeepExponent.ToString(CultureInfo.InvariantCulture);
                TokensTable[GROUNDWATER][counter, 8] = item.DeepThreshold.ToString(CultureInfo.InvariantCulture);
                TokensTable[GROUNDWATER][counter, 9] = item.fixedDepth.ToString(CultureInfo.InvariantCulture);
                // -99999 marks an optional elevation or moisture value; it is written as an empty
                // field instead of a number.
                TokensTable[GROUNDWATER][counter, 10] = (item.nodeElev == -99999) ? "" : item.nodeElev.ToString("F0", CultureInfo.InvariantCulture); //node invert elevation
                TokensTable[GROUNDWATER][counter, 11] = (item.bottomElev == -99999) ? "" : item.bottomElev.ToString("F0", CultureInfo.InvariantCulture);    //aquifer bottom elevation
                TokensTable[GROUNDWATER][counter, 12] = (item.waterTableElev == -99999) ? "" : item.waterTableElev.ToString("F0", CultureInfo.InvariantCulture); //water table elevation
                TokensTable[GROUNDWATER][counter, 13] = (item.upperMoisture == -99999) ? "" : item.upperMoisture.ToString("F2", CultureInfo.InvariantCulture); //upper moisture content
                counter++;
            }
            aquiferList = null;
        }

        /// <summary>
        /// Writes one row per polygon point index: owning ID, x and y coordinates.
        /// </summary>
        private void pullPolygons()
        {
            int NPoly = NumPolygons();
            int Polygons = get_ktokens("[Polygons]");

            TokensTable[Polygons] = new string[NPoly, 3];
            TokensRow[Polygons] = NPoly;
            TokensCol[Polygons] = 3;
            TokensTableDesc[Polygons] = new string[NPoly][];

            for (int i = 0; i < NPoly; i++)
            {
                // IDPoly returns a pointer to an ANSI string, which is copied into a managed
                // string here.
                TokensTable[Polygons][i, 0] = Marshal.PtrToStringAnsi(IDPoly(i));
                TokensTable[Polygons][i, 1] = xPoly(i).ToString(CultureInfo.InvariantCulture);
                TokensTable[Polygons][i, 2] = yPoly(i).ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Rebuilds the transect section as plain text lines, NC, X1 and then GR lines for each
        /// transect, and stores them in a single-column table with one line per row.
        /// </summary>
        private void pullTransects()
        {
            int NTrans = NumTransects();
            int Transects = get_ktokens("[TRANSECTS]");

            Transect aTrans = new Transect();
            aTrans.ID = "";
            aTrans.nleft = 0;
            aTrans.nright = 0;
            aTrans.nchannel = 0;
            aTrans.nstat = 0;
            aTrans.xleftbank = 0;
            aTrans.xrightbank = 0;
            aTrans.xfactor = 0;
            aTrans.yfactor = 0;
            string values;
            List<string> pastOut = new List<string>();
            for (int i = 0; i < NTrans; i++)
            {
                pull_Transect(ref aTrans, i);

                // Example: a stored nleft of -0.015 prints as "-0.015", and Substring(1) leaves
                // "0.015".
                pastOut.Add("NC " + aTrans.nleft.ToString(CultureInfo.InvariantCulture).Substring(1) + "     " + aTrans.nright.ToString(CultureInfo.InvariantCulture).Substring(1) + "     " + aTrans.nchannel.ToString(CultureInfo.InvariantCulture).Substring(1));    // bypass the negative sign that is coming from format g15
                // Bank stations are written with two decimals and the x and y factors with one;
                // the three fixed "0.0" fields sit between them.
                pastOut.Add("X1 " + aTrans.ID + "         " + aTrans.nstat + "        " + aTrans.xleftbank.ToString("0.00", CultureInfo.InvariantCulture) + "   " + aTrans.xrightbank.ToString("0.00", CultureInfo.InvariantCulture) + "   0.0   0.0   0.0   " + aTrans.xfactor.ToString("0.0", CultureInfo.InvariantCulture) + "   " + aTrans.yfactor.ToString("0.0", CultureInfo.InvariantCulture));

                // Each GR line holds at most five elevation/station pairs.
                values = "GR ";
                for (int j = 0; j < aTrans.nstat; j++)
                {
                    // Before adding pair 5, 10 and so on, the full line is flushed and a new "GR "
                    // line begun; for example 12 stations give lines of 5, 5 and 2 pairs.
                    if (j % 5 == 0 && j != 0)
                    {
                        pastOut.Add(values.Trim());
                        values = "GR ";
                    }

                    // Index 0 gives the elevation and index 1 the station for point j of transect
                    // i.
                    values = values + transElevationStation(i, j, 0).ToString("0.00", CultureInfo.InvariantCulture) + "    " + transElevationStation(i, j, 1).ToString("0.00", CultureInfo.InvariantCulture) + "    ";
                }
                // Flushes the last, partly filled line. With zero stations this still adds a bare
                // "GR".
                pastOut.Add(values.Trim());

            }
            // The table is sized only after all lines are built, since the number of GR lines
            // depends on each transect's station count.
            string[] strpastOut = pastOut.ToArray();
            TokensTable[Transects] = new string[strpastOut.Length, 1];
            TokensRow[Transects] = strpastOut.Length;
            TokensCol[Transects] = 1;
            TokensTableDesc[Transects] = new string[strpastOut.Length][];
            for (int i = 0; i < strpastOut.Length; i++)
            {
                TokensTable[Transects][i, 0] = strpastOut[i];
            }
            pastOut = null;
        }

        /// <summary>
        /// Copies each tag's data type, type ID and name into a three-column row, reusing one Tag
        /// value refilled by pull_Tag.
        /// </summary>
        private void pullTags()
        {
            int NTags = NumTags();
            int Tags = get_ktokens("[TAGS]");

            TokensTable[Tags] = new string[NTags, 3];
            TokensRow[Tags] = NTags;
            TokensCol[Tags] = 3;
            TokensTableDesc[Tags] = new string[NTags][];
            Tag aTag = new Tag();
            aTag.dataType = "";
            aTag.typeID = "";
            aTag.Name = "";

            for (int i = 0; i < NTags; i++)
            {
                pull_Tag(ref aTag, i);
                TokensTable[Tags][i, 0] = aTag.dataType;
                TokensTable[Tags][i, 1] = aTag.typeID;
                TokensTable[Tags][i, 2] = aTag.Name;
            }
        }

        /// <summary>
        /// Builds a fixed two-row map table: a DIMENSIONS row with the four extent values joined by
        /// spaces, and a Units row.
        /// </summary>
        private void pullMap()
        {
            int Map = get_ktokens("[MAP]");

            TokensTable[Map] = new string[2, 2];
            TokensRow[Map] = 2;
            TokensCol[Map] = 2;
            Map aMap;
            string[] Units = { "Feet", "Meters", "Degrees", "None" };
            aMap = new Map();
            pull_Map(ref aMap);

            TokensTable[Map][0, 0] = "DIMENSIONS";
            TokensTable[Map][0, 1] = aMap.X1 + " " + aMap.Y1 + " " + aMap.X2 + " " + aMap.Y2;
            TokensTable[Map][1, 0] = "Units";
            // aMap.Units is used as an index 0–3 into the Units name list.
            TokensTable[Map][1, 1] = Units[aMap.Units];
            TokensTableDesc[Map] = new string[2][];

        }

        /// <summary>
        /// Builds one 11-column row per pollutant. Only the columns its token count calls for are
        /// filled; the rest stay null.
        /// </summary>
        private void pullPollutants()
        {
            int NPollute = NumPollutes();
            int Pollutants = get_ktokens("[POLLUTANTS]");

            // assign values for each row
            TokensTable[Pollutants] = new string[NPollute, 11];
            TokensRow[Pollutants] = NPollute;
            TokensCol[Pollutants] = 11;
            TokensTableDesc[Pollutants] = new string[NPollute][];

            Pollute aPoll = new Pollute();
            aPoll.ID = "";
            aPoll.units = 0;
            aPoll.pptConcen = 0;
            aPoll.gwConcen = 0;
            aPoll.rdiiConcen = 0;
            aPoll.kDecay = 0;
            aPoll.snowOnly = 0;
            aPoll.coPollut = 0;
            aPoll.coFraction = 0;
            aPoll.dwfConcen = 0;
            aPoll.initConcen = 0;
            aPoll.Ntoks = 0;
            string[] Units = { "MG/L", "UG/L", "#/L" };

            for (int i = 0; i < NPollute; i++)
            {
                pull_Pollute(ref aPoll, i);
                TokensTable[Pollutants][i, 0] = aPoll.ID;
                // Columns 1 to Ntoks − 1 are written; for example Ntoks = 6 fills units through
                // decay (columns 1–5). The switch ties each column number to its field.
                for (int j = 1; j < aPoll.Ntoks; j++)
                {
                    switch (j)
                    {
                        // aPoll.units is an index 0–2 into the units name list.
                        case 1: TokensTable[Pollutants][i, 1] = Units[aPoll.units]; break;
                        case 2: TokensTable[Pollutants][i, 2] = aPoll.pptConcen.ToString("F1", CultureInfo.InvariantCulture); break;
                        case 3: TokensTable[Pollutants][i, 3] = aPoll.gwConcen.ToString("F1", CultureInfo.InvariantCulture); break;
                        case 4: TokensTable[Pollutants][i, 4] = aPoll.rdiiConcen.ToString("F1", CultureInfo.InvariantCulture); break;
                        case 5: TokensTable[Pollutants][i, 5] = aPoll.kDecay.ToString("F1", CultureInfo.InvariantCulture); break;
                        case 6: TokensTable[Pollutants][i, 6] = aPoll.snowOnly == 0 ? "NO" : "YES"; break;
                        // A co-pollutant index of -1 is written as "*"; any other index is turned
                        // into its pollutant ID through pullPolluteID.
                        case 7: TokensTable[Pollutants][i, 7] = aPoll.coPollut == -1 ? "*" : Marshal.PtrToStringAnsi(pullPolluteID(aPoll.coPollut)); break;
                        // With no co-pollutant the fraction is written as "0.0" whatever value the
                        // field holds.
                        case 8: TokensTable[Pollutants][i, 8] = (aPoll.coPollut == -1) ? "0.0" : aPoll.coFraction.ToString("F1", CultureInfo.InvariantCulture); break;
                        case 9: TokensTable[Pollutants][i, 9] = aPoll.dwfConcen.ToString("F1", CultureInfo.InvariantCulture); break;
                        case 10: TokensTable[Pollutants][i, 10] = aPoll.initConcen.ToString("F1", CultureInfo.InvariantCulture); break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one four-column row per curve point: curve ID, type name on the first point only,
        /// then x and y.
        /// </summary>
        private void pullCurves()
        { 
            int NCurve = NumCurves();
            int Curves = get_ktokens("[CURVES]");

            string[] curveType = { "Storage", "Diversion", "Tidal", "Rating", "Controls", "Shape", "Weir", "Pump1", "Pump2", "Pump3", "Pump4" };
            Curve aCurve = new Curve();
            Curve[] curveHeaders;
            aCurve.ID = "";
            aCurve.type = 0;
            aCurve.nsteps = 0;
            int nRows = 0;

            // The first pass stores each curve header and sums step counts, so the table can be
            // sized before any point is read.
            curveHeaders = new Curve[NCurve];
            for (int i = 0; i < NCurve; i++)
            {
                pull_Curve(ref aCurve, i);
                curveHeaders[i] = aCurve;
                nRows += aCurve.nsteps;
            }

            TokensTable[Curves] = new string[nRows, 4];
            TokensRow[Curves] = nRows;
            TokensCol[Curves] = 4;
            TokensTableDesc[Curves] = new string[nRows][];
            TableData tab = new TableData();
            tab.X = 0;
            tab.Y = 0;
            int Counter = 0;
            for(int i = 0; i < NCurve; i++)
            { 
                for (int j = 0; j < curveHeaders[i].nsteps; j++)
                {
                    TokensTable[Curves][Counter, 0] = curveHeaders[i].ID;
                    // Later points of the same curve leave the type column empty.
                    TokensTable[Curves][Counter, 1] = j == 0 ? curveType[curveHeaders[i].type] : "";
                    pull_TableData(ref tab, i, j, -1, 0);

                    // An x strictly between 0 and 1 loses its leading zero; for example 0.5 is
                    // written as ".5".
                    if (tab.X > 0 && tab.X < 1 && j < curveHeaders[i].nsteps)
                        TokensTable[Curves][Counter, 2] = tab.X.ToString(CultureInfo.InvariantCulture).Substring(1);
                    else
                        TokensTable[Curves][Counter, 2] = tab.X.ToString(CultureInfo.InvariantCulture);

                    TokensTable[Curves][Counter, 3] = tab.Y.ToString(CultureInfo.InvariantCulture);
                    Counter++;
                }
            }
        }

        /// <summary>
        /// Builds one four-column row per time-series step, sized in a first pass over the series
        /// headers like pullCurves.
        /// </summary>
        private void pullTS()
        {
            int NTS = NumTSeries();
            int TS = get_ktokens("[TIMESERIES]");

            TimeSeries aTS = new TimeSeries();
            aTS.ID = "";
            aTS.filename = "";
            aTS.nsteps = 0;

            // how many lines
            TimeSeries[] seriesHeaders = new TimeSeries[NTS];
            int nRows = 0;
            // Stores each header and sums step counts; nRows becomes the table's row count.
            for (int i = 0; i < NTS; i++)
            {
                pull_TS(ref aTS, i);
                seriesHeaders[i] = aTS;
                nRows += aTS.nsteps;
            }

            TokensTable[TS] = new string[nRows, 4];
            TokensRow[TS] = nRows;
            TokensCol[TS] = 4;
            TokensTableDesc[TS] = new string[nRows][];
            TableData tab = new TableData();
            tab.X = 0;
            tab.Y = 0;
            int Counter = 0;
            for (int i = 0; i < NTS; i++)
            {
                for (int j = 0; j < seriesHeaders[i].nsteps; j++)
                {
                    TokensTable[TS][Counter, 0] = seriesHeaders[i].ID;
                    // A series with a file name writes FILE and the name on each of its rows;
                    // pull_TableData is not called and column 3 stays null.
                    if (!seriesHeaders[i].filename.Equals(""))
                    {
                        TokensTable[TS][Counter, 1] = "FILE";
                        TokensTable[TS][Counter, 2] = seriesHeaders[i].filename;
                    }
                    else
                    {
                        pull_TableData(ref tab, i, j, Counter, 1);
                        // Type 0 steps are written as a calendar date and clock time; any other
                        // type gets an empty date column and an elapsed-time column.
                        if (tab.type == 0)
                        {
                            // Month, day, hour, minute and second get a leading zero below 10
                            // while the year is left as is; for example month 3, day 7 gives
                            // "03/07/" plus the year.
                            TokensTable[TS][Counter, 1] = (tab.month < 10 ? "0" + tab.month : tab.month + "") + "/" + (tab.day < 10 ? "0" + tab.day : tab.day + "") + "/" + tab.year;
                            TokensTable[TS][Counter, 2] = (tab.hour < 10 ? "0" + tab.hour : tab.hour + "") + ":" + (tab.minute < 10 ? "0" + tab.minute : tab.minute + "") + ":" + (tab.seconds < 10 ? "0" + tab.seconds : tab.seconds + "");
                        }
                        else
                        {
                            TokensTable[TS][Counter, 1] = "";
                            // The difference from lastDate is in days and is turned into hours and
                            // minutes, H:MM. For example, 0.26042 days gives 6:15.
                            int minutes = (int)Math.Round((tab.X - seriesHeaders[i].lastDate) * 24 * 60);
                            TokensTable[TS][Counter, 2] = minutes / 60 + ":" + (minutes % 60).ToString("00", CultureInfo.InvariantCulture);
                        }
                        // Values are written with three decimals.
                        TokensTable[TS][Counter, 3] = tab.Y.ToString("F3", CultureInfo.InvariantCulture);
                    }
                    Counter++;
                }
            }
        }

        /// <summary>
        /// Builds one 14-column row per aquifer, the last column holding the evaporation pattern
        /// text that exportEvapPat appends to a fresh builder each row.
        /// </summary>
        private void pullAquifer()
        {
            int NAqs = NumAquifer();
            int Aqs = get_ktokens("[AQUIFERS]");

            Aquifer aAq = new Aquifer();
            TokensTable[Aqs] = new string[NAqs, 14];
            TokensRow[Aqs] = NAqs;
            TokensCol[Aqs] = 14;
            TokensTableDesc[Aqs] = new string[NAqs][];
            System.Text.StringBuilder evapPatText;
            for (int i = 0; i < NAqs; i++)
            {
                pull_Aquifer(ref aAq, i);
                evapPatText = new System.Text.StringBuilder(1024);

                TokensTable[Aqs][i, 0] = aAq.ID;
                TokensTable[Aqs][i, 1] = aAq.porosity.ToString(CultureInfo.InvariantCulture);
                TokensTable[Aqs][i, 2] = aAq.wiltingPoint.ToString(CultureInfo.InvariantCulture);
                TokensTable[Aqs][i, 3] = aAq.fieldCapacity.ToString("F2", CultureInfo.InvariantCulture);
                TokensTable[Aqs][i, 4] = aAq.conductivity.ToString("F1", CultureInfo.InvariantCulture);
                TokensTable[Aqs][i, 5] = aAq.conductSlope.ToString("F1", CultureInfo.InvariantCulture);
                TokensTable[Aqs][i, 6] = aAq.tensionSlope.ToString("F1", CultureInfo.InvariantCulture);
                TokensTable[Aqs][i, 7] = aAq.upperEvapFrac.ToString(CultureInfo.InvariantCulture);
                TokensTable[Aqs][i, 8] = aAq.lowerEvapDepth.ToString("F1", CultureInfo.InvariantCulture);
                TokensTable[Aqs][i, 9] = aAq.lowerLossCoeff.ToString(CultureInfo.InvariantCulture);
                TokensTable[Aqs][i, 10] = aAq.bottomElev.ToString("F1", CultureInfo.InvariantCulture);
                TokensTable[Aqs][i, 11] = aAq.waterTableElev.ToString("F1", CultureInfo.InvariantCulture);
                TokensTable[Aqs][i, 12] = aAq.upperMoisture.ToString("F2", CultureInfo.InvariantCulture);
                exportEvapPat(i, evapPatText);
                TokensTable[Aqs][i, 13] = evapPatText.ToString();
            }
        }

        /// <summary>
        /// Builds one row per land use with ID, sweep interval, sweep removal and last-sweep value.
        /// </summary>
        private void pullLandUse()
        {
            int NLanduse = NumLanduse();
            int LandUses = get_ktokens("[LANDUSES]");

            LandUse aLU = new LandUse();
            TokensTable[LandUses] = new string[NLanduse, 4];
            TokensRow[LandUses] = NLanduse;
            TokensCol[LandUses] = 4;
            TokensTableDesc[LandUses] = new string[NLanduse][];

            for (int i = 0; i < NLanduse; i++)
            {
                // ID is cleared before each pull, so if pull_LandUse leaves it unset the row gets
                // an empty string rather than the previous land use's ID.
                aLU.ID = "";
                pull_LandUse(ref aLU, i);
                TokensTable[LandUses][i, 0] = aLU.ID;
                TokensTable[LandUses][i, 1] = aLU.sweepInt.ToString(CultureInfo.InvariantCulture);
                TokensTable[LandUses][i, 2] = aLU.sweepRem.ToString(CultureInfo.InvariantCulture);
                TokensTable[LandUses][i, 3] = aLU.lastSweep.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Builds one seven-column row per buildup entry: land use, pollutant, function name, three
        /// coefficients and the normalizer text.
        /// </summary>
        private void pullBuildUp()
        {
            int NBu = NumBuildUp();
            int BuildUps = get_ktokens("[BUILDUP]");

            BuildUp aBu = new BuildUp();
            TokensTable[BuildUps] = new string[NBu, 7];
            TokensRow[BuildUps] = NBu;
            TokensCol[BuildUps] = 7;
            TokensTableDesc[BuildUps] = new string[NBu][];

            for (int i = 0; i < NBu; i++)
            {
                // The four text fields are cleared before each pull, so a field the pull leaves
                // unset is written empty instead of keeping the prior row's value.
                aBu.LU = "";
                aBu.Poll = "";
                aBu.func = "";
                aBu.PerUn = "";
                pull_BuildUp(ref aBu, i);
                TokensTable[BuildUps][i, 0] = aBu.LU;
                TokensTable[BuildUps][i, 1] = aBu.Poll;
                TokensTable[BuildUps][i, 2] = aBu.func;
                TokensTable[BuildUps][i, 3] = aBu.Coeff1.ToString(CultureInfo.InvariantCulture);
                TokensTable[BuildUps][i, 4] = aBu.Coeff2.ToString(CultureInfo.InvariantCulture);
                TokensTable[BuildUps][i, 5] = aBu.Coeff3.ToString(CultureInfo.InvariantCulture);
                TokensTable[BuildUps][i, 6] = aBu.PerUn;
            }
        }

        /// <summary>
        /// Builds one seven-column row per washoff entry, reusing one WashOff value that
        /// pull_WashOff refills for each index.
        /// </summary>
        private void pullWashOff()
        {
            int NWo = NumWashOff();
            int WashOffs = get_ktokens("[WASHOFF]");

            WashOff aWo = new WashOff();
            TokensTable[WashOffs] = new string[NWo, 7];
            TokensRow[WashOffs] = NWo;
            TokensCol[WashOffs] = 7;
            TokensTableDesc[WashOffs] = new string[NWo][];
            aWo.LU = "";
            aWo.Poll = "";
            aWo.func = "";
            aWo.c1 = 0;
            aWo.c2 = 0;
            aWo.SweepRmv1 = 0;
            aWo.BmpRmv1 = 0;
            for (int i = 0; i < NWo; i++)
            {
                pull_WashOff(ref aWo, i);
                TokensTable[WashOffs][i, 0] = aWo.LU;
                TokensTable[WashOffs][i, 1] = aWo.Poll;
                TokensTable[WashOffs][i, 2] = aWo.func;
                TokensTable[WashOffs][i, 3] = aWo.c1.ToString(CultureInfo.InvariantCulture);
                TokensTable[WashOffs][i, 4] = aWo.c2.ToString(CultureInfo.InvariantCulture);
                TokensTable[WashOffs][i, 5] = aWo.SweepRmv1.ToString(CultureInfo.InvariantCulture);
                TokensTable[WashOffs][i, 6] = aWo.BmpRmv1.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Builds one row per coverage entry: subcatchment, land use and percent.
        /// </summary>
        private void pullCoverage()
        {
            int NCv = NumCoverage();
            int Coverages = get_ktokens("[COVERAGES]");

            Coverage aCv = new Coverage();
            TokensTable[Coverages] = new string[NCv, 3];
            TokensRow[Coverages] = NCv;
            TokensCol[Coverages] = 3;
            TokensTableDesc[Coverages] = new string[NCv][];
            aCv.Subcatch = "";
            aCv.LandUse = "";
            aCv.pct = 0;

            for(int i = 0; i < NCv; i++)
            {
                pull_Coverage(ref aCv, i);
                TokensTable[Coverages][i, 0] = aCv.Subcatch;
                TokensTable[Coverages][i, 1] = aCv.LandUse;
                TokensTable[Coverages][i, 2] = aCv.pct.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Builds one row per initial loading entry: subcatchment, pollutant and buildup amount.
        /// </summary>
        private void pullLoading()
        {
            int NLd = NumLoading();
            int Loadings = get_ktokens("[LOADINGS]");

            Loading aLd = new Loading();
            TokensTable[Loadings] = new string[NLd, 3];
            TokensRow[Loadings] = NLd;
            TokensCol[Loadings] = 3;
            TokensTableDesc[Loadings] = new string[NLd][];
            aLd.Subcatch = "";
            aLd.Pollut = "";
            aLd.Bu = 0;
            for (int i = 0; i < NLd; i++)
            {
                pull_Loading(ref aLd, i);
                TokensTable[Loadings][i, 0] = aLd.Subcatch;
                TokensTable[Loadings][i, 1] = aLd.Pollut;
                TokensTable[Loadings][i, 2] = aLd.Bu.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Builds one row per treatment entry: node, pollutant and expression text as returned.
        /// </summary>
        private void pullTreatment()
        {
            int NTrt = NumTreatment();
            int Treatments = get_ktokens("[TREATMENT]");

            Treatment aTrt = new Treatment();
            aTrt.node = "";
            aTrt.pollut = "";
            aTrt.expr = "";
            TokensTable[Treatments] = new string[NTrt, 3];
            TokensRow[Treatments] = NTrt;
            TokensCol[Treatments] = 3;
            TokensTableDesc[Treatments] = new string[NTrt][];

            for (int i = 0; i < NTrt; i++)
            {
                pull_Treatment(ref aTrt, i);
                TokensTable[Treatments][i, 0] = aTrt.node;
                TokensTable[Treatments][i, 1] = aTrt.pollut;
                TokensTable[Treatments][i, 2] = aTrt.expr;
            }
        }

        /// <summary>
        /// Builds one row per groundwater flow expression: subcatchment, flow kind and expression
        /// text.
        /// </summary>
        private void pullGWF()
        {
            int NGWF = NumGWF();
            int GWFs = get_ktokens("[GWF]");

            GWF aGWF = new GWF();
            aGWF.subcatch = "";
            aGWF.type = 0;
            aGWF.expr = "";
            TokensTable[GWFs] = new string[NGWF, 3];
            TokensRow[GWFs] = NGWF;
            TokensCol[GWFs] = 3;
            TokensTableDesc[GWFs] = new string[NGWF][];

            for (int i = 0; i < NGWF; i++)
            {
                pull_GWF(ref aGWF, i);
                TokensTable[GWFs][i, 0] = aGWF.subcatch;
                // Type 0 is written as LATERAL; every other value is written as DEEP.
                TokensTable[GWFs][i, 1] = aGWF.type == 0 ? "LATERAL" : "DEEP";
                TokensTable[GWFs][i, 2] = aGWF.expr;
            }            
        }
    }
}
