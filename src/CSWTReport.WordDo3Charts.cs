using Xceed.Words.NET;
using Xceed.Document.NET;
using Image = Xceed.Document.NET.Image;
using DrawingText = System.Drawing.Text;
using DrawingImag = System.Drawing.Imaging;
using DrawingD2D = System.Drawing.Drawing2D;
using System.Drawing;
using WelsaRia.Properties;

namespace WelsaRia
{
    public partial class CSWTReport
    {
        //Histogram
        private void insertVHistogram_Do3(DocX document)
        {
            //准备数据
            CSWTReportLayout lor = LayoutArgs.Layout;
            // Three text rows of label/value pairs plus one merged row for the chart.
            int rowCount = 4;//行数
            // Columns alternate label, value, label, value.
            int colCount = 4;//每行格子数，文字+内容
            Border bod = new Border(BorderStyle.Tcbs_single, BorderSize.two, 0, Color.Black);
            Table tbl = document.InsertTable(rowCount, colCount);
            tbl.SetBorder(TableBorderType.InsideH, bod);
            tbl.SetBorder(TableBorderType.InsideV, bod);
            tbl.SetBorder(TableBorderType.Top, bod);
            tbl.SetBorder(TableBorderType.Bottom, bod);
            tbl.SetBorder(TableBorderType.Left, bod);
            tbl.SetBorder(TableBorderType.Right, bod);
            // Narrow left and right cell margins leave more room for label and value text in the
            // four columns.
            tbl.SetTableCellMargin(TableCellMarginType.left, 2);
            tbl.SetTableCellMargin(TableCellMarginType.right, 2);

            double hTotal = document.PageHeight - document.MarginTop - document.MarginBottom;
            double wTotal = document.PageWidth - document.MarginLeft - document.MarginRight;
            // Space for the title is reserved as twice its font size and taken out of the usable
            // page height before the table rows are sized.
            hTotal -= (LayoutArgs.Title.Size * 2);

            // Each text row is twice the body font size, scaled into the same units as the row
            // heights. This keeps one line of text with padding above and below.
            double aLineHeight = lor.BodySize * 2 * _factor7;
            // Only the first rowCount-1 rows are text rows. The last row is sized and merged
            // separately below.
            for (int i = 0; i < rowCount-1; i++)
            {
                tbl.Rows[i].Height = aLineHeight;
                for (int j = 0; j < colCount; j++)
                { tbl.Rows[i].Cells[j].VerticalAlignment = VerticalAlignment.Center; }//垂直对齐方式
            }
            // The title allowance is subtracted in page units first and the total is scaled
            // afterwards, so it is scaled once together with the rest. Moving the subtraction
            // below this line would change the chart height.
            hTotal = hTotal * _factor7;
            // The chart row gets whatever height is left after the three fixed text rows. For
            // example, with 700 left after the title, BodySize 10 and _factor7 1, each text row is
            // 20, so the three take 60 and the chart row gets 640. If BodySize grows, the chart
            // shrinks rather than the page overflowing.
            hTotal = hTotal - (rowCount - 1) * aLineHeight;
            tbl.Rows[rowCount - 1].Height = hTotal;
            // After merging, the single remaining cell still holds a paragraph from each merged
            // cell. The loop below trims them so the picture is the only content.
            tbl.Rows[rowCount - 1].MergeCells(0, colCount - 1);

            // Index 1 is removed colCount-1 times because each removal shifts the next paragraph
            // down into slot 1. Paragraph 0 is kept for the picture.
            for (int ii = 0; ii < colCount - 1; ii++)
            { tbl.Rows[rowCount - 1].Cells[0].RemoveParagraphAt(1); }
            
            // All header text uses the same font and the layout body size, so row heights computed
            // from BodySize fit the text.
            string fnt = "宋体";
            int ss = 0;
            // The header is filled row by row. The even columns hold a resource label and the odd
            // columns hold its value: project and test time, then company and tester, then hole
            // number and instrument.
            Paragraph para1 = tbl.Rows[ss].Cells[0].Paragraphs[0];
            para1.Append(Resources.String91);
            para1.Font(fnt);
            para1.FontSize(lor.BodySize);
            Paragraph para2 = tbl.Rows[ss].Cells[1].Paragraphs[0];
            para2.Append(_controller.SwtData.Config.JobInfo.PrjName);
            para2.Font(fnt);
            para2.FontSize(lor.BodySize);
            Paragraph para3 = tbl.Rows[ss].Cells[2].Paragraphs[0];
            para3.Append(Resources.String92);
            para3.Font(fnt);
            para3.FontSize(lor.BodySize);
            Paragraph para4 = tbl.Rows[ss].Cells[3].Paragraphs[0];
            para4.Append(_controller.SwtData.Config.JobInfo.TestTime);
            para4.Font(fnt);
            para4.FontSize(lor.BodySize);
            ss++;
            Paragraph para5 = tbl.Rows[ss].Cells[0].Paragraphs[0];
            para5.Append(Resources.String93);
            para5.Font(fnt);
            para5.FontSize(lor.BodySize);
            Paragraph para6 = tbl.Rows[ss].Cells[1].Paragraphs[0];
            para6.Append(_controller.SwtData.Config.JobInfo.TestCompany);
            para6.Font(fnt);
            para6.FontSize(lor.BodySize);
            Paragraph para7 = tbl.Rows[ss].Cells[2].Paragraphs[0];
            para7.Append(Resources.String94);
            para7.Font(fnt);
            para7.FontSize(lor.BodySize);
            Paragraph para8 = tbl.Rows[ss].Cells[3].Paragraphs[0];
            para8.Append(_controller.SwtData.Config.JobInfo.Tester);
            para8.Font(fnt);
            para8.FontSize(lor.BodySize);
            ss++;
            Paragraph para9 = tbl.Rows[ss].Cells[0].Paragraphs[0];
            para9.Append(Resources.String95);
            para9.Font(fnt);
            para9.FontSize(lor.BodySize);
            Paragraph para10 = tbl.Rows[ss].Cells[1].Paragraphs[0];
            para10.Append(_controller.SwtData.Config.HoleInfo.HoleNum);
            para10.Font(fnt);
            para10.FontSize(lor.BodySize);
            Paragraph para11 = tbl.Rows[ss].Cells[2].Paragraphs[0];
            para11.Append(Resources.String96);
            para11.Font(fnt);
            para11.FontSize(lor.BodySize);
            Paragraph para12 = tbl.Rows[ss].Cells[3].Paragraphs[0];
            // The instrument value is a fixed text, not read from the job data.
            para12.Append("QUADANOR");
            para12.Font(fnt);
            para12.FontSize(lor.BodySize);

            string imagePath;
            imagePath = createEmfPath("emf");
            // The chart file must be completely written before document.AddImage reads it, so the
            // draw call, which disposes the metafile, has to come first.
            drawVHistogram_Np3(imagePath);
            Paragraph para13 = tbl.Rows[rowCount-1].Cells[0].Paragraphs[0];
            Image img = document.AddImage(imagePath);
            int im = (int)(wTotal*_factor7);
            int ih = (int)hTotal;
            // CreatePicture takes height first and width second, so ih comes before im. The
            // picture fills the merged last row: its height is the remainder left in hTotal, and
            // its width is the text width between the margins scaled by _factor7.
            para13.AppendPicture(img.CreatePicture(ih, im));
        }
        
