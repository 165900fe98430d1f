/*
 * Draws the report pages onto a Graphics surface for printing, preview and image output, and loads
 * or saves the report layout as UTF-8 JSON. calPageCount turns the LayoutArgs show flags into the
 * ordered page list _dataSeq and the count _pageCount. printPage then reads the entry at
 * _curPageIndex and draws, in order, the header, the title with a page-kind suffix, the page body,
 * the footer and the page number. PrintDocument_PrintPage calls printPage once per page and resets
 * the index after the last one. _curPageIndex, _pageCount, _dataSeq, _headerTextSuffix and
 * _zoomRatio are shared by these methods, so calPageCount must run before any page is drawn.
 */
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WelsaRia.Properties;

namespace WelsaRia
{
    public partial class CSWTReport
    {
        #region 私有方法

        /// <summary>
        /// The page order is fixed: vertical histogram, shear-wave list, compression-wave list,
        /// summary, then source data. Every increment of _pageCount is paired with one Add, so
        /// after this method _pageCount equals the number of entries in _dataSeq.
        /// </summary>
        private void calPageCount()
        {
            // Both are reset first so that calling this again after a layout change rebuilds the
            // list rather than appending duplicate pages.
            _pageCount = 0;
            _dataSeq.Clear();

            if (LayoutArgs.DataVHistogram.Show)
            {
                _pageCount++;
                _dataSeq.Add(CSWTReportPageSeq.vhistogram);    //V垂直曲线图
            }

            if (LayoutArgs.DataWaveList.Show)
            {
                // The X and Y shear options share one page: the page is added if either is on, and
                // only once if both are on.
                if (LayoutArgs.DataWaveList.ShowSWaveX || LayoutArgs.DataWaveList.ShowSWaveY)
                {
                    _dataSeq.Add(CSWTReportPageSeq.waveListShear);  //剪切波数据列表
                    _pageCount++;
                }

                if (LayoutArgs.DataWaveList.ShowPWaveZ)
                {
                    _dataSeq.Add(CSWTReportPageSeq.waveListCompress);  //压缩波数据列表
                    _pageCount++;
                }
            }

            if (LayoutArgs.DataSummary.Show)
            {
                _pageCount++;
                _dataSeq.Add(CSWTReportPageSeq.summary);
            }

            if (LayoutArgs.DataSrcTable.show)
            {
                _pageCount++;
                _dataSeq.Add(CSWTReportPageSeq.sourceData);
            }
        }

