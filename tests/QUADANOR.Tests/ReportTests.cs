using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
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
            _dir = Path.Combine(Path.GetTempPath(), "quadanor-report-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            // Word 导出的图片放在 %TEMP% 下
            if (Environment.GetEnvironmentVariable("TEMP") == null)
                Environment.SetEnvironmentVariable("TEMP", Path.GetTempPath());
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
            // Mono 的预览要经打印机设置（CUPS）；没有打印机时预览窗口只报“没有安装打印机”
            if (PrinterSettings.InstalledPrinters.Count == 0)
                return;
            CSWTFrmPrint frm = new CSWTFrmPrint(openSample());
            PrintDocument doc = null;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                PrintPreviewDialog dlg = Application.OpenForms.OfType<PrintPreviewDialog>().FirstOrDefault();
                if (dlg == null) return;
                timer.Stop();
                doc = dlg.Document;
                dlg.Close();
            };
            timer.Start();
            frm.PrintFunc(false);

            // 预览窗口的文档再经预览打印控制器走一遍，得到其页数
            PreviewPrintController preview = new PreviewPrintController();
            doc.PrintController = preview;
            doc.Print();
            Assert.Equal(5, preview.GetPreviewPageInfo().Length);
        }

        [Fact]
        public void ExportBmp_WritesOneImagePerPage()
        {
            CSWTFrmPrint frm = new CSWTFrmPrint(openSample());
            string basePath = Path.Combine(_dir, "hole");
            frm.exportBmp(basePath);

            string[] names = Directory.GetFiles(_dir, "*.bmp").Select(Path.GetFileName).OrderBy(n => n).ToArray();
            Assert.Equal(new[] { "hole.bmp", "hole_1.bmp", "hole_2.bmp", "hole_3.bmp", "hole_4.bmp" }, names);
            using (Bitmap bmp = new Bitmap(basePath + "_3.bmp"))
            {
                Assert.True(bmp.Height > bmp.Width);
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
                Assert.Equal(6, points.LastRowNum);
                Assert.Equal(3.0, points.GetRow(3).GetCell(0).NumericCellValue, 3);
                Assert.Equal(20.0, points.GetRow(3).GetCell(1).NumericCellValue, 3);
                var layers = book.GetSheet("数据汇总表");
                Assert.Equal(2, layers.LastRowNum);
                Assert.Equal("黏土", layers.GetRow(1).GetCell(1).StringCellValue);
                Assert.Equal(6.0, layers.GetRow(2).GetCell(2).NumericCellValue, 3);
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
            Assert.Contains("测试工程", texts);
            Assert.Contains("黏土", texts);
            Assert.Contains("中砂", texts);
            Assert.Contains("3.0", texts);   //层底深度
            Assert.Contains("6.0", texts);
            Assert.Contains("Vs=250", texts);
        }

        [Fact]
        public void ExportWord_BothMenuLayoutsHoldHeaderLayersAndPoints()
        {
            CSWTController ctrl = openSample();
            foreach (string name in new[] { "word", "word4" })
            {
                string file = Path.Combine(_dir, name + ".docx");
                CSWTFrmPrint frm = new CSWTFrmPrint(ctrl);
                if (name == "word")
                    ignoreViewer(() => frm.exportWord(file));
                else
                    ignoreViewer(() => frm.exportWord4(file));

                string text = docxText(file);
                Assert.Contains("测试工程", text);
                Assert.Contains("ZK1", text);
                Assert.Contains("黏土", text);
                Assert.Contains("6.00", text);   //层底深度
                Assert.Contains("5.0", text);    //测点深度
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
            args.DataWaveList = new CReportDataWaveList { Show = false };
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

        #region 辅助
        /// <summary>
        /// 导出后程序用 Process.Start 打开文件；本机没有打开程序时 Mono 抛出 Win32Exception，文件已写好
        /// </summary>
        private static void ignoreViewer(Action export)
        {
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

        private static string docxText(string file)
        {
            StringBuilder sb = new StringBuilder();
            using (FileStream fs = File.OpenRead(file))
            {
                XWPFDocument doc = new XWPFDocument(fs);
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
            for (int i = 0; i + 1 < lines.Length; i += 2)
                if (lines[i].Trim() == "1") texts.Add(lines[i + 1]);
            return texts;
        }

        /// <summary>
        /// 手写的 .SWMX：6 个测点（1~6 m），两层土（0~3 m 黏土 150/400 m/s，3~6 m 中砂 250/800 m/s；草图须在 soilgraph 中）
        /// </summary>
        private CSWTController openSample()
        {
            const int sampleLen = 128;
            StringBuilder x = new StringBuilder();
            x.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?><swt>");
            x.Append("<fileInfo><fileType>SWMX</fileType><fileVer>0x00000001</fileVer><pointCount>6</pointCount><soilCount>2</soilCount>");
            x.Append("<sampleLen>" + sampleLen + "</sampleLen></fileInfo>");
            x.Append("<jobCfg><prjCfg><prjName>测试工程</prjName><testCom>检测公司</testCom><tester>张三</tester><testTime>2024-05-01</testTime></prjCfg>");
            x.Append("<holeCfg><holeNo>ZK1</holeNo><depth>6</depth></holeCfg>");
            x.Append("<devCfg><X/><Y/><Z/></devCfg>");
            x.Append("<startDepth>1</startDepth><pointGap>1</pointGap><tvsDistance>0</tvsDistance><tvsHeight>0</tvsHeight>");
            x.Append("<sampleLength>" + sampleLen + "</sampleLength><sSampleInterval>0.5</sSampleInterval><pSampleInterval>0.1</pSampleInterval>");
            x.Append("<maxVelocity>1000</maxVelocity><soilType>1</soilType></jobCfg>");
            x.Append("<soils>");
            x.Append(soil("黏土", 0, 3, 150, 400));
            x.Append(soil("中砂", 3, 6, 250, 800));
            x.Append("</soils><points>");
            for (int i = 0; i < 6; i++)
            {
                float depth = i + 1;
                float vs = depth <= 3 ? 150 : 250, vp = depth <= 3 ? 400 : 800;
                //自孔口起的累计时间（ms）
                float ts = depth <= 3 ? depth * 1000 / 150 : 20 + (depth - 3) * 1000 / 250;
                float tp = depth <= 3 ? depth * 1000 / 400 : 7.5f + (depth - 3) * 1000 / 800;
                x.Append("<point><devCfg><X/><Y/><Z/></devCfg>");
                x.AppendFormat("<index>{0}</index><soilLayer>{1}</soilLayer><depth>{2}</depth>", i, depth <= 3 ? 0 : 1, depth);
                x.AppendFormat("<sTime>{0}</sTime><sAdjTime>{0}</sAdjTime><sSpeed>{1}</sSpeed>", ts, vs);
                x.AppendFormat("<pTime>{0}</pTime><pAdjTime>{0}</pAdjTime><pSpeed>{1}</pSpeed>", tp, vp);
                string data = wave(sampleLen, i);
                for (int c = 0; c < 9; c++) x.Append("<data>" + data + "</data>");
                x.Append("</point>");
            }
            x.Append("</points></swt>");
            string file = Path.Combine(_dir, "sample.SWMX");
            File.WriteAllText(file, x.ToString(), new UTF8Encoding(false));
            return new CSWTController(file);
        }

        private static string soil(string name, float start, float end, float vs, float vp)
        {
            return string.Format("<soil><soilName>{0}</soilName><startDepth>{1}</startDepth><endDepth>{2}</endDepth><thick>{3}</thick>" +
                "<sSpeed>{4}</sSpeed><pSpeed>{5}</pSpeed><isCal>0</isCal><isCustom>0</isCustom><sketchFilename>{0}</sketchFilename>" +
                "<desc>{0}</desc><ecoef>100</ecoef><gcoef>40</gcoef><vcoef>0.3</vcoef></soil>", name, start, end, end - start, vs, vp);
        }

        private static string wave(int n, int shift)
        {
            byte[] buf = new byte[n * 4];
            for (int k = 0; k < n; k++)
                BitConverter.GetBytes((float)Math.Sin((k + shift) * 0.3) * 100f).CopyTo(buf, k * 4);
            return Convert.ToBase64String(buf);
        }
        #endregion
    }
}