        /// <summary>
        /// 绘制直方图
        /// </summary>
        /// <param name="fileName">emf路径</param>
        private void drawVHistogram_Np3(string fileName)
        {
            CSWTReportLayout lor = LayoutArgs.Layout;
            int x0 = LayoutArgs.MarginLeft;
            int y0 = LayoutArgs.MarginTop;
            int title = lor.TitleHeight;
            int hrow = lor.RowHeight;
            int w = lor.ReportWidth+1;
            // The chart height leaves out the title and the three text rows of the report layout,
            // matching the table that sits above the picture in the document. The result is then
            // scaled by _adjust.
            int h = lor.ReportHeight - lor.TitleHeight - lor.RowHeight * 3;
            h = (int)(h * _adjust);
            Bitmap bmp = new Bitmap(w, h, DrawingImag.PixelFormat.Format24bppRgb);
            Graphics g0 = Graphics.FromImage(bmp);//创建位图
            // The metafile takes its reference device from a bitmap context, so drawing is
            // recorded as vectors into the file at fileName rather than as pixels.
            DrawingImag.Metafile mf = new DrawingImag.Metafile(fileName, g0.GetHdc());
            Graphics g = Graphics.FromImage(mf);
            //创建绘图
            g.Clear(Color.White);
            g.TextRenderingHint = DrawingText.TextRenderingHint.ClearTypeGridFit;
            g.PixelOffsetMode = DrawingD2D.PixelOffsetMode.HighQuality;
            g.InterpolationMode = DrawingD2D.InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = DrawingD2D.SmoothingMode.HighQuality;
            // Drawing uses the export-to-Word mode so the output is laid out for the document page
            // rather than for the screen.
            printVHistogram(ref g, EDrawType.ExportWord);
            g.Save();
            g.Dispose();
            // Disposing the metafile closes the file on disk. It must happen before the caller
            // adds the image to the document.
            mf.Dispose();
            g0.ReleaseHdc();  //释放 GetHdc 取得的句柄：Mono 终结未释放句柄的 Graphics 时抛出异常并终止程序
            g0.Dispose();
            bmp.Dispose();
        }
        
