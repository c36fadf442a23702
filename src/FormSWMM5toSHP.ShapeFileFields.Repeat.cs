/*
 * Reads shapefile headers and attribute field names through EGIS ShapeFile and fills the
 * field-mapping combo boxes for nodes, links and subcatchments. Each box gets a blank first entry
 * followed by the shapefile's field names, and a default field is preselected by case-insensitive
 * prefix matching of expected names. The button handler then builds a SWMM5INP from either a
 * previously read model or a chosen shapefile folder, and picks a free output name. It opens the
 * shared log, sets the infiltration option, fills the tables from whichever shapefiles are checked
 * and exist, reports duplicated nodes, and writes the file. The infiltration combo box links
 * SetInfiltrationOption and PopulateComboBoxesSubCI: both read index 0 as Horton, 1 as Green-Ampt,
 * and the rest as Curve Number.
 */
using System;
using System.Windows.Forms;
using System.IO;
using EGIS.ShapeFileLib;
using EvnoMex;

namespace EvnoMex
{
    public partial class FormSWMM5toSHP : Form
    {
        /// <summary>
        /// Check shape type
        /// </summary>
        /// <param name="path"></param>
        /// <param name="name"></param>
        /// <param name="shapeTypes"></param>
        /// <returns></returns>
        private bool CheckShapeType(string path, string name, ShapeType[] shapeTypes)
        {
            // r starts false, so an empty shapeTypes array gives false after the file has been
            // opened and closed.
            bool r = false;
            // The file is opened only to read its header type and is closed before returning; a
            // file that cannot be read as a shapefile returns false.
            ShapeFile shpFile;
            try { shpFile = new ShapeFile(Path.Combine(path, name)); }
            catch (Exception) { return false; }
         
            // The header type is compared with each allowed type in turn. On the first match j is
            // pushed to the end, so r stays true; with no match the last comparison leaves r
            // false. Example: header Point and allowed {PolyLine, Point} gives true on the second
            // pass.
            for (int j = 0; j < shapeTypes.Length; j++)
            {
                r = (shpFile.ShapeType.CompareTo(shapeTypes[j]) == 0);
                // Setting j to Length ends the loop without a break; the following j++ only makes
                // j larger, so the loop condition still fails.
                if (r) j = shapeTypes.Length;
            }
            // Close is reached only after a successful open; when the constructor throws there is
            // no file to close.
            shpFile.Close();
            return r;
        }
        /// <summary>
        /// Returns the shape type
        /// </summary>
        /// <param name="path"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private string GetShapeType(string path,string name)
        {
            // A file that cannot be read gives "unknown" with the reason.
            ShapeFile shpFile;
            try { shpFile = new ShapeFile(Path.Combine(path, name)); }
            catch (Exception e) { return "unknown (" + e.Message + ")"; }
            // The enum member name becomes the text, so callers get names such as "Point" or
            // "Polygon" rather than numbers.
            String r = shpFile.ShapeType.ToString();
            shpFile.Close();
            return r;
        }
        /// <summary>
        /// Returns the field names
        /// </summary>
        /// <param name="path"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private String[] GetFieldNames(string path, string name)
        {
            // Starting from null lets the catch block tell whether the constructor succeeded and a
            // file is open to close.
            ShapeFile shpFile = null;
            try
            {
                shpFile = new ShapeFile(Path.Combine(path, name));
                // The order of this array fixes the order of names in every mapping box, and
                // GetIndex positions refer to it.
                String[] r = shpFile.GetAttributeFieldNames();
                shpFile.Close();
                return r;
            }
            catch (Exception e)
            {
                // Reached with a non-null file when reading the field names throws after the open
                // succeeded.
                if (shpFile != null) shpFile.Close();
                // Errors are shown to the user here rather than thrown, so callers carry on with
                // the result.
                MessageBox.Show(e.Message, "Error Message while reading field names", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // An empty array makes callers add no field names, and GetIndex returns -1, so
                // each preselection falls to the blank entry at index 0.
                return new String[0];
            }
        }
        /// <summary>
        /// Populate comboBoxes for Nodes
        /// </summary>
        private void PopulateComboBoxesNodes()
        {
            // Clearing first keeps repeated calls, for example after choosing another folder, from
            // piling up duplicate entries.
            comboBox_N12.Items.Clear();
            comboBox_N22.Items.Clear();
            comboBox_N32.Items.Clear();
            comboBox_N42.Items.Clear();
            comboBox_N52.Items.Clear();
            comboBox_N62.Items.Clear();           
            comboBox_N72.Items.Clear();
            comboBox_N82.Items.Clear();
            comboBox_N92.Items.Clear();
            comboBox_N102.Items.Clear();
            comboBox_N112.Items.Clear();
            comboBox_N122.Items.Clear();
            comboBox_N132.Items.Clear();
            comboBox_N142.Items.Clear();
            comboBox_N152.Items.Clear();
            comboBox_N162.Items.Clear();
            // The blank entry at index 0 stands for "no field mapped". It shifts every field name
            // down by one position, which is why each GetIndex result below gets +1.
            comboBox_N12.Items.Add("");
            comboBox_N22.Items.Add("");
            comboBox_N32.Items.Add("");
            comboBox_N42.Items.Add("");
            comboBox_N52.Items.Add("");
            comboBox_N62.Items.Add("");
            comboBox_N72.Items.Add("");
            comboBox_N82.Items.Add("");
            comboBox_N92.Items.Add("");
            comboBox_N102.Items.Add("");
            comboBox_N112.Items.Add("");
            comboBox_N122.Items.Add("");
            comboBox_N132.Items.Add("");
            comboBox_N142.Items.Add("");
            comboBox_N152.Items.Add("");
            comboBox_N162.Items.Add("");
            // Without a selected folder the boxes hold only the blank entry and this method sets
            // no selection.
            if (comboBox_ShpNodesPath.SelectedIndex > -1)
            {
                // The folder is the selected item's text of the path combo box and the file name
                // comes from the text box.
                String[] fN = GetFieldNames(comboBox_ShpNodesPath.Items[comboBox_ShpNodesPath.SelectedIndex].ToString(), textBox_ShpNodesName.Text);
                foreach (String s in fN)
                {
                    comboBox_N12.Items.Add(s);
                    comboBox_N22.Items.Add(s);
                    comboBox_N32.Items.Add(s);
                    comboBox_N42.Items.Add(s);
                    comboBox_N52.Items.Add(s);
                    comboBox_N62.Items.Add(s);                    
                    comboBox_N72.Items.Add(s);
                    comboBox_N82.Items.Add(s);
                    comboBox_N92.Items.Add(s);
                    comboBox_N102.Items.Add(s);
                    comboBox_N112.Items.Add(s);
                    comboBox_N122.Items.Add(s);
                    comboBox_N132.Items.Add(s);
                    comboBox_N142.Items.Add(s);
                    comboBox_N152.Items.Add(s);
                    comboBox_N162.Items.Add(s);

                }
                // Worked example with fN = {"ID","NAME_1","Type"}. "ID" is no longer than "Name",
                // so it is compared whole and fails. "NAME_1" is cut to "NAME" and matches
                // ignoring case, so the result is 1 and SelectedIndex 2 selects "NAME_1". A miss
                // gives -1+1 = 0, the blank entry.
                comboBox_N12.SelectedIndex = GetIndex("Name", fN) + 1;
                // Candidates are tried in order across all fields: "Type" is searched only when no
                // field starts with "NodeType".
                comboBox_N22.SelectedIndex = GetIndex(new string[] { "NodeType", "Type" }, fN) + 1;
                comboBox_N32.SelectedIndex = GetIndex("Tag", fN) + 1;
                // A field shorter than the candidate is compared whole. A field named "Des"
                // therefore misses "Descriptio" and is caught by the second candidate.
                comboBox_N42.SelectedIndex = GetIndex(new string[] { "Descriptio", "Des" }, fN) + 1;
                comboBox_N52.SelectedIndex = GetIndex(new string[] { "InvertElev", "Inv" }, fN) + 1;
                // The short fallback picks the first field that begins with "Max", whatever the
                // rest of its name is.
                comboBox_N62.SelectedIndex = GetIndex(new string[] { "MaxDepth", "Max" }, fN) + 1;
                comboBox_N72.SelectedIndex = GetIndex(new string[] { "InitDepth", "Init" }, fN) + 1;
                comboBox_N82.SelectedIndex = GetIndex(new string[] { "SurchDepth", "Surch" }, fN) + 1;
                comboBox_N92.SelectedIndex = GetIndex(new string[] { "PondedArea", "Pond" }, fN) + 1;
                comboBox_N102.SelectedIndex = GetIndex("OuDiStType", fN) + 1;
                comboBox_N112.SelectedIndex = GetIndex("TimeSeries", fN) + 1;                
                comboBox_N122.SelectedIndex = GetIndex("TideGate", fN) + 1;
                comboBox_N132.SelectedIndex = GetIndex("DivertLink", fN) + 1;
                comboBox_N142.SelectedIndex = GetIndex("StorNamCoe", fN) + 1;
                comboBox_N152.SelectedIndex = GetIndex("StorExp", fN) + 1;
                comboBox_N162.SelectedIndex = GetIndex(new string[] { "EvapFract", "Evap" }, fN) + 1;
            }
        }
        /// <summary>
        /// Populate comboBoxes for Links
        /// </summary>
        private void PopulateComboBoxesLinks()
        {
            // Same pattern as the node boxes, with twenty-four link boxes.
            comboBox_L12.Items.Clear();
            comboBox_L22.Items.Clear();
            comboBox_L32.Items.Clear();
            comboBox_L42.Items.Clear();
            comboBox_L52.Items.Clear();
            comboBox_L62.Items.Clear();
            comboBox_L72.Items.Clear();
            comboBox_L82.Items.Clear();
            comboBox_L92.Items.Clear();
            comboBox_L102.Items.Clear();
            comboBox_L112.Items.Clear();
            comboBox_L122.Items.Clear();
            comboBox_L132.Items.Clear();
            comboBox_L142.Items.Clear();
            comboBox_L152.Items.Clear();
            comboBox_L162.Items.Clear();
            comboBox_L172.Items.Clear();
            comboBox_L182.Items.Clear();
            comboBox_L192.Items.Clear();
            comboBox_L202.Items.Clear();
            comboBox_L212.Items.Clear();
            comboBox_L222.Items.Clear();
            comboBox_L232.Items.Clear();
            comboBox_L242.Items.Clear();
            
            // Blank entry at index 0 again means "unmapped" and offsets every field position by
            // one.
            comboBox_L12.Items.Add("");
            comboBox_L22.Items.Add("");
            comboBox_L32.Items.Add("");
            comboBox_L42.Items.Add("");
            comboBox_L52.Items.Add("");
            comboBox_L62.Items.Add("");
            comboBox_L72.Items.Add("");
            comboBox_L82.Items.Add("");
            comboBox_L92.Items.Add("");
            comboBox_L102.Items.Add("");
            comboBox_L112.Items.Add("");
            comboBox_L122.Items.Add("");
            comboBox_L132.Items.Add("");
            comboBox_L142.Items.Add("");
            comboBox_L152.Items.Add("");
            comboBox_L162.Items.Add("");
            comboBox_L172.Items.Add("");
            comboBox_L182.Items.Add("");
            comboBox_L192.Items.Add("");
            comboBox_L202.Items.Add("");
            comboBox_L212.Items.Add("");
            comboBox_L222.Items.Add("");
            comboBox_L232.Items.Add("");
            comboBox_L242.Items.Add("");
            
            if (comboBox_ShpLinksPath.SelectedIndex > -1)
            {
                // A read error shows a message and yields an empty list, leaving every link box on
                // the blank entry.
                String[] fN = GetFieldNames(comboBox_ShpLinksPath.Items[comboBox_ShpLinksPath.SelectedIndex].ToString(), textBox_ShpLinksName.Text);
                foreach (String s in fN)
                {
                    comboBox_L12.Items.Add(s);
                    comboBox_L22.Items.Add(s);
                    comboBox_L32.Items.Add(s);
                    comboBox_L42.Items.Add(s);
                    comboBox_L52.Items.Add(s);
                    comboBox_L62.Items.Add(s);
                    comboBox_L72.Items.Add(s);
                    comboBox_L82.Items.Add(s);
                    comboBox_L92.Items.Add(s);
                    comboBox_L102.Items.Add(s);
                    comboBox_L112.Items.Add(s);
                    comboBox_L122.Items.Add(s);
                    comboBox_L132.Items.Add(s);
                    comboBox_L142.Items.Add(s);
                    comboBox_L152.Items.Add(s);
                    comboBox_L162.Items.Add(s);
                    comboBox_L172.Items.Add(s);
                    comboBox_L182.Items.Add(s);
                    comboBox_L192.Items.Add(s);
                    comboBox_L202.Items.Add(s);
                    comboBox_L212.Items.Add(s);
                    comboBox_L222.Items.Add(s);
                    comboBox_L232.Items.Add(s);
                    comboBox_L242.Items.Add(s);
                }
                comboBox_L12.SelectedIndex = GetIndex("Name", fN) + 1;
                // When no field starts with "LinkType", the "Type" fallback can select the same
                // field that comboBox_L192 selects further down.
                comboBox_L22.SelectedIndex = GetIndex(new string[] { "LinkType", "Type" }, fN) + 1;
                comboBox_L32.SelectedIndex = GetIndex("Tag", fN) + 1;
                comboBox_L42.SelectedIndex = GetIndex(new string[] { "Descriptio", "Des" }, fN) + 1;
                // "From_N" and "To_N" are tried only when no field starts with "InletNode" or
                // "OutletNode".
                comboBox_L52.SelectedIndex = GetIndex(new string[] { "InletNode", "From_N" }, fN) + 1;
                comboBox_L62.SelectedIndex = GetIndex(new string[] { "OutletNode", "To_N" }, fN) + 1;
                comboBox_L72.SelectedIndex = GetIndex(new string[] { "Length", "Pipe_Len" }, fN) + 1;
                comboBox_L82.SelectedIndex = GetIndex(new string[] { "ManningN", "Manning" }, fN) + 1;
                comboBox_L92.SelectedIndex = GetIndex("InletOffs", fN) + 1;
                comboBox_L102.SelectedIndex = GetIndex("OutletOffs", fN) + 1;
                comboBox_L112.SelectedIndex = GetIndex(new string[] { "InitFlow", "Init" }, fN) + 1;                
                comboBox_L122.SelectedIndex = GetIndex(new string[] { "MaxFlow", "Max" }, fN) + 1;
                comboBox_L132.SelectedIndex = GetIndex(new string[] { "Shape", "Pipe_Sha" }, fN) + 1;
                // Geom1 and Geom2 fall back to fields starting "Height" and "Width" respectively.
                comboBox_L142.SelectedIndex = GetIndex(new string[] { "Geom1", "Height" }, fN) + 1;
                comboBox_L152.SelectedIndex = GetIndex(new string[] { "Geom2", "Width" }, fN) + 1;
                comboBox_L162.SelectedIndex = GetIndex("Geom3", fN) + 1;
                comboBox_L172.SelectedIndex = GetIndex("Geom4", fN) + 1;
                comboBox_L182.SelectedIndex = GetIndex(new string[] { "Barrels", "Pipe_Cou" }, fN) + 1;
                comboBox_L192.SelectedIndex = GetIndex("Type", fN) + 1;
                comboBox_L202.SelectedIndex = GetIndex("Kentry", fN) + 1;
                comboBox_L212.SelectedIndex = GetIndex("Kexit", fN) + 1;
                comboBox_L222.SelectedIndex = GetIndex("Kavg", fN) + 1;
                // The space is part of the prefix, so only a field whose name starts with "Flap
                // Gate" (any case) matches.
                comboBox_L232.SelectedIndex = GetIndex("Flap Gate", fN)+1;                
                comboBox_L242.SelectedIndex = GetIndex(new string[] { "Seepage", "Seep" }, fN) + 1;
            }
        }
        /// <summary>
        /// Populate comboBoxes for SubCatchments
        /// </summary>
        private void PopulateComboBoxesSubC()
        {
            // Same pattern for twenty-three subcatchment boxes. The last five hold the
            // infiltration parameters and are rebuilt by PopulateComboBoxesSubCI.
            comboBox_S12.Items.Clear();
            comboBox_S22.Items.Clear();
            comboBox_S32.Items.Clear();
            comboBox_S42.Items.Clear();
            comboBox_S52.Items.Clear();
            comboBox_S62.Items.Clear();
            comboBox_S72.Items.Clear();
            comboBox_S82.Items.Clear();
            comboBox_S92.Items.Clear();
            comboBox_S102.Items.Clear();
            comboBox_S112.Items.Clear();
            comboBox_S122.Items.Clear();
            comboBox_S132.Items.Clear();            
            comboBox_S142.Items.Clear();
            comboBox_S152.Items.Clear();
            comboBox_S162.Items.Clear();
            comboBox_S172.Items.Clear();
            comboBox_S182.Items.Clear();
            comboBox_S192.Items.Clear();            
            comboBox_S202.Items.Clear();
            comboBox_S212.Items.Clear();
            comboBox_S222.Items.Clear();
            comboBox_S232.Items.Clear();
            comboBox_S12.Items.Add("");
            comboBox_S22.Items.Add("");
            comboBox_S32.Items.Add("");
            comboBox_S42.Items.Add("");
            comboBox_S52.Items.Add("");
            comboBox_S62.Items.Add("");
            comboBox_S72.Items.Add("");
            comboBox_S82.Items.Add("");
            comboBox_S92.Items.Add("");
            comboBox_S102.Items.Add("");
            comboBox_S112.Items.Add("");
            comboBox_S122.Items.Add("");
            comboBox_S132.Items.Add("");
            comboBox_S142.Items.Add("");
            comboBox_S152.Items.Add("");
            comboBox_S162.Items.Add("");
            comboBox_S172.Items.Add("");
            comboBox_S182.Items.Add("");
            comboBox_S192.Items.Add("");
            comboBox_S202.Items.Add("");
            comboBox_S212.Items.Add("");
            comboBox_S222.Items.Add("");
            comboBox_S232.Items.Add("");
            
            if (comboBox_ShpSubCPath.SelectedIndex > -1)
            {
                // The same field list is reused for all boxes and then passed on, so the shapefile
                // is read only once per call.
                String[] fN = GetFieldNames(comboBox_ShpSubCPath.Items[comboBox_ShpSubCPath.SelectedIndex].ToString(), textBox_ShpSubCName.Text);
                foreach (String s in fN)
                {
                    comboBox_S12.Items.Add(s);
                    comboBox_S22.Items.Add(s);
                    comboBox_S32.Items.Add(s);
                    comboBox_S42.Items.Add(s);
                    comboBox_S52.Items.Add(s);
                    comboBox_S62.Items.Add(s);
                    comboBox_S72.Items.Add(s);
                    comboBox_S82.Items.Add(s);
                    comboBox_S92.Items.Add(s);
                    comboBox_S102.Items.Add(s);
                    comboBox_S112.Items.Add(s);
                    comboBox_S122.Items.Add(s);
                    comboBox_S132.Items.Add(s);
                    comboBox_S142.Items.Add(s);
                    comboBox_S152.Items.Add(s);
                    comboBox_S162.Items.Add(s);
                    comboBox_S172.Items.Add(s);
                    comboBox_S182.Items.Add(s);
                    comboBox_S192.Items.Add(s);
                    comboBox_S202.Items.Add(s);
                    comboBox_S212.Items.Add(s);
                    comboBox_S222.Items.Add(s);
                    comboBox_S232.Items.Add(s);
                }
                comboBox_S12.SelectedIndex = GetIndex("Name", fN) + 1;
                comboBox_S22.SelectedIndex = GetIndex("Tag", fN) + 1;
                comboBox_S32.SelectedIndex = GetIndex(new string[] { "Descriptio", "Des" }, fN) + 1;
                comboBox_S42.SelectedIndex = GetIndex(new string[] { "Raingage", "Rain" }, fN) + 1;
                comboBox_S52.SelectedIndex = GetIndex(new string[] { "Outlet", "Node" }, fN) + 1;
                // The "Area" fallback matches the first field that starts with "Area" when no
                // "TotalArea" field exists.
                comboBox_S62.SelectedIndex = GetIndex(new string[] { "TotalArea", "Area" }, fN) + 1;
                comboBox_S72.SelectedIndex = GetIndex(new string[] { "PcntImperv", "Pct_I" }, fN) + 1;
                comboBox_S82.SelectedIndex = GetIndex("Width", fN) + 1;
                comboBox_S92.SelectedIndex = GetIndex(new string[] { "PcntSlope", "Slope" }, fN) + 1;
                comboBox_S102.SelectedIndex = GetIndex(new string[] { "CurbLength", "Curb" }, fN) + 1;
                comboBox_S112.SelectedIndex = GetIndex("SnowPack", fN) + 1;
                comboBox_S122.SelectedIndex = GetIndex("N_Imperv", fN) + 1;
                comboBox_S132.SelectedIndex = GetIndex("N_Perv", fN) + 1;
                comboBox_S142.SelectedIndex = GetIndex("S_Imperv", fN) + 1;
                comboBox_S152.SelectedIndex = GetIndex("S_Perv", fN) + 1;
                comboBox_S162.SelectedIndex = GetIndex("PctZero", fN) + 1;
                comboBox_S172.SelectedIndex = GetIndex("RouteTo", fN) + 1;
                comboBox_S182.SelectedIndex = GetIndex("PctRouted", fN) + 1;
                // These five Horton selections are temporary: PopulateComboBoxesSubCI below clears
                // and refills the same boxes according to the infiltration option.
                comboBox_S192.SelectedIndex = GetIndex("HoMaxRat", fN) + 1;                
                comboBox_S202.SelectedIndex = GetIndex("HoMinRat", fN) + 1;
                comboBox_S212.SelectedIndex = GetIndex("HoDecay", fN) + 1;
                comboBox_S222.SelectedIndex = GetIndex("HoDryTim", fN) + 1;
                comboBox_S232.SelectedIndex = GetIndex("HoMaxInf", fN) + 1;                

                // Passing fN spares the second method from reopening the shapefile.
                PopulateComboBoxesSubCI(fN);
            }
        }

        /// <summary>
        /// Populate comboBoxes for SubCatchments
        /// </summary>
        /// <param name="fN"></param>
        private void PopulateComboBoxesSubCI(string[] fN)
        {                       
            // Can be called on its own with fN null, for example when only the infiltration option
            // changes; it then reads the fields itself if it can.
            comboBox_S192.Items.Clear();            
            comboBox_S202.Items.Clear();
            comboBox_S212.Items.Clear();
            comboBox_S222.Items.Clear();
            comboBox_S232.Items.Clear();
           
            comboBox_S192.Items.Add("");            
            comboBox_S202.Items.Add("");
            comboBox_S212.Items.Add("");
            comboBox_S222.Items.Add("");
            comboBox_S232.Items.Add("");

            // The File.Exists check keeps GetFieldNames from being called on a missing file, which
            // would otherwise show its error message box.
            if (fN == null && comboBox_ShpSubCPath.SelectedIndex > -1 &&
               File.Exists(Path.Combine(comboBox_ShpSubCPath.Items[comboBox_ShpSubCPath.SelectedIndex].ToString(), textBox_ShpSubCName.Text)))
            {
                fN = GetFieldNames(comboBox_ShpSubCPath.Items[comboBox_ShpSubCPath.SelectedIndex].ToString(), textBox_ShpSubCName.Text);
            }
            // An empty array from a failed read still enters this branch; no names are added and
            // every GetIndex gives -1, so each box shows the blank entry.
            if (fN != null)
            {                
                foreach (String s in fN)
                {                    
                    comboBox_S192.Items.Add(s);
                    comboBox_S202.Items.Add(s);
                    comboBox_S212.Items.Add(s);
                    comboBox_S222.Items.Add(s);
                    comboBox_S232.Items.Add(s);
                }
                // Index 0 is Horton, 1 is Green-Ampt, and any other index, including -1 with
                // nothing chosen, takes the Curve Number branch. This matches the numbering in
                // SetInfiltrationOption.
                if (comboBox_InfiltOption.SelectedIndex == 0)
                {
                    comboBox_S192.SelectedIndex = GetIndex("HoMaxRat", fN) + 1;
                    comboBox_S202.SelectedIndex = GetIndex("HoMinRat", fN) + 1;
                    comboBox_S212.SelectedIndex = GetIndex("HoDecay", fN) + 1;
                    comboBox_S222.SelectedIndex = GetIndex("HoDryTim", fN) + 1;
                    comboBox_S232.SelectedIndex = GetIndex("HoMaxInf", fN) + 1;
                }
                else if (comboBox_InfiltOption.SelectedIndex == 1)
                {
                    comboBox_S192.SelectedIndex = GetIndex("GASuction", fN) + 1;
                    comboBox_S202.SelectedIndex = GetIndex("GAHydCon", fN) + 1;
                    comboBox_S212.SelectedIndex = GetIndex("GAIMDmax", fN) + 1;
                    // Green-Ampt uses only three parameters here, so the fourth and fifth boxes
                    // are forced to the blank entry.
                    comboBox_S222.SelectedIndex = 0;
                    comboBox_S232.SelectedIndex = 0;
                }
                else
                {
                    comboBox_S192.SelectedIndex = GetIndex("CNCurNum", fN) + 1;
                    comboBox_S202.SelectedIndex = GetIndex("CNHydCon", fN) + 1;
                    comboBox_S212.SelectedIndex = GetIndex("CNDryTim", fN) + 1;
                    comboBox_S222.SelectedIndex = 0;
                    comboBox_S232.SelectedIndex = 0;
                }                
            }
            else
            {               
                // With no field list at all, every infiltration box shows the blank entry.
                comboBox_S192.SelectedIndex = 0;
                comboBox_S202.SelectedIndex = 0;
                comboBox_S212.SelectedIndex = 0;
                comboBox_S222.SelectedIndex = 0;
                comboBox_S232.SelectedIndex = 0;
            }

            // Only Horton uses the fourth and fifth parameters, so those boxes accept input only
            // for index 0.
            comboBox_S222.Enabled = comboBox_InfiltOption.SelectedIndex == 0;
            comboBox_S232.Enabled = comboBox_InfiltOption.SelectedIndex == 0;
            if (comboBox_InfiltOption.SelectedIndex == 0)
            {
                label_S190.Text = "Ho: Max. Infil. Rate (in or mm/hr)"; 
                label_S200.Text = "Ho: Min. Infil. Rate (in or mm/hr)";
                label_S210.Text = "Ho: Decay Constant (1/hr)";
                label_S220.Text = "Ho: Drying Time (days)";
                label_S230.Text = "Ho: Max. Infil. (in or mm)";
            }
            else if (comboBox_InfiltOption.SelectedIndex == 1)
            {
                label_S190.Text = "GA: Soil Capillary Suction Head (in or mm)";
                label_S200.Text = "GA: Sat. Hydraulic Conductivity (in or mm/hr)";
                label_S210.Text = "GA: Initial Soil Moisture deficit";
                // Blank labels go with the disabled fourth and fifth boxes.
                label_S220.Text = "";
                label_S230.Text = "";
            }
            else
            {
                label_S190.Text = "CN: SCS Runoff Curve Number";
                label_S200.Text = "CN: Hydraulic Conductivity";
                label_S210.Text = "CN: Drying time (days)";
                label_S220.Text = "";
                label_S230.Text = "";
            }                                

        }

        /// <summary>
        /// Get the index of the element identified by s0 in the array of Strings list
        /// Return -1 if not found
        /// </summary>
        /// <param name="s0"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private int GetIndex(string s0, String[] list)
        {
            // Case-insensitive prefix match. Each entry is cut to the length of s0 and compared;
            // an entry no longer than s0 is compared whole, so it matches only if equal. The first
            // matching position is returned. Example: s0 "Tag" with {"ID","TAG_2"} gives 1.
            int r = -1; 
            for (int i = 0; i < list.Length; i++)
            {
                // Taking Substring only when the entry is longer avoids an out-of-range error on
                // short names.
                String s1 = (list[i].Length > s0.Length) ? list[i].Substring(0, s0.Length) : list[i];
                if (s0.Equals(s1,StringComparison.OrdinalIgnoreCase))
                {                    
                    r = i;
                    // Setting i to Length stops the loop, so the first match wins over later ones.
                    i = list.Length; //Exit loop
                }
            }
            return r;
        }
        /// <summary>
        /// Get the index of the first element of s0 array found in the array of Strings list
        /// Return -1 if not found
        /// </summary>
        /// <param name="s0"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private int GetIndex(string[] s0, String[] list)
        {
            // Candidate order takes priority over field order. Example: s0 {"NodeType","Type"}
            // with list {"Type","NodeType"} returns 1, because "NodeType" is searched first. An
            // empty s0 returns -1.
            int r = -1; 
            for (int i = 0; i < s0.Length; i++)
            {
                r = GetIndex(s0[i], list);
                // Stops at the first candidate that found a field; later candidates are not tried.
                if (r!=-1) i = s0.Length; //Exit loop
            }
            return r;
        }

        /// <summary>
        /// Create the SWMM file
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_CreateSWMM_Click(object sender, EventArgs e)
        {
            // Progress and status are reset before each run so earlier results do not remain
            // shown.
            toolStripProgressBar1.Value = 0;
            toolStripStatusLabel1.Text = "";
            String sMessage = "";
            //Create an INP file
            SWMM5INP inp = new SWMM5INP(comboBox_SWMMversion_Imp.SelectedItem.ToString());
            // The check boxes are tested in a fixed order: SWMM, Nodes, Links, SubC. The first
            // checked one alone sets the output folder and base name. With none checked the method
            // returns before the tab control is locked.
            if (checkBox_SWMM.Checked)
            {
                inp.sPath = comboBox_InpPath.Items[comboBox_InpPath.SelectedIndex].ToString();
                inp.sFileName = textBox_InpName.Text;
                // The output starts from the token tables held in inpFile, so the previously read
                // model contents are carried into the new file.
                inp.TokensCol = this.inpFile.TokensCol;
                inp.TokensRow = this.inpFile.TokensRow;
                inp.TokensTable = this.inpFile.TokensTable;
                inp.TokensTableDesc = this.inpFile.TokensTableDesc;
                
                // This text is kept until the log exists and is written right after it is opened.
                sMessage = sMessage + "SWMM5 file " + inp.sFileName + " read.";
                
                // An "r" is appended to the base name so the first try does not reuse the source
                // name, for example "model.inp" becomes "modelr.inp".
                inp.sFileName = Path.GetFileNameWithoutExtension(textBox_InpName.Text) + "r.inp";
                
            }
            else if (checkBox_Nodes.Checked)
            {
                inp.sPath = comboBox_ShpNodesPath.Items[comboBox_ShpNodesPath.SelectedIndex].ToString();
                // Shapefile modes name the output after the shapefile, for example "nodes.shp"
                // becomes "nodes.inp" in the same folder.
                inp.sFileName = Path.GetFileNameWithoutExtension(textBox_ShpNodesName.Text) + ".inp";
            }
            else if (checkBox_Links.Checked)
            {
                inp.sPath = comboBox_ShpLinksPath.Items[comboBox_ShpLinksPath.SelectedIndex].ToString();
                inp.sFileName = Path.GetFileNameWithoutExtension(textBox_ShpLinksName.Text) + ".inp";
            }
            else if (checkBox_SubC.Checked)
            {
                inp.sPath = comboBox_ShpSubCPath.Items[comboBox_ShpSubCPath.SelectedIndex].ToString();
                inp.sFileName = Path.GetFileNameWithoutExtension(textBox_ShpSubCName.Text) + ".inp";
            }
            else
            {
                return;
            }
            //Lock tabcontrol
            tabControl1.Enabled = false;

            //Find a free name for the output file
            int j = 0; int nMaxFreeS = _nMaxFreeS;
            // Each name that already exists gets another "r": if "modelr.inp" exists the next try
            // is "modelrr.inp". At most _nMaxFreeS renames are made.
            while (File.Exists(Path.Combine(inp.sPath, inp.sFileName)) && j < nMaxFreeS)
            {
                inp.sFileName = Path.GetFileNameWithoutExtension(inp.sFileName) + "r.inp";
                j++;
            }

            //if there were no free names then use a default name
            if (j == nMaxFreeS) inp.sFileName = "output.inp";

            //Copy initial projection if available
            if (File.Exists(Path.GetFileNameWithoutExtension(textBox_InpName.Text) + ".ini"))
            {
                // The .ini file is looked for under the base name of textBox_InpName with no
                // folder, so relative to the current directory. It is copied beside the output
                // under the output's base name, using the File.Copy overload that does not
                // overwrite.
                System.IO.File.Copy(Path.GetFileNameWithoutExtension(textBox_InpName.Text) + ".ini", Path.Combine(inp.sPath, Path.GetFileNameWithoutExtension(inp.sFileName) + ".ini"));
            }

            //Create log file 
            _logfile.Open(inp.sPath, inp.sFileName, "Log file created by SWMM5toSHP.exe");
            // The log must be open before this point because the following steps, including
            // SetInfiltrationOption, write to it.
            if (sMessage.Length > 0) _logfile.WriteLine(sMessage);
            //Set min max to maximum values
            _xMin = double.MaxValue;
            _yMin = double.MaxValue;
            _xMax = double.MinValue;
            _yMax = double.MinValue;

            // The infiltration option is written into [OPTIONS] before any table is filled.
            SetInfiltrationOption(inp);
            //Check if existing files in text boxes are valid and exists , this operation is not mandatory, you can go without existing files
            if (checkBox_Nodes.Checked && (File.Exists(Path.Combine(comboBox_ShpNodesPath.Items[comboBox_ShpNodesPath.SelectedIndex].ToString(), textBox_ShpNodesName.Text)))) FillNodesTables(inp);
            if (checkBox_Links.Checked && (File.Exists(Path.Combine(comboBox_ShpLinksPath.Items[comboBox_ShpLinksPath.SelectedIndex].ToString(), textBox_ShpLinksName.Text)))) FillLinksTables(inp);
            if (checkBox_SubC.Checked && (File.Exists(Path.Combine(comboBox_ShpSubCPath.Items[comboBox_ShpSubCPath.SelectedIndex].ToString(), textBox_ShpSubCName.Text)))) FillSubCTables(inp);
            // Uses the model file named in the SWMM fields only when that model is not itself the
            // source and the file exists.
            if (!checkBox_SWMM.Checked && (File.Exists(Path.Combine(comboBox_InpPath.Items[comboBox_InpPath.SelectedIndex].ToString(), textBox_InpName.Text)))) FillDim(inp);

            String sDupl;
            if (checkBox_Nodes.Checked || checkBox_Links.Checked)
            {
                // Called with a tolerance of 0.1. The flag is true when the duplicate box is
                // checked, or when links are imported without nodes. The returned report is logged
                // only in node mode.
                sDupl = inp.DetectDuplicatedNodes(0.1,checkBox_DuplNodes.Checked || (!checkBox_Nodes.Checked && checkBox_Links.Checked));
                if (checkBox_Nodes.Checked) _logfile.WriteLine(sDupl);
            }
            inp.Write();            
            // The path is joined with a backslash here rather than Path.Combine, so the logged
            // name uses Windows separators.
            _logfile.WriteLine("SWMM5 file " + inp.sPath + "\\" + inp.sFileName + " created in version " + comboBox_SWMMversion_Imp.SelectedItem.ToString() + " .");
            // The per-table row counts from the model are added to the log before it is closed.
            _logfile.WriteLine(inp.reportTableRows());
            _logfile.WriteLine("SWMM5 file created succesfully.");
            _logfile.Close(true);

            toolStripStatusLabel1.Text = "SWMM5 file created.";

            // The bar is set to its maximum on completion; no intermediate progress is set in this
            // method.
            toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;

            //Unlock tabcontrol
            tabControl1.Enabled = true;
            // The execution count goes up only after a complete run.
            _usageTracking.nExecutions++;
        }

        /// <summary>
        /// Set infiltration option
        /// </summary>
        /// <param name="inp"></param>
        private void SetInfiltrationOption(SWMM5INP inp)
        {
            // k is the index of the [OPTIONS] section inside the token tables; the rows and cells
            // below belong to that section.
            int k = inp.get_ktokens("[OPTIONS]");
            int nSel = comboBox_InfiltOption.SelectedIndex + 1; // HORTON = 1, GREEN-AMPT=2, CURVE_NUMBER=3

            // nkrow is the row whose first token is INFILTRATION, or -1 when the section has none.
            int nkrow = inp.get_krow1(k, 0, "INFILTRATION");
            if (nkrow == -1)
            {
                //Add INFILTRATION to [OPTIONS]
                inp.AddRows(k, 1);
                // The new row's index is the old row count, and the count then goes up by one.
                // Example: with 5 rows the new row is 5 and TokensRow[k] becomes 6. Reading the
                // count after AddRows and before the increment keeps this order.
                nkrow = inp.TokensRow[k];
                inp.TokensRow[k]++;
                // Column 0 holds the option name; column 1 receives its value below.
                inp.TokensTable[k][nkrow, 0] = "INFILTRATION";
            }

            // With no infiltration choice nSel is 0, so no branch runs and column 1 keeps its
            // earlier value, possibly unset for a new row.
            if (nSel == 1)
            {
                //Set HORTON
                inp.TokensTable[k][nkrow, 1] = "HORTON";
            }
            else if (nSel == 2)
            {
                //Set GREEN_AMPT
                inp.TokensTable[k][nkrow, 1] = "GREEN_AMPT";
            }
            else if (nSel == 3)
            {
                //Set CURVE_NUMBER
                inp.TokensTable[k][nkrow, 1] = "CURVE_NUMBER";
            }
            // The logged value is whatever column 1 holds after the branches, including a value
            // left from the source model.
            _logfile.WriteLine("INFILTRATION set as " + inp.TokensTable[k][nkrow, 1] + ".");
        }
    }    
}
