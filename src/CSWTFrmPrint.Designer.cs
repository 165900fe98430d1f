namespace WelsaRia
{
    partial class CSWTFrmPrint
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSWTFrmPrint));
            this.grpPage = new System.Windows.Forms.GroupBox();
            this.grpHeader = new System.Windows.Forms.GroupBox();
            this.grpOption = new System.Windows.Forms.GroupBox();
            this.grpPages = new System.Windows.Forms.GroupBox();
            this.lblMarginLeft = new System.Windows.Forms.Label();
            this.txtMarginLeft = new System.Windows.Forms.TextBox();
            this.lblMarginRight = new System.Windows.Forms.Label();
            this.txtMarginRight = new System.Windows.Forms.TextBox();
            this.lblMarginTop = new System.Windows.Forms.Label();
            this.txtMarginTop = new System.Windows.Forms.TextBox();
            this.lblMarginBottom = new System.Windows.Forms.Label();
            this.txtMarginBottom = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblTitleSize = new System.Windows.Forms.Label();
            this.txtTitleSize = new System.Windows.Forms.TextBox();
            this.lblBodySize = new System.Windows.Forms.Label();
            this.txtBodySize = new System.Windows.Forms.TextBox();
            this.lblPrinterType = new System.Windows.Forms.Label();
            this.cbPrinterType = new System.Windows.Forms.ComboBox();
            this.lblHFText = new System.Windows.Forms.Label();
            this.lblHFAlign = new System.Windows.Forms.Label();
            this.lblHFSize = new System.Windows.Forms.Label();
            this.chkHeader = new System.Windows.Forms.CheckBox();
            this.txtHeader = new System.Windows.Forms.TextBox();
            this.cbHeaderAlign = new System.Windows.Forms.ComboBox();
            this.txtHeaderSize = new System.Windows.Forms.TextBox();
            this.chkFooter = new System.Windows.Forms.CheckBox();
            this.txtFooter = new System.Windows.Forms.TextBox();
            this.cbFooterAlign = new System.Windows.Forms.ComboBox();
            this.txtFooterSize = new System.Windows.Forms.TextBox();
            this.chkPageNum = new System.Windows.Forms.CheckBox();
            this.cbPageNumStyle = new System.Windows.Forms.ComboBox();
            this.cbPageNumAlign = new System.Windows.Forms.ComboBox();
            this.txtStartPage = new System.Windows.Forms.TextBox();
            this.lblStartDepth = new System.Windows.Forms.Label();
            this.txtStartDepth = new System.Windows.Forms.TextBox();
            this.lblWaveListEndDepth = new System.Windows.Forms.Label();
            this.txtWaveListEndDepth = new System.Windows.Forms.TextBox();
            this.lblHistogramEndDepth = new System.Windows.Forms.Label();
            this.txtHistogramEndDepth = new System.Windows.Forms.TextBox();
            this.lblWaveListCols = new System.Windows.Forms.Label();
            this.cbWaveListCols = new System.Windows.Forms.ComboBox();
            this.chkVHistogram = new System.Windows.Forms.CheckBox();
            this.chkSWave = new System.Windows.Forms.CheckBox();
            this.chkPWave = new System.Windows.Forms.CheckBox();
            this.chkSoilVelocity = new System.Windows.Forms.CheckBox();
            this.chkPointTime = new System.Windows.Forms.CheckBox();
            this.chkPointVelocity = new System.Windows.Forms.CheckBox();
            this.lblCustom = new System.Windows.Forms.Label();
            this.chkBottomDepth = new System.Windows.Forms.CheckBox();
            this.chkSoilName = new System.Windows.Forms.CheckBox();
            this.chkSoilDesp = new System.Windows.Forms.CheckBox();
            this.chkSymbol = new System.Windows.Forms.CheckBox();
            this.chkCTime = new System.Windows.Forms.CheckBox();
            this.chkWaveList = new System.Windows.Forms.CheckBox();
            this.chkSWaveX = new System.Windows.Forms.CheckBox();
            this.chkSWaveY = new System.Windows.Forms.CheckBox();
            this.chkPWaveZ = new System.Windows.Forms.CheckBox();
            this.chkSummary = new System.Windows.Forms.CheckBox();
            this.chkPVelocity = new System.Windows.Forms.CheckBox();
            this.chkPd = new System.Windows.Forms.CheckBox();
            this.chkEd = new System.Windows.Forms.CheckBox();
            this.chkGd = new System.Windows.Forms.CheckBox();
            this.chkSrcTable = new System.Windows.Forms.CheckBox();
            this.chkSTime = new System.Windows.Forms.CheckBox();
            this.chkSmTime = new System.Windows.Forms.CheckBox();
            this.chkSVelocity = new System.Windows.Forms.CheckBox();
            this.chkPTime = new System.Windows.Forms.CheckBox();
            this.chkPmTime = new System.Windows.Forms.CheckBox();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpPage.SuspendLayout();
            this.grpHeader.SuspendLayout();
            this.grpOption.SuspendLayout();
            this.grpPages.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPage
            // 
            this.grpPage.Controls.Add(this.lblMarginLeft);
            this.grpPage.Controls.Add(this.txtMarginLeft);
            this.grpPage.Controls.Add(this.lblMarginRight);
            this.grpPage.Controls.Add(this.txtMarginRight);
            this.grpPage.Controls.Add(this.lblMarginTop);
            this.grpPage.Controls.Add(this.txtMarginTop);
            this.grpPage.Controls.Add(this.lblMarginBottom);
            this.grpPage.Controls.Add(this.txtMarginBottom);
            this.grpPage.Controls.Add(this.lblTitle);
            this.grpPage.Controls.Add(this.txtTitle);
            this.grpPage.Controls.Add(this.lblTitleSize);
            this.grpPage.Controls.Add(this.txtTitleSize);
            this.grpPage.Controls.Add(this.lblBodySize);
            this.grpPage.Controls.Add(this.txtBodySize);
            this.grpPage.Controls.Add(this.lblPrinterType);
            this.grpPage.Controls.Add(this.cbPrinterType);
            resources.ApplyResources(this.grpPage, "grpPage");
            this.grpPage.Name = "grpPage";
            this.grpPage.TabStop = false;
            // 
            // grpHeader
            // 
            this.grpHeader.Controls.Add(this.lblHFText);
            this.grpHeader.Controls.Add(this.lblHFAlign);
            this.grpHeader.Controls.Add(this.lblHFSize);
            this.grpHeader.Controls.Add(this.chkHeader);
            this.grpHeader.Controls.Add(this.txtHeader);
            this.grpHeader.Controls.Add(this.cbHeaderAlign);
            this.grpHeader.Controls.Add(this.txtHeaderSize);
            this.grpHeader.Controls.Add(this.chkFooter);
            this.grpHeader.Controls.Add(this.txtFooter);
            this.grpHeader.Controls.Add(this.cbFooterAlign);
            this.grpHeader.Controls.Add(this.txtFooterSize);
            this.grpHeader.Controls.Add(this.chkPageNum);
            this.grpHeader.Controls.Add(this.cbPageNumStyle);
            this.grpHeader.Controls.Add(this.cbPageNumAlign);
            this.grpHeader.Controls.Add(this.txtStartPage);
            resources.ApplyResources(this.grpHeader, "grpHeader");
            this.grpHeader.Name = "grpHeader";
            this.grpHeader.TabStop = false;
            // 
            // grpOption
            // 
            this.grpOption.Controls.Add(this.lblStartDepth);
            this.grpOption.Controls.Add(this.txtStartDepth);
            this.grpOption.Controls.Add(this.lblWaveListEndDepth);
            this.grpOption.Controls.Add(this.txtWaveListEndDepth);
            this.grpOption.Controls.Add(this.lblHistogramEndDepth);
            this.grpOption.Controls.Add(this.txtHistogramEndDepth);
            this.grpOption.Controls.Add(this.lblWaveListCols);
            this.grpOption.Controls.Add(this.cbWaveListCols);
            resources.ApplyResources(this.grpOption, "grpOption");
            this.grpOption.Name = "grpOption";
            this.grpOption.TabStop = false;
            // 
            // grpPages
            // 
            this.grpPages.Controls.Add(this.chkVHistogram);
            this.grpPages.Controls.Add(this.chkSWave);
            this.grpPages.Controls.Add(this.chkPWave);
            this.grpPages.Controls.Add(this.chkSoilVelocity);
            this.grpPages.Controls.Add(this.chkPointTime);
            this.grpPages.Controls.Add(this.chkPointVelocity);
            this.grpPages.Controls.Add(this.lblCustom);
            this.grpPages.Controls.Add(this.chkBottomDepth);
            this.grpPages.Controls.Add(this.chkSoilName);
            this.grpPages.Controls.Add(this.chkSoilDesp);
            this.grpPages.Controls.Add(this.chkSymbol);
            this.grpPages.Controls.Add(this.chkCTime);
            this.grpPages.Controls.Add(this.chkWaveList);
            this.grpPages.Controls.Add(this.chkSWaveX);
            this.grpPages.Controls.Add(this.chkSWaveY);
            this.grpPages.Controls.Add(this.chkPWaveZ);
            this.grpPages.Controls.Add(this.chkSummary);
            this.grpPages.Controls.Add(this.chkPVelocity);
            this.grpPages.Controls.Add(this.chkPd);
            this.grpPages.Controls.Add(this.chkEd);
            this.grpPages.Controls.Add(this.chkGd);
            this.grpPages.Controls.Add(this.chkSrcTable);
            this.grpPages.Controls.Add(this.chkSTime);
            this.grpPages.Controls.Add(this.chkSmTime);
            this.grpPages.Controls.Add(this.chkSVelocity);
            this.grpPages.Controls.Add(this.chkPTime);
            this.grpPages.Controls.Add(this.chkPmTime);
            resources.ApplyResources(this.grpPages, "grpPages");
            this.grpPages.Name = "grpPages";
            this.grpPages.TabStop = false;
            // 
            // lblMarginLeft
            // 
            resources.ApplyResources(this.lblMarginLeft, "lblMarginLeft");
            this.lblMarginLeft.Name = "lblMarginLeft";
            // 
            // txtMarginLeft
            // 
            resources.ApplyResources(this.txtMarginLeft, "txtMarginLeft");
            this.txtMarginLeft.Name = "txtMarginLeft";
            this.txtMarginLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // lblMarginRight
            // 
            resources.ApplyResources(this.lblMarginRight, "lblMarginRight");
            this.lblMarginRight.Name = "lblMarginRight";
            // 
            // txtMarginRight
            // 
            resources.ApplyResources(this.txtMarginRight, "txtMarginRight");
            this.txtMarginRight.Name = "txtMarginRight";
            this.txtMarginRight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // lblMarginTop
            // 
            resources.ApplyResources(this.lblMarginTop, "lblMarginTop");
            this.lblMarginTop.Name = "lblMarginTop";
            // 
            // txtMarginTop
            // 
            resources.ApplyResources(this.txtMarginTop, "txtMarginTop");
            this.txtMarginTop.Name = "txtMarginTop";
            this.txtMarginTop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // lblMarginBottom
            // 
            resources.ApplyResources(this.lblMarginBottom, "lblMarginBottom");
            this.lblMarginBottom.Name = "lblMarginBottom";
            // 
            // txtMarginBottom
            // 
            resources.ApplyResources(this.txtMarginBottom, "txtMarginBottom");
            this.txtMarginBottom.Name = "txtMarginBottom";
            this.txtMarginBottom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // txtTitle
            // 
            resources.ApplyResources(this.txtTitle, "txtTitle");
            this.txtTitle.Name = "txtTitle";
            // 
            // lblTitleSize
            // 
            resources.ApplyResources(this.lblTitleSize, "lblTitleSize");
            this.lblTitleSize.Name = "lblTitleSize";
            // 
            // txtTitleSize
            // 
            resources.ApplyResources(this.txtTitleSize, "txtTitleSize");
            this.txtTitleSize.Name = "txtTitleSize";
            this.txtTitleSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // lblBodySize
            // 
            resources.ApplyResources(this.lblBodySize, "lblBodySize");
            this.lblBodySize.Name = "lblBodySize";
            // 
            // txtBodySize
            // 
            resources.ApplyResources(this.txtBodySize, "txtBodySize");
            this.txtBodySize.Name = "txtBodySize";
            this.txtBodySize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // lblPrinterType
            // 
            resources.ApplyResources(this.lblPrinterType, "lblPrinterType");
            this.lblPrinterType.Name = "lblPrinterType";
            // 
            // cbPrinterType
            // 
            this.cbPrinterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinterType.FormattingEnabled = true;
            this.cbPrinterType.Items.AddRange(new object[] {
            resources.GetString("cbPrinterType.Items"),
            resources.GetString("cbPrinterType.Items1")});
            resources.ApplyResources(this.cbPrinterType, "cbPrinterType");
            this.cbPrinterType.Name = "cbPrinterType";
            // 
            // lblHFText
            // 
            resources.ApplyResources(this.lblHFText, "lblHFText");
            this.lblHFText.Name = "lblHFText";
            // 
            // lblHFAlign
            // 
            resources.ApplyResources(this.lblHFAlign, "lblHFAlign");
            this.lblHFAlign.Name = "lblHFAlign";
            // 
            // lblHFSize
            // 
            resources.ApplyResources(this.lblHFSize, "lblHFSize");
            this.lblHFSize.Name = "lblHFSize";
            // 
            // chkHeader
            // 
            resources.ApplyResources(this.chkHeader, "chkHeader");
            this.chkHeader.Name = "chkHeader";
            this.chkHeader.UseVisualStyleBackColor = true;
            // 
            // txtHeader
            // 
            resources.ApplyResources(this.txtHeader, "txtHeader");
            this.txtHeader.Name = "txtHeader";
            // 
            // cbHeaderAlign
            // 
            this.cbHeaderAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeaderAlign.FormattingEnabled = true;
            this.cbHeaderAlign.Items.AddRange(new object[] {
            resources.GetString("cbHeaderAlign.Items"),
            resources.GetString("cbHeaderAlign.Items1"),
            resources.GetString("cbHeaderAlign.Items2")});
            resources.ApplyResources(this.cbHeaderAlign, "cbHeaderAlign");
            this.cbHeaderAlign.Name = "cbHeaderAlign";
            // 
            // txtHeaderSize
            // 
            resources.ApplyResources(this.txtHeaderSize, "txtHeaderSize");
            this.txtHeaderSize.Name = "txtHeaderSize";
            this.txtHeaderSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // chkFooter
            // 
            resources.ApplyResources(this.chkFooter, "chkFooter");
            this.chkFooter.Name = "chkFooter";
            this.chkFooter.UseVisualStyleBackColor = true;
            // 
            // txtFooter
            // 
            resources.ApplyResources(this.txtFooter, "txtFooter");
            this.txtFooter.Name = "txtFooter";
            // 
            // cbFooterAlign
            // 
            this.cbFooterAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFooterAlign.FormattingEnabled = true;
            this.cbFooterAlign.Items.AddRange(new object[] {
            resources.GetString("cbFooterAlign.Items"),
            resources.GetString("cbFooterAlign.Items1"),
            resources.GetString("cbFooterAlign.Items2")});
            resources.ApplyResources(this.cbFooterAlign, "cbFooterAlign");
            this.cbFooterAlign.Name = "cbFooterAlign";
            // 
            // txtFooterSize
            // 
            resources.ApplyResources(this.txtFooterSize, "txtFooterSize");
            this.txtFooterSize.Name = "txtFooterSize";
            this.txtFooterSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // chkPageNum
            // 
            resources.ApplyResources(this.chkPageNum, "chkPageNum");
            this.chkPageNum.Name = "chkPageNum";
            this.chkPageNum.UseVisualStyleBackColor = true;
            // 
            // cbPageNumStyle
            // 
            this.cbPageNumStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPageNumStyle.FormattingEnabled = true;
            this.cbPageNumStyle.Items.AddRange(new object[] {
            resources.GetString("cbPageNumStyle.Items"),
            resources.GetString("cbPageNumStyle.Items1"),
            resources.GetString("cbPageNumStyle.Items2"),
            resources.GetString("cbPageNumStyle.Items3")});
            resources.ApplyResources(this.cbPageNumStyle, "cbPageNumStyle");
            this.cbPageNumStyle.Name = "cbPageNumStyle";
            // 
            // cbPageNumAlign
            // 
            this.cbPageNumAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPageNumAlign.FormattingEnabled = true;
            this.cbPageNumAlign.Items.AddRange(new object[] {
            resources.GetString("cbPageNumAlign.Items"),
            resources.GetString("cbPageNumAlign.Items1"),
            resources.GetString("cbPageNumAlign.Items2")});
            resources.ApplyResources(this.cbPageNumAlign, "cbPageNumAlign");
            this.cbPageNumAlign.Name = "cbPageNumAlign";
            // 
            // txtStartPage
            // 
            resources.ApplyResources(this.txtStartPage, "txtStartPage");
            this.txtStartPage.Name = "txtStartPage";
            this.txtStartPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // lblStartDepth
            // 
            resources.ApplyResources(this.lblStartDepth, "lblStartDepth");
            this.lblStartDepth.Name = "lblStartDepth";
            // 
            // txtStartDepth
            // 
            resources.ApplyResources(this.txtStartDepth, "txtStartDepth");
            this.txtStartDepth.Name = "txtStartDepth";
            this.txtStartDepth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // lblWaveListEndDepth
            // 
            resources.ApplyResources(this.lblWaveListEndDepth, "lblWaveListEndDepth");
            this.lblWaveListEndDepth.Name = "lblWaveListEndDepth";
            // 
            // txtWaveListEndDepth
            // 
            resources.ApplyResources(this.txtWaveListEndDepth, "txtWaveListEndDepth");
            this.txtWaveListEndDepth.Name = "txtWaveListEndDepth";
            this.txtWaveListEndDepth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // lblHistogramEndDepth
            // 
            resources.ApplyResources(this.lblHistogramEndDepth, "lblHistogramEndDepth");
            this.lblHistogramEndDepth.Name = "lblHistogramEndDepth";
            // 
            // txtHistogramEndDepth
            // 
            resources.ApplyResources(this.txtHistogramEndDepth, "txtHistogramEndDepth");
            this.txtHistogramEndDepth.Name = "txtHistogramEndDepth";
            this.txtHistogramEndDepth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(QUADANORGlobal.NumberKeyPress);
            // 
            // lblWaveListCols
            // 
            resources.ApplyResources(this.lblWaveListCols, "lblWaveListCols");
            this.lblWaveListCols.Name = "lblWaveListCols";
            // 
            // cbWaveListCols
            // 
            this.cbWaveListCols.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWaveListCols.FormattingEnabled = true;
            this.cbWaveListCols.Items.AddRange(new object[] {
            resources.GetString("cbWaveListCols.Items"),
            resources.GetString("cbWaveListCols.Items1")});
            resources.ApplyResources(this.cbWaveListCols, "cbWaveListCols");
            this.cbWaveListCols.Name = "cbWaveListCols";
            // 
            // chkVHistogram
            // 
            resources.ApplyResources(this.chkVHistogram, "chkVHistogram");
            this.chkVHistogram.Name = "chkVHistogram";
            this.chkVHistogram.UseVisualStyleBackColor = true;
            // 
            // chkSWave
            // 
            resources.ApplyResources(this.chkSWave, "chkSWave");
            this.chkSWave.Name = "chkSWave";
            this.chkSWave.UseVisualStyleBackColor = true;
            // 
            // chkPWave
            // 
            resources.ApplyResources(this.chkPWave, "chkPWave");
            this.chkPWave.Name = "chkPWave";
            this.chkPWave.UseVisualStyleBackColor = true;
            // 
            // chkSoilVelocity
            // 
            resources.ApplyResources(this.chkSoilVelocity, "chkSoilVelocity");
            this.chkSoilVelocity.Name = "chkSoilVelocity";
            this.chkSoilVelocity.UseVisualStyleBackColor = true;
            // 
            // chkPointTime
            // 
            resources.ApplyResources(this.chkPointTime, "chkPointTime");
            this.chkPointTime.Name = "chkPointTime";
            this.chkPointTime.UseVisualStyleBackColor = true;
            // 
            // chkPointVelocity
            // 
            resources.ApplyResources(this.chkPointVelocity, "chkPointVelocity");
            this.chkPointVelocity.Name = "chkPointVelocity";
            this.chkPointVelocity.UseVisualStyleBackColor = true;
            // 
            // lblCustom
            // 
            resources.ApplyResources(this.lblCustom, "lblCustom");
            this.lblCustom.Name = "lblCustom";
            // 
            // chkBottomDepth
            // 
            resources.ApplyResources(this.chkBottomDepth, "chkBottomDepth");
            this.chkBottomDepth.Name = "chkBottomDepth";
            this.chkBottomDepth.UseVisualStyleBackColor = true;
            // 
            // chkSoilName
            // 
            resources.ApplyResources(this.chkSoilName, "chkSoilName");
            this.chkSoilName.Name = "chkSoilName";
            this.chkSoilName.UseVisualStyleBackColor = true;
            // 
            // chkSoilDesp
            // 
            resources.ApplyResources(this.chkSoilDesp, "chkSoilDesp");
            this.chkSoilDesp.Name = "chkSoilDesp";
            this.chkSoilDesp.UseVisualStyleBackColor = true;
            // 
            // chkSymbol
            // 
            resources.ApplyResources(this.chkSymbol, "chkSymbol");
            this.chkSymbol.Name = "chkSymbol";
            this.chkSymbol.UseVisualStyleBackColor = true;
            // 
            // chkCTime
            // 
            resources.ApplyResources(this.chkCTime, "chkCTime");
            this.chkCTime.Name = "chkCTime";
            this.chkCTime.UseVisualStyleBackColor = true;
            // 
            // chkWaveList
            // 
            resources.ApplyResources(this.chkWaveList, "chkWaveList");
            this.chkWaveList.Name = "chkWaveList";
            this.chkWaveList.UseVisualStyleBackColor = true;
            // 
            // chkSWaveX
            // 
            resources.ApplyResources(this.chkSWaveX, "chkSWaveX");
            this.chkSWaveX.Name = "chkSWaveX";
            this.chkSWaveX.UseVisualStyleBackColor = true;
            // 
            // chkSWaveY
            // 
            resources.ApplyResources(this.chkSWaveY, "chkSWaveY");
            this.chkSWaveY.Name = "chkSWaveY";
            this.chkSWaveY.UseVisualStyleBackColor = true;
            // 
            // chkPWaveZ
            // 
            resources.ApplyResources(this.chkPWaveZ, "chkPWaveZ");
            this.chkPWaveZ.Name = "chkPWaveZ";
            this.chkPWaveZ.UseVisualStyleBackColor = true;
            // 
            // chkSummary
            // 
            resources.ApplyResources(this.chkSummary, "chkSummary");
            this.chkSummary.Name = "chkSummary";
            this.chkSummary.UseVisualStyleBackColor = true;
            // 
            // chkPVelocity
            // 
            resources.ApplyResources(this.chkPVelocity, "chkPVelocity");
            this.chkPVelocity.Name = "chkPVelocity";
            this.chkPVelocity.UseVisualStyleBackColor = true;
            // 
            // chkPd
            // 
            resources.ApplyResources(this.chkPd, "chkPd");
            this.chkPd.Name = "chkPd";
            this.chkPd.UseVisualStyleBackColor = true;
            // 
            // chkEd
            // 
            resources.ApplyResources(this.chkEd, "chkEd");
            this.chkEd.Name = "chkEd";
            this.chkEd.UseVisualStyleBackColor = true;
            // 
            // chkGd
            // 
            resources.ApplyResources(this.chkGd, "chkGd");
            this.chkGd.Name = "chkGd";
            this.chkGd.UseVisualStyleBackColor = true;
            // 
            // chkSrcTable
            // 
            resources.ApplyResources(this.chkSrcTable, "chkSrcTable");
            this.chkSrcTable.Name = "chkSrcTable";
            this.chkSrcTable.UseVisualStyleBackColor = true;
            // 
            // chkSTime
            // 
            resources.ApplyResources(this.chkSTime, "chkSTime");
            this.chkSTime.Name = "chkSTime";
            this.chkSTime.UseVisualStyleBackColor = true;
            // 
            // chkSmTime
            // 
            resources.ApplyResources(this.chkSmTime, "chkSmTime");
            this.chkSmTime.Name = "chkSmTime";
            this.chkSmTime.UseVisualStyleBackColor = true;
            // 
            // chkSVelocity
            // 
            resources.ApplyResources(this.chkSVelocity, "chkSVelocity");
            this.chkSVelocity.Name = "chkSVelocity";
            this.chkSVelocity.UseVisualStyleBackColor = true;
            // 
            // chkPTime
            // 
            resources.ApplyResources(this.chkPTime, "chkPTime");
            this.chkPTime.Name = "chkPTime";
            this.chkPTime.UseVisualStyleBackColor = true;
            // 
            // chkPmTime
            // 
            resources.ApplyResources(this.chkPmTime, "chkPmTime");
            this.chkPmTime.Name = "chkPmTime";
            this.chkPmTime.UseVisualStyleBackColor = true;
            // 
            // btnPreview
            // 
            resources.ApplyResources(this.btnPreview, "btnPreview");
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // CSWTFrmPrint
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.grpPages);
            this.Controls.Add(this.grpOption);
            this.Controls.Add(this.grpHeader);
            this.Controls.Add(this.grpPage);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CSWTFrmPrint";
            this.ShowInTaskbar = false;
            this.grpPage.ResumeLayout(false);
            this.grpPage.PerformLayout();
            this.grpHeader.ResumeLayout(false);
            this.grpHeader.PerformLayout();
            this.grpOption.ResumeLayout(false);
            this.grpOption.PerformLayout();
            this.grpPages.ResumeLayout(false);
            this.grpPages.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpPage;
        private System.Windows.Forms.GroupBox grpHeader;
        private System.Windows.Forms.GroupBox grpOption;
        private System.Windows.Forms.GroupBox grpPages;
        private System.Windows.Forms.Label lblMarginLeft;
        private System.Windows.Forms.TextBox txtMarginLeft;
        private System.Windows.Forms.Label lblMarginRight;
        private System.Windows.Forms.TextBox txtMarginRight;
        private System.Windows.Forms.Label lblMarginTop;
        private System.Windows.Forms.TextBox txtMarginTop;
        private System.Windows.Forms.Label lblMarginBottom;
        private System.Windows.Forms.TextBox txtMarginBottom;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label lblTitleSize;
        private System.Windows.Forms.TextBox txtTitleSize;
        private System.Windows.Forms.Label lblBodySize;
        private System.Windows.Forms.TextBox txtBodySize;
        private System.Windows.Forms.Label lblPrinterType;
        private System.Windows.Forms.ComboBox cbPrinterType;
        private System.Windows.Forms.Label lblHFText;
        private System.Windows.Forms.Label lblHFAlign;
        private System.Windows.Forms.Label lblHFSize;
        private System.Windows.Forms.CheckBox chkHeader;
        private System.Windows.Forms.TextBox txtHeader;
        private System.Windows.Forms.ComboBox cbHeaderAlign;
        private System.Windows.Forms.TextBox txtHeaderSize;
        private System.Windows.Forms.CheckBox chkFooter;
        private System.Windows.Forms.TextBox txtFooter;
        private System.Windows.Forms.ComboBox cbFooterAlign;
        private System.Windows.Forms.TextBox txtFooterSize;
        private System.Windows.Forms.CheckBox chkPageNum;
        private System.Windows.Forms.ComboBox cbPageNumStyle;
        private System.Windows.Forms.ComboBox cbPageNumAlign;
        private System.Windows.Forms.TextBox txtStartPage;
        private System.Windows.Forms.Label lblStartDepth;
        private System.Windows.Forms.TextBox txtStartDepth;
        private System.Windows.Forms.Label lblWaveListEndDepth;
        private System.Windows.Forms.TextBox txtWaveListEndDepth;
        private System.Windows.Forms.Label lblHistogramEndDepth;
        private System.Windows.Forms.TextBox txtHistogramEndDepth;
        private System.Windows.Forms.Label lblWaveListCols;
        private System.Windows.Forms.ComboBox cbWaveListCols;
        private System.Windows.Forms.CheckBox chkVHistogram;
        private System.Windows.Forms.CheckBox chkSWave;
        private System.Windows.Forms.CheckBox chkPWave;
        private System.Windows.Forms.CheckBox chkSoilVelocity;
        private System.Windows.Forms.CheckBox chkPointTime;
        private System.Windows.Forms.CheckBox chkPointVelocity;
        private System.Windows.Forms.Label lblCustom;
        private System.Windows.Forms.CheckBox chkBottomDepth;
        private System.Windows.Forms.CheckBox chkSoilName;
        private System.Windows.Forms.CheckBox chkSoilDesp;
        private System.Windows.Forms.CheckBox chkSymbol;
        private System.Windows.Forms.CheckBox chkCTime;
        private System.Windows.Forms.CheckBox chkWaveList;
        private System.Windows.Forms.CheckBox chkSWaveX;
        private System.Windows.Forms.CheckBox chkSWaveY;
        private System.Windows.Forms.CheckBox chkPWaveZ;
        private System.Windows.Forms.CheckBox chkSummary;
        private System.Windows.Forms.CheckBox chkPVelocity;
        private System.Windows.Forms.CheckBox chkPd;
        private System.Windows.Forms.CheckBox chkEd;
        private System.Windows.Forms.CheckBox chkGd;
        private System.Windows.Forms.CheckBox chkSrcTable;
        private System.Windows.Forms.CheckBox chkSTime;
        private System.Windows.Forms.CheckBox chkSmTime;
        private System.Windows.Forms.CheckBox chkSVelocity;
        private System.Windows.Forms.CheckBox chkPTime;
        private System.Windows.Forms.CheckBox chkPmTime;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
