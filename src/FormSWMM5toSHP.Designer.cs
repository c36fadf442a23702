namespace EvnoMex
{
    public partial class FormSWMM5toSHP : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new
               System.ComponentModel.ComponentResourceManager(typeof(FormSWMM5toSHP));
            this.button_CreateShape = new System.Windows.Forms.Button();
            this.groupBox_Inp = new System.Windows.Forms.GroupBox();
            this.comboBox_InpPath = new System.Windows.Forms.ComboBox();
            this.label_InpPath = new System.Windows.Forms.Label();
            this.textBox_InpName = new System.Windows.Forms.TextBox();
            this.button_InpFile = new System.Windows.Forms.Button();
            this.label_InpName = new System.Windows.Forms.Label();
            this.textBox_OffsetY = new System.Windows.Forms.TextBox();
            this.textBox_OffsetX = new System.Windows.Forms.TextBox();
            this.label_OffsetY = new System.Windows.Forms.Label();
            this.label_OffsetX = new System.Windows.Forms.Label();
            this.openFileDialog_InpFile = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Export = new System.Windows.Forms.TabPage();
            this.groupBox_Export = new System.Windows.Forms.GroupBox();
            this.checkBox_rptFile = new System.Windows.Forms.CheckBox();
            this.checkBox_createSq = new System.Windows.Forms.CheckBox();
            this.tabPage_Import = new System.Windows.Forms.TabPage();
            this.groupBox_Import = new System.Windows.Forms.GroupBox();
            this.checkBox_DuplNodes = new System.Windows.Forms.CheckBox();
            this.comboBox_InfiltOption = new System.Windows.Forms.ComboBox();
            this.label_SWMMversion_Imp = new System.Windows.Forms.Label();
            this.label_InfiltOptiona = new System.Windows.Forms.Label();
            this.comboBox_SWMMversion_Imp = new System.Windows.Forms.ComboBox();
            this.group_export = new System.Windows.Forms.GroupBox();
            this.checkBox_SWMM = new System.Windows.Forms.CheckBox();
            this.checkBox_Offset = new System.Windows.Forms.CheckBox();
            this.button_CreateSWMM = new System.Windows.Forms.Button();
            this.groupBox_shp = new System.Windows.Forms.GroupBox();
            this.checkBox_SubC = new System.Windows.Forms.CheckBox();
            this.checkBox_Links = new System.Windows.Forms.CheckBox();
            this.checkBox_Nodes = new System.Windows.Forms.CheckBox();
            this.tabPage_ImportNodes = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_N = new System.Windows.Forms.TableLayoutPanel();
            this.label_N30 = new System.Windows.Forms.Label();
            this.comboBox_N142 = new System.Windows.Forms.ComboBox();
            this.label_N40 = new System.Windows.Forms.Label();
            this.comboBox_N132 = new System.Windows.Forms.ComboBox();
            this.comboBox_N122 = new System.Windows.Forms.ComboBox();
            this.comboBox_N112 = new System.Windows.Forms.ComboBox();
            this.label_N41 = new System.Windows.Forms.Label();
            this.comboBox_N102 = new System.Windows.Forms.ComboBox();
            this.label_N31a = new System.Windows.Forms.Label();
            this.comboBox_N92 = new System.Windows.Forms.ComboBox();
            this.comboBox_N82 = new System.Windows.Forms.ComboBox();
            this.comboBox_N72 = new System.Windows.Forms.ComboBox();
            this.comboBox_N62 = new System.Windows.Forms.ComboBox();
            this.comboBox_N52 = new System.Windows.Forms.ComboBox();
            this.comboBox_N42 = new System.Windows.Forms.ComboBox();
            this.comboBox_N32 = new System.Windows.Forms.ComboBox();
            this.comboBox_N22 = new System.Windows.Forms.ComboBox();
            this.label_N21 = new System.Windows.Forms.Label();
            this.label_N11 = new System.Windows.Forms.Label();
            this.label_N01 = new System.Windows.Forms.Label();
            this.label_N00 = new System.Windows.Forms.Label();
            this.comboBox_N12 = new System.Windows.Forms.ComboBox();
            this.label_N02 = new System.Windows.Forms.Label();
            this.comboBox_N152 = new System.Windows.Forms.ComboBox();
            this.label_N151 = new System.Windows.Forms.Label();
            this.label_N140 = new System.Windows.Forms.Label();
            this.label_N141 = new System.Windows.Forms.Label();
            this.label_N130 = new System.Windows.Forms.Label();
            this.label_N131 = new System.Windows.Forms.Label();
            this.label_N120 = new System.Windows.Forms.Label();
            this.label_N121 = new System.Windows.Forms.Label();
            this.label_N110 = new System.Windows.Forms.Label();
            this.label_N111 = new System.Windows.Forms.Label();
            this.label_N100 = new System.Windows.Forms.Label();
            this.label_N101 = new System.Windows.Forms.Label();
            this.label_N90 = new System.Windows.Forms.Label();
            this.label_N91 = new System.Windows.Forms.Label();
            this.label_N80 = new System.Windows.Forms.Label();
            this.label_N81 = new System.Windows.Forms.Label();
            this.label_N70 = new System.Windows.Forms.Label();
            this.label_N71 = new System.Windows.Forms.Label();
            this.label_N60 = new System.Windows.Forms.Label();
            this.label_N61 = new System.Windows.Forms.Label();
            this.label_N50 = new System.Windows.Forms.Label();
            this.label_N51 = new System.Windows.Forms.Label();
            this.label_N10 = new System.Windows.Forms.Label();
            this.label_N20 = new System.Windows.Forms.Label();
            this.label_N150 = new System.Windows.Forms.Label();
            this.label_N160 = new System.Windows.Forms.Label();
            this.label_N161 = new System.Windows.Forms.Label();
            this.comboBox_N162 = new System.Windows.Forms.ComboBox();
            this.groupBox_ShpNodes = new System.Windows.Forms.GroupBox();
            this.comboBox_ShpNodesPath = new System.Windows.Forms.ComboBox();
            this.label_ShpNodesPath = new System.Windows.Forms.Label();
            this.textBox_ShpNodesName = new System.Windows.Forms.TextBox();
            this.button_ShpNodesFile = new System.Windows.Forms.Button();
            this.label_ShpNodesName = new System.Windows.Forms.Label();
            this.tabPage_ImportLinks = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_L = new System.Windows.Forms.TableLayoutPanel();
            this.label_L240 = new System.Windows.Forms.Label();
            this.comboBox_L162 = new System.Windows.Forms.ComboBox();
            this.label_L30 = new System.Windows.Forms.Label();
            this.comboBox_L142 = new System.Windows.Forms.ComboBox();
            this.label_L40 = new System.Windows.Forms.Label();
            this.comboBox_L132 = new System.Windows.Forms.ComboBox();
            this.label_L10 = new System.Windows.Forms.Label();
            this.comboBox_L122 = new System.Windows.Forms.ComboBox();
            this.comboBox_L112 = new System.Windows.Forms.ComboBox();
            this.label_L41 = new System.Windows.Forms.Label();
            this.comboBox_L102 = new System.Windows.Forms.ComboBox();
            this.label_L31 = new System.Windows.Forms.Label();
            this.comboBox_L92 = new System.Windows.Forms.ComboBox();
            this.comboBox_L82 = new System.Windows.Forms.ComboBox();
            this.comboBox_L72 = new System.Windows.Forms.ComboBox();
            this.comboBox_L62 = new System.Windows.Forms.ComboBox();
            this.comboBox_L52 = new System.Windows.Forms.ComboBox();
            this.comboBox_L42 = new System.Windows.Forms.ComboBox();
            this.comboBox_L32 = new System.Windows.Forms.ComboBox();
            this.comboBox_L22 = new System.Windows.Forms.ComboBox();
            this.label_L21 = new System.Windows.Forms.Label();
            this.label_L11 = new System.Windows.Forms.Label();
            this.label_L01 = new System.Windows.Forms.Label();
            this.label_L00 = new System.Windows.Forms.Label();
            this.comboBox_L12 = new System.Windows.Forms.ComboBox();
            this.label_L02 = new System.Windows.Forms.Label();
            this.comboBox_L152 = new System.Windows.Forms.ComboBox();
            this.label_L160 = new System.Windows.Forms.Label();
            this.label_L161 = new System.Windows.Forms.Label();
            this.label_L150 = new System.Windows.Forms.Label();
            this.label_L151 = new System.Windows.Forms.Label();
            this.label_L140 = new System.Windows.Forms.Label();
            this.label_L141 = new System.Windows.Forms.Label();
            this.label_L130 = new System.Windows.Forms.Label();
            this.label_L131 = new System.Windows.Forms.Label();
            this.label_L120 = new System.Windows.Forms.Label();
            this.label_L121 = new System.Windows.Forms.Label();
            this.label_L110 = new System.Windows.Forms.Label();
            this.label_L111 = new System.Windows.Forms.Label();
            this.label_L100 = new System.Windows.Forms.Label();
            this.label_L101 = new System.Windows.Forms.Label();
            this.label_L90 = new System.Windows.Forms.Label();
            this.label_L91 = new System.Windows.Forms.Label();
            this.label_L80 = new System.Windows.Forms.Label();
            this.label_L81 = new System.Windows.Forms.Label();
            this.label_L70 = new System.Windows.Forms.Label();
            this.label_L71 = new System.Windows.Forms.Label();
            this.label_L60 = new System.Windows.Forms.Label();
            this.label_L61 = new System.Windows.Forms.Label();
            this.label_L50 = new System.Windows.Forms.Label();
            this.label_L51 = new System.Windows.Forms.Label();
            this.label_L170 = new System.Windows.Forms.Label();
            this.label_L180 = new System.Windows.Forms.Label();
            this.label_L181 = new System.Windows.Forms.Label();
            this.label_L190 = new System.Windows.Forms.Label();
            this.label_L171 = new System.Windows.Forms.Label();
            this.label_L191 = new System.Windows.Forms.Label();
            this.comboBox_L172 = new System.Windows.Forms.ComboBox();
            this.comboBox_L182 = new System.Windows.Forms.ComboBox();
            this.comboBox_L192 = new System.Windows.Forms.ComboBox();
            this.label_L20 = new System.Windows.Forms.Label();
            this.label_L200 = new System.Windows.Forms.Label();
            this.label_L210 = new System.Windows.Forms.Label();
            this.label_L220 = new System.Windows.Forms.Label();
            this.label_L230 = new System.Windows.Forms.Label();
            this.label_L201 = new System.Windows.Forms.Label();
            this.label_L211 = new System.Windows.Forms.Label();
            this.label_L221 = new System.Windows.Forms.Label();
            this.label_L231 = new System.Windows.Forms.Label();
            this.label_L241 = new System.Windows.Forms.Label();
            this.comboBox_L202 = new System.Windows.Forms.ComboBox();
            this.comboBox_L222 = new System.Windows.Forms.ComboBox();
            this.comboBox_L212 = new System.Windows.Forms.ComboBox();
            this.comboBox_L232 = new System.Windows.Forms.ComboBox();
            this.comboBox_L242 = new System.Windows.Forms.ComboBox();
            this.groupBox_ShpLinks = new System.Windows.Forms.GroupBox();
            this.comboBox_ShpLinksPath = new System.Windows.Forms.ComboBox();
            this.label_ShpLinksPath = new System.Windows.Forms.Label();
            this.textBox_ShpLinksName = new System.Windows.Forms.TextBox();
            this.button_ShpLinksFile = new System.Windows.Forms.Button();
            this.label_ShpLinksName = new System.Windows.Forms.Label();
            this.tabPage_ImportSubC = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_S = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_S232 = new System.Windows.Forms.ComboBox();
            this.comboBox_S222 = new System.Windows.Forms.ComboBox();
            this.comboBox_S212 = new System.Windows.Forms.ComboBox();
            this.comboBox_S202 = new System.Windows.Forms.ComboBox();
            this.comboBox_S192 = new System.Windows.Forms.ComboBox();
            this.comboBox_S182 = new System.Windows.Forms.ComboBox();
            this.comboBox_S172 = new System.Windows.Forms.ComboBox();
            this.label_S231 = new System.Windows.Forms.Label();
            this.label_S221 = new System.Windows.Forms.Label();
            this.label_S211 = new System.Windows.Forms.Label();
            this.label_S201 = new System.Windows.Forms.Label();
            this.label_S191 = new System.Windows.Forms.Label();
            this.label_S171 = new System.Windows.Forms.Label();
            this.label_S230 = new System.Windows.Forms.Label();
            this.label_S170 = new System.Windows.Forms.Label();
            this.label_S220 = new System.Windows.Forms.Label();
            this.comboBox_S162 = new System.Windows.Forms.ComboBox();
            this.label_S180 = new System.Windows.Forms.Label();
            this.label_S30 = new System.Windows.Forms.Label();
            this.comboBox_S142 = new System.Windows.Forms.ComboBox();
            this.label_S210 = new System.Windows.Forms.Label();
            this.label_S190 = new System.Windows.Forms.Label();
            this.label_S200 = new System.Windows.Forms.Label();
            this.label_S40 = new System.Windows.Forms.Label();
            this.comboBox_S132 = new System.Windows.Forms.ComboBox();
            this.comboBox_S122 = new System.Windows.Forms.ComboBox();
            this.comboBox_S112 = new System.Windows.Forms.ComboBox();
            this.label_S41 = new System.Windows.Forms.Label();
            this.comboBox_S102 = new System.Windows.Forms.ComboBox();
            this.label_S31 = new System.Windows.Forms.Label();
            this.comboBox_S92 = new System.Windows.Forms.ComboBox();
            this.comboBox_S82 = new System.Windows.Forms.ComboBox();
            this.comboBox_S72 = new System.Windows.Forms.ComboBox();
            this.comboBox_S62 = new System.Windows.Forms.ComboBox();
            this.comboBox_S52 = new System.Windows.Forms.ComboBox();
            this.comboBox_S42 = new System.Windows.Forms.ComboBox();
            this.comboBox_S32 = new System.Windows.Forms.ComboBox();
            this.comboBox_S22 = new System.Windows.Forms.ComboBox();
            this.label_S21 = new System.Windows.Forms.Label();
            this.label_S20 = new System.Windows.Forms.Label();
            this.label_S11 = new System.Windows.Forms.Label();
            this.label_S01 = new System.Windows.Forms.Label();
            this.label_S00 = new System.Windows.Forms.Label();
            this.comboBox_S12 = new System.Windows.Forms.ComboBox();
            this.label_S02 = new System.Windows.Forms.Label();
            this.label_S10 = new System.Windows.Forms.Label();
            this.comboBox_S152 = new System.Windows.Forms.ComboBox();
            this.label_S160 = new System.Windows.Forms.Label();
            this.label_S161 = new System.Windows.Forms.Label();
            this.label_S150 = new System.Windows.Forms.Label();
            this.label_S151 = new System.Windows.Forms.Label();
            this.label_S140 = new System.Windows.Forms.Label();
            this.label_S141 = new System.Windows.Forms.Label();
            this.label_S130 = new System.Windows.Forms.Label();
            this.label_S131 = new System.Windows.Forms.Label();
            this.label_S120 = new System.Windows.Forms.Label();
            this.label_S121 = new System.Windows.Forms.Label();
            this.label_S110 = new System.Windows.Forms.Label();
            this.label_S111 = new System.Windows.Forms.Label();
            this.label_S100 = new System.Windows.Forms.Label();
            this.label_S101 = new System.Windows.Forms.Label();
            this.label_S90 = new System.Windows.Forms.Label();
            this.label_S91 = new System.Windows.Forms.Label();
            this.label_S80 = new System.Windows.Forms.Label();
            this.label_S81 = new System.Windows.Forms.Label();
            this.label_S70 = new System.Windows.Forms.Label();
            this.label_S71 = new System.Windows.Forms.Label();
            this.label_S60 = new System.Windows.Forms.Label();
            this.label_S61 = new System.Windows.Forms.Label();
            this.label_S50 = new System.Windows.Forms.Label();
            this.label_S51 = new System.Windows.Forms.Label();
            this.label_S181 = new System.Windows.Forms.Label();
            this.groupBox_ShpSubC = new System.Windows.Forms.GroupBox();
            this.comboBox_ShpSubCPath = new System.Windows.Forms.ComboBox();
            this.label_ShpSubCPath = new System.Windows.Forms.Label();
            this.textBox_ShpSubCName = new System.Windows.Forms.TextBox();
            this.button_ShpSubCFile = new System.Windows.Forms.Button();
            this.label_ShpSubCName = new System.Windows.Forms.Label();
            this.openFileDialog_ShpFile = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox_Inp.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_Export.SuspendLayout();
            this.groupBox_Export.SuspendLayout();
            this.tabPage_Import.SuspendLayout();
            this.groupBox_Import.SuspendLayout();
            this.group_export.SuspendLayout();
            this.groupBox_shp.SuspendLayout();
            this.tabPage_ImportNodes.SuspendLayout();
            this.tableLayoutPanel_N.SuspendLayout();
            this.groupBox_ShpNodes.SuspendLayout();
            this.tabPage_ImportLinks.SuspendLayout();
            this.tableLayoutPanel_L.SuspendLayout();
            this.groupBox_ShpLinks.SuspendLayout();
            this.tabPage_ImportSubC.SuspendLayout();
            this.tableLayoutPanel_S.SuspendLayout();
            this.groupBox_ShpSubC.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_CreateShape
            // 
            this.button_CreateShape.Enabled = false;
            this.button_CreateShape.Location = new System.Drawing.Point(296, 318);
            this.button_CreateShape.Name = "button_CreateShape";
            this.button_CreateShape.Size = new System.Drawing.Size(72, 37);
            this.button_CreateShape.TabIndex = 3;
            this.button_CreateShape.Text = "Create Shape Files";
            this.button_CreateShape.UseVisualStyleBackColor = true;
            this.button_CreateShape.Click += new System.EventHandler(this.button_CreateShape_Click);
            // 
            // groupBox_Inp
            // 
            this.groupBox_Inp.Controls.Add(this.comboBox_InpPath);
            this.groupBox_Inp.Controls.Add(this.label_InpPath);
            this.groupBox_Inp.Controls.Add(this.textBox_InpName);
            this.groupBox_Inp.Controls.Add(this.button_InpFile);
            this.groupBox_Inp.Controls.Add(this.label_InpName);
            this.groupBox_Inp.Location = new System.Drawing.Point(8, 6);
            this.groupBox_Inp.Name = "groupBox_Inp";
            this.groupBox_Inp.Size = new System.Drawing.Size(360, 78);
            this.groupBox_Inp.TabIndex = 1;
            this.groupBox_Inp.TabStop = false;
            this.groupBox_Inp.Text = "SWMM5 Input File";
            // 
            // comboBox_InpPath
            // 
            this.comboBox_InpPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_InpPath.FormattingEnabled = true;
            this.comboBox_InpPath.Location = new System.Drawing.Point(46, 46);
            this.comboBox_InpPath.MaxDropDownItems = 4;
            this.comboBox_InpPath.Name = "comboBox_InpPath";
            this.comboBox_InpPath.Size = new System.Drawing.Size(308, 21);
            this.comboBox_InpPath.TabIndex = 3;
            this.comboBox_InpPath.SelectedIndexChanged += new System.EventHandler(this.comboBox_InpPath_SelectedIndexChanged);
            // 
            // label_InpPath
            // 
            this.label_InpPath.AutoSize = true;
            this.label_InpPath.Location = new System.Drawing.Point(8, 50);
            this.label_InpPath.Name = "label_InpPath";
            this.label_InpPath.Size = new System.Drawing.Size(32, 13);
            this.label_InpPath.TabIndex = 0;
            this.label_InpPath.Text = "Path:";
            // 
            // textBox_InpName
            // 
            this.textBox_InpName.Location = new System.Drawing.Point(68, 21);
            this.textBox_InpName.Name = "textBox_InpName";
            this.textBox_InpName.ReadOnly = true;
            this.textBox_InpName.Size = new System.Drawing.Size(245, 20);
            this.textBox_InpName.TabIndex = 1;
            // 
            // button_InpFile
            // 
            this.button_InpFile.Location = new System.Drawing.Point(317, 19);
            this.button_InpFile.Name = "button_InpFile";
            this.button_InpFile.Size = new System.Drawing.Size(37, 22);
            this.button_InpFile.TabIndex = 2;
            this.button_InpFile.Text = "...";
            this.button_InpFile.UseVisualStyleBackColor = true;
            this.button_InpFile.Click += new System.EventHandler(this.button_InpFile_Click);
            // 
            // label_InpName
            // 
            this.label_InpName.AutoSize = true;
            this.label_InpName.Location = new System.Drawing.Point(8, 25);
            this.label_InpName.Name = "label_InpName";
            this.label_InpName.Size = new System.Drawing.Size(57, 13);
            this.label_InpName.TabIndex = 0;
            this.label_InpName.Text = "File Name:";
            // 
            // textBox_OffsetY
            // 
            this.textBox_OffsetY.Location = new System.Drawing.Point(242, 23);
            this.textBox_OffsetY.Name = "textBox_OffsetY";
            this.textBox_OffsetY.Size = new System.Drawing.Size(105, 20);
            this.textBox_OffsetY.TabIndex = 2;
            this.textBox_OffsetY.Text = "0";
            this.textBox_OffsetY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_OffsetY.TextChanged += new System.EventHandler(this.textBox_OffsetY_TextChanged);
            // 
            // textBox_OffsetX
            // 
            this.textBox_OffsetX.Location = new System.Drawing.Point(110, 23);
            this.textBox_OffsetX.Name = "textBox_OffsetX";
            this.textBox_OffsetX.Size = new System.Drawing.Size(105, 20);
            this.textBox_OffsetX.TabIndex = 1;
            this.textBox_OffsetX.Text = "0";
            this.textBox_OffsetX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_OffsetX.TextChanged += new System.EventHandler(this.textBox_OffsetX_TextChanged);
            // 
            // label_OffsetY
            // 
            this.label_OffsetY.AutoSize = true;
            this.label_OffsetY.Location = new System.Drawing.Point(224, 27);
            this.label_OffsetY.Name = "label_OffsetY";
            this.label_OffsetY.Size = new System.Drawing.Size(17, 13);
            this.label_OffsetY.TabIndex = 0;
            this.label_OffsetY.Text = "Y:";
            // 
            // label_OffsetX
            // 
            this.label_OffsetX.AutoSize = true;
            this.label_OffsetX.Location = new System.Drawing.Point(8, 27);
            this.label_OffsetX.Name = "label_OffsetX";
            this.label_OffsetX.Size = new System.Drawing.Size(102, 13);
            this.label_OffsetX.TabIndex = 0;
            this.label_OffsetX.Text = "Coordinate Offset X:";
            // 
            // openFileDialog_InpFile
            // 
            this.openFileDialog_InpFile.DefaultExt = "*.inp";
            this.openFileDialog_InpFile.FileName = "*.inp";
            this.openFileDialog_InpFile.Filter = "inp files|*.inp|All files|*.*";
            this.openFileDialog_InpFile.Title = "Input SWMM5 File";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 539);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(392, 22);
            this.statusStrip1.TabIndex = 54;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(16, 17);
            this.toolStripStatusLabel1.Text = "...";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage_Export);
            this.tabControl1.Controls.Add(this.tabPage_Import);
            this.tabControl1.Controls.Add(this.tabPage_ImportNodes);
            this.tabControl1.Controls.Add(this.tabPage_ImportLinks);
            this.tabControl1.Controls.Add(this.tabPage_ImportSubC);
            this.tabControl1.Location = new System.Drawing.Point(8, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(384, 504);
            this.tabControl1.TabIndex = 55;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage_Export
            // 
            this.tabPage_Export.Controls.Add(this.groupBox_Export);
            this.tabPage_Export.Controls.Add(this.groupBox_Inp);
            this.tabPage_Export.Controls.Add(this.button_CreateShape);
            this.tabPage_Export.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Export.Name = "tabPage_Export";
            this.tabPage_Export.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Export.Size = new System.Drawing.Size(376, 478);
            this.tabPage_Export.TabIndex = 0;
            this.tabPage_Export.Text = "Export";
            this.tabPage_Export.UseVisualStyleBackColor = true;
            // 
            // groupBox_Export
            // 
            this.groupBox_Export.Controls.Add(this.checkBox_rptFile);
            this.groupBox_Export.Controls.Add(this.checkBox_createSq);
            this.groupBox_Export.Controls.Add(this.label_OffsetX);
            this.groupBox_Export.Controls.Add(this.label_OffsetY);
            this.groupBox_Export.Controls.Add(this.textBox_OffsetX);
            this.groupBox_Export.Controls.Add(this.textBox_OffsetY);
            this.groupBox_Export.Location = new System.Drawing.Point(8, 90);
            this.groupBox_Export.Name = "groupBox_Export";
            this.groupBox_Export.Size = new System.Drawing.Size(360, 109);
            this.groupBox_Export.TabIndex = 2;
            this.groupBox_Export.TabStop = false;
            this.groupBox_Export.Text = "Other Export Options";
            // 
            // checkBox_rptFile
            // 
            this.checkBox_rptFile.AutoSize = true;
            this.checkBox_rptFile.Checked = true;
            this.checkBox_rptFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_rptFile.Location = new System.Drawing.Point(11, 74);
            this.checkBox_rptFile.Name = "checkBox_rptFile";
            this.checkBox_rptFile.Size = new System.Drawing.Size(152, 17);
            this.checkBox_rptFile.TabIndex = 4;
            this.checkBox_rptFile.Text = "Include results, if they exist";
            this.checkBox_rptFile.UseVisualStyleBackColor = true;
            // 
            // checkBox_createSq
            // 
            this.checkBox_createSq.AutoSize = true;
            this.checkBox_createSq.Checked = true;
            this.checkBox_createSq.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_createSq.Location = new System.Drawing.Point(11, 51);
            this.checkBox_createSq.Name = "checkBox_createSq";
            this.checkBox_createSq.Size = new System.Drawing.Size(353, 17);
            this.checkBox_createSq.TabIndex = 3;
            this.checkBox_createSq.Text = "Create squares at outlet nodes if subcatchments polygons are missing";
            this.checkBox_createSq.UseVisualStyleBackColor = true;
            // 
            // tabPage_Import
            // 
            this.tabPage_Import.Controls.Add(this.groupBox_Import);
            this.tabPage_Import.Controls.Add(this.group_export);
            this.tabPage_Import.Controls.Add(this.button_CreateSWMM);
            this.tabPage_Import.Controls.Add(this.groupBox_shp);
            this.tabPage_Import.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Import.Name = "tabPage_Import";
            this.tabPage_Import.Size = new System.Drawing.Size(376, 478);
            this.tabPage_Import.TabIndex = 4;
            this.tabPage_Import.Text = "Import";
            this.tabPage_Import.UseVisualStyleBackColor = true;
            // 
            // groupBox_Import
            // 
            this.groupBox_Import.Controls.Add(this.checkBox_DuplNodes);
            this.groupBox_Import.Controls.Add(this.comboBox_InfiltOption);
            this.groupBox_Import.Controls.Add(this.label_SWMMversion_Imp);
            this.groupBox_Import.Controls.Add(this.label_InfiltOptiona);
            this.groupBox_Import.Controls.Add(this.comboBox_SWMMversion_Imp);
            this.groupBox_Import.Location = new System.Drawing.Point(8, 202);
            this.groupBox_Import.Name = "groupBox_Import";
            this.groupBox_Import.Size = new System.Drawing.Size(360, 110);
            this.groupBox_Import.TabIndex = 3;
            this.groupBox_Import.TabStop = false;
            this.groupBox_Import.Text = "Other Import Options";
            // 
            // checkBox_DuplNodes
            // 
            this.checkBox_DuplNodes.AutoSize = true;
            this.checkBox_DuplNodes.Checked = true;
            this.checkBox_DuplNodes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_DuplNodes.Location = new System.Drawing.Point(15, 87);
            this.checkBox_DuplNodes.Name = "checkBox_DuplNodes";
            this.checkBox_DuplNodes.Size = new System.Drawing.Size(292, 17);
            this.checkBox_DuplNodes.TabIndex = 49;
            this.checkBox_DuplNodes.Text = "Detect and delete junction nodes at duplicated locations";
            this.checkBox_DuplNodes.UseVisualStyleBackColor = true;
            this.checkBox_DuplNodes.Visible = false;
            // 
            // comboBox_InfiltOption
            // 
            this.comboBox_InfiltOption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_InfiltOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_InfiltOption.FormattingEnabled = true;
            this.comboBox_InfiltOption.Items.AddRange(new object[] {
            "Horton",
            "Green Ampt",
            "Curve Number"});
            this.comboBox_InfiltOption.Location = new System.Drawing.Point(105, 21);
            this.comboBox_InfiltOption.MaxDropDownItems = 1;
            this.comboBox_InfiltOption.Name = "comboBox_InfiltOption";
            this.comboBox_InfiltOption.Size = new System.Drawing.Size(99, 21);
            this.comboBox_InfiltOption.TabIndex = 1;
            this.comboBox_InfiltOption.SelectedIndexChanged += new System.EventHandler(this.comboBox_InfiltOption_SelectedIndexChanged);
            // 
            // label_SWMMversion_Imp
            // 
            this.label_SWMMversion_Imp.AutoSize = true;
            this.label_SWMMversion_Imp.Location = new System.Drawing.Point(12, 57);
            this.label_SWMMversion_Imp.Name = "label_SWMMversion_Imp";
            this.label_SWMMversion_Imp.Size = new System.Drawing.Size(86, 13);
            this.label_SWMMversion_Imp.TabIndex = 48;
            this.label_SWMMversion_Imp.Text = "SWMM version: ";
            // 
            // label_InfiltOptiona
            // 
            this.label_InfiltOptiona.AutoSize = true;
            this.label_InfiltOptiona.Location = new System.Drawing.Point(12, 25);
            this.label_InfiltOptiona.Name = "label_InfiltOptiona";
            this.label_InfiltOptiona.Size = new System.Drawing.Size(90, 13);
            this.label_InfiltOptiona.TabIndex = 44;
            this.label_InfiltOptiona.Text = "Infiltration option: ";
            // 
            // comboBox_SWMMversion_Imp
            // 
            this.comboBox_SWMMversion_Imp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_SWMMversion_Imp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SWMMversion_Imp.FormattingEnabled = true;
            this.comboBox_SWMMversion_Imp.Items.AddRange(new object[] {
            "5.1",
            "5.0"});
            this.comboBox_SWMMversion_Imp.Location = new System.Drawing.Point(105, 53);
            this.comboBox_SWMMversion_Imp.MaxDropDownItems = 1;
            this.comboBox_SWMMversion_Imp.Name = "comboBox_SWMMversion_Imp";
            this.comboBox_SWMMversion_Imp.Size = new System.Drawing.Size(99, 21);
            this.comboBox_SWMMversion_Imp.TabIndex = 2;
            // 
            // group_export
            // 
            this.group_export.Controls.Add(this.checkBox_SWMM);
            this.group_export.Controls.Add(this.checkBox_Offset);
            this.group_export.Location = new System.Drawing.Point(8, 116);
            this.group_export.Name = "group_export";
            this.group_export.Size = new System.Drawing.Size(360, 80);
            this.group_export.TabIndex = 2;
            this.group_export.TabStop = false;
            this.group_export.Text = "Select Options to use from the Export Tab";
            // 
            // checkBox_SWMM
            // 
            this.checkBox_SWMM.AutoSize = true;
            this.checkBox_SWMM.Enabled = false;
            this.checkBox_SWMM.Location = new System.Drawing.Point(15, 28);
            this.checkBox_SWMM.Name = "checkBox_SWMM";
            this.checkBox_SWMM.Size = new System.Drawing.Size(181, 17);
            this.checkBox_SWMM.TabIndex = 1;
            this.checkBox_SWMM.Text = "SWMM5 file for other parameters";
            this.checkBox_SWMM.UseVisualStyleBackColor = true;
            this.checkBox_SWMM.CheckedChanged += new System.EventHandler(this.checkBox_SWMM_CheckedChanged);
            // 
            // checkBox_Offset
            // 
            this.checkBox_Offset.AutoSize = true;
            this.checkBox_Offset.Enabled = false;
            this.checkBox_Offset.Location = new System.Drawing.Point(15, 51);
            this.checkBox_Offset.Name = "checkBox_Offset";
            this.checkBox_Offset.Size = new System.Drawing.Size(153, 17);
            this.checkBox_Offset.TabIndex = 2;
            this.checkBox_Offset.Text = "Use coordinate (X,Y) offset";
            this.checkBox_Offset.UseVisualStyleBackColor = true;
            // 
            // button_CreateSWMM
            // 
            this.button_CreateSWMM.Enabled = false;
            this.button_CreateSWMM.Location = new System.Drawing.Point(296, 318);
            this.button_CreateSWMM.Name = "button_CreateSWMM";
            this.button_CreateSWMM.Size = new System.Drawing.Size(72, 37);
            this.button_CreateSWMM.TabIndex = 4;
            this.button_CreateSWMM.Text = "Create SWMM File";
            this.button_CreateSWMM.UseVisualStyleBackColor = true;
            this.button_CreateSWMM.Click += new System.EventHandler(this.button_CreateSWMM_Click);
            // 
            // groupBox_shp
            // 
            this.groupBox_shp.Controls.Add(this.checkBox_SubC);
            this.groupBox_shp.Controls.Add(this.checkBox_Links);
            this.groupBox_shp.Controls.Add(this.checkBox_Nodes);
            this.groupBox_shp.Location = new System.Drawing.Point(8, 6);
            this.groupBox_shp.Name = "groupBox_shp";
            this.groupBox_shp.Size = new System.Drawing.Size(360, 104);
            this.groupBox_shp.TabIndex = 1;
            this.groupBox_shp.TabStop = false;
            this.groupBox_shp.Text = "Select Shape Files to create the SWMM5 File";
            // 
            // checkBox_SubC
            // 
            this.checkBox_SubC.AutoSize = true;
            this.checkBox_SubC.Enabled = false;
            this.checkBox_SubC.Location = new System.Drawing.Point(15, 74);
            this.checkBox_SubC.Name = "checkBox_SubC";
            this.checkBox_SubC.Size = new System.Drawing.Size(104, 17);
            this.checkBox_SubC.TabIndex = 3;
            this.checkBox_SubC.Text = "Sub Catchments";
            this.checkBox_SubC.UseVisualStyleBackColor = true;
            // 
            // checkBox_Links
            // 
            this.checkBox_Links.AutoSize = true;
            this.checkBox_Links.Enabled = false;
            this.checkBox_Links.Location = new System.Drawing.Point(15, 51);
            this.checkBox_Links.Name = "checkBox_Links";
            this.checkBox_Links.Size = new System.Drawing.Size(51, 17);
            this.checkBox_Links.TabIndex = 2;
            this.checkBox_Links.Text = "Links";
            this.checkBox_Links.UseVisualStyleBackColor = true;
            // 
            // checkBox_Nodes
            // 
            this.checkBox_Nodes.AutoSize = true;
            this.checkBox_Nodes.Enabled = false;
            this.checkBox_Nodes.Location = new System.Drawing.Point(15, 28);
            this.checkBox_Nodes.Name = "checkBox_Nodes";
            this.checkBox_Nodes.Size = new System.Drawing.Size(57, 17);
            this.checkBox_Nodes.TabIndex = 1;
            this.checkBox_Nodes.Text = "Nodes";
            this.checkBox_Nodes.UseVisualStyleBackColor = true;
            this.checkBox_Nodes.CheckedChanged += new System.EventHandler(this.checkBox_Nodes_CheckedChanged);
            // 
            // tabPage_ImportNodes
            // 
            this.tabPage_ImportNodes.Controls.Add(this.tableLayoutPanel_N);
            this.tabPage_ImportNodes.Controls.Add(this.groupBox_ShpNodes);
            this.tabPage_ImportNodes.Location = new System.Drawing.Point(4, 22);
            this.tabPage_ImportNodes.Name = "tabPage_ImportNodes";
            this.tabPage_ImportNodes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ImportNodes.Size = new System.Drawing.Size(376, 478);
            this.tabPage_ImportNodes.TabIndex = 1;
            this.tabPage_ImportNodes.Text = "Nodes";
            this.tabPage_ImportNodes.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_N
            // 
            this.tableLayoutPanel_N.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_N.AutoScroll = true;
            this.tableLayoutPanel_N.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel_N.ColumnCount = 3;
            this.tableLayoutPanel_N.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tableLayoutPanel_N.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 129F));
            this.tableLayoutPanel_N.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tableLayoutPanel_N.Controls.Add(this.label_N30, 0, 3);
            this.tableLayoutPanel_N.Controls.Add(this.comboBox_N142, 2, 14);
            this.tableLayoutPanel_N.Controls.Add(this.label_N40, 0, 4);
            this.tableLayoutPanel_N.Controls.Add(this.comboBox_N132, 2, 13);
            this.tableLayoutPanel_N.Controls.Add(this.comboBox_N122, 2, 12);
            this.tableLayoutPanel_N.Controls.Add(this.comboBox_N112, 2, 11);
            this.tableLayoutPanel_N.Controls.Add(this.label_N41, 1, 4);
            this.tableLayoutPanel_N.Controls.Add(this.comboBox_N102, 2, 10);
            this.tableLayoutPanel_N.Controls.Add(this.label_N31a, 1, 3);
            this.tableLayoutPanel_N.Controls.Add(this.comboBox_N92, 2, 9);
            this.tableLayoutPanel_N.Controls.Add(this.comboBox_N82, 2, 8);
            this.tableLayoutPanel_N.Controls.Add(this.comboBox_N72, 2, 7);
            this.tableLayoutPanel_N.Controls.Add(this.comboBox_N62, 2, 6);
            this.tableLayoutPanel_N.Controls.Add(this.comboBox_N52, 2, 5);
            this.tableLayoutPanel_N.Controls.Add(this.comboBox_N42, 2, 4);
            this.tableLayoutPanel_N.Controls.Add(this.comboBox_N32, 2, 3);
            this.tableLayoutPanel_N.Controls.Add(this.comboBox_N22, 2, 2);
            this.tableLayoutPanel_N.Controls.Add(this.label_N21, 1, 2);
            this.tableLayoutPanel_N.Controls.Add(this.label_N11, 1, 1);
            this.tableLayoutPanel_N.Controls.Add(this.label_N01, 1, 0);
            this.tableLayoutPanel_N.Controls.Add(this.label_N00, 0, 0);
            this.tableLayoutPanel_N.Controls.Add(this.comboBox_N12, 2, 1);
            this.tableLayoutPanel_N.Controls.Add(this.label_N02, 2, 0);
            this.tableLayoutPanel_N.Controls.Add(this.comboBox_N152, 2, 15);
            this.tableLayoutPanel_N.Controls.Add(this.label_N151, 1, 15);
            this.tableLayoutPanel_N.Controls.Add(this.label_N140, 0, 14);
            this.tableLayoutPanel_N.Controls.Add(this.label_N141, 1, 14);
            this.tableLayoutPanel_N.Controls.Add(this.label_N130, 0, 13);
            this.tableLayoutPanel_N.Controls.Add(this.label_N131, 1, 13);
            this.tableLayoutPanel_N.Controls.Add(this.label_N120, 0, 12);
            this.tableLayoutPanel_N.Controls.Add(this.label_N121, 1, 12);
            this.tableLayoutPanel_N.Controls.Add(this.label_N110, 0, 11);
            this.tableLayoutPanel_N.Controls.Add(this.label_N111, 1, 11);
            this.tableLayoutPanel_N.Controls.Add(this.label_N100, 0, 10);
            this.tableLayoutPanel_N.Controls.Add(this.label_N101, 1, 10);
            this.tableLayoutPanel_N.Controls.Add(this.label_N90, 0, 9);
            this.tableLayoutPanel_N.Controls.Add(this.label_N91, 1, 9);
            this.tableLayoutPanel_N.Controls.Add(this.label_N80, 0, 8);
            this.tableLayoutPanel_N.Controls.Add(this.label_N81, 1, 8);
            this.tableLayoutPanel_N.Controls.Add(this.label_N70, 0, 7);
            this.tableLayoutPanel_N.Controls.Add(this.label_N71, 1, 7);
            this.tableLayoutPanel_N.Controls.Add(this.label_N60, 0, 6);
            this.tableLayoutPanel_N.Controls.Add(this.label_N61, 1, 6);
            this.tableLayoutPanel_N.Controls.Add(this.label_N50, 0, 5);
            this.tableLayoutPanel_N.Controls.Add(this.label_N51, 1, 5);
            this.tableLayoutPanel_N.Controls.Add(this.label_N10, 0, 1);
            this.tableLayoutPanel_N.Controls.Add(this.label_N20, 0, 2);
            this.tableLayoutPanel_N.Controls.Add(this.label_N150, 0, 15);
            this.tableLayoutPanel_N.Controls.Add(this.label_N160, 0, 16);
            this.tableLayoutPanel_N.Controls.Add(this.label_N161, 1, 16);
            this.tableLayoutPanel_N.Controls.Add(this.comboBox_N162, 2, 16);
            this.tableLayoutPanel_N.Location = new System.Drawing.Point(8, 85);
            this.tableLayoutPanel_N.Name = "tableLayoutPanel_N";
            this.tableLayoutPanel_N.RowCount = 17;
            this.tableLayoutPanel_N.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_N.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_N.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_N.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_N.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_N.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_N.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_N.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_N.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_N.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_N.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_N.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_N.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_N.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_N.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_N.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_N.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_N.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_N.Size = new System.Drawing.Size(354, 382);
            this.tableLayoutPanel_N.TabIndex = 2;
            // 
            // label_N30
            // 
            this.label_N30.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N30.AutoSize = true;
            this.label_N30.Location = new System.Drawing.Point(4, 76);
            this.label_N30.Name = "label_N30";
            this.label_N30.Size = new System.Drawing.Size(26, 26);
            this.label_N30.TabIndex = 62;
            this.label_N30.Text = "Tag";
            this.label_N30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_N142
            // 
            this.comboBox_N142.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_N142.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_N142.FormattingEnabled = true;
            this.comboBox_N142.Location = new System.Drawing.Point(233, 376);
            this.comboBox_N142.MaxDropDownItems = 1;
            this.comboBox_N142.Name = "comboBox_N142";
            this.comboBox_N142.Size = new System.Drawing.Size(99, 21);
            this.comboBox_N142.TabIndex = 14;
            // 
            // label_N40
            // 
            this.label_N40.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N40.AutoSize = true;
            this.label_N40.Location = new System.Drawing.Point(4, 103);
            this.label_N40.Name = "label_N40";
            this.label_N40.Size = new System.Drawing.Size(60, 26);
            this.label_N40.TabIndex = 61;
            this.label_N40.Text = "Description";
            this.label_N40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_N132
            // 
            this.comboBox_N132.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_N132.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_N132.FormattingEnabled = true;
            this.comboBox_N132.Location = new System.Drawing.Point(233, 349);
            this.comboBox_N132.MaxDropDownItems = 1;
            this.comboBox_N132.Name = "comboBox_N132";
            this.comboBox_N132.Size = new System.Drawing.Size(99, 21);
            this.comboBox_N132.TabIndex = 13;
            // 
            // comboBox_N122
            // 
            this.comboBox_N122.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_N122.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_N122.FormattingEnabled = true;
            this.comboBox_N122.Location = new System.Drawing.Point(233, 322);
            this.comboBox_N122.MaxDropDownItems = 1;
            this.comboBox_N122.Name = "comboBox_N122";
            this.comboBox_N122.Size = new System.Drawing.Size(99, 21);
            this.comboBox_N122.TabIndex = 12;
            // 
            // comboBox_N112
            // 
            this.comboBox_N112.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_N112.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_N112.FormattingEnabled = true;
            this.comboBox_N112.Location = new System.Drawing.Point(233, 295);
            this.comboBox_N112.MaxDropDownItems = 1;
            this.comboBox_N112.Name = "comboBox_N112";
            this.comboBox_N112.Size = new System.Drawing.Size(99, 21);
            this.comboBox_N112.TabIndex = 11;
            // 
            // label_N41
            // 
            this.label_N41.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N41.AutoSize = true;
            this.label_N41.Location = new System.Drawing.Point(103, 103);
            this.label_N41.Name = "label_N41";
            this.label_N41.Size = new System.Drawing.Size(18, 26);
            this.label_N41.TabIndex = 63;
            this.label_N41.Text = "All";
            this.label_N41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_N102
            // 
            this.comboBox_N102.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_N102.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_N102.FormattingEnabled = true;
            this.comboBox_N102.Location = new System.Drawing.Point(233, 268);
            this.comboBox_N102.MaxDropDownItems = 1;
            this.comboBox_N102.Name = "comboBox_N102";
            this.comboBox_N102.Size = new System.Drawing.Size(99, 21);
            this.comboBox_N102.TabIndex = 10;
            // 
            // label_N31a
            // 
            this.label_N31a.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N31a.AutoSize = true;
            this.label_N31a.Location = new System.Drawing.Point(103, 76);
            this.label_N31a.Name = "label_N31a";
            this.label_N31a.Size = new System.Drawing.Size(18, 26);
            this.label_N31a.TabIndex = 64;
            this.label_N31a.Text = "All";
            this.label_N31a.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_N92
            // 
            this.comboBox_N92.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_N92.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_N92.FormattingEnabled = true;
            this.comboBox_N92.Location = new System.Drawing.Point(233, 241);
            this.comboBox_N92.MaxDropDownItems = 1;
            this.comboBox_N92.Name = "comboBox_N92";
            this.comboBox_N92.Size = new System.Drawing.Size(99, 21);
            this.comboBox_N92.TabIndex = 9;
            // 
            // comboBox_N82
            // 
            this.comboBox_N82.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_N82.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_N82.FormattingEnabled = true;
            this.comboBox_N82.Location = new System.Drawing.Point(233, 214);
            this.comboBox_N82.MaxDropDownItems = 1;
            this.comboBox_N82.Name = "comboBox_N82";
            this.comboBox_N82.Size = new System.Drawing.Size(99, 21);
            this.comboBox_N82.TabIndex = 8;
            // 
            // comboBox_N72
            // 
            this.comboBox_N72.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_N72.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_N72.FormattingEnabled = true;
            this.comboBox_N72.Location = new System.Drawing.Point(233, 187);
            this.comboBox_N72.MaxDropDownItems = 1;
            this.comboBox_N72.Name = "comboBox_N72";
            this.comboBox_N72.Size = new System.Drawing.Size(99, 21);
            this.comboBox_N72.TabIndex = 7;
            // 
            // comboBox_N62
            // 
            this.comboBox_N62.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_N62.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_N62.FormattingEnabled = true;
            this.comboBox_N62.Location = new System.Drawing.Point(233, 160);
            this.comboBox_N62.MaxDropDownItems = 1;
            this.comboBox_N62.Name = "comboBox_N62";
            this.comboBox_N62.Size = new System.Drawing.Size(99, 21);
            this.comboBox_N62.TabIndex = 6;
            // 
            // comboBox_N52
            // 
            this.comboBox_N52.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_N52.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_N52.FormattingEnabled = true;
            this.comboBox_N52.Location = new System.Drawing.Point(233, 133);
            this.comboBox_N52.MaxDropDownItems = 1;
            this.comboBox_N52.Name = "comboBox_N52";
            this.comboBox_N52.Size = new System.Drawing.Size(99, 21);
            this.comboBox_N52.TabIndex = 5;
            // 
            // comboBox_N42
            // 
            this.comboBox_N42.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_N42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_N42.FormattingEnabled = true;
            this.comboBox_N42.Location = new System.Drawing.Point(233, 106);
            this.comboBox_N42.MaxDropDownItems = 1;
            this.comboBox_N42.Name = "comboBox_N42";
            this.comboBox_N42.Size = new System.Drawing.Size(99, 21);
            this.comboBox_N42.TabIndex = 4;
            // 
            // comboBox_N32
            // 
            this.comboBox_N32.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_N32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_N32.FormattingEnabled = true;
            this.comboBox_N32.Location = new System.Drawing.Point(233, 79);
            this.comboBox_N32.MaxDropDownItems = 1;
            this.comboBox_N32.Name = "comboBox_N32";
            this.comboBox_N32.Size = new System.Drawing.Size(99, 21);
            this.comboBox_N32.TabIndex = 3;
            // 
            // comboBox_N22
            // 
            this.comboBox_N22.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_N22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_N22.FormattingEnabled = true;
            this.comboBox_N22.Location = new System.Drawing.Point(233, 52);
            this.comboBox_N22.MaxDropDownItems = 1;
            this.comboBox_N22.Name = "comboBox_N22";
            this.comboBox_N22.Size = new System.Drawing.Size(99, 21);
            this.comboBox_N22.TabIndex = 2;
            // 
            // label_N21
            // 
            this.label_N21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N21.AutoSize = true;
            this.label_N21.Location = new System.Drawing.Point(103, 49);
            this.label_N21.Name = "label_N21";
            this.label_N21.Size = new System.Drawing.Size(18, 26);
            this.label_N21.TabIndex = 46;
            this.label_N21.Text = "All";
            this.label_N21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N11
            // 
            this.label_N11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N11.AutoSize = true;
            this.label_N11.Location = new System.Drawing.Point(103, 22);
            this.label_N11.Name = "label_N11";
            this.label_N11.Size = new System.Drawing.Size(18, 26);
            this.label_N11.TabIndex = 44;
            this.label_N11.Text = "All";
            this.label_N11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N01
            // 
            this.label_N01.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N01.AutoSize = true;
            this.label_N01.Location = new System.Drawing.Point(103, 1);
            this.label_N01.Name = "label_N01";
            this.label_N01.Size = new System.Drawing.Size(34, 20);
            this.label_N01.TabIndex = 43;
            this.label_N01.Text = "Table";
            this.label_N01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N00
            // 
            this.label_N00.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N00.AutoSize = true;
            this.label_N00.Location = new System.Drawing.Point(4, 1);
            this.label_N00.Name = "label_N00";
            this.label_N00.Size = new System.Drawing.Size(55, 20);
            this.label_N00.TabIndex = 0;
            this.label_N00.Text = "Parameter";
            this.label_N00.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_N12
            // 
            this.comboBox_N12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_N12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_N12.FormattingEnabled = true;
            this.comboBox_N12.Location = new System.Drawing.Point(233, 25);
            this.comboBox_N12.MaxDropDownItems = 1;
            this.comboBox_N12.Name = "comboBox_N12";
            this.comboBox_N12.Size = new System.Drawing.Size(99, 21);
            this.comboBox_N12.TabIndex = 1;
            this.comboBox_N12.SelectedIndexChanged += new System.EventHandler(this.comboBox_N12_SelectedIndexChanged);
            // 
            // label_N02
            // 
            this.label_N02.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N02.AutoSize = true;
            this.label_N02.Location = new System.Drawing.Point(233, 1);
            this.label_N02.Name = "label_N02";
            this.label_N02.Size = new System.Drawing.Size(29, 20);
            this.label_N02.TabIndex = 2;
            this.label_N02.Text = "Field";
            this.label_N02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_N152
            // 
            this.comboBox_N152.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_N152.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_N152.FormattingEnabled = true;
            this.comboBox_N152.Location = new System.Drawing.Point(233, 403);
            this.comboBox_N152.MaxDropDownItems = 1;
            this.comboBox_N152.Name = "comboBox_N152";
            this.comboBox_N152.Size = new System.Drawing.Size(99, 21);
            this.comboBox_N152.TabIndex = 15;
            // 
            // label_N151
            // 
            this.label_N151.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N151.AutoSize = true;
            this.label_N151.Location = new System.Drawing.Point(103, 400);
            this.label_N151.Name = "label_N151";
            this.label_N151.Size = new System.Drawing.Size(44, 26);
            this.label_N151.TabIndex = 53;
            this.label_N151.Text = "Storage";
            this.label_N151.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N140
            // 
            this.label_N140.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N140.AutoSize = true;
            this.label_N140.Location = new System.Drawing.Point(4, 373);
            this.label_N140.Name = "label_N140";
            this.label_N140.Size = new System.Drawing.Size(90, 26);
            this.label_N140.TabIndex = 55;
            this.label_N140.Text = "Storage Name or Coeff";
            this.label_N140.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N141
            // 
            this.label_N141.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N141.AutoSize = true;
            this.label_N141.Location = new System.Drawing.Point(103, 373);
            this.label_N141.Name = "label_N141";
            this.label_N141.Size = new System.Drawing.Size(44, 26);
            this.label_N141.TabIndex = 52;
            this.label_N141.Text = "Storage";
            this.label_N141.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N130
            // 
            this.label_N130.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N130.AutoSize = true;
            this.label_N130.Location = new System.Drawing.Point(4, 346);
            this.label_N130.Name = "label_N130";
            this.label_N130.Size = new System.Drawing.Size(70, 26);
            this.label_N130.TabIndex = 54;
            this.label_N130.Text = "Diverted Link";
            this.label_N130.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N131
            // 
            this.label_N131.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N131.AutoSize = true;
            this.label_N131.Location = new System.Drawing.Point(103, 346);
            this.label_N131.Name = "label_N131";
            this.label_N131.Size = new System.Drawing.Size(40, 26);
            this.label_N131.TabIndex = 51;
            this.label_N131.Text = "Divider";
            this.label_N131.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N120
            // 
            this.label_N120.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N120.AutoSize = true;
            this.label_N120.Location = new System.Drawing.Point(4, 319);
            this.label_N120.Name = "label_N120";
            this.label_N120.Size = new System.Drawing.Size(54, 26);
            this.label_N120.TabIndex = 53;
            this.label_N120.Text = "Tide Gate";
            this.label_N120.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N121
            // 
            this.label_N121.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N121.AutoSize = true;
            this.label_N121.Location = new System.Drawing.Point(103, 319);
            this.label_N121.Name = "label_N121";
            this.label_N121.Size = new System.Drawing.Size(37, 26);
            this.label_N121.TabIndex = 50;
            this.label_N121.Text = "Outfall";
            this.label_N121.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N110
            // 
            this.label_N110.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N110.AutoSize = true;
            this.label_N110.Location = new System.Drawing.Point(4, 292);
            this.label_N110.Name = "label_N110";
            this.label_N110.Size = new System.Drawing.Size(62, 26);
            this.label_N110.TabIndex = 52;
            this.label_N110.Text = "Time Series";
            this.label_N110.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N111
            // 
            this.label_N111.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N111.AutoSize = true;
            this.label_N111.Location = new System.Drawing.Point(103, 292);
            this.label_N111.Name = "label_N111";
            this.label_N111.Size = new System.Drawing.Size(37, 26);
            this.label_N111.TabIndex = 49;
            this.label_N111.Text = "Outfall";
            this.label_N111.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N100
            // 
            this.label_N100.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N100.AutoSize = true;
            this.label_N100.Location = new System.Drawing.Point(4, 265);
            this.label_N100.Name = "label_N100";
            this.label_N100.Size = new System.Drawing.Size(89, 26);
            this.label_N100.TabIndex = 51;
            this.label_N100.Text = "Out. Div. or Stor. Type";
            this.label_N100.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N101
            // 
            this.label_N101.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N101.AutoSize = true;
            this.label_N101.Location = new System.Drawing.Point(103, 265);
            this.label_N101.Name = "label_N101";
            this.label_N101.Size = new System.Drawing.Size(119, 26);
            this.label_N101.TabIndex = 48;
            this.label_N101.Text = "Outfall, Divider, Storage";
            this.label_N101.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N90
            // 
            this.label_N90.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N90.AutoSize = true;
            this.label_N90.Location = new System.Drawing.Point(4, 238);
            this.label_N90.Name = "label_N90";
            this.label_N90.Size = new System.Drawing.Size(84, 26);
            this.label_N90.TabIndex = 50;
            this.label_N90.Text = "Ponded Area or Const (ft2 or m2)";
            this.label_N90.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N91
            // 
            this.label_N91.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N91.AutoSize = true;
            this.label_N91.Location = new System.Drawing.Point(103, 238);
            this.label_N91.Name = "label_N91";
            this.label_N91.Size = new System.Drawing.Size(90, 26);
            this.label_N91.TabIndex = 49;
            this.label_N91.Text = "Junction, Storage";
            this.label_N91.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N80
            // 
            this.label_N80.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N80.AutoSize = true;
            this.label_N80.Location = new System.Drawing.Point(4, 211);
            this.label_N80.Name = "label_N80";
            this.label_N80.Size = new System.Drawing.Size(91, 26);
            this.label_N80.TabIndex = 50;
            this.label_N80.Text = "Surcharge Depth (ft or m)";
            this.label_N80.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N81
            // 
            this.label_N81.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N81.AutoSize = true;
            this.label_N81.Location = new System.Drawing.Point(103, 211);
            this.label_N81.Name = "label_N81";
            this.label_N81.Size = new System.Drawing.Size(47, 26);
            this.label_N81.TabIndex = 49;
            this.label_N81.Text = "Junction";
            this.label_N81.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N70
            // 
            this.label_N70.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N70.AutoSize = true;
            this.label_N70.Location = new System.Drawing.Point(4, 184);
            this.label_N70.Name = "label_N70";
            this.label_N70.Size = new System.Drawing.Size(90, 26);
            this.label_N70.TabIndex = 50;
            this.label_N70.Text = "Initial Depth (ft or m)";
            this.label_N70.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N71
            // 
            this.label_N71.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N71.AutoSize = true;
            this.label_N71.Location = new System.Drawing.Point(103, 184);
            this.label_N71.Name = "label_N71";
            this.label_N71.Size = new System.Drawing.Size(90, 26);
            this.label_N71.TabIndex = 49;
            this.label_N71.Text = "Junction, Storage";
            this.label_N71.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N60
            // 
            this.label_N60.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N60.AutoSize = true;
            this.label_N60.Location = new System.Drawing.Point(4, 157);
            this.label_N60.Name = "label_N60";
            this.label_N60.Size = new System.Drawing.Size(92, 26);
            this.label_N60.TabIndex = 49;
            this.label_N60.Text = "Maximum Depth(ft or m)";
            this.label_N60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N61
            // 
            this.label_N61.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N61.AutoSize = true;
            this.label_N61.Location = new System.Drawing.Point(103, 157);
            this.label_N61.Name = "label_N61";
            this.label_N61.Size = new System.Drawing.Size(90, 26);
            this.label_N61.TabIndex = 48;
            this.label_N61.Text = "Junction, Storage";
            this.label_N61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N50
            // 
            this.label_N50.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N50.AutoSize = true;
            this.label_N50.Location = new System.Drawing.Point(4, 130);
            this.label_N50.Name = "label_N50";
            this.label_N50.Size = new System.Drawing.Size(84, 26);
            this.label_N50.TabIndex = 48;
            this.label_N50.Text = "Invert Elevation ((ft or m)";
            this.label_N50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N51
            // 
            this.label_N51.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N51.AutoSize = true;
            this.label_N51.Location = new System.Drawing.Point(103, 130);
            this.label_N51.Name = "label_N51";
            this.label_N51.Size = new System.Drawing.Size(18, 26);
            this.label_N51.TabIndex = 47;
            this.label_N51.Text = "All";
            this.label_N51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N10
            // 
            this.label_N10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N10.AutoSize = true;
            this.label_N10.Location = new System.Drawing.Point(4, 22);
            this.label_N10.Name = "label_N10";
            this.label_N10.Size = new System.Drawing.Size(35, 26);
            this.label_N10.TabIndex = 45;
            this.label_N10.Text = "Name";
            this.label_N10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N20
            // 
            this.label_N20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N20.AutoSize = true;
            this.label_N20.Location = new System.Drawing.Point(4, 49);
            this.label_N20.Name = "label_N20";
            this.label_N20.Size = new System.Drawing.Size(63, 26);
            this.label_N20.TabIndex = 1;
            this.label_N20.Text = "Node Type ";
            this.label_N20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N150
            // 
            this.label_N150.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N150.AutoSize = true;
            this.label_N150.Location = new System.Drawing.Point(4, 400);
            this.label_N150.Name = "label_N150";
            this.label_N150.Size = new System.Drawing.Size(92, 26);
            this.label_N150.TabIndex = 56;
            this.label_N150.Text = "Storage Exponent";
            this.label_N150.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N160
            // 
            this.label_N160.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N160.AutoSize = true;
            this.label_N160.Location = new System.Drawing.Point(4, 427);
            this.label_N160.Name = "label_N160";
            this.label_N160.Size = new System.Drawing.Size(76, 26);
            this.label_N160.TabIndex = 65;
            this.label_N160.Text = "Evap. Fraction";
            this.label_N160.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_N161
            // 
            this.label_N161.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_N161.AutoSize = true;
            this.label_N161.Location = new System.Drawing.Point(103, 427);
            this.label_N161.Name = "label_N161";
            this.label_N161.Size = new System.Drawing.Size(44, 26);
            this.label_N161.TabIndex = 66;
            this.label_N161.Text = "Storage";
            this.label_N161.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_N162
            // 
            this.comboBox_N162.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_N162.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_N162.FormattingEnabled = true;
            this.comboBox_N162.Location = new System.Drawing.Point(233, 430);
            this.comboBox_N162.MaxDropDownItems = 1;
            this.comboBox_N162.Name = "comboBox_N162";
            this.comboBox_N162.Size = new System.Drawing.Size(99, 21);
            this.comboBox_N162.TabIndex = 67;
            // 
            // groupBox_ShpNodes
            // 
            this.groupBox_ShpNodes.Controls.Add(this.comboBox_ShpNodesPath);
            this.groupBox_ShpNodes.Controls.Add(this.label_ShpNodesPath);
            this.groupBox_ShpNodes.Controls.Add(this.textBox_ShpNodesName);
            this.groupBox_ShpNodes.Controls.Add(this.button_ShpNodesFile);
            this.groupBox_ShpNodes.Controls.Add(this.label_ShpNodesName);
            this.groupBox_ShpNodes.Location = new System.Drawing.Point(8, 6);
            this.groupBox_ShpNodes.Name = "groupBox_ShpNodes";
            this.groupBox_ShpNodes.Size = new System.Drawing.Size(360, 73);
            this.groupBox_ShpNodes.TabIndex = 1;
            this.groupBox_ShpNodes.TabStop = false;
            this.groupBox_ShpNodes.Text = "Input Point Shape File for Nodes";
            // 
            // comboBox_ShpNodesPath
            // 
            this.comboBox_ShpNodesPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShpNodesPath.FormattingEnabled = true;
            this.comboBox_ShpNodesPath.Location = new System.Drawing.Point(46, 46);
            this.comboBox_ShpNodesPath.MaxDropDownItems = 4;
            this.comboBox_ShpNodesPath.Name = "comboBox_ShpNodesPath";
            this.comboBox_ShpNodesPath.Size = new System.Drawing.Size(308, 21);
            this.comboBox_ShpNodesPath.TabIndex = 3;
            this.comboBox_ShpNodesPath.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShpNodesPath_SelectedIndexChanged);
            // 
            // label_ShpNodesPath
            // 
            this.label_ShpNodesPath.AutoSize = true;
            this.label_ShpNodesPath.Location = new System.Drawing.Point(8, 50);
            this.label_ShpNodesPath.Name = "label_ShpNodesPath";
            this.label_ShpNodesPath.Size = new System.Drawing.Size(32, 13);
            this.label_ShpNodesPath.TabIndex = 0;
            this.label_ShpNodesPath.Text = "Path:";
            // 
            // textBox_ShpNodesName
            // 
            this.textBox_ShpNodesName.Location = new System.Drawing.Point(68, 21);
            this.textBox_ShpNodesName.Name = "textBox_ShpNodesName";
            this.textBox_ShpNodesName.ReadOnly = true;
            this.textBox_ShpNodesName.Size = new System.Drawing.Size(245, 20);
            this.textBox_ShpNodesName.TabIndex = 1;
            // 
            // button_ShpNodesFile
            // 
            this.button_ShpNodesFile.Location = new System.Drawing.Point(317, 19);
            this.button_ShpNodesFile.Name = "button_ShpNodesFile";
            this.button_ShpNodesFile.Size = new System.Drawing.Size(37, 22);
            this.button_ShpNodesFile.TabIndex = 2;
            this.button_ShpNodesFile.Text = "...";
            this.button_ShpNodesFile.UseVisualStyleBackColor = true;
            this.button_ShpNodesFile.Click += new System.EventHandler(this.button_ShpNodesFile_Click);
            // 
            // label_ShpNodesName
            // 
            this.label_ShpNodesName.AutoSize = true;
            this.label_ShpNodesName.Location = new System.Drawing.Point(8, 25);
            this.label_ShpNodesName.Name = "label_ShpNodesName";
            this.label_ShpNodesName.Size = new System.Drawing.Size(57, 13);
            this.label_ShpNodesName.TabIndex = 0;
            this.label_ShpNodesName.Text = "File Name:";
            // 
            // tabPage_ImportLinks
            // 
            this.tabPage_ImportLinks.Controls.Add(this.tableLayoutPanel_L);
            this.tabPage_ImportLinks.Controls.Add(this.groupBox_ShpLinks);
            this.tabPage_ImportLinks.Location = new System.Drawing.Point(4, 22);
            this.tabPage_ImportLinks.Name = "tabPage_ImportLinks";
            this.tabPage_ImportLinks.Size = new System.Drawing.Size(376, 478);
            this.tabPage_ImportLinks.TabIndex = 2;
            this.tabPage_ImportLinks.Text = "Links";
            this.tabPage_ImportLinks.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_L
            // 
            this.tableLayoutPanel_L.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_L.AutoScroll = true;
            this.tableLayoutPanel_L.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel_L.ColumnCount = 3;
            this.tableLayoutPanel_L.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tableLayoutPanel_L.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 129F));
            this.tableLayoutPanel_L.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tableLayoutPanel_L.Controls.Add(this.label_L240, 0, 24);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L162, 2, 16);
            this.tableLayoutPanel_L.Controls.Add(this.label_L30, 0, 3);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L142, 2, 14);
            this.tableLayoutPanel_L.Controls.Add(this.label_L40, 0, 4);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L132, 2, 13);
            this.tableLayoutPanel_L.Controls.Add(this.label_L10, 0, 2);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L122, 2, 12);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L112, 2, 11);
            this.tableLayoutPanel_L.Controls.Add(this.label_L41, 1, 4);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L102, 2, 10);
            this.tableLayoutPanel_L.Controls.Add(this.label_L31, 1, 3);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L92, 2, 9);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L82, 2, 8);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L72, 2, 7);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L62, 2, 6);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L52, 2, 5);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L42, 2, 4);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L32, 2, 3);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L22, 2, 2);
            this.tableLayoutPanel_L.Controls.Add(this.label_L21, 1, 2);
            this.tableLayoutPanel_L.Controls.Add(this.label_L11, 1, 1);
            this.tableLayoutPanel_L.Controls.Add(this.label_L01, 1, 0);
            this.tableLayoutPanel_L.Controls.Add(this.label_L00, 0, 0);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L12, 2, 1);
            this.tableLayoutPanel_L.Controls.Add(this.label_L02, 2, 0);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L152, 2, 15);
            this.tableLayoutPanel_L.Controls.Add(this.label_L160, 0, 16);
            this.tableLayoutPanel_L.Controls.Add(this.label_L161, 1, 16);
            this.tableLayoutPanel_L.Controls.Add(this.label_L150, 0, 15);
            this.tableLayoutPanel_L.Controls.Add(this.label_L151, 1, 15);
            this.tableLayoutPanel_L.Controls.Add(this.label_L140, 0, 14);
            this.tableLayoutPanel_L.Controls.Add(this.label_L141, 1, 14);
            this.tableLayoutPanel_L.Controls.Add(this.label_L130, 0, 13);
            this.tableLayoutPanel_L.Controls.Add(this.label_L131, 1, 13);
            this.tableLayoutPanel_L.Controls.Add(this.label_L120, 0, 12);
            this.tableLayoutPanel_L.Controls.Add(this.label_L121, 1, 12);
            this.tableLayoutPanel_L.Controls.Add(this.label_L110, 0, 11);
            this.tableLayoutPanel_L.Controls.Add(this.label_L111, 1, 11);
            this.tableLayoutPanel_L.Controls.Add(this.label_L100, 0, 10);
            this.tableLayoutPanel_L.Controls.Add(this.label_L101, 1, 10);
            this.tableLayoutPanel_L.Controls.Add(this.label_L90, 0, 9);
            this.tableLayoutPanel_L.Controls.Add(this.label_L91, 1, 9);
            this.tableLayoutPanel_L.Controls.Add(this.label_L80, 0, 8);
            this.tableLayoutPanel_L.Controls.Add(this.label_L81, 1, 8);
            this.tableLayoutPanel_L.Controls.Add(this.label_L70, 0, 7);
            this.tableLayoutPanel_L.Controls.Add(this.label_L71, 1, 7);
            this.tableLayoutPanel_L.Controls.Add(this.label_L60, 0, 6);
            this.tableLayoutPanel_L.Controls.Add(this.label_L61, 1, 6);
            this.tableLayoutPanel_L.Controls.Add(this.label_L50, 0, 5);
            this.tableLayoutPanel_L.Controls.Add(this.label_L51, 1, 5);
            this.tableLayoutPanel_L.Controls.Add(this.label_L170, 0, 17);
            this.tableLayoutPanel_L.Controls.Add(this.label_L180, 0, 18);
            this.tableLayoutPanel_L.Controls.Add(this.label_L181, 1, 18);
            this.tableLayoutPanel_L.Controls.Add(this.label_L190, 0, 19);
            this.tableLayoutPanel_L.Controls.Add(this.label_L171, 1, 17);
            this.tableLayoutPanel_L.Controls.Add(this.label_L191, 1, 19);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L172, 2, 17);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L182, 2, 18);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L192, 2, 19);
            this.tableLayoutPanel_L.Controls.Add(this.label_L20, 0, 1);
            this.tableLayoutPanel_L.Controls.Add(this.label_L200, 0, 20);
            this.tableLayoutPanel_L.Controls.Add(this.label_L210, 0, 21);
            this.tableLayoutPanel_L.Controls.Add(this.label_L220, 0, 22);
            this.tableLayoutPanel_L.Controls.Add(this.label_L230, 0, 23);
            this.tableLayoutPanel_L.Controls.Add(this.label_L201, 1, 20);
            this.tableLayoutPanel_L.Controls.Add(this.label_L211, 1, 21);
            this.tableLayoutPanel_L.Controls.Add(this.label_L221, 1, 22);
            this.tableLayoutPanel_L.Controls.Add(this.label_L231, 1, 23);
            this.tableLayoutPanel_L.Controls.Add(this.label_L241, 1, 24);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L202, 2, 20);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L222, 2, 22);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L212, 2, 21);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L232, 2, 23);
            this.tableLayoutPanel_L.Controls.Add(this.comboBox_L242, 2, 24);
            this.tableLayoutPanel_L.Location = new System.Drawing.Point(8, 85);
            this.tableLayoutPanel_L.Name = "tableLayoutPanel_L";
            this.tableLayoutPanel_L.RowCount = 25;
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_L.Size = new System.Drawing.Size(354, 382);
            this.tableLayoutPanel_L.TabIndex = 2;
            // 
            // label_L240
            // 
            this.label_L240.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L240.AutoSize = true;
            this.label_L240.Location = new System.Drawing.Point(4, 643);
            this.label_L240.Name = "label_L240";
            this.label_L240.Size = new System.Drawing.Size(78, 26);
            this.label_L240.TabIndex = 76;
            this.label_L240.Text = "Seepage Loss Rate";
            this.label_L240.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_L162
            // 
            this.comboBox_L162.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L162.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L162.FormattingEnabled = true;
            this.comboBox_L162.Location = new System.Drawing.Point(233, 430);
            this.comboBox_L162.MaxDropDownItems = 1;
            this.comboBox_L162.Name = "comboBox_L162";
            this.comboBox_L162.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L162.TabIndex = 16;
            // 
            // label_L30
            // 
            this.label_L30.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L30.AutoSize = true;
            this.label_L30.Location = new System.Drawing.Point(4, 76);
            this.label_L30.Name = "label_L30";
            this.label_L30.Size = new System.Drawing.Size(26, 26);
            this.label_L30.TabIndex = 62;
            this.label_L30.Text = "Tag";
            this.label_L30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_L142
            // 
            this.comboBox_L142.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L142.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L142.FormattingEnabled = true;
            this.comboBox_L142.Location = new System.Drawing.Point(233, 376);
            this.comboBox_L142.MaxDropDownItems = 1;
            this.comboBox_L142.Name = "comboBox_L142";
            this.comboBox_L142.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L142.TabIndex = 14;
            // 
            // label_L40
            // 
            this.label_L40.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L40.AutoSize = true;
            this.label_L40.Location = new System.Drawing.Point(4, 103);
            this.label_L40.Name = "label_L40";
            this.label_L40.Size = new System.Drawing.Size(60, 26);
            this.label_L40.TabIndex = 61;
            this.label_L40.Text = "Description";
            this.label_L40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_L132
            // 
            this.comboBox_L132.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L132.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L132.FormattingEnabled = true;
            this.comboBox_L132.Location = new System.Drawing.Point(233, 349);
            this.comboBox_L132.MaxDropDownItems = 1;
            this.comboBox_L132.Name = "comboBox_L132";
            this.comboBox_L132.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L132.TabIndex = 13;
            // 
            // label_L10
            // 
            this.label_L10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L10.AutoSize = true;
            this.label_L10.Location = new System.Drawing.Point(4, 49);
            this.label_L10.Name = "label_L10";
            this.label_L10.Size = new System.Drawing.Size(57, 26);
            this.label_L10.TabIndex = 1;
            this.label_L10.Text = "Link Type ";
            this.label_L10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_L122
            // 
            this.comboBox_L122.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L122.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L122.FormattingEnabled = true;
            this.comboBox_L122.Location = new System.Drawing.Point(233, 322);
            this.comboBox_L122.MaxDropDownItems = 1;
            this.comboBox_L122.Name = "comboBox_L122";
            this.comboBox_L122.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L122.TabIndex = 12;
            // 
            // comboBox_L112
            // 
            this.comboBox_L112.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L112.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L112.FormattingEnabled = true;
            this.comboBox_L112.Location = new System.Drawing.Point(233, 295);
            this.comboBox_L112.MaxDropDownItems = 1;
            this.comboBox_L112.Name = "comboBox_L112";
            this.comboBox_L112.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L112.TabIndex = 11;
            // 
            // label_L41
            // 
            this.label_L41.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L41.AutoSize = true;
            this.label_L41.Location = new System.Drawing.Point(103, 103);
            this.label_L41.Name = "label_L41";
            this.label_L41.Size = new System.Drawing.Size(18, 26);
            this.label_L41.TabIndex = 63;
            this.label_L41.Text = "All";
            this.label_L41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_L102
            // 
            this.comboBox_L102.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L102.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L102.FormattingEnabled = true;
            this.comboBox_L102.Location = new System.Drawing.Point(233, 268);
            this.comboBox_L102.MaxDropDownItems = 1;
            this.comboBox_L102.Name = "comboBox_L102";
            this.comboBox_L102.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L102.TabIndex = 10;
            // 
            // label_L31
            // 
            this.label_L31.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L31.AutoSize = true;
            this.label_L31.Location = new System.Drawing.Point(103, 76);
            this.label_L31.Name = "label_L31";
            this.label_L31.Size = new System.Drawing.Size(18, 26);
            this.label_L31.TabIndex = 64;
            this.label_L31.Text = "All";
            this.label_L31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_L92
            // 
            this.comboBox_L92.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L92.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L92.FormattingEnabled = true;
            this.comboBox_L92.Location = new System.Drawing.Point(233, 241);
            this.comboBox_L92.MaxDropDownItems = 1;
            this.comboBox_L92.Name = "comboBox_L92";
            this.comboBox_L92.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L92.TabIndex = 9;
            // 
            // comboBox_L82
            // 
            this.comboBox_L82.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L82.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L82.FormattingEnabled = true;
            this.comboBox_L82.Location = new System.Drawing.Point(233, 214);
            this.comboBox_L82.MaxDropDownItems = 1;
            this.comboBox_L82.Name = "comboBox_L82";
            this.comboBox_L82.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L82.TabIndex = 8;
            // 
            // comboBox_L72
            // 
            this.comboBox_L72.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L72.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L72.FormattingEnabled = true;
            this.comboBox_L72.Location = new System.Drawing.Point(233, 187);
            this.comboBox_L72.MaxDropDownItems = 1;
            this.comboBox_L72.Name = "comboBox_L72";
            this.comboBox_L72.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L72.TabIndex = 7;
            // 
            // comboBox_L62
            // 
            this.comboBox_L62.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L62.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L62.FormattingEnabled = true;
            this.comboBox_L62.Location = new System.Drawing.Point(233, 160);
            this.comboBox_L62.MaxDropDownItems = 1;
            this.comboBox_L62.Name = "comboBox_L62";
            this.comboBox_L62.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L62.TabIndex = 6;
            // 
            // comboBox_L52
            // 
            this.comboBox_L52.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L52.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L52.FormattingEnabled = true;
            this.comboBox_L52.Location = new System.Drawing.Point(233, 133);
            this.comboBox_L52.MaxDropDownItems = 1;
            this.comboBox_L52.Name = "comboBox_L52";
            this.comboBox_L52.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L52.TabIndex = 5;
            // 
            // comboBox_L42
            // 
            this.comboBox_L42.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L42.FormattingEnabled = true;
            this.comboBox_L42.Location = new System.Drawing.Point(233, 106);
            this.comboBox_L42.MaxDropDownItems = 1;
            this.comboBox_L42.Name = "comboBox_L42";
            this.comboBox_L42.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L42.TabIndex = 4;
            // 
            // comboBox_L32
            // 
            this.comboBox_L32.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L32.FormattingEnabled = true;
            this.comboBox_L32.Location = new System.Drawing.Point(233, 79);
            this.comboBox_L32.MaxDropDownItems = 1;
            this.comboBox_L32.Name = "comboBox_L32";
            this.comboBox_L32.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L32.TabIndex = 3;
            // 
            // comboBox_L22
            // 
            this.comboBox_L22.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L22.FormattingEnabled = true;
            this.comboBox_L22.Location = new System.Drawing.Point(233, 52);
            this.comboBox_L22.MaxDropDownItems = 1;
            this.comboBox_L22.Name = "comboBox_L22";
            this.comboBox_L22.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L22.TabIndex = 2;
            // 
            // label_L21
            // 
            this.label_L21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L21.AutoSize = true;
            this.label_L21.Location = new System.Drawing.Point(103, 49);
            this.label_L21.Name = "label_L21";
            this.label_L21.Size = new System.Drawing.Size(18, 26);
            this.label_L21.TabIndex = 46;
            this.label_L21.Text = "All";
            this.label_L21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L11
            // 
            this.label_L11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L11.AutoSize = true;
            this.label_L11.Location = new System.Drawing.Point(103, 22);
            this.label_L11.Name = "label_L11";
            this.label_L11.Size = new System.Drawing.Size(18, 26);
            this.label_L11.TabIndex = 44;
            this.label_L11.Text = "All";
            this.label_L11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L01
            // 
            this.label_L01.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L01.AutoSize = true;
            this.label_L01.Location = new System.Drawing.Point(103, 1);
            this.label_L01.Name = "label_L01";
            this.label_L01.Size = new System.Drawing.Size(34, 20);
            this.label_L01.TabIndex = 43;
            this.label_L01.Text = "Table";
            this.label_L01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L00
            // 
            this.label_L00.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L00.AutoSize = true;
            this.label_L00.Location = new System.Drawing.Point(4, 1);
            this.label_L00.Name = "label_L00";
            this.label_L00.Size = new System.Drawing.Size(55, 20);
            this.label_L00.TabIndex = 0;
            this.label_L00.Text = "Parameter";
            this.label_L00.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_L12
            // 
            this.comboBox_L12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L12.FormattingEnabled = true;
            this.comboBox_L12.Location = new System.Drawing.Point(233, 25);
            this.comboBox_L12.MaxDropDownItems = 1;
            this.comboBox_L12.Name = "comboBox_L12";
            this.comboBox_L12.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L12.TabIndex = 1;
            this.comboBox_L12.SelectedIndexChanged += new System.EventHandler(this.comboBox_L12_SelectedIndexChanged);
            // 
            // label_L02
            // 
            this.label_L02.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L02.AutoSize = true;
            this.label_L02.Location = new System.Drawing.Point(233, 1);
            this.label_L02.Name = "label_L02";
            this.label_L02.Size = new System.Drawing.Size(29, 20);
            this.label_L02.TabIndex = 2;
            this.label_L02.Text = "Field";
            this.label_L02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_L152
            // 
            this.comboBox_L152.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L152.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L152.FormattingEnabled = true;
            this.comboBox_L152.Location = new System.Drawing.Point(233, 403);
            this.comboBox_L152.MaxDropDownItems = 1;
            this.comboBox_L152.Name = "comboBox_L152";
            this.comboBox_L152.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L152.TabIndex = 15;
            // 
            // label_L160
            // 
            this.label_L160.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L160.AutoSize = true;
            this.label_L160.Location = new System.Drawing.Point(4, 427);
            this.label_L160.Name = "label_L160";
            this.label_L160.Size = new System.Drawing.Size(41, 26);
            this.label_L160.TabIndex = 59;
            this.label_L160.Text = "Geom3";
            this.label_L160.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L161
            // 
            this.label_L161.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L161.AutoSize = true;
            this.label_L161.Location = new System.Drawing.Point(103, 427);
            this.label_L161.Name = "label_L161";
            this.label_L161.Size = new System.Drawing.Size(50, 26);
            this.label_L161.TabIndex = 60;
            this.label_L161.Text = "XSection";
            this.label_L161.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L150
            // 
            this.label_L150.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L150.AutoSize = true;
            this.label_L150.Location = new System.Drawing.Point(4, 400);
            this.label_L150.Name = "label_L150";
            this.label_L150.Size = new System.Drawing.Size(92, 26);
            this.label_L150.TabIndex = 56;
            this.label_L150.Text = "Geom2 / Width (ft or m)";
            this.label_L150.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L151
            // 
            this.label_L151.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L151.AutoSize = true;
            this.label_L151.Location = new System.Drawing.Point(103, 400);
            this.label_L151.Name = "label_L151";
            this.label_L151.Size = new System.Drawing.Size(50, 26);
            this.label_L151.TabIndex = 53;
            this.label_L151.Text = "XSection";
            this.label_L151.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L140
            // 
            this.label_L140.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L140.AutoSize = true;
            this.label_L140.Location = new System.Drawing.Point(4, 373);
            this.label_L140.Name = "label_L140";
            this.label_L140.Size = new System.Drawing.Size(78, 26);
            this.label_L140.TabIndex = 55;
            this.label_L140.Text = "Geom1 / Max. Depth (ft or m)";
            this.label_L140.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L141
            // 
            this.label_L141.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L141.AutoSize = true;
            this.label_L141.Location = new System.Drawing.Point(103, 373);
            this.label_L141.Name = "label_L141";
            this.label_L141.Size = new System.Drawing.Size(50, 26);
            this.label_L141.TabIndex = 52;
            this.label_L141.Text = "XSection";
            this.label_L141.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L130
            // 
            this.label_L130.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L130.AutoSize = true;
            this.label_L130.Location = new System.Drawing.Point(4, 346);
            this.label_L130.Name = "label_L130";
            this.label_L130.Size = new System.Drawing.Size(38, 26);
            this.label_L130.TabIndex = 54;
            this.label_L130.Text = "Shape";
            this.label_L130.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L131
            // 
            this.label_L131.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L131.AutoSize = true;
            this.label_L131.Location = new System.Drawing.Point(103, 346);
            this.label_L131.Name = "label_L131";
            this.label_L131.Size = new System.Drawing.Size(50, 26);
            this.label_L131.TabIndex = 51;
            this.label_L131.Text = "XSection";
            this.label_L131.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L120
            // 
            this.label_L120.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L120.AutoSize = true;
            this.label_L120.Location = new System.Drawing.Point(4, 319);
            this.label_L120.Name = "label_L120";
            this.label_L120.Size = new System.Drawing.Size(76, 26);
            this.label_L120.TabIndex = 53;
            this.label_L120.Text = "Maximum Flow";
            this.label_L120.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L121
            // 
            this.label_L121.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L121.AutoSize = true;
            this.label_L121.Location = new System.Drawing.Point(103, 319);
            this.label_L121.Name = "label_L121";
            this.label_L121.Size = new System.Drawing.Size(43, 26);
            this.label_L121.TabIndex = 50;
            this.label_L121.Text = "Conduit";
            this.label_L121.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L110
            // 
            this.label_L110.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L110.AutoSize = true;
            this.label_L110.Location = new System.Drawing.Point(4, 292);
            this.label_L110.Name = "label_L110";
            this.label_L110.Size = new System.Drawing.Size(56, 26);
            this.label_L110.TabIndex = 52;
            this.label_L110.Text = "Initial Flow";
            this.label_L110.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L111
            // 
            this.label_L111.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L111.AutoSize = true;
            this.label_L111.Location = new System.Drawing.Point(103, 292);
            this.label_L111.Name = "label_L111";
            this.label_L111.Size = new System.Drawing.Size(43, 26);
            this.label_L111.TabIndex = 49;
            this.label_L111.Text = "Conduit";
            this.label_L111.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L100
            // 
            this.label_L100.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L100.AutoSize = true;
            this.label_L100.Location = new System.Drawing.Point(4, 265);
            this.label_L100.Name = "label_L100";
            this.label_L100.Size = new System.Drawing.Size(90, 26);
            this.label_L100.TabIndex = 51;
            this.label_L100.Text = "Outlet Offset (ft or m)";
            this.label_L100.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L101
            // 
            this.label_L101.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L101.AutoSize = true;
            this.label_L101.Location = new System.Drawing.Point(103, 265);
            this.label_L101.Name = "label_L101";
            this.label_L101.Size = new System.Drawing.Size(43, 26);
            this.label_L101.TabIndex = 48;
            this.label_L101.Text = "Conduit";
            this.label_L101.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L90
            // 
            this.label_L90.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L90.AutoSize = true;
            this.label_L90.Location = new System.Drawing.Point(4, 238);
            this.label_L90.Name = "label_L90";
            this.label_L90.Size = new System.Drawing.Size(92, 26);
            this.label_L90.TabIndex = 50;
            this.label_L90.Text = "Inlet Offset / Crest Height (ft or m)";
            this.label_L90.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L91
            // 
            this.label_L91.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L91.AutoSize = true;
            this.label_L91.Location = new System.Drawing.Point(103, 238);
            this.label_L91.Name = "label_L91";
            this.label_L91.Size = new System.Drawing.Size(107, 26);
            this.label_L91.TabIndex = 49;
            this.label_L91.Text = "Conduit, Orifice, Weir";
            this.label_L91.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L80
            // 
            this.label_L80.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L80.AutoSize = true;
            this.label_L80.Location = new System.Drawing.Point(4, 211);
            this.label_L80.Name = "label_L80";
            this.label_L80.Size = new System.Drawing.Size(83, 26);
            this.label_L80.TabIndex = 50;
            this.label_L80.Text = "Manning\'s n / Discharge Coeff";
            this.label_L80.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L81
            // 
            this.label_L81.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L81.AutoSize = true;
            this.label_L81.Location = new System.Drawing.Point(103, 211);
            this.label_L81.Name = "label_L81";
            this.label_L81.Size = new System.Drawing.Size(107, 26);
            this.label_L81.TabIndex = 49;
            this.label_L81.Text = "Conduit, Orifice, Weir";
            this.label_L81.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L70
            // 
            this.label_L70.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L70.AutoSize = true;
            this.label_L70.Location = new System.Drawing.Point(4, 184);
            this.label_L70.Name = "label_L70";
            this.label_L70.Size = new System.Drawing.Size(78, 26);
            this.label_L70.TabIndex = 50;
            this.label_L70.Text = "Length (ft or m)";
            this.label_L70.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L71
            // 
            this.label_L71.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L71.AutoSize = true;
            this.label_L71.Location = new System.Drawing.Point(103, 184);
            this.label_L71.Name = "label_L71";
            this.label_L71.Size = new System.Drawing.Size(43, 26);
            this.label_L71.TabIndex = 49;
            this.label_L71.Text = "Conduit";
            this.label_L71.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L60
            // 
            this.label_L60.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L60.AutoSize = true;
            this.label_L60.Location = new System.Drawing.Point(4, 157);
            this.label_L60.Name = "label_L60";
            this.label_L60.Size = new System.Drawing.Size(64, 26);
            this.label_L60.TabIndex = 49;
            this.label_L60.Text = "Outlet Node";
            this.label_L60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L61
            // 
            this.label_L61.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L61.AutoSize = true;
            this.label_L61.Location = new System.Drawing.Point(103, 157);
            this.label_L61.Name = "label_L61";
            this.label_L61.Size = new System.Drawing.Size(18, 26);
            this.label_L61.TabIndex = 48;
            this.label_L61.Text = "All";
            this.label_L61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L50
            // 
            this.label_L50.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L50.AutoSize = true;
            this.label_L50.Location = new System.Drawing.Point(4, 130);
            this.label_L50.Name = "label_L50";
            this.label_L50.Size = new System.Drawing.Size(56, 26);
            this.label_L50.TabIndex = 48;
            this.label_L50.Text = "Inlet Node";
            this.label_L50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L51
            // 
            this.label_L51.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L51.AutoSize = true;
            this.label_L51.Location = new System.Drawing.Point(103, 130);
            this.label_L51.Name = "label_L51";
            this.label_L51.Size = new System.Drawing.Size(18, 26);
            this.label_L51.TabIndex = 47;
            this.label_L51.Text = "All";
            this.label_L51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L170
            // 
            this.label_L170.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L170.AutoSize = true;
            this.label_L170.Location = new System.Drawing.Point(4, 454);
            this.label_L170.Name = "label_L170";
            this.label_L170.Size = new System.Drawing.Size(41, 26);
            this.label_L170.TabIndex = 66;
            this.label_L170.Text = "Geom4";
            this.label_L170.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L180
            // 
            this.label_L180.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L180.AutoSize = true;
            this.label_L180.Location = new System.Drawing.Point(4, 481);
            this.label_L180.Name = "label_L180";
            this.label_L180.Size = new System.Drawing.Size(39, 26);
            this.label_L180.TabIndex = 67;
            this.label_L180.Text = "Barrels";
            this.label_L180.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L181
            // 
            this.label_L181.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L181.AutoSize = true;
            this.label_L181.Location = new System.Drawing.Point(103, 481);
            this.label_L181.Name = "label_L181";
            this.label_L181.Size = new System.Drawing.Size(50, 26);
            this.label_L181.TabIndex = 69;
            this.label_L181.Text = "XSection";
            this.label_L181.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L190
            // 
            this.label_L190.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L190.AutoSize = true;
            this.label_L190.Location = new System.Drawing.Point(4, 508);
            this.label_L190.Name = "label_L190";
            this.label_L190.Size = new System.Drawing.Size(31, 26);
            this.label_L190.TabIndex = 68;
            this.label_L190.Text = "Type";
            this.label_L190.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L171
            // 
            this.label_L171.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L171.AutoSize = true;
            this.label_L171.Location = new System.Drawing.Point(103, 454);
            this.label_L171.Name = "label_L171";
            this.label_L171.Size = new System.Drawing.Size(50, 26);
            this.label_L171.TabIndex = 70;
            this.label_L171.Text = "XSection";
            this.label_L171.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L191
            // 
            this.label_L191.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L191.AutoSize = true;
            this.label_L191.Location = new System.Drawing.Point(103, 508);
            this.label_L191.Name = "label_L191";
            this.label_L191.Size = new System.Drawing.Size(123, 26);
            this.label_L191.TabIndex = 71;
            this.label_L191.Text = "Pump,Orifice,Weir,Outlet";
            this.label_L191.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_L172
            // 
            this.comboBox_L172.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L172.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L172.FormattingEnabled = true;
            this.comboBox_L172.Location = new System.Drawing.Point(233, 457);
            this.comboBox_L172.MaxDropDownItems = 1;
            this.comboBox_L172.Name = "comboBox_L172";
            this.comboBox_L172.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L172.TabIndex = 17;
            // 
            // comboBox_L182
            // 
            this.comboBox_L182.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L182.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L182.FormattingEnabled = true;
            this.comboBox_L182.Location = new System.Drawing.Point(233, 484);
            this.comboBox_L182.MaxDropDownItems = 1;
            this.comboBox_L182.Name = "comboBox_L182";
            this.comboBox_L182.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L182.TabIndex = 18;
            // 
            // comboBox_L192
            // 
            this.comboBox_L192.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L192.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L192.FormattingEnabled = true;
            this.comboBox_L192.Location = new System.Drawing.Point(233, 511);
            this.comboBox_L192.MaxDropDownItems = 1;
            this.comboBox_L192.Name = "comboBox_L192";
            this.comboBox_L192.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L192.TabIndex = 19;
            // 
            // label_L20
            // 
            this.label_L20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L20.AutoSize = true;
            this.label_L20.Location = new System.Drawing.Point(4, 22);
            this.label_L20.Name = "label_L20";
            this.label_L20.Size = new System.Drawing.Size(35, 26);
            this.label_L20.TabIndex = 45;
            this.label_L20.Text = "Name";
            this.label_L20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L200
            // 
            this.label_L200.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L200.AutoSize = true;
            this.label_L200.Location = new System.Drawing.Point(4, 535);
            this.label_L200.Name = "label_L200";
            this.label_L200.Size = new System.Drawing.Size(87, 26);
            this.label_L200.TabIndex = 73;
            this.label_L200.Text = "Entry Loss Coeff.";
            this.label_L200.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L210
            // 
            this.label_L210.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L210.AutoSize = true;
            this.label_L210.Location = new System.Drawing.Point(4, 562);
            this.label_L210.Name = "label_L210";
            this.label_L210.Size = new System.Drawing.Size(80, 26);
            this.label_L210.TabIndex = 72;
            this.label_L210.Text = "Exit Loss Coeff.";
            this.label_L210.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L220
            // 
            this.label_L220.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L220.AutoSize = true;
            this.label_L220.Location = new System.Drawing.Point(4, 589);
            this.label_L220.Name = "label_L220";
            this.label_L220.Size = new System.Drawing.Size(85, 26);
            this.label_L220.TabIndex = 75;
            this.label_L220.Text = "Avg. Loss Coeff.";
            this.label_L220.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L230
            // 
            this.label_L230.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L230.AutoSize = true;
            this.label_L230.Location = new System.Drawing.Point(4, 616);
            this.label_L230.Name = "label_L230";
            this.label_L230.Size = new System.Drawing.Size(53, 26);
            this.label_L230.TabIndex = 74;
            this.label_L230.Text = "Flap Gate";
            this.label_L230.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L201
            // 
            this.label_L201.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L201.AutoSize = true;
            this.label_L201.Location = new System.Drawing.Point(103, 535);
            this.label_L201.Name = "label_L201";
            this.label_L201.Size = new System.Drawing.Size(43, 26);
            this.label_L201.TabIndex = 77;
            this.label_L201.Text = "Conduit";
            this.label_L201.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L211
            // 
            this.label_L211.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L211.AutoSize = true;
            this.label_L211.Location = new System.Drawing.Point(103, 562);
            this.label_L211.Name = "label_L211";
            this.label_L211.Size = new System.Drawing.Size(43, 26);
            this.label_L211.TabIndex = 79;
            this.label_L211.Text = "Conduit";
            this.label_L211.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L221
            // 
            this.label_L221.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L221.AutoSize = true;
            this.label_L221.Location = new System.Drawing.Point(103, 589);
            this.label_L221.Name = "label_L221";
            this.label_L221.Size = new System.Drawing.Size(43, 26);
            this.label_L221.TabIndex = 78;
            this.label_L221.Text = "Conduit";
            this.label_L221.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L231
            // 
            this.label_L231.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L231.AutoSize = true;
            this.label_L231.Location = new System.Drawing.Point(103, 616);
            this.label_L231.Name = "label_L231";
            this.label_L231.Size = new System.Drawing.Size(43, 26);
            this.label_L231.TabIndex = 81;
            this.label_L231.Text = "Conduit";
            this.label_L231.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_L241
            // 
            this.label_L241.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_L241.AutoSize = true;
            this.label_L241.Location = new System.Drawing.Point(103, 643);
            this.label_L241.Name = "label_L241";
            this.label_L241.Size = new System.Drawing.Size(43, 26);
            this.label_L241.TabIndex = 80;
            this.label_L241.Text = "Conduit";
            this.label_L241.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_L202
            // 
            this.comboBox_L202.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L202.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L202.FormattingEnabled = true;
            this.comboBox_L202.Location = new System.Drawing.Point(233, 538);
            this.comboBox_L202.MaxDropDownItems = 1;
            this.comboBox_L202.Name = "comboBox_L202";
            this.comboBox_L202.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L202.TabIndex = 82;
            // 
            // comboBox_L222
            // 
            this.comboBox_L222.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L222.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L222.FormattingEnabled = true;
            this.comboBox_L222.Location = new System.Drawing.Point(233, 592);
            this.comboBox_L222.MaxDropDownItems = 1;
            this.comboBox_L222.Name = "comboBox_L222";
            this.comboBox_L222.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L222.TabIndex = 83;
            // 
            // comboBox_L212
            // 
            this.comboBox_L212.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L212.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L212.FormattingEnabled = true;
            this.comboBox_L212.Location = new System.Drawing.Point(233, 565);
            this.comboBox_L212.MaxDropDownItems = 1;
            this.comboBox_L212.Name = "comboBox_L212";
            this.comboBox_L212.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L212.TabIndex = 84;
            // 
            // comboBox_L232
            // 
            this.comboBox_L232.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L232.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L232.FormattingEnabled = true;
            this.comboBox_L232.Location = new System.Drawing.Point(233, 619);
            this.comboBox_L232.MaxDropDownItems = 1;
            this.comboBox_L232.Name = "comboBox_L232";
            this.comboBox_L232.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L232.TabIndex = 85;
            // 
            // comboBox_L242
            // 
            this.comboBox_L242.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_L242.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_L242.FormattingEnabled = true;
            this.comboBox_L242.Location = new System.Drawing.Point(233, 646);
            this.comboBox_L242.MaxDropDownItems = 1;
            this.comboBox_L242.Name = "comboBox_L242";
            this.comboBox_L242.Size = new System.Drawing.Size(99, 21);
            this.comboBox_L242.TabIndex = 86;
            // 
            // groupBox_ShpLinks
            // 
            this.groupBox_ShpLinks.Controls.Add(this.comboBox_ShpLinksPath);
            this.groupBox_ShpLinks.Controls.Add(this.label_ShpLinksPath);
            this.groupBox_ShpLinks.Controls.Add(this.textBox_ShpLinksName);
            this.groupBox_ShpLinks.Controls.Add(this.button_ShpLinksFile);
            this.groupBox_ShpLinks.Controls.Add(this.label_ShpLinksName);
            this.groupBox_ShpLinks.Location = new System.Drawing.Point(8, 6);
            this.groupBox_ShpLinks.Name = "groupBox_ShpLinks";
            this.groupBox_ShpLinks.Size = new System.Drawing.Size(360, 73);
            this.groupBox_ShpLinks.TabIndex = 1;
            this.groupBox_ShpLinks.TabStop = false;
            this.groupBox_ShpLinks.Text = "Input Polyline Shape File for Links";
            // 
            // comboBox_ShpLinksPath
            // 
            this.comboBox_ShpLinksPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShpLinksPath.FormattingEnabled = true;
            this.comboBox_ShpLinksPath.Location = new System.Drawing.Point(46, 46);
            this.comboBox_ShpLinksPath.MaxDropDownItems = 4;
            this.comboBox_ShpLinksPath.Name = "comboBox_ShpLinksPath";
            this.comboBox_ShpLinksPath.Size = new System.Drawing.Size(308, 21);
            this.comboBox_ShpLinksPath.TabIndex = 3;
            this.comboBox_ShpLinksPath.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShpLinksPath_SelectedIndexChanged);
            // 
            // label_ShpLinksPath
            // 
            this.label_ShpLinksPath.AutoSize = true;
            this.label_ShpLinksPath.Location = new System.Drawing.Point(8, 50);
            this.label_ShpLinksPath.Name = "label_ShpLinksPath";
            this.label_ShpLinksPath.Size = new System.Drawing.Size(32, 13);
            this.label_ShpLinksPath.TabIndex = 0;
            this.label_ShpLinksPath.Text = "Path:";
            // 
            // textBox_ShpLinksName
            // 
            this.textBox_ShpLinksName.Location = new System.Drawing.Point(68, 21);
            this.textBox_ShpLinksName.Name = "textBox_ShpLinksName";
            this.textBox_ShpLinksName.ReadOnly = true;
            this.textBox_ShpLinksName.Size = new System.Drawing.Size(245, 20);
            this.textBox_ShpLinksName.TabIndex = 1;
            // 
            // button_ShpLinksFile
            // 
            this.button_ShpLinksFile.Location = new System.Drawing.Point(317, 19);
            this.button_ShpLinksFile.Name = "button_ShpLinksFile";
            this.button_ShpLinksFile.Size = new System.Drawing.Size(37, 22);
            this.button_ShpLinksFile.TabIndex = 2;
            this.button_ShpLinksFile.Text = "...";
            this.button_ShpLinksFile.UseVisualStyleBackColor = true;
            this.button_ShpLinksFile.Click += new System.EventHandler(this.button_ShpLinksFile_Click);
            // 
            // label_ShpLinksName
            // 
            this.label_ShpLinksName.AutoSize = true;
            this.label_ShpLinksName.Location = new System.Drawing.Point(8, 25);
            this.label_ShpLinksName.Name = "label_ShpLinksName";
            this.label_ShpLinksName.Size = new System.Drawing.Size(57, 13);
            this.label_ShpLinksName.TabIndex = 0;
            this.label_ShpLinksName.Text = "File Name:";
            // 
            // tabPage_ImportSubC
            // 
            this.tabPage_ImportSubC.Controls.Add(this.tableLayoutPanel_S);
            this.tabPage_ImportSubC.Controls.Add(this.groupBox_ShpSubC);
            this.tabPage_ImportSubC.Location = new System.Drawing.Point(4, 22);
            this.tabPage_ImportSubC.Name = "tabPage_ImportSubC";
            this.tabPage_ImportSubC.Size = new System.Drawing.Size(376, 478);
            this.tabPage_ImportSubC.TabIndex = 3;
            this.tabPage_ImportSubC.Text = "SubCatchments";
            this.tabPage_ImportSubC.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_S
            // 
            this.tableLayoutPanel_S.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_S.AutoScroll = true;
            this.tableLayoutPanel_S.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel_S.ColumnCount = 3;
            this.tableLayoutPanel_S.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tableLayoutPanel_S.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 129F));
            this.tableLayoutPanel_S.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S232, 2, 23);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S222, 2, 22);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S212, 2, 21);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S202, 2, 20);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S192, 2, 19);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S182, 2, 18);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S172, 2, 17);
            this.tableLayoutPanel_S.Controls.Add(this.label_S231, 1, 23);
            this.tableLayoutPanel_S.Controls.Add(this.label_S221, 1, 22);
            this.tableLayoutPanel_S.Controls.Add(this.label_S211, 1, 21);
            this.tableLayoutPanel_S.Controls.Add(this.label_S201, 1, 20);
            this.tableLayoutPanel_S.Controls.Add(this.label_S191, 1, 19);
            this.tableLayoutPanel_S.Controls.Add(this.label_S171, 1, 17);
            this.tableLayoutPanel_S.Controls.Add(this.label_S230, 0, 23);
            this.tableLayoutPanel_S.Controls.Add(this.label_S170, 0, 17);
            this.tableLayoutPanel_S.Controls.Add(this.label_S220, 0, 22);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S162, 2, 16);
            this.tableLayoutPanel_S.Controls.Add(this.label_S180, 0, 18);
            this.tableLayoutPanel_S.Controls.Add(this.label_S30, 0, 3);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S142, 2, 14);
            this.tableLayoutPanel_S.Controls.Add(this.label_S210, 0, 21);
            this.tableLayoutPanel_S.Controls.Add(this.label_S190, 0, 19);
            this.tableLayoutPanel_S.Controls.Add(this.label_S200, 0, 20);
            this.tableLayoutPanel_S.Controls.Add(this.label_S40, 0, 4);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S132, 2, 13);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S122, 2, 12);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S112, 2, 11);
            this.tableLayoutPanel_S.Controls.Add(this.label_S41, 1, 4);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S102, 2, 10);
            this.tableLayoutPanel_S.Controls.Add(this.label_S31, 1, 3);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S92, 2, 9);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S82, 2, 8);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S72, 2, 7);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S62, 2, 6);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S52, 2, 5);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S42, 2, 4);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S32, 2, 3);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S22, 2, 2);
            this.tableLayoutPanel_S.Controls.Add(this.label_S21, 1, 2);
            this.tableLayoutPanel_S.Controls.Add(this.label_S20, 0, 2);
            this.tableLayoutPanel_S.Controls.Add(this.label_S11, 1, 1);
            this.tableLayoutPanel_S.Controls.Add(this.label_S01, 1, 0);
            this.tableLayoutPanel_S.Controls.Add(this.label_S00, 0, 0);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S12, 2, 1);
            this.tableLayoutPanel_S.Controls.Add(this.label_S02, 2, 0);
            this.tableLayoutPanel_S.Controls.Add(this.label_S10, 0, 1);
            this.tableLayoutPanel_S.Controls.Add(this.comboBox_S152, 2, 15);
            this.tableLayoutPanel_S.Controls.Add(this.label_S160, 0, 16);
            this.tableLayoutPanel_S.Controls.Add(this.label_S161, 1, 16);
            this.tableLayoutPanel_S.Controls.Add(this.label_S150, 0, 15);
            this.tableLayoutPanel_S.Controls.Add(this.label_S151, 1, 15);
            this.tableLayoutPanel_S.Controls.Add(this.label_S140, 0, 14);
            this.tableLayoutPanel_S.Controls.Add(this.label_S141, 1, 14);
            this.tableLayoutPanel_S.Controls.Add(this.label_S130, 0, 13);
            this.tableLayoutPanel_S.Controls.Add(this.label_S131, 1, 13);
            this.tableLayoutPanel_S.Controls.Add(this.label_S120, 0, 12);
            this.tableLayoutPanel_S.Controls.Add(this.label_S121, 1, 12);
            this.tableLayoutPanel_S.Controls.Add(this.label_S110, 0, 11);
            this.tableLayoutPanel_S.Controls.Add(this.label_S111, 1, 11);
            this.tableLayoutPanel_S.Controls.Add(this.label_S100, 0, 10);
            this.tableLayoutPanel_S.Controls.Add(this.label_S101, 1, 10);
            this.tableLayoutPanel_S.Controls.Add(this.label_S90, 0, 9);
            this.tableLayoutPanel_S.Controls.Add(this.label_S91, 1, 9);
            this.tableLayoutPanel_S.Controls.Add(this.label_S80, 0, 8);
            this.tableLayoutPanel_S.Controls.Add(this.label_S81, 1, 8);
            this.tableLayoutPanel_S.Controls.Add(this.label_S70, 0, 7);
            this.tableLayoutPanel_S.Controls.Add(this.label_S71, 1, 7);
            this.tableLayoutPanel_S.Controls.Add(this.label_S60, 0, 6);
            this.tableLayoutPanel_S.Controls.Add(this.label_S61, 1, 6);
            this.tableLayoutPanel_S.Controls.Add(this.label_S50, 0, 5);
            this.tableLayoutPanel_S.Controls.Add(this.label_S51, 1, 5);
            this.tableLayoutPanel_S.Controls.Add(this.label_S181, 1, 18);
            this.tableLayoutPanel_S.Location = new System.Drawing.Point(8, 85);
            this.tableLayoutPanel_S.Name = "tableLayoutPanel_S";
            this.tableLayoutPanel_S.RowCount = 24;
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_S.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_S.Size = new System.Drawing.Size(354, 382);
            this.tableLayoutPanel_S.TabIndex = 2;
            // 
            // comboBox_S232
            // 
            this.comboBox_S232.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S232.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S232.FormattingEnabled = true;
            this.comboBox_S232.Location = new System.Drawing.Point(233, 619);
            this.comboBox_S232.MaxDropDownItems = 1;
            this.comboBox_S232.Name = "comboBox_S232";
            this.comboBox_S232.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S232.TabIndex = 23;
            // 
            // comboBox_S222
            // 
            this.comboBox_S222.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S222.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S222.FormattingEnabled = true;
            this.comboBox_S222.Location = new System.Drawing.Point(233, 592);
            this.comboBox_S222.MaxDropDownItems = 1;
            this.comboBox_S222.Name = "comboBox_S222";
            this.comboBox_S222.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S222.TabIndex = 22;
            // 
            // comboBox_S212
            // 
            this.comboBox_S212.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S212.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S212.FormattingEnabled = true;
            this.comboBox_S212.Location = new System.Drawing.Point(233, 565);
            this.comboBox_S212.MaxDropDownItems = 1;
            this.comboBox_S212.Name = "comboBox_S212";
            this.comboBox_S212.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S212.TabIndex = 21;
            // 
            // comboBox_S202
            // 
            this.comboBox_S202.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S202.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S202.FormattingEnabled = true;
            this.comboBox_S202.Location = new System.Drawing.Point(233, 538);
            this.comboBox_S202.MaxDropDownItems = 1;
            this.comboBox_S202.Name = "comboBox_S202";
            this.comboBox_S202.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S202.TabIndex = 20;
            // 
            // comboBox_S192
            // 
            this.comboBox_S192.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S192.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S192.FormattingEnabled = true;
            this.comboBox_S192.Location = new System.Drawing.Point(233, 511);
            this.comboBox_S192.MaxDropDownItems = 1;
            this.comboBox_S192.Name = "comboBox_S192";
            this.comboBox_S192.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S192.TabIndex = 19;
            // 
            // comboBox_S182
            // 
            this.comboBox_S182.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S182.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S182.FormattingEnabled = true;
            this.comboBox_S182.Location = new System.Drawing.Point(233, 484);
            this.comboBox_S182.MaxDropDownItems = 1;
            this.comboBox_S182.Name = "comboBox_S182";
            this.comboBox_S182.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S182.TabIndex = 18;
            // 
            // comboBox_S172
            // 
            this.comboBox_S172.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S172.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S172.FormattingEnabled = true;
            this.comboBox_S172.Location = new System.Drawing.Point(233, 457);
            this.comboBox_S172.MaxDropDownItems = 1;
            this.comboBox_S172.Name = "comboBox_S172";
            this.comboBox_S172.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S172.TabIndex = 17;
            // 
            // label_S231
            // 
            this.label_S231.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S231.AutoSize = true;
            this.label_S231.Location = new System.Drawing.Point(103, 616);
            this.label_S231.Name = "label_S231";
            this.label_S231.Size = new System.Drawing.Size(52, 26);
            this.label_S231.TabIndex = 62;
            this.label_S231.Text = "Infiltration";
            this.label_S231.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S221
            // 
            this.label_S221.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S221.AutoSize = true;
            this.label_S221.Location = new System.Drawing.Point(103, 589);
            this.label_S221.Name = "label_S221";
            this.label_S221.Size = new System.Drawing.Size(52, 26);
            this.label_S221.TabIndex = 62;
            this.label_S221.Text = "Infiltration";
            this.label_S221.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S211
            // 
            this.label_S211.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S211.AutoSize = true;
            this.label_S211.Location = new System.Drawing.Point(103, 562);
            this.label_S211.Name = "label_S211";
            this.label_S211.Size = new System.Drawing.Size(52, 26);
            this.label_S211.TabIndex = 62;
            this.label_S211.Text = "Infiltration";
            this.label_S211.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S201
            // 
            this.label_S201.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S201.AutoSize = true;
            this.label_S201.Location = new System.Drawing.Point(103, 535);
            this.label_S201.Name = "label_S201";
            this.label_S201.Size = new System.Drawing.Size(52, 26);
            this.label_S201.TabIndex = 62;
            this.label_S201.Text = "Infiltration";
            this.label_S201.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S191
            // 
            this.label_S191.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S191.AutoSize = true;
            this.label_S191.Location = new System.Drawing.Point(103, 508);
            this.label_S191.Name = "label_S191";
            this.label_S191.Size = new System.Drawing.Size(52, 26);
            this.label_S191.TabIndex = 61;
            this.label_S191.Text = "Infiltration";
            this.label_S191.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S171
            // 
            this.label_S171.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S171.AutoSize = true;
            this.label_S171.Location = new System.Drawing.Point(103, 454);
            this.label_S171.Name = "label_S171";
            this.label_S171.Size = new System.Drawing.Size(48, 26);
            this.label_S171.TabIndex = 73;
            this.label_S171.Text = "SubArea";
            this.label_S171.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S230
            // 
            this.label_S230.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S230.AutoSize = true;
            this.label_S230.Location = new System.Drawing.Point(4, 616);
            this.label_S230.Name = "label_S230";
            this.label_S230.Size = new System.Drawing.Size(53, 26);
            this.label_S230.TabIndex = 70;
            this.label_S230.Text = "HoMaxInf";
            this.label_S230.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S170
            // 
            this.label_S170.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S170.AutoSize = true;
            this.label_S170.Location = new System.Drawing.Point(4, 454);
            this.label_S170.Name = "label_S170";
            this.label_S170.Size = new System.Drawing.Size(90, 26);
            this.label_S170.TabIndex = 67;
            this.label_S170.Text = "Internal Route To";
            this.label_S170.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S220
            // 
            this.label_S220.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S220.AutoSize = true;
            this.label_S220.Location = new System.Drawing.Point(4, 589);
            this.label_S220.Name = "label_S220";
            this.label_S220.Size = new System.Drawing.Size(54, 26);
            this.label_S220.TabIndex = 71;
            this.label_S220.Text = "HoDryTim";
            this.label_S220.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_S162
            // 
            this.comboBox_S162.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S162.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S162.FormattingEnabled = true;
            this.comboBox_S162.Location = new System.Drawing.Point(233, 430);
            this.comboBox_S162.MaxDropDownItems = 1;
            this.comboBox_S162.Name = "comboBox_S162";
            this.comboBox_S162.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S162.TabIndex = 16;
            // 
            // label_S180
            // 
            this.label_S180.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S180.AutoSize = true;
            this.label_S180.Location = new System.Drawing.Point(4, 481);
            this.label_S180.Name = "label_S180";
            this.label_S180.Size = new System.Drawing.Size(53, 26);
            this.label_S180.TabIndex = 72;
            this.label_S180.Text = "% Routed";
            this.label_S180.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S30
            // 
            this.label_S30.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S30.AutoSize = true;
            this.label_S30.Location = new System.Drawing.Point(4, 76);
            this.label_S30.Name = "label_S30";
            this.label_S30.Size = new System.Drawing.Size(60, 26);
            this.label_S30.TabIndex = 62;
            this.label_S30.Text = "Description";
            this.label_S30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_S142
            // 
            this.comboBox_S142.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S142.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S142.FormattingEnabled = true;
            this.comboBox_S142.Location = new System.Drawing.Point(233, 376);
            this.comboBox_S142.MaxDropDownItems = 1;
            this.comboBox_S142.Name = "comboBox_S142";
            this.comboBox_S142.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S142.TabIndex = 14;
            // 
            // label_S210
            // 
            this.label_S210.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S210.AutoSize = true;
            this.label_S210.Location = new System.Drawing.Point(4, 562);
            this.label_S210.Name = "label_S210";
            this.label_S210.Size = new System.Drawing.Size(52, 26);
            this.label_S210.TabIndex = 66;
            this.label_S210.Text = "HoDecay";
            this.label_S210.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S190
            // 
            this.label_S190.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S190.AutoSize = true;
            this.label_S190.Location = new System.Drawing.Point(4, 508);
            this.label_S190.Name = "label_S190";
            this.label_S190.Size = new System.Drawing.Size(58, 26);
            this.label_S190.TabIndex = 68;
            this.label_S190.Text = "HoMaxRat";
            this.label_S190.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S200
            // 
            this.label_S200.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S200.AutoSize = true;
            this.label_S200.Location = new System.Drawing.Point(4, 535);
            this.label_S200.Name = "label_S200";
            this.label_S200.Size = new System.Drawing.Size(55, 26);
            this.label_S200.TabIndex = 69;
            this.label_S200.Text = "HoMinRat";
            this.label_S200.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S40
            // 
            this.label_S40.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S40.AutoSize = true;
            this.label_S40.Location = new System.Drawing.Point(4, 103);
            this.label_S40.Name = "label_S40";
            this.label_S40.Size = new System.Drawing.Size(59, 26);
            this.label_S40.TabIndex = 61;
            this.label_S40.Text = "Raingauge";
            this.label_S40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_S132
            // 
            this.comboBox_S132.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S132.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S132.FormattingEnabled = true;
            this.comboBox_S132.Location = new System.Drawing.Point(233, 349);
            this.comboBox_S132.MaxDropDownItems = 1;
            this.comboBox_S132.Name = "comboBox_S132";
            this.comboBox_S132.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S132.TabIndex = 13;
            // 
            // comboBox_S122
            // 
            this.comboBox_S122.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S122.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S122.FormattingEnabled = true;
            this.comboBox_S122.Location = new System.Drawing.Point(233, 322);
            this.comboBox_S122.MaxDropDownItems = 1;
            this.comboBox_S122.Name = "comboBox_S122";
            this.comboBox_S122.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S122.TabIndex = 12;
            // 
            // comboBox_S112
            // 
            this.comboBox_S112.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S112.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S112.FormattingEnabled = true;
            this.comboBox_S112.Location = new System.Drawing.Point(233, 295);
            this.comboBox_S112.MaxDropDownItems = 1;
            this.comboBox_S112.Name = "comboBox_S112";
            this.comboBox_S112.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S112.TabIndex = 11;
            // 
            // label_S41
            // 
            this.label_S41.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S41.AutoSize = true;
            this.label_S41.Location = new System.Drawing.Point(103, 103);
            this.label_S41.Name = "label_S41";
            this.label_S41.Size = new System.Drawing.Size(77, 26);
            this.label_S41.TabIndex = 63;
            this.label_S41.Text = "SubCatchment";
            this.label_S41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_S102
            // 
            this.comboBox_S102.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S102.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S102.FormattingEnabled = true;
            this.comboBox_S102.Location = new System.Drawing.Point(233, 268);
            this.comboBox_S102.MaxDropDownItems = 1;
            this.comboBox_S102.Name = "comboBox_S102";
            this.comboBox_S102.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S102.TabIndex = 10;
            // 
            // label_S31
            // 
            this.label_S31.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S31.AutoSize = true;
            this.label_S31.Location = new System.Drawing.Point(103, 76);
            this.label_S31.Name = "label_S31";
            this.label_S31.Size = new System.Drawing.Size(77, 26);
            this.label_S31.TabIndex = 64;
            this.label_S31.Text = "SubCatchment";
            this.label_S31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_S92
            // 
            this.comboBox_S92.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S92.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S92.FormattingEnabled = true;
            this.comboBox_S92.Location = new System.Drawing.Point(233, 241);
            this.comboBox_S92.MaxDropDownItems = 1;
            this.comboBox_S92.Name = "comboBox_S92";
            this.comboBox_S92.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S92.TabIndex = 9;
            // 
            // comboBox_S82
            // 
            this.comboBox_S82.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S82.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S82.FormattingEnabled = true;
            this.comboBox_S82.Location = new System.Drawing.Point(233, 214);
            this.comboBox_S82.MaxDropDownItems = 1;
            this.comboBox_S82.Name = "comboBox_S82";
            this.comboBox_S82.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S82.TabIndex = 8;
            // 
            // comboBox_S72
            // 
            this.comboBox_S72.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S72.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S72.FormattingEnabled = true;
            this.comboBox_S72.Location = new System.Drawing.Point(233, 187);
            this.comboBox_S72.MaxDropDownItems = 1;
            this.comboBox_S72.Name = "comboBox_S72";
            this.comboBox_S72.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S72.TabIndex = 7;
            // 
            // comboBox_S62
            // 
            this.comboBox_S62.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S62.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S62.FormattingEnabled = true;
            this.comboBox_S62.Location = new System.Drawing.Point(233, 160);
            this.comboBox_S62.MaxDropDownItems = 1;
            this.comboBox_S62.Name = "comboBox_S62";
            this.comboBox_S62.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S62.TabIndex = 6;
            // 
            // comboBox_S52
            // 
            this.comboBox_S52.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S52.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S52.FormattingEnabled = true;
            this.comboBox_S52.Location = new System.Drawing.Point(233, 133);
            this.comboBox_S52.MaxDropDownItems = 1;
            this.comboBox_S52.Name = "comboBox_S52";
            this.comboBox_S52.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S52.TabIndex = 5;
            // 
            // comboBox_S42
            // 
            this.comboBox_S42.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S42.FormattingEnabled = true;
            this.comboBox_S42.Location = new System.Drawing.Point(233, 106);
            this.comboBox_S42.MaxDropDownItems = 1;
            this.comboBox_S42.Name = "comboBox_S42";
            this.comboBox_S42.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S42.TabIndex = 4;
            // 
            // comboBox_S32
            // 
            this.comboBox_S32.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S32.FormattingEnabled = true;
            this.comboBox_S32.Location = new System.Drawing.Point(233, 79);
            this.comboBox_S32.MaxDropDownItems = 1;
            this.comboBox_S32.Name = "comboBox_S32";
            this.comboBox_S32.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S32.TabIndex = 3;
            // 
            // comboBox_S22
            // 
            this.comboBox_S22.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S22.FormattingEnabled = true;
            this.comboBox_S22.Location = new System.Drawing.Point(233, 52);
            this.comboBox_S22.MaxDropDownItems = 1;
            this.comboBox_S22.Name = "comboBox_S22";
            this.comboBox_S22.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S22.TabIndex = 2;
            // 
            // label_S21
            // 
            this.label_S21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S21.AutoSize = true;
            this.label_S21.Location = new System.Drawing.Point(103, 49);
            this.label_S21.Name = "label_S21";
            this.label_S21.Size = new System.Drawing.Size(77, 26);
            this.label_S21.TabIndex = 46;
            this.label_S21.Text = "SubCatchment";
            this.label_S21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S20
            // 
            this.label_S20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S20.AutoSize = true;
            this.label_S20.Location = new System.Drawing.Point(4, 49);
            this.label_S20.Name = "label_S20";
            this.label_S20.Size = new System.Drawing.Size(26, 26);
            this.label_S20.TabIndex = 45;
            this.label_S20.Text = "Tag";
            this.label_S20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S11
            // 
            this.label_S11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S11.AutoSize = true;
            this.label_S11.Location = new System.Drawing.Point(103, 22);
            this.label_S11.Name = "label_S11";
            this.label_S11.Size = new System.Drawing.Size(18, 26);
            this.label_S11.TabIndex = 44;
            this.label_S11.Text = "All";
            this.label_S11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S01
            // 
            this.label_S01.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S01.AutoSize = true;
            this.label_S01.Location = new System.Drawing.Point(103, 1);
            this.label_S01.Name = "label_S01";
            this.label_S01.Size = new System.Drawing.Size(34, 20);
            this.label_S01.TabIndex = 43;
            this.label_S01.Text = "Table";
            this.label_S01.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S00
            // 
            this.label_S00.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S00.AutoSize = true;
            this.label_S00.Location = new System.Drawing.Point(4, 1);
            this.label_S00.Name = "label_S00";
            this.label_S00.Size = new System.Drawing.Size(55, 20);
            this.label_S00.TabIndex = 0;
            this.label_S00.Text = "Parameter";
            this.label_S00.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_S12
            // 
            this.comboBox_S12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S12.FormattingEnabled = true;
            this.comboBox_S12.Location = new System.Drawing.Point(233, 25);
            this.comboBox_S12.MaxDropDownItems = 1;
            this.comboBox_S12.Name = "comboBox_S12";
            this.comboBox_S12.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S12.TabIndex = 1;
            this.comboBox_S12.SelectedIndexChanged += new System.EventHandler(this.comboBox_S12_SelectedIndexChanged);
            // 
            // label_S02
            // 
            this.label_S02.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S02.AutoSize = true;
            this.label_S02.Location = new System.Drawing.Point(233, 1);
            this.label_S02.Name = "label_S02";
            this.label_S02.Size = new System.Drawing.Size(29, 20);
            this.label_S02.TabIndex = 2;
            this.label_S02.Text = "Field";
            this.label_S02.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S10
            // 
            this.label_S10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S10.AutoSize = true;
            this.label_S10.Location = new System.Drawing.Point(4, 22);
            this.label_S10.Name = "label_S10";
            this.label_S10.Size = new System.Drawing.Size(35, 26);
            this.label_S10.TabIndex = 1;
            this.label_S10.Text = "Name";
            this.label_S10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_S152
            // 
            this.comboBox_S152.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBox_S152.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_S152.FormattingEnabled = true;
            this.comboBox_S152.Location = new System.Drawing.Point(233, 403);
            this.comboBox_S152.MaxDropDownItems = 1;
            this.comboBox_S152.Name = "comboBox_S152";
            this.comboBox_S152.Size = new System.Drawing.Size(99, 21);
            this.comboBox_S152.TabIndex = 15;
            // 
            // label_S160
            // 
            this.label_S160.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S160.AutoSize = true;
            this.label_S160.Location = new System.Drawing.Point(4, 427);
            this.label_S160.Name = "label_S160";
            this.label_S160.Size = new System.Drawing.Size(91, 26);
            this.label_S160.TabIndex = 59;
            this.label_S160.Text = "% Impervious with no storage";
            this.label_S160.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S161
            // 
            this.label_S161.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S161.AutoSize = true;
            this.label_S161.Location = new System.Drawing.Point(103, 427);
            this.label_S161.Name = "label_S161";
            this.label_S161.Size = new System.Drawing.Size(48, 26);
            this.label_S161.TabIndex = 60;
            this.label_S161.Text = "SubArea";
            this.label_S161.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S150
            // 
            this.label_S150.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S150.AutoSize = true;
            this.label_S150.Location = new System.Drawing.Point(4, 400);
            this.label_S150.Name = "label_S150";
            this.label_S150.Size = new System.Drawing.Size(79, 26);
            this.label_S150.TabIndex = 56;
            this.label_S150.Text = "Storage Depth Pervious (in or mm)";
            this.label_S150.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S151
            // 
            this.label_S151.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S151.AutoSize = true;
            this.label_S151.Location = new System.Drawing.Point(103, 400);
            this.label_S151.Name = "label_S151";
            this.label_S151.Size = new System.Drawing.Size(48, 26);
            this.label_S151.TabIndex = 53;
            this.label_S151.Text = "SubArea";
            this.label_S151.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S140
            // 
            this.label_S140.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S140.AutoSize = true;
            this.label_S140.Location = new System.Drawing.Point(4, 373);
            this.label_S140.Name = "label_S140";
            this.label_S140.Size = new System.Drawing.Size(87, 26);
            this.label_S140.TabIndex = 55;
            this.label_S140.Text = "Storage Depth Impervious (in or mm)";
            this.label_S140.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S141
            // 
            this.label_S141.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S141.AutoSize = true;
            this.label_S141.Location = new System.Drawing.Point(103, 373);
            this.label_S141.Name = "label_S141";
            this.label_S141.Size = new System.Drawing.Size(48, 26);
            this.label_S141.TabIndex = 52;
            this.label_S141.Text = "SubArea";
            this.label_S141.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S130
            // 
            this.label_S130.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S130.AutoSize = true;
            this.label_S130.Location = new System.Drawing.Point(4, 346);
            this.label_S130.Name = "label_S130";
            this.label_S130.Size = new System.Drawing.Size(67, 26);
            this.label_S130.TabIndex = 54;
            this.label_S130.Text = "Manning\'s n Pervious";
            this.label_S130.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S131
            // 
            this.label_S131.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S131.AutoSize = true;
            this.label_S131.Location = new System.Drawing.Point(103, 346);
            this.label_S131.Name = "label_S131";
            this.label_S131.Size = new System.Drawing.Size(48, 26);
            this.label_S131.TabIndex = 51;
            this.label_S131.Text = "SubArea";
            this.label_S131.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S120
            // 
            this.label_S120.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S120.AutoSize = true;
            this.label_S120.Location = new System.Drawing.Point(4, 319);
            this.label_S120.Name = "label_S120";
            this.label_S120.Size = new System.Drawing.Size(67, 26);
            this.label_S120.TabIndex = 53;
            this.label_S120.Text = "Manning\'s n Impervious";
            this.label_S120.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S121
            // 
            this.label_S121.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S121.AutoSize = true;
            this.label_S121.Location = new System.Drawing.Point(103, 319);
            this.label_S121.Name = "label_S121";
            this.label_S121.Size = new System.Drawing.Size(48, 26);
            this.label_S121.TabIndex = 50;
            this.label_S121.Text = "SubArea";
            this.label_S121.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S110
            // 
            this.label_S110.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S110.AutoSize = true;
            this.label_S110.Location = new System.Drawing.Point(4, 292);
            this.label_S110.Name = "label_S110";
            this.label_S110.Size = new System.Drawing.Size(62, 26);
            this.label_S110.TabIndex = 52;
            this.label_S110.Text = "Snow Pack";
            this.label_S110.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S111
            // 
            this.label_S111.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S111.AutoSize = true;
            this.label_S111.Location = new System.Drawing.Point(103, 292);
            this.label_S111.Name = "label_S111";
            this.label_S111.Size = new System.Drawing.Size(77, 26);
            this.label_S111.TabIndex = 49;
            this.label_S111.Text = "SubCatchment";
            this.label_S111.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S100
            // 
            this.label_S100.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S100.AutoSize = true;
            this.label_S100.Location = new System.Drawing.Point(4, 265);
            this.label_S100.Name = "label_S100";
            this.label_S100.Size = new System.Drawing.Size(65, 26);
            this.label_S100.TabIndex = 51;
            this.label_S100.Text = "Curb Length";
            this.label_S100.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S101
            // 
            this.label_S101.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S101.AutoSize = true;
            this.label_S101.Location = new System.Drawing.Point(103, 265);
            this.label_S101.Name = "label_S101";
            this.label_S101.Size = new System.Drawing.Size(77, 26);
            this.label_S101.TabIndex = 48;
            this.label_S101.Text = "SubCatchment";
            this.label_S101.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S90
            // 
            this.label_S90.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S90.AutoSize = true;
            this.label_S90.Location = new System.Drawing.Point(4, 238);
            this.label_S90.Name = "label_S90";
            this.label_S90.Size = new System.Drawing.Size(45, 26);
            this.label_S90.TabIndex = 50;
            this.label_S90.Text = "% Slope";
            this.label_S90.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S91
            // 
            this.label_S91.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S91.AutoSize = true;
            this.label_S91.Location = new System.Drawing.Point(103, 238);
            this.label_S91.Name = "label_S91";
            this.label_S91.Size = new System.Drawing.Size(77, 26);
            this.label_S91.TabIndex = 49;
            this.label_S91.Text = "SubCatchment";
            this.label_S91.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S80
            // 
            this.label_S80.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S80.AutoSize = true;
            this.label_S80.Location = new System.Drawing.Point(4, 211);
            this.label_S80.Name = "label_S80";
            this.label_S80.Size = new System.Drawing.Size(73, 26);
            this.label_S80.TabIndex = 50;
            this.label_S80.Text = "Width (ft or m)";
            this.label_S80.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S81
            // 
            this.label_S81.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S81.AutoSize = true;
            this.label_S81.Location = new System.Drawing.Point(103, 211);
            this.label_S81.Name = "label_S81";
            this.label_S81.Size = new System.Drawing.Size(77, 26);
            this.label_S81.TabIndex = 49;
            this.label_S81.Text = "SubCatchment";
            this.label_S81.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S70
            // 
            this.label_S70.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S70.AutoSize = true;
            this.label_S70.Location = new System.Drawing.Point(4, 184);
            this.label_S70.Name = "label_S70";
            this.label_S70.Size = new System.Drawing.Size(72, 26);
            this.label_S70.TabIndex = 50;
            this.label_S70.Text = "% Impervious Area";
            this.label_S70.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S71
            // 
            this.label_S71.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S71.AutoSize = true;
            this.label_S71.Location = new System.Drawing.Point(103, 184);
            this.label_S71.Name = "label_S71";
            this.label_S71.Size = new System.Drawing.Size(77, 26);
            this.label_S71.TabIndex = 49;
            this.label_S71.Text = "SubCatchment";
            this.label_S71.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S60
            // 
            this.label_S60.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S60.AutoSize = true;
            this.label_S60.Location = new System.Drawing.Point(4, 157);
            this.label_S60.Name = "label_S60";
            this.label_S60.Size = new System.Drawing.Size(89, 26);
            this.label_S60.TabIndex = 49;
            this.label_S60.Text = "Total Area (ac or hect)";
            this.label_S60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S61
            // 
            this.label_S61.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S61.AutoSize = true;
            this.label_S61.Location = new System.Drawing.Point(103, 157);
            this.label_S61.Name = "label_S61";
            this.label_S61.Size = new System.Drawing.Size(77, 26);
            this.label_S61.TabIndex = 48;
            this.label_S61.Text = "SubCatchment";
            this.label_S61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S50
            // 
            this.label_S50.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S50.AutoSize = true;
            this.label_S50.Location = new System.Drawing.Point(4, 130);
            this.label_S50.Name = "label_S50";
            this.label_S50.Size = new System.Drawing.Size(79, 26);
            this.label_S50.TabIndex = 48;
            this.label_S50.Text = "Outlet Node or SubCatchment";
            this.label_S50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S51
            // 
            this.label_S51.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S51.AutoSize = true;
            this.label_S51.Location = new System.Drawing.Point(103, 130);
            this.label_S51.Name = "label_S51";
            this.label_S51.Size = new System.Drawing.Size(77, 26);
            this.label_S51.TabIndex = 47;
            this.label_S51.Text = "SubCatchment";
            this.label_S51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_S181
            // 
            this.label_S181.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label_S181.AutoSize = true;
            this.label_S181.Location = new System.Drawing.Point(103, 481);
            this.label_S181.Name = "label_S181";
            this.label_S181.Size = new System.Drawing.Size(48, 26);
            this.label_S181.TabIndex = 74;
            this.label_S181.Text = "SubArea";
            this.label_S181.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_ShpSubC
            // 
            this.groupBox_ShpSubC.Controls.Add(this.comboBox_ShpSubCPath);
            this.groupBox_ShpSubC.Controls.Add(this.label_ShpSubCPath);
            this.groupBox_ShpSubC.Controls.Add(this.textBox_ShpSubCName);
            this.groupBox_ShpSubC.Controls.Add(this.button_ShpSubCFile);
            this.groupBox_ShpSubC.Controls.Add(this.label_ShpSubCName);
            this.groupBox_ShpSubC.Location = new System.Drawing.Point(8, 6);
            this.groupBox_ShpSubC.Name = "groupBox_ShpSubC";
            this.groupBox_ShpSubC.Size = new System.Drawing.Size(360, 73);
            this.groupBox_ShpSubC.TabIndex = 1;
            this.groupBox_ShpSubC.TabStop = false;
            this.groupBox_ShpSubC.Text = "Input Polygon Shape File for SubCatchments";
            // 
            // comboBox_ShpSubCPath
            // 
            this.comboBox_ShpSubCPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShpSubCPath.FormattingEnabled = true;
            this.comboBox_ShpSubCPath.Location = new System.Drawing.Point(46, 46);
            this.comboBox_ShpSubCPath.MaxDropDownItems = 4;
            this.comboBox_ShpSubCPath.Name = "comboBox_ShpSubCPath";
            this.comboBox_ShpSubCPath.Size = new System.Drawing.Size(308, 21);
            this.comboBox_ShpSubCPath.TabIndex = 3;
            this.comboBox_ShpSubCPath.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShpSubCPath_SelectedIndexChanged);
            // 
            // label_ShpSubCPath
            // 
            this.label_ShpSubCPath.AutoSize = true;
            this.label_ShpSubCPath.Location = new System.Drawing.Point(8, 50);
            this.label_ShpSubCPath.Name = "label_ShpSubCPath";
            this.label_ShpSubCPath.Size = new System.Drawing.Size(32, 13);
            this.label_ShpSubCPath.TabIndex = 0;
            this.label_ShpSubCPath.Text = "Path:";
            // 
            // textBox_ShpSubCName
            // 
            this.textBox_ShpSubCName.Location = new System.Drawing.Point(68, 21);
            this.textBox_ShpSubCName.Name = "textBox_ShpSubCName";
            this.textBox_ShpSubCName.ReadOnly = true;
            this.textBox_ShpSubCName.Size = new System.Drawing.Size(245, 20);
            this.textBox_ShpSubCName.TabIndex = 1;
            // 
            // button_ShpSubCFile
            // 
            this.button_ShpSubCFile.Location = new System.Drawing.Point(317, 19);
            this.button_ShpSubCFile.Name = "button_ShpSubCFile";
            this.button_ShpSubCFile.Size = new System.Drawing.Size(37, 22);
            this.button_ShpSubCFile.TabIndex = 2;
            this.button_ShpSubCFile.Text = "...";
            this.button_ShpSubCFile.UseVisualStyleBackColor = true;
            this.button_ShpSubCFile.Click += new System.EventHandler(this.button_ShpSubCFile_Click);
            // 
            // label_ShpSubCName
            // 
            this.label_ShpSubCName.AutoSize = true;
            this.label_ShpSubCName.Location = new System.Drawing.Point(8, 25);
            this.label_ShpSubCName.Name = "label_ShpSubCName";
            this.label_ShpSubCName.Size = new System.Drawing.Size(57, 13);
            this.label_ShpSubCName.TabIndex = 0;
            this.label_ShpSubCName.Text = "File Name:";
            // 
            // openFileDialog_ShpFile
            // 
            this.openFileDialog_ShpFile.DefaultExt = "*.shp";
            this.openFileDialog_ShpFile.FileName = "*.shp";
            this.openFileDialog_ShpFile.Filter = "Shape files|*.shp|All files|*.*";
            this.openFileDialog_ShpFile.Title = "Input Shape File";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(392, 24);
            this.menuStrip1.TabIndex = 56;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // FormSWMM5toSHP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 561);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(408, 600);
            this.MinimumSize = new System.Drawing.Size(408, 370);
            this.Name = "FormSWMM5toSHP";
            this.Text = "Conversion between SWMM5 and Shape Files";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSWMM5toSHP_FormClosing);
            this.groupBox_Inp.ResumeLayout(false);
            this.groupBox_Inp.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Export.ResumeLayout(false);
            this.groupBox_Export.ResumeLayout(false);
            this.groupBox_Export.PerformLayout();
            this.tabPage_Import.ResumeLayout(false);
            this.groupBox_Import.ResumeLayout(false);
            this.groupBox_Import.PerformLayout();
            this.group_export.ResumeLayout(false);
            this.group_export.PerformLayout();
            this.groupBox_shp.ResumeLayout(false);
            this.groupBox_shp.PerformLayout();
            this.tabPage_ImportNodes.ResumeLayout(false);
            this.tableLayoutPanel_N.ResumeLayout(false);
            this.tableLayoutPanel_N.PerformLayout();
            this.groupBox_ShpNodes.ResumeLayout(false);
            this.groupBox_ShpNodes.PerformLayout();
            this.tabPage_ImportLinks.ResumeLayout(false);
            this.tableLayoutPanel_L.ResumeLayout(false);
            this.tableLayoutPanel_L.PerformLayout();
            this.groupBox_ShpLinks.ResumeLayout(false);
            this.groupBox_ShpLinks.PerformLayout();
            this.tabPage_ImportSubC.ResumeLayout(false);
            this.tableLayoutPanel_S.ResumeLayout(false);
            this.tableLayoutPanel_S.PerformLayout();
            this.groupBox_ShpSubC.ResumeLayout(false);
            this.groupBox_ShpSubC.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