        //波列图波速
        private void insertWaveListShear_Do3(DocX document)
        {
            //准备数据
            CSWTReportLayout lor = LayoutArgs.Layout;
            int rowCount = 4;//行数
            int colCount = 4;//每行格子数，文字+内容
            Border bod = new Border(BorderStyle.Tcbs_single, BorderSize.two, 0, Color.Black);
            // Same table layout as the histogram page. Only the chart drawn into the last row
            // differs.
            Table tbl = document.InsertTable(rowCount, colCount);
            tbl.SetBorder(TableBorderType.InsideH, bod);
            tbl.SetBorder(TableBorderType.InsideV, bod);
            tbl.SetBorder(TableBorderType.Top, bod);
            tbl.SetBorder(TableBorderType.Bottom, bod);
            tbl.SetBorder(TableBorderType.Left, bod);
            tbl.SetBorder(TableBorderType.Right, bod);
            tbl.SetTableCellMargin(TableCellMarginType.left, 2);
            tbl.SetTableCellMargin(TableCellMarginType.right, 2);

            double hTotal = document.PageHeight - document.MarginTop - document.MarginBottom;
            double wTotal = document.PageWidth - document.MarginLeft - document.MarginRight;
            hTotal -= (LayoutArgs.Title.Size * 2);

            double aLineHeight = lor.BodySize * 2 * _factor7;
            for (int i = 0; i < rowCount - 1; i++)
            {
                tbl.Rows[i].Height = aLineHeight;
                for (int j = 0; j < colCount; j++)
                { tbl.Rows[i].Cells[j].VerticalAlignment = VerticalAlignment.Center; }//垂直对齐方式
            }
            // As on the histogram page, the title allowance is taken out before scaling, and the
            // chart row gets what the three text rows leave.
            hTotal = hTotal * _factor7;
            hTotal = hTotal - (rowCount - 1) * aLineHeight;
            tbl.Rows[rowCount - 1].Height = hTotal;
            tbl.Rows[rowCount - 1].MergeCells(0, colCount - 1);

            // Trims the extra paragraphs left by the merge, keeping paragraph 0 for the picture.
            for (int ii = 0; ii < colCount - 1; ii++)
            { tbl.Rows[rowCount - 1].Cells[0].RemoveParagraphAt(1); }
            
            string fnt = "宋体";
            int ss = 0;
            Paragraph para1 = tbl.Rows[ss].Cells[0].Paragraphs[0];
            para1.Append(Resources.String91);
            para1.Font(fnt);
            para1.FontSize(lor.BodySize);
            Paragraph para2 = tbl.Rows[ss].Cells[1].Paragraphs[0];
            para2.Append(_controller.SwtData.Config.JobInfo.PrjName);
            para2.Font(fnt);
            para2.FontSize(lor.BodySize);
            Paragraph para3 = tbl.Rows[ss].Cells[2].Paragraphs[0];
            para3.Append(Resources.String92);
            para3.Font(fnt);
            para3.FontSize(lor.BodySize);
            Paragraph para4 = tbl.Rows[ss].Cells[3].Paragraphs[0];
            para4.Append(_controller.SwtData.Config.JobInfo.TestTime);
            para4.Font(fnt);
            para4.FontSize(lor.BodySize);
            ss++;
            Paragraph para5 = tbl.Rows[ss].Cells[0].Paragraphs[0];
            para5.Append(Resources.String93);
            para5.Font(fnt);
            para5.FontSize(lor.BodySize);
            Paragraph para6 = tbl.Rows[ss].Cells[1].Paragraphs[0];
            para6.Append(_controller.SwtData.Config.JobInfo.TestCompany);
            para6.Font(fnt);
            para6.FontSize(lor.BodySize);
            Paragraph para7 = tbl.Rows[ss].Cells[2].Paragraphs[0];
            para7.Append(Resources.String94);
            para7.Font(fnt);
            para7.FontSize(lor.BodySize);
            Paragraph para8 = tbl.Rows[ss].Cells[3].Paragraphs[0];
            para8.Append(_controller.SwtData.Config.JobInfo.Tester);
            para8.Font(fnt);
            para8.FontSize(lor.BodySize);
            ss++;
            Paragraph para9 = tbl.Rows[ss].Cells[0].Paragraphs[0];
            para9.Append(Resources.String95);
            para9.Font(fnt);
            para9.FontSize(lor.BodySize);
            Paragraph para10 = tbl.Rows[ss].Cells[1].Paragraphs[0];
            para10.Append(_controller.SwtData.Config.HoleInfo.HoleNum);
            para10.Font(fnt);
            para10.FontSize(lor.BodySize);
            Paragraph para11 = tbl.Rows[ss].Cells[2].Paragraphs[0];
            para11.Append(Resources.String96);
            para11.Font(fnt);
            para11.FontSize(lor.BodySize);
            Paragraph para12 = tbl.Rows[ss].Cells[3].Paragraphs[0];
            para12.Append("QUADANOR");
            para12.Font(fnt);
            para12.FontSize(lor.BodySize);

            string imagePath;
            imagePath = createEmfPath("emf");
            // The shear-wave chart must be fully written and its file closed before AddImage reads
            // it.
            drawWaveListShear_Np3(imagePath);
            Paragraph para13 = tbl.Rows[rowCount - 1].Cells[0].Paragraphs[0];
            Image img = document.AddImage(imagePath);
            int im = (int)(wTotal*_factor7);
            int ih = (int)hTotal;
            // The height argument comes first, then the width.
            para13.AppendPicture(img.CreatePicture(ih, im));
        }
        
