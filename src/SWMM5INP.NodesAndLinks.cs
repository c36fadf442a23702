/*
 * Reads the loaded network's nodes, link vertices and links back through native lookup calls and
 * rebuilds the matching input-file section tables as rows of strings. Each pull method finds its
 * sections through get_ktokens, reallocates TokensTable, TokensRow, TokensCol and TokensTableDesc
 * for each section to the count reported by NumOfNodes, NumVertices or NumberOfLinks, then walks
 * the objects by index and routes each to its section by its type code, advancing one row counter
 * per section. Numbers are written with the invariant culture, and numeric handles to curves, time
 * series, patterns, pollutants, transects, subcatchments and links become IDs by reading the
 * returned native strings with Marshal.PtrToStringAnsi. Inflows, RDII and losses, whose row counts
 * aren't known beforehand, are collected in lists during the walk and copied into fresh tables
 * afterwards. The methods share the class's token arrays, and each relies on the counts it reads
 * matching the objects it then walks.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace EvnoMex
{
    public partial class SWMM5INP
    {
        /// <summary>
        /// Rebuilds the junction, outfall, storage, divider, coordinate, inflow and RDII tables
        /// from the node data. Per-type tables are sized before the walk from the counts in
        /// NumOfNodes, while inflow and RDII rows are gathered in lists because their count is only
        /// known after every node has been seen. Any earlier contents of these seven tables are
        /// replaced.
        /// </summary>
        private void pullNodes()
        {
            // The counters start at zero and are filled by reference: nodes receives the total,
            // and Jnodes, Onodes, Dnodes and Snodes the per-type counts used to size each table.
            numNodes nodes = new numNodes();
            nodes.nodes = 0;
            nodes.Jnodes = 0;
            nodes.Onodes = 0;
            nodes.Dnodes = 0;
            nodes.Snodes = 0;

            // This must run before the tables are allocated, because every per-type table size
            // below comes from the counts it fills in.
            NumOfNodes(ref nodes);

            // Each row counter moves only inside its own type's case, so a table fills densely
            // from row 0 however the node types are interleaved. If a count from NumOfNodes is
            // smaller than the number of nodes of that type actually walked, the counter runs past
            // the table's last row and the array write throws.
            int Jrow = 0;      // row index for junctions Tokentable
            int Orow = 0;      // row index for outfalls Tokentable
            int Drow = 0;      // row index for dividers Tokentable
            int Srow = 0;      // row index for storage Tokentable

            // Each call maps a section header to the index shared by TokensTable, TokensRow,
            // TokensCol and TokensTableDesc, so all four arrays for a section are updated at the
            // same slot.
            int jToken = get_ktokens("[JUNCTIONS]");        // get index 
            int oToken = get_ktokens("[OUTFALLS]");
            int sToken = get_ktokens("[STORAGE]");
            int dToken = get_ktokens("[DIVIDERS]");
            int cToken = get_ktokens("[COORDINATES]");
            int iToken = get_ktokens("[INFLOWS]");
            int rToken = get_ktokens("[RDII]");

            // The four arrays are set together: the 2D string table, its row and column counts,
            // and a jagged description array with one null entry per row. A zero count gives an
            // empty table rather than leaving the previous one in place.
            TokensTable[jToken] = new string[nodes.Jnodes, 6];    // resize junction table for correct number
            TokensRow[jToken] = nodes.Jnodes;
            TokensCol[jToken] = 6;
            TokensTableDesc[jToken] = new string[nodes.Jnodes][];
            TokensTable[oToken] = new string[nodes.Onodes, 6];    // resize outfall table for correct number
            TokensRow[oToken] = nodes.Onodes;
            TokensCol[oToken] = 6;
            TokensTableDesc[oToken] = new string[nodes.Onodes][];
            TokensTable[sToken] = new string[nodes.Snodes, 11];   // resize storage table for correct number
            TokensRow[sToken] = nodes.Snodes;
            TokensCol[sToken] = 11;
            TokensTableDesc[sToken] = new string[nodes.Snodes][];
            TokensTable[dToken] = new string[nodes.Dnodes, 5];   // resize divider table for correct number
            TokensRow[dToken] = nodes.Dnodes;
            TokensCol[dToken] = 5;
            TokensTableDesc[dToken] = new string[nodes.Dnodes][];
            // Coordinates get one row per node of every type, indexed by the loop variable n
            // rather than a per-type counter, so row n always belongs to node n.
            TokensTable[cToken] = new string[nodes.nodes, 3];   // resize coordinate table for correct number
            TokensRow[cToken] = nodes.nodes;
            TokensCol[cToken] = 3;
            TokensTableDesc[cToken] = new string[nodes.nodes][];


            // One SWMMNode is reused for every node and passed by ref to pull_Node, so any field a
            // pull does not write keeps whatever value the struct held before.
            SWMMNode node = new SWMMNode();                  // reference structure
            node.ID = "";
            node.type = 0;
            node.subIndex = 0;
            node.invertElev = 0D;
            node.initDepth = 0D;
            node.fullDepth = 0D;
            node.surDepth = 0D;
            node.pondedArea = 0D;
            node.inflow = 0;
            node.constit = 0;
            node.TS = 0;
            node.Itype = 0;
            node.cF = 0.0F;
            node.sF = 0.0F;
            node.baseline = 0D;
            node.basepat = 0;
            node.rdii = 0;
            node.UH = "";
            node.sewerA = 0.0F;

            // list containing inflow file data on inflow nodes
            List<string[]> inflow = new List<string[]>();

            // list containing rain file data on inflow nodes
            List<string[]> rain = new List<string[]>();

            // Holds per-node text derived for output: the type label, the coordinates, and the
            // curve, series, route and link names looked up from numeric handles.
            NodeData nodeData = new NodeData();
            nodeData.sType = "";
            nodeData.x = 0D;
            nodeData.y = 0D;
            nodeData.OSType = "";
            nodeData.SSType = "";
            nodeData.DSType = "";
            nodeData.stageName = "";
            nodeData.routeName = "";
            nodeData.linkName = "";

            // Outfall, Storage and Divider are likewise reused across nodes and refilled only when
            // a node of that type is reached, using the node's subIndex into the type-specific
            // list.
            Outfall outfall = new Outfall();
            outfall.type = 0;
            outfall.hasFlapGate = '0';
            outfall.fixedStage = 0.0D;
            outfall.tideCurve = 0;
            outfall.stageSeries = 0;
            outfall.routeTo = 0;

            Storage storage = new Storage();
            storage.fEvap = 0.0;
            storage.aConst = 0.0;
            storage.aCoeff = 0.0;
            storage.aExpon = 0.0;
            storage.aCurve = 0;

            Divider divider = new Divider();
            divider.link = 0;
            divider.type = 0;
            divider.flowCurve = 0;

            // dummy strings
            string dividerParams;
            // A new array is allocated for each inflow or RDII row, because the list stores the
            // array reference and reusing one array would make every list entry show the last row.
            string[] inflowRow;
            string[] rainRow;
            string[][] inflowTable;
            string[][] rainTable;

            // loop for 1 to nodes
            for (int n = 0; n < nodes.nodes; n++)
            {
                // structure access
                pull_Node(ref node, n);

                // extract x and y coordinate
                nodeData.x = xCoordNode(n);
                // Coordinates are read before the type switch, so the coordinate row written after
                // it is filled for every node, including any type code the switch does not handle.
                nodeData.y = yCoordNode(n);

                // pull node from NODES SWMM  and populate node table

                switch (node.type)
                {   
                    // Junction row layout: ID, invert elevation, full depth, initial depth,
                    // surcharge depth, ponded area. The first two numbers are fixed to two
                    // decimals, so an invert of 101.456 is written as 101.46; the rest use default
                    // invariant formatting.
                    case 0:                         // junction node    

                        nodeData.sType = "JUNCTION";
                        TokensTable[jToken][Jrow, 0] = node.ID;   
                        TokensTable[jToken][Jrow, 1] = node.invertElev.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
                        TokensTable[jToken][Jrow, 2] = node.fullDepth.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
                        TokensTable[jToken][Jrow, 3] = node.initDepth.ToString(CultureInfo.InvariantCulture);
                        TokensTable[jToken][Jrow, 4] = node.surDepth.ToString(CultureInfo.InvariantCulture);
                        TokensTable[jToken][Jrow, 5] = node.pondedArea.ToString(CultureInfo.InvariantCulture);
                                            
                        Jrow++;

                        break;

                    // Outfall row layout: ID, invert, outfall type, stage data, flap gate,
                    // route-to subcatchment.
                    case 1:                         // outfall node

                        nodeData.sType = "OUTFALL";
                        // subIndex selects this node's entry among the outfalls rather than among
                        // all nodes.
                        pull_Outfall(ref outfall, node.subIndex);
                        nodeData.stageName = "";
                        nodeData.routeName = "";

                        switch(outfall.type)
                        {
                            case 0:     // free

                                nodeData.OSType = "FREE";

                                break;

                            case 1:     // normal

                                nodeData.OSType = "NORMAL";

                                break;

                            case 2:     // fixed

                                nodeData.OSType = "FIXED";

                                break;

                            case 3:     // tidal

                                nodeData.OSType = "TIDAL";
                                // stageName and routeName are cleared for each outfall above,
                                // so only tidal and time series outfalls write a name in column 3
                                // (fixed outfalls write fixedStage instead), and only an outfall
                                // with a route target writes one in column 5.
                                nodeData.stageName = Marshal.PtrToStringAnsi(pullCurveID(outfall.tideCurve));

                                break;

                            case 4:     // time series

                                nodeData.OSType = "TIMESERIES";
                                nodeData.stageName = Marshal.PtrToStringAnsi(pullTimeID(outfall.stageSeries));

                                break;
                        }

                        // get route to ID
                        if (outfall.routeTo >= 0)
                        {
                            // A negative routeTo means no target and routeName stays empty;
                            // otherwise the subcatchment index is turned into its ID through the
                            // returned native string.
                            nodeData.routeName = Marshal.PtrToStringAnsi(pullSubID(outfall.routeTo));
                        }

                        TokensTable[oToken][Orow, 0] = node.ID;    
                        TokensTable[oToken][Orow, 1] = node.invertElev.ToString(CultureInfo.InvariantCulture);
                        TokensTable[oToken][Orow, 2] = nodeData.OSType;

                        // Column 3 holds a number only for FIXED outfalls; every other type writes
                        // stageName, which is empty for FREE and NORMAL.
                        if (outfall.type == 2)
                        {
                            TokensTable[oToken][Orow, 3] = outfall.fixedStage.ToString(CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            TokensTable[oToken][Orow, 3] = nodeData.stageName;
                        }

                        // Only a NUL flap gate character produces NO; any other character produces
                        // YES.
                        if (outfall.hasFlapGate.ToString().Equals("\0"))
                        {
                            TokensTable[oToken][Orow, 4] = "NO";
                        }
                        else
                        {
                            TokensTable[oToken][Orow, 4] = "YES";
                        }

                        TokensTable[oToken][Orow, 5] = nodeData.routeName;

                        Orow++;


                        break;

                    // Storage row layout, 11 columns: ID, invert, max depth, initial depth, shape
                    // type, then the functional coefficient or the curve ID, exponent, constant,
                    // ponded area, evaporation factor and an empty last column.
                    case 2:                    // storage node

                        nodeData.sType = "STORAGE";
                        pull_Storage(ref storage, node.subIndex);

                        // A non-negative aCurve is a curve handle, so the storage is tabular and
                        // its area curve ID is looked up; a negative value means functional.
                        if (storage.aCurve >= 0)
                        {
                            nodeData.SSType = "TABULAR";
                            nodeData.stageName = Marshal.PtrToStringAnsi(pullCurveID(storage.aCurve));
                        }
                        else
                        {
                            nodeData.SSType = "FUNCTIONAL";
                        }

                        TokensTable[sToken][Srow, 0] = node.ID;   // populate storage table
                        TokensTable[sToken][Srow, 1] = node.invertElev.ToString(CultureInfo.InvariantCulture);
                        TokensTable[sToken][Srow, 2] = node.fullDepth.ToString(CultureInfo.InvariantCulture);
                        TokensTable[sToken][Srow, 3] = node.initDepth.ToString(CultureInfo.InvariantCulture);
                        TokensTable[sToken][Srow, 4] = nodeData.SSType;
                        // The test reuses the SSType just set from aCurve, so column 5 carries
                        // aCoeff for functional storage and the curve ID for tabular storage.
                        if (nodeData.SSType.Equals("FUNCTIONAL"))
                        {
                            TokensTable[sToken][Srow, 5] = storage.aCoeff.ToString(CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            TokensTable[sToken][Srow, 5] = nodeData.stageName;
                        }
                        // A functional storage writes aExpon and aConst in columns 6 and 7; a
                        // tabular one leaves them empty, as column 10, so the row keeps its
                        // 11-column layout.
                        TokensTable[sToken][Srow, 6] = (storage.aCurve >= 0) ? "" : storage.aExpon.ToString(CultureInfo.InvariantCulture);
                        TokensTable[sToken][Srow, 7] = (storage.aCurve >= 0) ? "" : storage.aConst.ToString(CultureInfo.InvariantCulture);
                        TokensTable[sToken][Srow, 8] = node.pondedArea.ToString(CultureInfo.InvariantCulture);
                        TokensTable[sToken][Srow, 9] = storage.fEvap.ToString(CultureInfo.InvariantCulture);
                        TokensTable[sToken][Srow, 10] = "";

                        Srow++;

                        break;

                    // Divider row layout: ID, invert, diverted link ID, divider type, and a single
                    // column holding all remaining parameters as one space-separated string.
                    case 3:                     // divider node

                        nodeData.sType = "DIVIDER";
                        pull_Divider(ref divider, node.subIndex);

                        // Cleared for each divider, so a type code outside 0 to 3 writes an empty
                        // parameter column rather than the previous divider's text.
                        dividerParams = "";

                        switch (divider.type)
                        {
                            case 0:   // tabular
                                nodeData.stageName = Marshal.PtrToStringAnsi(pullCurveID(divider.flowCurve));
                                nodeData.DSType = "TABULAR";
                                // Tabular parameters: curve ID, then full, initial and surcharge
                                // depths and ponded area. With a curve C1 and values 4, 0, 0, 0
                                // the column reads C1, 4, 0, 0, 0 separated by runs of spaces.
                                dividerParams = nodeData.stageName 
                                    + "                " 
                                    + node.fullDepth.ToString(CultureInfo.InvariantCulture) 
                                    + "          " 
                                    + node.initDepth.ToString(CultureInfo.InvariantCulture) 
                                    + "          " 
                                    + node.surDepth.ToString(CultureInfo.InvariantCulture) 
                                    + "          " 
                                    + node.pondedArea.ToString(CultureInfo.InvariantCulture);
                                break;

                            case 1:   // overflow
                                nodeData.DSType = "OVERFLOW";
                                // Overflow dividers carry no curve or flow threshold, only the
                                // four node depth and area values.
                                dividerParams = node.fullDepth.ToString(CultureInfo.InvariantCulture) 
                                    + "         " 
                                    + node.initDepth.ToString(CultureInfo.InvariantCulture) 
                                    + "         "
                                    + node.surDepth.ToString(CultureInfo.InvariantCulture)
                                    + "         " 
                                    + node.pondedArea.ToString(CultureInfo.InvariantCulture);

                                break;

                            case 2:   // cutoff
                                nodeData.DSType = "CUTOFF";
                                // Cutoff dividers lead with the minimum flow qMin before the four
                                // node values.
                                dividerParams = divider.qMin.ToString(CultureInfo.InvariantCulture)
                                    + "          " 
                                    + node.fullDepth.ToString(CultureInfo.InvariantCulture)
                                    + "          " 
                                    + node.initDepth.ToString(CultureInfo.InvariantCulture)
                                    + "          " 
                                    + node.surDepth.ToString(CultureInfo.InvariantCulture)
                                    + "          " 
                                    + node.pondedArea.ToString(CultureInfo.InvariantCulture);
                                break;

                            case 3:   // weir
                                nodeData.DSType = "WEIR";
                                // Weir dividers lead with qMin, dhMax and cWeir, then the four
                                // node values.
                                dividerParams = divider.qMin.ToString(CultureInfo.InvariantCulture) 
                                    + "          " 
                                    + divider.dhMax.ToString(CultureInfo.InvariantCulture)
                                    + "          "
                                    + divider.cWeir.ToString(CultureInfo.InvariantCulture)
                                    + "          " 
                                    + node.fullDepth.ToString(CultureInfo.InvariantCulture) 
                                    + "          " 
                                    + node.initDepth.ToString(CultureInfo.InvariantCulture) 
                                    + "          " 
                                    + node.surDepth.ToString(CultureInfo.InvariantCulture) 
                                    + "          " 
                                    + node.pondedArea;

                                break;
                        }

                        // Every divider type writes the diverted link's ID, looked up from
                        // divider.link, into column 2.
                        nodeData.linkName = Marshal.PtrToStringAnsi(pullLinkID(divider.link));

                        TokensTable[dToken][Drow, 0] = node.ID;
                        TokensTable[dToken][Drow, 1] = node.invertElev.ToString(CultureInfo.InvariantCulture);
                        TokensTable[dToken][Drow, 2] = nodeData.linkName;
                        TokensTable[dToken][Drow, 3] = nodeData.DSType;
                        // Because dividerParams holds every remaining value in one cell, this
                        // table keeps five columns whatever the divider type.
                        TokensTable[dToken][Drow, 4] = dividerParams;

                        Drow++;

                        break;
                }

                // populate node coordinates
                   TokensTable[cToken][n, 0] = node.ID;   // node ID
                   // Coordinates use default invariant formatting, so a value keeps its
                   // significant digits instead of a fixed decimal count.
                   TokensTable[cToken][n, 1] = nodeData.x.ToString(CultureInfo.InvariantCulture);
                   TokensTable[cToken][n, 2] = nodeData.y.ToString(CultureInfo.InvariantCulture);
     
                // if there is an inflow
                if (node.inflow == 1)
                {
                    // Inflow row layout, eight columns: node ID, constituent, time series, inflow
                    // type, conversion factor, scale factor, baseline and baseline pattern.
                    // Columns that no branch sets stay null.
                    inflowRow = new string[8];

                    inflowRow[0] = node.ID;
                    // A constituent of -1 marks a flow inflow; any other value is a pollutant
                    // index whose ID is looked up.
                    if(node.constit == -1)
                    {
                        inflowRow[1] = "FLOW";
                    }
                    else
                    {
                        inflowRow[1] = Marshal.PtrToStringAnsi(pullPolluteID(node.constit));
                    }
                    inflowRow[2] = Marshal.PtrToStringAnsi(pullTimeID(node.TS));

                    // Itype codes 5, 6 and 7 become FLOW, CONCEN and MASS; any other code leaves
                    // column 3 null.
                    switch(node.Itype)
                    {
                        case 5:
                            inflowRow[3] = "FLOW";
                            break;
                        case 6:
                            inflowRow[3] = "CONCEN";
                            break;
                        case 7:
                            inflowRow[3] = "MASS";
                            break;
                    }

                    inflowRow[4] = node.cF.ToString(CultureInfo.InvariantCulture);
                    inflowRow[5] = node.sF.ToString(CultureInfo.InvariantCulture);
                    // inflow.Count is the index this row will take in the list, so
                    // findInflowBaseline is asked about the inflow being built. Only a return of 1
                    // writes the baseline; otherwise the column is an empty string.
                    inflowRow[6] = (findInflowBaseline(inflow.Count) == 1?node.baseline.ToString(CultureInfo.InvariantCulture):"");
                    // A basepat of -1 means no pattern and column 7 stays null; other values are
                    // pattern handles.
                    if (node.basepat != -1)
                    {
                        inflowRow[7] = Marshal.PtrToStringAnsi(pullPatternID(node.basepat));
                    }

                    // add to list
                    inflow.Add(inflowRow);
                }

                // if there is an RDII inflow
                if (node.rdii == 1)
                {
                    // RDII row layout: node ID, unit hydrograph name taken directly from node.UH,
                    // and sewershed area.
                    rainRow = new string[3];

                    rainRow[0] = node.ID;
                    rainRow[1] = node.UH;
                    rainRow[2] = node.sewerA.ToString(CultureInfo.InvariantCulture);

                    // add to list
                    rain.Add(rainRow);
                }

                // The inflow and RDII fields are reset at the end of each iteration, so a node
                // whose pull leaves them untouched does not carry over the previous node's flags
                // and add a duplicate inflow or RDII row.
                node.inflow = 0;
                node.constit = 0;
                node.TS = 0;
                node.Itype = 0;
                node.cF = 0.0F;
                node.sF = 0.0F;
                node.baseline = 0.0;
                node.basepat = 0;
                node.rdii = 0;
                node.UH = "";
                node.sewerA = 0.0F;
            }

            // convert list to a string[][]
            inflowTable = inflow.ToArray();

            // replace table with new table
            TokensTable[iToken] = new string[inflow.Count, 8];
            // The inflow table is replaced with one sized to the rows actually collected; with no
            // inflow nodes it becomes a 0 by 8 table.
            TokensRow[iToken] = inflow.Count;
            TokensCol[iToken] = 8;
            TokensTableDesc[iToken] = new string[inflow.Count][];
            // Each list row is copied cell by cell, since a List of string arrays cannot be
            // assigned to a rectangular array directly.
            for (int i = 0; i < inflow.Count; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    TokensTable[iToken][i, j] = inflowTable[i][j];
                }
            }
            
            // convert list to a string[][]
            rainTable = rain.ToArray();

            // replace table with new table
            TokensTable[rToken] = new string[rain.Count, 8];
            // Three values are copied per RDII row: node ID, unit hydrograph and area.
            TokensRow[rToken] = rain.Count;
            TokensCol[rToken] = 3;
            TokensTableDesc[rToken] = new string[rain.Count][];
            for (int i = 0; i < rain.Count; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    TokensTable[rToken][i, j] = rainTable[i][j];
                }
            }

            // The jagged copies are not used again once their cells are in the 2D tables.
            inflowTable = null;
            rainTable = null;
        }
        
        /// <summary>
        /// Rebuilds the vertices table with one row per vertex across all links: owner ID and x and
        /// y coordinates, each read by its position in the native vertex list.
        /// </summary>
        private void pullVertices()
        {
           // The total vertex count sizes the table up front; with no vertices the table is empty
           // and the loop does not run.
           int numVtsTotal = NumVertices();

            int vToken = get_ktokens("[VERTICES]");

            TokensTable[vToken] = new string[numVtsTotal, 3];
            TokensRow[vToken] = numVtsTotal;
            TokensCol[vToken] = 3;
            TokensTableDesc[vToken] = new string[numVtsTotal][];

            for (int i = 0; i < numVtsTotal; i++)
            {
                // The ID comes back as a native ANSI string pointer and is copied into a managed
                // string.
                TokensTable[vToken][i, 0] = Marshal.PtrToStringAnsi(IDVertNode(i));    // node ID
                TokensTable[vToken][i, 1] = xVertNode(i).ToString(CultureInfo.InvariantCulture);
                TokensTable[vToken][i, 2] = yVertNode(i).ToString(CultureInfo.InvariantCulture);
            }

        }

        /// <summary>
        /// Rebuilds the conduit, pump, orifice, weir, outlet, cross-section and losses tables from
        /// the link data. Per-type tables are sized from NumberOfLinks; cross-sections get rows for
        /// conduits, orifices and weirs only; loss rows are gathered in a list because only links
        /// with a non-zero loss or seepage value get one.
        /// </summary>
        private void pullLinks()
        {

            numLinks nlinks = new numLinks();      // declare structure
            nlinks.links = 0;
            nlinks.Clinks = 0;
            nlinks.Plinks = 0;
            nlinks.Orlinks = 0;
            nlinks.Wlinks = 0;
            nlinks.Olinks = 0;

            // Fills links with the total and Clinks, Plinks, Orlinks, Wlinks and Olinks with the
            // conduit, pump, orifice, weir and outlet counts that size the tables below.
            NumberOfLinks(ref nlinks);    // populate structure

            // As for nodes, each counter advances only inside its own type, so each per-type table
            // fills from row 0 in link order. Xrow advances for conduits, orifices and weirs
            // alike.
            int Crow = 0;      // row index for Conduits Tokentable
            int Prow = 0;      // row index for Pumps Tokentable
            int Orow = 0;      // row index for Orifices Tokentable
            int Wrow = 0;      // row index for Weirs Tokentable 
            int Lrow = 0;      // row index for Outlets Tokentable 
            int Xrow = 0;      // row index for XSections Tokentable

            int cToken = get_ktokens("[CONDUITS]");     // get index 
            int pToken = get_ktokens("[PUMPS]");
            int oToken = get_ktokens("[ORIFICES]");
            int wToken = get_ktokens("[WEIRS]");
            int lToken = get_ktokens("[OUTLETS]");
            int xToken = get_ktokens("[XSECTIONS]");
            int iToken = get_ktokens("[LOSSES]");

            //  resize tables with correct number
            TokensTable[cToken] = new string[nlinks.Clinks, 9];
            TokensRow[cToken] = nlinks.Clinks;
            TokensCol[cToken] = 9;
            TokensTableDesc[cToken] = new string[nlinks.Clinks][];
            TokensTable[pToken] = new string[nlinks.Plinks, 7];
            TokensRow[pToken] = nlinks.Plinks;
            TokensCol[pToken] = 7;
            TokensTableDesc[pToken] = new string[nlinks.Plinks][];
            TokensTable[oToken] = new string[nlinks.Orlinks, 8];
            TokensRow[oToken] = nlinks.Orlinks;
            TokensCol[oToken] = 8;
            TokensTableDesc[oToken] = new string[nlinks.Orlinks][];
            TokensTable[wToken] = new string[nlinks.Wlinks, 13];
            TokensRow[wToken] = nlinks.Wlinks;
            TokensCol[wToken] = 13;
            TokensTableDesc[wToken] = new string[nlinks.Wlinks][];
            TokensTable[lToken] = new string[nlinks.Olinks, 8];
            TokensRow[lToken] = nlinks.Olinks;
            TokensCol[lToken] = 8;
            TokensTableDesc[lToken] = new string[nlinks.Olinks][];
            // Cross-section rows number Clinks + Orlinks + Wlinks, since pumps and outlets have
            // none; for example 10 conduits, 2 orifices and 3 weirs give 15 rows.
            TokensTable[xToken] = new string[nlinks.Clinks + nlinks.Orlinks + nlinks.Wlinks, 8];
            TokensRow[xToken] = nlinks.Clinks + nlinks.Orlinks + nlinks.Wlinks;
            TokensCol[xToken] = 8;
            TokensTableDesc[xToken] = new string[nlinks.Clinks + nlinks.Orlinks + nlinks.Wlinks][];

            // Loss rows are collected here and copied into the losses table after the loop, once
            // their number is known.
            List<string[]> losses = new List<string[]>();   // list to contain dat for losses

            // Link and the type records after it are reused for every link and refilled by the
            // pull calls, so values from an earlier link remain until overwritten.
            Link link = new Link();
            link.ID = "";
            link.type = 0;
            link.subIndex = 0;
            link.node1 = "";
            link.node2 = "";
            link.offset1 = 0D;
            link.offset2 = 0D;
            link.q0 = 0D;
            link.qLimit = 0D;
            link.cLossInlet = 0D;
            link.cLossOutlet = 0D;
            link.cLossAvg = 0D;
            link.seepRate = 0D;
            link.hasFlapGate = (char)48;     //character '0'

            LinkData linkData = new LinkData();
            linkData.sType = "";
            linkData.node1ID = "";
            linkData.node2ID = "";
            linkData.Wtype = "";
            linkData.Ortype = "";
            linkData.Otype = "";
            linkData.pumpSCurve = "";
            linkData.curveSType = "";
            linkData.xsType = "";
            linkData.x = 0.0D;
            linkData.y = 0.0D;

            // conduit also supplies n1check, against which each link's first node is compared to
            // decide whether endpoints are written as stored or reversed.
            Conduit conduit = new Conduit();
            conduit.length = 0D;
            conduit.roughness = 0D;
            conduit.barrels = 48;
            conduit.n1check = "";
            conduit.n2check = "";

            // xsect is refilled only for conduits, orifices and weirs, the same types that get a
            // cross-section row, so each row reflects the link it is written for.
            XSection xsect = new XSection();
            xsect.type = 0;
            xsect.transect = 0;
            xsect.culvertCode = 0;
            xsect.yFull = 0.0D;
            xsect.wMax = 0.0D;
            xsect.yBot = 0.0D;
            xsect.rBot = 0.0D;
            xsect.sBot = 0.0D;

            Weir weir = new Weir();
            weir.type = 0;
            weir.cDisch1 = 0.0D;
            // A cdCurve of -1 means no coefficient curve and is written as an empty column 12.
            weir.cdCurve = -1;

            Orifice orifice = new Orifice();
            orifice.type = 0;
            orifice.cDisch = 0D;

            Pump pump = new Pump();
            pump.pumpCurve = 0;

            Outlet outlet = new Outlet();
            outlet.curveType = 0;

            // Holds the /DEPTH or /HEAD suffix appended to an outlet's rating type.
            string curveType;

            // loop for links
            for (int k = 0; k < nlinks.links; k++)
            {
                // Link k is read by its global index; subIndex in the result selects the entry
                // within the link's own type list.
                pull_Link(ref link, k);
                    switch (link.type)
                    {
                        // Conduit row layout, nine columns: ID, from node, to node, length,
                        // roughness, inlet offset, outlet offset, initial flow, max flow.
                        case 0:   // conduit

                            linkData.sType = "CONDUIT";

                            pull_Conduit(ref conduit, link.subIndex);

                            TokensTable[cToken][Crow, 0] = link.ID;
                            // Length uses two decimals and roughness three, so 120.456 is written
                            // as 120.46 and 0.0125 as 0.013.
                            TokensTable[cToken][Crow, 3] = conduit.length.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
                            TokensTable[cToken][Crow, 4] = conduit.roughness.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                            TokensTable[cToken][Crow, 8] = link.qLimit.ToString(CultureInfo.InvariantCulture);

                            // When node1 matches n1check the link is written as stored. Otherwise
                            // the endpoints and offsets swap places and the initial flow changes
                            // sign, so a q0 of 2.5 is written as -2.5, keeping the flow direction
                            // consistent with the reversed node order.
                            if (link.node1.Equals(conduit.n1check))
                            {
                                TokensTable[cToken][Crow, 1] = link.node1;
                                TokensTable[cToken][Crow, 2] = link.node2;
                                TokensTable[cToken][Crow, 7] = link.q0.ToString(CultureInfo.InvariantCulture);
                                TokensTable[cToken][Crow, 5] = link.offset1.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
                                TokensTable[cToken][Crow, 6] = link.offset2.ToString(CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                TokensTable[cToken][Crow, 1] = link.node2;
                                TokensTable[cToken][Crow, 2] = link.node1;
                                TokensTable[cToken][Crow, 7] = ((-1.0D) * link.q0).ToString(CultureInfo.InvariantCulture);
                                TokensTable[cToken][Crow, 5] = link.offset2.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
                                TokensTable[cToken][Crow, 6] = link.offset1.ToString(CultureInfo.InvariantCulture);
                            }
                  
                            Crow++;

                            // The cross-section is read by the link's global index k, not by
                            // subIndex, here and for orifices and weirs.
                            pull_XS(ref xsect, k);

                            break;

                        // Pump row layout: ID, inlet node, outlet node, pump curve ID, initial
                        // status, startup depth, shutoff depth.
                        case 1:   // pump

                            linkData.sType = "PUMP";

                            pull_Pump(ref pump, link.subIndex);

                            linkData.pumpSCurve = Marshal.PtrToStringAnsi(pullCurveID(pump.pumpCurve));

                            TokensTable[pToken][Prow, 0] = link.ID;
                            TokensTable[pToken][Prow, 1] = link.node1;
                            TokensTable[pToken][Prow, 2] = link.node2;
                            TokensTable[pToken][Prow, 3] = linkData.pumpSCurve;
                            // An initSetting of exactly 0 is OFF; any other value is ON.
                            if (pump.initSetting == 0)
                            {
                                TokensTable[pToken][Prow, 4] = "OFF";
                            }
                            else
                            {
                                TokensTable[pToken][Prow, 4] = "ON";
                            }
                            TokensTable[pToken][Prow, 5] = pump.yOn.ToString(CultureInfo.InvariantCulture);
                            TokensTable[pToken][Prow, 6] = pump.yOff.ToString(CultureInfo.InvariantCulture);
                         
                            Prow++;

                            break;

                        // Orifice row layout: ID, nodes, SIDE or BOTTOM, offset, discharge
                        // coefficient, flap gate, and orate in the last column.
                        case 2:    // orifice

                            linkData.sType = "ORIFICE";

                            pull_Orifice(ref orifice, link.subIndex);

                            // Type 0 is a side orifice; every other code is written as BOTTOM.
                            if (orifice.type == 0)
                            {
                                linkData.Ortype = "SIDE";
                            }
                            else
                            {
                                linkData.Ortype = "BOTTOM";
                            }

                            TokensTable[oToken][Orow, 0] = link.ID;
                            TokensTable[oToken][Orow, 1] = link.node1;
                            TokensTable[oToken][Orow, 2] = link.node2;
                            TokensTable[oToken][Orow, 3] = linkData.Ortype;
                            TokensTable[oToken][Orow, 4] = link.offset1.ToString(CultureInfo.InvariantCulture);
                            TokensTable[oToken][Orow, 5] = orifice.cDisch.ToString(CultureInfo.InvariantCulture);
                            // A hasFlapGate of 0 writes NO; any other value writes YES.
                            if (link.hasFlapGate == 0)
                            {
                                TokensTable[oToken][Orow, 6] = "NO";
                            }
                            else
                            {
                                TokensTable[oToken][Orow, 6] = "YES";
                            }
                            TokensTable[oToken][Orow, 7] = orifice.orate.ToString(CultureInfo.InvariantCulture);

                            Orow++;

                            pull_XS(ref xsect, k);

                            break;

                        // Weir row layout, 13 columns: ID, nodes, weir type, crest offset,
                        // discharge coefficient, flap gate, end contractions, second coefficient,
                        // surcharge flag, road width, road surface, coefficient curve.
                        case 3:   // weir

                            linkData.sType = "WEIR";

                            pull_Weir(ref weir, link.subIndex);

                            switch (weir.type)
                            {
                                case 0:
                                    linkData.Wtype = "TRANSVERSE";
                                    break;

                                case 1:
                                    linkData.Wtype = "SIDEFLOW";
                                    break;

                                case 2:
                                    linkData.Wtype = "V-NOTCH";
                                    break;

                                case 3:
                                    linkData.Wtype = "TRAPEZOIDAL";
                                    break;

                                case 4:
                                    linkData.Wtype = "ROADWAY";
                                    break;
                            }

                            TokensTable[wToken][Wrow, 0] = link.ID;
                            TokensTable[wToken][Wrow, 1] = link.node1;
                            TokensTable[wToken][Wrow, 2] = link.node2;
                            TokensTable[wToken][Wrow, 3] = linkData.Wtype;
                            // The offset keeps three decimals and the discharge coefficient two,
                            // so an offset of 0.5 becomes 0.500 while a coefficient of 3.33 stays
                            // 3.33.
                            TokensTable[wToken][Wrow, 4] = link.offset1.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                            TokensTable[wToken][Wrow, 5] = weir.cDisch1.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
                            // The flap gate flag is an int: 0 means no gate, as for orifices and
                            // outlets.
                            if (link.hasFlapGate == 0)
                            {
                                TokensTable[wToken][Wrow, 6] = "NO";
                            }
                            else
                            {
                                TokensTable[wToken][Wrow, 6] = "YES";
                            }
                            TokensTable[wToken][Wrow, 7] = weir.endCon.ToString(CultureInfo.InvariantCulture);
                            TokensTable[wToken][Wrow, 8] = weir.cDisch2.ToString(CultureInfo.InvariantCulture);
                            // A canSurcharge of 0 writes NO; any other value writes YES.
                            if (weir.canSurcharge == 0)
                            {
                                TokensTable[wToken][Wrow, 9] = "NO";
                            }
                            else
                            {
                                TokensTable[wToken][Wrow, 9] = "YES";
                            }
                            TokensTable[wToken][Wrow, 10] = weir.roadWidth.ToString(CultureInfo.InvariantCulture);
                            // Only a roadSurface of exactly 1 writes PAVED; every other value, 0
                            // included, writes GRAVEL.
                            if (weir.roadSurface == 1D)
                            {
                                TokensTable[wToken][Wrow, 11] = "PAVED";
                            }
                            else
                            {
                                TokensTable[wToken][Wrow, 11] = "GRAVEL";
                            }
                            TokensTable[wToken][Wrow, 12] = (weir.cdCurve == -1) ? "" : Marshal.PtrToStringAnsi(pullCurveID(weir.cdCurve));
 
                            Wrow++;

                            pull_XS(ref xsect, k);

                            break;


                        // Outlet row layout: ID, nodes, offset, rating type, then the curve ID or
                        // the coefficient and exponent, and the flap gate.
                        case 4:   // outlet

                            linkData.sType = "OUTLET";

                            pull_Outlet(ref outlet, link.subIndex);

                            // Cleared for each outlet; only a curveType of 0 or 1 sets a suffix.
                            curveType = "";

                            // curveType 0 rates by depth and 1 by head. Within each, a qCurve of
                            // -1 gives FUNCTIONAL and any other value is a curve handle, so a
                            // curve with curveType 1 gives TABULAR/HEAD.
                            switch (outlet.curveType)
                            {
                                case 0:
                                    curveType = "/DEPTH";
                                    if (outlet.qCurve == -1)
                                    {
                                        linkData.Otype = "FUNCTIONAL" + curveType;
                                    }
                                    else
                                    {
                                        linkData.Otype = "TABULAR" + curveType;
                                        linkData.curveSType = Marshal.PtrToStringAnsi(pullCurveID(outlet.qCurve));
                                    }
                              
                                   break;

                                case 1:
                                    curveType = "/HEAD";
                                    if (outlet.qCurve == -1)
                                    {
                                        linkData.Otype = "FUNCTIONAL" + curveType;
                                    }
                                    else
                                    {
                                        linkData.Otype = "TABULAR" + curveType;
                                        linkData.curveSType = Marshal.PtrToStringAnsi(pullCurveID(outlet.qCurve));
                                    }
                              
                                    break;
                            }

                            TokensTable[lToken][Lrow, 0] = link.ID;
                            TokensTable[lToken][Lrow, 1] = link.node1;
                            TokensTable[lToken][Lrow, 2] = link.node2;
                            TokensTable[lToken][Lrow, 3] = link.offset1.ToString(CultureInfo.InvariantCulture);
                            TokensTable[lToken][Lrow, 4] = linkData.Otype;
                            // A tabular outlet (with a qCurve) writes the curve ID in column 5 and
                            // leaves column 6 empty. A functional outlet (qCurve -1) falls to the
                            // else branch and writes qCoeff and qExpon instead.
                            if(outlet.qCurve != -1)
                            {
                                TokensTable[lToken][Lrow, 5] = linkData.curveSType;
                                TokensTable[lToken][Lrow, 6] = "";
                            }
                            else
                            {
                                TokensTable[lToken][Lrow, 5] = outlet.qCoeff.ToString(CultureInfo.InvariantCulture);
                                TokensTable[lToken][Lrow, 6] = outlet.qExpon.ToString(CultureInfo.InvariantCulture);
                            }
                            if (link.hasFlapGate == 0)
                            {
                                TokensTable[lToken][Lrow, 7] = "NO";
                            }
                            else
                            {
                                TokensTable[lToken][Lrow, 7] = "YES";
                            }

                            Lrow++;

                            break;

                    }

                // fill xsection table

                if ((link.type == 0)||(link.type == 2)||(link.type == 3))
                {
                    // Cross-section row layout, eight columns: link ID, shape, four geometry
                    // values, barrels and culvert code.
                    TokensTable[xToken][Xrow, 0] = link.ID;

                    // Codes 11 and 20 both describe basket handles but are written as
                    // MODBASKETHANDLE and BASKETHANDLE respectively.
                    switch (xsect.type)
                    {
                        case 0:      // dummy

                            TokensTable[xToken][Xrow, 1] = "DUMMY";

                            break;

                        case 1:      // circular

                            TokensTable[xToken][Xrow, 1] = "CIRCULAR";

                            break;

                        case 2:      // filled circular

                            TokensTable[xToken][Xrow, 1] = "FILLED_CIRCULAR";

                            break;

                        case 3:      // rectangular closed

                            TokensTable[xToken][Xrow, 1] = "RECT_CLOSED";

                            break;

                        case 4:      // rectangular open

                            TokensTable[xToken][Xrow, 1] = "RECT_OPEN";

                            break;

                        case 5:      // trapezoidal

                            TokensTable[xToken][Xrow, 1] = "TRAPEZOIDAL";

                            break;

                        case 6:      // triangular

                            TokensTable[xToken][Xrow, 1] = "TRIANGULAR";

                            break;

                        case 7:      // parabolic

                            TokensTable[xToken][Xrow, 1] = "PARABOLIC";

                            break;

                        case 8:      // power

                            TokensTable[xToken][Xrow, 1] = "POWER";

                            break;

                        case 9:      // rectangular triangular

                            TokensTable[xToken][Xrow, 1] = "RECT_TRIANGULAR";

                            break;

                        case 10:      // rectangular round

                            TokensTable[xToken][Xrow, 1] = "RECT_ROUND";

                            break;

                        case 11:      // basket handle 

                            TokensTable[xToken][Xrow, 1] = "MODBASKETHANDLE";

                            break;

                        case 12:      // horizontal ellipse

                            TokensTable[xToken][Xrow, 1] = "HORIZ_ELLIPSE";

                            break;

                        case 13:      // vertical ellipse

                            TokensTable[xToken][Xrow, 1] = "VERT_ELLIPSE";

                            break;

                        case 14:      // arch

                            TokensTable[xToken][Xrow, 1] = "ARCH";

                            break;

                        case 15:      // egg 

                            TokensTable[xToken][Xrow, 1] = "EGG";

                            break;

                        case 16:      // horseshoe

                            TokensTable[xToken][Xrow, 1] = "HORSESHOE";

                            break;

                        case 17:      // gothic

                            TokensTable[xToken][Xrow, 1] = "GOTHIC";

                            break;

                        case 18:      // catenary

                            TokensTable[xToken][Xrow, 1] = "CATENARY";

                            break;

                        case 19:      // semi-elliptical

                            TokensTable[xToken][Xrow, 1] = "SEMIELLIPTICAL";

                            break;

                        case 20:      // basket handle

                            TokensTable[xToken][Xrow, 1] = "BASKETHANDLE";

                            break;

                        case 21:     // semi-circular

                            TokensTable[xToken][Xrow, 1] = "SEMICIRCULAR";

                            break;

                        case 22:     // irregular

                            TokensTable[xToken][Xrow, 1] = "IRREGULAR";

                            break;

                        case 23:    // custom

                            TokensTable[xToken][Xrow, 1] = "CUSTOM";

                            break;

                        case 24:    // force main

                            TokensTable[xToken][Xrow, 1] = "FORCE_MAIN";

                            break;


                    }

                    // First geometry value: the transect ID for irregular shapes, 0 for dummy
                    // links, and otherwise the full depth to three decimals, so 1.5 becomes 1.500.
                    if (xsect.type == 22)
                    {
                        TokensTable[xToken][Xrow, 2] = Marshal.PtrToStringAnsi(pullTransectID(xsect.transect));
                    }
                    else if (xsect.type == 0)
                    {
                        TokensTable[xToken][Xrow, 2] = "0";
                    }
                    else
                    {
                        TokensTable[xToken][Xrow, 2] = xsect.yFull.ToString("F3", CultureInfo.InvariantCulture);
                    }

                    // Second geometry value: 0 for dummy, circular, irregular and codes 15 to 21;
                    // the transect ID for custom; rBot for force main; yBot for filled circular
                    // and trapezoidal; and wMax for every other shape.
                    if ((xsect.type == 0) || (xsect.type == 1) || (xsect.type == 22) || ((xsect.type >= 15) && (xsect.type <= 21)))
                    {
                        TokensTable[xToken][Xrow, 3] = "0";
                    }
                    else if (xsect.type == 23)
                    {
                        TokensTable[xToken][Xrow, 3] = Marshal.PtrToStringAnsi(pullTransectID(xsect.transect));
                    }
                    else if (xsect.type == 24)
                    {
                        TokensTable[xToken][Xrow, 3] = xsect.rBot.ToString(CultureInfo.InvariantCulture);
                    }
                    else if ((xsect.type == 2) || (xsect.type == 5))
                    {
                        TokensTable[xToken][Xrow, 3] = xsect.yBot.ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        TokensTable[xToken][Xrow, 3] = xsect.wMax.ToString(CultureInfo.InvariantCulture);
                    }

                    // Third geometry value. For power shapes it is the reciprocal of sBot, so an
                    // sBot of 0.5 writes 2; codes 10 and 11 use rBot, code 9 yBot, codes 12 to 14
                    // the value from findIndex with 0, 1 or 2, trapezoidal aBot, and the rest 0.
                    if (xsect.type == 8)
                    {
                        TokensTable[xToken][Xrow, 4] = (1.0D / xsect.sBot).ToString(CultureInfo.InvariantCulture);
                    }
                    else if ((xsect.type == 10) || (xsect.type == 11))
                    {
                        TokensTable[xToken][Xrow, 4] = xsect.rBot.ToString(CultureInfo.InvariantCulture);
                    }
                    else if (xsect.type == 9)
                    {
                        TokensTable[xToken][Xrow, 4] = xsect.yBot.ToString(CultureInfo.InvariantCulture);
                    }
                    else if (link.type == 4)
                    {
                        TokensTable[xToken][Xrow, 4] = xsect.sBot.ToString(CultureInfo.InvariantCulture);
                    }
                    else if (xsect.type == 12)
                    {
                        TokensTable[xToken][Xrow, 4] = findIndex(k, 0).ToString(CultureInfo.InvariantCulture);
                    }
                    else if (xsect.type == 13)
                    {
                        TokensTable[xToken][Xrow, 4] = findIndex(k, 1).ToString(CultureInfo.InvariantCulture);
                    }
                    else if (xsect.type == 14)
                    {
                        TokensTable[xToken][Xrow, 4] = findIndex(k, 2).ToString(CultureInfo.InvariantCulture);
                    }
                    else if (xsect.type == 5)
                    {
                        TokensTable[xToken][Xrow, 4] = xsect.aBot.ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        TokensTable[xToken][Xrow, 4] = "0";
                    }

                    // Fourth geometry value, only for trapezoidal shapes: twice sBot minus aBot.
                    // With sBot 1.5 and aBot 1 this writes 2. Other shapes write 0.
                    if (xsect.type == 5)
                    {
                        TokensTable[xToken][Xrow, 5] = (2.0D * xsect.sBot - xsect.aBot).ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        TokensTable[xToken][Xrow, 5] = "0";
                    }

                    // Barrels are written only for conduits; orifice and weir rows leave the
                    // column empty.
                    if (link.type == 0)
                    {
                        TokensTable[xToken][Xrow, 6] = conduit.barrels.ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        TokensTable[xToken][Xrow, 6] = "";
                    }

                    // A culvert code is written only for a conduit whose code is non-zero.
                    if ((xsect.culvertCode != 0) && (link.type == 0))
                    {
                        TokensTable[xToken][Xrow, 7] = xsect.culvertCode.ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        TokensTable[xToken][Xrow, 7] = "";
                    }

                    Xrow++;

                }

                // populate losses variable
                if ((link.cLossInlet != 0)||(link.cLossOutlet != 0)||(link.cLossAvg != 0)||(link.seepRate != 0))
                {
                    
                    // Loss row layout: link ID, inlet, outlet, average loss, flap gate, seepage
                    // rate. A row exists only when at least one of the three loss coefficients or
                    // the seepage rate is non-zero.
                    string[] lossRow = new string[6];

                    lossRow[0] = link.ID;

                    // Inlet and outlet loss coefficients between 0 and 1.0 drop their first
                    // character, so a value like 0.5 is written without its leading zero, while 0
                    // and negative values are written whole.
                    string inletLoss = (link.cLossInlet>0 && link.cLossInlet<1.0)?link.cLossInlet.ToString(CultureInfo.InvariantCulture).Substring(1):link.cLossInlet.ToString(CultureInfo.InvariantCulture);
                    string outletLoss = (link.cLossOutlet>0 && link.cLossOutlet<1.0)?link.cLossOutlet.ToString(CultureInfo.InvariantCulture).Substring(1):link.cLossOutlet.ToString(CultureInfo.InvariantCulture);

                    // Inlet and outlet values swap under the same n1check test used for conduit
                    // endpoints, so the coefficients follow the node order written to the conduit
                    // row.
                    if (link.node1.Equals(conduit.n1check))
                    {
                        lossRow[1] = inletLoss;
                        lossRow[2] = outletLoss;
                    }
                    else
                    {
                        lossRow[1] = outletLoss;
                        lossRow[2] = inletLoss;
                    }
                    lossRow[3] = link.cLossAvg.ToString(CultureInfo.InvariantCulture);
                    // Only a flap gate value of 1 is written as YES here.
                    lossRow[4] = (link.hasFlapGate == 1)?"YES":"NO";
                    lossRow[5] = link.seepRate.ToString(CultureInfo.InvariantCulture);

                    // add to list
                    losses.Add(lossRow);
                }

            } // end of for loop

            // convert list to a string[][]
            string[][] lossList = losses.ToArray();

            // replace table with new table
            TokensTable[iToken] = new string[lossList.Length, 6];
            // The losses table is rebuilt from the collected rows; with none it becomes a 0 by 6
            // table.
            TokensRow[iToken] = lossList.Length;
            TokensCol[iToken] = 6;
            TokensTableDesc[iToken] = new string[lossList.Length][];
            for (int i = 0; i < lossList.Length; i++)
            {
                TokensTable[iToken][i, 0] = lossList[i][0];
                TokensTable[iToken][i, 1] = lossList[i][1];
                TokensTable[iToken][i, 2] = lossList[i][2];
                TokensTable[iToken][i, 3] = lossList[i][3];
                TokensTable[iToken][i, 4] = lossList[i][4];
                TokensTable[iToken][i, 5] = lossList[i][5];
            }

            losses = null;
        }
    }
}
