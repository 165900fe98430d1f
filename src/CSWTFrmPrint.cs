/*
 * Keeps one report layout (a CReportLayoutArgs) for the controller it is given. The constructor
 * loads the layout from ReportLayout.json or builds an A4 default, fills in any missing option
 * sections, fits the depth range to the current data and creates the CSWTReport from it.
 * loadLayout copies the layout into the dialog's controls, and applyLayout copies them back; each
 * button runs applyLayout first. All output goes through keepDirection, which restores the
 * controller's direction afterwards. The public export methods only wrap report calls, adding
 * error messages for image and CAD export.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WelsaRia.Properties;

namespace WelsaRia
{
    /// <summary>
    /// 打印设置、预览、打印及各种导出。构造时即读入（或生成默认的）报表版面并建立 CSWTReport，
    /// 因主窗口的预览、打印和导出不显示本窗口。ShowDialog 为打印设置，确定后保存版面文件。
    /// </summary>
    public partial class CSWTFrmPrint : Form
    {
        /// <summary>
        /// Row count passed both to the default report and to every layout rebuilt in applyLayout.
        /// </summary>
        private const int ReportRows = 40;  //版面行数（CSWTReportLayout 的尺寸由字号决定）

        private CSWTController _controller;
        /// <summary>
        /// The same instance is passed to the CSWTReport constructor; applyLayout and fitDepthRange
        /// modify it in place rather than replacing it.
        /// </summary>
        private CReportLayoutArgs _layoutArgs;
        private CSWTReport _report;
        /// <summary>
        /// Fixed path: it is read once in the constructor and written only by btnOK_Click.
        /// </summary>
        private string _layoutPath;
        /// <summary>
        /// Source of the localized title and error message strings.
        /// </summary>
        private ComponentResourceManager _resources = new ComponentResourceManager(typeof(CSWTFrmPrint));

        public CSWTFrmPrint(CSWTController controller)
        {
            InitializeComponent();
            _controller = controller;
            //版面文件在程序目录下
            _layoutPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReportLayout.json");

            // When the file cannot be read, a temporary report is built only to obtain a default
            // layout from its LayoutArgs.
            if (!CSWTReport.ReadReportLayout(out _layoutArgs, _layoutPath))
            {
                //默认版面：A4，页边距 左25 右20 上25 下25 mm，标题字号20，正文字号12
                CSWTReport layoutReport = new CSWTReport((int)EA4Paper.Width, (int)EA4Paper.Height, 25, 20, 25, 25, 20, 12, ReportRows);
                layoutReport.AppendReportTitle(_resources.GetString("DefaultTitle"), 20);
                layoutReport.AppendReportHeader("", ETextAlign.Center, 12, false);
                layoutReport.AppendReportFooter("", ETextAlign.Center, 12, false);
                layoutReport.AppendReportPageNum(ETextAlign.Center, 3, 1, true);
                _layoutArgs = layoutReport.LayoutArgs;
            }
            // A layout file can lack these sections, so each missing one gets a fresh default
            // object; loadLayout, fitDepthRange and applyLayout dereference them without null
            // checks.
            if (_layoutArgs.Option == null) _layoutArgs.Option = new CReportOption();
            if (_layoutArgs.CustomOption == null) _layoutArgs.CustomOption = new CReportCustomOption();
            if (_layoutArgs.DataVHistogram == null) _layoutArgs.DataVHistogram = new CReportDataVHistogram();
            if (_layoutArgs.DataWaveList == null) _layoutArgs.DataWaveList = new CReportDataWaveList();
            if (_layoutArgs.DataSummary == null) _layoutArgs.DataSummary = new CReportDataSummary();
            if (_layoutArgs.DataSrcTable == null) _layoutArgs.DataSrcTable = new CReportDataSrcTable();
            // Runs before the report is created, so the report receives depths inside the current
            // data's range.
            fitDepthRange();

            _report = new CSWTReport(_layoutArgs, _controller);
            // The controls are filled last, once the layout is complete.
            loadLayout();
        }

        #region 主窗口调用
        /// <summary>
        /// true：打印；false：预览
        /// </summary>
        public void PrintFunc(bool print)
        {
            keepDirection(() => _report.Output(print));
        }

        public void exportBmp(string basePath)
        {
            exportImages(basePath, EDrawType.ExportBmp);
        }

        public void exportEmf(string basePath)
        {
            exportImages(basePath, EDrawType.ExportWmf);
        }

        public void exportCAD(string fileName)
        {
            bool done = false;
            // done is set inside the lambda. The message appears only when ExportCAD returns
            // false; an exception from the export goes to the caller instead.
            keepDirection(() => done = _report.ExportCAD(fileName));
            if (!done)
            {
                MessageBox.Show(_resources.GetString("MsgCADFailed"), Resources.String10, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void exportExcel(string fileName)
        {
            // There is no catch here, so export exceptions reach the caller, with the direction
            // already restored by keepDirection.
            keepDirection(() => _report.ExportExcel_Np(fileName));
        }

        // Word 导出的对应：导出菜单的两项 exportWord → ExportWord_Do（四列表头，原封面格式），
        // exportWord4 → ExportWord_DoNewHeader（六列新表头，含孔口标高、土层数、稳定水位）；
        // 不在菜单中的两项按编号 exportWord1 → ExportWord_Do1，exportWord2 → ExportWord_Do2（页标题为页序号）。
        public void exportWord(string fileName)
        {
            keepDirection(() => _report.ExportWord_Do(fileName));
        }

        public void exportWord1(string fileName)
        {
            keepDirection(() => _report.ExportWord_Do1(fileName));
        }

        public void exportWord2(string fileName)
        {
            keepDirection(() => _report.ExportWord_Do2(fileName));
        }

        public void exportWord4(string fileName)
        {
            keepDirection(() => _report.ExportWord_DoNewHeader(fileName));
        }
        #endregion

        /// <summary>
        /// 报表逐页设置控制器的方向；画完后恢复用户所选的方向，并按该方向重算土层波速（同主窗口的 changeDirection）
        /// </summary>
        private void keepDirection(Action draw)
        {
            int dir = _controller.CurDirection;
            // The finally block makes the restore and the recalculation run even when draw throws,
            // so a failed export still leaves the controller in the user's direction.
            try
            {
                draw();
            }
            finally
            {
                _controller.CurDirection = dir;
                _controller.CalSoilsVelocity();
            }
        }

        private void exportImages(string basePath, EDrawType type)
        {
            try
            {
                // keepDirection finishes its restore before this catch runs; the shown text is the
                // localized prefix followed by the exception message.
                keepDirection(() => _report.ExportImages(basePath, type));
            }
            catch (Exception ex)
            {
                MessageBox.Show(_resources.GetString("MsgExportFailed") + ex.Message, Resources.String10, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 深度范围须在当前数据文件的测点深度内（版面文件可能来自其他数据文件）
        /// </summary>
        private void fitDepthRange()
        {
            // Only the start is bounded by both data limits; both end depths are compared only
            // with the start. Example: MinDepth 1, MaxDepth 30, stored start 0.5, wave-list end
            // 0.8 and histogram end 20 give start 1, wave-list end 30 and histogram end 20
            // unchanged.
            CReportOption option = _layoutArgs.Option;
            if (option.WaveListStartDepth < _controller.MinDepth || option.WaveListStartDepth > _controller.MaxDepth)
                option.WaveListStartDepth = _controller.MinDepth;
            if (option.WaveListEndDepth <= option.WaveListStartDepth)
                option.WaveListEndDepth = _controller.MaxDepth;
            if (option.HistogramEndDepth <= option.WaveListStartDepth)
                option.HistogramEndDepth = _controller.MaxDepth;
        }

        #region 版面与控件
        /// <summary>
        /// 像素/毫米（纸宽为 A4 的 210mm）
        /// </summary>
        private float pixelPerMm()
        {
            // The enum is cast to int and then to float, so its numeric value is the divisor.
            // Example: with the 210 mm width, a paper width of 840 pixels gives 4 pixels per mm,
            // so a 100-pixel margin is shown as 25 mm.
            return _layoutArgs.PaperWidth / (float)(int)EA4Paper.Width;
        }

        private void loadLayout()
        {
            CReportLayoutArgs args = _layoutArgs;
            float ppmm = pixelPerMm();
            // Margins are stored in pixels and shown as whole millimetres; readMargin compares the
            // typed text against this same rounded value.
            txtMarginLeft.Text = Math.Round(args.MarginLeft / ppmm).ToString();
            txtMarginRight.Text = Math.Round(args.MarginRight / ppmm).ToString();
            txtMarginTop.Text = Math.Round(args.MarginTop / ppmm).ToString();
            txtMarginBottom.Text = Math.Round(args.MarginBottom / ppmm).ToString();
            txtTitle.Text = args.Title.Text;
            txtTitleSize.Text = args.Title.Size.ToString();
            txtBodySize.Text = args.Layout.BodySize.ToString();
            // Only the exact string 彩色 selects index 0; any other stored value shows index 1.
            cbPrinterType.SelectedIndex = args.Option.PrinterType == "彩色" ? 0 : 1;

            chkHeader.Checked = args.Header.Show;
            txtHeader.Text = args.Header.Text;
            // Enum values are used directly as item indexes, so this relies on ETextAlign's order
            // matching the combo items.
            cbHeaderAlign.SelectedIndex = (int)args.Header.Align;
            txtHeaderSize.Text = args.Header.Size.ToString();
            chkFooter.Checked = args.Footer.Show;
            txtFooter.Text = args.Footer.Text;
            cbFooterAlign.SelectedIndex = (int)args.Footer.Align;
            txtFooterSize.Text = args.Footer.Size.ToString();
            chkPageNum.Checked = args.PageNum.Show;
            // Clamped to 0..3 so that an out-of-range style read from the file does not set an
            // invalid index.
            cbPageNumStyle.SelectedIndex = Math.Min(Math.Max(args.PageNum.Style, 0), 3);
            cbPageNumAlign.SelectedIndex = (int)args.PageNum.Align;
            txtStartPage.Text = args.PageNum.Startpage.ToString();

            txtStartDepth.Text = args.Option.WaveListStartDepth.ToString();
            txtWaveListEndDepth.Text = args.Option.WaveListEndDepth.ToString();
            txtHistogramEndDepth.Text = args.Option.HistogramEndDepth.ToString();
            // Only a stored 2 maps to the second item; applyLayout writes index + 1, so any other
            // stored count is saved back as 1.
            cbWaveListCols.SelectedIndex = args.Option.WaveListCols == 2 ? 1 : 0;

            chkVHistogram.Checked = args.DataVHistogram.Show;
            chkSWave.Checked = args.DataVHistogram.ShowSWave;
            chkPWave.Checked = args.DataVHistogram.ShowPWave;
            chkSoilVelocity.Checked = args.DataVHistogram.ShowSoilVelocity;
            chkPointTime.Checked = args.DataVHistogram.ShowPointTime;
            chkPointVelocity.Checked = args.DataVHistogram.ShowPointVelocity;
            chkBottomDepth.Checked = args.CustomOption.ShowBottomDepth;
            chkSoilName.Checked = args.CustomOption.ShowSoilName;
            chkSoilDesp.Checked = args.CustomOption.ShowSoilDesp;
            chkSymbol.Checked = args.CustomOption.ShowVHistogram;
            chkCTime.Checked = args.CustomOption.ShowCTime;

            chkWaveList.Checked = args.DataWaveList.Show;
            chkSWaveX.Checked = args.DataWaveList.ShowSWaveX;
            chkSWaveY.Checked = args.DataWaveList.ShowSWaveY;
            chkPWaveZ.Checked = args.DataWaveList.ShowPWaveZ;

            chkSummary.Checked = args.DataSummary.Show;
            chkPVelocity.Checked = args.DataSummary.ShowPVelocity;
            chkPd.Checked = args.DataSummary.ShowPd;
            chkEd.Checked = args.DataSummary.ShowEd;
            chkGd.Checked = args.DataSummary.ShowGd;
            chkSrcTable.Checked = args.DataSrcTable.show;
            chkSTime.Checked = args.DataSummary.ShowSTime;
            chkSmTime.Checked = args.DataSummary.ShowSmTime;
            chkSVelocity.Checked = args.DataSummary.ShowSVelocity;
            chkPTime.Checked = args.DataSummary.ShowPTime;
            chkPmTime.Checked = args.DataSummary.ShowPmTime;
        }

        /// <summary>
        /// 控件值写回版面；无法解析的数字保持原值。页边距或字号改变时重算正文区
        /// </summary>
        private void applyLayout()
        {
            CReportLayoutArgs args = _layoutArgs;
            float ppmm = pixelPerMm();
            // Margins are read first because the layout rebuilt below subtracts them from the
            // paper size.
            args.MarginLeft = readMargin(txtMarginLeft, args.MarginLeft, ppmm);
            args.MarginRight = readMargin(txtMarginRight, args.MarginRight, ppmm);
            args.MarginTop = readMargin(txtMarginTop, args.MarginTop, ppmm);
            args.MarginBottom = readMargin(txtMarginBottom, args.MarginBottom, ppmm);
            args.Title.Text = txtTitle.Text;
            // The title size has to be updated before the layout is rebuilt, because the rebuild
            // reads args.Title.Size.
            args.Title.Size = readInt(txtTitleSize, args.Title.Size);
            int bodySize = readInt(txtBodySize, args.Layout.BodySize);
            // The layout is replaced on every call, not only when values change: the body area is
            // the paper size minus the current margins, with the title and body font sizes and
            // ReportRows. Example: a width of 840 px with margins of 100 and 80 gives a body width
            // of 660 px.
            args.Layout = new CSWTReportLayout(args.PaperWidth - args.MarginLeft - args.MarginRight,
                args.PaperHeight - args.MarginTop - args.MarginBottom, args.Title.Size, bodySize, ReportRows);
            // Writes back the same two strings that loadLayout tests, with index 0 meaning 彩色.
            args.Option.PrinterType = cbPrinterType.SelectedIndex == 0 ? "彩色" : "黑白";

            args.Header.Show = chkHeader.Checked;
            args.Header.Text = txtHeader.Text;
            args.Header.Align = (ETextAlign)cbHeaderAlign.SelectedIndex;
            args.Header.Size = readInt(txtHeaderSize, args.Header.Size);
            args.Footer.Show = chkFooter.Checked;
            args.Footer.Text = txtFooter.Text;
            args.Footer.Align = (ETextAlign)cbFooterAlign.SelectedIndex;
            args.Footer.Size = readInt(txtFooterSize, args.Footer.Size);
            args.PageNum.Show = chkPageNum.Checked;
            // The style is taken straight from the combo index with no clamp; loadLayout clamps it
            // only when reading.
            args.PageNum.Style = cbPageNumStyle.SelectedIndex;
            args.PageNum.Align = (ETextAlign)cbPageNumAlign.SelectedIndex;
            args.PageNum.Startpage = readInt(txtStartPage, args.PageNum.Startpage);

            // Depths accept any number that parses; fitDepthRange then pulls them back into the
            // data range. Corrected values are not written back to the text boxes.
            args.Option.WaveListStartDepth = readFloat(txtStartDepth, args.Option.WaveListStartDepth);
            args.Option.WaveListEndDepth = readFloat(txtWaveListEndDepth, args.Option.WaveListEndDepth);
            args.Option.HistogramEndDepth = readFloat(txtHistogramEndDepth, args.Option.HistogramEndDepth);
            args.Option.WaveListCols = cbWaveListCols.SelectedIndex + 1;
            fitDepthRange();

            args.DataVHistogram.Show = chkVHistogram.Checked;
            args.DataVHistogram.ShowSWave = chkSWave.Checked;
            args.DataVHistogram.ShowPWave = chkPWave.Checked;
            args.DataVHistogram.ShowSoilVelocity = chkSoilVelocity.Checked;
            args.DataVHistogram.ShowPointTime = chkPointTime.Checked;
            args.DataVHistogram.ShowPointVelocity = chkPointVelocity.Checked;
            args.CustomOption.ShowBottomDepth = chkBottomDepth.Checked;
            args.CustomOption.ShowSoilName = chkSoilName.Checked;
            args.CustomOption.ShowSoilDesp = chkSoilDesp.Checked;
            args.CustomOption.ShowVHistogram = chkSymbol.Checked;
            args.CustomOption.ShowCTime = chkCTime.Checked;

            args.DataWaveList.Show = chkWaveList.Checked;
            args.DataWaveList.ShowSWaveX = chkSWaveX.Checked;
            args.DataWaveList.ShowSWaveY = chkSWaveY.Checked;
            args.DataWaveList.ShowPWaveZ = chkPWaveZ.Checked;

            args.DataSummary.Show = chkSummary.Checked;
            args.DataSummary.ShowPVelocity = chkPVelocity.Checked;
            args.DataSummary.ShowPd = chkPd.Checked;
            args.DataSummary.ShowEd = chkEd.Checked;
            args.DataSummary.ShowGd = chkGd.Checked;
            args.DataSrcTable.show = chkSrcTable.Checked;
            args.DataSummary.ShowSTime = chkSTime.Checked;
            args.DataSummary.ShowSmTime = chkSmTime.Checked;
            args.DataSummary.ShowSVelocity = chkSVelocity.Checked;
            args.DataSummary.ShowPTime = chkPTime.Checked;
            args.DataSummary.ShowPmTime = chkPmTime.Checked;
        }

        /// <summary>
        /// Text equal to the displayed rounded value keeps the stored pixels, so opening and
        /// confirming the dialog does not make margins drift. Example at 3.78 px/mm: 95 px shows as
        /// 25. An unchanged 25 keeps 95 instead of becoming 94 (25 × 3.78 = 94.5, which
        /// Convert.ToInt32 rounds to even), and typing 30 gives 113. Text that does not parse also
        /// keeps the stored value.
        /// </summary>
        private int readMargin(TextBox tb, int pixels, float ppmm)
        {
            float mm;
            //未改动的页边距保持原像素值（毫米取整显示）
            if (float.TryParse(tb.Text, out mm) && mm != (float)Math.Round(pixels / ppmm))
                return Convert.ToInt32(mm * ppmm);
            return pixels;
        }

        private int readInt(TextBox tb, int value)
        {
            int v;
            // Zero, negative and unparsable entries keep the previous value, so a size or start
            // page of 0 or below is never taken from a text box.
            if (int.TryParse(tb.Text, out v) && v > 0)
                return v;
            return value;
        }

        private float readFloat(TextBox tb, float value)
        {
            float v;
            // There is no range check here; applyLayout bounds the depths afterwards with
            // fitDepthRange.
            if (float.TryParse(tb.Text, out v))
                return v;
            return value;
        }
        #endregion

        #region 按钮
        /// <summary>
        /// Preview and print use the edited layout without saving it to the file.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            applyLayout();
            PrintFunc(false);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            applyLayout();
            PrintFunc(true);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If the save fails, the dialog stays open, but the edited values remain in
            // _layoutArgs.
            applyLayout();
            if (!CSWTReport.SaveReportLayout(_layoutArgs, _layoutPath))
            {
                MessageBox.Show(_resources.GetString("MsgSaveFailed"), Resources.String10, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion
    }
}