        private void drawWaveListShear_Np3(string fileName)
        {
            CSWTReportLayout lor = LayoutArgs.Layout;
            int x0 = LayoutArgs.MarginLeft;
            int y0 = LayoutArgs.MarginTop;
            int title = lor.TitleHeight;
            int hrow = lor.RowHeight;
            int w = lor.ReportWidth+1;
            // Same chart size as the histogram: the report height less the title and three text
            // rows, scaled by _adjust.
            int h = lor.ReportHeight - lor.TitleHeight - lor.RowHeight * 3;
            h = (int)(h * _adjust);
            Bitmap bmp = new Bitmap(w, h, DrawingImag.PixelFormat.Format24bppRgb);
            Graphics g0 = Graphics.FromImage(bmp);//创建位图
            DrawingImag.Metafile mf = new DrawingImag.Metafile(fileName, g0.GetHdc());
            Graphics g = Graphics.FromImage(mf);
            //创建绘图
            g.Clear(Color.White);
            g.TextRenderingHint = DrawingText.TextRenderingHint.ClearTypeGridFit;
            g.PixelOffsetMode = DrawingD2D.PixelOffsetMode.HighQuality;
            g.InterpolationMode = DrawingD2D.InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = DrawingD2D.SmoothingMode.HighQuality;
            // Draws the shear wave list in Word export mode into the metafile.
            printWaveList(ref g, EWaveType.Shear, EDrawType.ExportWord);

            g.Save();
            g.Dispose();
            // Closing the metafile here finalizes the file for the caller.
            mf.Dispose();
            g0.ReleaseHdc();  //释放 GetHdc 取得的句柄：Mono 终结未释放句柄的 Graphics 时抛出异常并终止程序
            g0.Dispose();
            bmp.Dispose();
        }
        
