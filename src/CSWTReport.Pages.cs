/*
 * Builds the two table pages of the report and writes each planned page to an image file. One
 * table lists soil layers and the other lists measurement points in two side-by-side halves.
 * Column codes, picked from the DataSummary flags, are turned into header text by GetSeqName and
 * into cell strings by GetCSWTDataValue, and the resulting string rows go to printTableRows, which
 * draws them below the three-row general header. ExportImages rebuilds the page plan, then for
 * each page sets _curPageIndex and calls printPage on a bitmap or metafile Graphics. printPage
 * advances that index itself, so the loop sets it again on every pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using WelsaRia.Properties;

namespace WelsaRia
{
    /// <summary>
    /// 汇总图、源数据页的绘制，表格列名和数据，以及逐页导出图片
    /// </summary>
    public partial class CSWTReport
    {
        #region 表格列
        /// <summary>
        /// 列名。土层列：0 序号，31 名称，32 层底深度，33 层厚，111 Vs，121 Vp，34 泊松比，35 Ed，36 Gd；
        /// 测点列：21 深度，22 Ts，23 修正后Ts，11 Vs，24 Tp，25 修正后Tp，12 Vp（与 Excel 导出的列一致）
        /// </summary>
        private string GetSeqName(int code)
        {
            // Codes 111/121 and 11/12 give the same header text but their cells are filled from
            // different places: soil-layer parameters for the first pair, per-point values for the
            // second. Any unknown code gives an empty string, so its header cell is blank.
            switch (code)
            {
                case 0: return Resources.String80;
                case 31: return Resources.String81;
                case 32: return Resources.String82;
                case 33: return Resources.String83;
                case 111: return "Vs(m/s)";
                case 121: return "Vp(m/s)";
                case 34: return Resources.String84;
                case 35: return "Ed(MPa)";
                case 36: return "Gd(MPa)";
                case 21: return Resources.String78;
                case 22: return "Ts(ms)";
                case 23: return "Tsm(ms)";
                case 11: return "Vs(m/s)";
                case 24: return "Tp(ms)";
                case 25: return "Tpm(ms)";
                case 12: return "Vp(m/s)";
                default: return "";
            }
        }

        /// <summary>
        /// 单元格数据：土层列的 index 为土层序号，测点列的 index 为测点序号；小数位与 Excel 导出相同
        /// </summary>
        private string GetCSWTDataValue(CSWTData data, int code, int index)
        {
            // The index must be valid for the list the code reads: codes 31 to 36, 111 and 121
            // read data.Soils.Data, and codes 11, 12 and 21 to 25 read data.Points.
            switch (code)
            {
                // The sequence number is shown 1-based, so index 0 prints "1".
                case 0: return (index + 1).ToString();
                case 31: return data.Soils.Data[index].SketchFilename;
                case 32: return data.Soils.Data[index].Param.EndDepth.ToString("F2");
                case 33: return data.Soils.Data[index].Param.Thick.ToString("F2");
                case 111: return data.Soils.Data[index].Param.SwSpeed.ToString("F1");
                case 121: return data.Soils.Data[index].Param.PwSpeed.ToString("F1");
                case 34: return data.Soils.Data[index].Vcoef.ToString("F2");
                case 35: return data.Soils.Data[index].Ecoef.ToString("F2");
                case 36: return data.Soils.Data[index].Gcoef.ToString("F2");
                case 21: return data.Points[index].Depth.ToString("F1");
                case 22: return data.Points[index].SwTime.ToString("F1");
                case 23: return data.Points[index].SwAdjTime.ToString("F1");
                case 11: return data.Points[index].SwSpeed.ToString("F2");
                case 24: return data.Points[index].PwTime.ToString("F1");
                case 25: return data.Points[index].PwAdjTime.ToString("F1");
                case 12: return data.Points[index].PwSpeed.ToString("F2");
                default: return "";
            }
        }
        #endregion

        #region 汇总图、源数据页
        /// <summary>
        /// 报表页面：汇总图。通用报表头下为土层表（列同 Word 导出 insertSummary_Do1），其下一行为
        /// 等效剪切波速计算深度、场地类别和 Vse
        /// </summary>
        private void printSummary(ref Graphics graph, EDrawType type)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;
            printGeneralHeader(ref graph);

            // Sequence, name, bottom depth, thickness and Vs are always present, and the optional
            // columns are appended after them in a fixed order. Header and value rows stay aligned
            // because both loops walk the same seqColumns list.
            List<int> seqColumns = new List<int>();
            seqColumns.Add(0);
            seqColumns.Add(31);
            seqColumns.Add(32);
            seqColumns.Add(33);
            seqColumns.Add(111);
            if (LayoutArgs.DataSummary.ShowPVelocity)
                seqColumns.Add(121);
            if (LayoutArgs.DataSummary.ShowPd)
                seqColumns.Add(34);
            if (LayoutArgs.DataSummary.ShowEd)
                seqColumns.Add(35);
            if (LayoutArgs.DataSummary.ShowGd)
                seqColumns.Add(36);

            CSWTData swtData = _controller.SwtData;
            List<string[]> rows = new List<string[]>();
            string[] names = new string[seqColumns.Count];
            for (int j = 0; j < seqColumns.Count; j++)
                names[j] = GetSeqName(seqColumns[j]);
            rows.Add(names);
            // Builds one row per soil layer up to _controller.SoilCount, reading each cell by the
            // layer's position in swtData.Soils.Data.
            for (int i = 0; i < _controller.SoilCount; i++)
            {
                string[] values = new string[seqColumns.Count];
                for (int j = 0; j < seqColumns.Count; j++)
                    values[j] = GetCSWTDataValue(swtData, seqColumns[j], i);
                rows.Add(values);
            }
            // This last row has three cells while the others have seqColumns.Count. printTableRows
            // sizes cells per row, so this row is split into three equal widths.
            rows.Add(new string[] {
                Resources.String112 + swtData.Soils.SeDepth.ToString("f2"),
                Resources.String113 + swtData.Soils.LandType,
                "Vse=" + swtData.Soils.SeSpeed.ToString("F2") });

            printTableRows(ref graph, rows, layout.RowHeight * _zoomRatio);
        }

        /// <summary>
        /// 报表页面：源数据。通用报表头下为测点表，左右两栏（列同 Word 导出 insertSourceData_Do1），
        /// 第 i 行为第 2i、2i+1 个测点；测点多时行高缩小以放入一页
        /// </summary>
        private void printSourceData(ref Graphics graph, EDrawType type)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;
            printGeneralHeader(ref graph);

            List<int> seqColumns = new List<int>();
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

            // The point table is drawn as two blocks side by side. The header repeats the column
            // names, and j % Count maps them: with 3 columns, j = 4 uses seqColumns[1].
            int blocks = 2;
            int cols = seqColumns.Count * blocks;
            CSWTData swtData = _controller.SwtData;
            List<string[]> rows = new List<string[]>();
            string[] names = new string[cols];
            for (int j = 0; j < cols; j++)
                names[j] = GetSeqName(seqColumns[j % seqColumns.Count]);
            rows.Add(names);
            // Rounds up so an odd count still fits. With 7 points, (7 + 1) / 2 = 4 rows. Row 3
            // holds point 6, and its second half stays blank because point 7 is not below
            // PointsCount.
            int dataRows = (_controller.PointsCount + 1) / blocks;
            for (int i = 0; i < dataRows; i++)
            {
                string[] values = new string[cols];
                for (int b = 0; b < blocks; b++)
                {
                    int point = i * blocks + b;
                    for (int k = 0; k < seqColumns.Count; k++)
                        values[k + seqColumns.Count * b] = point < _controller.PointsCount
                            ? GetCSWTDataValue(swtData, seqColumns[k], point) : "";
                }
                rows.Add(values);
            }

            //通用报表头以下的可用高度
            float bodyHeight = (layout.ReportHeight - layout.TitleHeight - LayoutArgs.Footer.Size - layout.RowHeight * 3) * _zoomRatio;
            // Keeps the layout row height unless the rows would overrun the body. For example,
            // with bodyHeight 900 and 40 rows, any default taller than 22.5 is cut to 22.5.
            // bodyHeight subtracts the title, the footer size and the three header rows, which
            // matches the frame printGeneralHeader draws.
            float rowHeight = Math.Min(layout.RowHeight * _zoomRatio, bodyHeight / rows.Count);
            printTableRows(ref graph, rows, rowHeight);
        }

        /// <summary>
        /// 在通用报表头（3行）下逐行画表格：每行的各格等宽，文字居中
        /// </summary>
        private void printTableRows(ref Graphics graph, List<string[]> rows, float rowHeight)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;
            float width = layout.ReportWidth * _zoomRatio;
            float x0 = LayoutArgs.MarginLeft * _zoomRatio;
            // The first row starts below the title band and the three general-header rows, so its
            // top edge is the header's last horizontal line.
            float y = LayoutArgs.MarginTop * _zoomRatio + layout.TitleHeight * _zoomRatio + layout.RowHeight * 3 * _zoomRatio;

            Font font = new Font("宋体", layout.BodySize * _zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel);
            Pen pen = new Pen(Color.Black, 1 * _zoomRatio);
            StringFormat format = new StringFormat
            {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Center,
            };

            foreach (string[] cells in rows)
            {
                // Cell width is recomputed for each row, so rows with different cell counts each
                // fill the full report width.
                float cellWidth = width / cells.Length;
                for (int j = 0; j < cells.Length; j++)
                {
                    RectangleF rect = new RectangleF(x0 + j * cellWidth, y, cellWidth, rowHeight);
                    graph.DrawString(cells[j], font, Brushes.Black, rect, format);
                    // Vertical dividers are drawn only between cells. The left and right edges
                    // come from the frame rectangle drawn by printGeneralHeader.
                    if (j > 0)
                        graph.DrawLine(pen, rect.X, y, rect.X, y + rowHeight);
                }
                y += rowHeight;
                // Each row draws only its bottom line. The top of the first row is the last line
                // of the general header.
                graph.DrawLine(pen, x0, y, x0 + width, y);
            }

            font.Dispose();
            pen.Dispose();
            format.Dispose();
        }
        #endregion

        #region 图片输出
        /// <summary>
        /// 每页输出一个图片文件：basePath.bmp、basePath_1.bmp……（EMF 为 .emf），页面内容与打印相同
        /// （PrintDocument_PrintPage 的页面顺序），绘制类型为 ExportBmp 或 ExportWmf
        /// </summary>
        public void ExportImages(string basePath, EDrawType type)
        {
            // Rebuilds _dataSeq and _pageCount from the current layout flags, so the loop bound
            // and printPage's page lookup agree.
            calPageCount();

            string ext = type == EDrawType.ExportWmf ? ".emf" : ".bmp";
            for (int i = 0; i < _pageCount; i++)
            {
                _curPageIndex = i;
                // Page 0 keeps the base name and later pages get a suffix: basePath.bmp,
                // basePath_1.bmp, basePath_2.bmp.
                string fileName = basePath + (i == 0 ? "" : "_" + i) + ext;

                // A bitmap is created for both formats. For BMP it is the drawing target, and for
                // EMF it only supplies the reference device context.
                Bitmap bitmap = new Bitmap(LayoutArgs.PaperWidth, LayoutArgs.PaperHeight, PixelFormat.Format24bppRgb);
                Graphics g_bitmap = Graphics.FromImage(bitmap);
                Metafile metafile = null;
                Graphics graph;
                if (type == EDrawType.ExportWmf)
                {
                    // The metafile is recorded against the bitmap's device context, with a frame
                    // in pixels the size of the paper. The handle is released right after the
                    // metafile is created so g_bitmap can later be disposed normally.
                    IntPtr hdc = g_bitmap.GetHdc();
                    metafile = new Metafile(fileName, hdc, new Rectangle(0, 0, LayoutArgs.PaperWidth, LayoutArgs.PaperHeight), MetafileFrameUnit.Pixel);
                    g_bitmap.ReleaseHdc(hdc);
                    graph = Graphics.FromImage(metafile);
                }
                else
                {
                    graph = g_bitmap;
                }

                graph.Clear(Color.White);
                // printPage draws the page at _curPageIndex and then increments it. That is why
                // the loop assigns the index from i each time.
                printPage(ref graph, type);

                if (metafile != null)
                {
                    // The metafile's Graphics is disposed before the metafile itself, which ends
                    // the recording into the file given to its constructor, so no Save call is
                    // made for EMF.
                    graph.Dispose();
                    metafile.Dispose();
                }
                else
                {
                    bitmap.Save(fileName, ImageFormat.Bmp);
                }
                g_bitmap.Dispose();
                bitmap.Dispose();
            }
            // Resets the index so a later print or preview starts at the first page.
            _curPageIndex = 0;
        }
        #endregion
    }
}
