namespace WelsaRia
{
    partial class QUADANORMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QUADANORMain));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pointPanel = new BSE.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.radDirectionZ = new System.Windows.Forms.RadioButton();
            this.swtPointWave = new WelsaRia.SWTPointWave();
            this.radDirectionY = new System.Windows.Forms.RadioButton();
            this.radDirectionX = new System.Windows.Forms.RadioButton();
            this.panel3 = new BSE.Windows.Forms.Panel();
            this.swtListWave = new WelsaRia.SWTListWave();
            this.swtDataTable = new WelsaRia.swtWave.SWTDataTable();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiPrintSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrintView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuIExportWord = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportWord1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuIExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuIExportBmp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuIExportEmf = new System.Windows.Forms.ToolStripMenuItem();
            this.menuIExportCAD = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRecentFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSplitFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiOpenCloud = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiClearFront = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearBehind = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExpand = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCompress = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCurMoveLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAllMoveLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCurMoveRight = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAllMoveRight = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCurMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAllMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCurMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAllMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSmooth = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowZeroflowoff = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiInsertPointUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInsertPointDown = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeletePoint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRecoveryCurPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRecoveryAllPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewCfg = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiListExpand = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiListCompress = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiShowDataTable = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowSoil = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowDepthSpeed = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowDepthTime = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiShowTool = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowVelocity = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAnalyse = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAllFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSpectrum = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEditHoleArg = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditPointArg = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditSoilArg = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAutoCalSoilVelocity = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCalSpeed = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSampInfor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChinese = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelpContent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiVisitWebsite = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmVersionUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuIExportWord1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuIExportWord2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuIExportWord3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCurMoveLeft = new System.Windows.Forms.ToolStripButton();
            this.tsbCurMoveRight = new System.Windows.Forms.ToolStripButton();
            this.tsbExpand = new System.Windows.Forms.ToolStripButton();
            this.tsbCompress = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbListExpand = new System.Windows.Forms.ToolStripButton();
            this.tsbListCompress = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClearFront = new System.Windows.Forms.ToolStripButton();
            this.tsbClearBehind = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbInsPoint = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteCurPoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbEditPoint = new System.Windows.Forms.ToolStripButton();
            this.tsbEditSoil = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRecoveryCurPoint = new System.Windows.Forms.ToolStripButton();
            this.tsbRecoveryAllPoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSpectrum = new System.Windows.Forms.ToolStripButton();
            this.tsbVelocity2Data = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusBarInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSpace = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.ExplorePanel = new BSE.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lbTestType = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnEditPrjInfo = new System.Windows.Forms.Button();
            this.lblLandType = new System.Windows.Forms.Label();
            this.lb21 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbSspeed = new System.Windows.Forms.Label();
            this.lblHoleNo = new System.Windows.Forms.Label();
            this.lblTestTime = new System.Windows.Forms.Label();
            this.lblTester = new System.Windows.Forms.Label();
            this.lblTestCom = new System.Windows.Forms.Label();
            this.lblPrjName = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label32 = new System.Windows.Forms.Label();
            this.lblPointVelocity = new System.Windows.Forms.Label();
            this.lblPointTs = new System.Windows.Forms.Label();
            this.lblPointDepth = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.splitter1 = new BSE.Windows.Forms.Splitter();
            this.histogramPanel = new BSE.Windows.Forms.Panel();
            this.swtVelocityWave = new WelsaRia.SWTVelocityWave();
            this.splitter2 = new BSE.Windows.Forms.Splitter();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pointPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.mainMenu.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.ExplorePanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.histogramPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.pointPanel);
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            // 
            // pointPanel
            // 
            resources.ApplyResources(this.pointPanel, "pointPanel");
            this.pointPanel.AssociatedSplitter = null;
            this.pointPanel.BackColor = System.Drawing.Color.Transparent;
            this.pointPanel.CaptionFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pointPanel.CaptionHeight = 27;
            this.pointPanel.Controls.Add(this.label6);
            this.pointPanel.Controls.Add(this.radDirectionZ);
            this.pointPanel.Controls.Add(this.swtPointWave);
            this.pointPanel.Controls.Add(this.radDirectionY);
            this.pointPanel.Controls.Add(this.radDirectionX);
            this.pointPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.pointPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.pointPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.pointPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.pointPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.pointPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.pointPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.pointPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.pointPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.pointPanel.CustomColors.CollapsedCaptionText = System.Drawing.SystemColors.ControlText;
            this.pointPanel.CustomColors.ContentGradientBegin = System.Drawing.SystemColors.ButtonFace;
            this.pointPanel.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.pointPanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.pointPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pointPanel.Image = null;
            this.pointPanel.Name = "pointPanel";
            this.pointPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.pointPanel.ShowExpandIcon = true;
            this.pointPanel.ShowTransparentBackground = false;
            this.pointPanel.ToolTipTextCloseIcon = null;
            this.pointPanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.pointPanel.ToolTipTextExpandIconPanelExpanded = null;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // radDirectionZ
            // 
            resources.ApplyResources(this.radDirectionZ, "radDirectionZ");
            this.radDirectionZ.Name = "radDirectionZ";
            this.radDirectionZ.Tag = "2";
            this.radDirectionZ.UseVisualStyleBackColor = true;
            this.radDirectionZ.CheckedChanged += new System.EventHandler(this.radXYZ_CheckedChanged);
            // 
            // swtPointWave
            // 
            this.swtPointWave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.swtPointWave.CoordinateLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.swtPointWave.CoordinateStringColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.swtPointWave.CoordinateStringSize = 10;
            this.swtPointWave.CoordinateStringTitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.swtPointWave.CtrlBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.swtPointWave.CurJudgeTimePos = -1F;
            resources.ApplyResources(this.swtPointWave, "swtPointWave");
            this.swtPointWave.GraphBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.swtPointWave.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.swtPointWave.GridLineColorAlpha = 200;
            this.swtPointWave.MouseCurPosInfo = "";
            this.swtPointWave.MouseCurXPos = 0F;
            this.swtPointWave.MousePosColor = System.Drawing.Color.Brown;
            this.swtPointWave.Name = "swtPointWave";
            this.swtPointWave.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(65)))), ((int)(((byte)(139)))));
            this.swtPointWave.TitleSize = 10;
            this.swtPointWave.VelocityJudgeColor = System.Drawing.Color.Red;
            this.swtPointWave.XWaveColor = System.Drawing.Color.Blue;
            this.swtPointWave.YWaveColor = System.Drawing.Color.Red;
            this.swtPointWave.ZWaveColor = System.Drawing.Color.Green;
            this.swtPointWave.WaveClickEvent += new WelsaRia.SWTPointWave.WaveClickEventHandler(this.swtPointWave_WaveClickEvent);
            this.swtPointWave.WaveMouseMoveEvent += new WelsaRia.SWTPointWave.WaveMouseMoveEventHandler(this.swtPointWave_WaveMouseMoveEvent);
            this.swtPointWave.WaveMouseleaveEvent += new WelsaRia.SWTPointWave.WaveMouseMoveLeaveHandler(this.swtPointWave_WaveMouseleaveEvent);
            // 
            // radDirectionY
            // 
            resources.ApplyResources(this.radDirectionY, "radDirectionY");
            this.radDirectionY.Name = "radDirectionY";
            this.radDirectionY.Tag = "1";
            this.radDirectionY.UseVisualStyleBackColor = true;
            this.radDirectionY.CheckedChanged += new System.EventHandler(this.radXYZ_CheckedChanged);
            // 
            // radDirectionX
            // 
            resources.ApplyResources(this.radDirectionX, "radDirectionX");
            this.radDirectionX.Checked = true;
            this.radDirectionX.Name = "radDirectionX";
            this.radDirectionX.TabStop = true;
            this.radDirectionX.UseVisualStyleBackColor = true;
            this.radDirectionX.CheckedChanged += new System.EventHandler(this.radXYZ_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.AssociatedSplitter = null;
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.CaptionFont = new System.Drawing.Font("微软雅黑", 11.75F, System.Drawing.FontStyle.Bold);
            this.panel3.CaptionHeight = 27;
            this.panel3.Controls.Add(this.swtListWave);
            this.panel3.Controls.Add(this.swtDataTable);
            this.panel3.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.panel3.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.panel3.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.panel3.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.panel3.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.panel3.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.panel3.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.panel3.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.panel3.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.panel3.CustomColors.CollapsedCaptionText = System.Drawing.SystemColors.ControlText;
            this.panel3.CustomColors.ContentGradientBegin = System.Drawing.SystemColors.ButtonFace;
            this.panel3.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.panel3.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel3.Image = null;
            this.panel3.Name = "panel3";
            this.panel3.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.panel3.ShowCaptionbar = false;
            this.panel3.ShowExpandIcon = true;
            this.panel3.ShowTransparentBackground = false;
            this.panel3.ToolTipTextCloseIcon = null;
            this.panel3.ToolTipTextExpandIconPanelCollapsed = null;
            this.panel3.ToolTipTextExpandIconPanelExpanded = null;
            // 
            // swtListWave
            // 
            this.swtListWave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.swtListWave.CoordinateLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.swtListWave.CoordinateStringColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.swtListWave.CoordinateStringSize = 10;
            this.swtListWave.CoordinateStringTitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.swtListWave.CtrlBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.swtListWave.CurPointBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            resources.ApplyResources(this.swtListWave, "swtListWave");
            this.swtListWave.GraphBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.swtListWave.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.swtListWave.GridLineColorAlpha = 200;
            this.swtListWave.MouseCurXPos = -1F;
            this.swtListWave.Name = "swtListWave";
            this.swtListWave.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(65)))), ((int)(((byte)(139)))));
            this.swtListWave.TitleSize = 10;
            this.swtListWave.VelocityJudgeColor = System.Drawing.Color.Red;
            this.swtListWave.XWaveColor = System.Drawing.Color.Blue;
            this.swtListWave.YWaveColor = System.Drawing.Color.Red;
            this.swtListWave.ZWaveColor = System.Drawing.Color.Green;
            this.swtListWave.WaveClickEvent += new WelsaRia.SWTListWave.WaveClickEventHandler(this.swtListWave_WaveClickEvent);
            this.swtListWave.WaveMouseMoveEvent += new WelsaRia.SWTListWave.WaveMouseMoveEventHandler(this.swtListWave_WaveMouseMoveEvent);
            // 
            // swtDataTable
            // 
            resources.ApplyResources(this.swtDataTable, "swtDataTable");
            this.swtDataTable.Name = "swtDataTable";
            this.swtDataTable.SelectRowChangedEvent += new WelsaRia.swtWave.SWTDataTable.SelectRowChangedEventHandler(this.swtDataTable_SelectRowChangedEvent);
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiEdit,
            this.tsmiView,
            this.tsmiAnalyse,
            this.tsmiHelp});
            resources.ApplyResources(this.mainMenu, "mainMenu");
            this.mainMenu.Name = "mainMenu";
            // 
            // tsmiFile
            // 
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpen,
            this.tsmiSave,
            this.tsmiSaveAs,
            this.toolStripSeparator2,
            this.tsmiPrintSetup,
            this.tsmiPrint,
            this.tsmiPrintView,
            this.tsmiExport,
            this.toolStripSeparator1,
            this.tsmiRecentFiles,
            this.tsmiSplitFile,
            this.toolStripSeparator20,
            this.tsmiOpenCloud,
            this.tsmiExit});
            this.tsmiFile.Name = "tsmiFile";
            resources.ApplyResources(this.tsmiFile, "tsmiFile");
            // 
            // tsmiOpen
            // 
            this.tsmiOpen.Name = "tsmiOpen";
            resources.ApplyResources(this.tsmiOpen, "tsmiOpen");
            this.tsmiOpen.Click += new System.EventHandler(this.tsmiOpen_Click);
            // 
            // tsmiSave
            // 
            this.tsmiSave.Name = "tsmiSave";
            resources.ApplyResources(this.tsmiSave, "tsmiSave");
            this.tsmiSave.Click += new System.EventHandler(this.tsmiSave_Click);
            // 
            // tsmiSaveAs
            // 
            this.tsmiSaveAs.Name = "tsmiSaveAs";
            resources.ApplyResources(this.tsmiSaveAs, "tsmiSaveAs");
            this.tsmiSaveAs.Click += new System.EventHandler(this.tsmiSaveAs_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsmiPrintSetup
            // 
            this.tsmiPrintSetup.Name = "tsmiPrintSetup";
            resources.ApplyResources(this.tsmiPrintSetup, "tsmiPrintSetup");
            this.tsmiPrintSetup.Click += new System.EventHandler(this.tsmiPrintSetup_Click);
            // 
            // tsmiPrint
            // 
            this.tsmiPrint.Name = "tsmiPrint";
            resources.ApplyResources(this.tsmiPrint, "tsmiPrint");
            this.tsmiPrint.Click += new System.EventHandler(this.tsmiPrint_Click);
            // 
            // tsmiPrintView
            // 
            this.tsmiPrintView.Name = "tsmiPrintView";
            resources.ApplyResources(this.tsmiPrintView, "tsmiPrintView");
            this.tsmiPrintView.Click += new System.EventHandler(this.tsmiPrintView_Click);
            // 
            // tsmiExport
            // 
            this.tsmiExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuIExportWord,
            this.menuExportWord1,
            this.menuIExportExcel,
            this.menuIExportBmp,
            this.menuIExportEmf,
            this.menuIExportCAD});
            this.tsmiExport.Name = "tsmiExport";
            resources.ApplyResources(this.tsmiExport, "tsmiExport");
            // 
            // menuIExportWord
            // 
            this.menuIExportWord.Name = "menuIExportWord";
            resources.ApplyResources(this.menuIExportWord, "menuIExportWord");
            this.menuIExportWord.Click += new System.EventHandler(this.tsmiExportWord_Click);
            // 
            // menuExportWord1
            // 
            this.menuExportWord1.Name = "menuExportWord1";
            resources.ApplyResources(this.menuExportWord1, "menuExportWord1");
            this.menuExportWord1.Click += new System.EventHandler(this.menuExportWord1_Click);
            // 
            // menuIExportExcel
            // 
            this.menuIExportExcel.Name = "menuIExportExcel";
            resources.ApplyResources(this.menuIExportExcel, "menuIExportExcel");
            this.menuIExportExcel.Click += new System.EventHandler(this.tsmiExportExcel_Click);
            // 
            // menuIExportBmp
            // 
            this.menuIExportBmp.Name = "menuIExportBmp";
            resources.ApplyResources(this.menuIExportBmp, "menuIExportBmp");
            this.menuIExportBmp.Click += new System.EventHandler(this.tsmiExportBmp_Click);
            // 
            // menuIExportEmf
            // 
            this.menuIExportEmf.Name = "menuIExportEmf";
            resources.ApplyResources(this.menuIExportEmf, "menuIExportEmf");
            this.menuIExportEmf.Click += new System.EventHandler(this.tsmiExportEmf_Click);
            // 
            // menuIExportCAD
            // 
            this.menuIExportCAD.Name = "menuIExportCAD";
            resources.ApplyResources(this.menuIExportCAD, "menuIExportCAD");
            this.menuIExportCAD.Click += new System.EventHandler(this.menuIExportCAD_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsmiRecentFiles
            // 
            this.tsmiRecentFiles.Name = "tsmiRecentFiles";
            resources.ApplyResources(this.tsmiRecentFiles, "tsmiRecentFiles");
            // 
            // tsmiSplitFile
            // 
            this.tsmiSplitFile.Name = "tsmiSplitFile";
            resources.ApplyResources(this.tsmiSplitFile, "tsmiSplitFile");
            this.tsmiSplitFile.Click += new System.EventHandler(this.tsmiSplitFile_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");
            // 
            // tsmiOpenCloud
            // 
            this.tsmiOpenCloud.Name = "tsmiOpenCloud";
            resources.ApplyResources(this.tsmiOpenCloud, "tsmiOpenCloud");
            this.tsmiOpenCloud.Click += new System.EventHandler(this.tsmiOpenCloud_Click);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            resources.ApplyResources(this.tsmiExit, "tsmiExit");
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // tsmiEdit
            // 
            this.tsmiEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiUndo,
            this.tsmiRedo,
            this.toolStripSeparator5,
            this.tsmiCopy,
            this.tsmiPaste,
            this.toolStripSeparator4,
            this.tsmiClearFront,
            this.tsmiClearBehind,
            this.toolStripSeparator6,
            this.tsmiExpand,
            this.tsmiCompress,
            this.toolStripSeparator9,
            this.tsmiCurMoveLeft,
            this.tsmiAllMoveLeft,
            this.tsmiCurMoveRight,
            this.tsmiAllMoveRight,
            this.tsmiCurMoveUp,
            this.tsmiAllMoveUp,
            this.tsmiCurMoveDown,
            this.tsmiAllMoveDown,
            this.toolStripSeparator10,
            this.tsmiSmooth,
            this.tsmiShowZeroflowoff,
            this.toolStripSeparator7,
            this.tsmiInsertPointUp,
            this.tsmiInsertPointDown,
            this.tsmiDeletePoint,
            this.toolStripSeparator8,
            this.tsmiRecoveryCurPoint,
            this.tsmiRecoveryAllPoint});
            this.tsmiEdit.Name = "tsmiEdit";
            resources.ApplyResources(this.tsmiEdit, "tsmiEdit");
            // 
            // tsmiUndo
            // 
            resources.ApplyResources(this.tsmiUndo, "tsmiUndo");
            this.tsmiUndo.Name = "tsmiUndo";
            this.tsmiUndo.Click += new System.EventHandler(this.tsmiUndo_Click);
            // 
            // tsmiRedo
            // 
            resources.ApplyResources(this.tsmiRedo, "tsmiRedo");
            this.tsmiRedo.Name = "tsmiRedo";
            this.tsmiRedo.Click += new System.EventHandler(this.tsmiRedo_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsmiCopy
            // 
            this.tsmiCopy.Name = "tsmiCopy";
            resources.ApplyResources(this.tsmiCopy, "tsmiCopy");
            this.tsmiCopy.Click += new System.EventHandler(this.tsmiCopy_Click);
            // 
            // tsmiPaste
            // 
            this.tsmiPaste.Name = "tsmiPaste";
            resources.ApplyResources(this.tsmiPaste, "tsmiPaste");
            this.tsmiPaste.Click += new System.EventHandler(this.tsmiPaste_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsmiClearFront
            // 
            this.tsmiClearFront.Name = "tsmiClearFront";
            resources.ApplyResources(this.tsmiClearFront, "tsmiClearFront");
            this.tsmiClearFront.Click += new System.EventHandler(this.tsmiClearFront_Click);
            // 
            // tsmiClearBehind
            // 
            this.tsmiClearBehind.Name = "tsmiClearBehind";
            resources.ApplyResources(this.tsmiClearBehind, "tsmiClearBehind");
            this.tsmiClearBehind.Click += new System.EventHandler(this.tsmiClearBehind_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // tsmiExpand
            // 
            this.tsmiExpand.Name = "tsmiExpand";
            resources.ApplyResources(this.tsmiExpand, "tsmiExpand");
            this.tsmiExpand.Click += new System.EventHandler(this.tsmiExpand_Click);
            // 
            // tsmiCompress
            // 
            this.tsmiCompress.Name = "tsmiCompress";
            resources.ApplyResources(this.tsmiCompress, "tsmiCompress");
            this.tsmiCompress.Click += new System.EventHandler(this.tsmiCompress_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // tsmiCurMoveLeft
            // 
            this.tsmiCurMoveLeft.Name = "tsmiCurMoveLeft";
            resources.ApplyResources(this.tsmiCurMoveLeft, "tsmiCurMoveLeft");
            this.tsmiCurMoveLeft.Click += new System.EventHandler(this.tsmiCurMoveLeft_Click);
            // 
            // tsmiAllMoveLeft
            // 
            this.tsmiAllMoveLeft.Name = "tsmiAllMoveLeft";
            resources.ApplyResources(this.tsmiAllMoveLeft, "tsmiAllMoveLeft");
            this.tsmiAllMoveLeft.Click += new System.EventHandler(this.tsmiAllMoveLeft_Click);
            // 
            // tsmiCurMoveRight
            // 
            this.tsmiCurMoveRight.Name = "tsmiCurMoveRight";
            resources.ApplyResources(this.tsmiCurMoveRight, "tsmiCurMoveRight");
            this.tsmiCurMoveRight.Click += new System.EventHandler(this.tsmiCurMoveRight_Click);
            // 
            // tsmiAllMoveRight
            // 
            this.tsmiAllMoveRight.Name = "tsmiAllMoveRight";
            resources.ApplyResources(this.tsmiAllMoveRight, "tsmiAllMoveRight");
            this.tsmiAllMoveRight.Click += new System.EventHandler(this.tsmiAllMoveRight_Click);
            // 
            // tsmiCurMoveUp
            // 
            this.tsmiCurMoveUp.Name = "tsmiCurMoveUp";
            resources.ApplyResources(this.tsmiCurMoveUp, "tsmiCurMoveUp");
            this.tsmiCurMoveUp.Click += new System.EventHandler(this.tsmiCurMoveUp_Click);
            // 
            // tsmiAllMoveUp
            // 
            this.tsmiAllMoveUp.Name = "tsmiAllMoveUp";
            resources.ApplyResources(this.tsmiAllMoveUp, "tsmiAllMoveUp");
            this.tsmiAllMoveUp.Click += new System.EventHandler(this.tsmiAllMoveUp_Click);
            // 
            // tsmiCurMoveDown
            // 
            this.tsmiCurMoveDown.Name = "tsmiCurMoveDown";
            resources.ApplyResources(this.tsmiCurMoveDown, "tsmiCurMoveDown");
            this.tsmiCurMoveDown.Click += new System.EventHandler(this.tsmiCurMoveDown_Click);
            // 
            // tsmiAllMoveDown
            // 
            this.tsmiAllMoveDown.Name = "tsmiAllMoveDown";
            resources.ApplyResources(this.tsmiAllMoveDown, "tsmiAllMoveDown");
            this.tsmiAllMoveDown.Click += new System.EventHandler(this.tsmiAllMoveDown_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // tsmiSmooth
            // 
            this.tsmiSmooth.Name = "tsmiSmooth";
            resources.ApplyResources(this.tsmiSmooth, "tsmiSmooth");
            this.tsmiSmooth.Click += new System.EventHandler(this.tsmiSmooth_Click);
            // 
            // tsmiShowZeroflowoff
            // 
            this.tsmiShowZeroflowoff.Name = "tsmiShowZeroflowoff";
            resources.ApplyResources(this.tsmiShowZeroflowoff, "tsmiShowZeroflowoff");
            this.tsmiShowZeroflowoff.Click += new System.EventHandler(this.tsmiShowZeroflowoff_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // tsmiInsertPointUp
            // 
            this.tsmiInsertPointUp.Name = "tsmiInsertPointUp";
            resources.ApplyResources(this.tsmiInsertPointUp, "tsmiInsertPointUp");
            this.tsmiInsertPointUp.Click += new System.EventHandler(this.tsmiInsertPointUp_Click);
            // 
            // tsmiInsertPointDown
            // 
            this.tsmiInsertPointDown.Name = "tsmiInsertPointDown";
            resources.ApplyResources(this.tsmiInsertPointDown, "tsmiInsertPointDown");
            this.tsmiInsertPointDown.Click += new System.EventHandler(this.tsmiInsertPointDown_Click);
            // 
            // tsmiDeletePoint
            // 
            this.tsmiDeletePoint.Name = "tsmiDeletePoint";
            resources.ApplyResources(this.tsmiDeletePoint, "tsmiDeletePoint");
            this.tsmiDeletePoint.Click += new System.EventHandler(this.tsmiDeletePoint_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // tsmiRecoveryCurPoint
            // 
            this.tsmiRecoveryCurPoint.Name = "tsmiRecoveryCurPoint";
            resources.ApplyResources(this.tsmiRecoveryCurPoint, "tsmiRecoveryCurPoint");
            this.tsmiRecoveryCurPoint.Click += new System.EventHandler(this.tsmiRecoveryCurPoint_Click);
            // 
            // tsmiRecoveryAllPoint
            // 
            this.tsmiRecoveryAllPoint.Name = "tsmiRecoveryAllPoint";
            resources.ApplyResources(this.tsmiRecoveryAllPoint, "tsmiRecoveryAllPoint");
            this.tsmiRecoveryAllPoint.Click += new System.EventHandler(this.tsmiRecoveryAllPoint_Click);
            // 
            // tsmiView
            // 
            this.tsmiView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiViewCfg,
            this.tsmiListExpand,
            this.tsmiListCompress,
            this.toolStripSeparator17,
            this.tsmiShowDataTable,
            this.tsmiShowSoil,
            this.tsmiShowDepthSpeed,
            this.tsmiShowDepthTime,
            this.toolStripSeparator21,
            this.tsmiShowTool,
            this.tsmiShowInfo,
            this.tsmiShowVelocity});
            this.tsmiView.Name = "tsmiView";
            resources.ApplyResources(this.tsmiView, "tsmiView");
            this.tsmiView.Tag = "0";
            // 
            // tsmiViewCfg
            // 
            this.tsmiViewCfg.Name = "tsmiViewCfg";
            resources.ApplyResources(this.tsmiViewCfg, "tsmiViewCfg");
            this.tsmiViewCfg.Click += new System.EventHandler(this.tsmiViewCfg_Click);
            // 
            // tsmiListExpand
            // 
            this.tsmiListExpand.Name = "tsmiListExpand";
            resources.ApplyResources(this.tsmiListExpand, "tsmiListExpand");
            this.tsmiListExpand.Click += new System.EventHandler(this.tsmiListExpand_Click);
            // 
            // tsmiListCompress
            // 
            this.tsmiListCompress.Name = "tsmiListCompress";
            resources.ApplyResources(this.tsmiListCompress, "tsmiListCompress");
            this.tsmiListCompress.Click += new System.EventHandler(this.tsmiListCompress_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            // 
            // tsmiShowDataTable
            // 
            this.tsmiShowDataTable.Name = "tsmiShowDataTable";
            resources.ApplyResources(this.tsmiShowDataTable, "tsmiShowDataTable");
            this.tsmiShowDataTable.Click += new System.EventHandler(this.tsmiShowDataTable_Click);
            // 
            // tsmiShowSoil
            // 
            this.tsmiShowSoil.Checked = true;
            this.tsmiShowSoil.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowSoil.Name = "tsmiShowSoil";
            resources.ApplyResources(this.tsmiShowSoil, "tsmiShowSoil");
            this.tsmiShowSoil.Click += new System.EventHandler(this.tsmiShowSoil_Click);
            // 
            // tsmiShowDepthSpeed
            // 
            this.tsmiShowDepthSpeed.Checked = true;
            this.tsmiShowDepthSpeed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowDepthSpeed.Name = "tsmiShowDepthSpeed";
            resources.ApplyResources(this.tsmiShowDepthSpeed, "tsmiShowDepthSpeed");
            this.tsmiShowDepthSpeed.Click += new System.EventHandler(this.tsmiShowDepthSpeed_Click);
            // 
            // tsmiShowDepthTime
            // 
            this.tsmiShowDepthTime.Checked = true;
            this.tsmiShowDepthTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowDepthTime.Name = "tsmiShowDepthTime";
            resources.ApplyResources(this.tsmiShowDepthTime, "tsmiShowDepthTime");
            this.tsmiShowDepthTime.Click += new System.EventHandler(this.tsmiShowDepthTime_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            resources.ApplyResources(this.toolStripSeparator21, "toolStripSeparator21");
            // 
            // tsmiShowTool
            // 
            this.tsmiShowTool.Checked = true;
            this.tsmiShowTool.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowTool.Name = "tsmiShowTool";
            resources.ApplyResources(this.tsmiShowTool, "tsmiShowTool");
            this.tsmiShowTool.Click += new System.EventHandler(this.tsmiShowTool_Click);
            // 
            // tsmiShowInfo
            // 
            this.tsmiShowInfo.Checked = true;
            this.tsmiShowInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowInfo.Name = "tsmiShowInfo";
            resources.ApplyResources(this.tsmiShowInfo, "tsmiShowInfo");
            this.tsmiShowInfo.Click += new System.EventHandler(this.tsmiShowInfo_Click);
            // 
            // tsmiShowVelocity
            // 
            this.tsmiShowVelocity.Checked = true;
            this.tsmiShowVelocity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowVelocity.Name = "tsmiShowVelocity";
            resources.ApplyResources(this.tsmiShowVelocity, "tsmiShowVelocity");
            this.tsmiShowVelocity.Click += new System.EventHandler(this.tsmiShowVelocity_Click);
            // 
            // tsmiAnalyse
            // 
            this.tsmiAnalyse.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFilter,
            this.tsmiAllFilter,
            this.tsmiSpectrum,
            this.toolStripSeparator11,
            this.tsmiEditHoleArg,
            this.tsmiEditPointArg,
            this.tsmiEditSoilArg,
            this.tsmiAutoCalSoilVelocity,
            this.tsmiCalSpeed,
            this.tsmiSampInfor});
            this.tsmiAnalyse.Name = "tsmiAnalyse";
            resources.ApplyResources(this.tsmiAnalyse, "tsmiAnalyse");
            // 
            // tsmiFilter
            // 
            this.tsmiFilter.Name = "tsmiFilter";
            resources.ApplyResources(this.tsmiFilter, "tsmiFilter");
            this.tsmiFilter.Click += new System.EventHandler(this.tsmiFilter_Click);
            // 
            // tsmiAllFilter
            // 
            this.tsmiAllFilter.Name = "tsmiAllFilter";
            resources.ApplyResources(this.tsmiAllFilter, "tsmiAllFilter");
            this.tsmiAllFilter.Click += new System.EventHandler(this.tsmiAllFilter_Click);
            // 
            // tsmiSpectrum
            // 
            this.tsmiSpectrum.CheckOnClick = true;
            this.tsmiSpectrum.Name = "tsmiSpectrum";
            resources.ApplyResources(this.tsmiSpectrum, "tsmiSpectrum");
            this.tsmiSpectrum.Click += new System.EventHandler(this.tsmiSpectrum_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // tsmiEditHoleArg
            // 
            this.tsmiEditHoleArg.Name = "tsmiEditHoleArg";
            resources.ApplyResources(this.tsmiEditHoleArg, "tsmiEditHoleArg");
            this.tsmiEditHoleArg.Click += new System.EventHandler(this.tsmiEditHoleArg_Click);
            // 
            // tsmiEditPointArg
            // 
            this.tsmiEditPointArg.Name = "tsmiEditPointArg";
            resources.ApplyResources(this.tsmiEditPointArg, "tsmiEditPointArg");
            this.tsmiEditPointArg.Click += new System.EventHandler(this.tsmiEditPointArg_Click);
            // 
            // tsmiEditSoilArg
            // 
            this.tsmiEditSoilArg.Name = "tsmiEditSoilArg";
            resources.ApplyResources(this.tsmiEditSoilArg, "tsmiEditSoilArg");
            this.tsmiEditSoilArg.Click += new System.EventHandler(this.tsmiEditSoilArg_Click);
            // 
            // tsmiAutoCalSoilVelocity
            // 
            this.tsmiAutoCalSoilVelocity.Checked = true;
            this.tsmiAutoCalSoilVelocity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiAutoCalSoilVelocity.Name = "tsmiAutoCalSoilVelocity";
            resources.ApplyResources(this.tsmiAutoCalSoilVelocity, "tsmiAutoCalSoilVelocity");
            this.tsmiAutoCalSoilVelocity.Click += new System.EventHandler(this.tsmiAutoCalSoilVelocity_Click);
            // 
            // tsmiCalSpeed
            // 
            this.tsmiCalSpeed.Name = "tsmiCalSpeed";
            resources.ApplyResources(this.tsmiCalSpeed, "tsmiCalSpeed");
            this.tsmiCalSpeed.Click += new System.EventHandler(this.tsmiCalSpeed_Click);
            // 
            // tsmiSampInfor
            // 
            this.tsmiSampInfor.Name = "tsmiSampInfor";
            resources.ApplyResources(this.tsmiSampInfor, "tsmiSampInfor");
            this.tsmiSampInfor.Click += new System.EventHandler(this.tsmiSampInfor_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.tsmiAbout,
            this.tsmiHelpContent,
            this.toolStripSeparator3,
            this.tsmiVisitWebsite,
            this.tsmVersionUpdate});
            this.tsmiHelp.Name = "tsmiHelp";
            resources.ApplyResources(this.tsmiHelp, "tsmiHelp");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiChinese,
            this.tsmiEnglish});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // tsmiChinese
            // 
            this.tsmiChinese.Name = "tsmiChinese";
            resources.ApplyResources(this.tsmiChinese, "tsmiChinese");
            this.tsmiChinese.Click += new System.EventHandler(this.tsmiChinese_Click);
            // 
            // tsmiEnglish
            // 
            this.tsmiEnglish.Name = "tsmiEnglish";
            resources.ApplyResources(this.tsmiEnglish, "tsmiEnglish");
            this.tsmiEnglish.Click += new System.EventHandler(this.tsmiEnglish_Click);
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Name = "tsmiAbout";
            resources.ApplyResources(this.tsmiAbout, "tsmiAbout");
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // tsmiHelpContent
            // 
            this.tsmiHelpContent.Name = "tsmiHelpContent";
            resources.ApplyResources(this.tsmiHelpContent, "tsmiHelpContent");
            this.tsmiHelpContent.Click += new System.EventHandler(this.tsmiHelpContent_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsmiVisitWebsite
            // 
            this.tsmiVisitWebsite.Name = "tsmiVisitWebsite";
            resources.ApplyResources(this.tsmiVisitWebsite, "tsmiVisitWebsite");
            this.tsmiVisitWebsite.Click += new System.EventHandler(this.tsmiVisitWebsite_Click);
            // 
            // tsmVersionUpdate
            // 
            this.tsmVersionUpdate.Name = "tsmVersionUpdate";
            resources.ApplyResources(this.tsmVersionUpdate, "tsmVersionUpdate");
            this.tsmVersionUpdate.Click += new System.EventHandler(this.tsmVersionUpdate_Click);
            // 
            // menuIExportWord1
            // 
            this.menuIExportWord1.Name = "menuIExportWord1";
            resources.ApplyResources(this.menuIExportWord1, "menuIExportWord1");
            this.menuIExportWord1.Click += new System.EventHandler(this.tsmiExportWord1_Click);
            // 
            // menuIExportWord2
            // 
            this.menuIExportWord2.Name = "menuIExportWord2";
            resources.ApplyResources(this.menuIExportWord2, "menuIExportWord2");
            this.menuIExportWord2.Click += new System.EventHandler(this.tsmiExportWord2_Click);
            // 
            // menuIExportWord3
            // 
            this.menuIExportWord3.Name = "menuIExportWord3";
            resources.ApplyResources(this.menuIExportWord3, "menuIExportWord3");
            this.menuIExportWord3.Click += new System.EventHandler(this.menuIExportWord3_Click);
            // 
            // toolBar
            // 
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOpen,
            this.tsbSave,
            this.tsbPrint,
            this.toolStripSeparator12,
            this.tsbCurMoveLeft,
            this.tsbCurMoveRight,
            this.tsbExpand,
            this.tsbCompress,
            this.toolStripSeparator18,
            this.tsbListExpand,
            this.tsbListCompress,
            this.toolStripSeparator13,
            this.tsbClearFront,
            this.tsbClearBehind,
            this.toolStripSeparator14,
            this.tsbInsPoint,
            this.tsbDeleteCurPoint,
            this.toolStripSeparator15,
            this.tsbEditPoint,
            this.tsbEditSoil,
            this.toolStripSeparator16,
            this.tsbRecoveryCurPoint,
            this.tsbRecoveryAllPoint,
            this.toolStripSeparator19,
            this.tsbSpectrum,
            this.tsbVelocity2Data});
            resources.ApplyResources(this.toolBar, "toolBar");
            this.toolBar.Name = "toolBar";
            // 
            // tsbOpen
            // 
            this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOpen.Image = global::WelsaRia.Properties.Resources.导入数据;
            resources.ApplyResources(this.tsbOpen, "tsbOpen");
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Click += new System.EventHandler(this.tsmiOpen_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSave.Image = global::WelsaRia.Properties.Resources.保存;
            resources.ApplyResources(this.tsbSave, "tsbSave");
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Click += new System.EventHandler(this.tsmiSave_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrint.Image = global::WelsaRia.Properties.Resources.打印单基桩报告;
            resources.ApplyResources(this.tsbPrint, "tsbPrint");
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Click += new System.EventHandler(this.tsmiPrint_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // tsbCurMoveLeft
            // 
            this.tsbCurMoveLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCurMoveLeft.Image = global::WelsaRia.Properties.Resources.波形左;
            resources.ApplyResources(this.tsbCurMoveLeft, "tsbCurMoveLeft");
            this.tsbCurMoveLeft.Name = "tsbCurMoveLeft";
            this.tsbCurMoveLeft.Click += new System.EventHandler(this.tsmiCurMoveLeft_Click);
            // 
            // tsbCurMoveRight
            // 
            this.tsbCurMoveRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCurMoveRight.Image = global::WelsaRia.Properties.Resources.波形右;
            resources.ApplyResources(this.tsbCurMoveRight, "tsbCurMoveRight");
            this.tsbCurMoveRight.Name = "tsbCurMoveRight";
            this.tsbCurMoveRight.Click += new System.EventHandler(this.tsmiCurMoveRight_Click);
            // 
            // tsbExpand
            // 
            this.tsbExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbExpand.Image = global::WelsaRia.Properties.Resources.波形拉伸1;
            resources.ApplyResources(this.tsbExpand, "tsbExpand");
            this.tsbExpand.Name = "tsbExpand";
            this.tsbExpand.Click += new System.EventHandler(this.tsmiExpand_Click);
            // 
            // tsbCompress
            // 
            this.tsbCompress.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCompress.Image = global::WelsaRia.Properties.Resources.波形压缩1;
            resources.ApplyResources(this.tsbCompress, "tsbCompress");
            this.tsbCompress.Name = "tsbCompress";
            this.tsbCompress.Click += new System.EventHandler(this.tsmiCompress_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            // 
            // tsbListExpand
            // 
            this.tsbListExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbListExpand.Image = global::WelsaRia.Properties.Resources.波形拉伸11;
            resources.ApplyResources(this.tsbListExpand, "tsbListExpand");
            this.tsbListExpand.Name = "tsbListExpand";
            this.tsbListExpand.Click += new System.EventHandler(this.tsmiListExpand_Click);
            // 
            // tsbListCompress
            // 
            this.tsbListCompress.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbListCompress.Image = global::WelsaRia.Properties.Resources.波形压缩11;
            resources.ApplyResources(this.tsbListCompress, "tsbListCompress");
            this.tsbListCompress.Name = "tsbListCompress";
            this.tsbListCompress.Click += new System.EventHandler(this.tsmiListCompress_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // tsbClearFront
            // 
            this.tsbClearFront.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClearFront.Image = global::WelsaRia.Properties.Resources.clear_front;
            resources.ApplyResources(this.tsbClearFront, "tsbClearFront");
            this.tsbClearFront.Name = "tsbClearFront";
            this.tsbClearFront.Click += new System.EventHandler(this.tsmiClearFront_Click);
            // 
            // tsbClearBehind
            // 
            this.tsbClearBehind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClearBehind.Image = global::WelsaRia.Properties.Resources.clear_behind;
            resources.ApplyResources(this.tsbClearBehind, "tsbClearBehind");
            this.tsbClearBehind.Name = "tsbClearBehind";
            this.tsbClearBehind.Click += new System.EventHandler(this.tsmiClearBehind_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // tsbInsPoint
            // 
            this.tsbInsPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInsPoint.Image = global::WelsaRia.Properties.Resources.add_curve;
            resources.ApplyResources(this.tsbInsPoint, "tsbInsPoint");
            this.tsbInsPoint.Name = "tsbInsPoint";
            this.tsbInsPoint.Click += new System.EventHandler(this.tsmiInsertPointDown_Click);
            // 
            // tsbDeleteCurPoint
            // 
            this.tsbDeleteCurPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDeleteCurPoint.Image = global::WelsaRia.Properties.Resources.del_curve;
            resources.ApplyResources(this.tsbDeleteCurPoint, "tsbDeleteCurPoint");
            this.tsbDeleteCurPoint.Name = "tsbDeleteCurPoint";
            this.tsbDeleteCurPoint.Click += new System.EventHandler(this.tsmiDeletePoint_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // tsbEditPoint
            // 
            this.tsbEditPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbEditPoint.Image = global::WelsaRia.Properties.Resources.edit_point;
            resources.ApplyResources(this.tsbEditPoint, "tsbEditPoint");
            this.tsbEditPoint.Name = "tsbEditPoint";
            this.tsbEditPoint.Click += new System.EventHandler(this.tsmiEditPointArg_Click);
            // 
            // tsbEditSoil
            // 
            this.tsbEditSoil.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbEditSoil.Image = global::WelsaRia.Properties.Resources.edit_soil;
            resources.ApplyResources(this.tsbEditSoil, "tsbEditSoil");
            this.tsbEditSoil.Name = "tsbEditSoil";
            this.tsbEditSoil.Click += new System.EventHandler(this.tsmiEditSoilArg_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            // 
            // tsbRecoveryCurPoint
            // 
            this.tsbRecoveryCurPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRecoveryCurPoint.Image = global::WelsaRia.Properties.Resources.恢复当前波形;
            resources.ApplyResources(this.tsbRecoveryCurPoint, "tsbRecoveryCurPoint");
            this.tsbRecoveryCurPoint.Name = "tsbRecoveryCurPoint";
            this.tsbRecoveryCurPoint.Click += new System.EventHandler(this.tsmiRecoveryCurPoint_Click);
            // 
            // tsbRecoveryAllPoint
            // 
            this.tsbRecoveryAllPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRecoveryAllPoint.Image = global::WelsaRia.Properties.Resources.恢复所有波形;
            resources.ApplyResources(this.tsbRecoveryAllPoint, "tsbRecoveryAllPoint");
            this.tsbRecoveryAllPoint.Name = "tsbRecoveryAllPoint";
            this.tsbRecoveryAllPoint.Click += new System.EventHandler(this.tsmiRecoveryAllPoint_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            resources.ApplyResources(this.toolStripSeparator19, "toolStripSeparator19");
            // 
            // tsbSpectrum
            // 
            this.tsbSpectrum.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSpectrum.Image = global::WelsaRia.Properties.Resources.频谱分析1;
            resources.ApplyResources(this.tsbSpectrum, "tsbSpectrum");
            this.tsbSpectrum.Name = "tsbSpectrum";
            this.tsbSpectrum.Click += new System.EventHandler(this.tsmiSpectrum_Click);
            // 
            // tsbVelocity2Data
            // 
            this.tsbVelocity2Data.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbVelocity2Data.Image = global::WelsaRia.Properties.Resources.显示数据表;
            resources.ApplyResources(this.tsbVelocity2Data, "tsbVelocity2Data");
            this.tsbVelocity2Data.Name = "tsbVelocity2Data";
            this.tsbVelocity2Data.Click += new System.EventHandler(this.tsmiShowDataTable_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusBarInfo,
            this.toolStripSpace,
            this.statusProgressBar});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // statusBarInfo
            // 
            this.statusBarInfo.Name = "statusBarInfo";
            resources.ApplyResources(this.statusBarInfo, "statusBarInfo");
            this.statusBarInfo.Spring = true;
            this.statusBarInfo.Click += new System.EventHandler(this.statusBarInfo_Click);
            // 
            // toolStripSpace
            // 
            this.toolStripSpace.ForeColor = System.Drawing.Color.Blue;
            this.toolStripSpace.Name = "toolStripSpace";
            resources.ApplyResources(this.toolStripSpace, "toolStripSpace");
            // 
            // statusProgressBar
            // 
            this.statusProgressBar.Maximum = 10;
            this.statusProgressBar.Name = "statusProgressBar";
            resources.ApplyResources(this.statusProgressBar, "statusProgressBar");
            // 
            // ExplorePanel
            // 
            this.ExplorePanel.AssociatedSplitter = null;
            this.ExplorePanel.BackColor = System.Drawing.Color.Transparent;
            this.ExplorePanel.CaptionFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ExplorePanel.CaptionHeight = 27;
            this.ExplorePanel.Controls.Add(this.groupBox2);
            this.ExplorePanel.Controls.Add(this.groupBox3);
            this.ExplorePanel.Controls.Add(this.groupBox4);
            this.ExplorePanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.ExplorePanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.ExplorePanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.ExplorePanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.ExplorePanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.ExplorePanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ExplorePanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.ExplorePanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.ExplorePanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.ExplorePanel.CustomColors.CollapsedCaptionText = System.Drawing.SystemColors.ControlText;
            this.ExplorePanel.CustomColors.ContentGradientBegin = System.Drawing.SystemColors.ButtonFace;
            this.ExplorePanel.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.ExplorePanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.ExplorePanel, "ExplorePanel");
            this.ExplorePanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ExplorePanel.Image = null;
            this.ExplorePanel.Name = "ExplorePanel";
            this.ExplorePanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.ExplorePanel.ShowExpandIcon = true;
            this.ExplorePanel.ShowTransparentBackground = false;
            this.ExplorePanel.ToolTipTextCloseIcon = null;
            this.ExplorePanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.ExplorePanel.ToolTipTextExpandIconPanelExpanded = null;
            this.ExplorePanel.CloseClick += new System.EventHandler<System.EventArgs>(this.ExplorePanel_CloseClick);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.lbTestType);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.btnEditPrjInfo);
            this.groupBox2.Controls.Add(this.lblLandType);
            this.groupBox2.Controls.Add(this.lb21);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.lbSspeed);
            this.groupBox2.Controls.Add(this.lblHoleNo);
            this.groupBox2.Controls.Add(this.lblTestTime);
            this.groupBox2.Controls.Add(this.lblTester);
            this.groupBox2.Controls.Add(this.lblTestCom);
            this.groupBox2.Controls.Add(this.lblPrjName);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Name = "label5";
            // 
            // lbTestType
            // 
            resources.ApplyResources(this.lbTestType, "lbTestType");
            this.lbTestType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTestType.Name = "lbTestType";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Name = "label3";
            // 
            // btnEditPrjInfo
            // 
            resources.ApplyResources(this.btnEditPrjInfo, "btnEditPrjInfo");
            this.btnEditPrjInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnEditPrjInfo.Name = "btnEditPrjInfo";
            this.btnEditPrjInfo.UseVisualStyleBackColor = true;
            this.btnEditPrjInfo.Click += new System.EventHandler(this.btnEditPrjInfo_Click);
            // 
            // lblLandType
            // 
            resources.ApplyResources(this.lblLandType, "lblLandType");
            this.lblLandType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLandType.Name = "lblLandType";
            // 
            // lb21
            // 
            resources.ApplyResources(this.lb21, "lb21");
            this.lb21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb21.Name = "lb21";
            this.lb21.Click += new System.EventHandler(this.lb21_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Name = "label4";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Name = "label9";
            // 
            // lbSspeed
            // 
            resources.ApplyResources(this.lbSspeed, "lbSspeed");
            this.lbSspeed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbSspeed.Name = "lbSspeed";
            // 
            // lblHoleNo
            // 
            resources.ApplyResources(this.lblHoleNo, "lblHoleNo");
            this.lblHoleNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHoleNo.Name = "lblHoleNo";
            // 
            // lblTestTime
            // 
            resources.ApplyResources(this.lblTestTime, "lblTestTime");
            this.lblTestTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTestTime.Name = "lblTestTime";
            // 
            // lblTester
            // 
            resources.ApplyResources(this.lblTester, "lblTester");
            this.lblTester.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTester.Name = "lblTester";
            // 
            // lblTestCom
            // 
            resources.ApplyResources(this.lblTestCom, "lblTestCom");
            this.lblTestCom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTestCom.Name = "lblTestCom";
            // 
            // lblPrjName
            // 
            resources.ApplyResources(this.lblPrjName, "lblPrjName");
            this.lblPrjName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPrjName.Name = "lblPrjName";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Name = "label15";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.pictureBox1);
            this.groupBox3.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::WelsaRia.Properties.Resources.trialrun;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Controls.Add(this.lblPointVelocity);
            this.groupBox4.Controls.Add(this.lblPointTs);
            this.groupBox4.Controls.Add(this.lblPointDepth);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Controls.Add(this.label33);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // lblPointVelocity
            // 
            resources.ApplyResources(this.lblPointVelocity, "lblPointVelocity");
            this.lblPointVelocity.Name = "lblPointVelocity";
            // 
            // lblPointTs
            // 
            resources.ApplyResources(this.lblPointTs, "lblPointTs");
            this.lblPointTs.Name = "lblPointTs";
            // 
            // lblPointDepth
            // 
            resources.ApplyResources(this.lblPointDepth, "lblPointDepth");
            this.lblPointDepth.Name = "lblPointDepth";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // histogramPanel
            // 
            this.histogramPanel.AssociatedSplitter = null;
            this.histogramPanel.BackColor = System.Drawing.Color.Transparent;
            this.histogramPanel.CaptionFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.histogramPanel.CaptionHeight = 27;
            this.histogramPanel.Controls.Add(this.swtVelocityWave);
            this.histogramPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.histogramPanel.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.histogramPanel.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.histogramPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.histogramPanel.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.histogramPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.histogramPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.histogramPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.histogramPanel.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.histogramPanel.CustomColors.CollapsedCaptionText = System.Drawing.SystemColors.ControlText;
            this.histogramPanel.CustomColors.ContentGradientBegin = System.Drawing.SystemColors.ButtonFace;
            this.histogramPanel.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.histogramPanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.histogramPanel, "histogramPanel");
            this.histogramPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.histogramPanel.Image = null;
            this.histogramPanel.Name = "histogramPanel";
            this.histogramPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.histogramPanel.ShowCloseIcon = true;
            this.histogramPanel.ShowExpandIcon = true;
            this.histogramPanel.ShowTransparentBackground = false;
            this.histogramPanel.ToolTipTextCloseIcon = null;
            this.histogramPanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.histogramPanel.ToolTipTextExpandIconPanelExpanded = null;
            this.histogramPanel.CloseClick += new System.EventHandler<System.EventArgs>(this.histogramPanel_CloseClick);
            // 
            // swtVelocityWave
            // 
            this.swtVelocityWave.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.swtVelocityWave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.swtVelocityWave.CoordinateLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.swtVelocityWave.CoordinateStringColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.swtVelocityWave.CoordinateStringSize = 10;
            this.swtVelocityWave.CoordinateStringTitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.swtVelocityWave.CtrlBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.swtVelocityWave, "swtVelocityWave");
            this.swtVelocityWave.GraphBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.swtVelocityWave.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.swtVelocityWave.GridLineColorAlpha = 200;
            this.swtVelocityWave.Name = "swtVelocityWave";
            this.swtVelocityWave.PointTimeColor = System.Drawing.Color.DarkGreen;
            this.swtVelocityWave.PointVelocityColor = System.Drawing.Color.Blue;
            this.swtVelocityWave.ShowDepthSpeed = true;
            this.swtVelocityWave.ShowDepthTime = true;
            this.swtVelocityWave.ShowSoil = true;
            this.swtVelocityWave.SoilLayerColor = System.Drawing.Color.Orange;
            this.swtVelocityWave.SoilVelocityColor = System.Drawing.Color.Red;
            this.swtVelocityWave.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(65)))), ((int)(((byte)(139)))));
            this.swtVelocityWave.TitleSize = 10;
            this.swtVelocityWave.WaveClickEvent += new WelsaRia.SWTVelocityWave.WaveClickEventHandler(this.swtVelocityWave_WaveClickEvent);
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.splitter2, "splitter2");
            this.splitter2.Name = "splitter2";
            this.splitter2.TabStop = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // QUADANORMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.histogramPanel);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.ExplorePanel);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.mainMenu);
            this.KeyPreview = true;
            this.MainMenuStrip = this.mainMenu;
            this.Name = "QUADANORMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QUADANORMain_FormClosing);
            this.Load += new System.EventHandler(this.QUADANORMain_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pointPanel.ResumeLayout(false);
            this.pointPanel.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ExplorePanel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.histogramPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpen;
        private System.Windows.Forms.ToolStripMenuItem tsmiExport;
        private System.Windows.Forms.ToolStripMenuItem menuIExportExcel;
        private System.Windows.Forms.ToolStripMenuItem menuIExportBmp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiSave;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintSetup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiView;
        private System.Windows.Forms.ToolStripMenuItem tsmiAnalyse;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripButton tsbOpen;
        private System.Windows.Forms.ToolStripStatusLabel statusBarInfo;
        private System.Windows.Forms.ToolStripMenuItem tsmiClearFront;
        private System.Windows.Forms.ToolStripMenuItem tsmiClearBehind;
        private System.Windows.Forms.ToolStripMenuItem tsmiExpand;
        private System.Windows.Forms.ToolStripMenuItem tsmiCompress;
        private System.Windows.Forms.ToolStripMenuItem tsmiCurMoveLeft;
        private System.Windows.Forms.ToolStripMenuItem tsmiCurMoveRight;
        private System.Windows.Forms.ToolStripMenuItem tsmiRecoveryCurPoint;
        private System.Windows.Forms.ToolStripMenuItem tsmiRecoveryAllPoint;
        private System.Windows.Forms.ToolStripMenuItem tsmiListExpand;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmiPaste;
        private System.Windows.Forms.ToolStripMenuItem tsmiListCompress;
        private System.Windows.Forms.ToolStripMenuItem tsmiUndo;
        private System.Windows.Forms.ToolStripMenuItem tsmiInsertPointDown;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeletePoint;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditPointArg;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditSoilArg;
        private System.Windows.Forms.ToolStripMenuItem tsmiSmooth;
        private System.Windows.Forms.ToolStripMenuItem tsmiFilter;
        private System.Windows.Forms.ToolStripMenuItem tsmiSpectrum;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private BSE.Windows.Forms.Panel ExplorePanel;
        private BSE.Windows.Forms.Splitter splitter1;
        private BSE.Windows.Forms.Panel histogramPanel;
        private BSE.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private BSE.Windows.Forms.Panel panel3;
        private SWTListWave swtListWave;
        private BSE.Windows.Forms.Panel pointPanel;
        private SWTPointWave swtPointWave;
        private SWTVelocityWave swtVelocityWave;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripButton tsbCurMoveRight;
        private System.Windows.Forms.ToolStripButton tsbExpand;
        private System.Windows.Forms.ToolStripButton tsbCompress;
        private System.Windows.Forms.ToolStripButton tsbClearFront;
        private System.Windows.Forms.ToolStripButton tsbClearBehind;
        private System.Windows.Forms.ToolStripButton tsbCurMoveLeft;
        private System.Windows.Forms.ToolStripButton tsbInsPoint;
        private System.Windows.Forms.ToolStripButton tsbDeleteCurPoint;
        private System.Windows.Forms.ToolStripButton tsbEditPoint;
        private System.Windows.Forms.ToolStripButton tsbEditSoil;
        private System.Windows.Forms.ToolStripButton tsbRecoveryCurPoint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowVelocity;
        private System.Windows.Forms.RadioButton radDirectionZ;
        private System.Windows.Forms.RadioButton radDirectionY;
        private System.Windows.Forms.RadioButton radDirectionX;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label lblPointVelocity;
        private System.Windows.Forms.Label lblPointTs;
        private System.Windows.Forms.Label lblPointDepth;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ToolStripButton tsbRecoveryAllPoint;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbListExpand;
        private System.Windows.Forms.ToolStripButton tsbListCompress;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripButton tsbSpectrum;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem tsmiRecentFiles;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem menuIExportWord;
        private System.Windows.Forms.ToolStripMenuItem tsmiInsertPointUp;
        private System.Windows.Forms.ToolStripMenuItem tsmiViewCfg;
        private System.Windows.Forms.ToolStripMenuItem tsmiAutoCalSoilVelocity;
        private System.Windows.Forms.ToolStripMenuItem tsmiAllMoveLeft;
        private System.Windows.Forms.ToolStripMenuItem tsmiAllMoveRight;
        private System.Windows.Forms.ToolStripMenuItem tsmiSaveAs;
        private System.Windows.Forms.ToolStripMenuItem tsmiAllFilter;
        private WelsaRia.swtWave.SWTDataTable swtDataTable;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowDataTable;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditHoleArg;
        private System.Windows.Forms.ToolStripMenuItem tsmiRedo;
        private System.Windows.Forms.ToolStripMenuItem menuIExportCAD;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrint;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintView;
        private System.Windows.Forms.ToolStripMenuItem menuIExportEmf;
        private System.Windows.Forms.ToolStripMenuItem menuIExportWord1;
        private System.Windows.Forms.ToolStripMenuItem menuIExportWord2;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowSoil;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowDepthSpeed;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowDepthTime;
        private System.Windows.Forms.ToolStripMenuItem tsmiCalSpeed;
        private System.Windows.Forms.ToolStripButton tsbVelocity2Data;
        private System.Windows.Forms.ToolStripProgressBar statusProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripSpace;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowTool;
        private System.Windows.Forms.Button btnEditPrjInfo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbTestType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblLandType;
        private System.Windows.Forms.Label lb21;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbSspeed;
        private System.Windows.Forms.Label lblHoleNo;
        private System.Windows.Forms.Label lblTestTime;
        private System.Windows.Forms.Label lblTester;
        private System.Windows.Forms.Label lblTestCom;
        private System.Windows.Forms.Label lblPrjName;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelpContent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiVisitWebsite;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowInfo;
        private System.Windows.Forms.ToolStripMenuItem tsmiSplitFile;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripMenuItem tsmiSampInfor;
        private System.Windows.Forms.ToolStripMenuItem menuIExportWord3;
        private System.Windows.Forms.ToolStripMenuItem tsmiCurMoveUp;
        private System.Windows.Forms.ToolStripMenuItem tsmiAllMoveUp;
        private System.Windows.Forms.ToolStripMenuItem tsmiCurMoveDown;
        private System.Windows.Forms.ToolStripMenuItem tsmiAllMoveDown;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowZeroflowoff;
        private System.Windows.Forms.ToolStripMenuItem menuExportWord1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiChinese;
        private System.Windows.Forms.ToolStripMenuItem tsmiEnglish;
        private System.Windows.Forms.ToolStripMenuItem tsmVersionUpdate;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenCloud;
    }
}