        private void insertWaveListCompress_Do3(DocX document)
        {
            //准备数据
            CSWTReportLayout lor = LayoutArgs.Layout;
            int rowCount = 4;//行数
            int colCount = 4;//每行格子数，文字+内容
            Border bod = new Border(BorderStyle.Tcbs_single, BorderSize.two, 0, Color.Black);
            // Same table layout again. Only the compression-wave chart differs.
            Table tbl = document.InsertTable(rowCount, colCount);
            tbl.SetBorder(TableBorderType.InsideH, bod);
            tbl.SetBorder(TableBorderType.InsideV, bod);
            tbl.SetBorder(TableBorderType.Top, bod);
            tbl.SetBorder(TableBorderType.Bottom, bod);
            tbl.SetBorder(TableBorderType.Left, bod);
            tbl.SetBorder(TableBorderType.Right, bod);
            tbl.SetTableCellMargin(TableCellMarginType.left, 2);
            tbl.SetTableCellMargin(TableCellMarginType.right, 2);

            double hTotal = document.PageHeight - document.MarginTop - document.MarginBottom;
            double wTotal = document.PageWidth - document.MarginLeft - document.MarginRight;
            hTotal -= (LayoutArgs.Title.Size * 2);

            double aLineHeight = lor.BodySize * 2 * _factor7;
            for (int i = 0; i < rowCount - 1; i++)
            {
                tbl.Rows[i].Height = aLineHeight;
                for (int j = 0; j < colCount; j++)
                { tbl.Rows[i].Cells[j].VerticalAlignment = VerticalAlignment.Center; }//垂直对齐方式
            }
            // The title allowance is removed before scaling, and the remainder after three text
            // rows goes to the chart.
            hTotal = hTotal * _factor7;
            hTotal = hTotal - (rowCount - 1) * aLineHeight;
            tbl.Rows[rowCount - 1].Height = hTotal;
            tbl.Rows[rowCount - 1].MergeCells(0, colCount - 1);

            // Keeps only paragraph 0 in the merged cell.
            for (int ii = 0; ii < colCount - 1; ii++)
            { tbl.Rows[rowCount - 1].Cells[0].RemoveParagraphAt(1); }
            
            string fnt = "宋体";
            int ss = 0;
            Paragraph para1 = tbl.Rows[ss].Cells[0].Paragraphs[0];
            para1.Append(Resources.String91);
            para1.Font(fnt);
            para1.FontSize(lor.BodySize);
            Paragraph para2 = tbl.Rows[ss].Cells[1].Paragraphs[0];
            para2.Append(_controller.SwtData.Config.JobInfo.PrjName);
            para2.Font(fnt);
            para2.FontSize(lor.BodySize);
            Paragraph para3 = tbl.Rows[ss].Cells[2].Paragraphs[0];
            para3.Append(Resources.String92);
            para3.Font(fnt);
            para3.FontSize(lor.BodySize);
            Paragraph para4 = tbl.Rows[ss].Cells[3].Paragraphs[0];
            para4.Append(_controller.SwtData.Config.JobInfo.TestTime);
            para4.Font(fnt);
            para4.FontSize(lor.BodySize);
            ss++;
            Paragraph para5 = tbl.Rows[ss].Cells[0].Paragraphs[0];
            para5.Append(Resources.String93);
            para5.Font(fnt);
            para5.FontSize(lor.BodySize);
            Paragraph para6 = tbl.Rows[ss].Cells[1].Paragraphs[0];
            para6.Append(_controller.SwtData.Config.JobInfo.TestCompany);
            para6.Font(fnt);
            para6.FontSize(lor.BodySize);
            Paragraph para7 = tbl.Rows[ss].Cells[2].Paragraphs[0];
            para7.Append(Resources.String94);
            para7.Font(fnt);
            para7.FontSize(lor.BodySize);
            Paragraph para8 = tbl.Rows[ss].Cells[3].Paragraphs[0];
            para8.Append(_controller.SwtData.Config.JobInfo.Tester);
            para8.Font(fnt);
            para8.FontSize(lor.BodySize);
            ss++;
            Paragraph para9 = tbl.Rows[ss].Cells[0].Paragraphs[0];
            para9.Append(Resources.String95);
            para9.Font(fnt);
            para9.FontSize(lor.BodySize);
            Paragraph para10 = tbl.Rows[ss].Cells[1].Paragraphs[0];
            para10.Append(_controller.SwtData.Config.HoleInfo.HoleNum);
            para10.Font(fnt);
            para10.FontSize(lor.BodySize);
            Paragraph para11 = tbl.Rows[ss].Cells[2].Paragraphs[0];
            para11.Append(Resources.String96);
            para11.Font(fnt);
            para11.FontSize(lor.BodySize);
            Paragraph para12 = tbl.Rows[ss].Cells[3].Paragraphs[0];
            para12.Append("QUADANOR");
            para12.Font(fnt);
            para12.FontSize(lor.BodySize);

            string imagePath;
            imagePath = createEmfPath("emf");
            // The compression chart file must exist and be closed before it is added.
            drawWaveListCompress_Np3(imagePath);
            Paragraph para13 = tbl.Rows[rowCount-1].Cells[0].Paragraphs[0];
            Image img = document.AddImage(imagePath);
            int im = (int)(wTotal*_factor7);
            int ih = (int)hTotal;
            // The height argument comes first, then the width.
            para13.AppendPicture(img.CreatePicture(ih, im));
        }
        
