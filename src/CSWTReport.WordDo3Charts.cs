/*
 * Builds report pages in a Word document, each as a bordered 4x4 table: three rows of label and
 * value pairs taken from resources and from the job and hole configuration, then a merged last row
 * that holds a chart picture. Each insert method sizes the rows from the page area, fills the
 * header text, and asks its draw method to render a chart into an EMF file at a path from
 * createEmfPath. The draw method disposes the metafile before it returns, so the file is complete
 * when the insert method reads it back with AddImage. The insert method then sizes the picture to
 * the space left in the table. All of them read the shared LayoutArgs, _pixelsPerPoint, _adjust
 * and _controller state.
 */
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
            CSWTReportLayout layout = LayoutArgs.Layout;
            int rowCount = 4;//行数
            int colCount = 4;//每行格子数，文字+内容
            // One single-line black border object is reused for all six edge types, inside and
            // outside, so the table draws as a full grid.
            Border border = new Border(BorderStyle.Tcbs_single, BorderSize.two, 0, Color.Black);
            Table tbl = document.InsertTable(rowCount, colCount);
            tbl.SetBorder(TableBorderType.InsideH, border);
            tbl.SetBorder(TableBorderType.InsideV, border);
            tbl.SetBorder(TableBorderType.Top, border);
            tbl.SetBorder(TableBorderType.Bottom, border);
            tbl.SetBorder(TableBorderType.Left, border);
            tbl.SetBorder(TableBorderType.Right, border);
            // Left and right cell margins of 2 keep the header text close to the grid lines.
            tbl.SetTableCellMargin(TableCellMarginType.left, 2);
            tbl.SetTableCellMargin(TableCellMarginType.right, 2);

            // hTotal and wTotal start as the usable page area inside the margins. hTotal then
            // gives up twice the title font size, still in page units and not yet scaled.
            double hTotal = document.PageHeight - document.MarginTop - document.MarginBottom;
            double wTotal = document.PageWidth - document.MarginLeft - document.MarginRight;
            hTotal -= (LayoutArgs.Title.Size * 2);

            // Each text row is twice the body font size, converted by _pixelsPerPoint. For
            // example, BodySize 12 with _pixelsPerPoint 1.5 gives rows of 36.
            double aLineHeight = layout.BodySize * 2 * _pixelsPerPoint;
            // Only the first rowCount-1 rows are text rows and get the fixed height with centred
            // cells. The last row is sized separately from what remains.
            for (int i = 0; i < rowCount-1; i++)
            {
                tbl.Rows[i].Height = aLineHeight;
                for (int j = 0; j < colCount; j++)
                { tbl.Rows[i].Cells[j].VerticalAlignment = VerticalAlignment.Center; }//垂直对齐方式
            }
            // Scaling happens after the title subtraction, so hTotal is in the same units as
            // aLineHeight before the text rows are taken off. wTotal stays unscaled until the
            // picture width is computed.
            hTotal = hTotal * _pixelsPerPoint;
            // The chart row gets whatever height is left after the three fixed text rows. For
            // example, with 700 left after the title, BodySize 10 and _pixelsPerPoint 1, each text row is
            // 20, so the three take 60 and the chart row gets 640. If BodySize grows, the chart
            // shrinks rather than the page overflowing.
            hTotal = hTotal - (rowCount - 1) * aLineHeight;
            tbl.Rows[rowCount - 1].Height = hTotal;
            // Merging all four cells of the last row gives the chart a single cell spanning the
            // full table width.
            tbl.Rows[rowCount - 1].MergeCells(0, colCount - 1);

            // The loop runs colCount-1 times and always removes index 1, because each removal
            // shifts the next paragraph down to index 1. This leaves only paragraph 0 in the
            // merged cell, and that paragraph later receives the picture.
            for (int ii = 0; ii < colCount - 1; ii++)
            { tbl.Rows[rowCount - 1].Cells[0].RemoveParagraphAt(1); }
            
            // This font name is applied to every header label and value below.
            string fontName = "宋体";
            // rowIndex walks the three text rows. Row 0 holds project and test time, row 1 holds
            // company and tester, and row 2 holds hole number and device. Within each row, cells 0
            // and 2 are labels and cells 1 and 3 are values.
            int rowIndex = 0;
            // Each cell's existing first paragraph is reused. Font and FontSize are called after
            // Append, on the text just appended.
            Paragraph projectLabel = tbl.Rows[rowIndex].Cells[0].Paragraphs[0];
            projectLabel.Append(Resources.String91);
            projectLabel.Font(fontName);
            projectLabel.FontSize(layout.BodySize);
            Paragraph projectValue = tbl.Rows[rowIndex].Cells[1].Paragraphs[0];
            projectValue.Append(_controller.SwtData.Config.JobInfo.PrjName);
            projectValue.Font(fontName);
            projectValue.FontSize(layout.BodySize);
            Paragraph dateLabel = tbl.Rows[rowIndex].Cells[2].Paragraphs[0];
            dateLabel.Append(Resources.String92);
            dateLabel.Font(fontName);
            dateLabel.FontSize(layout.BodySize);
            Paragraph dateValue = tbl.Rows[rowIndex].Cells[3].Paragraphs[0];
            dateValue.Append(_controller.SwtData.Config.JobInfo.TestTime);
            dateValue.Font(fontName);
            dateValue.FontSize(layout.BodySize);
            rowIndex++;
            Paragraph companyLabel = tbl.Rows[rowIndex].Cells[0].Paragraphs[0];
            companyLabel.Append(Resources.String93);
            companyLabel.Font(fontName);
            companyLabel.FontSize(layout.BodySize);
            Paragraph companyValue = tbl.Rows[rowIndex].Cells[1].Paragraphs[0];
            companyValue.Append(_controller.SwtData.Config.JobInfo.TestCompany);
            companyValue.Font(fontName);
            companyValue.FontSize(layout.BodySize);
            Paragraph testerLabel = tbl.Rows[rowIndex].Cells[2].Paragraphs[0];
            testerLabel.Append(Resources.String94);
            testerLabel.Font(fontName);
            testerLabel.FontSize(layout.BodySize);
            Paragraph testerValue = tbl.Rows[rowIndex].Cells[3].Paragraphs[0];
            testerValue.Append(_controller.SwtData.Config.JobInfo.Tester);
            testerValue.Font(fontName);
            testerValue.FontSize(layout.BodySize);
            rowIndex++;
            Paragraph holeLabel = tbl.Rows[rowIndex].Cells[0].Paragraphs[0];
            holeLabel.Append(Resources.String95);
            holeLabel.Font(fontName);
            holeLabel.FontSize(layout.BodySize);
            Paragraph holeValue = tbl.Rows[rowIndex].Cells[1].Paragraphs[0];
            holeValue.Append(_controller.SwtData.Config.HoleInfo.HoleNum);
            holeValue.Font(fontName);
            holeValue.FontSize(layout.BodySize);
            Paragraph deviceLabel = tbl.Rows[rowIndex].Cells[2].Paragraphs[0];
            deviceLabel.Append(Resources.String96);
            deviceLabel.Font(fontName);
            deviceLabel.FontSize(layout.BodySize);
            Paragraph deviceValue = tbl.Rows[rowIndex].Cells[3].Paragraphs[0];
            // The device value is a fixed literal; every other value comes from the controller's
            // configuration.
            deviceValue.Append("QUADANOR");
            deviceValue.Font(fontName);
            deviceValue.FontSize(layout.BodySize);

            string imagePath;
            // The draw call must come before AddImage, since it writes and closes the EMF file
            // that AddImage then reads from imagePath.
            imagePath = createEmfPath("emf");
            drawVHistogram_Np3(imagePath);
            Paragraph pictureParagraph = tbl.Rows[rowCount-1].Cells[0].Paragraphs[0];
            Image img = document.AddImage(imagePath);
            // wTotal was never scaled earlier, so it is scaled here. Both casts to int truncate
            // toward zero, so the picture can be up to one unit smaller than the space computed.
            int pictureWidth = (int)(wTotal*_pixelsPerPoint);
            int pictureHeight = (int)hTotal;
            // CreatePicture takes height first and width second, so pictureHeight comes before
            // pictureWidth. The picture fills the merged last row: its height is the remainder left
            // in hTotal, and its width is the text width between the margins scaled by _pixelsPerPoint.
            pictureParagraph.AppendPicture(img.CreatePicture(pictureHeight, pictureWidth));
        }
        
        /// <summary>
        /// 绘制直方图
        /// </summary>
        /// <param name="fileName">emf路径</param>
        private void drawVHistogram_Np3(string fileName)
        {
            // Renders the histogram into an EMF file at fileName by drawing through a Graphics on
            // a Metafile.
            CSWTReportLayout layout = LayoutArgs.Layout;
            // The bitmap is one unit wider than the report. Its height is the report height minus
            // the title and three rows, then scaled by _adjust and truncated. For example,
            // ReportHeight 1000, TitleHeight 60 and RowHeight 40 give 820, and _adjust 0.9 turns
            // that into 738.
            int w = layout.ReportWidth+1;
            int h = layout.ReportHeight - layout.TitleHeight - layout.RowHeight * 3;
            h = (int)(h * _adjust);
            Bitmap bmp = new Bitmap(w, h, DrawingImag.PixelFormat.Format24bppRgb);
            // g0 exists only to supply the reference device context that the Metafile constructor
            // needs. The drawing itself goes through g, which records into the metafile.
            Graphics g0 = Graphics.FromImage(bmp);//创建位图
            DrawingImag.Metafile mf = new DrawingImag.Metafile(fileName, g0.GetHdc());
            Graphics g = Graphics.FromImage(mf);
            //创建绘图
            g.Clear(Color.White);
            // These quality settings take effect only for what is drawn through g after this
            // point.
            g.TextRenderingHint = DrawingText.TextRenderingHint.ClearTypeGridFit;
            g.PixelOffsetMode = DrawingD2D.PixelOffsetMode.HighQuality;
            g.InterpolationMode = DrawingD2D.InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = DrawingD2D.SmoothingMode.HighQuality;
            // The shared drawing routine receives g by reference, together with the Word export
            // draw type.
            printVHistogram(ref g, EDrawType.ExportWord);
            g.Save();
            // Disposal order matters. g is released first, then the metafile, which finishes the
            // file. Only after that is g0's device context released, because the metafile was
            // created against it.
            g.Dispose();
            mf.Dispose();
            g0.ReleaseHdc();  //释放 GetHdc 取得的句柄：Mono 终结未释放句柄的 Graphics 时抛出异常并终止程序
            g0.Dispose();
            bmp.Dispose();
        }
        
        //波列图波速
        private void insertWaveListShear_Do3(DocX document)
        {
            //准备数据
            CSWTReportLayout layout = LayoutArgs.Layout;
            // Builds the same header table and row sizing as the histogram page, but fills the
            // last row with the shear wave list chart.
            int rowCount = 4;//行数
            int colCount = 4;//每行格子数，文字+内容
            Border border = new Border(BorderStyle.Tcbs_single, BorderSize.two, 0, Color.Black);
            Table tbl = document.InsertTable(rowCount, colCount);
            tbl.SetBorder(TableBorderType.InsideH, border);
            tbl.SetBorder(TableBorderType.InsideV, border);
            tbl.SetBorder(TableBorderType.Top, border);
            tbl.SetBorder(TableBorderType.Bottom, border);
            tbl.SetBorder(TableBorderType.Left, border);
            tbl.SetBorder(TableBorderType.Right, border);
            tbl.SetTableCellMargin(TableCellMarginType.left, 2);
            tbl.SetTableCellMargin(TableCellMarginType.right, 2);

            // The page-area and row-height arithmetic matches the histogram page, so the chart row
            // again gets the height left after the title and the three text rows.
            double hTotal = document.PageHeight - document.MarginTop - document.MarginBottom;
            double wTotal = document.PageWidth - document.MarginLeft - document.MarginRight;
            hTotal -= (LayoutArgs.Title.Size * 2);

            double aLineHeight = layout.BodySize * 2 * _pixelsPerPoint;
            for (int i = 0; i < rowCount - 1; i++)
            {
                tbl.Rows[i].Height = aLineHeight;
                for (int j = 0; j < colCount; j++)
                { tbl.Rows[i].Cells[j].VerticalAlignment = VerticalAlignment.Center; }//垂直对齐方式
            }
            hTotal = hTotal * _pixelsPerPoint;
            hTotal = hTotal - (rowCount - 1) * aLineHeight;
            tbl.Rows[rowCount - 1].Height = hTotal;
            tbl.Rows[rowCount - 1].MergeCells(0, colCount - 1);

            // As on the histogram page, this keeps only the merged cell's first paragraph for the
            // picture.
            for (int ii = 0; ii < colCount - 1; ii++)
            { tbl.Rows[rowCount - 1].Cells[0].RemoveParagraphAt(1); }
            
            string fontName = "宋体";
            int rowIndex = 0;
            // The header text is identical to the histogram page, with the same labels,
            // configuration values and fixed device value.
            Paragraph projectLabel = tbl.Rows[rowIndex].Cells[0].Paragraphs[0];
            projectLabel.Append(Resources.String91);
            projectLabel.Font(fontName);
            projectLabel.FontSize(layout.BodySize);
            Paragraph projectValue = tbl.Rows[rowIndex].Cells[1].Paragraphs[0];
            projectValue.Append(_controller.SwtData.Config.JobInfo.PrjName);
            projectValue.Font(fontName);
            projectValue.FontSize(layout.BodySize);
            Paragraph dateLabel = tbl.Rows[rowIndex].Cells[2].Paragraphs[0];
            dateLabel.Append(Resources.String92);
            dateLabel.Font(fontName);
            dateLabel.FontSize(layout.BodySize);
            Paragraph dateValue = tbl.Rows[rowIndex].Cells[3].Paragraphs[0];
            dateValue.Append(_controller.SwtData.Config.JobInfo.TestTime);
            dateValue.Font(fontName);
            dateValue.FontSize(layout.BodySize);
            rowIndex++;
            Paragraph companyLabel = tbl.Rows[rowIndex].Cells[0].Paragraphs[0];
            companyLabel.Append(Resources.String93);
            companyLabel.Font(fontName);
            companyLabel.FontSize(layout.BodySize);
            Paragraph companyValue = tbl.Rows[rowIndex].Cells[1].Paragraphs[0];
            companyValue.Append(_controller.SwtData.Config.JobInfo.TestCompany);
            companyValue.Font(fontName);
            companyValue.FontSize(layout.BodySize);
            Paragraph testerLabel = tbl.Rows[rowIndex].Cells[2].Paragraphs[0];
            testerLabel.Append(Resources.String94);
            testerLabel.Font(fontName);
            testerLabel.FontSize(layout.BodySize);
            Paragraph testerValue = tbl.Rows[rowIndex].Cells[3].Paragraphs[0];
            testerValue.Append(_controller.SwtData.Config.JobInfo.Tester);
            testerValue.Font(fontName);
            testerValue.FontSize(layout.BodySize);
            rowIndex++;
            Paragraph holeLabel = tbl.Rows[rowIndex].Cells[0].Paragraphs[0];
            holeLabel.Append(Resources.String95);
            holeLabel.Font(fontName);
            holeLabel.FontSize(layout.BodySize);
            Paragraph holeValue = tbl.Rows[rowIndex].Cells[1].Paragraphs[0];
            holeValue.Append(_controller.SwtData.Config.HoleInfo.HoleNum);
            holeValue.Font(fontName);
            holeValue.FontSize(layout.BodySize);
            Paragraph deviceLabel = tbl.Rows[rowIndex].Cells[2].Paragraphs[0];
            deviceLabel.Append(Resources.String96);
            deviceLabel.Font(fontName);
            deviceLabel.FontSize(layout.BodySize);
            Paragraph deviceValue = tbl.Rows[rowIndex].Cells[3].Paragraphs[0];
            deviceValue.Append("QUADANOR");
            deviceValue.Font(fontName);
            deviceValue.FontSize(layout.BodySize);

            string imagePath;
            imagePath = createEmfPath("emf");
            // The shear chart must be fully written to imagePath before AddImage reads it.
            drawWaveListShear_Np3(imagePath);
            Paragraph pictureParagraph = tbl.Rows[rowCount - 1].Cells[0].Paragraphs[0];
            Image img = document.AddImage(imagePath);
            int pictureWidth = (int)(wTotal*_pixelsPerPoint);
            int pictureHeight = (int)hTotal;
            // As elsewhere, CreatePicture gets the height first. The width is the scaled text
            // width between the margins.
            pictureParagraph.AppendPicture(img.CreatePicture(pictureHeight, pictureWidth));
        }
        
        /// <summary>
        /// Draws the shear wave list into an EMF file. It sizes the bitmap like the histogram, then
        /// calls printWaveList with the shear wave type.
        /// </summary>
        private void drawWaveListShear_Np3(string fileName)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;
            int w = layout.ReportWidth+1;
            // This uses the same height formula as the histogram, so all three charts share one
            // bitmap size for a given layout and _adjust.
            int h = layout.ReportHeight - layout.TitleHeight - layout.RowHeight * 3;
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
            // The wave type argument selects the shear data for the shared wave list routine.
            printWaveList(ref g, EWaveType.Shear, EDrawType.ExportWord);

            g.Save();
            // As in the histogram drawing, the metafile is closed before the device context it was
            // created on is released.
            g.Dispose();
            mf.Dispose();
            g0.ReleaseHdc();  //释放 GetHdc 取得的句柄：Mono 终结未释放句柄的 Graphics 时抛出异常并终止程序
            g0.Dispose();
            bmp.Dispose();
        }
        
        /// <summary>
        /// Builds the same header table as the other two pages, with the compression wave list
        /// chart in the merged last row.
        /// </summary>
        private void insertWaveListCompress_Do3(DocX document)
        {
            //准备数据
            CSWTReportLayout layout = LayoutArgs.Layout;
            int rowCount = 4;//行数
            int colCount = 4;//每行格子数，文字+内容
            Border border = new Border(BorderStyle.Tcbs_single, BorderSize.two, 0, Color.Black);
            Table tbl = document.InsertTable(rowCount, colCount);
            tbl.SetBorder(TableBorderType.InsideH, border);
            tbl.SetBorder(TableBorderType.InsideV, border);
            tbl.SetBorder(TableBorderType.Top, border);
            tbl.SetBorder(TableBorderType.Bottom, border);
            tbl.SetBorder(TableBorderType.Left, border);
            tbl.SetBorder(TableBorderType.Right, border);
            tbl.SetTableCellMargin(TableCellMarginType.left, 2);
            tbl.SetTableCellMargin(TableCellMarginType.right, 2);

            // The sizing arithmetic is the same as on the other pages, and wTotal is scaled only
            // when the picture width is set.
            double hTotal = document.PageHeight - document.MarginTop - document.MarginBottom;
            double wTotal = document.PageWidth - document.MarginLeft - document.MarginRight;
            hTotal -= (LayoutArgs.Title.Size * 2);

            double aLineHeight = layout.BodySize * 2 * _pixelsPerPoint;
            for (int i = 0; i < rowCount - 1; i++)
            {
                tbl.Rows[i].Height = aLineHeight;
                for (int j = 0; j < colCount; j++)
                { tbl.Rows[i].Cells[j].VerticalAlignment = VerticalAlignment.Center; }//垂直对齐方式
            }
            hTotal = hTotal * _pixelsPerPoint;
            hTotal = hTotal - (rowCount - 1) * aLineHeight;
            tbl.Rows[rowCount - 1].Height = hTotal;
            tbl.Rows[rowCount - 1].MergeCells(0, colCount - 1);

            // This removes the extra paragraphs left in the merged cell, leaving paragraph 0 to
            // hold the chart.
            for (int ii = 0; ii < colCount - 1; ii++)
            { tbl.Rows[rowCount - 1].Cells[0].RemoveParagraphAt(1); }
            
            string fontName = "宋体";
            int rowIndex = 0;
            // The header rows repeat the same label and value layout as the other pages.
            Paragraph projectLabel = tbl.Rows[rowIndex].Cells[0].Paragraphs[0];
            projectLabel.Append(Resources.String91);
            projectLabel.Font(fontName);
            projectLabel.FontSize(layout.BodySize);
            Paragraph projectValue = tbl.Rows[rowIndex].Cells[1].Paragraphs[0];
            projectValue.Append(_controller.SwtData.Config.JobInfo.PrjName);
            projectValue.Font(fontName);
            projectValue.FontSize(layout.BodySize);
            Paragraph dateLabel = tbl.Rows[rowIndex].Cells[2].Paragraphs[0];
            dateLabel.Append(Resources.String92);
            dateLabel.Font(fontName);
            dateLabel.FontSize(layout.BodySize);
            Paragraph dateValue = tbl.Rows[rowIndex].Cells[3].Paragraphs[0];
            dateValue.Append(_controller.SwtData.Config.JobInfo.TestTime);
            dateValue.Font(fontName);
            dateValue.FontSize(layout.BodySize);
            rowIndex++;
            Paragraph companyLabel = tbl.Rows[rowIndex].Cells[0].Paragraphs[0];
            companyLabel.Append(Resources.String93);
            companyLabel.Font(fontName);
            companyLabel.FontSize(layout.BodySize);
            Paragraph companyValue = tbl.Rows[rowIndex].Cells[1].Paragraphs[0];
            companyValue.Append(_controller.SwtData.Config.JobInfo.TestCompany);
            companyValue.Font(fontName);
            companyValue.FontSize(layout.BodySize);
            Paragraph testerLabel = tbl.Rows[rowIndex].Cells[2].Paragraphs[0];
            testerLabel.Append(Resources.String94);
            testerLabel.Font(fontName);
            testerLabel.FontSize(layout.BodySize);
            Paragraph testerValue = tbl.Rows[rowIndex].Cells[3].Paragraphs[0];
            testerValue.Append(_controller.SwtData.Config.JobInfo.Tester);
            testerValue.Font(fontName);
            testerValue.FontSize(layout.BodySize);
            rowIndex++;
            Paragraph holeLabel = tbl.Rows[rowIndex].Cells[0].Paragraphs[0];
            holeLabel.Append(Resources.String95);
            holeLabel.Font(fontName);
            holeLabel.FontSize(layout.BodySize);
            Paragraph holeValue = tbl.Rows[rowIndex].Cells[1].Paragraphs[0];
            holeValue.Append(_controller.SwtData.Config.HoleInfo.HoleNum);
            holeValue.Font(fontName);
            holeValue.FontSize(layout.BodySize);
            Paragraph deviceLabel = tbl.Rows[rowIndex].Cells[2].Paragraphs[0];
            deviceLabel.Append(Resources.String96);
            deviceLabel.Font(fontName);
            deviceLabel.FontSize(layout.BodySize);
            Paragraph deviceValue = tbl.Rows[rowIndex].Cells[3].Paragraphs[0];
            deviceValue.Append("QUADANOR");
            deviceValue.Font(fontName);
            deviceValue.FontSize(layout.BodySize);

            string imagePath;
            imagePath = createEmfPath("emf");
            // The compression chart file is written and closed here before AddImage reads it.
            drawWaveListCompress_Np3(imagePath);
            Paragraph pictureParagraph = tbl.Rows[rowCount-1].Cells[0].Paragraphs[0];
            Image img = document.AddImage(imagePath);
            int pictureWidth = (int)(wTotal*_pixelsPerPoint);
            int pictureHeight = (int)hTotal;
            // The picture fills the merged row, with height passed before width.
            pictureParagraph.AppendPicture(img.CreatePicture(pictureHeight, pictureWidth));
        }
        
        /// <summary>
        /// Draws the compression wave list into an EMF file, the same way as the shear chart but
        /// with the compression wave type.
        /// </summary>
        private void drawWaveListCompress_Np3(string fileName)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;
            int w = layout.ReportWidth+1;
            // This uses the same truncated, _adjust-scaled height as the other two draw methods.
            int h = layout.ReportHeight - layout.TitleHeight - layout.RowHeight * 3;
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
            // Passing the compression wave type to the shared routine is the only difference from
            // the shear drawing.
            printWaveList(ref g, EWaveType.Compress, EDrawType.ExportWord);
            g.Save();
            g.Dispose();
            // The metafile is disposed before the device context that backs it is released, and g0
            // and the bitmap are freed last.
            mf.Dispose();
            g0.ReleaseHdc();  //释放 GetHdc 取得的句柄：Mono 终结未释放句柄的 Graphics 时抛出异常并终止程序
            g0.Dispose();
            bmp.Dispose();
        }
    }
}
