/*
 * Lets the user pick a polyline shapefile for links and a polygon shapefile for sub-catchments,
 * checks each file's geometry type against an allowed list, and fills the matching group of
 * field-mapping combo boxes with the file's attribute names. Node combos are filled the same way
 * by PopulateComboBoxesNodes. Each open handler records the folder in
 * _currentRegistration.FilePath, fills its combos, preselects fields whose names match expected
 * parameters, and ticks the group's checkbox. The name-field handlers keep each checkbox in step
 * with the mapping, and CheckSWMMcreate enables the create button when any group is ticked. Every
 * combo list starts with an empty entry at index 0 meaning "no field".
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using EGIS.ShapeFileLib;

namespace EvnoMex
{
    public partial class FormSWMM5toSHP : Form
    {
        #region OpenFiles

        /// <summary>
        /// Opens a shapefile for links, accepts it only if its geometry is a polyline variant, then
        /// stores its folder, refills the link field combos and ticks the links checkbox.
        /// </summary>
        private void button_ShpLinksFile_Click(object sender, System.EventArgs e)
        {
            // The flag stays true while the dialog and the combo refill run and is reset as the
            // handler's last step.
            _okChanging = true;
            // The folder comes first from the selected item of the links path combo. If nothing is
            // selected and the dialog has no folder yet, FilePath[5] is used when set. Otherwise
            // the dialog keeps whatever folder it showed last.
            if (comboBox_ShpLinksPath.SelectedIndex >= 0 && comboBox_ShpLinksPath.Items.Count > 0)
            {
                openFileDialog_ShpFile.InitialDirectory = comboBox_ShpLinksPath.Items[comboBox_ShpLinksPath.SelectedIndex].ToString();
            }
            else if (openFileDialog_ShpFile.InitialDirectory.Length == 0 && _currentRegistration.FilePath[5] != null)
            {
                openFileDialog_ShpFile.InitialDirectory = _currentRegistration.FilePath[5];
            }
            // Prefills the previously chosen file name, or a "*.shp" pattern when there is none.
            openFileDialog_ShpFile.FileName = (textBox_ShpLinksName.Text.Length > 0) ? textBox_ShpLinksName.Text : "*.shp";
            toolStripStatusLabel1.Text = "Opening file ...";
            _logfile.WriteLine("Opening " + groupBox_ShpLinks.Text + " ...");
            // The dialog is shared with the other open buttons, so its title, default extension
            // and filter are set again on every call.
            openFileDialog_ShpFile.Title = groupBox_ShpLinks.Text;
            openFileDialog_ShpFile.DefaultExt = ".shp";
            openFileDialog_ShpFile.Filter = "Shape files|*.shp|All files|*.*";
            if (openFileDialog_ShpFile.ShowDialog() != DialogResult.Cancel)
            {
                string name = Path.GetFileName(openFileDialog_ShpFile.FileName);
                string path = Path.GetDirectoryName(openFileDialog_ShpFile.FileName);
                // Accepted geometries for links. The error message below names the entries by
                // index 0 to 2, so changing this array also means changing that message.
                ShapeType[] shapeTypes = { ShapeType.PolyLine, ShapeType.PolyLineM, ShapeType.PolyLineZ };
                // CheckShapeType opens the file and compares its header type with each entry. A
                // rejected file leaves the name box, the stored path and the combos unchanged.
                if (CheckShapeType(path, name, shapeTypes))
                {
                    textBox_ShpLinksName.Text = name;
                    _currentRegistration.FilePath[3] = path;
                    // The combo refill below reads its folder from the selected item of the links
                    // path combo, not from the local path variable.
                    updateComboBox_Path(path, 2);
                    PopulateComboBoxesLinks();
                    // Ticking the checkbox directly marks links as chosen right after the refill,
                    // whatever the refill selected.
                    checkBox_Links.Checked = true;
                }
                else
                {
                    MessageBox.Show("Shape file is of type " + GetShapeType(path, name) + "." +
                        Environment.NewLine + "Only shape files of types '" + shapeTypes[0].ToString() +
                        "', '" + shapeTypes[1].ToString() + "' and '" + shapeTypes[2].ToString() +
                        "' can be used for links.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // On cancel the name-field handler is called with null arguments so the checkbox
                // and the create button are recomputed from the current selections.
                _logfile.WriteLine("Canceled. Input " + groupBox_ShpLinks.Text + " not read.");
                comboBox_L12_SelectedIndexChanged(null, null);
            }
            toolStripStatusLabel1.Text = "";
            _okChanging = false;
        }
        /// <summary>
        /// Does for sub-catchments what the links handler does, but accepts only polygon files,
        /// stores the folder in FilePath[4] and refills the sub-catchment combos, infiltration ones
        /// included.
        /// </summary>
        private void button_ShpSubCFile_Click(object sender, System.EventArgs e)
        {
            _okChanging = true;
            // Same folder choice as for links: the selected path combo item first, then
            // FilePath[5] only when the dialog has no folder yet.
            if (comboBox_ShpSubCPath.SelectedIndex >= 0 && comboBox_ShpSubCPath.Items.Count > 0)
            {
                openFileDialog_ShpFile.InitialDirectory = comboBox_ShpSubCPath.Items[comboBox_ShpSubCPath.SelectedIndex].ToString();
            }
            else if (openFileDialog_ShpFile.InitialDirectory.Length == 0 && _currentRegistration.FilePath[5] != null)
            {
                openFileDialog_ShpFile.InitialDirectory = _currentRegistration.FilePath[5];
            }
            openFileDialog_ShpFile.FileName = (textBox_ShpSubCName.Text.Length > 0) ? textBox_ShpSubCName.Text : "*.shp";
            toolStripStatusLabel1.Text = "Opening file ...";
            _logfile.WriteLine("Opening " + groupBox_ShpSubC.Text + " ...");
            openFileDialog_ShpFile.Title = groupBox_ShpSubC.Text;
            openFileDialog_ShpFile.DefaultExt = ".shp";
            openFileDialog_ShpFile.Filter = "Shape files|*.shp|All files|*.*";
            if (openFileDialog_ShpFile.ShowDialog() != DialogResult.Cancel)
            {
                string name = Path.GetFileName(openFileDialog_ShpFile.FileName);
                string path = Path.GetDirectoryName(openFileDialog_ShpFile.FileName);
                // Only Polygon and PolygonZ are accepted; a PolygonM file is rejected. The message
                // below names the entries by index 0 and 1.
                ShapeType[] shapeTypes = { ShapeType.Polygon, ShapeType.PolygonZ };
                if (CheckShapeType(path, name, shapeTypes))
                {
                    textBox_ShpSubCName.Text = name;
                    _currentRegistration.FilePath[4] = path;
                    updateComboBox_Path(path, 3);
                    // Refills all sub-catchment combos, and through PopulateComboBoxesSubCI the
                    // infiltration ones for the current infiltration option.
                    PopulateComboBoxesSubC();
                    checkBox_SubC.Checked = true;
                }
                else
                {
                    MessageBox.Show("Shape file is of type " + GetShapeType(path, name) + "." +
                        Environment.NewLine + "Only shape files of types '" + shapeTypes[0].ToString() +
                        "' and '" + shapeTypes[1].ToString() + "' can be used for sub-catchments.",
                        "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                _logfile.WriteLine("Canceled. Input " + groupBox_ShpSubC.Text + " not read.");
                // On cancel the checkbox and the create button are recomputed from the existing
                // selections.
                comboBox_S12_SelectedIndexChanged(null, null);
            }
            toolStripStatusLabel1.Text = "";
            _okChanging = false;
        }
        /// <summary>
        /// Enables and ticks the nodes checkbox only when a real field (index above 0, so not the
        /// blank entry) is mapped to the node name and a node file name is set. Either condition
        /// failing unticks and disables it.
        /// </summary>
        private void comboBox_N12_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            bool selected = (comboBox_N12.SelectedIndex > 0 && textBox_ShpNodesName.Text.Length > 0);
            checkBox_Nodes.Enabled = selected;
            checkBox_Nodes.Checked = selected;
            CheckSWMMcreate();
        }
        /// <summary>
        /// Same rule for links: a name field must be chosen and a links file name must be present.
        /// For example, index 0 (blank) gives false even with a file loaded.
        /// </summary>
        private void comboBox_L12_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            bool selected = (comboBox_L12.SelectedIndex > 0 && textBox_ShpLinksName.Text.Length > 0);
            checkBox_Links.Enabled = selected;
            checkBox_Links.Checked = selected;
            CheckSWMMcreate();
        }
        /// <summary>
        /// Same rule for sub-catchments, based on the sub-catchment name field and file name.
        /// </summary>
        private void comboBox_S12_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            bool selected = (comboBox_S12.SelectedIndex > 0 && textBox_ShpSubCName.Text.Length > 0);
            checkBox_SubC.Enabled = selected;
            checkBox_SubC.Checked = selected;
            CheckSWMMcreate();
        }
        /// <summary>
        /// Enabled when at least one of the three checkboxes is ticked. With nodes and links
        /// unticked the result equals the sub-catchment box; with either of them ticked it is true.
        /// For example, N=false, L=false, S=true gives enabled; all false gives disabled.
        /// </summary>
        private void CheckSWMMcreate()
        {
            button_CreateSWMM.Enabled = (!checkBox_Nodes.Checked && !checkBox_Links.Checked) ? checkBox_SubC.Checked : true;
        }
        #endregion
        #region SubC_Infiltration
        /// <summary>
        /// Passes null so the infiltration combos re-read the field names from the sub-catchment
        /// file, then reselect fields and relabel for the newly chosen method.
        /// </summary>
        private void comboBox_InfiltOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateComboBoxesSubCI(null);
        }
        #endregion
        #region Functions
        /// <summary>
        /// Opens the file, compares its header shape type with one given type, and closes it again.
        /// </summary>
        private bool CheckShapeType(string path, string name, ShapeType shapeType)
        {
            bool shapeTypeOK = false;
            ShapeFile shapeFile = new ShapeFile(Path.Combine(path, name));
            shapeTypeOK = shapeFile.ShapeType.CompareTo(shapeType) == 0;
            shapeFile.Close();
            return shapeTypeOK;
        }
        /// <summary>
        /// Same check against a list. Setting i to the array length ends the loop at the first
        /// match, so the result stays true. With no match it holds the result of the last
        /// comparison, which is false. A file that cannot be read as a shapefile gives false.
        /// </summary>
        private bool CheckShapeType(string path, string name, ShapeType[] shapeTypes)
        {
            bool shapeTypeOK = false;
            ShapeFile shapeFile;
            try { shapeFile = new ShapeFile(Path.Combine(path, name)); }
            catch (Exception) { return false; }
            for (int i = 0; i < shapeTypes.Length; i++)
            {
                shapeTypeOK = shapeFile.ShapeType.CompareTo(shapeTypes[i]) == 0;
                if (shapeTypeOK) i = shapeTypes.Length;
            }
            shapeFile.Close();
            return shapeTypeOK;
        }
        /// <summary>
        /// Returns the type name of the file's geometry, used only in the rejection message. This
        /// means the file is opened a second time. A file that cannot be read gives "unknown" with
        /// the reason.
        /// </summary>
        private string GetShapeType(string path, string name)
        {
            ShapeFile shapeFile;
            try { shapeFile = new ShapeFile(Path.Combine(path, name)); }
            catch (Exception ex) { return "unknown (" + ex.Message + ")"; }
            string shapeType = shapeFile.ShapeType.ToString();
            shapeFile.Close();
            return shapeType;
        }
        /// <summary>
        /// Reads the attribute field names. Any failure shows the exception message and returns an
        /// empty array, so the combos then hold only their blank entry.
        /// </summary>
        private string[] GetFieldNames(string path, string name)
        {
            ShapeFile shapeFile = null;
            try
            {
                shapeFile = new ShapeFile(Path.Combine(path, name));
                string[] fieldNames = shapeFile.GetAttributeFieldNames();
                shapeFile.Close();
                return fieldNames;
            }
            catch (Exception ex)
            {
                if (shapeFile != null) shapeFile.Close();
                MessageBox.Show(ex.Message, "Error Message while reading field names", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return new string[0];
            }
        }
        /// <summary>
        /// Clears all 16 node combos, adds the blank entry to each, then adds every attribute field
        /// of the node file in the same order. Index 0 therefore always means "no field", and field
        /// k sits at item k+1.
        /// </summary>
        private void PopulateComboBoxesNodes()
        {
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
            comboBox_N12.Items.Add(""); comboBox_N22.Items.Add(""); comboBox_N32.Items.Add("");
            comboBox_N42.Items.Add(""); comboBox_N52.Items.Add(""); comboBox_N62.Items.Add("");
            comboBox_N72.Items.Add(""); comboBox_N82.Items.Add(""); comboBox_N92.Items.Add("");
            comboBox_N102.Items.Add(""); comboBox_N112.Items.Add(""); comboBox_N122.Items.Add("");
            comboBox_N132.Items.Add(""); comboBox_N142.Items.Add(""); comboBox_N152.Items.Add("");
            comboBox_N162.Items.Add("");
            // With no node folder selected, the combos keep only the blank entry and nothing is
            // preselected.
            if (comboBox_ShpNodesPath.SelectedIndex > -1)
            {
                string[] fieldNames = GetFieldNames(comboBox_ShpNodesPath.Items[comboBox_ShpNodesPath.SelectedIndex].ToString(), textBox_ShpNodesName.Text);
                foreach (string fn in fieldNames)
                {
                    comboBox_N12.Items.Add(fn); comboBox_N22.Items.Add(fn); comboBox_N32.Items.Add(fn);
                    comboBox_N42.Items.Add(fn); comboBox_N52.Items.Add(fn); comboBox_N62.Items.Add(fn);
                    comboBox_N72.Items.Add(fn); comboBox_N82.Items.Add(fn); comboBox_N92.Items.Add(fn);
                    comboBox_N102.Items.Add(fn); comboBox_N112.Items.Add(fn); comboBox_N122.Items.Add(fn);
                    comboBox_N132.Items.Add(fn); comboBox_N142.Items.Add(fn); comboBox_N152.Items.Add(fn);
                    comboBox_N162.Items.Add(fn);
                }
                // Each preselection adds 1 to the index GetIndex returns to skip the blank entry.
                // For example, a field at array position 2 is item 3, and a returned -1 selects
                // the blank entry.
                comboBox_N12.SelectedIndex = GetIndex("Name", fieldNames) + 1;
                // An array passes alternative field names that may hold this parameter.
                comboBox_N22.SelectedIndex = GetIndex(new string[] { "NodeType", "Type" }, fieldNames) + 1;
                comboBox_N32.SelectedIndex = GetIndex("Tag", fieldNames) + 1;
                comboBox_N42.SelectedIndex = GetIndex(new string[] { "Descriptio", "Des" }, fieldNames) + 1;
                comboBox_N52.SelectedIndex = GetIndex(new string[] { "InvertElev", "Inv" }, fieldNames) + 1;
                comboBox_N62.SelectedIndex = GetIndex(new string[] { "MaxDepth", "Max" }, fieldNames) + 1;
                comboBox_N72.SelectedIndex = GetIndex(new string[] { "InitDepth", "Init" }, fieldNames) + 1;
                comboBox_N82.SelectedIndex = GetIndex(new string[] { "SurchDepth", "Surch" }, fieldNames) + 1;
                comboBox_N92.SelectedIndex = GetIndex(new string[] { "PondedArea", "Pond" }, fieldNames) + 1;
                comboBox_N102.SelectedIndex = GetIndex("OuDiStType", fieldNames) + 1;
                comboBox_N112.SelectedIndex = GetIndex("TimeSeries", fieldNames) + 1;
                comboBox_N122.SelectedIndex = GetIndex("TideGate", fieldNames) + 1;
                comboBox_N132.SelectedIndex = GetIndex("DivertLink", fieldNames) + 1;
                comboBox_N142.SelectedIndex = GetIndex("StorNamCoe", fieldNames) + 1;
                comboBox_N152.SelectedIndex = GetIndex("StorExp", fieldNames) + 1;
                comboBox_N162.SelectedIndex = GetIndex(new string[] { "EvapFract", "Evap" }, fieldNames) + 1;
            }
        }
        /// <summary>
        /// Clears the 24 link combos and refills them the same way from the links file the links
        /// path combo points to. The index shift by one for the blank entry applies here as well.
        /// </summary>
        private void PopulateComboBoxesLinks()
        {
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
            comboBox_L12.Items.Add(""); comboBox_L22.Items.Add(""); comboBox_L32.Items.Add("");
            comboBox_L42.Items.Add(""); comboBox_L52.Items.Add(""); comboBox_L62.Items.Add("");
            comboBox_L72.Items.Add(""); comboBox_L82.Items.Add(""); comboBox_L92.Items.Add("");
            comboBox_L102.Items.Add(""); comboBox_L112.Items.Add(""); comboBox_L122.Items.Add("");
            comboBox_L132.Items.Add(""); comboBox_L142.Items.Add(""); comboBox_L152.Items.Add("");
            comboBox_L162.Items.Add(""); comboBox_L172.Items.Add(""); comboBox_L182.Items.Add("");
            comboBox_L192.Items.Add(""); comboBox_L202.Items.Add(""); comboBox_L212.Items.Add("");
            comboBox_L222.Items.Add(""); comboBox_L232.Items.Add(""); comboBox_L242.Items.Add("");
            if (comboBox_ShpLinksPath.SelectedIndex > -1)
            {
                string[] fieldNames = GetFieldNames(comboBox_ShpLinksPath.Items[comboBox_ShpLinksPath.SelectedIndex].ToString(), textBox_ShpLinksName.Text);
                foreach (string fn in fieldNames)
                {
                    comboBox_L12.Items.Add(fn); comboBox_L22.Items.Add(fn); comboBox_L32.Items.Add(fn);
                    comboBox_L42.Items.Add(fn); comboBox_L52.Items.Add(fn); comboBox_L62.Items.Add(fn);
                    comboBox_L72.Items.Add(fn); comboBox_L82.Items.Add(fn); comboBox_L92.Items.Add(fn);
                    comboBox_L102.Items.Add(fn); comboBox_L112.Items.Add(fn); comboBox_L122.Items.Add(fn);
                    comboBox_L132.Items.Add(fn); comboBox_L142.Items.Add(fn); comboBox_L152.Items.Add(fn);
                    comboBox_L162.Items.Add(fn); comboBox_L172.Items.Add(fn); comboBox_L182.Items.Add(fn);
                    comboBox_L192.Items.Add(fn); comboBox_L202.Items.Add(fn); comboBox_L212.Items.Add(fn);
                    comboBox_L222.Items.Add(fn); comboBox_L232.Items.Add(fn); comboBox_L242.Items.Add(fn);
                }
                // Setting the name combo's index may raise its SelectedIndexChanged, which
                // recomputes the links checkbox and the create button.
                comboBox_L12.SelectedIndex = GetIndex("Name", fieldNames) + 1;
                comboBox_L22.SelectedIndex = GetIndex(new string[] { "LinkType", "Type" }, fieldNames) + 1;
                comboBox_L32.SelectedIndex = GetIndex("Tag", fieldNames) + 1;
                comboBox_L42.SelectedIndex = GetIndex(new string[] { "Descriptio", "Des" }, fieldNames) + 1;
                comboBox_L52.SelectedIndex = GetIndex(new string[] { "InletNode", "From_N" }, fieldNames) + 1;
                comboBox_L62.SelectedIndex = GetIndex(new string[] { "OutletNode", "To_N" }, fieldNames) + 1;
                comboBox_L72.SelectedIndex = GetIndex(new string[] { "Length", "Pipe_Len" }, fieldNames) + 1;
                comboBox_L82.SelectedIndex = GetIndex(new string[] { "ManningN", "Manning"}, fieldNames) + 1;
                comboBox_L92.SelectedIndex = GetIndex("InletOffs", fieldNames) + 1;
                comboBox_L102.SelectedIndex = GetIndex("OutletOffs", fieldNames) + 1;
                comboBox_L112.SelectedIndex = GetIndex(new string[] { "InitFlow", "Init" }, fieldNames) + 1;
                comboBox_L122.SelectedIndex = GetIndex(new string[] { "MaxFlow", "Max" }, fieldNames) + 1;
                comboBox_L132.SelectedIndex = GetIndex(new string[] { "Shape", "Pipe_Sha" }, fieldNames) + 1;
                comboBox_L142.SelectedIndex = GetIndex(new string[] { "Geom1", "Height" }, fieldNames) + 1;
                comboBox_L152.SelectedIndex = GetIndex(new string[] { "Geom2", "Width" }, fieldNames) + 1;
                comboBox_L162.SelectedIndex = GetIndex("Geom3", fieldNames) + 1;
                comboBox_L172.SelectedIndex = GetIndex("Geom4", fieldNames) + 1;
                comboBox_L182.SelectedIndex = GetIndex(new string[] { "Barrels", "Pipe_Cou" }, fieldNames) + 1;
                // The plain field "Type" is also an alternative for the link type combo above, so
                // both combos can preselect the same field.
                comboBox_L192.SelectedIndex = GetIndex("Type", fieldNames) + 1;
                comboBox_L202.SelectedIndex = GetIndex("Kentry", fieldNames) + 1;
                comboBox_L212.SelectedIndex = GetIndex("Kexit", fieldNames) + 1;
                comboBox_L222.SelectedIndex = GetIndex("Kavg", fieldNames) + 1;
                // The name searched here contains a space, unlike the other field names.
                comboBox_L232.SelectedIndex = GetIndex("Flap Gate", fieldNames) + 1;
                comboBox_L242.SelectedIndex = GetIndex(new string[] { "Seepage", "Seep" }, fieldNames) + 1;
            }
        }
        /// <summary>
        /// Clears the 23 sub-catchment combos, adds the blank entry and the file's fields to each,
        /// preselects by name, and finally hands the same field array to the infiltration refill.
        /// </summary>
        private void PopulateComboBoxesSubC()
        {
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
            comboBox_S12.Items.Add(""); comboBox_S22.Items.Add(""); comboBox_S32.Items.Add("");
            comboBox_S42.Items.Add(""); comboBox_S52.Items.Add(""); comboBox_S62.Items.Add("");
            comboBox_S72.Items.Add(""); comboBox_S82.Items.Add(""); comboBox_S92.Items.Add("");
            comboBox_S102.Items.Add(""); comboBox_S112.Items.Add(""); comboBox_S122.Items.Add("");
            comboBox_S132.Items.Add(""); comboBox_S142.Items.Add(""); comboBox_S152.Items.Add("");
            comboBox_S162.Items.Add(""); comboBox_S172.Items.Add(""); comboBox_S182.Items.Add("");
            comboBox_S192.Items.Add(""); comboBox_S202.Items.Add(""); comboBox_S212.Items.Add("");
            comboBox_S222.Items.Add(""); comboBox_S232.Items.Add("");
            if (comboBox_ShpSubCPath.SelectedIndex > -1)
            {
                string[] fieldNames = GetFieldNames(comboBox_ShpSubCPath.Items[comboBox_ShpSubCPath.SelectedIndex].ToString(), textBox_ShpSubCName.Text);
                foreach (string fn in fieldNames)
                {
                    comboBox_S12.Items.Add(fn); comboBox_S22.Items.Add(fn); comboBox_S32.Items.Add(fn);
                    comboBox_S42.Items.Add(fn); comboBox_S52.Items.Add(fn); comboBox_S62.Items.Add(fn);
                    comboBox_S72.Items.Add(fn); comboBox_S82.Items.Add(fn); comboBox_S92.Items.Add(fn);
                    comboBox_S102.Items.Add(fn); comboBox_S112.Items.Add(fn); comboBox_S122.Items.Add(fn);
                    comboBox_S132.Items.Add(fn); comboBox_S142.Items.Add(fn); comboBox_S152.Items.Add(fn);
                    comboBox_S162.Items.Add(fn); comboBox_S172.Items.Add(fn); comboBox_S182.Items.Add(fn);
                    comboBox_S192.Items.Add(fn); comboBox_S202.Items.Add(fn); comboBox_S212.Items.Add(fn);
                    comboBox_S222.Items.Add(fn); comboBox_S232.Items.Add(fn);
                }
                comboBox_S12.SelectedIndex = GetIndex("Name", fieldNames) + 1;
                comboBox_S22.SelectedIndex = GetIndex("Tag", fieldNames) + 1;
                comboBox_S32.SelectedIndex = GetIndex(new string[] { "Descriptio", "Des" }, fieldNames) + 1;
                comboBox_S42.SelectedIndex = GetIndex(new string[] { "Raingage", "Rain" }, fieldNames) + 1;
                // Alternative names for the outlet field are "Outlet" and "Node".
                comboBox_S52.SelectedIndex = GetIndex(new string[] { "Outlet", "Node" }, fieldNames) + 1;
                comboBox_S62.SelectedIndex = GetIndex(new string[] { "TotalArea", "Area" }, fieldNames) + 1;
                comboBox_S72.SelectedIndex = GetIndex(new string[] { "PcntImperv", "Pct_I" }, fieldNames) + 1;
                comboBox_S82.SelectedIndex = GetIndex("Width", fieldNames) + 1;
                comboBox_S92.SelectedIndex = GetIndex(new string[] { "PcntSlope", "Slope" }, fieldNames) + 1;
                comboBox_S102.SelectedIndex = GetIndex(new string[] { "CurbLength", "Curb" }, fieldNames) + 1;
                comboBox_S112.SelectedIndex = GetIndex("SnowPack", fieldNames) + 1;
                comboBox_S122.SelectedIndex = GetIndex("N_Imperv", fieldNames) + 1;
                comboBox_S132.SelectedIndex = GetIndex("N_Perv", fieldNames) + 1;
                comboBox_S142.SelectedIndex = GetIndex("S_Imperv", fieldNames) + 1;
                comboBox_S152.SelectedIndex = GetIndex("S_Perv", fieldNames) + 1;
                comboBox_S162.SelectedIndex = GetIndex("PctZero", fieldNames) + 1;
                comboBox_S172.SelectedIndex = GetIndex("RouteTo", fieldNames) + 1;
                comboBox_S182.SelectedIndex = GetIndex("PctRouted", fieldNames) + 1;
                // These five infiltration combos are cleared and refilled by
                // PopulateComboBoxesSubCI at the end of this method. That call reselects them for
                // the current infiltration option, so these Horton selections do not last.
                comboBox_S192.SelectedIndex = GetIndex("HoMaxRat", fieldNames) + 1;
                comboBox_S202.SelectedIndex = GetIndex("HoMinRat", fieldNames) + 1;
                comboBox_S212.SelectedIndex = GetIndex("HoDecay", fieldNames) + 1;
                comboBox_S222.SelectedIndex = GetIndex("HoDryTim", fieldNames) + 1;
                comboBox_S232.SelectedIndex = GetIndex("HoMaxInf", fieldNames) + 1;
                // Passing the array already read saves a second read of the file.
                PopulateComboBoxesSubCI(fieldNames);
            }
        }
        /// <summary>
        /// Rebuilds the five infiltration combos and their labels for the method chosen in
        /// comboBox_InfiltOption: 0 means Horton with five parameters, 1 means Green-Ampt with
        /// three, and any other index means curve number with three. A SelectedIndex of -1 also
        /// falls into the curve number branch.
        /// </summary>
        private void PopulateComboBoxesSubCI(string[] fN)
        {
            comboBox_S192.Items.Clear();
            comboBox_S202.Items.Clear();
            comboBox_S212.Items.Clear();
            comboBox_S222.Items.Clear();
            comboBox_S232.Items.Clear();
            comboBox_S192.Items.Add(""); comboBox_S202.Items.Add(""); comboBox_S212.Items.Add("");
            comboBox_S222.Items.Add(""); comboBox_S232.Items.Add("");
            // A null argument (from the option change) makes the method re-read the fields, but
            // only when the selected folder and file name point to an existing file. Otherwise fN
            // stays null and all five combos end on the blank entry.
            if (fN == null && comboBox_ShpSubCPath.SelectedIndex > -1 &&
                File.Exists(Path.Combine(comboBox_ShpSubCPath.Items[comboBox_ShpSubCPath.SelectedIndex].ToString(), textBox_ShpSubCName.Text)))
            {
                fN = GetFieldNames(comboBox_ShpSubCPath.Items[comboBox_ShpSubCPath.SelectedIndex].ToString(), textBox_ShpSubCName.Text);
            }
            if (fN != null)
            {
                // Every field goes into all five combos, even the two that are disabled for the
                // three-parameter methods.
                foreach (string fn in fN)
                {
                    comboBox_S192.Items.Add(fn); comboBox_S202.Items.Add(fn);
                    comboBox_S212.Items.Add(fn); comboBox_S222.Items.Add(fn);
                    comboBox_S232.Items.Add(fn);
                }
                if (comboBox_InfiltOption.SelectedIndex == 0)
                {
                    // Horton fields map to all five combos. For example, with fields {Name,
                    // HoMaxRat}, HoMaxRat is at position 1 and so item 2, after the blank and
                    // Name.
                    comboBox_S192.SelectedIndex = GetIndex("HoMaxRat", fN) + 1;
                    comboBox_S202.SelectedIndex = GetIndex("HoMinRat", fN) + 1;
                    comboBox_S212.SelectedIndex = GetIndex("HoDecay", fN) + 1;
                    comboBox_S222.SelectedIndex = GetIndex("HoDryTim", fN) + 1;
                    comboBox_S232.SelectedIndex = GetIndex("HoMaxInf", fN) + 1;
                }
                else if (comboBox_InfiltOption.SelectedIndex == 1)
                {
                    // Green-Ampt uses only the first three combos; the last two are forced to the
                    // blank entry and disabled below.
                    comboBox_S192.SelectedIndex = GetIndex("GASuction", fN) + 1;
                    comboBox_S202.SelectedIndex = GetIndex("GAHydCon", fN) + 1;
                    comboBox_S212.SelectedIndex = GetIndex("GAIMDmax", fN) + 1;
                    comboBox_S222.SelectedIndex = 0;
                    comboBox_S232.SelectedIndex = 0;
                }
                else
                {
                    // Curve number also uses three combos, with the fourth and fifth left blank.
                    comboBox_S192.SelectedIndex = GetIndex("CNCurNum", fN) + 1;
                    comboBox_S202.SelectedIndex = GetIndex("CNHydCon", fN) + 1;
                    comboBox_S212.SelectedIndex = GetIndex("CNDryTim", fN) + 1;
                    comboBox_S222.SelectedIndex = 0;
                    comboBox_S232.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox_S192.SelectedIndex = 0;
                comboBox_S202.SelectedIndex = 0;
                comboBox_S212.SelectedIndex = 0;
                comboBox_S222.SelectedIndex = 0;
                comboBox_S232.SelectedIndex = 0;
            }
            // Only Horton has a fourth and fifth parameter, so these combos are enabled for option
            // 0 alone.
            comboBox_S222.Enabled = (comboBox_InfiltOption.SelectedIndex == 0);
            comboBox_S232.Enabled = (comboBox_InfiltOption.SelectedIndex == 0);
            // The labels follow the same three-way split as the selections above, so a method's
            // fields always match its captions. Unused captions are emptied.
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
        #endregion
    }
}