        /// <summary>
        /// Returns false with layoutArgs set to null when the file does not exist, or when reading
        /// or deserializing throws. The text is read as UTF-8 to match what SaveReportLayout
        /// writes.
        /// </summary>
        public static bool ReadReportLayout(out CReportLayoutArgs layoutArgs, string fullPath)
        {
            if (!File.Exists(fullPath))
            {
                layoutArgs = null;
                return false;
            }

            try
            {
                string json = File.ReadAllText(fullPath, Encoding.UTF8);
                layoutArgs = JsonConvert.DeserializeObject<CReportLayoutArgs>(json);
            }
            catch (Exception)
            {
                layoutArgs = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Serializes with default Json.NET settings and overwrites any existing file; any
        /// exception, such as a missing directory or a denied write, is swallowed and reported only
        /// as false.
        /// </summary>
        public static bool SaveReportLayout(CReportLayoutArgs layoutArgs, string fullPath)
        {
            try
            {
                string json = JsonConvert.SerializeObject(layoutArgs);
                File.WriteAllText(fullPath, json, Encoding.UTF8);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// printPage advances _curPageIndex, so comparing it with _pageCount after the call tells
        /// whether the page just drawn was the last. For example, with 3 pages the third event
        /// leaves the index at 3, which equals the count. Resetting the index to 0 lets the next
        /// print or preview pass start again from the first page.
        /// </summary>
        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics graph = e.Graphics;
            printPage(ref graph, EDrawType.ExportPrint);

            if (_curPageIndex == _pageCount)
            {
                _curPageIndex = 0;
                e.HasMorePages = false;     //为true时，一直在loop
            }
            else
            {
                e.HasMorePages = true;
            }
        }

        /// <summary>
        /// 画 _curPageIndex 页：报表头、标题与该页内容、报表尾和页码，并把页序号前移一页。
        /// 打印、预览和图片输出共用，type 为绘制类型。
        /// </summary>
        private void printPage(ref Graphics graph, EDrawType type)
        {
            // Every drawing call for the page inherits these quality settings from the Graphics
            // object, so they are set before anything is drawn.
            graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            graph.PixelOffsetMode = PixelOffsetMode.HighQuality;
            graph.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graph.SmoothingMode = SmoothingMode.HighQuality;

            printReportHeader(ref graph);

            // The separator is added only when the title has text. The title then reads "Title -
            // PageName", or just the page name when the title is empty.
            string split = "";

            if (!String.IsNullOrEmpty(LayoutArgs.Title.Text))
            {
                split = " - ";
            }

            // Each block sets _headerTextSuffix before calling printReportTitle, because the title
            // draws Title.Text followed by that suffix. The index is not changed until after the
            // footer, so every block tests the same entry.
            if (_dataSeq[_curPageIndex] == CSWTReportPageSeq.vhistogram)
            {
                _headerTextSuffix = split + Resources.String85;
                printReportTitle(ref graph);
                printVHistogram2(ref graph, type);
            }

            if (_dataSeq[_curPageIndex] == CSWTReportPageSeq.waveListShear)
            {
                _headerTextSuffix = split + Resources.String86;
                printReportTitle(ref graph);
                printWaveList(ref graph, EWaveType.Shear, type);
            }

            if (_dataSeq[_curPageIndex] == CSWTReportPageSeq.waveListCompress)
            {
                _headerTextSuffix = split + Resources.String87;
                printReportTitle(ref graph);
                printWaveList(ref graph, EWaveType.Compress, type);
            }

            if (_dataSeq[_curPageIndex] == CSWTReportPageSeq.summary)
            {
                _headerTextSuffix = split + Resources.String79;
                printReportTitle(ref graph);
                printSummary(ref graph, type);
            }

            if (_dataSeq[_curPageIndex] == CSWTReportPageSeq.sourceData)
            {
                _headerTextSuffix = split + Resources.String77;
                printReportTitle(ref graph);
                printSourceData(ref graph, type);
            }

            printReportFooter(ref graph);

            // The index is advanced before the page number is drawn, so printReportPage sees a
            // 1-based page index. The first page is numbered with an index of 1.
            _curPageIndex++;

            printReportPage(ref graph);
        }

        /// <summary>
        /// Each click adds 0.5 to the zoom, and 2.5 wraps back to 1.0. Starting from 1.0 this
        /// cycles 1.0, 1.5, 2.0, 1.0. The exact comparison works because steps of 0.5 are exactly
        /// representable in a double.
        /// </summary>
        private void PrintPrewDialog_Zoom(object sender, EventArgs e)
        {
            _zoom += 0.5;
            if (_zoom == 2.5) _zoom = 1.0;
            _printPrevDlg.PrintPreviewControl.Zoom = _zoom;

        }

        private void PrintPreviewControl_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!SystemInformation.MouseWheelPresent) return;   //鼠标滚轮是否安装

            // Wheel up moves to the previous page and wheel down to the next. Both directions wrap
            // around at the ends of the page range. Only the preview's start page moves; the print
            // index _curPageIndex is left alone, so a later print still starts at the first page.
            int startPage = _printPrevDlg.PrintPreviewControl.StartPage;
            // A positive Delta is an upward wheel turn.
            if (e.Delta > 0)
            {
                // Example with 4 pages: turning up from page 0 goes to 3, and turning down from
                // page 3 reaches 4, which equals _pageCount and wraps to 0.
                if (startPage == 0)
                {
                    startPage = _pageCount - 1;
                }
                else
                {
                    startPage--;
                }
            }
            else
            {
                startPage++;
                if (startPage == _pageCount)
                {
                    startPage = 0;
                }
            }

            _printPrevDlg.PrintPreviewControl.StartPage = startPage;
        }

        /// <summary>
        /// The header is drawn inside the top margin, just above the title. Its box ends at
        /// MarginTop and is Size + 10 tall. For example, with MarginTop 60, Size 20 and a zoom
        /// ratio of 1, it spans y 30 to 60. Align is cast straight to StringAlignment, so 0, 1 and
        /// 2 mean near, center and far.
        /// </summary>
        private void printReportHeader(ref Graphics graph)
        {
            if (!LayoutArgs.Header.Show) return;

            StringFormat format = new StringFormat
            {
                LineAlignment = StringAlignment.Center,
                Alignment = (StringAlignment)LayoutArgs.Header.Align,
            };

            int reportHeaderHeight = LayoutArgs.Header.Size + 10;
            RectangleF rect = new RectangleF
            {
                X = LayoutArgs.MarginLeft * _zoomRatio,
                Y = LayoutArgs.MarginTop * _zoomRatio - reportHeaderHeight * _zoomRatio,
                Width = LayoutArgs.Layout.ReportWidth * _zoomRatio,
                Height = reportHeaderHeight * _zoomRatio,
            };

            // The font size is given in pixels and scaled by _zoomRatio, so the text scales
            // together with the layout boxes.
            Font font = new Font("宋体", LayoutArgs.Header.Size * _zoomRatio, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
            graph.DrawString(LayoutArgs.Header.Text, font, System.Drawing.Brushes.Black, rect, format);
            font.Dispose();
            format.Dispose();
        }

        private void printReportFooter(ref Graphics graph)
        {
            if (!LayoutArgs.Footer.Show) return;

            StringFormat format = new StringFormat
            {
                LineAlignment = StringAlignment.Center,
                Alignment = (StringAlignment)LayoutArgs.Footer.Align,
            };

            // The footer box starts at the top of the bottom margin, PaperHeight - MarginBottom,
            // and is Footer.Size + 10 tall, scaled by the zoom ratio.
            RectangleF rect = new RectangleF
            {
                X = LayoutArgs.MarginLeft * _zoomRatio,
                Y = LayoutArgs.PaperHeight * _zoomRatio - LayoutArgs.MarginBottom * _zoomRatio,
                Width = LayoutArgs.Layout.ReportWidth * _zoomRatio,
                Height = (LayoutArgs.Footer.Size + 10) * _zoomRatio,
            };

            Font font = new Font("宋体", LayoutArgs.Footer.Size * _zoomRatio, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
            graph.DrawString(LayoutArgs.Footer.Text, font, System.Drawing.Brushes.Black, rect, format);
            font.Dispose();
            format.Dispose();

        }

        /// <summary>
        /// The number is _curPageIndex + Startpage - 1, with the index already advanced by
        /// printPage. For the second page with Startpage 1 the number is 2. Style 0 gives "2",
        /// style 1 gives "-2-", and style 2 wraps the number in String88 and String89. Any other
        /// style also appends String90, the total _pageCount and String89 again.
        /// </summary>
        private void printReportPage(ref Graphics graph)
        {
            if (!LayoutArgs.PageNum.Show) return;

            string text;

            switch (LayoutArgs.PageNum.Style)
            {
                case 0:
                    text = string.Format("{0}", _curPageIndex + LayoutArgs.PageNum.Startpage - 1);
                    break;
                case 1:
                    text = string.Format("-{0}-", _curPageIndex + LayoutArgs.PageNum.Startpage - 1);
                    break;
                case 2:
                    text = Resources.String88 + string.Format("{0}", _curPageIndex + LayoutArgs.PageNum.Startpage - 1) + Resources.String89;
                    break;
                default:
                    text = Resources.String88 + string.Format("{0}", _curPageIndex + LayoutArgs.PageNum.Startpage - 1) +
                        Resources.String89 + Resources.String90 + string.Format("{0}", _pageCount) + Resources.String89;
                    break;
            }

            StringFormat format = new StringFormat
            {
                LineAlignment = StringAlignment.Center,
                Alignment = (StringAlignment)LayoutArgs.PageNum.Align,
            };

            // The box sits 10 units below the top of the bottom margin. The 10 is added after
            // scaling, so unlike the other terms it does not grow with _zoomRatio.
            RectangleF rect = new RectangleF
            {
                X = LayoutArgs.MarginLeft * _zoomRatio,
                Y = LayoutArgs.PaperHeight * _zoomRatio - LayoutArgs.MarginBottom * _zoomRatio + 10,
                Width = LayoutArgs.Layout.ReportWidth * _zoomRatio,
                Height = 20 * _zoomRatio,
            };

            // The page number uses the body font size rather than a size of its own.
            Font font = new Font("宋体", LayoutArgs.Layout.BodySize * _zoomRatio, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
            graph.DrawString(text, font, System.Drawing.Brushes.Black, rect, format);
            font.Dispose();
            format.Dispose();
        }

        /// <summary>
        /// 报表页面：标题栏
        /// </summary>
        /// <param name="graph"></param>
        private void printReportTitle(ref Graphics graph)
        {
            // Only the horizontal alignment is centered. The vertical alignment keeps its default,
            // so the title sits at the top of its TitleHeight box, which starts at MarginTop.
            StringFormat format = new StringFormat
            {
                Alignment = StringAlignment.Center,
            };

            RectangleF rect = new RectangleF
            {
                X = LayoutArgs.MarginLeft * _zoomRatio,
                Y = LayoutArgs.MarginTop * _zoomRatio,
                Width = LayoutArgs.Layout.ReportWidth * _zoomRatio,
                Height = LayoutArgs.Layout.TitleHeight * _zoomRatio,
            };

            Font font = new Font("宋体", LayoutArgs.Title.Size * _zoomRatio, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);
            graph.DrawString(LayoutArgs.Title.Text + _headerTextSuffix, font, System.Drawing.Brushes.Black, rect, format);
            font.Dispose();
            format.Dispose();

        }

        /// <summary>
        /// 报表页面：通用报表头
        /// </summary>
        /// <param name="graph"></param>
        private void printGeneralHeader(ref Graphics graph)
        {
            // Draws the outer report frame below the title and fills its first three rows with a
            // job-information grid. Each row is split into four cells of 1/6, 3/6, 1/6 and 1/6 of
            // the width, holding a label, a value, a label and a value. Labels are centered;
            // values are near-aligned with a 5-unit left inset.
            CSWTReportLayout layout = LayoutArgs.Layout;

            int rectWidth = LayoutArgs.Layout.ReportWidth;
            // The frame height is the report height minus the title height and the footer font
            // size.
            int rectHeight = LayoutArgs.Layout.ReportHeight - layout.TitleHeight - LayoutArgs.Footer.Size;

            rectWidth *= _zoomRatio;
            rectHeight *= _zoomRatio;


            RectangleF rect = new RectangleF();
            Font font = new Font("宋体", layout.BodySize * _zoomRatio, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);

            Pen pen = new Pen(Color.Black, 1 * _zoomRatio);
            StringFormat format = new StringFormat
            {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Center,
            };

            // Drawing starts at the left margin and just below the title band.
            float LineStartX = LayoutArgs.MarginLeft * _zoomRatio;
            float LineStartY = LayoutArgs.MarginTop * _zoomRatio + layout.TitleHeight * _zoomRatio;

            //绘制报表框
            graph.DrawRectangle(pen, LineStartX, LineStartY, rectWidth, rectHeight);

            CSWTSettingParam cfg = _controller.SwtData.Config;

            // rect is reused as a moving cell box: X and Width change for each cell, and Y and
            // Height change for each row.
            rect.X = LineStartX;
            rect.Y = LineStartY;
            rect.Height = layout.RowHeight * _zoomRatio;

            //第1行由4格组成
            graph.DrawLine(pen, LineStartX, LineStartY + layout.RowHeight * _zoomRatio
                , LineStartX + rectWidth, LineStartY + layout.RowHeight * _zoomRatio);

            // The cell widths use integer division. With a width of 600 the cells are 100, 300,
            // 100 and 100. With 605 they are 100, 302, 100 and 100, so the last cell ends 3 units
            // short of the frame.
            rect.Width = rectWidth / 6;
            graph.DrawString(Resources.String91, font, System.Drawing.Brushes.Black, rect, format);
            LineStartX += rect.Width;
            graph.DrawLine(pen, LineStartX, LineStartY,
                LineStartX, LineStartY + layout.RowHeight * _zoomRatio);

            // Value cells start 5 units, scaled, to the right of the divider, so their text does
            // not touch the line.
            rect.X = LineStartX + 5 * _zoomRatio;
            rect.Width = rectWidth * 3 / 6;
            format.Alignment = StringAlignment.Near;
            string value = cfg.JobInfo.PrjName;
            graph.DrawString(value, font, System.Drawing.Brushes.Black, rect, format);
            LineStartX += rect.Width;
            graph.DrawLine(pen, LineStartX, LineStartY,
                LineStartX, LineStartY + layout.RowHeight * _zoomRatio);

            rect.X = LineStartX;
            rect.Width = rectWidth / 6;
            format.Alignment = StringAlignment.Center;
            graph.DrawString(Resources.String92, font, System.Drawing.Brushes.Black, rect, format);
            LineStartX += rect.Width;
            graph.DrawLine(pen, LineStartX, LineStartY,
                LineStartX, LineStartY + layout.RowHeight * _zoomRatio);

            rect.X = LineStartX + 5 * _zoomRatio;
            rect.Width = rectWidth / 6;
            value = cfg.JobInfo.TestTime;
            format.Alignment = StringAlignment.Near;
            graph.DrawString(value, font, System.Drawing.Brushes.Black, rect, format);
            // The X position returns to the left margin and Y moves down one row before the next
            // row is drawn.
            LineStartX = LayoutArgs.MarginLeft * _zoomRatio;
            LineStartY += layout.RowHeight * _zoomRatio;

            //第2行由4格组成
            rect.X = LineStartX;
            rect.Y = LineStartY;
            rect.Height = layout.RowHeight * _zoomRatio;
            graph.DrawLine(pen, LineStartX, LineStartY + layout.RowHeight * _zoomRatio
                , LineStartX + rectWidth, LineStartY + layout.RowHeight * _zoomRatio);
            rect.Width = rectWidth / 6;
            value = Resources.String93;
            format.Alignment = StringAlignment.Center;
            graph.DrawString(value, font, System.Drawing.Brushes.Black, rect, format);
            LineStartX += rect.Width;
            graph.DrawLine(pen, LineStartX, LineStartY,
                LineStartX, LineStartY + layout.RowHeight * _zoomRatio);

            rect.X = LineStartX + 5 * _zoomRatio;
            rect.Width = rectWidth * 3 / 6;
            value = cfg.JobInfo.TestCompany;
            format.Alignment = StringAlignment.Near;
            graph.DrawString(value, font, System.Drawing.Brushes.Black, rect, format);
            LineStartX += rect.Width;
            graph.DrawLine(pen, LineStartX, LineStartY,
                LineStartX, LineStartY + layout.RowHeight * _zoomRatio);

            rect.X = LineStartX;
            rect.Width = rectWidth / 6;
            value = Resources.String94;
            format.Alignment = StringAlignment.Center;
            graph.DrawString(value, font, System.Drawing.Brushes.Black, rect, format);
            LineStartX += rect.Width;
            graph.DrawLine(pen, LineStartX, LineStartY,
                LineStartX, LineStartY + layout.RowHeight * _zoomRatio);

            rect.X = LineStartX + 5 * _zoomRatio;
            rect.Width = rectWidth / 6;
            value = cfg.JobInfo.Tester;
            format.Alignment = StringAlignment.Near;
            graph.DrawString(value, font, System.Drawing.Brushes.Black, rect, format);
            // Same row advance as at the end of the first row, ready for the third row.
            LineStartX = LayoutArgs.MarginLeft * _zoomRatio;
            LineStartY += layout.RowHeight * _zoomRatio;
            rect.X = LineStartX;
            rect.Y = LineStartY;
            rect.Height = layout.RowHeight * _zoomRatio;
            graph.DrawLine(pen, LineStartX, LineStartY + layout.RowHeight * _zoomRatio
                , LineStartX + rectWidth, LineStartY + layout.RowHeight * _zoomRatio);

            rect.Width = rectWidth / 6;
            value = Resources.String95;
            format.Alignment = StringAlignment.Center;
            graph.DrawString(value, font, System.Drawing.Brushes.Black, rect, format);
            LineStartX += rect.Width;
            graph.DrawLine(pen, LineStartX, LineStartY,
                LineStartX, LineStartY + layout.RowHeight * _zoomRatio);

            rect.X = LineStartX + 5 * _zoomRatio;
            rect.Width = rectWidth * 3 / 6;

            value = cfg.HoleInfo.HoleNum;
            format.Alignment = StringAlignment.Near;
            graph.DrawString(value, font, System.Drawing.Brushes.Black, rect, format);
            LineStartX += rect.Width;
            graph.DrawLine(pen, LineStartX, LineStartY,
                LineStartX, LineStartY + layout.RowHeight * _zoomRatio);

            rect.X = LineStartX;
            rect.Width = rectWidth / 6;
            value = Resources.String96;
            format.Alignment = StringAlignment.Center;
            graph.DrawString(value, font, System.Drawing.Brushes.Black, rect, format);
            LineStartX += rect.Width;
            graph.DrawLine(pen, LineStartX, LineStartY,
                LineStartX, LineStartY + layout.RowHeight * _zoomRatio);

            rect.X = LineStartX + 5 * _zoomRatio;
            rect.Width = rectWidth / 6;
            // The last value cell shows a fixed string rather than a field from the configuration.
            value ="QUADANOR";
            format.Alignment = StringAlignment.Near;
            graph.DrawString(value, font, System.Drawing.Brushes.Black, rect, format);

            // The font, pen and format are created once for the whole grid and disposed here,
            // after the last cell is drawn.
            font.Dispose();
            pen.Dispose();
            format.Dispose();
        }

        #endregion
    }
}
