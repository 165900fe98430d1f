/*
 * Builds a report from the controller's data for printing and preview through
 * System.Drawing.Printing, and writes report parts into a Word document with the Xceed DocX
 * library. Each constructor reads the screen DPI and creates the print document, dialogs and paper
 * size. The second constructor also converts millimetre sizes into pixel layout values and builds
 * the layout from them. The Append methods store title, header, footer and page number settings in
 * LayoutArgs, which Output and the DocX helpers read later. The DocX helpers add bordered info
 * tables whose merged rows hold nested tables of values chosen by sequence codes, plus margins,
 * header, footer, title and section breaks. createEmfPath picks an unused file name in the temp
 * folder for metafile images.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;

using Xceed.Words.NET;
using Xceed.Document.NET;

using WelsaRia.Properties;
using System.Linq;

namespace WelsaRia
{
    public partial class CSWTReport
    {
        private double rectStartX = 5;
        private double rectStartY = 5;
        private double rectStartZ = 5;
        private double height = 600;
        private double width = 450;
        public float _mmPerInch = 25.4f; //1英寸=25.4毫米
        public float _pointsPerInch = 72f;  //1英寸=72点
        public float _mmPerPoint = 0.352778f; //1点=0.352778毫米
        public float _pointsPerMm = 2.83465f; //1毫米=2.83465点
        public float _pixelsPerInch = 96f; //1英寸=96像素
        public float _mmPerPixel = 0.2645f; //1像素=0.2645毫米
        public float _pixelsPerPoint = 1.33333f; //字号转点阵
        public float _pointsPerPixel = 0.75f; //点阵转磅

        /// <summary>
        /// Preview zoom factor that Output gives to the PrintPreviewControl each time it opens the
        /// preview; 1 is full size.
        /// </summary>
        double _zoom = 1f;
        float _adjust = 0.95f;//微调系数为了模拟每行的宽度加大1%，以计算浮点数误差造成的数据表超出页边距
        int _zoomRatio = 1;

        /// <summary>
        /// ctrl must be a CSWTController, because a non-null object of any other type makes the
        /// cast throw. LayoutArgs and the controller are stored before the print objects are
        /// created, so the page handler can read them.
        /// </summary>
        public CSWTReport(CReportLayoutArgs args, object ctrl)
        {
            LayoutArgs = args;
            _controller = (CSWTController)ctrl;
            _dataSeq = new List<int>();

            // Stores the screen's vertical DPI in _dpi for later layout work.
            getDpi();

            // Each report instance owns its own print document and dialogs.
            _printDoc = new PrintDocument();
            _printPrevDlg = new PrintPreviewDialog();
            _printDlg = new PrintDialog();
            _pageSetDlg = new PageSetupDialog();
            _pageSetting = new PageSettings();
            // PaperSize takes its width and height in hundredths of an inch, so the layout values
            // are read in those units here.
            PaperSize paperSize = new PaperSize("PaperA4", LayoutArgs.PaperWidth, LayoutArgs.PaperHeight);
            // The custom size above is also tagged as A4, so printers that match paper by kind
            // still pick A4.
            // 先设 RawKind 再赋给页面设置：Mono 在没有打印机时读取 PageSettings.PaperSize 会抛出异常
            paperSize.RawKind = (int)PaperKind.A4;
            _printDoc.DefaultPageSettings.PaperSize = paperSize;
            // Every page that is printed or previewed is drawn by PrintDocument_PrintPage.
            _printDoc.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);
            // The preview shares this PrintDocument, so preview and print are drawn by the same
            // handler.
            _printPrevDlg.Document = _printDoc;
            //添加鼠标滚轮的缩放事件
            _printPrevDlg.PrintPreviewControl.DoubleClick += new EventHandler(PrintPrewDialog_Zoom);
            _printPrevDlg.PrintPreviewControl.MouseWheel += new MouseEventHandler(PrintPreviewControl_MouseWheel);
        }

        /// <summary>
        /// width, height and the margins are in millimetres, as the conversions below show.
        /// titleSize, bodySize and rows go unchanged to CSWTReportLayout. This constructor stores
        /// no controller and attaches no zoom handlers.
        /// </summary>
        public CSWTReport(int width, int height, int mLeft, int mRight, int mTop, int mBottom, int titleSize, int bodySize, int rows)
        {
            LayoutArgs = new CReportLayoutArgs();

            // Must run before the conversions below, because their factor comes from _dpi.
            getDpi();
            
            // Multiplies by dpi/25.4, so a length is scaled by pixels per millimetre. At 96 dpi
            // this is 96*10/254, about 3.78, and a width of 210 becomes 794.
            float mmPerPixel = _dpi * 10 / 254;
            // Convert.ToInt32 rounds to the nearest integer and sends halves to the even one. At
            // 96 dpi, a width of 297 gives 1122.52, which rounds to 1123.
            LayoutArgs.PaperWidth = Convert.ToInt32(width * mmPerPixel);
            LayoutArgs.PaperHeight = Convert.ToInt32(height * mmPerPixel);
            LayoutArgs.MarginLeft = Convert.ToInt32(mLeft * mmPerPixel);
            LayoutArgs.MarginRight = Convert.ToInt32(mRight * mmPerPixel);
            LayoutArgs.MarginTop = Convert.ToInt32(mTop * mmPerPixel);
            LayoutArgs.MarginBottom = Convert.ToInt32(mBottom * mmPerPixel);

            _printDoc = new PrintDocument();
            _printPrevDlg = new PrintPreviewDialog();
            _printDlg = new PrintDialog();
            _pageSetDlg = new PageSetupDialog();
            _pageSetting = new PageSettings();
            // PaperSize takes hundredths of an inch, so the paper is given from the millimetres
            // (210 mm is 827), not from the pixel values above.
            _printDoc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", Convert.ToInt32(width * 100 / 25.4f), Convert.ToInt32(height * 100 / 25.4f));
            _printDoc.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);
            _printPrevDlg.Document = _printDoc;

            // The printable area is the paper minus both margins on each axis. This area is what
            // CSWTReportLayout is built from.
            int layoutWidth = LayoutArgs.PaperWidth - LayoutArgs.MarginLeft - LayoutArgs.MarginRight;
            int layoutHeight = LayoutArgs.PaperHeight - LayoutArgs.MarginTop - LayoutArgs.MarginBottom;
            // At 96 dpi, 210 by 297 mm paper with 25 mm margins gives 94 per margin, so the layout
            // is 794-94-94 = 606 wide and 1123-94-94 = 935 high.
            LayoutArgs.Layout = new CSWTReportLayout(layoutWidth, layoutHeight, titleSize, bodySize, rows);
        }

        /// <summary>
        /// Each Append method replaces the earlier setting in LayoutArgs, so only the last call
        /// counts. The settings take effect only when the report is later drawn or written.
        /// </summary>
        public void AppendReportTitle(string text, int size)
        {
            LayoutArgs.Title = new CReportTitle(text, size);
        }

        /// <summary>
        /// insertHeaderFooter reads Text, Size and Show from this header and puts the text in the
        /// odd-page header.
        /// </summary>
        public void AppendReportHeader(string text, ETextAlign align, int size, bool show)
        {
            LayoutArgs.Header = new CReportHeaderBottom(text, align, size, show);
        }

        /// <summary>
        /// Stored the same way as the header; insertHeaderFooter puts its text in the odd-page
        /// footer when Show is true.
        /// </summary>
        public void AppendReportFooter(string text, ETextAlign align, int size, bool show)
        {
            LayoutArgs.Footer = new CReportHeaderBottom(text, align, size, show);
        }

        /// <summary>
        /// style picks the number format in insertHeaderFooter: 0 is the bare number, 1 puts dashes
        /// around it, 2 puts resource text around it, and 3 does the same and adds the total page
        /// count.
        /// </summary>
        public void AppendReportPageNum(ETextAlign align, int style, int startpage, bool show)
        {
            LayoutArgs.PageNum = new CReportPageNum(align, style, startpage, show);
        }

        /// <summary>
        /// 报表输出
        /// </summary>
        /// <param name="print">true:打印输出；false:预览输出</param>
        public void Output(bool print)
        {
            // The page count is worked out again on every call, before any dialog is shown.
            calPageCount();
            // With no pages there is nothing to print or preview, so neither dialog is shown.
            if (_pageCount == 0)
                return;

            try
            {
                if (print == true)
                {
                    // The dialog is bound to this document each time, so the printer chosen there
                    // applies to _printDoc. Print runs only on OK, so Cancel prints nothing.
                    _printDlg.Document = _printDoc;
                    if (_printDlg.ShowDialog() == DialogResult.OK)
                        _printDoc.Print();
                }
                else
                {
                    //为了能全屏显示PrintPrev的form
                    Form prevDlg = _printPrevDlg;
                    prevDlg.WindowState = FormWindowState.Maximized;
                    prevDlg.MinimizeBox = true;
                    // Zoom is set from _zoom before every showing, so the preview opens at the
                    // stored factor.
                    _printPrevDlg.PrintPreviewControl.Zoom = _zoom;
                    _printPrevDlg.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised inside the try, from the dialogs or from printing, are shown
                // in an error box with their message instead of being rethrown.
                MessageBox.Show(Resources.String65 + ex.Message, Resources.String34, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void getDpi()
        {
            // A throwaway Panel supplies a window handle, so the screen DPI can be read without an
            // existing form. Only the vertical DPI is kept.
            using (Panel pan = new Panel())
            {
                Graphics g = Graphics.FromHwnd(pan.Handle);
                _dpi = g.DpiY;
                // The Graphics object is released before the using block disposes the panel that
                // owns the handle.
                g.Dispose();
            }
        }

        #region  ///.doc报表模式

        /// <summary>
        /// Appends a 5 by 4 bordered table to the document. The first three rows hold label and
        /// value pairs: PrjName, TestTime, TestCompany, Tester, HoleNum and a fixed device string.
        /// The second-to-last row is merged and holds a table with a header row and one row per
        /// soil entry. The last row is merged and holds a one-row, three-column table of depth,
        /// LandType and Vse.
        /// </summary>
        private void insertSummary_Do3(DocX document)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;

            //总的行列数
            int rows = 5;
            int cols = 4;

            //创建一张表格
            Xceed.Document.NET.Border border1 = new Xceed.Document.NET.Border(Xceed.Document.NET.BorderStyle.Tcbs_single, BorderSize.two, 0, Color.Black);
            // InsertTable adds the table at the end of the document, so report parts appear in the
            // order the helpers are called.
            Xceed.Document.NET.Table SummaryTable = document.InsertTable(rows, cols);
            SummaryTable.SetBorder(TableBorderType.InsideH, border1);
            SummaryTable.SetBorder(TableBorderType.InsideV, border1);
            SummaryTable.SetBorder(TableBorderType.Top, border1);
            SummaryTable.SetBorder(TableBorderType.Bottom, border1);
            SummaryTable.SetBorder(TableBorderType.Left, border1);
            SummaryTable.SetBorder(TableBorderType.Right, border1);
            //设置表格内边距
            SummaryTable.SetTableCellMargin(TableCellMarginType.left, 2);
            SummaryTable.SetTableCellMargin(TableCellMarginType.right, 2);

            //计算页面可用高度和宽度
            double pageWidth = document.PageWidth - document.MarginLeft - document.MarginRight;

            //每行的行高
            double rowHeight = layout.BodySize * 2 * _pixelsPerPoint;

            //设置前五行格式
            for (int i = 0; i < rows; i++)
            {
                // Every cell is centred vertically, including the cells of the two rows that are
                // merged below.
                SummaryTable.Rows[i].Height = rowHeight;
                for (int k = 0; k < cols; k++)
                    SummaryTable.Rows[i].Cells[k].VerticalAlignment = VerticalAlignment.Center;
            }

            //获取表格中文字字体
            string fontName = "宋体";

            //第一行
            int rowIndex = 0;
            // Font and FontSize act on the text just appended, so Append must come before them in
            // each cell.
            Paragraph projectLabel = SummaryTable.Rows[rowIndex].Cells[0].Paragraphs[0];
            projectLabel.Append(Resources.String91);
            projectLabel.Font(fontName);
            projectLabel.FontSize(layout.BodySize);
            Paragraph projectValue = SummaryTable.Rows[rowIndex].Cells[1].Paragraphs[0];
            projectValue.Append(_controller.SwtData.Config.JobInfo.PrjName);
            projectValue.Font(fontName);
            projectValue.FontSize(layout.BodySize);
            Paragraph dateLabel = SummaryTable.Rows[rowIndex].Cells[2].Paragraphs[0];
            dateLabel.Append(Resources.String92);
            dateLabel.Font(fontName);
            dateLabel.FontSize(layout.BodySize);
            Paragraph dateValue = SummaryTable.Rows[rowIndex].Cells[3].Paragraphs[0];
            dateValue.Append(_controller.SwtData.Config.JobInfo.TestTime);
            dateValue.Font(fontName);
            dateValue.FontSize(layout.BodySize);

            //第二行
            rowIndex++;
            Paragraph companyLabel = SummaryTable.Rows[rowIndex].Cells[0].Paragraphs[0];
            companyLabel.Append(Resources.String93);
            companyLabel.Font(fontName);
            companyLabel.FontSize(layout.BodySize);
            Paragraph companyValue = SummaryTable.Rows[rowIndex].Cells[1].Paragraphs[0];
            companyValue.Append(_controller.SwtData.Config.JobInfo.TestCompany);
            companyValue.Font(fontName);
            companyValue.FontSize(layout.BodySize);
            Paragraph testerLabel = SummaryTable.Rows[rowIndex].Cells[2].Paragraphs[0];
            testerLabel.Append(Resources.String94);
            testerLabel.Font(fontName);
            testerLabel.FontSize(layout.BodySize);
            Paragraph testerValue = SummaryTable.Rows[rowIndex].Cells[3].Paragraphs[0];
            testerValue.Append(_controller.SwtData.Config.JobInfo.Tester);
            testerValue.Font(fontName);
            testerValue.FontSize(layout.BodySize);

            //第三行
            rowIndex++;
            Paragraph holeLabel = SummaryTable.Rows[rowIndex].Cells[0].Paragraphs[0];
            holeLabel.Append(Resources.String95);
            holeLabel.Font(fontName);
            holeLabel.FontSize(layout.BodySize);
            Paragraph holeValue = SummaryTable.Rows[rowIndex].Cells[1].Paragraphs[0];
            holeValue.Append(_controller.SwtData.Config.HoleInfo.HoleNum);
            holeValue.Font(fontName);
            holeValue.FontSize(layout.BodySize);
            Paragraph deviceLabel = SummaryTable.Rows[rowIndex].Cells[2].Paragraphs[0];
            deviceLabel.Append(Resources.String96);
            deviceLabel.Font(fontName);
            deviceLabel.FontSize(layout.BodySize);
            Paragraph deviceValue = SummaryTable.Rows[rowIndex].Cells[3].Paragraphs[0];
            // The device value is a fixed literal, not read from the data.
            deviceValue.Append("QUADANOR");
            deviceValue.Font(fontName);
            deviceValue.FontSize(layout.BodySize);

            //合并最后一行
            SummaryTable.Rows[rows - 1].MergeCells(0, cols - 1);
            // The merged cell keeps one paragraph from each original cell. Three removals at index
            // 1 leave only the first, so the count must match cols - 1.
            SummaryTable.Rows[rows - 1].Cells[0].RemoveParagraphAt(1);
            SummaryTable.Rows[rows - 1].Cells[0].RemoveParagraphAt(1);
            SummaryTable.Rows[rows - 1].Cells[0].RemoveParagraphAt(1);
            // The merged last row is given rowHeight again, to match the one-row table nested in
            // it.
            SummaryTable.Rows[rows - 1].Height = rowHeight;

            //在最后一行（合并后的单元格）中插入小表

            //创建一张小表格
            Xceed.Document.NET.Table SummaryTable_mini = SummaryTable.Rows[rows - 1].Cells[0].Paragraphs[0].InsertTableBeforeSelf(1, 3);
            SummaryTable_mini.SetBorder(TableBorderType.InsideH, border1); //给小表画框
            SummaryTable_mini.SetBorder(TableBorderType.InsideV, border1);
            //设置表格内边距
            SummaryTable_mini.SetTableCellMargin(TableCellMarginType.bottom, 0);
            SummaryTable_mini.SetTableCellMargin(TableCellMarginType.top, 0);
            SummaryTable_mini.SetTableCellMargin(TableCellMarginType.left, 0);
            SummaryTable_mini.SetTableCellMargin(TableCellMarginType.right, 0);
            //设定小表宽度和高度
            double miniColumnWidth = pageWidth / 3 * 20;
            for (int i = 0; i < 3; i++)
                SummaryTable_mini.SetColumnWidth(i, miniColumnWidth, true);
            // A single-row loop, so j only takes the value 0.
            for (int j = 0; j < 1; j++)
            {
                SummaryTable_mini.Rows[j].Height = rowHeight;
                for (int k = 0; k < 3; k++)
                    SummaryTable_mini.Rows[j].Cells[k].VerticalAlignment = VerticalAlignment.Center;
            }

            //设定小表文字格式
            Paragraph depthItem = SummaryTable_mini.Rows[0].Cells[0].Paragraphs[0];
            // Depth is shown with two decimals, so 12.5 appears as 12.50.
            depthItem.Append(Resources.String112 + _controller.SwtData.Soils.SeDepth.ToString("f2"));
            depthItem.Font(fontName);
            depthItem.FontSize(layout.BodySize);
            depthItem.Alignment = Alignment.center;
            Paragraph siteClassItem = SummaryTable_mini.Rows[0].Cells[1].Paragraphs[0];
            siteClassItem.Append(Resources.String113 + _controller.SwtData.Soils.LandType);
            siteClassItem.Font(fontName);
            siteClassItem.FontSize(layout.BodySize);
            siteClassItem.Alignment = Alignment.center;
            Paragraph vseItem = SummaryTable_mini.Rows[0].Cells[2].Paragraphs[0];
            // SeSpeed is also shown with two decimals after the fixed Vse= prefix.
            vseItem.Append("Vse=" + _controller.SwtData.Soils.SeSpeed.ToString("F2"));
            vseItem.Font(fontName);
            vseItem.FontSize(layout.BodySize);
            vseItem.Alignment = Alignment.center;

            //倒数第二行（为最初填充数据）
            int rowIndex2 = rows - 2;
            SummaryTable.Rows[rowIndex2].MergeCells(0, cols - 1);
            SummaryTable.Rows[rowIndex2].Cells[0].RemoveParagraphAt(1);
            SummaryTable.Rows[rowIndex2].Cells[0].RemoveParagraphAt(1);
            SummaryTable.Rows[rowIndex2].Cells[0].RemoveParagraphAt(1);

            //将倒数第二行的行高调整达到最大
            int rowCountWillAdd = _controller.SoilCount + 1;
            // The height covers the header plus one row per soil entry: 4 entries give
            // 5*rowHeight.
            SummaryTable.Rows[rowIndex2].Height = rowCountWillAdd * rowHeight;
            //在该行插入表格

            //表格的行列数
            int rows2 = _controller.SoilCount + 1;
            // The order of these codes sets the column order. Each code is passed to GetSeqName
            // for the header and to GetCSWTDataValue for the values. The first five codes are
            // always present; the rest depend on the summary switches.
            List<int> seqColumns = new List<int>();
            seqColumns.Add(0);
            seqColumns.Add(31); 
            seqColumns.Add(32); 
            seqColumns.Add(33);
            seqColumns.Add(111); 
            if(LayoutArgs.DataSummary.ShowPVelocity)
                seqColumns.Add(121);
            if (LayoutArgs.DataSummary.ShowPd)
                seqColumns.Add(34);
            if (LayoutArgs.DataSummary.ShowEd)
                seqColumns.Add(35);
            if (LayoutArgs.DataSummary.ShowGd)
                seqColumns.Add(36);

            // cols2 is 5 when every switch is off and 9 when every switch is on.
            int cols2 = seqColumns.Count;

            //创建一张表格
            Xceed.Document.NET.Table SummaryTable2 = SummaryTable.Rows[rowIndex2].Cells[0].Paragraphs[0].InsertTableBeforeSelf(rows2, cols2);
            Xceed.Document.NET.Border border2 = new Xceed.Document.NET.Border(Xceed.Document.NET.BorderStyle.Tcbs_single, BorderSize.two, 0, Color.Black);
            SummaryTable2.SetBorder(TableBorderType.InsideH, border2);
            SummaryTable2.SetBorder(TableBorderType.InsideV, border2);
            //设置表格内边距
            SummaryTable2.SetTableCellMargin(TableCellMarginType.bottom, 0);
            SummaryTable2.SetTableCellMargin(TableCellMarginType.top, 0);
            SummaryTable2.SetTableCellMargin(TableCellMarginType.left, 0);
            SummaryTable2.SetTableCellMargin(TableCellMarginType.right, 0);

            //自适应列宽
            double widthOfCols = pageWidth / cols2 * 20;
            for (int m = 0; m < cols2; m++)
                SummaryTable2.SetColumnWidth(m, widthOfCols, true);

            //因为没有合并，添加表格的行宽
            for (int m = 0; m < rows2; m++)
            {
                SummaryTable2.Rows[m].Height = rowHeight;
                for (int k = 0; k < cols2; k++)
                    SummaryTable2.Rows[m].Cells[k].VerticalAlignment = VerticalAlignment.Center;
            }

            //设定表格的数据表头
            for (int j = 0; j < cols2; j++)
            {
                // Row 0 holds the header text that GetSeqName gives for each code, in the column
                // order of seqColumns.
                string seqName = GetSeqName(seqColumns[j]);
                Paragraph paraph_2_0 = SummaryTable2.Rows[0].Cells[j].Paragraphs[0];
                paraph_2_0.Append(seqName);
                paraph_2_0.Font(fontName);
                paraph_2_0.FontSize(layout.BodySize);
                paraph_2_0.Alignment = Alignment.center;
            }

            //设定表格的数据值
            CSWTData swtData = _controller.SwtData;
            // Row 0 holds the headers, so data row m reads soil index m - 1.
            for (int m = 1; m < rows2; m++)
            {
                for (int j = 0; j < cols2; j++)
                {
                    // GetCSWTDataValue gives the text for one code at one soil index; the text is
                    // then appended and formatted like the header.
                    string digitValue = GetCSWTDataValue(swtData, seqColumns[j], m - 1);
                    Paragraph paraph_2_1 = SummaryTable2.Rows[m].Cells[j].Paragraphs[0];
                    paraph_2_1.Append(digitValue);
                    paraph_2_1.Font(fontName);
                    paraph_2_1.FontSize(layout.BodySize);
                    paraph_2_1.Alignment = Alignment.center;
                }
            }
        }

        /// <summary>
        /// Appends a 4 by 4 bordered table with the same three info rows as insertSummary_Do3, then
        /// merges the last row. A table of per-point values is nested in that merged row, laid out
        /// as two side-by-side blocks of the same columns.
        /// </summary>
        private void insertSourceData_Do3(DocX document)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;

            //总的行列数
            int rows = 4;
            int cols = 4;
            //创建一张表格
            Xceed.Document.NET.Border border1 = new Xceed.Document.NET.Border(Xceed.Document.NET.BorderStyle.Tcbs_single, BorderSize.two, 0, Color.Black);
            Xceed.Document.NET.Table SummaryTable = document.InsertTable(rows, cols);
            SummaryTable.SetBorder(TableBorderType.InsideH, border1);
            SummaryTable.SetBorder(TableBorderType.InsideV, border1);
            SummaryTable.SetBorder(TableBorderType.Top, border1);
            SummaryTable.SetBorder(TableBorderType.Bottom, border1);
            SummaryTable.SetBorder(TableBorderType.Left, border1);
            SummaryTable.SetBorder(TableBorderType.Right, border1);
            //设置内边距
            SummaryTable.SetTableCellMargin(TableCellMarginType.left, 2);
            SummaryTable.SetTableCellMargin(TableCellMarginType.right, 2);

            //计算页面可用高度和宽度
            double pageWidth = document.PageWidth - document.MarginLeft - document.MarginRight;

            //每行的行高
            double rowHeight = layout.BodySize * 2 * _pixelsPerPoint;

            //设置各行的行高和对齐格式
            for (int i = 0; i < rows; i++)
            {
                SummaryTable.Rows[i].Height = rowHeight;
                for (int k = 0; k < cols; k++)
                    SummaryTable.Rows[i].Cells[k].VerticalAlignment = VerticalAlignment.Center;
            }

            //获取中文字体
            string fontName = "宋体";
            //第一行
            int rowIndex = 0;
            Paragraph projectLabel = SummaryTable.Rows[rowIndex].Cells[0].Paragraphs[0];
            projectLabel.Append(Resources.String91);
            projectLabel.Font(fontName);
            projectLabel.FontSize(layout.BodySize);
            Paragraph projectValue = SummaryTable.Rows[rowIndex].Cells[1].Paragraphs[0];
            projectValue.Append(_controller.SwtData.Config.JobInfo.PrjName);
            projectValue.Font(fontName);
            projectValue.FontSize(layout.BodySize);
            Paragraph dateLabel = SummaryTable.Rows[rowIndex].Cells[2].Paragraphs[0];
            dateLabel.Append(Resources.String92);
            dateLabel.Font(fontName);
            dateLabel.FontSize(layout.BodySize);
            Paragraph dateValue = SummaryTable.Rows[rowIndex].Cells[3].Paragraphs[0];
            dateValue.Append(_controller.SwtData.Config.JobInfo.TestTime);
            dateValue.Font(fontName);
            dateValue.FontSize(layout.BodySize);

            //第二行
            rowIndex++;
            Paragraph companyLabel = SummaryTable.Rows[rowIndex].Cells[0].Paragraphs[0];
            companyLabel.Append(Resources.String93);
            companyLabel.Font(fontName);
            companyLabel.FontSize(layout.BodySize);
            Paragraph companyValue = SummaryTable.Rows[rowIndex].Cells[1].Paragraphs[0];
            companyValue.Append(_controller.SwtData.Config.JobInfo.TestCompany);
            companyValue.Font(fontName);
            companyValue.FontSize(layout.BodySize);
            Paragraph testerLabel = SummaryTable.Rows[rowIndex].Cells[2].Paragraphs[0];
            testerLabel.Append(Resources.String94);
            testerLabel.Font(fontName);
            testerLabel.FontSize(layout.BodySize);
            Paragraph testerValue = SummaryTable.Rows[rowIndex].Cells[3].Paragraphs[0];
            testerValue.Append(_controller.SwtData.Config.JobInfo.Tester);
            testerValue.Font(fontName);
            testerValue.FontSize(layout.BodySize);

            //第三行
            rowIndex++;
            Paragraph holeLabel = SummaryTable.Rows[rowIndex].Cells[0].Paragraphs[0];
            holeLabel.Append(Resources.String95);
            holeLabel.Font(fontName);
            holeLabel.FontSize(layout.BodySize);
            Paragraph holeValue = SummaryTable.Rows[rowIndex].Cells[1].Paragraphs[0];
            holeValue.Append(_controller.SwtData.Config.HoleInfo.HoleNum);
            holeValue.Font(fontName);
            holeValue.FontSize(layout.BodySize);
            Paragraph deviceLabel = SummaryTable.Rows[rowIndex].Cells[2].Paragraphs[0];
            deviceLabel.Append(Resources.String96);
            deviceLabel.Font(fontName);
            deviceLabel.FontSize(layout.BodySize);
            Paragraph deviceValue = SummaryTable.Rows[rowIndex].Cells[3].Paragraphs[0];
            deviceValue.Append("QUADANOR");
            deviceValue.Font(fontName);
            deviceValue.FontSize(layout.BodySize);

            //合并最后一行
            SummaryTable.Rows[rows - 1].MergeCells(0, cols - 1);
            // These three removals assume the four merged cells each left a paragraph, as above.
            SummaryTable.Rows[rows - 1].Cells[0].RemoveParagraphAt(1);
            SummaryTable.Rows[rows - 1].Cells[0].RemoveParagraphAt(1);
            SummaryTable.Rows[rows - 1].Cells[0].RemoveParagraphAt(1);


            //计算要插入的表格的行列数
            int rowStartList = 1; //要插入的表格的起始行
            // The data is laid out in two side-by-side blocks of the same columns. Because
            // blockCount is fixed at 2, the condition below is always taken.
            int blockCount = 2; //要插入的表格的起始列
            // Without the halving below, this would be one table row per point.
            int rows2 = _controller.PointsCount;
            if (blockCount == 2)
                rows2 = (_controller.PointsCount + 1) / 2;
            //将最后一行的行高调整达到最大
            SummaryTable.Rows[rows - 1].Height = (rows2 + 1) * rowHeight;
            List<int> seqColumns = new List<int>();
            //深度必然存在
            seqColumns.Add(21);

            if (LayoutArgs.DataSummary.ShowSTime)
                seqColumns.Add(22);
            if (LayoutArgs.DataSummary.ShowSmTime)
                seqColumns.Add(23);
            if (LayoutArgs.DataSummary.ShowSVelocity)
                seqColumns.Add(11);

            if (LayoutArgs.DataSummary.ShowPTime)
                seqColumns.Add(24);
            if (LayoutArgs.DataSummary.ShowPmTime)
                seqColumns.Add(25);
            if (LayoutArgs.DataSummary.ShowPVelocity)
                seqColumns.Add(12);

            //需要呈现的数据表的列数
            var colsOf1Row = seqColumns.Count;

            //设置要插入的表格的行列数
            rows2 = rows2 + rowStartList;
            // Each block repeats all selected columns. With 3 columns per block the table has 6
            // columns.
            int cols2 = seqColumns.Count * blockCount;

            //设定表格样式
            Xceed.Document.NET.Table SummaryTable2 = SummaryTable.Rows[rows - 1].Cells[0].Paragraphs[0].InsertTableBeforeSelf(rows2, cols2);
            Xceed.Document.NET.Border border2 = new Xceed.Document.NET.Border(Xceed.Document.NET.BorderStyle.Tcbs_single, BorderSize.two, 0, Color.Black);
            SummaryTable2.SetBorder(TableBorderType.InsideH, border2);
            SummaryTable2.SetBorder(TableBorderType.InsideV, border2);
            //设置小表的内边距
            SummaryTable2.SetTableCellMargin(TableCellMarginType.bottom, 0);
            SummaryTable2.SetTableCellMargin(TableCellMarginType.top, 0);
            SummaryTable2.SetTableCellMargin(TableCellMarginType.left, 0);
            SummaryTable2.SetTableCellMargin(TableCellMarginType.right, 0);

            //自适应列宽
            double widthOfCols = pageWidth / cols2 * 20;
            for (int i = 0; i < cols2; i++)
                SummaryTable2.SetColumnWidth(i, widthOfCols, true);

            //因为根本就没有合并，添加表格的行宽
            for (int i = 0; i < rows2; i++)
            {
                SummaryTable2.Rows[i].Height = rowHeight;
                for (int k = 0; k < cols2; k++)
                    SummaryTable2.Rows[i].Cells[k].VerticalAlignment = VerticalAlignment.Center;
            }

            //设定数据表头名称
            for (int i = 0; i < blockCount; i++)
            {
                // The same header names are written once for each block.
                for (int j = 0; j < colsOf1Row; j++)
                {
                    string seqName = GetSeqName(seqColumns[j]);
                    // Block i begins at column seqColumns.Count*i. With 3 columns per block, the
                    // second block's headers go in columns 3 to 5.
                    Paragraph paraph_2_0 = SummaryTable2.Rows[0].Cells[j + seqColumns.Count * i].Paragraphs[0];
                    paraph_2_0.Append(seqName);
                    paraph_2_0.Font(fontName);
                    paraph_2_0.FontSize(layout.BodySize);
                    paraph_2_0.Alignment = Alignment.center;
                }
            }

            //填充表格中的数据
            CSWTData swtData = _controller.SwtData;
            // The loop runs over point rows only; each table row is offset by rowStartList so the
            // header row is skipped.
            for (int i = 0; i < rows2 - rowStartList; i++)
            {
                for (int j = 0; j < blockCount; j++)
                {// 比如01 11 21，02 12 22......

                    // Table row i holds points 2i and 2i+1, so row 3 shows points 6 and 7.
                    var pointIndex = i * blockCount + j;
                    // With an odd point count the right half of the last row has no point, and it
                    // stays empty.
                    if (pointIndex >= _controller.PointsCount)
                    {
                        //说明后面的数据没有了，因此对应的行单元格不需要继续填充
                        break;
                    }

                    for (int k = 0; k < colsOf1Row; k++)
                    {
                        //得到数据字符串
                        string digitValue = GetCSWTDataValue(swtData, seqColumns[k], pointIndex);
                        //添加到表格
                        Paragraph paraph_2_1 = SummaryTable2.Rows[i + rowStartList].Cells[k + seqColumns.Count * j].Paragraphs[0];
                        paraph_2_1.Append(digitValue);
                        paraph_2_1.Font(fontName);
                        paraph_2_1.FontSize(layout.BodySize);
                        paraph_2_1.Alignment = Alignment.center;
                    }
                }
            }
        }

        /// <summary>
        /// 插入页眉、页脚及页码
        /// </summary>
        /// <param name="document"></param>
        private void insertHeaderFooter(DocX document)
        {
            // Margins are set first, then the header, footer and page number in that order. The
            // page number step checks for the footer that the footer step may already have
            // created.
            string fontName = "宋体";

            //设置整个文档的页边距
            setPageMargin(document);
            //添加页眉
            if (LayoutArgs.Header.Show)
            {
                // Only the odd-page header is filled; its first paragraph receives the text, font,
                // size and centring.
                document.AddHeaders();
                Paragraph paragraphHeader = document.Headers.Odd.Paragraphs[0];
                paragraphHeader.Append(LayoutArgs.Header.Text);
                paragraphHeader.Font(fontName);
                paragraphHeader.FontSize(LayoutArgs.Header.Size);
                paragraphHeader.Alignment = Alignment.center;
            }

            //添加页脚
            if (LayoutArgs.Footer.Show)
            {
                // Only the odd-page footer is filled, in the same way as the header.
                document.AddFooters();
                Paragraph paragraphFooter = document.Footers.Odd.Paragraphs[0];
                paragraphFooter.Append(LayoutArgs.Footer.Text);
                paragraphFooter.Font(fontName);
                paragraphFooter.FontSize(LayoutArgs.Footer.Size);
                paragraphFooter.Alignment = Alignment.center;
            }

            //添加页码
            if (LayoutArgs.PageNum.Show)
            {
                // The page number goes into the footer. A footer is created here only when one was
                // not already added above.
                if (document.Footers.Odd == null) document.AddFooters();
                // A new paragraph is used, so the number appears below any footer text and not on
                // the same line.
                Paragraph paragraphPageNum = document.Footers.Odd.InsertParagraph();//奇数页码
                //设置页码格式
                if (LayoutArgs.PageNum.Style == 0)
                {
                    // Style 0 shows only the number.
                    paragraphPageNum.AppendPageNumber(PageNumberFormat.normal); //页码
                }
                else if (LayoutArgs.PageNum.Style == 1)
                {
                    // Style 1 shows the number between two dashes.
                    paragraphPageNum.Append(@"-");
                    paragraphPageNum.AppendPageNumber(PageNumberFormat.normal); //页码
                    paragraphPageNum.Append(@"-");
                }
                else if (LayoutArgs.PageNum.Style == 2)
                {
                    // Style 2 puts resource text before and after the number.
                    paragraphPageNum.Append(Resources.String88);
                    paragraphPageNum.AppendPageNumber(PageNumberFormat.normal); //页码
                    paragraphPageNum.Append(Resources.String89);
                }
                else if (LayoutArgs.PageNum.Style == 3)
                {
                    // Style 3 adds the total page count, wrapped in resource text, after the page
                    // number.
                    paragraphPageNum.Append(Resources.String88);
                    paragraphPageNum.AppendPageNumber(PageNumberFormat.normal); //页码
                    paragraphPageNum.Append(Resources.String89);
                    paragraphPageNum.Append(Resources.String90);
                    paragraphPageNum.AppendPageCount(PageNumberFormat.normal); //总页数
                    paragraphPageNum.Append(Resources.String89);
                }

                // Alignment, font and a fixed size of 9 apply to the page number paragraph
                // whatever the style. A style outside 0 to 3 leaves that paragraph with no text.
                paragraphPageNum.Alignment = Alignment.center;
                paragraphPageNum.Font(fontName);
                paragraphPageNum.FontSize(9);
            }
        }

        private void setPageMargin(DocX document)
        {
            // Without LayoutArgs the document keeps the margins it already has.
            if (LayoutArgs != null)
            {
                // Layout margins are scaled by 0.75 (_pointsPerPixel) before they go to the document. A
                // margin of 96 becomes 72.
                document.MarginTop = LayoutArgs.MarginTop * _pointsPerPixel;
                document.MarginBottom = LayoutArgs.MarginBottom * _pointsPerPixel;
                document.MarginLeft = LayoutArgs.MarginLeft * _pointsPerPixel;
                document.MarginRight = LayoutArgs.MarginRight * _pointsPerPixel;
            }
        }

        private void insertTitle(DocX document, string title)
        {
            // The title paragraph is added at the end of the document, so it must be inserted
            // before the tables it is meant to head.
            Paragraph paragraph = document.InsertParagraph(title);
            paragraph.Font("宋体");
            // Without layout settings the title falls back to size 20.
            if (LayoutArgs != null)
                paragraph.FontSize(LayoutArgs.Title.Size);
            else
                paragraph.FontSize(20);
            // The title is always bold and centred, whichever size is used.
            paragraph.Bold(true);
            paragraph.Alignment = Alignment.center;
        }

        private void insertBreak(DocX document, string filename)
        {
            // Starts the next report part on a new page.
            document.InsertParagraph();
            // The empty paragraph comes before the break, so the section break does not attach to
            // the preceding table.
            document.InsertSectionPageBreak(false);
        }

        #endregion
        /// <summary>
        /// 在临时文件夹中生成路径，为 emf 图片位置
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        private string createEmfPath(string format = "emf")
        {
            // The path is built in the folder named by the TEMP environment variable.
            DirectoryInfo di = new DirectoryInfo(Environment.GetEnvironmentVariable("TEMP") ?? Path.GetTempPath());  //Linux 下通常没有 TEMP
            // FullName gives an absolute path, so the returned path is absolute even if TEMP holds
            // a relative one.
            string strFolder = di.FullName;

            // A new Random is created on every call; it is used only when the first candidate name
            // is taken.
            Random rd = new Random();
            int iRand;

            // Name 0 is tried first, and random names from 0 to 999998 are tried only while the
            // candidate already exists. The file is not created here, so the name is not reserved
            // until a caller writes it.
            iRand = 0;
            // The loop stops at the first candidate with no existing file, so when 0 with this
            // extension is free, no random number is drawn.
            while (File.Exists(Path.Combine(strFolder, String.Format("{0}.{1}", iRand, format))))
            {
                // Next(0, 999999) excludes its upper bound, so names range from 0 to 999998 and
                // may repeat until a free one is found.
                iRand = rd.Next(0, 999999);
            }
            // 路径由 libgdiplus 直接打开（Metafile），故用本系统的分隔符
            return Path.Combine(strFolder, String.Format("{0}.{1}", iRand, format));
        }
    }
}
