/*
 * Main window that converts a stormwater model input (.inp) file into nodes, links and
 * subcatchments shape files and logs each step. Picking an .inp file creates inpFile, guesses its
 * model version, matches it to the version combo, enables the export controls and merges the
 * version check's error report into the log. Creating shapes then optionally parses the matching
 * .rpt results file, checks for missing coordinates and writes the three shape files, tracking
 * progress and a created-count. The four folder combo boxes share one recent-path list, and
 * _okChanging is raised while code fills controls. Command-line arguments can name an existing
 * .inp file, which runs the export at startup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EGIS.ShapeFileLib;
using System.Globalization;
using System.IO;
using EvnoMex;

namespace EvnoMex
{
    public partial class FormSWMM5toSHP : Form
    {
        private const int _nMaxFreeN = 20;
        private const int _nMaxFreeL = 20;
        private const int _nMaxFreeS = 10;
        private const int _nNumLength = 20;
        private const int _nNumDecimals = 7;

        /// <summary>
        /// Recent folders shared by all four path combo boxes; updateComboBox_Path rebuilds every
        /// combo from it whenever a new folder is added.
        /// </summary>
        FilePathList _pathList;
        /// <summary>
        /// Raised while code changes controls (constructor, file opening, shape creation) and
        /// lowered when it finishes.
        /// </summary>
        bool _okChanging;

        /// <summary>
        /// Conversion log; opened in the chosen model's folder, written to during opening and
        /// creation, and shown to the user afterwards.
        /// </summary>
        Log _logfile;
        /// <summary>
        /// FilePath holds six slots: slot 0 is the executable's folder, slot 1 the last chosen .inp
        /// folder, and slot 5 the toolbox folder used as a fallback start location.
        /// </summary>
        Registration _currentRegistration;
        /// <summary>
        /// Usage counter; nExecutions is incremented once for each run that reaches shape creation.
        /// </summary>
        UsageTracking _usageTracking;

        /// <summary>
        /// Offsets parsed from the offset text boxes by CheckOffsets; each falls back to 0 when its
        /// text cannot be parsed.
        /// </summary>
        double _x0;
        double _y0;
        double _xMin = 0;
        double _yMin = 0;
        double _xMax = 0;
        double _yMax = 0;

        private System.Windows.Forms.Button button_CreateShape;
        private System.Windows.Forms.GroupBox groupBox_Inp;
        private System.Windows.Forms.TextBox textBox_OffsetY;
        private System.Windows.Forms.TextBox textBox_OffsetX;
        private System.Windows.Forms.Label label_OffsetY;
        private System.Windows.Forms.Label label_OffsetX;
        private System.Windows.Forms.Label label_InpPath;
        private System.Windows.Forms.TextBox textBox_InpName;
        private System.Windows.Forms.Button button_InpFile;
        private System.Windows.Forms.Label label_InpName;
        private System.Windows.Forms.OpenFileDialog openFileDialog_InpFile;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_Export;
        private System.Windows.Forms.TabPage tabPage_ImportNodes;
        private System.Windows.Forms.GroupBox groupBox_ShpNodes;
        private System.Windows.Forms.Label label_ShpNodesPath;
        private System.Windows.Forms.TextBox textBox_ShpNodesName;
        private System.Windows.Forms.Button button_ShpNodesFile;
        private System.Windows.Forms.Label label_ShpNodesName;
        private System.Windows.Forms.OpenFileDialog openFileDialog_ShpFile;
        private System.Windows.Forms.TabPage tabPage_ImportLinks;
        private System.Windows.Forms.GroupBox groupBox_ShpLinks;
        private System.Windows.Forms.Label label_ShpLinksPath;
        private System.Windows.Forms.TextBox textBox_ShpLinksName;
        private System.Windows.Forms.Button button_ShpLinksFile;
        private System.Windows.Forms.Label label_ShpLinksName;
        private System.Windows.Forms.TabPage tabPage_ImportSubC;
        private System.Windows.Forms.GroupBox groupBox_ShpSubC;
        private System.Windows.Forms.Label label_ShpSubCPath;
        private System.Windows.Forms.TextBox textBox_ShpSubCName;
        private System.Windows.Forms.Button button_ShpSubCFile;
        private System.Windows.Forms.Label label_ShpSubCName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_N;
        private System.Windows.Forms.Label label_N00;
        private System.Windows.Forms.Label label_N50;
        private System.Windows.Forms.ComboBox comboBox_N22;
        private System.Windows.Forms.Label label_N21;
        private System.Windows.Forms.Label label_N10;
        private System.Windows.Forms.Label label_N11;
        private System.Windows.Forms.Label label_N01;
        private System.Windows.Forms.ComboBox comboBox_N12;
        private System.Windows.Forms.Label label_N02;
        private System.Windows.Forms.Label label_N20;
        private System.Windows.Forms.ComboBox comboBox_N32;
        private System.Windows.Forms.Label label_N51;
        private System.Windows.Forms.ComboBox comboBox_N72;
        private System.Windows.Forms.ComboBox comboBox_N62;
        private System.Windows.Forms.ComboBox comboBox_N52;
        private System.Windows.Forms.Label label_N90;
        private System.Windows.Forms.Label label_N80;
        private System.Windows.Forms.Label label_N70;
        private System.Windows.Forms.Label label_N91;
        private System.Windows.Forms.Label label_N81;
        private System.Windows.Forms.Label label_N71;
        private System.Windows.Forms.ComboBox comboBox_N42;
        private System.Windows.Forms.Label label_N61;
        private System.Windows.Forms.Label label_N60;
        private System.Windows.Forms.ComboBox comboBox_N102;
        private System.Windows.Forms.ComboBox comboBox_N92;
        private System.Windows.Forms.ComboBox comboBox_N82;
        private System.Windows.Forms.Label label_N121;
        private System.Windows.Forms.Label label_N120;
        private System.Windows.Forms.Label label_N111;
        private System.Windows.Forms.Label label_N110;
        private System.Windows.Forms.Label label_N101;
        private System.Windows.Forms.Label label_N100;
        private System.Windows.Forms.Label label_N141;
        private System.Windows.Forms.Label label_N131;
        private System.Windows.Forms.ComboBox comboBox_N122;
        private System.Windows.Forms.ComboBox comboBox_N112;
        private System.Windows.Forms.Label label_N140;
        private System.Windows.Forms.Label label_N130;
        private System.Windows.Forms.ComboBox comboBox_N142;
        private System.Windows.Forms.ComboBox comboBox_N132;
        private System.Windows.Forms.Label label_N151;
        private System.Windows.Forms.Label label_N150;
        private System.Windows.Forms.Label label_N30;
        private System.Windows.Forms.Label label_N40;
        private System.Windows.Forms.Label label_N41;
        private System.Windows.Forms.Label label_N31a;
        private System.Windows.Forms.ComboBox comboBox_N152;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_L;
        private System.Windows.Forms.ComboBox comboBox_L162;
        private System.Windows.Forms.Label label_L30;
        private System.Windows.Forms.ComboBox comboBox_L142;
        private System.Windows.Forms.Label label_L40;
        private System.Windows.Forms.ComboBox comboBox_L132;
        private System.Windows.Forms.ComboBox comboBox_L122;
        private System.Windows.Forms.ComboBox comboBox_L112;
        private System.Windows.Forms.Label label_L41;
        private System.Windows.Forms.ComboBox comboBox_L102;
        private System.Windows.Forms.Label label_L31;
        private System.Windows.Forms.ComboBox comboBox_L92;
        private System.Windows.Forms.ComboBox comboBox_L82;
        private System.Windows.Forms.ComboBox comboBox_L72;
        private System.Windows.Forms.ComboBox comboBox_L62;
        private System.Windows.Forms.ComboBox comboBox_L52;
        private System.Windows.Forms.ComboBox comboBox_L42;
        private System.Windows.Forms.ComboBox comboBox_L32;
        private System.Windows.Forms.ComboBox comboBox_L22;
        private System.Windows.Forms.Label label_L21;
        private System.Windows.Forms.Label label_L20;
        private System.Windows.Forms.Label label_L11;
        private System.Windows.Forms.Label label_L01;
        private System.Windows.Forms.Label label_L00;
        private System.Windows.Forms.ComboBox comboBox_L12;
        private System.Windows.Forms.Label label_L02;
        private System.Windows.Forms.Label label_L10;
        private System.Windows.Forms.ComboBox comboBox_L152;
        private System.Windows.Forms.Label label_L160;
        private System.Windows.Forms.Label label_L161;
        private System.Windows.Forms.Label label_L150;
        private System.Windows.Forms.Label label_L151;
        private System.Windows.Forms.Label label_L140;
        private System.Windows.Forms.Label label_L141;
        private System.Windows.Forms.Label label_L130;
        private System.Windows.Forms.Label label_L131;
        private System.Windows.Forms.Label label_L120;
        private System.Windows.Forms.Label label_L121;
        private System.Windows.Forms.Label label_L110;
        private System.Windows.Forms.Label label_L111;
        private System.Windows.Forms.Label label_L100;
        private System.Windows.Forms.Label label_L101;
        private System.Windows.Forms.Label label_L90;
        private System.Windows.Forms.Label label_L91;
        private System.Windows.Forms.Label label_L80;
        private System.Windows.Forms.Label label_L81;
        private System.Windows.Forms.Label label_L70;
        private System.Windows.Forms.Label label_L71;
        private System.Windows.Forms.Label label_L60;
        private System.Windows.Forms.Label label_L61;
        private System.Windows.Forms.Label label_L50;
        private System.Windows.Forms.Label label_L51;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_S;
        private System.Windows.Forms.ComboBox comboBox_S162;
        private System.Windows.Forms.Label label_S30;
        private System.Windows.Forms.ComboBox comboBox_S142;
        private System.Windows.Forms.Label label_S40;
        private System.Windows.Forms.ComboBox comboBox_S132;
        private System.Windows.Forms.ComboBox comboBox_S122;
        private System.Windows.Forms.ComboBox comboBox_S112;
        private System.Windows.Forms.Label label_S41;
        private System.Windows.Forms.ComboBox comboBox_S102;
        private System.Windows.Forms.Label label_S31;
        private System.Windows.Forms.ComboBox comboBox_S92;
        private System.Windows.Forms.ComboBox comboBox_S82;
        private System.Windows.Forms.ComboBox comboBox_S72;
        private System.Windows.Forms.ComboBox comboBox_S62;
        private System.Windows.Forms.ComboBox comboBox_S52;
        private System.Windows.Forms.ComboBox comboBox_S42;
        private System.Windows.Forms.ComboBox comboBox_S32;
        private System.Windows.Forms.ComboBox comboBox_S22;
        private System.Windows.Forms.Label label_S21;
        private System.Windows.Forms.Label label_S20;
        private System.Windows.Forms.Label label_S11;
        private System.Windows.Forms.Label label_S01;
        private System.Windows.Forms.Label label_S00;
        private System.Windows.Forms.ComboBox comboBox_S12;
        private System.Windows.Forms.Label label_S02;
        private System.Windows.Forms.Label label_S10;
        private System.Windows.Forms.ComboBox comboBox_S152;
        private System.Windows.Forms.Label label_S160;
        private System.Windows.Forms.Label label_S161;
        private System.Windows.Forms.Label label_S150;
        private System.Windows.Forms.Label label_S151;
        private System.Windows.Forms.Label label_S140;
        private System.Windows.Forms.Label label_S141;
        private System.Windows.Forms.Label label_S130;
        private System.Windows.Forms.Label label_S131;
        private System.Windows.Forms.Label label_S120;
        private System.Windows.Forms.Label label_S121;
        private System.Windows.Forms.Label label_S110;
        private System.Windows.Forms.Label label_S111;
        private System.Windows.Forms.Label label_S100;
        private System.Windows.Forms.Label label_S101;
        private System.Windows.Forms.Label label_S90;
        private System.Windows.Forms.Label label_S91;
        private System.Windows.Forms.Label label_S80;
        private System.Windows.Forms.Label label_S81;
        private System.Windows.Forms.Label label_S70;
        private System.Windows.Forms.Label label_S71;
        private System.Windows.Forms.Label label_S60;
        private System.Windows.Forms.Label label_S61;
        private System.Windows.Forms.Label label_S50;
        private System.Windows.Forms.Label label_S51;
        private System.Windows.Forms.Label label_L170;
        private System.Windows.Forms.Label label_L180;
        private System.Windows.Forms.Label label_L181;
        private System.Windows.Forms.Label label_L190;
        private System.Windows.Forms.Label label_L171;
        private System.Windows.Forms.Label label_L191;
        private System.Windows.Forms.ComboBox comboBox_L172;
        private System.Windows.Forms.ComboBox comboBox_L182;
        private System.Windows.Forms.ComboBox comboBox_L192;
        private System.Windows.Forms.Label label_S230;
        private System.Windows.Forms.Label label_S170;
        private System.Windows.Forms.Label label_S220;
        private System.Windows.Forms.Label label_S180;
        private System.Windows.Forms.Label label_S210;
        private System.Windows.Forms.Label label_S190;
        private System.Windows.Forms.Label label_S200;
        private System.Windows.Forms.ComboBox comboBox_S232;
        private System.Windows.Forms.ComboBox comboBox_S222;
        private System.Windows.Forms.ComboBox comboBox_S212;
        private System.Windows.Forms.ComboBox comboBox_S202;
        private System.Windows.Forms.ComboBox comboBox_S192;
        private System.Windows.Forms.ComboBox comboBox_S182;
        private System.Windows.Forms.ComboBox comboBox_S172;
        private System.Windows.Forms.Label label_S231;
        private System.Windows.Forms.Label label_S221;
        private System.Windows.Forms.Label label_S211;
        private System.Windows.Forms.Label label_S201;
        private System.Windows.Forms.Label label_S191;
        private System.Windows.Forms.Label label_S171;
        private System.Windows.Forms.Label label_S181;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage_Import;
        private System.Windows.Forms.CheckBox checkBox_Offset;
        private System.Windows.Forms.Button button_CreateSWMM;
        private System.Windows.Forms.GroupBox groupBox_shp;
        private System.Windows.Forms.CheckBox checkBox_SubC;
        private System.Windows.Forms.CheckBox checkBox_Links;
        private System.Windows.Forms.CheckBox checkBox_Nodes;
        private System.Windows.Forms.Label label_InfiltOptiona;
        private System.Windows.Forms.ComboBox comboBox_InfiltOption;
        private System.Windows.Forms.GroupBox group_export;
        private System.Windows.Forms.CheckBox checkBox_SWMM;
        private System.Windows.Forms.ComboBox comboBox_InpPath;
        private System.Windows.Forms.ComboBox comboBox_ShpNodesPath;
        private System.Windows.Forms.ComboBox comboBox_ShpLinksPath;
        private System.Windows.Forms.ComboBox comboBox_ShpSubCPath;
        private System.Windows.Forms.GroupBox groupBox_Export;
        private System.Windows.Forms.GroupBox groupBox_Import;
        private System.Windows.Forms.Label label_SWMMversion_Imp;
        private System.Windows.Forms.ComboBox comboBox_SWMMversion_Imp;
        private System.Windows.Forms.CheckBox checkBox_createSq;
        private System.Windows.Forms.CheckBox checkBox_DuplNodes;
        private System.Windows.Forms.Label label_N161;
        private System.Windows.Forms.Label label_N160;
        private System.Windows.Forms.ComboBox comboBox_N162;
        private System.Windows.Forms.CheckBox checkBox_rptFile;
        private System.Windows.Forms.Label label_L240;
        private System.Windows.Forms.Label label_L200;
        private System.Windows.Forms.Label label_L210;
        private System.Windows.Forms.Label label_L220;
        private System.Windows.Forms.Label label_L230;
        private System.Windows.Forms.Label label_L201;
        private System.Windows.Forms.Label label_L211;
        private System.Windows.Forms.Label label_L221;
        private System.Windows.Forms.Label label_L231;
        private System.Windows.Forms.Label label_L241;
        private System.Windows.Forms.ComboBox comboBox_L202;
        private System.Windows.Forms.ComboBox comboBox_L222;
        private System.Windows.Forms.ComboBox comboBox_L212;
        private System.Windows.Forms.ComboBox comboBox_L232;
        private System.Windows.Forms.ComboBox comboBox_L242;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Version string returned by GuessVersion for the last chosen file; empty means the file
        /// was not recognized.
        /// </summary>
        string sV;

        /// <summary>
        /// Model created when an .inp file is chosen in button_InpFile_Click;
        /// button_CreateShape_Click reads its path, name, error text and fileRead flag, so a file
        /// must be chosen first.
        /// </summary>
        SWMM5INP inpFile;

        /// <summary>
        /// Sets up registration, usage tracking and the path list, then handles optional
        /// command-line arguments: either one full path to an existing file, or a folder and a file
        /// name that exist together.
        /// </summary>
        public FormSWMM5toSHP(string[] args)
        {
            InitializeComponent();
            // Held true for the whole constructor so control changes made here are marked as
            // programmatic; it is lowered at the end.
            _okChanging = true;

            _logfile = new Log();
            _currentRegistration = new Registration("SWMM5toSHP");
            // Six slots are allocated, but only slots 0, 1 and 5 are filled in this class.
            _currentRegistration.FilePath = new string[6];
            _currentRegistration.FilePath[0] = Path.GetDirectoryName(Application.ExecutablePath);
            _currentRegistration.FilePath[5] = Registration.GetGartenixToolboxPath();

            // Needs FilePath[5] already set, since it is passed to the tracker.
            _usageTracking = new UsageTracking(_currentRegistration.MacAddress,
                _currentRegistration.ToolName[0], _currentRegistration.FilePath[5]);

            _currentRegistration.VerifyCodeInFile();
            comboBox_InfiltOption.SelectedIndex = 0;
            _pathList = new FilePathList();
            // op -1 matches none of the four combos, so each one picks the toolbox folder only if
            // its file-name box is empty and otherwise keeps its current folder.
            updateComboBox_Path(_currentRegistration.FilePath[5], -1);
            comboBox_SWMMversion_Imp.SelectedIndex = 0;

            // Joins the arguments with spaces for the error message; for example, the arguments a
            // and b give " a b", which is trimmed when shown.
            string sargs = "";
            foreach (string s in args) sargs = sargs + " " + s;

            if (args.Length > 0)
            {
                bool inpExists = false;
                string sFilePath = "";
                // One argument must be an existing file; its folder and name are split so they
                // fill the path combo and name box separately.
                if (args.Length == 1 && File.Exists(args[0]))
                {
                    sFilePath = Path.GetDirectoryName(args[0]);
                    textBox_InpName.Text = Path.GetFileName(args[0]);
                    inpExists = true;
                }
                else if (args.Length == 2 && File.Exists(Path.Combine(args[0], args[1])))
                {
                    sFilePath = args[0];
                    textBox_InpName.Text = args[1];
                    inpExists = true;
                }
                // A valid command line enables the model option, selects the folder in the .inp
                // combo (op 0) and runs the same export as the Create Shape button.
                if (inpExists)
                {
                    checkBox_SWMM.Enabled = true;
                    checkBox_SWMM_CheckedChanged(null, null);
                    updateComboBox_Path(sFilePath, 0);
                    // The model is read here as button_InpFile_Click reads a chosen file.
                    inpFile = new SWMM5INP(" ");
                    inpFile.sVersion = inpFile.GuessVersion(sFilePath, textBox_InpName.Text, out string sWarnings);
                    // Runs the export straight from the constructor with sender and args null, so
                    // the handler must not rely on them.
                    button_CreateShape_Click(null, null);
                }
                else
                {
                    // Command Line arguments seems wrong
                    MessageBox.Show("Command line arguments detected but seems to be invalid." + Environment.NewLine +
                        "Usage: SWMM5toSHP.exe <Path and file name>" + Environment.NewLine +
                        args.Length.ToString("0") + " arguments entered to the function:" + Environment.NewLine +
                        sargs.Trim(), "Error Message",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                // Attached whenever any arguments were given, valid or not, so it runs once the
                // window is first shown.
                this.Shown += new System.EventHandler(FormSWMM5toSHP_CloseOnStart);
            }

            // Lowered only after every constructor-driven control change, including the startup
            // export.
            _okChanging = false;
        }

        /// <summary>
        /// Selects the version combo item that matches sV ignoring case and surrounding spaces, and
        /// returns whether one matched; for example, "5.1" matches an item " 5.1 ".
        /// </summary>
        private bool setSWMM5Version(string sV)
        {
            bool setIt = false;
            for (int itr=0; itr<comboBox_SWMMversion_Imp.Items.Count; itr++)
            {
                string itm = comboBox_SWMMversion_Imp.Items[itr].ToString().Trim();
                if (sV.Trim().Equals(itm, StringComparison.OrdinalIgnoreCase))
                {
                    comboBox_SWMMversion_Imp.SelectedIndex = itr;
                    // Setting the counter to Count ends the loop after the first match, so the
                    // earliest matching item wins.
                    itr = comboBox_SWMMversion_Imp.Items.Count;
                    setIt = true;
                }
            }
            return setIt;
        }

        /// <summary>
        /// Rebuilds all four folder combos from the recent-path list after adding filePath. op
        /// names the combo that must switch to filePath: 0 for .inp, 1 for nodes, 2 for links, 3
        /// for subcatchments, and any other value for none.
        /// </summary>
        private void updateComboBox_Path(string filePath, int op)
        {
            string[] ss = _pathList.updatePathList(filePath);

            if (ss.Length > 0)
            {
                string actualPath = "";
                // The current selection is read as text before Items.Clear wipes it, then found
                // again in the new list, so combos not named by op keep their folder. An empty
                // name box lets a combo follow the new folder anyway.
                if (op == 0 || textBox_InpName.Text.Length == 0) 
                    actualPath = filePath;
                else
                    actualPath = (comboBox_InpPath.SelectedIndex == -1) ? "" : comboBox_InpPath.Items[comboBox_InpPath.SelectedIndex].ToString();
                
                // The path list may be reordered, so items are replaced wholesale and the
                // selection is looked up again with GetIndex rather than reused by index.
                comboBox_InpPath.Items.Clear();
                comboBox_InpPath.Items.AddRange(ss);
                if (_pathList.maxWidth > 0) comboBox_InpPath.DropDownWidth = _pathList.maxWidth;
                // If the old selection is missing from the new list, the combo gets whatever index
                // GetIndex returns for it.
                comboBox_InpPath.SelectedIndex = _pathList.GetIndex(actualPath);

                if (op == 1 || textBox_ShpNodesName.Text.Length == 0) 
                    actualPath = filePath;
                else
                    actualPath = (comboBox_ShpNodesPath.SelectedIndex == -1) ? "" : comboBox_ShpNodesPath.Items[comboBox_ShpNodesPath.SelectedIndex].ToString();
                comboBox_ShpNodesPath.Items.Clear();
                comboBox_ShpNodesPath.Items.AddRange(ss);
                if (_pathList.maxWidth > 0) comboBox_ShpNodesPath.DropDownWidth = _pathList.maxWidth;
                comboBox_ShpNodesPath.SelectedIndex = _pathList.GetIndex(actualPath);

                if (op == 2 || textBox_ShpLinksName.Text.Length == 0) 
                    actualPath = filePath;
                else
                    actualPath = (comboBox_ShpLinksPath.SelectedIndex == -1) ? "" : comboBox_ShpLinksPath.Items[comboBox_ShpLinksPath.SelectedIndex].ToString();
                comboBox_ShpLinksPath.Items.Clear();
                comboBox_ShpLinksPath.Items.AddRange(ss);
                if (_pathList.maxWidth > 0) comboBox_ShpLinksPath.DropDownWidth = _pathList.maxWidth;
                comboBox_ShpLinksPath.SelectedIndex = _pathList.GetIndex(actualPath);

                if (op == 3 || textBox_ShpSubCName.Text.Length == 0) 
                    actualPath = filePath;
                else
                    actualPath = (comboBox_ShpSubCPath.SelectedIndex == -1) ? "" : comboBox_ShpSubCPath.Items[comboBox_ShpSubCPath.SelectedIndex].ToString();
                comboBox_ShpSubCPath.Items.Clear();
                comboBox_ShpSubCPath.Items.AddRange(ss);
                if (_pathList.maxWidth > 0) comboBox_ShpSubCPath.DropDownWidth = _pathList.maxWidth;
                comboBox_ShpSubCPath.SelectedIndex = _pathList.GetIndex(actualPath);
            }
            else
            {
                // An empty path list leaves every combo with no items.
                comboBox_InpPath.Items.Clear();
                comboBox_ShpNodesPath.Items.Clear();
                comboBox_ShpLinksPath.Items.Clear();
                comboBox_ShpSubCPath.Items.Clear();
            }
        }
        /// <summary>
        /// Re-verifies the registration before the About dialog shows its details; the dialog is
        /// modal.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _currentRegistration.VerifyCodeInFile();
            FormAbout fa = new FormAbout(_currentRegistration, "Tool to Convert between SWMM5 and Shape Files");
            fa.ShowDialog();
        }
        /// <summary>
        /// Lets the user pick an .inp file, guesses its version, and on success enables model
        /// export and shape creation and then merges the version check's error report into the log.
        /// </summary>
        private void button_InpFile_Click(object sender, EventArgs e)
        {
            _okChanging = true;
            // Starts the dialog in the selected .inp folder, or else in the toolbox folder when
            // that is set.
            if (comboBox_InpPath.SelectedIndex >= 0 && comboBox_InpPath.Items.Count > 0)
            {
                openFileDialog_InpFile.InitialDirectory = comboBox_InpPath.Items[comboBox_InpPath.SelectedIndex].ToString();
            }
            else if ( _currentRegistration.FilePath[5] != null)
            {
                openFileDialog_InpFile.InitialDirectory = _currentRegistration.FilePath[5];
            }
            // Pre-fills the current name so re-opening the same file is one click; otherwise it
            // shows a *.inp pattern.
            openFileDialog_InpFile.FileName = (textBox_InpName.Text.Length > 0) ? textBox_InpName.Text : "*.inp";
            
            toolStripStatusLabel1.Text = "Opening file ...";
            
            _logfile.WriteLine("Opening " + groupBox_Inp.Text + " ...");
            
            openFileDialog_InpFile.Title = groupBox_Inp.Text;
            openFileDialog_InpFile.DefaultExt = ".inp";
            openFileDialog_InpFile.Filter = "Inp files|*.inp|All files|*.*";

            string sName = "";
            
            if (openFileDialog_InpFile.ShowDialog() != DialogResult.Cancel)
            { 
                textBox_InpName.Text = Path.GetFileName(openFileDialog_InpFile.FileName);
                string sPath = Path.GetDirectoryName(openFileDialog_InpFile.FileName);
                // Remembers the folder in registration slot 1 and moves the .inp combo to it (op
                // 0), so the existence check below looks in this folder.
                _currentRegistration.FilePath[1] = sPath;

                updateComboBox_Path(sPath, 0);

                // The log is opened in the model's folder, named after the input file, before any
                // version messages are written.
                _logfile.Open(sPath, textBox_InpName.Text, "Log file created by SWMM5toSHP.exe");
                _logfile.WriteLine("Opening inp file ...");
                _logfile.WriteLine("File name: " + textBox_InpName.Text);
                _logfile.WriteLine("File path: " + sPath);
                // A fresh model object is made for each chosen file, replacing the previous one.
                inpFile = new SWMM5INP(" ");
                sName = Path.GetFileNameWithoutExtension(textBox_InpName.Text);

                string sWarnings;
                // GuessVersion returns the version text, or an empty string when the file is not
                // recognized, plus any warnings. The version is copied into the model so later
                // parsing uses it.
                sV = inpFile.GuessVersion(sPath, textBox_InpName.Text, out sWarnings);
                inpFile.sVersion = sV;
                
                // Three outcomes: a recognized version that is in the combo enables export; a
                // version missing from the combo, or no version at all, clears the name box so the
                // file cannot be used.
                if (sV.Length > 0)
                {
                    if (setSWMM5Version(sV))
                    {
                        checkBox_SWMM.Enabled = true;
                        checkBox_SWMM_CheckedChanged(null, null);
                        toolStripStatusLabel1.Text = "";
                        _logfile.WriteLine("SWMM5 Warnings:");
                        if (sWarnings.Length > 0) _logfile.WriteLine(sWarnings);
                    }
                    else
                    {
                        // Clearing the name also makes the next updateComboBox_Path call move the
                        // .inp combo to the new folder.
                        textBox_InpName.Text = "";
                        string sMessage = "SWMM5 version in file not recognized.";
                        _logfile.WriteLine(sMessage);
                        toolStripStatusLabel1.Text = sMessage;
                    }
                }
                else
                {
                    string sMessage = "File not recognized as a SWMM5 file.";
                    _logfile.WriteLine(sMessage);
                    _logfile.WriteLine("SWMM5 Warnings and Errors:");
                    toolStripStatusLabel1.Text = sMessage;
                    textBox_InpName.Text = "";
                }
            }
            else
            {
                
                _logfile.WriteLine("Canceled. Input " + groupBox_Inp.Text + " not read.");
                _logfile.WriteLine("SWMM5 Errors:");
                // On cancel, the export option stays available only if a file name is still in the
                // box.
                checkBox_SWMM.Enabled = (textBox_InpName.Text.Length > 0);
                toolStripStatusLabel1.Text = "";
            }
            
            // Tests for the chosen base name with an .inp extension in the selected folder. sName
            // stays empty on cancel, so that test looks for a file named just ".inp", and with no
            // folder selected nothing is tested. sName is set whenever a file was chosen, so the
            // result does not depend on whether the version was recognized.
            if (comboBox_InpPath.SelectedIndex >= 0 && File.Exists(Path.Combine(comboBox_InpPath.Items[comboBox_InpPath.SelectedIndex].ToString(), sName + ".inp")))
            {
                button_CreateShape.Enabled = true;
                _okChanging = false;
                CombineLogs(sName);
            }
            _okChanging = false;
        }
        /// <summary>
        /// Appends root_Error.rpt from the dialog's folder to the log, deletes it and shows the
        /// log; File.ReadAllText throws if that report does not exist.
        /// </summary>
        private void CombineLogs(string root)
        {
            string errFile = Path.Combine(Path.GetDirectoryName(openFileDialog_InpFile.FileName), 
                root + "_Error.rpt");
            _logfile.WriteLine(File.ReadAllText(errFile));
            // Deleted after copying, so a later open reads only the report made for that open.
            File.Delete(errFile);
            _logfile.Display();
        }
        /// <summary>
        /// Parsing runs on every edit, so an intermediate entry such as an empty box or a lone "-"
        /// fails, resets the box to 0 and shows the error message.
        /// </summary>
        private void textBox_OffsetX_TextChanged(object sender, EventArgs e)
        {
            CheckOffsets();
        }
        private void textBox_OffsetY_TextChanged(object sender, EventArgs e)
        {
            CheckOffsets();
        }
        /// <summary>
        /// Writes the shape files for the chosen model, with optional .rpt results. Offsets must
        /// parse first; the log is shown at the end even when they do not.
        /// </summary>
        private void button_CreateShape_Click(object sender, EventArgs e)
        {
            toolStripProgressBar1.Value = 0;
            toolStripStatusLabel1.Text = "";
            
            // A failed parse has already reset the bad box to 0, so a second click would go ahead
            // with the zero offset.
            if (CheckOffsets())
            {
                string sPath = comboBox_InpPath.Items[comboBox_InpPath.SelectedIndex].ToString();
                string testFile = Path.Combine(sPath, textBox_InpName.Text);
                if (File.Exists(testFile))
                { 
                    {
                        // Tabs are disabled during creation so no other file or option can be
                        // changed mid-run; they are re-enabled only on this path.
                        tabControl1.Enabled = false;
                        _logfile.Open(sPath, textBox_InpName.Text, "Log file created by SWMM5toSHP.exe");
                        _logfile.WriteLine(inpFile.ErrorMsg);
                        inpFile.ErrorMsg = "";
                        // The report option stays checked only if it was already checked and a
                        // .rpt with the model's base name exists beside it; for example, model.inp
                        // needs model.rpt.
                        checkBox_rptFile.Checked = (File.Exists(Path.Combine(inpFile.sPath, Path.GetFileNameWithoutExtension(inpFile.sFileName) + ".rpt")) && checkBox_rptFile.Checked);
                        SWMM5RPT rptFile = null;
                        if (checkBox_rptFile.Checked)
                        {
                            rptFile = new SWMM5RPT();
                            rptFile.sPath = sPath;
                            rptFile.sFileName = Path.GetFileNameWithoutExtension(inpFile.sFileName) + ".rpt";
                            // Report tables are parsed before the shapes are created, so the
                            // results can be passed to each create call.
                            rptFile.ParseRptTables();
                            _logfile.WriteLine("SWMM5 file " + inpFile.sPath + @"\" + rptFile.sFileName + " read.");
                        }

                        // Relies on the model object having already read the file; if it has not,
                        // nothing is created and the progress bar returns to 0.
                        if (inpFile.fileRead)
                        {
                            _logfile.WriteLine("SWMM5 file " + inpFile.sPath + @"\" + inpFile.sFileName + " read.");
                            _logfile.WriteLine(inpFile.reportTableRows());
                            // Coordinate checking runs before any shape file is written; the
                            // checkbox option is passed through, and any messages are moved to the
                            // log and cleared.
                            inpFile.CheckMissingCoordinates(checkBox_createSq.Checked);
                            _logfile.WriteLine(inpFile.ErrorMsg);
                            inpFile.ErrorMsg = "";
                            int nCreated = 0;
                            _okChanging = true;
                            string fileName = Path.GetFileNameWithoutExtension(inpFile.sFileName) + "_Nodes";
                            // Nodes, links and subcatchments are written in turn under the base
                            // name plus _Nodes, _Links and _SubCatchments. Each success fills its
                            // name box, moves its folder combo (ops 1, 2, 3), loads its field
                            // combos and ticks its import box.
                            bool ok = create_NodesShapeFile(inpFile, fileName, rptFile);
                            if (ok)
                            {
                                textBox_ShpNodesName.Text = fileName + ".shp";
                                updateComboBox_Path(sPath, 1);
                                PopulateComboBoxesNodes();
                                checkBox_Nodes.Checked = true;
                                nCreated++;
                            }
                            // Integer steps of a third; with a Maximum of 100 the bar shows 33,
                            // then 66, then 100.
                            toolStripProgressBar1.Value = (toolStripProgressBar1.Maximum) / 3;

                            fileName = Path.GetFileNameWithoutExtension(inpFile.sFileName) + "_Links";
                            // The links step returns a count rather than a flag, and all of it is
                            // added to the total.
                            int nC = create_LinksShapeFile(inpFile, fileName, rptFile);
                            if (nC > 0)
                            {
                                textBox_ShpLinksName.Text = fileName + ".shp";
                                updateComboBox_Path(sPath, 2);
                                PopulateComboBoxesLinks();
                                checkBox_Links.Checked = true;
                                nCreated += nC;
                            }
                            toolStripProgressBar1.Value = (toolStripProgressBar1.Maximum) * 2 / 3;

                            fileName = Path.GetFileNameWithoutExtension(inpFile.sFileName) + "_SubCatchments";
                            ok = create_SubCatchmentsShapeFile(inpFile, fileName, rptFile);
                            if (ok)
                            {
                                textBox_ShpSubCName.Text = fileName + ".shp";
                                updateComboBox_Path(sPath, 3);
                                PopulateComboBoxesSubC();
                                checkBox_SubC.Checked = true;
                                nCreated++;
                            }
                            toolStripProgressBar1.Value = (toolStripProgressBar1.Maximum);
                            checkBox_SWMM.Checked = true;
                            _okChanging = false;
                            // The denominator is 3 unless more files were made. For example:
                            // nodes, 0 links and subcatchments give "2/3"; nodes, 4 links and
                            // subcatchments give "6/6".
                            string sRes = nCreated.ToString("0") + "/" + ((nCreated > 3) ? nCreated : 3).ToString() + " shape files created.";
                            toolStripStatusLabel1.Text = sRes;
                            // Counted once per run that reaches creation, however many files were
                            // made.
                            _usageTracking.nExecutions++;
                        }
                        else
                        {
                            string sRes = "Shape files not created.";
                            _logfile.WriteLine(sRes);
                            toolStripStatusLabel1.Text = sRes;
                            toolStripProgressBar1.Value = 0;
                        }
                        // The log is closed after each run and shown again below.
                        _logfile.Close(true);
                        tabControl1.Enabled = true;
                    }
                }
                else
                {
                    toolStripStatusLabel1.Text = "SWMM file does not exist.";
                }
            }
            // Shows the log even when offsets failed or the model file was missing.
            _logfile.Display();
        }

        /// <summary>
        /// Parses both offset boxes with the invariant culture into _x0 and _y0 and returns false
        /// if either fails. For example, "1.5" gives 1.5, while "1,5" reads the comma as a
        /// thousands separator and gives 15.
        /// </summary>
        private bool CheckOffsets()
        { 
            bool OK = true;
            try
            {
                _x0 = double.Parse(textBox_OffsetX.Text, CultureInfo.InvariantCulture);
            }
            catch
            {
                // A failed box is reset to "0"; setting Text raises TextChanged, which runs this
                // check again on "0" before this call continues.
                _x0 = 0;
                textBox_OffsetX.Text = "0";
                OK = false;
            }
            try
            {
                _y0 = double.Parse(textBox_OffsetY.Text, CultureInfo.InvariantCulture);
            }
            catch
            {
                _y0 = 0;
                textBox_OffsetY.Text = "0";
                OK = false;
            }
            if (!OK)
            {
                MessageBox.Show("Problem to parse the offset values" + Environment.NewLine +
                    "Please fixed the offset value(s) and try again.", "Error Message",
                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            // The offset option can only be used when at least one offset is nonzero; for example,
            // 0 and 0 disable it, and 0 and 12.5 enable it.
            checkBox_Offset.Enabled = (_x0 != 0 || _y0 != 0);
            return OK;
        }
    }
}
