/*
 * Converts a SWMM5 input file into node, link and subcatchment shape files, and keeps the folder
 * lists of the export and import tabs in step. The constructor sets up registration, logging,
 * usage tracking and the shared folder list, and can run a whole export straight from command-line
 * arguments. The open button builds the model object `inpFile`, guesses its SWMM5 version and
 * enables the export button only when the selected folder plus file name exists. The create button
 * then checks the offsets, optionally reads the matching report file, writes up to three kinds of
 * shape file and points the import boxes at them. `inpFile` must therefore exist before the create
 * button runs, and `_okChanging` is raised around the programmatic control changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;  // For convert string to number without locale
using System.IO;
using System.Windows.Forms;

namespace EvnoMex
{
    public partial class FormSWMM5toSHP : Form
    {
        private const int _nMaxFreeN = 20;
        private const int _nMaxFreeL = 20;
        private const int _nMaxFreeS = 10;
        /// <summary>
        /// One folder history shared by all four path combo boxes; updateComboBox_Path rebuilds
        /// every box from it at once.
        /// </summary>
        private FilePathList _pathList;
        /// <summary>
        /// Raised while the code itself changes controls (constructor, open button, shape creation)
        /// and lowered afterwards.
        /// </summary>
        private bool _okChanging;
        private Log _logfile;
        private Registration _currentRegistration;
        private UsageTracking _usageTracking;
        /// <summary>
        /// offsetX and offsetY are refreshed by CheckOffsets from the two offset text boxes and
        /// fall back to 0 when a box does not parse.
        /// </summary>
        private double offsetX, offsetY, _xMin = 0, _yMin = 0, _xMax = 0, _yMax = 0;
        /// <summary>
        /// Version text from GuessVersion in the open button; an empty string means the file was
        /// not taken as SWMM5.
        /// </summary>
        private string swmmVersion;
        /// <summary>
        /// Model of the chosen input file, replaced on every successful open or valid command-line
        /// start; the create button reads it, so one of those must run first.
        /// </summary>
        private SWMM5INP inpFile;

        private Button button_CreateShape;
        private GroupBox groupBox_Inp;
        private TextBox textBox_OffsetY;
        private TextBox textBox_OffsetX;
        private Label label_OffsetY;
        private Label label_OffsetX;
        private Label label_InpPath;
        private TextBox textBox_InpName;
        private Button button_InpFile;
        private Label label_InpName;
        private OpenFileDialog openFileDialog_InpFile;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private TabControl tabControl1;
        private TabPage tabPage_Export;
        private TabPage tabPage_ImportNodes;
        private GroupBox groupBox_ShpNodes;
        private Label label_ShpNodesPath;
        private TextBox textBox_ShpNodesName;
        private Button button_ShpNodesFile;
        private Label label_ShpNodesName;
        private OpenFileDialog openFileDialog_ShpFile;
        private TabPage tabPage_ImportLinks;
        private GroupBox groupBox_ShpLinks;
        private Label label_ShpLinksPath;
        private TextBox textBox_ShpLinksName;
        private Button button_ShpLinksFile;
        private Label label_ShpLinksName;
        private TabPage tabPage_ImportSubC;
        private GroupBox groupBox_ShpSubC;
        private Label label_ShpSubCPath;
        private TextBox textBox_ShpSubCName;
        private Button button_ShpSubCFile;
        private Label label_ShpSubCName;
        private TableLayoutPanel tableLayoutPanel_N;
        private Label label_N00;
        private Label label_N50;
        private ComboBox comboBox_N22;
        private Label label_N21;
        private Label label_N10;
        private Label label_N11;
        private Label label_N01;
        private ComboBox comboBox_N12;
        private Label label_N02;
        private Label label_N20;
        private ComboBox comboBox_N32;
        private Label label_N51;
        private ComboBox comboBox_N72;
        private ComboBox comboBox_N62;
        private ComboBox comboBox_N52;
        private Label label_N90;
        private Label label_N80;
        private Label label_N70;
        private Label label_N91;
        private Label label_N81;
        private Label label_N71;
        private ComboBox comboBox_N42;
        private Label label_N61;
        private Label label_N60;
        private ComboBox comboBox_N102;
        private ComboBox comboBox_N92;
        private ComboBox comboBox_N82;
        private Label label_N121;
        private Label label_N120;
        private Label label_N111;
        private Label label_N110;
        private Label label_N101;
        private Label label_N100;
        private Label label_N141;
        private Label label_N131;
        private ComboBox comboBox_N122;
        private ComboBox comboBox_N112;
        private Label label_N140;
        private Label label_N130;
        private ComboBox comboBox_N142;
        private ComboBox comboBox_N132;
        private Label label_N151;
        private Label label_N150;
        private Label label_N30;
        private Label label_N40;
        private Label label_N41;
        private Label label_N31a;
        private ComboBox comboBox_N152;
        private TableLayoutPanel tableLayoutPanel_L;
        private ComboBox comboBox_L162;
        private Label label_L30;
        private ComboBox comboBox_L142;
        private Label label_L40;
        private ComboBox comboBox_L132;
        private ComboBox comboBox_L122;
        private ComboBox comboBox_L112;
        private Label label_L41;
        private ComboBox comboBox_L102;
        private Label label_L31;
        private ComboBox comboBox_L92;
        private ComboBox comboBox_L82;
        private ComboBox comboBox_L72;
        private ComboBox comboBox_L62;
        private ComboBox comboBox_L52;
        private ComboBox comboBox_L42;
        private ComboBox comboBox_L32;
        private ComboBox comboBox_L22;
        private Label label_L21;
        private Label label_L20;
        private Label label_L11;
        private Label label_L01;
        private Label label_L00;
        private ComboBox comboBox_L12;
        private Label label_L02;
        private Label label_L10;
        private ComboBox comboBox_L152;
        private Label label_L160;
        private Label label_L161;
        private Label label_L150;
        private Label label_L151;
        private Label label_L140;
        private Label label_L141;
        private Label label_L130;
        private Label label_L131;
        private Label label_L120;
        private Label label_L121;
        private Label label_L110;
        private Label label_L111;
        private Label label_L100;
        private Label label_L101;
        private Label label_L90;
        private Label label_L91;
        private Label label_L80;
        private Label label_L81;
        private Label label_L70;
        private Label label_L71;
        private Label label_L60;
        private Label label_L61;
        private Label label_L50;
        private Label label_L51;
        private TableLayoutPanel tableLayoutPanel_S;
        private ComboBox comboBox_S162;
        private Label label_S30;
        private ComboBox comboBox_S142;
        private Label label_S40;
        private ComboBox comboBox_S132;
        private ComboBox comboBox_S122;
        private ComboBox comboBox_S112;
        private Label label_S41;
        private ComboBox comboBox_S102;
        private Label label_S31;
        private ComboBox comboBox_S92;
        private ComboBox comboBox_S82;
        private ComboBox comboBox_S72;
        private ComboBox comboBox_S62;
        private ComboBox comboBox_S52;
        private ComboBox comboBox_S42;
        private ComboBox comboBox_S32;
        private ComboBox comboBox_S22;
        private Label label_S21;
        private Label label_S20;
        private Label label_S11;
        private Label label_S01;
        private Label label_S00;
        private ComboBox comboBox_S12;
        private Label label_S02;
        private Label label_S10;
        private ComboBox comboBox_S152;
        private Label label_S160;
        private Label label_S161;
        private Label label_S150;
        private Label label_S151;
        private Label label_S140;
        private Label label_S141;
        private Label label_S130;
        private Label label_S131;
        private Label label_S120;
        private Label label_S121;
        private Label label_S110;
        private Label label_S111;
        private Label label_S100;
        private Label label_S101;
        private Label label_S90;
        private Label label_S91;
        private Label label_S80;
        private Label label_S81;
        private Label label_S70;
        private Label label_S71;
        private Label label_S60;
        private Label label_S61;
        private Label label_S50;
        private Label label_S51;
        private Label label_L170;
        private Label label_L180;
        private Label label_L181;
        private Label label_L190;
        private Label label_L171;
        private Label label_L191;
        private ComboBox comboBox_L172;
        private ComboBox comboBox_L182;
        private ComboBox comboBox_L192;
        private Label label_S230;
        private Label label_S170;
        private Label label_S220;
        private Label label_S180;
        private Label label_S210;
        private Label label_S190;
        private Label label_S200;
        private ComboBox comboBox_S232;
        private ComboBox comboBox_S222;
        private ComboBox comboBox_S212;
        private ComboBox comboBox_S202;
        private ComboBox comboBox_S192;
        private ComboBox comboBox_S182;
        private ComboBox comboBox_S172;
        private Label label_S231;
        private Label label_S221;
        private Label label_S211;
        private Label label_S201;
        private Label label_S191;
        private Label label_S171;
        private Label label_S181;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private TabPage tabPage_Import;
        private CheckBox checkBox_Offset;
        private Button button_CreateSWMM;
        private GroupBox groupBox_shp;
        private CheckBox checkBox_SubC;
        private CheckBox checkBox_Links;
        private CheckBox checkBox_Nodes;
        private Label label_InfiltOptiona;
        private ComboBox comboBox_InfiltOption;
        private GroupBox group_export;
        private CheckBox checkBox_SWMM;
        /// <summary>
        /// These four boxes show the same folder list; each keeps its own selection, which
        /// updateComboBox_Path saves before clearing and restores after refilling.
        /// </summary>
        private ComboBox comboBox_InpPath;
        private ComboBox comboBox_ShpNodesPath;
        private ComboBox comboBox_ShpLinksPath;
        private ComboBox comboBox_ShpSubCPath;
        private GroupBox groupBox_Export;
        private GroupBox groupBox_Import;
        private Label label_SWMMversion_Imp;
        private ComboBox comboBox_SWMMversion_Imp;
        private CheckBox checkBox_createSq;
        private CheckBox checkBox_DuplNodes;
        private Label label_N161;
        private Label label_N160;
        private ComboBox comboBox_N162;
        private CheckBox checkBox_rptFile;
        private Label label_L240;
        private Label label_L200;
        private Label label_L210;
        private Label label_L220;
        private Label label_L230;
        private Label label_L201;
        private Label label_L211;
        private Label label_L221;
        private Label label_L231;
        private Label label_L241;
        private ComboBox comboBox_L202;
        private ComboBox comboBox_L222;
        private ComboBox comboBox_L212;
        private ComboBox comboBox_L232;
        private ComboBox comboBox_L242;
        private IContainer components = null;

        public FormSWMM5toSHP(string[] args)
        {
            InitializeComponent();
            // Held true for the whole setup, including any command-line export, and lowered only
            // as the last step.
            _okChanging = true;
            _logfile = new Log();
            _currentRegistration = new Registration("SWMM5toSHP");
            // Six folder slots: slot 0 gets the executable's folder and slot 5 the toolbox folder;
            // the open button later stores the chosen input folder in slot 1.
            _currentRegistration.FilePath = new string[6];
            _currentRegistration.FilePath[0] = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            _currentRegistration.FilePath[5] = Registration.GetGartenixToolboxPath();
            // Needs FilePath[5] already set, since the toolbox folder is passed to the tracker.
            _usageTracking = new UsageTracking(_currentRegistration.MacAddress, _currentRegistration.ToolName[0], _currentRegistration.FilePath[5]);
            _currentRegistration.VerifyCodeInFile();
            // Index 0 picks the first infiltration option so the box is never blank.
            comboBox_InfiltOption.SelectedIndex = 0;
            _pathList = new FilePathList();
            // op -1 matches none of the four box cases, so a box takes the toolbox folder only if
            // its file name box is empty, and otherwise keeps its selection.
            updateComboBox_Path(_currentRegistration.FilePath[5], -1);

            comboBox_SWMMversion_Imp.SelectedIndex = 0;

            // Check command line arguments
            string strAux = "";
            // strAux joins the arguments with spaces and is used only in the error message below.
            foreach (string s in args) { strAux += " " + s; }
            if (args.Length > 0)
            {
                bool done = false;
                string sPath = "";
                // One argument is read as a full path to an existing file and split into folder
                // and file name.
                if (args.Length == 1 && File.Exists(args[0]))
                {
                    sPath = Path.GetDirectoryName(args[0]);
                    textBox_InpName.Text = Path.GetFileName(args[0]);
                    done = true;
                }
                else if (args.Length == 2 && File.Exists(Path.Combine(args[0], args[1])))
                {
                    sPath = args[0];
                    textBox_InpName.Text = args[1];
                    done = true;
                }
                if (done)
                {
                    checkBox_SWMM.Enabled = true;
                    // The handler is called directly with null sender and arguments, the same way
                    // the open button calls it.
                    checkBox_SWMM_CheckedChanged(null, null);
                    // op 0 selects sPath in the input box, which button_CreateShape_Click reads
                    // through SelectedIndex.
                    updateComboBox_Path(sPath, 0);
                    // The model object is made here as the open button makes it for a chosen file.
                    inpFile = new SWMM5INP(" ");
                    // The guessed version goes onto the model only; swmmVersion and the import
                    // version box are left as they were, and Msg is not used.
                    inpFile.sVersion = inpFile.GuessVersion(sPath, textBox_InpName.Text, out string Msg);
                    // Runs the full export right away, inside the constructor, before the form is
                    // shown.
                    button_CreateShape_Click(null, null);
                }
                else MessageBox.Show("Command line arguments detected but seems to be invalid." + Environment.NewLine +
                        "Usage: SWMM5toSHP.exe <Path and file name>" + Environment.NewLine +
                        args.Length.ToString("0") + " arguments entered to the function:" + Environment.NewLine + strAux.Trim(),
                        "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Attached whenever any argument is given, whether the arguments were valid or
                // not.
                Shown += new System.EventHandler(this.FormSWMM5toSHP_CloseOnStart);
            }

            _okChanging = false;
        }

        /// <summary>
        /// Selects the first item of the import version box whose trimmed text equals sV ignoring
        /// case, and returns whether one matched. With no match the current selection is left alone
        /// and false comes back; for example " 5.1 " would match an item "5.1".
        /// </summary>
        private bool setSWMM5Version(string sV)
        {
            bool done = false;
            for (int i = 0; i < comboBox_SWMMversion_Imp.Items.Count; i++)
            {
                string sVi = comboBox_SWMMversion_Imp.Items[i].ToString().Trim();
                if (sV.Trim().Equals(sVi, StringComparison.OrdinalIgnoreCase))
                {
                    comboBox_SWMMversion_Imp.SelectedIndex = i;
                    // Setting i to Count ends the loop after the first match.
                    i = comboBox_SWMMversion_Imp.Items.Count;
                    done = true;
                }
            }
            return done;
        }

        /// <summary>
        /// Adds filePath to the shared folder list and refills all four path boxes from it. op
        /// chooses which box is pointed at filePath: 0 input, 1 nodes, 2 links, 3 subcatchments.
        /// Any other box also takes filePath if its file name box is empty, and otherwise keeps the
        /// folder it showed. For example, with op 2 and a nodes name already set, the links box
        /// selects filePath while the nodes box reselects its old folder.
        /// </summary>
        private void updateComboBox_Path(string filePath, int op)
        {
            string[] filePaths = _pathList.updatePathList(filePath);
            if (filePaths.Length > 0)
            {
                // Each block saves the folder text in aux before Items.Clear, because clearing
                // drops the selection.
                string aux = "";
                // InpPath
                if ((op == 0) || (textBox_InpName.Text.Length == 0)) aux = filePath;
                else if (comboBox_InpPath.SelectedIndex == -1) aux = "";
                else aux = comboBox_InpPath.Items[comboBox_InpPath.SelectedIndex].ToString();
                comboBox_InpPath.Items.Clear();
                comboBox_InpPath.Items.AddRange(filePaths);
                // The dropdown width changes only when the list reports a positive width.
                if (_pathList.maxWidth > 0) comboBox_InpPath.DropDownWidth = _pathList.maxWidth;
                comboBox_InpPath.SelectedIndex = _pathList.GetIndex(aux);

                // ShpNodesPath
                if ((op == 1) || (textBox_ShpNodesName.Text.Length == 0)) aux = filePath;
                else if (comboBox_ShpNodesPath.SelectedIndex == -1) aux = "";
                else aux = comboBox_ShpNodesPath.Items[comboBox_ShpNodesPath.SelectedIndex].ToString();
                comboBox_ShpNodesPath.Items.Clear();
                comboBox_ShpNodesPath.Items.AddRange(filePaths);
                if (_pathList.maxWidth > 0) comboBox_ShpNodesPath.DropDownWidth = _pathList.maxWidth;
                comboBox_ShpNodesPath.SelectedIndex = _pathList.GetIndex(aux);

                // ShpLinksPath
                if ((op == 2) || (textBox_ShpLinksName.Text.Length == 0)) aux = filePath;
                else if (comboBox_ShpLinksPath.SelectedIndex == -1) aux = "";
                else aux = comboBox_ShpLinksPath.Items[comboBox_ShpLinksPath.SelectedIndex].ToString();
                comboBox_ShpLinksPath.Items.Clear();
                comboBox_ShpLinksPath.Items.AddRange(filePaths);
                if (_pathList.maxWidth > 0) comboBox_ShpLinksPath.DropDownWidth = _pathList.maxWidth;
                comboBox_ShpLinksPath.SelectedIndex = _pathList.GetIndex(aux);

                // ShpSubCPath
                if ((op == 3) || (textBox_ShpSubCName.Text.Length == 0)) aux = filePath;
                else if (comboBox_ShpSubCPath.SelectedIndex == -1) aux = "";
                else aux = comboBox_ShpSubCPath.Items[comboBox_ShpSubCPath.SelectedIndex].ToString();
                comboBox_ShpSubCPath.Items.Clear();
                comboBox_ShpSubCPath.Items.AddRange(filePaths);
                if (_pathList.maxWidth > 0) comboBox_ShpSubCPath.DropDownWidth = _pathList.maxWidth;
                comboBox_ShpSubCPath.SelectedIndex = _pathList.GetIndex(aux);
            }
            else
            {
                // An empty folder list leaves all four boxes with no items.
                comboBox_InpPath.Items.Clear();
                comboBox_ShpNodesPath.Items.Clear();
                comboBox_ShpLinksPath.Items.Clear();
                comboBox_ShpSubCPath.Items.Clear();
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The code is verified again before the modal about box shows the registration.
            _currentRegistration.VerifyCodeInFile();
            FormAbout AboutBox = new FormAbout(_currentRegistration, "Tool to Convert between SWMM5 and Shape Files");
            AboutBox.ShowDialog();
        }


        #region Export
        /// <summary>
        /// Lets the user pick an input file, stores its folder and name, starts a log beside it and
        /// builds a new model whose guessed version must be non-empty and also listed in the import
        /// version box. If either test fails, the name box is cleared. Export is enabled only if
        /// the selected folder plus name is an existing file.
        /// </summary>
        private void button_InpFile_Click(object sender, EventArgs e)
        {
            _okChanging = true;
            // The dialog starts in the folder selected in the input box, or otherwise the toolbox
            // folder if one is known.
            if ((comboBox_InpPath.SelectedIndex >= 0) && (comboBox_InpPath.Items.Count > 0))
            {
                openFileDialog_InpFile.InitialDirectory = comboBox_InpPath.Items[comboBox_InpPath.SelectedIndex].ToString();
            }
            else if (_currentRegistration.FilePath[5] != null)
            {
                openFileDialog_InpFile.InitialDirectory = _currentRegistration.FilePath[5];
            }
            // With no name yet, the dialog opens on the "*.inp" pattern.
            openFileDialog_InpFile.FileName = (textBox_InpName.Text.Length > 0) ? textBox_InpName.Text : "*.inp";
            toolStripStatusLabel1.Text = "Opening file ...";
            _logfile.WriteLine("Opening " + groupBox_Inp.Text + " ...");

            openFileDialog_InpFile.Title = this.groupBox_Inp.Text;
            openFileDialog_InpFile.DefaultExt = ".inp";
            openFileDialog_InpFile.Filter = "Inp files|*.inp|All files|*.*";
            // Any result other than Cancel is taken as a chosen file.
            if (openFileDialog_InpFile.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                this.textBox_InpName.Text = Path.GetFileName(openFileDialog_InpFile.FileName);
                string auxPath = Path.GetDirectoryName(openFileDialog_InpFile.FileName);
                _currentRegistration.FilePath[1] = auxPath;
                // op 0 makes the input box select the folder just chosen, which the check at the
                // end then combines with the file name.
                updateComboBox_Path(auxPath, 0);
                // The log is opened in the input file's folder and named after it, so each opened
                // file starts its own log.
                _logfile.Open(auxPath, textBox_InpName.Text, "Log file created by SWMM5toSHP.exe");
                _logfile.WriteLine("Opening inp file ...");
                _logfile.WriteLine("File name: " + textBox_InpName.Text);
                _logfile.WriteLine("File path: " + auxPath);
                // A new model replaces the previous one even if this file is later rejected.
                inpFile = new SWMM5INP(" ");
                string Msg;
                swmmVersion = inpFile.GuessVersion(auxPath, textBox_InpName.Text, out Msg);
                inpFile.sVersion = swmmVersion;
                if (swmmVersion.Length > 0)
                {
                    // A version counts only if the import version box lists it; otherwise the file
                    // is refused like an unrecognised one.
                    if (setSWMM5Version(swmmVersion))
                    {
                        checkBox_SWMM.Enabled = true;
                        checkBox_SWMM_CheckedChanged(null, null);
                        this.toolStripStatusLabel1.Text = "";
                        if (Msg.Length > 0) _logfile.WriteLine(Msg);
                    }
                    else
                    {
                        // Clearing the name makes the check at the end test a bare folder, which
                        // disables the export button.
                        textBox_InpName.Text = "";
                        Msg = "SWMM5 version in file not recognized.";
                        _logfile.WriteLine(Msg);
                        this.toolStripStatusLabel1.Text = Msg;
                    }
                }
                else
                {
                    textBox_InpName.Text = "";
                    Msg = "File not recognized as a SWMM5 file.";
                    _logfile.WriteLine(Msg);
                    this.toolStripStatusLabel1.Text = Msg;
                }
            }
            else
            {
                _logfile.WriteLine("Canceled. Input " + groupBox_Inp.Text + " not read.");
                // On cancel, the SWMM check box stays usable only if a file name was already there
                // from before.
                checkBox_SWMM.Enabled = (textBox_InpName.Text.Length > 0);
                this.toolStripStatusLabel1.Text = "";
            }
            // With no folder selected in the input path box the export stays disabled.
            button_CreateShape.Enabled = comboBox_InpPath.SelectedIndex >= 0 && File.Exists(Path.Combine(
                    comboBox_InpPath.Items[comboBox_InpPath.SelectedIndex].ToString(), textBox_InpName.Text));
            // Lowered only after the export button's state is settled.
            _okChanging = false;
        }

        /// <summary>
        /// Each edit reparses both offsets. If CheckOffsets writes "0" back into a bad box, this
        /// handler runs again on "0", which parses, so only the outer call shows the error box.
        /// </summary>
        private void textBox_OffsetX_TextChanged(object sender, EventArgs e)
            { CheckOffsets(); }
        private void textBox_OffsetY_TextChanged(object sender, EventArgs e)
            { CheckOffsets(); }

        /// <summary>
        /// Runs the export for the selected folder and input name: log, optional report file, then
        /// nodes, links and subcatchments in that order. Each part that is created gets its name
        /// and folder copied into the matching import box. It assumes a folder is selected in the
        /// input box, as the open button's enable rule and the command-line path arrange.
        /// </summary>
        private void button_CreateShape_Click(object sender, EventArgs e)
        {
            toolStripProgressBar1.Value = 0;
            toolStripStatusLabel1.Text = "";
            // Nothing happens if an offset fails to parse; CheckOffsets has already shown the
            // message and reset the box.
            if (CheckOffsets())
            {
                // Input file stuff
                string auxPath = comboBox_InpPath.Items[comboBox_InpPath.SelectedIndex].ToString();
                string fullFile = Path.Combine(auxPath, textBox_InpName.Text);
                if (File.Exists(fullFile))
                {
                    // The tabs are locked during the export and unlocked after the log is closed
                    // below.
                    tabControl1.Enabled = false;
                    _logfile.Open(auxPath, textBox_InpName.Text, "Log file created by SWMM5toSHP.exe");
                    // Error text already gathered on the model is logged and then cleared, so
                    // later writes of ErrorMsg carry only new messages.
                    _logfile.WriteLine(inpFile.ErrorMsg);
                    inpFile.ErrorMsg = "";
                    // The report check box stays ticked only if it was ticked and a ".rpt" file
                    // with the input's base name exists in inpFile.sPath; otherwise it is unticked
                    // here.
                    this.checkBox_rptFile.Checked = File.Exists(Path.Combine(inpFile.sPath, Path.GetFileNameWithoutExtension(inpFile.sFileName) + ".rpt")) && this.checkBox_rptFile.Checked;
                    // rptFile stays null when no report is used, and that null is passed on to
                    // every create method.
                    SWMM5RPT rptFile = null;
                    if (this.checkBox_rptFile.Checked)
                    {
                        rptFile = new SWMM5RPT();
                        rptFile.sPath = auxPath;
                        rptFile.sFileName = Path.GetFileNameWithoutExtension(inpFile.sFileName) + ".rpt";
                        rptFile.ParseRptTables();
                        _logfile.WriteLine("SWMM5 file " + inpFile.sPath + "\\" + rptFile.sFileName + " read.");
                    }
                    // Shape files are written only if the model reports its file as read;
                    // otherwise only the failure message is logged.
                    if (inpFile.fileRead == true)
                    {
                        _logfile.WriteLine("SWMM5 file " + inpFile.sPath + "\\" + inpFile.sFileName + " read.");
                        _logfile.WriteLine(inpFile.reportTableRows());
                        // Missing coordinates are checked with the create-squares flag, and any
                        // message from this is logged and cleared next.
                        inpFile.CheckMissingCoordinates(this.checkBox_createSq.Checked);
                        _logfile.WriteLine(inpFile.ErrorMsg);
                        inpFile.ErrorMsg = "";
                        int nCreatedFiles = 0;
                        // Raised while the import boxes and check boxes below are filled from
                        // code.
                        _okChanging = true;
                        // Create files
                        string auxFile = Path.GetFileNameWithoutExtension(inpFile.sFileName) + "_Nodes";
                        // On success the nodes name box gets "<base>_Nodes.shp", op 1 points the
                        // nodes path box at the input folder, and the nodes combo boxes are
                        // filled.
                        bool created = create_NodesShapeFile(inpFile, auxFile, rptFile);
                        if (created)
                        {
                            textBox_ShpNodesName.Text = auxFile + ".shp";
                            updateComboBox_Path(auxPath, 1);
                            PopulateComboBoxesNodes();
                            checkBox_Nodes.Checked = true;
                            nCreatedFiles += 1;
                        }
                        // Progress moves in thirds by integer division; with Maximum 100 it shows
                        // 33, then 66, then 100.
                        toolStripProgressBar1.Value = toolStripProgressBar1.Maximum / 3;
                        auxFile = Path.GetFileNameWithoutExtension(inpFile.sFileName) + "_Links";
                        // The link step returns a count instead of a flag, and the whole count is
                        // added to the total.
                        int nLinks = create_LinksShapeFile(inpFile, auxFile, rptFile);
                        if (nLinks > 0)
                        {
                            textBox_ShpLinksName.Text = auxFile + ".shp";
                            updateComboBox_Path(auxPath, 2);
                            PopulateComboBoxesLinks();
                            checkBox_Links.Checked = true;
                            nCreatedFiles += nLinks;
                        }
                        toolStripProgressBar1.Value = toolStripProgressBar1.Maximum * 2 / 3;
                        auxFile = Path.GetFileNameWithoutExtension(inpFile.sFileName) + "_SubCatchments";
                        // created is reused for the subcatchment result, in the same way as the
                        // nodes step.
                        created = create_SubCatchmentsShapeFile(inpFile, auxFile, rptFile);
                        if (created)
                        {
                            textBox_ShpSubCName.Text = auxFile + ".shp";
                            updateComboBox_Path(auxPath, 3);
                            PopulateComboBoxesSubC();
                            checkBox_SubC.Checked = true;
                            nCreatedFiles += 1;
                        }
                        toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                        checkBox_SWMM.Checked = true;
                        _okChanging = false;

                        // The denominator is the larger of the count and 3. For example, 1 node
                        // file, 2 link files and 1 subcatchment file give "4/4", while nodes alone
                        // give "1/3".
                        string strAux1 = nCreatedFiles.ToString("0") + "/" +
                            ((nCreatedFiles > 3) ? nCreatedFiles : 3).ToString() +
                            " shape files created.";
                        toolStripStatusLabel1.Text = strAux1;
                        // The execution counter goes up only when the model was read and the shape
                        // step ran.
                        _usageTracking.nExecutions++;
                    }
                    else
                    {
                        string strAux1 = "Shape files not created.";
                        _logfile.WriteLine(strAux1);
                        toolStripStatusLabel1.Text = strAux1;
                        toolStripProgressBar1.Value = 0;
                    }
                    // The log is closed on both branches before the tabs are unlocked.
                    _logfile.Close(true);
                    tabControl1.Enabled = true;
                }
                else
                {
                    toolStripStatusLabel1.Text = "SWMM file does not exist.";
                }
            }
        }

        /// <summary>
        /// Parses both offset boxes with the invariant culture, so the decimal point must be a dot;
        /// with the default number styles "1,5" reads as 15. Each box is parsed on its own, and a
        /// box that fails (empty or non-numeric) is set to "0" with its offset at 0.0. If either
        /// fails, one error box appears and false is returned.
        /// </summary>
        private bool CheckOffsets()
        {
            bool done = true;
            try { offsetX = double.Parse(textBox_OffsetX.Text, CultureInfo.InvariantCulture); }
            catch
            {
                offsetX = 0.0;
                textBox_OffsetX.Text = "0";
                done = false;
            }
            try { offsetY = double.Parse(textBox_OffsetY.Text, CultureInfo.InvariantCulture); }
            catch
            {
                offsetY = 0.0;
                textBox_OffsetY.Text = "0";
                done = false;
            }
            if (!done)
            {
                MessageBox.Show("Problem to parse the offset values" + Environment.NewLine +
                    "Please fixed the offset value(s) and try again.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The offset check box is usable only when at least one offset is non-zero, so two
            // failed boxes, now both 0, disable it.
            checkBox_Offset.Enabled = (offsetX != 0.0) || (offsetY != 0.0);
            return done;
        }
        #endregion
    }
}
