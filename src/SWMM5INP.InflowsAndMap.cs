/*
 * Copies data held by the native model back into per-section string tables so that each input
 * section can be written out as text rows. Each pull method finds its section slot with
 * get_ktokens on a bracketed header, gets a count from a Num* call, and allocates TokensTable (a
 * rows-by-columns string grid), TokensRow, TokensCol and an empty TokensTableDesc row array for
 * that slot. It then fetches each record through a pull_* call that fills a reused struct by ref,
 * and formats its fields into cells, with numbers converted using the invariant culture. Several
 * methods first count rows, then allocate, then fill. pullDescriptions writes into the
 * TokensTableDesc rows those methods allocate, after mapping its section code through sectionSwap,
 * so it can only run once the target sections' tables exist.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace EvnoMex
{
    //Part of run-time class, handles calling for: DWFs, Unit Hydrographs, Patterns, Snowpacks, LID Controls, LID Usage, Report, Files, Event(Calibration data), BackDrop, Labels, Symbols, Profiles, Controls, and Description/Sec. Names
    public partial class SWMM5INP
    {
        /// <summary>
        /// Pulls all DWF data and stores it in the appropriate location in the Tokens 3D array
        /// </summary>
        private void pullDWF()
        {
            // The row count comes from the model up front; the table is sized to it, one output
            // row per dry-weather inflow record.
            int ndwf = NumDWF();
            // The same slot index is used for all four parallel arrays (TokensTable, TokensRow,
            // TokensCol, TokensTableDesc), so they stay aligned for this section.
            int swmkIndex = get_ktokens("[DWF]");
            // One struct is reused for every record; pull_DWF overwrites its fields for each index
            // x.
            DWF dwf = new DWF { node = "", pollut = "", avg = 0, Pattern1 = "", Pattern2 = "", Pattern3 = "", Pattern4 = "" };
            // Four columns: node, pollutant, average value, and all pattern names packed into one
            // string in the last column.
            TokensTable[swmkIndex] = new string[ndwf, 4];
            TokensRow[swmkIndex] = ndwf;
            TokensCol[swmkIndex] = 4;
            // Each description row starts as null; pullDescriptions fills in the rows that have
            // description text.
            TokensTableDesc[swmkIndex] = new string[ndwf][];
            for (int x = 0; x < ndwf; x++)
            {
                // The pattern fields are cleared before each pull so that a pattern that pull_DWF
                // does not set for this record stays empty instead of keeping the previous
                // record's name.
                dwf.Pattern1 = ""; dwf.Pattern2 = ""; dwf.Pattern3 = ""; dwf.Pattern4 = "";
                pull_DWF(ref dwf, x);

                string patterns = "";
                TokensTable[swmkIndex][x, 0] = dwf.node;
                TokensTable[swmkIndex][x, 1] = dwf.pollut;
                // Invariant culture keeps a '.' decimal separator whatever the machine's locale
                // is.
                TokensTable[swmkIndex][x, 2] = dwf.avg.ToString(CultureInfo.InvariantCulture);
                // The first three patterns are always written, quoted even when empty. With only
                // Pattern1 = "P1" set, this builds "P1" followed by two empty quoted strings, so
                // later patterns keep their positions.
                patterns = "\"" + dwf.Pattern1 + "\" \"" + dwf.Pattern2 + "\" \"" + dwf.Pattern3 + "\"";
                // The fourth pattern is only appended when it is non-empty, so most rows carry
                // three quoted names.
                if (!dwf.Pattern4.Equals("")) patterns = patterns + " \"" + dwf.Pattern4 + "\"";
                TokensTable[swmkIndex][x, 3] = patterns;
            }
        }

        /// <summary>
        /// Pulls all UnitHydrographs and stores it in the appropriate location in the Tokens 3D array
        /// </summary>
        private void pullUnitHyd()
        {
            // nUnitHyds counts unit hydrograph groups, which drive the loop. nUH, fetched next, is
            // the total row count, which sizes the table.
            int nUnitHyds = NumUnitHydro();
            int swmkIndex = get_ktokens("[HYDROGRAPHS]");
            int nUH = NumUH();
            // Nine columns cover the longest row: ID, month, response, three primary values and
            // three more values. nUH has to equal the number of groups plus the number of
            // month/response entries that pass the r1 check below, or tNum runs past the table.
            TokensTable[swmkIndex] = new string[nUH, 9];
            TokensRow[swmkIndex] = nUH;
            TokensCol[swmkIndex] = 9;
            TokensTableDesc[swmkIndex] = new string[nUH][];
            // tNum is a running row cursor shared across all groups, because each group adds a
            // variable number of rows.
            int tNum = 0;
            // Index 0 is "All" and 1–12 are the months, matching the 13 values of r in the loop
            // below.
            string[] monthHold = { "All", "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
            string[] responseNames = { "Short", "Medium", "Long" };
            UnitHydNames unitHyd = new UnitHydNames { ID = "", raingage = "" };
            for (int x = 0; x < nUnitHyds; x++)
            {
                pull_UnitHydro(ref unitHyd, x);
                // Each group starts with a header row holding only its ID and rain gage. Columns
                // 2–8 are blanked on the next line so that no cell in that row is left null.
                TokensTable[swmkIndex][tNum, 0] = unitHyd.ID;
                TokensTable[swmkIndex][tNum, 1] = unitHyd.raingage;
                for (int bl = 2; bl < 9; bl++)
                    TokensTable[swmkIndex][tNum, bl] = "";
                tNum++;

                // Every group is scanned over 13 month slots and 3 response slots, 39 combinations
                // in all. Only combinations with data produce rows.
                for (int r = 0; r < 13; r++)
                {
                    for (int s = 0; s < 3; s++)
                    {
                        double r1, r4, r5, r6;
                        r1 = pullUnitHydroValues(x, r, s, 0);
                        // A negative first value marks a month/response combination with no entry,
                        // so it is skipped and no row is consumed.
                        if (r1 >= 0)
                        {
                            // Values 3–5 are read first because they are tested against -1 below.
                            // Values 1 and 2 are read directly in the cell assignments.
                            r4 = pullUnitHydroValues(x, r, s, 3);
                            r5 = pullUnitHydroValues(x, r, s, 4);
                            r6 = pullUnitHydroValues(x, r, s, 5);
                            TokensTable[swmkIndex][tNum, 0] = unitHyd.ID;
                            TokensTable[swmkIndex][tNum, 1] = monthHold[r];
                            TokensTable[swmkIndex][tNum, 2] = responseNames[s];
                            TokensTable[swmkIndex][tNum, 3] = r1.ToString(CultureInfo.InvariantCulture);
                            TokensTable[swmkIndex][tNum, 4] = pullUnitHydroValues(x, r, s, 1).ToString(CultureInfo.InvariantCulture);
                            TokensTable[swmkIndex][tNum, 5] = pullUnitHydroValues(x, r, s, 2).ToString(CultureInfo.InvariantCulture);
                            // A stored -1 in any of the last three values is written out as "0".
                            // For example r4 = -1, r5 = 0.5, r6 = 2 gives "0", "0.5", "2".
                            TokensTable[swmkIndex][tNum, 6] = r4 == -1 ? "0" : r4.ToString(CultureInfo.InvariantCulture);
                            TokensTable[swmkIndex][tNum, 7] = r5 == -1 ? "0" : r5.ToString(CultureInfo.InvariantCulture);
                            TokensTable[swmkIndex][tNum, 8] = r6 == -1 ? "0" : r6.ToString(CultureInfo.InvariantCulture);
                            tNum++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pulls all pattern data and stores it in the appropriate location in the Tokens 3D array
        /// </summary>
        private void pullPattern()
        {
            // Patterns produce a variable number of rows, so values are gathered in a first pass
            // and the table is allocated only after the row total nLPatt is known.
            int nPatterns = NumPattern();
            int swmkIndex = get_ktokens("[PATTERNS]");
            Pattern patt = new Pattern { ID = "", type = 0 };
            // Sized for the largest pattern (24 values). Shorter patterns leave their unused
            // trailing slots at zero.
            double[] valHolder = new double[24];
            int valsMeasured = 0;
            int nLPatt = 0;
            List<Pattern> pContainer = new List<Pattern>();
            List<double[]> dContainer = new List<double[]>();
            // patt.type indexes this array directly when the type column is written, so the type
            // codes are 0 to 3.
            string[] patTypes = { "MONTHLY", "DAILY", "HOURLY", "WEEKEND" };
            for (int x = 0; x < nPatterns; x++)
            {
                pull_Pattern(ref patt, x);
                // A new array is created for every pattern because dContainer stores the array
                // reference. Reusing one array would make every entry show the last pattern's
                // values.
                valHolder = new double[24];
                // The value count and row count depend on the type. Monthly has 12 values in 2
                // rows of six. Daily has 7 values in one row. Hourly and weekend have 24 values in
                // 4 rows of six.
                switch (patt.type)
                {
                    case 0:
                        valsMeasured = 12;
                        nLPatt += 2;
                        break;
                    case 1:
                        valsMeasured = 7;
                        nLPatt += 1;
                        break;
                    case 2:
                    case 3:
                        valsMeasured = 24;
                        nLPatt += 4;
                        break;
                }
                for (int xval = 0; xval < valsMeasured; xval++)
                {
                    // Values are fetched by pattern index and value position, from 0 up to
                    // valsMeasured - 1.
                    valHolder[xval] = pull_PatternVals(x, xval);
                }
                pContainer.Add(patt);
                dContainer.Add(valHolder);
            }
            // Three columns: ID, type name (only on a pattern's first row), and a space-separated
            // run of values.
            TokensTable[swmkIndex] = new string[nLPatt, 3];
            TokensRow[swmkIndex] = nLPatt;
            TokensCol[swmkIndex] = 3;
            TokensTableDesc[swmkIndex] = new string[nLPatt][];
            double[][] ddContainer = dContainer.ToArray();
            int xRow = 0;
            // inVal tracks which cached value array belongs to the current pattern. It moves in
            // step with the foreach over pContainer because both lists were filled in the same
            // order.
            int inVal = 0;

            foreach (Pattern x in pContainer)
            {
                string xLine = "";
                TokensTable[swmkIndex][xRow, 0] = x.ID;
                // Only the first row of each pattern names its type. Continuation rows below leave
                // this column empty.
                TokensTable[swmkIndex][xRow, 1] = patTypes[x.type];
                // The first row always takes values 0–5.
                for (int bl = 0; bl < 6; bl++)
                {
                    xLine += "   " + ddContainer[inVal][bl];
                }
                // Daily patterns put their seventh value on the same first row, so a daily pattern
                // produces exactly one row.
                if (x.type == 1) xLine += "   " + ddContainer[inVal][6];
                // Trim removes the leading spaces added before the first value.
                TokensTable[swmkIndex][xRow, 2] = xLine.Trim();
                xRow += 1;
                // Non-daily patterns continue with values from position 6 onward, grouped six to a
                // row.
                if (!(x.type == 1))
                {
                    //monthly has 12, weekend & hourly have 24
                    valsMeasured = x.type == 0 ? 12 : 24;
                    xLine = "";
                    // A row is emitted after y = 11, 17 and 23, because (y + 1) is then a multiple
                    // of 6. Monthly (12 values) yields one more row, and hourly or weekend (24
                    // values) yields three more, matching the 2 and 4 rows counted earlier.
                    for (int y = 6; y < valsMeasured; y++)
                    {
                        xLine += "   " + ddContainer[inVal][y];
                        if (((y + 1) % 6) == 0)
                        {
                            // Continuation rows repeat the pattern ID so that every row can be
                            // tied to its pattern.
                            TokensTable[swmkIndex][xRow, 0] = x.ID;
                            TokensTable[swmkIndex][xRow, 1] = "";
                            TokensTable[swmkIndex][xRow, 2] = xLine.Trim();
                            xRow += 1;
                            xLine = "";
                        }
                    }
                }
                // Advances to the next cached value array before moving to the next pattern.
                inVal += 1;
            }
            pContainer = null;
            dContainer = null;
        }

        /// <summary>
        /// Pulls all snowpack data and stores it in the appropriate location in the Tokens 3D array
        /// </summary>
        private void pullSnowpacks()
        {
            // Each snowpack always takes exactly four rows (plowable, impervious, pervious,
            // removal), so the table is SPnum * 4 rows.
            int SPnum = NumSnowpacks();
            int swmkIndex = get_ktokens("[SNOWPACKS]");
            TokensTable[swmkIndex] = new string[SPnum * 4, 3];
            TokensRow[swmkIndex] = SPnum * 4;
            TokensCol[swmkIndex] = 3;
            TokensTableDesc[swmkIndex] = new string[SPnum * 4][];
            Snowpack snow = new Snowpack { ID = "", subcatch = "" };
            // hold is the running row cursor. It moves by four per snowpack.
            int hold = 0;
            for (int z = 0; z < SPnum; z++)
            {
                // The string fields are reset before each pull so that an empty value from one
                // record does not show the previous record's text.
                snow.ID = ""; snow.subcatch = "";
                pull_Snowpack(ref snow, z);
                TokensTable[swmkIndex][hold, 0] = snow.ID;
                TokensTable[swmkIndex][hold, 1] = "PLOWABLE";
                // Seven space-separated values. The plowable row ends with snn, while the
                // impervious and pervious rows end with their own si value.
                TokensTable[swmkIndex][hold, 2] = snow.Plowdhmin.ToString(CultureInfo.InvariantCulture) + "      " + snow.Plowdhmax.ToString(CultureInfo.InvariantCulture) + "      " + snow.Plowtbase.ToString(CultureInfo.InvariantCulture) + "       " + snow.Plowfwfrac.ToString(CultureInfo.InvariantCulture) + "       " + snow.Plowwsnow.ToString(CultureInfo.InvariantCulture) + "       " + snow.Plowfwnow.ToString(CultureInfo.InvariantCulture) + "       " + snow.snn.ToString(CultureInfo.InvariantCulture);
                hold++;
                TokensTable[swmkIndex][hold, 0] = snow.ID;
                TokensTable[swmkIndex][hold, 1] = "IMPERVIOUS";
                TokensTable[swmkIndex][hold, 2] = snow.Impvdhmin.ToString(CultureInfo.InvariantCulture) + "      " + snow.Impvdhmax.ToString(CultureInfo.InvariantCulture) + "      " + snow.Impvtbase.ToString(CultureInfo.InvariantCulture) + "       " + snow.Impvfwfrac.ToString(CultureInfo.InvariantCulture) + "       " + snow.Impvwsnow.ToString(CultureInfo.InvariantCulture) + "       " + snow.Impvfwnow.ToString(CultureInfo.InvariantCulture) + "       " + snow.Impvsi.ToString(CultureInfo.InvariantCulture);
                hold++;
                TokensTable[swmkIndex][hold, 0] = snow.ID;
                TokensTable[swmkIndex][hold, 1] = "PERVIOUS";
                TokensTable[swmkIndex][hold, 2] = snow.Pervdhmin.ToString(CultureInfo.InvariantCulture) + "      " + snow.Pervdhmax.ToString(CultureInfo.InvariantCulture) + "      " + snow.Pervtbase.ToString(CultureInfo.InvariantCulture) + "       " + snow.Pervfwfrac.ToString(CultureInfo.InvariantCulture) + "       " + snow.Pervwsnow.ToString(CultureInfo.InvariantCulture) + "       " + snow.Pervfwnow.ToString(CultureInfo.InvariantCulture) + "       " + snow.Pervsi.ToString(CultureInfo.InvariantCulture);
                hold++;
                TokensTable[swmkIndex][hold, 0] = snow.ID;
                TokensTable[swmkIndex][hold, 1] = "REMOVAL";
                // The removal row holds weplow, five fraction values and then the subcatchment
                // name, which is written as is without quotes.
                TokensTable[swmkIndex][hold, 2] = snow.weplow.ToString(CultureInfo.InvariantCulture) + "        " + snow.sfrac0.ToString(CultureInfo.InvariantCulture) + "        " + snow.sfrac1.ToString(CultureInfo.InvariantCulture) + "        " + snow.sfrac2.ToString(CultureInfo.InvariantCulture) + "        " + snow.sfrac3.ToString(CultureInfo.InvariantCulture) + "        " + snow.sfrac4.ToString(CultureInfo.InvariantCulture) + "        " + snow.subcatch;
                hold++;
            }
        }

        /// <summary>
        /// Pulls all LID control data and stores it in the appropriate location in the Tokens 3D array
        /// </summary>
        private void pullLIDControl()
        {
            // LID controls produce a type-dependent number of rows, so this is counted in a first
            // pass before the table is allocated.
            int LIDnum = NumLIDControl();
            int swmkIndex = get_ktokens("[LID_CONTROLS]");
            LID_Control lidControl = new LID_Control { ID = "", type = 0, surfThickness = 0, surfVoidFrac = 0, surfRoughness = 0, surfSurfSlope = 0, surfSideSlope = 0, soilThickness = 0, soilPorosity = 0, soilFieldCap = 0, soilWiltPoint = 0, soilKSat = 0, soilKSlope = 0, soilSuction = 0, storageThickness = 0, storageVoidFrac = 0, storageKSat = 0, storageClogFactor = 0, pavementThickness = 0, pavementVoidFrac = 0, pavementImpervFrac = 0, pavementKSat = 0, pavementClogFactor = 0, drainCoeff = 0, drainExpon = 0, drainOffset = 0, drainDelay = 0, drainMatThickness = 0, drainMatVoidFrac = 0, drainMatRoughness = 0 };
            List<LID_Control> lidControls = new List<LID_Control>();
            // lidTypes is indexed by the type code, 0 to 7, when the header row is written.
            string[] lidTypes = { "BC", "RG", "GR", "IT", "PP", "RB", "VS", "RD" };
            int nLIC = 0;
            for (int m = 0; m < LIDnum; m++)
            {
                pull_LIDControl(ref lidControl, m);
                // Row counts per type must match the layer blocks written in the second pass. For
                // example type 0 gives header + surface + soil + storage + drain = 5, and type 5
                // gives header + storage + drain = 3. Changing one without the other misaligns or
                // overruns the table.
                switch (lidControl.type)
                {
                    case 0:
                        nLIC += 5;
                        break;
                    case 1:
                    case 2:
                    case 3:
                        nLIC += 4;
                        break;
                    case 4:
                        nLIC += 6;
                        break;
                    case 5:
                    case 7:
                        nLIC += 3;
                        break;
                    case 6:
                        nLIC += 2;
                        break;
                }
                // Every control is kept in the list so the second pass can format it without
                // calling pull_LIDControl again.
                lidControls.Add(lidControl);
            }
            TokensTable[swmkIndex] = new string[nLIC, 3];
            TokensRow[swmkIndex] = nLIC;
            TokensCol[swmkIndex] = 3;
            TokensTableDesc[swmkIndex] = new string[nLIC][];
            int tNum = 0;
            foreach (LID_Control x in lidControls)
            {
                // The first row of each control holds only its ID and type abbreviation, with an
                // empty third column.
                TokensTable[swmkIndex][tNum, 0] = x.ID;
                TokensTable[swmkIndex][tNum, 1] = lidTypes[x.type];
                TokensTable[swmkIndex][tNum, 2] = "";
                tNum += 1;
                // Every type except 5 has a surface layer row.
                if (!(x.type == 5))
                {
                    TokensTable[swmkIndex][tNum, 0] = x.ID;
                    TokensTable[swmkIndex][tNum, 1] = "SURFACE";
                    TokensTable[swmkIndex][tNum, 2] = x.surfThickness.ToString(CultureInfo.InvariantCulture) + "        " + x.surfVoidFrac.ToString(CultureInfo.InvariantCulture) + "        " + x.surfRoughness.ToString(CultureInfo.InvariantCulture) + "        " + x.surfSurfSlope.ToString(CultureInfo.InvariantCulture) + "        " + x.surfSideSlope.ToString(CultureInfo.InvariantCulture);
                    tNum += 1;
                }
                // && binds tighter than ||, so this matches types 0, 1, 2 or 4.
                if (x.type >= 0 && x.type <= 2 || x.type == 4)
                {
                    TokensTable[swmkIndex][tNum, 0] = x.ID;
                    TokensTable[swmkIndex][tNum, 1] = "SOIL";
                    TokensTable[swmkIndex][tNum, 2] = x.soilThickness.ToString(CultureInfo.InvariantCulture) + "        " + x.soilPorosity.ToString(CultureInfo.InvariantCulture) + "        " + x.soilFieldCap.ToString(CultureInfo.InvariantCulture) + "        " + x.soilWiltPoint.ToString(CultureInfo.InvariantCulture) + "        " + x.soilKSat.ToString(CultureInfo.InvariantCulture) + "        " + x.soilKSlope.ToString(CultureInfo.InvariantCulture) + "        " + x.soilSuction.ToString(CultureInfo.InvariantCulture);
                    tNum += 1;
                }
                // Matches types 0 and 1, or any type from 3 to 5.
                if (x.type == 0 || x.type == 1 || x.type >= 3 && x.type <= 5)
                {
                    TokensTable[swmkIndex][tNum, 0] = x.ID;
                    TokensTable[swmkIndex][tNum, 1] = "STORAGE";
                    TokensTable[swmkIndex][tNum, 2] = x.storageThickness.ToString(CultureInfo.InvariantCulture) + "        " + x.storageVoidFrac.ToString(CultureInfo.InvariantCulture) + "        " + x.storageKSat.ToString(CultureInfo.InvariantCulture) + "        " + x.storageClogFactor.ToString(CultureInfo.InvariantCulture);
                    tNum += 1;
                }
                // Only type 4 has a pavement layer.
                if (x.type == 4)
                {
                    TokensTable[swmkIndex][tNum, 0] = x.ID;
                    TokensTable[swmkIndex][tNum, 1] = "PAVEMENT";
                    TokensTable[swmkIndex][tNum, 2] = x.pavementThickness.ToString(CultureInfo.InvariantCulture) + "        " + x.pavementVoidFrac.ToString(CultureInfo.InvariantCulture) + "        " + x.pavementImpervFrac.ToString(CultureInfo.InvariantCulture) + "        " + x.pavementKSat.ToString(CultureInfo.InvariantCulture) + "        " + x.pavementClogFactor.ToString(CultureInfo.InvariantCulture);
                    tNum += 1;
                }
                // Matches type 0, types 3 through 5, or type 7.
                if (x.type == 0 || x.type >= 3 && x.type <= 5 || x.type == 7)
                {
                    TokensTable[swmkIndex][tNum, 0] = x.ID;
                    TokensTable[swmkIndex][tNum, 1] = "DRAIN";
                    TokensTable[swmkIndex][tNum, 2] = x.drainCoeff.ToString(CultureInfo.InvariantCulture) + "        " + x.drainExpon.ToString(CultureInfo.InvariantCulture) + "        " + x.drainOffset.ToString(CultureInfo.InvariantCulture) + "        " + x.drainDelay.ToString(CultureInfo.InvariantCulture);
                    tNum += 1;
                }
                // Only type 2 writes a drain-mat row, in place of a drain row.
                if (x.type == 2)
                {
                    TokensTable[swmkIndex][tNum, 0] = x.ID;
                    TokensTable[swmkIndex][tNum, 1] = "DRAINMAT";
                    TokensTable[swmkIndex][tNum, 2] = x.drainMatThickness.ToString(CultureInfo.InvariantCulture) + "        " + x.drainMatVoidFrac.ToString(CultureInfo.InvariantCulture) + "        " + x.drainMatRoughness.ToString(CultureInfo.InvariantCulture);
                    tNum += 1;
                }
            }
            lidControls = null;
        }

        /// <summary>
        /// Pulls all LID use data and stores it in the appropriate location in the Tokens 3D array
        /// </summary>
        private void pullLIDUsage()
        {
            // There is one row per LID usage record, with eleven fixed columns.
            int LIDnum = NumLIDUsage();
            int swmkIndex = get_ktokens("[LID_USAGE]");
            // The struct is reused, and pull_LIDUsage overwrites its fields for each index.
            LID_Usage lidUsage = new LID_Usage { subcatch = "", LIDC = "", rptFile = "", drainTo = "" };
            TokensTable[swmkIndex] = new string[LIDnum, 11];
            TokensRow[swmkIndex] = LIDnum;
            TokensCol[swmkIndex] = 11;
            TokensTableDesc[swmkIndex] = new string[LIDnum][];
            for (int x = 0; x < LIDnum; x++)
            {
                pull_LIDUsage(ref lidUsage, x);
                TokensTable[swmkIndex][x, 0] = lidUsage.subcatch;
                TokensTable[swmkIndex][x, 1] = lidUsage.LIDC;
                TokensTable[swmkIndex][x, 2] = lidUsage.num.ToString(CultureInfo.InvariantCulture);
                TokensTable[swmkIndex][x, 3] = lidUsage.area.ToString(CultureInfo.InvariantCulture);
                TokensTable[swmkIndex][x, 4] = lidUsage.width.ToString(CultureInfo.InvariantCulture);
                TokensTable[swmkIndex][x, 5] = lidUsage.initSat.ToString(CultureInfo.InvariantCulture);
                TokensTable[swmkIndex][x, 6] = lidUsage.fromImp.ToString(CultureInfo.InvariantCulture);
                TokensTable[swmkIndex][x, 7] = lidUsage.toPerv.ToString(CultureInfo.InvariantCulture);
                // The report file and drain-to names are copied as plain strings with no quoting.
                TokensTable[swmkIndex][x, 8] = lidUsage.rptFile;
                TokensTable[swmkIndex][x, 9] = lidUsage.drainTo;
                // The fromPerv value goes in the last column, after the two name columns, not
                // beside fromImp and toPerv.
                TokensTable[swmkIndex][x, 10] = lidUsage.fromPerv.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Pulls all report data and stores it in the appropriate location in the Tokens 3D array
        /// </summary>
        private void pullReport()
        {
            // Report options produce a row only when set, so they are counted first and filled
            // second.
            int MyIndex = get_ktokens("[REPORT]");
            // These nine names line up with the option index passed to findReport.
            string[] reportTypes = { "INPUT", "CONTINUITY", "FLOWSTATS", "CONTROLS", "SUBCATCHMENTS", "NODES", "LINKS", "NODESTATS", "AVERAGES" };
            int nRow = 0;
            int[] iHold = new int[9];
            for (int xc = 0; xc < 9; xc++)
            {
                // findReport returns -2 for an option that produces no row. Any other value is
                // kept in iHold for the second pass.
                iHold[xc] = findReport(xc);
                if (!(iHold[xc] == -2)) nRow += 1;
            }
            // Two columns: option name and its value.
            TokensTable[MyIndex] = new string[nRow, 2];
            TokensRow[MyIndex] = nRow;
            TokensCol[MyIndex] = 2;
            TokensTableDesc[MyIndex] = new string[nRow][];
            // nRow is reset and reused as the row cursor for the fill pass.
            nRow = 0;
            for (int spot = 0; spot < 9; spot++)
            {
                if (!(iHold[spot] == -2))
                {
                    TokensTable[MyIndex][nRow, 0] = reportTypes[spot];
                    // Options 0–3 and 7 are yes/no flags. Options 4–6 take an object list.
                    switch (spot)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 7:
                            // A stored 0 means YES. Any other value for these options prints NO.
                            TokensTable[MyIndex][nRow, 1] = iHold[spot] == 0 ? "YES" : "NO";
                            break;
                        case 4:
                        case 5:
                        case 6:
                            // For list options, 0 prints ALL and -1 prints NONE. A positive value
                            // is the count of object IDs to fetch. Any other value leaves the cell
                            // null.
                            if (iHold[spot] == 0) TokensTable[MyIndex][nRow, 1] = "ALL";
                            else if (iHold[spot] == -1) TokensTable[MyIndex][nRow, 1] = "NONE";
                            else if (iHold[spot] > 0)
                            {
                                string hold = "";
                                for (int q = 0; q < iHold[spot]; q++)
                                {
                                    // spot - 4 maps options 4, 5 and 6 to object list 0, 1 and 2.
                                    // PtrToStringAnsi reads a null-terminated ANSI string from the
                                    // native pointer.
                                    hold += " " + System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pullReportObjectID(q, spot - 4));
                                }
                                // The IDs are joined by single spaces, and Trim drops the leading
                                // space from the first one.
                                TokensTable[MyIndex][nRow, 1] = hold.Trim();
                            }
                            break;
                    }
                    nRow += 1;
                }
            }
        }

        /// <summary>
        /// Pulls all file I/O data and stores it in the appropriate location in the Tokens 3D array
        /// </summary>
        private void pullFiles()
        {
            // The six file entries are each optional, so the row count is the number of entries
            // whose mode is set.
            int MyIndex = get_ktokens("[FILES]");
            int nFiles = 0;
            int nn = 0;
            // -1 marks an unused entry. pull_Files overwrites the modes that are set, and the
            // checks below rely on that marker.
            FileData Opt = new FileData { modeRF = -1, modeHS = -1, modeRO = -1, modeRD = -1, modeIF = -1, modeOF = -1 };
            // A set mode is an index into these names, from 0 to 3.
            string[] modeNames = { "NO", "SCRATCH", "USE", "SAVE" };
            pull_Files(ref Opt);
            if (!(Opt.modeRF == -1)) nFiles += 1;

            if (!(Opt.modeHS == -1)) nFiles += 1;

            if (!(Opt.modeRO == -1)) nFiles += 1;

            if (!(Opt.modeRD == -1)) nFiles += 1;

            if (!(Opt.modeIF == -1)) nFiles += 1;

            if (!(Opt.modeOF == -1)) nFiles += 1;

            // With no file entries, nothing is allocated and this section's table is left as it
            // was.
            if (nFiles > 0)
            {
                TokensTable[MyIndex] = new string[nFiles, 3];
                TokensRow[MyIndex] = nFiles;
                TokensCol[MyIndex] = 3;
                TokensTableDesc[MyIndex] = new string[nFiles][];
                if (!(Opt.modeRF == -1))
                {
                    // A buffer with capacity 260 is passed to exportFileNames, which fills it with
                    // the file name for the given index.
                    StringBuilder xExporter = new StringBuilder(260);
                    TokensTable[MyIndex][nn, 0] = modeNames[Opt.modeRF];
                    TokensTable[MyIndex][nn, 1] = "RAINFALL";
                    // The indexes 0–5 passed to exportFileNames go with RAINFALL, RUNOFF,
                    // HOTSTART, RDII, INFLOWS, OUTFLOWS. Rows are written in that order, which
                    // differs from the counting order above, but the total is the same.
                    exportFileNames(0, xExporter);
                    TokensTable[MyIndex][nn, 2] = xExporter.ToString();
                    nn += 1;
                }
                if (!(Opt.modeRO == -1))
                {
                    StringBuilder xExporter = new StringBuilder(260);
                    TokensTable[MyIndex][nn, 0] = modeNames[Opt.modeRO];
                    TokensTable[MyIndex][nn, 1] = "RUNOFF";
                    exportFileNames(1, xExporter);
                    TokensTable[MyIndex][nn, 2] = xExporter.ToString();
                    nn += 1;
                }
                if (!(Opt.modeHS == -1))
                {
                    StringBuilder xExporter = new StringBuilder(260);
                    TokensTable[MyIndex][nn, 0] = modeNames[Opt.modeHS];
                    TokensTable[MyIndex][nn, 1] = "HOTSTART";
                    exportFileNames(2, xExporter);
                    TokensTable[MyIndex][nn, 2] = xExporter.ToString();
                    nn += 1;
                }
                if (!(Opt.modeRD == -1))
                {
                    StringBuilder xExporter = new StringBuilder(260);
                    TokensTable[MyIndex][nn, 0] = modeNames[Opt.modeRD];
                    TokensTable[MyIndex][nn, 1] = "RDII";
                    exportFileNames(3, xExporter);
                    TokensTable[MyIndex][nn, 2] = xExporter.ToString();
                    nn += 1;
                }
                if (!(Opt.modeIF == -1))
                {
                    StringBuilder xExporter = new StringBuilder(260);
                    TokensTable[MyIndex][nn, 0] = modeNames[Opt.modeIF];
                    TokensTable[MyIndex][nn, 1] = "INFLOWS";
                    exportFileNames(4, xExporter);
                    TokensTable[MyIndex][nn, 2] = xExporter.ToString();
                    nn += 1;
                }
                if (!(Opt.modeOF == -1))
                {
                    StringBuilder xExporter = new StringBuilder(260);
                    TokensTable[MyIndex][nn, 0] = modeNames[Opt.modeOF];
                    TokensTable[MyIndex][nn, 1] = "OUTFLOWS";
                    exportFileNames(5, xExporter);
                    TokensTable[MyIndex][nn, 2] = xExporter.ToString();
                    nn += 1;
                }
            }
        }

        /// <summary>
        /// Pulls all event data and stores it in the appropriate location in the Tokens 3D array
        /// </summary>
        private void pullEvents()
        {
            // There is one row per event, with a start column and an end column.
            int eNum = NumEvent();
            int MyIndex = get_ktokens("[EVENTS]");
            TokensTable[MyIndex] = new string[eNum, 2];
            TokensRow[MyIndex] = eNum;
            TokensCol[MyIndex] = 2;
            TokensTableDesc[MyIndex] = new string[eNum][];

            Event evHolder = new Event { eStartDate = "", eStartTime = "", eEndDate = "", eEndTime = "" };
            for (int x = 0; x < eNum; x++)
            {
                // The strings are reset before each pull so no earlier event's text can remain.
                evHolder.eStartDate = ""; evHolder.eStartTime = ""; evHolder.eEndDate = ""; evHolder.eEndTime = "";
                pull_Event(ref evHolder, x);
                // Only the first five characters of the time are kept, for example "12:30:00"
                // becomes "12:30". The time string must be at least five characters long or
                // Substring throws.
                TokensTable[MyIndex][x, 0] = evHolder.eStartDate + "  " + evHolder.eStartTime.Substring(0, 5);
                TokensTable[MyIndex][x, 1] = evHolder.eEndDate + "  " + evHolder.eEndTime.Substring(0, 5);
            }
        }

        /// <summary>
        /// Pulls backdrop data and stores it in the appropriate location in the Tokens 3D array
        /// </summary>
        private void pullBackdrop()
        {
            // The backdrop is a single record, not a list, so no count is fetched.
            Backdrop back = new Backdrop { fname = "", MinX = 0, MinY = 0, MaxX = 0, MaxY = 0 };
            pull_BackDrop(ref back);
            // An empty file name means no backdrop. The section table is then neither allocated
            // nor changed.
            if (!back.fname.Equals(""))
            {
                int swmkIndex = get_ktokens("[BACKDROP]");
                TokensTable[swmkIndex] = new string[2, 2];
                TokensRow[swmkIndex] = 2;
                TokensCol[swmkIndex] = 2;
                TokensTableDesc[swmkIndex] = new string[2][];
                TokensTable[swmkIndex][0, 0] = "FILE";
                TokensTable[swmkIndex][0, 1] = "\"" + back.fname + "\"";
                TokensTable[swmkIndex][1, 0] = "DIMENSIONS";
                // The four bounds are written as MinX MinY MaxX MaxY on one line, separated by
                // spaces.
                TokensTable[swmkIndex][1, 1] = back.MinX.ToString(CultureInfo.InvariantCulture) + " " + back.MinY.ToString(CultureInfo.InvariantCulture) + " " + back.MaxX.ToString(CultureInfo.InvariantCulture) + " " + back.MaxY.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Pulls label data and stores it in the appropriate location in the Tokens 3D array
        /// </summary>
        private void pullLabels()
        {
            // There is one row per map label.
            int nlab = NumLabel();
            int swmkIndex = get_ktokens("[LABELS]");
            TokensTable[swmkIndex] = new string[nlab, 3];
            TokensRow[swmkIndex] = nlab;
            TokensCol[swmkIndex] = 3;
            TokensTableDesc[swmkIndex] = new string[nlab][];
            Labels lab = new Labels { x = 0, y = 0, label = "", AnchorNode = "", Font = "", FontVal1 = 0, FontVal2 = 0, FontVal3 = 0 };
            for (int x = 0; x < nlab; x++)
            {
                // Every field is reset before each pull so that values pull_Label does not set
                // come out as zero or empty.
                lab.x = 0; lab.y = 0; lab.label = ""; lab.AnchorNode = ""; lab.Font = ""; lab.FontVal1 = 0; lab.FontVal2 = 0; lab.FontVal3 = 0;
                pull_Label(ref lab, x);
                TokensTable[swmkIndex][x, 0] = lab.x.ToString(CultureInfo.InvariantCulture);
                TokensTable[swmkIndex][x, 1] = lab.y.ToString(CultureInfo.InvariantCulture);
                // Label text and font name are quoted, so they can contain spaces. The anchor node
                // is written unquoted, and the three font values are appended with default string
                // conversion.
                TokensTable[swmkIndex][x, 2] = "\"" + lab.label + "\" " + lab.AnchorNode + " \"" + lab.Font + "\" " + lab.FontVal1 + " " + lab.FontVal2 + " " + lab.FontVal3;
            }
        }

        /// <summary>
        /// Pulls symbol data and stores it in the appropriate location in the Tokens 3D array
        /// </summary>
        private void pullSymbols()
        {
            // There is one row per symbol: gage name and the x and y coordinates.
            int nsym = NumSymbols();
            int swmkIndex = get_ktokens("[SYMBOLS]");
            TokensTable[swmkIndex] = new string[nsym, 3];
            TokensRow[swmkIndex] = nsym;
            TokensCol[swmkIndex] = 3;
            TokensTableDesc[swmkIndex] = new string[nsym][];
            Symbol sym = new Symbol { Raingage = "", x = 0, y = 0 };
            for (int x = 0; x < nsym; x++)
            {
                sym.Raingage = ""; sym.x = 0; sym.y = 0;
                pull_Symbol(ref sym, x);
                TokensTable[swmkIndex][x, 0] = sym.Raingage;
                TokensTable[swmkIndex][x, 1] = sym.x.ToString(CultureInfo.InvariantCulture);
                TokensTable[swmkIndex][x, 2] = sym.y.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Pulls profile data and stores it in the appropriate location in the Tokens 3D array
        /// </summary>
        private void pullProfiles()
        {
            // There is one row per profile: its name and the space-separated list of its links.
            int noProfiles = NumProfiles();
            int swmkIndex = get_ktokens("[PROFILES]");
            TokensTable[swmkIndex] = new string[noProfiles, 2];
            TokensRow[swmkIndex] = noProfiles;
            TokensCol[swmkIndex] = 2;
            TokensTableDesc[swmkIndex] = new string[noProfiles][];
            Profile prof = new Profile { name = "", nLinks = 0, link1 = "", link2 = "", link3 = "", link4 = "", link5 = "" };
            string laLine;
            for (int x = 0; x < noProfiles; x++)
            {
                // The links are cleared so that a profile with fewer links does not keep names
                // from the previous one.
                prof.name = ""; prof.nLinks = 0; prof.link1 = ""; prof.link2 = ""; prof.link3 = ""; prof.link4 = ""; prof.link5 = "";
                pull_Profile(ref prof, x);
                // The name is taken from pullProfileID rather than from pull_Profile, and
                // overwrites whatever that call put in prof.name.
                prof.name = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pullProfileID(x));
                // At most five links are stored. For q of 5 or more, the switch has no case and
                // those links are dropped.
                for (int q = 0; q < prof.nLinks; q++)
                {
                    switch (q)
                    {
                        case 0:
                            prof.link1 = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pullProfileLinks(x, q));
                            break;
                        case 1:
                            prof.link2 = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pullProfileLinks(x, q));
                            break;
                        case 2:
                            prof.link3 = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pullProfileLinks(x, q));
                            break;
                        case 3:
                            prof.link4 = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pullProfileLinks(x, q));
                            break;
                        case 4:
                            prof.link5 = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pullProfileLinks(x, q));
                            break;
                    }
                }
                laLine = "";
                TokensTable[swmkIndex][x, 0] = prof.name;
                // Links are joined with single spaces and no leading space. With nLinks = 3 the
                // line is link1 link2 link3.
                for (int xs = 0; xs < prof.nLinks; xs++)
                {
                    switch (xs)
                    {
                        case 0:
                            laLine += prof.link1;
                            break;
                        case 1:
                            laLine += " " + prof.link2;
                            break;
                        case 2:
                            laLine += " " + prof.link3;
                            break;
                        case 3:
                            laLine += " " + prof.link4;
                            break;
                        case 4:
                            laLine += " " + prof.link5;
                            break;
                        default:
                            break;
                    }
                }
                TokensTable[swmkIndex][x, 1] = laLine;
            }
        }

        /// <summary>
        /// Pulls control data and stores it in the appropriate location in the Tokens 3D array
        /// </summary>
        private void pullControls()
        {
            // There is one row per control rule line. Only column 0 is filled with the line text.
            int nCont = NumControls();
            int swmkIndex = get_ktokens("[CONTROLS]");
            TokensTable[swmkIndex] = new string[nCont, 2];
            TokensRow[swmkIndex] = nCont;
            TokensCol[swmkIndex] = 1;
            TokensTableDesc[swmkIndex] = new string[nCont][];
            // The struct is reused, and its RuleLine is cleared before each pull.
            Controls control = new Controls { RuleLine = "" };
            for (int x = 0; x < nCont; x++)
            {
                control.RuleLine = "";
                pull_Control(ref control, x);
                TokensTable[swmkIndex][x, 0] = control.RuleLine;
            }
        }

        /// <summary>
        /// Pulls description data and stores it in the appropriate location in the Tokens 3D array
        /// </summary>
        private void pullDescriptions()
        {
            // Descriptions are written into the TokensTableDesc rows that the other pull methods
            // allocated, so they must run after those tables exist.
            int nDescripts = NumDescripts();
            if (nDescripts > 0)
            {
                Description description = new Description { section = -1, index = -1 };
                StringBuilder xDes;
                for (int x = 0; x < nDescripts; x++)
                {
                    description.section = -1;
                    description.index = -1;
                    // A new buffer with capacity 10240 is created for each description and filled
                    // by exportDescriptionText.
                    xDes = new StringBuilder(10240);
                    // pull_Description supplies the section code and the row index within that
                    // section that the text belongs to.
                    pull_Description(ref description, x);
                    exportDescriptionText(x, xDes);
                    string xHolder = xDes.ToString();
                    List<string> xDesArray = new List<string>();
                    // The text is split on '\n' into lines. For "a\nb\n": "a" is taken, leaving
                    // "b\n", then "b" is taken, leaving "", and the loop stops. A remainder of
                    // exactly "\n" is also treated as the end, so no trailing empty line is added.
                    while (xHolder.Length != 0)
                    {
                        xDesArray.Add(xHolder.Substring(0, xHolder.IndexOf("\n")));
                        xHolder = xHolder.Substring(xHolder.IndexOf("\n") + 1);
                        if (xHolder.Equals("\n")) xHolder = "";
                    }
                    string[] nwDes = xDesArray.ToArray();
                    // The model's section code differs from the slot index used here, so it is
                    // remapped first. For example code 3 becomes 5, code 49 becomes 9, code 16
                    // becomes 19, and codes not listed, such as 0, stay the same.
                    description.section = sectionSwap(description.section);
                    // The index must be below that section's row count, because the row array was
                    // sized to it when the section's table was built.
                    TokensTableDesc[description.section][description.index] = nwDes;
                }
            }
        }

        /// <summary>
        /// Maps a SWMM section code to the matching section index of the Tokens arrays
        /// </summary>
        /// <param name="section">Given section</param>
        /// <returns>Remapped section</returns>
        public int sectionSwap(int section)
        {
            //Because of the relative nature of the SWMM section values, strange values must be reset sometimes 
            if (section == 3 || section == 9 || section == 10 || section == 15 || section == 37 || section == 38) return (section + 2);
            else if (section == 5) return 3;
            else if (section == 49) return 9;
            else if (section == 50) return 10;
            else if (section == 14) return 18;
            else if (16 <= section && section <= 26 || section == 11 || section == 12 || section == 13 || section == 34 || section == 39) return (section + 3);
            else if (section == 27 || section == 28 || section == 30 || section == 31 || section == 33) return (section + 5);
            else if (section == 29) return (section + 1);
            else if (section == 32) return 41;
            else if (section == 35) return 31;
            else if (section == 36) return 34;
            else if (40 <= section && section <= 42) return (section + 7);
            else if (section == 43) return 51;
            else if (section == 44) return 50;
            else if (section == 45) return 52;
            else if (section == 46) return 45;
            else if (section == 47) return 53;
            else if (section == 48) return 46;
            else if (section == 51) return 13;
            else if (section == 52) return 43;
            else if (section == 53) return 44;
            else return section;
        }
    }
}
