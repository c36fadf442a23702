using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace EvnoMex
{

    class SWMM5RPT
    {

        //a constructor, setup values
        public SWMM5RPT()
        {
            // These are report section titles in the order they are listed.
            Headers = new string[] {
                "NOTE:", "Analysis Options",
                "Element Count","Raingage Summary","Subcatchment Summary","Node Summary","Link Summary",
                "Cross Section Summary","Control Actions Taken",  
                //continuity tables
                "Runoff Quantity Continuity", "Flow Routing Continuity" , "Highest Continuity Errors",
                "Time-Step Critical Elements", "Highest Flow Instability Indexes",
                // Routing Time step Summary         
                "Routing Time Step Summary",
                //performance tables
                "Subcatchment Runoff Summary", "Node Depth Summary","Node Inflow Summary",
                "Node Surcharge Summary","Storage Volume Summary",
                "Outfall Loading Summary", "Link Flow Summary", "Flow Classification Summary",
                "Conduit Surcharge Summary"};
        }

        //Member variables
        public static readonly int nTokens = 51;
        // Numbered list of Tokens, which is just for reference purposes if needed
        public string[] Headers;
        public string[] TokensH1;
        public static readonly string[] sVersions = new string[] { "5.0", "5.1" };
        public int[][] TokensColWidth;
        // A list of the table descriptors for each of the tables being parsed
        public string[][][] TokensTableDesc;
        // This is a list of the first of each line of each type of table
        public string[][] TokensDefaultValues;
        /// Report file and all member information.
        public string ErrorMsg;
        public string sPath;
        public string sFileName;

        /// <summary>
        /// Runs a function to include looking for the number of H1 Headers in the _rpt file
        /// </summary>
        /// <returns>nH1</returns>
        public int Read()
        {
            // Starting to read from file.

            string sPathFile = Path.Combine(sPath, sFileName);
            // A missing file adds a message to ErrorMsg rather than replacing it, and returns 0.
            if (!File.Exists(sPathFile))
            {
                ErrorMsg += "Error: File does not exist. " + Environment.NewLine + sPathFile + Environment.NewLine;
                return 0;
            }

            // Encoding.Default is used unless a byte order mark is found, because the last
            // argument turns on BOM detection.
            StreamReader oStreamer = new StreamReader(sPathFile, System.Text.Encoding.Default, true);
            int nh1headers = 0;

            //Look through the file until you find the appropriate number of H1 headers
            while (oStreamer.Peek() != -1 && nh1headers < nTokens)
            {
                string sLine = oStreamer.ReadLine().Trim();

                // check to see if the line is just empty
                if (sLine.Length == 0) { continue; }
                //ignore version note
                else if (sLine.StartsWith("***")) { continue; }
                // a line that begins with one of the section titles is an H1 header
                else if (Headers.Any(h => sLine.StartsWith(h))) { nh1headers++; }
            }
            oStreamer.Close();

            // The result is the count of header lines found, capped at nTokens (51) by the loop
            // condition.
            return nh1headers;
        }

        /// <summary>
        /// Parses through a specific report file to create tables that can be read out in a results information flag.
        /// </summary>
        public void ParseRptTables()
        {
            List<string> lookheaders = new List<string>();
            List<int[]> collumnwidths = new List<int[]>();
            List<string[]> fieldNames = new List<string[]>();
            List<string[][]> tabledescriptors = new List<string[][]>();

            string sPathFile = Path.Combine(sPath, sFileName);
            StreamReader oStreamer = new StreamReader(sPathFile, System.Text.Encoding.Default, true);
            string sLine = " ";

            //Starts looking for the first instance of a table to start the parsing.
            string sFirstRef = "Routing Time Step Summary";
            // Everything before Routing Time Step Summary is skipped, so only the performance
            // tables that follow it are parsed.
            while (!oStreamer.EndOfStream && !sLine.Contains(sFirstRef))
            {
                sLine = oStreamer.ReadLine();
            }

            try
            {
                //the fist line or two is always this, but the analysis option is too
                //inconsistent to figure out when to stop reading it. So we just jump
                //to the routing time step which is predictable.
                sLine = oStreamer.ReadLine();
                // Two lines are consumed after the title, which are expected to be the title's
                // underline and the line after it.
                sLine = oStreamer.ReadLine();
            }
            catch (Exception)
            {
                ErrorMsg = "Format Not recognized as a Report File";
                oStreamer.Close();
                return;
            }
            // Start looking through the rest of the file after the first table has been read.
            sLine = "";
            bool previousroutingstep = false;
            int[] columnCodes = new int[0];
            // Parsing stops at the "Analysis begun on" line that follows the tables, or at end of
            // file.
            while (!oStreamer.EndOfStream && !sLine.Contains("Analysis begun on"))
            {
                sLine = oStreamer.ReadLine();

                try
                {
                    //the asterisks appear at the start of pretty much every table, so we look for these
                    if (sLine.Contains("************"))
                    {
                        previousroutingstep = false;

                        // found the desired table (Routing time step summary) that shows an influx index      
                        if (!previousroutingstep)
                        {
                            // read in headers for the impact table
                            sLine = oStreamer.ReadLine().Trim();
                            // The trimmed line after an asterisk row is the table title, and it
                            // must match one of these cases exactly. An unmatched title gets no
                            // column codes and no names, so its rows are passed over and every
                            // list keeps one entry per table.
                            switch (sLine)
                            {
                                case ("Subcatchment Runoff Summary"):
                                    //this means it will assign the column's parsed to 
                                    // whether it should assign multiple characters to it, integers, or decimal characters. 
                                    columnCodes = new int[11] { 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0 };
                                    // Each name list describes one table's values and is added to
                                    // fieldNames alongside the table title. The int array gives
                                    // one parse code per column: 0 for text, 1 for a number with
                                    // two decimals, and 2 for a time.
                                    fieldNames.Add(new string[10] { "Tot_Precip", "Tot_Runon", "Total_Evap", "Tot_Infil", "ImpRunoff", "PervRunoff", "TotRunoff", "TotRunoffL", "PeakRunoff", "RunoffCoef" });
                                    break;
                                case ("Node Depth Summary"):
                                    //this means it will assign the column's parsed to 
                                    // whether it should assign multiple characters to it, integers, or decimal characters. 
                                    columnCodes = new int[7] { 0, 0, 1, 1, 1, 2, 1 };
                                    fieldNames.Add(new string[6] { "Rpt_Type", "AveDepth", "MaxDepth", "MaxHGL", "TimeMaxOcc", "ReportMaxD" });
                                    break;
                                case ("Node Inflow Summary"):
                                    //this means it will assign the column's parsed to 
                                    // whether it should assign multiple characters to it, integers, or decimal characters. 
                                    columnCodes = new int[8] { 0, 0, 1, 1, 2, 0, 0, 0 };
                                    fieldNames.Add(new string[6] { "MaxLatInfl", "MaxTotInfl", "TimeMaxOcc", "LatInflowV", "TotInflowV", "FlowBalErr" });
                                    break;
                                case ("Node Surcharge Summary"):
                                    //this means it will assign the column's parsed to 
                                    // whether it should assign multiple characters to it, integers, or decimal characters. 
                                    columnCodes = new int[5] { 0, 0, 1, 0, 0 };
                                    fieldNames.Add(new string[3] { "Hrs_Srchrg", "MaxHtAbvCr", "MinDepth" });
                                    break;
                                case ("Node Flooding Summary"):
                                    //this means it will assign the column's parsed to 
                                    // whether it should assign multiple characters to it, integers, or decimal characters. 
                                    columnCodes = new int[6] { 0, 1, 1, 2, 0, 0 };
                                    fieldNames.Add(new string[5] { "Hrs_flood", "MaxRate", "TimeMaxOcc", "TotFlood_V", "MaxPondDep" });
                                    break;
                                case ("Storage Volume Summary"):
                                    //this means it will assign the column's parsed to 
                                    // whether it should assign multiple characters to it, integers, or decimal characters. 
                                    columnCodes = new int[9] { 0, 0, 0, 0, 0, 0, 0, 2, 1 };
                                    fieldNames.Add(new string[8] { "Ave_Vol", "AvePt_Full", "EvapPtLoss", "ExflPtLoss", "Max_Vol", "MaxPctFull", "TimeMaxOcc", "MaxOutflow" });
                                    break;
                                case ("Outfall Loading Summary"):
                                    //this means it will assign the column's parsed to 
                                    // whether it should assign multiple characters to it, integers, or decimal characters. 
                                    columnCodes = new int[5] { 0, 1, 1, 1, 0 };
                                    fieldNames.Add(new string[4] { "FlowFqPct", "AveFlow", "MaxFlow", "TotalVol" });
                                    break;
                                case ("Link Flow Summary"):
                                    //this means it will assign the column's parsed to 
                                    // whether it should assign multiple characters to it, integers, or decimal characters. 
                                    columnCodes = new int[7] { 0, 0, 1, 2, 1, 1, 1 };
                                    fieldNames.Add(new string[6] { "Rpt_Type", "MaxAbsFlow", "TimeMaxOcc", "MaxAbsVelo", "MaxFullFlo", "MaxFullDep" });
                                    break;
                                case ("Flow Classification Summary"):
                                    //this means it will assign the column's parsed to 
                                    // whether it should assign multiple characters to it, integers, or decimal characters. 
                                    columnCodes = new int[11] { 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
                                    fieldNames.Add(new string[10] { "Adj_Act_Ln", "Dry", "Up_Dry", "Down_Dry", "Sub_Crit", "Sup_Crit", "Up_Crit", "Down_Crit", "Norm_Ltd", "Inlet_Ctrl" });
                                    break;
                                case ("Conduit Surcharge Summary"):
                                    //this means it will assign the column's parsed to 
                                    // whether it should assign multiple characters to it, integers, or decimal characters. 
                                    columnCodes = new int[6] { 0, 1, 1, 1, 1, 1 };
                                    fieldNames.Add(new string[5] { "HrFullBoth", "HrFullUpst", "HrFullDnSt", "HrAbFullFl", "HrsCapLtd" });
                                    break;
                                default:
                                    columnCodes = new int[0];
                                    fieldNames.Add(new string[0]);
                                    break;

                            }
                            // adds looked for headers to lookheaders and their column types to collumnwidths.
                            lookheaders.Add(sLine);
                            collumnwidths.Add(columnCodes);
                        }
                        //Start of parsing the tables using the headers below

                        int tokenIndex = 0;
                        bool headerRuleMissing = false;
                        int tryheader = 0;
                        List<string[]> tableRows = new List<string[]>();
                        // This skips at most four lines while looking for a dashed rule. If none
                        // is found by then, headerRuleMissing is set, the table body is not read, and an
                        // empty row list is added for this table.
                        while (!sLine.Contains("-----------"))
                        {
                            if (tryheader > 3)
                            {
                                sLine = "-----------";
                                headerRuleMissing = true;
                            }
                            else
                            {
                                sLine = oStreamer.ReadLine();
                                tryheader++;
                            }

                        }

                        // A second dashed rule closes the column captions. The rows begin on the
                        // line after it.
                        if (!headerRuleMissing)
                        {
                            sLine = oStreamer.ReadLine();
                            while (!sLine.Contains("-----------"))
                                sLine = oStreamer.ReadLine();


                            int tokenIndexmax = columnCodes.Length;
                            string[] tokens = new String[tokenIndexmax];
                            // Substring(2) drops the two-character indent on each data row. A row
                            // shorter than two characters, such as an empty line, becomes "".
                            sLine = oStreamer.ReadLine().PadRight(2).Substring(2);

                            // A blank line or another dashed rule ends the table body.
                            while (!sLine.Equals("") && !sLine.Contains("-----------"))
                            {
                                //the loop will read each value per line from each header in the header list.
                                // the numbers look uneven because there are an uneven number of digits.
                                // sLine.IndexOf(".")+3 will get up to ##.##
                                while (tokenIndex < tokenIndexmax)
                                {
                                    // individual containers for each type of column
                                    int tokenCw=0;

                                    switch (columnCodes[tokenIndex])
                                    {
                                        //This assigned multiple characters
                                        case 0:
                                            // A code 0 column is text up to the next space. The
                                            // last column of a row takes the rest of the line, so
                                            // trailing text with spaces stays in one token.
                                            tokenCw = (tokenIndex != tokenIndexmax - 1) ? sLine.IndexOf(" ") : sLine.Length;
                                            //multicharacterparse
                                            break;
                                        //This assigned numbers with two decimals
                                        case 1:
                                            // A code 1 column ends two characters after the first
                                            // '.', so it fits values with two decimals. For "12.34
                                            // 5.6", the width is 2 + 3 = 5, which gives "12.34".
                                            tokenCw = (tokenIndex != tokenIndexmax - 1) ? sLine.IndexOf(".") + 3 : sLine.Length;
                                            break;
                                        case 2:
                                            // A code 2 column is a time of day and ends two
                                            // characters after the first ':'. For "0 01:30  4.2",
                                            // the width is 4 + 3 = 7, which gives "0 01:30".
                                            tokenCw = (tokenIndex != tokenIndexmax - 1) ? sLine.IndexOf(":")+3 : sLine.Length;
                                            break;
                                    }

                                    //This piece only looks for the link flow summary table 
                                    //because it was previously getting confused by 
                                    //'#.##'. It does this exclusively for the "weir", "dummy",
                                    // and "orifice" types of links.
                                    // look for link flow summary table
                                    if (lookheaders.IndexOf("Link Flow Summary") == fieldNames.Count - 1)
                                    {
                                        // indexs  [4] = MaxFullFlo,  [5] = MaxFullDep, [1] = link Type: conduit/pump/orifice/weir/txelmt/dummy
                                        if (((tokenIndex == 4) || (tokenIndex == 5)) ||
                                            (tokenIndex == 6))
                                        {
                                            //add empty fields for weir, dummy links

                                            if (((tokenIndex == 4) || (tokenIndex == 5)) && ((tokens[1].Equals("WEIR")) ||
                                                (tokens[1].Equals("DUMMY")) ||
                                                (tokens[1].Equals("ORIFICE")) || (tokens[1].Equals("OUTLET"))) ||
                                                (tokenIndex == 4 && tokens[1].Equals("PUMP")))
                                            {
                                                // For WEIR, DUMMY, ORIFICE and OUTLET rows, column 4 and
                                                // column 5 (column 4 only for PUMP rows) are set to empty
                                                // strings and sLine is left as it is. The next value on
                                                // the line is then read into the next index.
                                                tokens[tokenIndex] = "";
                                            }
                                            else if (tokenIndex == 6 && ((tokens[1].Equals("DUMMY"))
                                            || (tokens[1].Equals("ORIFICE"))))
                                                tokens[tokenIndex] = "";
                                            else
                                            {
                                                // assign to tokens
                                                tokens[tokenIndex] = sLine.Substring(0, tokenCw);
                                                // # update sLine
                                                sLine = sLine.Substring(tokenCw).TrimStart();
                                            }
                                        }
                                        //If its not for these it just runs through it normally
                                        else
                                        {
                                            tokens[tokenIndex] = sLine.Substring(0, tokenCw);
                                            // # update sLine
                                            sLine = sLine.Substring(tokenCw).TrimStart();
                                        }
                                    }
                                    // if not link flow summary table, just run as usual
                                    else
                                    {
                                        tokens[tokenIndex] = sLine.Substring(0, tokenCw);
                                        // # update sLine
                                        sLine = sLine.Substring(tokenCw).TrimStart();
                                    }

                                    tokenIndex++;
                                }
                                // Each row gets its own array, because tokens is replaced after it
                                // is stored. Reusing the array would make every stored row point
                                // to the same values.
                                tableRows.Add(tokens);

                                // refresh token detection variables, get next line
                                tokenIndex = 0;
                                tokens = new String[tokenIndexmax];
                                sLine = oStreamer.ReadLine().PadRight(2).Substring(2);
                            }

                        }
                        // One entry is added per asterisk row, even for an unmatched title. This
                        // keeps TokensTableDesc aligned by index with TokensH1 and TokensColWidth.
                        tabledescriptors.Add(tableRows.ToArray());

                    }
                }
                catch (Exception)
                {
                    // Any exception while reading a table, such as a ReadLine that returns null at
                    // end of file, replaces ErrorMsg. It also returns before the Tokens arrays are
                    // assigned, so they keep whatever values they had before.
                    ErrorMsg = "Format Not recognized as a Report File";
                    oStreamer.Close();
                    return;
                }


            }
            oStreamer.Close();
            // The four arrays are published only after the whole file has been read.
            TokensH1 = lookheaders.ToArray();
            TokensColWidth = collumnwidths.ToArray();
            TokensDefaultValues = fieldNames.ToArray();
            TokensTableDesc = tabledescriptors.ToArray();
        }
    }

}