        private void drawWaveListCompress_Np3(string fileName)
        {
            CSWTReportLayout lor = LayoutArgs.Layout;
            int x0 = LayoutArgs.MarginLeft;
            int y0 = LayoutArgs.MarginTop;
            int title = lor.TitleHeight;
            int hrow = lor.RowHeight;
            int w = lor.ReportWidth+1;
            // Chart height excludes the title and three text rows, then is scaled by _adjust.
            int h = lor.ReportHeight - lor.TitleHeight - lor.RowHeight * 3;
            h = (int)(h * _adjust);
            Bitmap bmp = new Bitmap(w, h, DrawingImag.PixelFormat.Format24bppRgb);
            Graphics g0 = Graphics.FromImage(bmp);//创建位图
            DrawingImag.Metafile mf = new DrawingImag.Metafile(fileName, g0.GetHdc());
            Graphics g = Graphics.FromImage(mf);
            //创建绘图
            g.Clear(Color.White);
            g.TextRenderingHint = DrawingText.TextRenderingHint.ClearTypeGridFit;
            g.PixelOffsetMode = DrawingD2D.PixelOffsetMode.HighQuality;
            g.InterpolationMode = DrawingD2D.InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = DrawingD2D.SmoothingMode.HighQuality;
            g.Clear(Color.White);
            // Draws the compression wave list in Word export mode.
            printWaveList(ref g, EWaveType.Compress, EDrawType.ExportWord);
            g.Save();
            g.Dispose();
            // Disposing the metafile finalizes the file before it is read.
            mf.Dispose();
            g0.ReleaseHdc();  //释放 GetHdc 取得的句柄：Mono 终结未释放句柄的 Graphics 时抛出异常并终止程序
            g0.Dispose();
            bmp.Dispose();
        }
    }
}
