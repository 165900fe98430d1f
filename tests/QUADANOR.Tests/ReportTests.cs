/*
 * Tests printing, preview and each export through CSWTFrmPrint, built on a controller loaded from
 * a TestFiles sample. The results are read back with NPOI, by scanning DXF group codes, or by
 * pixel scans of bitmaps. CSWTFrmPrint picks up ReportLayout.json from the base directory when it
 * is constructed. The constructor and Dispose delete that file, so only tests that call saveLayout
 * or SaveReportLayout get a custom layout. Private CSWTReport drawing methods are reached through
 * drawPage. verticalLines and darkRuns turn an image into line positions so that layout geometry
 * can be compared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.XWPF.UserModel;
using WelsaRia;
using Xunit;

namespace WelsaRia.Tests
{
    /// <summary>
    /// 打印设置、预览和各种导出：经 CSWTFrmPrint，按主窗口的调用方式（不显示设置窗口）
    /// </summary>
    public class ReportTests : IDisposable
    {
        private readonly string _dir;
        private readonly string _layoutPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReportLayout.json");

        public ReportTests()
        {
            // Each test writes into its own fresh directory, which Dispose removes with everything
            // in it.
            _dir = TestFiles.NewDir();
            // Word 导出的图片放在 %TEMP% 下
            if (Environment.GetEnvironmentVariable("TEMP") == null)
                Environment.SetEnvironmentVariable("TEMP", Path.GetTempPath());
            // Removes a layout left by an earlier test, so the form built next uses the defaults.
            File.Delete(_layoutPath);
        }

        public void Dispose()
        {
            File.Delete(_layoutPath);
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void Preview_HasOnePagePerSelectedSection()
        {
            // Mono 的预览要经打印机设置（CUPS，.ci/run 装有 PDF 打印机）
            CSWTFrmPrint frm = new CSWTFrmPrint(openSample());
            PrintDocument doc = null;
            int startPage = -1;
            Timer timer = new Timer { Interval = 200 };
            // PrintFunc(false) does not return while the preview is open, so the dialog is handled
            // from timer ticks inside its message loop.
            timer.Tick += (s, e) =>
            {
                PrintPreviewDialog dlg = Application.OpenForms.OfType<PrintPreviewDialog>().FirstOrDefault();
                // Keeps polling until the preview window exists.
                if (dlg == null) return;
                // Stops first, so the dialog is handled only once.
                timer.Stop();
                doc = dlg.Document;
                // 预览中向下滚动一页：之后的打印仍从第一页开始
                dlg.PrintPreviewControl.Refresh();
                // OnMouseWheel is protected on Control and is reached by reflection; -120 scrolls
                // one notch down.
                typeof(Control).GetMethod("OnMouseWheel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(dlg.PrintPreviewControl, new object[] { new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120) });
                startPage = dlg.PrintPreviewControl.StartPage;
                dlg.Close();
            };
            timer.Start();
            frm.PrintFunc(false);

            Assert.Equal(1, startPage);
            // 预览窗口的文档再经预览打印控制器走一遍，得到其页数
            PreviewPrintController preview = new PreviewPrintController();
            // The preview controller collects one page info per printed page: five sections give
            // five pages.
            doc.PrintController = preview;
            doc.Print();
            Assert.Equal(5, preview.GetPreviewPageInfo().Length);
        }

        [Fact]
        public void ExportBmp_WritesOneImagePerPage()
        {
            CSWTFrmPrint frm = new CSWTFrmPrint(openSample());
            string basePath = Path.Combine(_dir, "hole");
            // The first page goes to the base name and later pages get _1 to _4.
            frm.exportBmp(basePath);

            string[] names = Directory.GetFiles(_dir, "*.bmp").Select(Path.GetFileName).OrderBy(n => n).ToArray();
            Assert.Equal(new[] { "hole.bmp", "hole_1.bmp", "hole_2.bmp", "hole_3.bmp", "hole_4.bmp" }, names);
            using (Bitmap bmp = new Bitmap(basePath + "_3.bmp"))
            {
                Assert.True(bmp.Height > bmp.Width);
                // countDark samples every second pixel in each direction, so more than 1000
                // counted is roughly 4000 dark pixels.
                Assert.True(countDark(bmp) > 1000);
            }
        }

        [Fact]
        public void ExportExcel_HoldsPointsAndLayers()
        {
            CSWTFrmPrint frm = new CSWTFrmPrint(openSample());
            string file = Path.Combine(_dir, "hole.xls");
            ignoreViewer(() => frm.exportExcel(file));

            using (FileStream fs = File.OpenRead(file))
            {
                HSSFWorkbook book = new HSSFWorkbook(fs);
                var points = book.GetSheetAt(0);
                // NPOI's LastRowNum is the zero-based index of the last row, so a value equal to
                // PointCount means a header row plus one row per point; point k is at row k + 1.
                Assert.Equal(TestFiles.PointCount, points.LastRowNum);
                // 第三点：深度与修正走时（保留一位小数）
                Assert.Equal(TestFiles.Depth(2), points.GetRow(3).GetCell(0).NumericCellValue, 3);
                Assert.Equal(Math.Round(TestFiles.Adj(TestFiles.SwTime(2), TestFiles.Depth(2)), 1), points.GetRow(3).GetCell(1).NumericCellValue, 3);
                var layers = book.GetSheet("数据汇总表");
                // A header row and two layers; row 2 is the deeper layer, whose bottom is the
                // deepest point.
                Assert.Equal(2, layers.LastRowNum);
                Assert.Equal("粉质黏土", layers.GetRow(1).GetCell(1).StringCellValue);
                Assert.Equal(TestFiles.Depth(TestFiles.PointCount - 1), layers.GetRow(2).GetCell(2).NumericCellValue, 3);
                Assert.Equal(250.0, layers.GetRow(2).GetCell(4).NumericCellValue, 3);
            }
        }

        [Fact]
        public void ExportCAD_WritesLayersAndDepths()
        {
            CSWTFrmPrint frm = new CSWTFrmPrint(openSample());
            string file = Path.Combine(_dir, "hole.dxf");
            frm.exportCAD(file);

            List<string> texts = dxfTexts(file);
            // The project name and layer names must appear as MTEXT values.
            Assert.Contains(TestFiles.PrjName, texts);
            Assert.Contains("粉质黏土", texts);
            Assert.Contains("中砂", texts);
            Assert.Contains("2.5", texts);   //层底深度
            Assert.Contains(TestFiles.Depth(TestFiles.PointCount - 1).ToString("F1"), texts);
            Assert.Contains("Vs=250", texts);
        }

        [Fact]
        public void VHistogram_PointTimeWithNoPointInRange_DrawsPage()
        {
            // 只画走时：1.5-1.8 m 之间没有测点，走时折线只有起点
            saveLayout(args =>
            {
                args.DataVHistogram.ShowPointTime = true;
                args.Option.WaveListStartDepth = 1.5f;
                args.Option.HistogramEndDepth = 1.8f;
            });
            CSWTFrmPrint frm = new CSWTFrmPrint(openSample());
            // 图片导出（printVHistogram2）与 Word 的柱状图（printVHistogram）
            MainWindowTests.Field<CSWTReport>(frm, "_report").ExportImages(Path.Combine(_dir, "hole"), EDrawType.ExportBmp);
            // Passes if neither drawing path throws.
            drawPage(frm, "printVHistogram").Dispose();
        }

        [Fact]
        public void VHistogram_LayerAboveGround_StillDrawsEveryLayerBelow()
        {
            // 地面以上的一层（层底为负）不列出，序号从其下一层起为 1：图与没有这一层时相同
            saveLayout(args => args.DataVHistogram.ShowSoilVelocity = false);
            CSWTController ctrl = openSample();
            CSWTFrmPrint frm = new CSWTFrmPrint(ctrl);
            string[] methods = { "printVHistogram2", "printVHistogram" };
            // The reference images are drawn before the extra layer is inserted.
            Bitmap[] expected = methods.Select(m => drawPage(frm, m)).ToArray();

            CSoilLayer above = new CSoilLayer();
            above.Param.StartDepth = -1f;
            above.Param.EndDepth = -0.5f;
            above.Param.Thick = 0.5f;
            // Inserting at index 0 puts a layer from -1 m to -0.5 m above every other layer.
            ctrl.SwtData.Soils.Data.Insert(0, above);
            for (int i = 0; i < methods.Length; i++)
            {
                using (Bitmap bmp = drawPage(frm, methods[i]))
                {
                    // Compared pixel for pixel; the method name labels a failure.
                    Assert.True(sameImage(expected[i], bmp), methods[i]);
                }
                expected[i].Dispose();
            }
        }

        [Fact]
        public void VHistogram_CompressionOnly_ChartStartsAtItsColumnDivider()
        {
            // 只显示一种波时，其列与图的竖线位置不因波型而变（不显示文字描述列）
            foreach (string method in new[] { "printVHistogram2", "printVHistogram" })
            {
                List<int>[] lines = new List<int>[2];
                for (int p = 0; p < 2; p++)
                {
                    // saveLayout calls change at once, so p holds the current value: S wave only
                    // when p is 0, P wave only when p is 1.
                    saveLayout(args =>
                    {
                        args.DataVHistogram.ShowSWave = p == 0;
                        args.DataVHistogram.ShowPWave = p == 1;
                    });
                    // A new form for each layout, because the layout is read at construction.
                    using (Bitmap bmp = drawPage(new CSWTFrmPrint(openSample()), method))
                    {
                        lines[p] = verticalLines(bmp);
                    }
                }
                Assert.Equal(lines[0], lines[1]);
            }
        }

        [Fact]
        public void VHistogram_PointGapAboveOne_TicksEveryGapDownToTheBottom()
        {
            // 测点 2、4、…、10 m；只显示剪切波和孔深列，图的纵轴即第三条竖线
            saveLayout(args =>
            {
                args.DataVHistogram.ShowPWave = false;
                args.DataVHistogram.ShowPointVelocity = false;
                args.CustomOption.ShowBottomDepth = false;
                args.CustomOption.ShowSoilName = false;
                args.CustomOption.ShowVHistogram = false;
            });
            CSWTFrmPrint frm = new CSWTFrmPrint(openSampleGap2());
            foreach (string method in new[] { "printVHistogram2", "printVHistogram" })
            {
                using (Bitmap bmp = drawPage(frm, method))
                {
                    // 深度 0-10 m：刻度在 0、2、4、6、8 m，10 m 处为表格底线，六条线等距
                    List<int> xs = verticalLines(bmp);
                    // A thick line shows as neighbouring x values; keeping only x values whose
                    // predecessor is not x - 1 leaves one per line, so [10, 11, 50, 90, 91] gives
                    // [10, 50, 90] and the axis is 90.
                    int axis = xs.Where((x, k) => k == 0 || xs[k - 1] != x - 1).ElementAt(2);
                    // Four pixels right of the axis only tick marks and horizontal table lines
                    // cross, and the last six runs are the ticks and the bottom line.
                    List<int> ys = darkRuns(bmp, axis + 4);
                    ys = ys.Skip(ys.Count - 6).ToList();
                    for (int k = 2; k < ys.Count; k++)
                        Assert.InRange(ys[k] - ys[k - 1], ys[1] - ys[0] - 2, ys[1] - ys[0] + 2);
                }
            }
        }

        [Fact]
        public void WaveList_PointGapTwo_StartsAtTheStartDepth()
        {
            // 测点 2、4、…、10 m，波形从 6 m 列起：6、8、10 m 三行
            saveLayout(args => args.Option.WaveListStartDepth = 6f);
            CSWTFrmPrint frm = new CSWTFrmPrint(openSampleGap2());
            string basePath = Path.Combine(_dir, "hole");
            frm.exportBmp(basePath);

            // 每行在深度列与波形之间有一小段横线（波形区左边线左侧 3 像素处），数表头以下的：三行和页框底线
            CReportLayoutArgs args = MainWindowTests.Field<CSWTReport>(frm, "_report").LayoutArgs;
            // Dark runs are counted only below this y: the margin plus the title height plus three
            // rows.
            int top = args.MarginTop + args.Layout.TitleHeight + args.Layout.RowHeight * 3;
            using (Bitmap bmp = new Bitmap(basePath + "_1.bmp"))
            {
                Assert.Equal(4, darkRuns(bmp, args.MarginLeft + 40 - 3).Count(y => y > top + 2));
            }
        }

        [Fact]
        public void ExportWord_BothMenuLayoutsHoldHeaderLayersAndPoints()
        {
            CSWTController ctrl = openSample();
            foreach (string name in new[] { "word", "word4" })
            {
                string file = Path.Combine(_dir, name + ".docx");
                CSWTFrmPrint frm = new CSWTFrmPrint(ctrl);
                // Both exports open the file afterwards, so both go through ignoreViewer.
                if (name == "word")
                    ignoreViewer(() => frm.exportWord(file));
                else
                    ignoreViewer(() => frm.exportWord4(file));

                // 每个段落、表格单元一行（层底 5.00 含有 5.0，所以按整行比较）
                string[] lines = docxText(file).Split('\n');
                Assert.Contains(TestFiles.PrjName, lines);
                Assert.Contains("ZK1", lines);
                Assert.Contains("粉质黏土", lines);
                float bottom = TestFiles.Depth(TestFiles.PointCount - 1);
                Assert.Contains(bottom.ToString("F2"), lines);   //层底深度
                Assert.Contains(bottom.ToString("F1"), lines);   //测点深度
            }
        }

        [Fact]
        public void SavedLayout_ChangesTitleAndPages()
        {
            CSWTController ctrl = openSample();
            CSWTReport layoutReport = new CSWTReport((int)EA4Paper.Width, (int)EA4Paper.Height, 25, 20, 25, 25, 20, 12, 40);
            layoutReport.AppendReportTitle("新的标题", 20);
            layoutReport.AppendReportHeader("", ETextAlign.Center, 12, false);
            layoutReport.AppendReportFooter("", ETextAlign.Center, 12, false);
            layoutReport.AppendReportPageNum(ETextAlign.Center, 0, 1, true);
            CReportLayoutArgs args = layoutReport.LayoutArgs;
            // With the wave list off, exportBmp writes three images instead of the five of the
            // default layout.
            args.DataWaveList = new CReportDataWaveList { Show = false };
            // SaveReportLayout returns true when the file was written.
            Assert.True(CSWTReport.SaveReportLayout(args, _layoutPath));

            CSWTFrmPrint frm = new CSWTFrmPrint(ctrl);
            frm.exportBmp(Path.Combine(_dir, "hole"));
            Assert.Equal(3, Directory.GetFiles(_dir, "*.bmp").Length);

            string file = Path.Combine(_dir, "hole.docx");
            ignoreViewer(() => frm.exportWord(file));
            // 每页一个标题：柱状图、汇总图、源数据
            string[] titles = docxText(file).Split('\n').Where(l => l.StartsWith("新的标题")).ToArray();
            Assert.Equal(3, titles.Length);
        }

        [Fact]
        public void ExportCAD_NaNLayerSpeedDrawnAsZero()
        {
            // 层速度为 NaN（如层底处测点速度为 0）时按 0 画，与界面语言的 NaN 写法无关
            CSWTController ctrl = openSample();
            ctrl.SwtData.Soils.Data[0].Param.SwSpeed = float.NaN;
            CSWTFrmPrint frm = new CSWTFrmPrint(ctrl);
            string file = Path.Combine(_dir, "hole.dxf");
            frm.exportCAD(file);

            // The whole file is checked, so a NaN written in any group fails.
            Assert.DoesNotContain("NaN", File.ReadAllText(file));
            List<string> texts = dxfTexts(file);
            Assert.Contains("Vs=0", texts);
            Assert.Contains("Vs=250", texts);
        }

        #region 辅助
        /// <summary>
        /// 像 SavedLayout_ChangesTitleAndPages 那样保存默认版面（各选项取默认值），change 先改动它
        /// </summary>
        private void saveLayout(Action<CReportLayoutArgs> change)
        {
            CSWTReport layoutReport = new CSWTReport((int)EA4Paper.Width, (int)EA4Paper.Height, 25, 20, 25, 25, 20, 12, 40);
            layoutReport.AppendReportTitle("", 20);
            layoutReport.AppendReportHeader("", ETextAlign.Center, 12, false);
            layoutReport.AppendReportFooter("", ETextAlign.Center, 12, false);
            layoutReport.AppendReportPageNum(ETextAlign.Center, 0, 1, true);
            CReportLayoutArgs args = layoutReport.LayoutArgs;
            // Option, CustomOption and DataVHistogram are replaced with new defaults before change
            // edits them.
            args.Option = new CReportOption();
            args.CustomOption = new CReportCustomOption();
            args.DataVHistogram = new CReportDataVHistogram();
            change(args);
            Assert.True(CSWTReport.SaveReportLayout(args, _layoutPath));
        }

        /// <summary>
        /// 报表的一个私有绘图方法按图片导出方式画在纸张大小的位图上；其异常照常抛出
        /// </summary>
        private static Bitmap drawPage(CSWTFrmPrint frm, string method)
        {
            CSWTReport report = MainWindowTests.Field<CSWTReport>(frm, "_report");
            // The page is as large as the paper in the current layout, and drawing starts on a
            // white background.
            Bitmap bmp = new Bitmap(report.LayoutArgs.PaperWidth, report.LayoutArgs.PaperHeight);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                try
                {
                    // Each method takes the Graphics and the draw type, as in image export.
                    typeof(CSWTReport).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(report, new object[] { g, EDrawType.ExportBmp });
                }
                catch (TargetInvocationException e)
                {
                    // Rethrows the inner exception with its stack trace, so a failure shows the
                    // drawing error instead of TargetInvocationException.
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
            return bmp;
        }

        /// <summary>
        /// 导出后程序用 Process.Start 打开文件；本机没有打开程序时 Mono 抛出 Win32Exception，文件已写好
        /// </summary>
        private static void ignoreViewer(Action export)
        {
            // Only Win32Exception is swallowed; any other export error still fails the test.
            try { export(); }
            catch (Win32Exception) { }
        }

        private static int countDark(Bitmap bmp)
        {
            int n = 0;
            for (int y = 0; y < bmp.Height; y += 2)
                for (int x = 0; x < bmp.Width; x += 2)
                    if (bmp.GetPixel(x, y).GetBrightness() < 0.5f) n++;
            return n;
        }

        /// <summary>
        /// 黑色长竖线（表格边框、分隔线、图的纵轴）的横坐标：该列半页以上的点是黑的
        /// </summary>
        private static List<int> verticalLines(Bitmap bmp)
        {
            List<int> xs = new List<int>();
            for (int x = 0; x < bmp.Width; x++)
            {
                int n = 0;
                for (int y = 0; y < bmp.Height; y++)
                    if (bmp.GetPixel(x, y).GetBrightness() < 0.5f) n++;
                // A column counts as a line when more than half of its pixels are dark.
                if (n > bmp.Height / 2) xs.Add(x);
            }
            return xs;
        }

        /// <summary>
        /// 第 x 列中每段黑线的起始纵坐标（横线与该列的交点）
        /// </summary>
        private static List<int> darkRuns(Bitmap bmp, int x)
        {
            List<int> ys = new List<int>();
            for (int y = 0; y < bmp.Height; y++)
                if (bmp.GetPixel(x, y).GetBrightness() < 0.5f && (y == 0 || bmp.GetPixel(x, y - 1).GetBrightness() >= 0.5f))
                    ys.Add(y);
            return ys;
        }

        private static bool sameImage(Bitmap a, Bitmap b)
        {
            for (int y = 0; y < a.Height; y++)
                for (int x = 0; x < a.Width; x++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) return false;
            return true;
        }

        private static string docxText(string file)
        {
            StringBuilder sb = new StringBuilder();
            using (FileStream fs = File.OpenRead(file))
            {
                XWPFDocument doc = new XWPFDocument(fs);
                // Body paragraphs come first, then each table, so the text order does not follow
                // the document layout.
                foreach (XWPFParagraph p in doc.Paragraphs) sb.AppendLine(p.Text);
                foreach (XWPFTable t in doc.Tables) appendTable(t, sb);
            }
            return sb.ToString();
        }

        private static void appendTable(XWPFTable t, StringBuilder sb)
        {
            foreach (XWPFTableRow row in t.Rows)
                foreach (XWPFTableCell cell in row.GetTableCells())
                {
                    foreach (XWPFParagraph p in cell.Paragraphs) sb.AppendLine(p.Text);
                    // Nested tables are walked recursively, so their cells also get one line each.
                    foreach (XWPFTable inner in cell.Tables) appendTable(inner, sb);
                }
        }

        /// <summary>
        /// DXF 的 MTEXT 文字（组码 1）
        /// </summary>
        private static List<string> dxfTexts(string file)
        {
            string[] lines = File.ReadAllLines(file);
            List<string> texts = new List<string>();
            // DXF lines come in pairs of group code and value; code 1 marks text, and Trim allows
            // padded codes.
            for (int i = 0; i + 1 < lines.Length; i += 2)
                if (lines[i].Trim() == "1") texts.Add(lines[i + 1]);
            return texts;
        }

        /// <summary>
        /// openSample 的数据改为点距 2 m：测点 2、4、…、10 m，土层随之加深
        /// </summary>
        private CSWTController openSampleGap2()
        {
            CSWTController ctrl = openSample();
            // Point depths and layer bounds are all doubled, so a point at 1 m moves to 2 m and a
            // layer ending at 2.5 m now ends at 5 m.
            ctrl.SwtData.Config.PointGap = 2f;
            foreach (CSWTPointData point in ctrl.SwtData.Points)
                point.Depth *= 2f;
            foreach (CSoilLayer soil in ctrl.SwtData.Soils.Data)
            {
                soil.Param.StartDepth *= 2f;
                soil.Param.EndDepth *= 2f;
                soil.Param.Thick *= 2f;
            }
            return ctrl;
        }

        /// <summary>
        /// TestFiles 的 .SWMX；像土层编辑那样给每层选上与层名同名的示意图（报表的层名列即示意图名，须在 soilgraph 中）
        /// </summary>
        private CSWTController openSample()
        {
            // The sample is written to the test's own directory, so each call reloads it
            // unchanged.
            CSWTController ctrl = new CSWTController(TestFiles.WriteXml(Path.Combine(_dir, "sample.SWMX")));
            foreach (CSoilLayer soil in ctrl.SwtData.Soils.Data)
                soil.SketchFilename = soil.Param.Name;
            return ctrl;
        }
        #endregion
    }
}
