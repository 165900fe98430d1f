/*
 * Builds the wave-speed curve pages of a Word report with the Xceed DocX library. Each insert
 * method adds a black single-line bordered table whose first three rows hold label and value pairs
 * of job and hole details, and whose last row is merged across all columns to hold a picture. The
 * matching draw method renders that picture into an EMF metafile at a path from createEmfPath, and
 * the insert method then loads the file with AddImage and scales it to the page area left below
 * the text rows. The shear and compress draw methods differ only in the wave type passed to
 * printWaveList. The _NewHeader tables have six columns with elevation, soil layer count and water
 * level, while insertWaveListCompress_Do1 has four columns with date and tester.
 */
using System.Linq;


using System.Windows;
using System.Windows.Forms;
using System.Drawing;


using System.Xml.Serialization;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using Xceed.Words.NET;
using Xceed.Document.NET;
using Paragraph = Xceed.Document.NET.Paragraph;
using Row = Xceed.Document.NET.Row;

namespace WelsaRia
{
    public partial class CSWTReport
    {
        /// <summary>
        /// Appends the shear-wave curve table with the six-column header to the document. Text
        /// cells come from resources and from _controller.SwtData.Config, and the merged last row
        /// receives the EMF drawn by drawWaveListShear_Np1.
        /// </summary>
        private void insertWaveListShear_Do1_NewHeader(DocX document)        //2019-08-05一线通分析软件
        {
            //插入波速曲线表格，波速曲线表格为4行，6列
            CSWTReportLayout layout = this.LayoutArgs.Layout;
            // The loops, the merge and the paragraph removal below all derive their bounds from
            // these two counts, so the last index (rows - 1) is always the picture row and columns
            // - 1 is the last merged cell.
            int rows = 4;
            int columns = 6;

            // One border object, a single black line of size two, is reused for the inside and all
            // four outer edges, so every cell line looks the same.
            Border border = new Border(Xceed.Document.NET.BorderStyle.Tcbs_single, BorderSize.two, 0, System.Drawing.Color.Black);
            Table t = document.InsertTable(rows, columns);

            //设定表格的格式,表格为黑色单线边框；  
            t.SetBorder(TableBorderType.InsideH, border);
            t.SetBorder(TableBorderType.InsideV, border);
            t.SetBorder(TableBorderType.Top, border);
            t.SetBorder(TableBorderType.Bottom, border);
            t.SetBorder(TableBorderType.Left, border);
            t.SetBorder(TableBorderType.Right, border);
            // Left and right cell margins are set to 2 so the short labels in six narrow columns
            // keep only a small side gap.
            t.SetTableCellMargin(TableCellMarginType.left, 2);
            t.SetTableCellMargin(TableCellMarginType.right, 2);

            //计算剩余高度：首页高度-上下页边距-顶部说明区域高度
            double surplusHeight = document.PageHeight - document.MarginTop - document.MarginBottom
                - layout.TitleHeight * this._pixelsPerPoint;   //应该与图形区的边框刚好相同是最好的！！！
            // The usable width between the side margins later becomes the picture width.
            double surplusWidth = document.PageWidth - document.MarginLeft - document.MarginRight;  //剩余宽度

            // Each text row is twice the body font size, scaled by _pixelsPerPoint. For example, BodySize
            // 10 with a factor of 1 gives 20, leaving room for one line of text plus padding.
            double rowHeight = layout.BodySize * 2 * this._pixelsPerPoint;

            // Only the first rows - 1 rows get the fixed text height and vertical centering. The
            // last row is sized separately because it takes whatever height is left for the curve.
            for (int i = 0; i < rows - 1; i++)
            {
                t.Rows[i].Height = rowHeight;

                for (int j = 0; j < columns; j++)
                    t.Rows[i].Cells[j].VerticalAlignment = Xceed.Document.NET.VerticalAlignment.Center;
            }
            // Worked example: a remaining height of 700 with rowHeight 20 leaves 700 - 3 × 20 =
            // 640 for the picture row. A larger BodySize or TitleHeight shrinks this value, and
            // nothing here stops it from reaching zero or going negative.
            surplusHeight = surplusHeight - (rows - 1) * rowHeight;  //减去表格其他3行高度
            // The picture row height is set to exactly the remainder, so the header rows and the
            // picture together fill the space between the margins below the title area.
            t.Rows[rows - 1].Height = surplusHeight; //剩余的全部是波速曲线

            //合并最后一行的所有单元格
            t.Rows[rows - 1].MergeCells(0, (columns - 1));

            //合并后产生了多余的段落，需要去掉，否则出现空白行；
            for (int i = 0; i < columns - 1; i++)
                t.Rows[rows - 1].Cells[0].RemoveParagraphAt(1);

            //写入文字说明信息；
            string fontName = "宋体";
            // rowsCur selects the header row being filled. In each row, cells at even columns get
            // a resource label and the next odd column gets its value.
            int rowsCur = 0;   //第0行
            // Text is appended to the first paragraph of each cell, which relies on every newly
            // inserted cell already holding one paragraph.
            Paragraph projectLabel = t.Rows[rowsCur].Cells[0].Paragraphs[0];
            projectLabel.Append(Properties.Resources.String91); //检测项目
            projectLabel.Font(fontName);
            projectLabel.FontSize(layout.BodySize);
            projectLabel.Alignment = Alignment.center;

            Paragraph projectValue = t.Rows[rowsCur].Cells[1].Paragraphs[0];
            // The project name from the job info is appended as stored, with no formatting.
            projectValue.Append(this._controller.SwtData.Config.JobInfo.PrjName);
            projectValue.Font(fontName);
            projectValue.FontSize(layout.BodySize);
            projectValue.Alignment = Alignment.center;

            Paragraph holeLabel = t.Rows[rowsCur].Cells[2].Paragraphs[0];
            holeLabel.Append(Properties.Resources.String130); //检测孔号
            holeLabel.Font(fontName);
            holeLabel.FontSize(layout.BodySize);
            holeLabel.Alignment = Alignment.center;

            Paragraph holeValue = t.Rows[rowsCur].Cells[3].Paragraphs[0];
            // The hole number comes from HoleInfo, while project, company and time come from
            // JobInfo.
            holeValue.Append(this._controller.SwtData.Config.HoleInfo.HoleNum);
            holeValue.Font(fontName);
            holeValue.FontSize(layout.BodySize);
            holeValue.Alignment = Alignment.center;

            Paragraph companyLabel = t.Rows[rowsCur].Cells[4].Paragraphs[0];
            companyLabel.Append(Properties.Resources.String93); //检测单位
            companyLabel.Font(fontName);
            companyLabel.FontSize(layout.BodySize);
            companyLabel.Alignment = Alignment.center;

            Paragraph companyValue = t.Rows[rowsCur].Cells[5].Paragraphs[0];
            companyValue.Append(this._controller.SwtData.Config.JobInfo.TestCompany);
            companyValue.Font(fontName);
            companyValue.FontSize(layout.BodySize);
            companyValue.Alignment = Alignment.center;
            // Moves to the second header row, which holds elevation, soil layer count and water
            // level.
            rowsCur++;   //第1行

            Paragraph elevationLabel = t.Rows[rowsCur].Cells[0].Paragraphs[0];
            elevationLabel.Append(Properties.Resources.String131); //孔口标高
            elevationLabel.Font(fontName);
            elevationLabel.FontSize(layout.BodySize);
            elevationLabel.Alignment = Alignment.center;

            Paragraph elevationValue = t.Rows[rowsCur].Cells[1].Paragraphs[0];
            // "F2" gives two decimals, so an elevation of 12.3 appears as "12.30" and 5 as "5.00".
            elevationValue.Append(string.Format("{0:F2}", this._controller.SwtData.Config.HoleInfo.topElevation)); 
            elevationValue.Font(fontName);
            elevationValue.FontSize(layout.BodySize);
            elevationValue.Alignment = Alignment.center;

            Paragraph layerCountLabel = t.Rows[rowsCur].Cells[2].Paragraphs[0];
            layerCountLabel.Append(Properties.Resources.String132);//土层数
            layerCountLabel.Font(fontName);
            layerCountLabel.FontSize(layout.BodySize);
            layerCountLabel.Alignment = Alignment.center;

            Paragraph layerCountValue = t.Rows[rowsCur].Cells[3].Paragraphs[0];
            // The soil layer count is taken from the controller itself, not from the saved config,
            // and is printed as a plain integer.
            layerCountValue.Append(this._controller.SoilCount.ToString());
            layerCountValue.Font(fontName);
            layerCountValue.FontSize(layout.BodySize);
            layerCountValue.Alignment = Alignment.center;

            Paragraph waterLevelLabel = t.Rows[rowsCur].Cells[4].Paragraphs[0];
            waterLevelLabel.Append(Properties.Resources.String133);//稳定水位（m）
            waterLevelLabel.Font(fontName);
            waterLevelLabel.FontSize(layout.BodySize);
            waterLevelLabel.Alignment = Alignment.center;

            Paragraph waterLevelValue = t.Rows[rowsCur].Cells[5].Paragraphs[0];
            // The stable water level is also written with two decimals, for example 3.456 becomes
            // "3.46".
            waterLevelValue.Append(string.Format("{0:F2}", _controller.SwtData.Config.HoleInfo.StableWaterLevel));
            waterLevelValue.Font(fontName);
            waterLevelValue.FontSize(layout.BodySize);
            waterLevelValue.Alignment = Alignment.center;

            // Moves to the third and last text row: unit, instrument model and test time.
            rowsCur++;   //第2行

            Paragraph unitLabel = t.Rows[rowsCur].Cells[0].Paragraphs[0];
            unitLabel.Append(Properties.Resources.String134); //测试单位
            unitLabel.Font(fontName);
            unitLabel.FontSize(layout.BodySize);
            unitLabel.Alignment = Alignment.center;

            Paragraph unitValue = t.Rows[rowsCur].Cells[1].Paragraphs[0];
            // The unit value is a fixed resource string, not a measured value, so it reads the
            // same in every report.
            unitValue.Append(Properties.Resources.String135);
            unitValue.Font(fontName);
            unitValue.FontSize(layout.BodySize);
            unitValue.Alignment = Alignment.center;

            Paragraph deviceLabel = t.Rows[rowsCur].Cells[2].Paragraphs[0];
            deviceLabel.Append(Properties.Resources.String136); //测试仪型号
            deviceLabel.Font(fontName);
            deviceLabel.FontSize(layout.BodySize);
            deviceLabel.Alignment = Alignment.center;

            Paragraph deviceValue = t.Rows[rowsCur].Cells[3].Paragraphs[0];
            // The instrument model is a literal and is not read from the config, so every report
            // prints the same model.
            deviceValue.Append("QUADANOR");  //测试仪型号
            deviceValue.Font(fontName);
            deviceValue.FontSize(layout.BodySize);
            deviceValue.Alignment = Alignment.center;

            Paragraph timeLabel = t.Rows[rowsCur].Cells[4].Paragraphs[0];
            timeLabel.Append(Properties.Resources.String137); //检测时间
            timeLabel.Font(fontName);
            timeLabel.FontSize(layout.BodySize);
            timeLabel.Alignment = Alignment.center;

            Paragraph timeValue = t.Rows[rowsCur].Cells[5].Paragraphs[0];
            // The test time is appended as the string stored in JobInfo, without any date
            // formatting here.
            timeValue.Append(this._controller.SwtData.Config.JobInfo.TestTime);
            timeValue.Font(fontName);
            timeValue.FontSize(layout.BodySize);
            timeValue.Alignment = Alignment.center;

            // The EMF path is created first so drawWaveListShear_Np1 can write and close the file
            // before AddImage reads it below.
            string emfPath = createEmfPath("emf");
            drawWaveListShear_Np1(emfPath);

            // After the merge and the paragraph removal, the merged cell keeps only paragraph 0,
            // and the picture is placed there.
            Paragraph pictureParagraph = t.Rows[rows - 1].Cells[0].Paragraphs[0];

            Xceed.Document.NET.Image image = document.AddImage(emfPath);
            // The width is truncated to an integer, for example 538.6 becomes 538.
            int width = (int)surplusWidth;
            // The picture is made 2 units shorter than the row height set above, for example 640.7
            // → 640 → 638.
            int pictureHeight = (int)surplusHeight - 2;
            // CreatePicture takes the height first and then the width, so the metafile is
            // stretched to fill the merged cell whatever its own size.
            pictureParagraph.AppendPicture(image.CreatePicture(pictureHeight, width));   //创建图片，高度宽度
         }

        /// <summary>
        /// Renders the shear-wave list into an EMF file at fileName. A bitmap supplies the
        /// reference device context, and printWaveList does the actual drawing on the metafile's
        /// Graphics.
        /// </summary>
        private void drawWaveListShear_Np1(string fileName)
        {
            CSWTReportLayout layout = this.LayoutArgs.Layout;

            // One pixel is added to the report width for the metafile's reference bitmap.
            int width = layout.ReportWidth + 1;
            // Three row heights are taken off to match the three text rows above the picture.
            // Example: ReportHeight 1000, TitleHeight 100 and RowHeight 30 give 1000 - 100 - 90 =
            // 810.
            int height = layout.ReportHeight - layout.TitleHeight - layout.RowHeight * 3;  //高度减去标题栏高度;
            // The height is scaled by _adjust and truncated, so with _adjust 0.9 the 810 above
            // becomes 729.
            height = (int)(height * this._adjust);

            // The bitmap is never drawn on. It only provides a Graphics whose device context the
            // metafile uses as its reference device.
            Bitmap bitmap = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics gr = Graphics.FromImage(bitmap);

            // Creating the Metafile with a file name writes the recording to that path, and
            // gr.GetHdc() supplies the reference context, which stays held until ReleaseHdc
            // further down.
            Metafile meta = new System.Drawing.Imaging.Metafile(fileName, gr.GetHdc());
            // Every drawing call after this goes to grPicture and is recorded in the metafile, not
            // painted on the bitmap.
            Graphics grPicture = Graphics.FromImage(meta);
            // The background is filled with white so the picture in the Word table is not
            // transparent.
            grPicture.Clear(System.Drawing.Color.White);
            // These quality settings are recorded in the metafile and apply to everything
            // printWaveList draws afterwards.
            grPicture.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            grPicture.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;  //像素偏移模式  
            grPicture.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            grPicture.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // printWaveList draws the shear-wave curves with the ExportWord draw type. The
            // Graphics is passed by ref, so the callee could replace it before the Save and
            // Dispose below.
            this.printWaveList(ref grPicture, EWaveType.Shear, EDrawType.ExportWord);
            grPicture.Save();
            // grPicture is disposed before the metafile so that recording ends before the file is
            // closed.
            grPicture.Dispose();

            // Disposing the Metafile finishes writing the EMF file. The caller's AddImage depends
            // on this having happened.
            meta.Dispose();
            gr.ReleaseHdc();  //释放 GetHdc 取得的句柄：Mono 终结未释放句柄的 Graphics 时抛出异常并终止程序
            // The reference Graphics and bitmap are disposed only after the handle is released,
            // and the bitmap goes last because the Graphics was made from it.
            gr.Dispose();
            bitmap.Dispose();
        }

        //insertWaveListCompress插入波速曲线
        private void insertWaveListCompress_Do1(DocX document)
        {
            //插入波速曲线表格，波速曲线表格为4行，4列
            CSWTReportLayout layout = this.LayoutArgs.Layout;
            // Four columns here instead of six, giving two label and value pairs per text row. The
            // same rows - 1 and columns - 1 arithmetic below adapts to this.
            int rows = 4;
            int columns = 4;

            // Same black single-line border as the six-column tables, applied to the inside and
            // outer edges.
            Border border = new Border(Xceed.Document.NET.BorderStyle.Tcbs_single, BorderSize.two, 0, System.Drawing.Color.Black);
            Table t = document.InsertTable(rows, columns);

            //设定表格的格式,表格为黑色单线边框；  
            t.SetBorder(TableBorderType.InsideH, border);
            t.SetBorder(TableBorderType.InsideV, border);
            t.SetBorder(TableBorderType.Top, border);
            t.SetBorder(TableBorderType.Bottom, border);
            t.SetBorder(TableBorderType.Left, border);
            t.SetBorder(TableBorderType.Right, border);
            // The side cell margins match the six-column layout so both table styles look alike.
            t.SetTableCellMargin(TableCellMarginType.left, 2);
            t.SetTableCellMargin(TableCellMarginType.right, 2);

            //计算剩余高度：首页高度-上下页边距-顶部说明区域高度
            double surplusHeight = document.PageHeight - document.MarginTop - document.MarginBottom
                - layout.TitleHeight * this._pixelsPerPoint;   //应该与图形区的边框刚好相同是最好的！！！
            // This width is cast to an integer and becomes the picture width at the end of the
            // method.
            double surplusWidth = document.PageWidth - document.MarginLeft - document.MarginRight;  //剩余宽度

            // Text rows are twice the body font size times _pixelsPerPoint, the same formula as
            // the shear table, so both report pages have equal header heights.
            double rowHeight = layout.BodySize * 2 * this._pixelsPerPoint;

            // Fixed height and centering are applied to the three text rows only, and the picture
            // row gets the remainder below.
            for (int i = 0; i < rows - 1; i++)
            {
                t.Rows[i].Height = rowHeight;

                for (int j = 0; j < columns; j++)
                    t.Rows[i].Cells[j].VerticalAlignment = Xceed.Document.NET.VerticalAlignment.Center;
            }
            // Same remainder as in the six-column table: for example 700 - 3 × 20 = 640 left for
            // the curve row.
            surplusHeight = surplusHeight - (rows - 1) * rowHeight;  //减去表格其他3行高度
            t.Rows[rows - 1].Height = surplusHeight; //剩余的全部是波速曲线

            //合并最后一行的所有单元格
            t.Rows[rows - 1].MergeCells(0, (columns - 1));

            //合并后产生了多余的段落，需要去掉，否则出现空白行；
            for (int i = 0; i < columns - 1; i++)
                t.Rows[rows - 1].Cells[0].RemoveParagraphAt(1);

            //写入文字说明信息；
            string fontName = "宋体";
            // Row 0 holds project name and test date, row 1 company and tester, row 2 hole number
            // and device.
            int rowsCur = 0;   //第0行
            Paragraph projectLabel = t.Rows[rowsCur].Cells[0].Paragraphs[0];
            projectLabel.Append(Properties.Resources.String91); //检测项目
            projectLabel.Font(fontName);
            projectLabel.FontSize(layout.BodySize);
            projectLabel.Alignment = Alignment.center;

            Paragraph projectValue = t.Rows[rowsCur].Cells[1].Paragraphs[0];
            projectValue.Append(this._controller.SwtData.Config.JobInfo.PrjName);
            projectValue.Font(fontName);
            projectValue.FontSize(layout.BodySize);
            projectValue.Alignment = Alignment.center;

            // The date label here uses resource String92, a different resource from the time label
            // String137 in the six-column header, though both show JobInfo.TestTime.
            Paragraph dateLabel = t.Rows[rowsCur].Cells[2].Paragraphs[0];
            dateLabel.Append(Properties.Resources.String92);  //检测日期
            dateLabel.Font(fontName);
            dateLabel.FontSize(layout.BodySize);
            dateLabel.Alignment = Alignment.center;


            Paragraph dateValue = t.Rows[rowsCur].Cells[3].Paragraphs[0];
            dateValue.Append(this._controller.SwtData.Config.JobInfo.TestTime);
            dateValue.Font(fontName);
            dateValue.FontSize(layout.BodySize);
            dateValue.Alignment = Alignment.center;
            rowsCur++; //第1行

            // Second row: test company and tester name, both taken from JobInfo.
            Paragraph companyLabel = t.Rows[rowsCur].Cells[0].Paragraphs[0];
            companyLabel.Append(Properties.Resources.String93);  //检测单位
            companyLabel.Font(fontName);
            companyLabel.FontSize(layout.BodySize);
            companyLabel.Alignment = Alignment.center;

            Paragraph companyValue = t.Rows[rowsCur].Cells[1].Paragraphs[0];
            companyValue.Append(this._controller.SwtData.Config.JobInfo.TestCompany);
            companyValue.Font(fontName);
            companyValue.FontSize(layout.BodySize);
            companyValue.Alignment = Alignment.center;

            Paragraph testerLabel = t.Rows[rowsCur].Cells[2].Paragraphs[0];
            testerLabel.Append(Properties.Resources.String94);  //检测人员
            testerLabel.Font(fontName);
            testerLabel.FontSize(layout.BodySize);
            testerLabel.Alignment = Alignment.center;

            Paragraph testerValue = t.Rows[rowsCur].Cells[3].Paragraphs[0];
            // The tester is appended straight from JobInfo.Tester.
            testerValue.Append(this._controller.SwtData.Config.JobInfo.Tester);
            testerValue.Font(fontName);
            testerValue.FontSize(layout.BodySize);
            testerValue.Alignment = Alignment.center;

            rowsCur++; //第2行

            // The hole number label here uses resource String95, not String130 as in the
            // six-column headers.
            Paragraph holeLabel = t.Rows[rowsCur].Cells[0].Paragraphs[0];
            holeLabel.Append(Properties.Resources.String95);   //检测孔号
            holeLabel.Font(fontName);
            holeLabel.FontSize(layout.BodySize);
            holeLabel.Alignment = Alignment.center;

            Paragraph holeValue = t.Rows[rowsCur].Cells[1].Paragraphs[0];
            holeValue.Append(this._controller.SwtData.Config.HoleInfo.HoleNum);
            holeValue.Font(fontName);
            holeValue.FontSize(layout.BodySize);
            holeValue.Alignment = Alignment.center;

            Paragraph deviceLabel = t.Rows[rowsCur].Cells[2].Paragraphs[0];
            deviceLabel.Append(Properties.Resources.String96);//检测设备
            deviceLabel.Font(fontName);
            deviceLabel.FontSize(layout.BodySize);
            deviceLabel.Alignment = Alignment.center;

            Paragraph deviceValue = t.Rows[rowsCur].Cells[3].Paragraphs[0];
            // As in the other tables, the device is the fixed literal rather than a config value.
            deviceValue.Append("QUADANOR");
            deviceValue.Font(fontName);
            deviceValue.FontSize(layout.BodySize);
            deviceValue.Alignment = Alignment.center;

            // The compress-wave drawing is written to a new EMF path before the image is loaded
            // from it.
            string emfPath = createEmfPath("emf");
            drawWaveListCompress_Np1(emfPath);

            // The picture goes into paragraph 0 of the merged last-row cell, the only paragraph
            // left after the removal loop.
            Paragraph pictureParagraph = t.Rows[rows - 1].Cells[0].Paragraphs[0];

            Xceed.Document.NET.Image image = document.AddImage(emfPath);
            int width = (int)surplusWidth;
            // The height is truncated and reduced by 2, matching the shear table's sizing.
            int pictureHeight = (int)surplusHeight - 2;
            pictureParagraph.AppendPicture(image.CreatePicture(pictureHeight, width));   //创建图片，高度宽度
        }

        /// <summary>
        /// Appends the compression-wave curve table with the six-column header. It is the same as
        /// insertWaveListShear_Do1_NewHeader except that the picture comes from
        /// drawWaveListCompress_Np1.
        /// </summary>
        private void insertWaveListCompress_Do1_NewHeader(DocX document)
        {
            //插入波速曲线表格，波速曲线表格为4行，6列
            CSWTReportLayout layout = this.LayoutArgs.Layout;
            // The six-column count gives three label and value pairs per row and a picture row
            // merged across all six cells.
            int rows = 4;
            int columns = 6;

            Border border = new Border(Xceed.Document.NET.BorderStyle.Tcbs_single, BorderSize.two, 0, System.Drawing.Color.Black);
            Table t = document.InsertTable(rows, columns);

            //设定表格的格式,表格为黑色单线边框；  
            t.SetBorder(TableBorderType.InsideH, border);
            t.SetBorder(TableBorderType.InsideV, border);
            t.SetBorder(TableBorderType.Top, border);
            t.SetBorder(TableBorderType.Bottom, border);
            t.SetBorder(TableBorderType.Left, border);
            t.SetBorder(TableBorderType.Right, border);
            t.SetTableCellMargin(TableCellMarginType.left, 2);
            t.SetTableCellMargin(TableCellMarginType.right, 2);

            //计算剩余高度：首页高度-上下页边距-顶部说明区域高度
            double surplusHeight = document.PageHeight - document.MarginTop - document.MarginBottom
                - layout.TitleHeight * this._pixelsPerPoint;   //应该与图形区的边框刚好相同是最好的！！！
            double surplusWidth = document.PageWidth - document.MarginLeft - document.MarginRight;  //剩余宽度

            // Header row height comes from BodySize and _pixelsPerPoint, so a larger body font
            // leaves less height for the curve.
            double rowHeight = layout.BodySize * 2 * this._pixelsPerPoint;

            for (int i = 0; i < rows - 1; i++)
            {
                t.Rows[i].Height = rowHeight;

                for (int j = 0; j < columns; j++)
                    t.Rows[i].Cells[j].VerticalAlignment = Xceed.Document.NET.VerticalAlignment.Center;
            }
            // Subtracting the three text rows leaves the curve height. If the title or font is
            // large, this can become small enough that the picture height below turns negative.
            surplusHeight = surplusHeight - (rows - 1) * rowHeight;  //减去表格其他3行高度
            t.Rows[rows - 1].Height = surplusHeight; //剩余的全部是波速曲线

            //合并最后一行的所有单元格
            t.Rows[rows - 1].MergeCells(0, (columns - 1));

            //合并后产生了多余的段落，需要去掉，否则出现空白行；
            for (int i = 0; i < columns - 1; i++)
                t.Rows[rows - 1].Cells[0].RemoveParagraphAt(1);

            //写入文字说明信息；
            string fontName = "宋体";
            // The rows are filled in the same order and with the same resources as the shear
            // six-column header, so the two pages match.
            int rowsCur = 0;   //第0行
            Paragraph projectLabel = t.Rows[rowsCur].Cells[0].Paragraphs[0];
            projectLabel.Append(Properties.Resources.String91); //检测项目
            projectLabel.Font(fontName);
            projectLabel.FontSize(layout.BodySize);
            projectLabel.Alignment = Alignment.center;

            Paragraph projectValue = t.Rows[rowsCur].Cells[1].Paragraphs[0];
            projectValue.Append(this._controller.SwtData.Config.JobInfo.PrjName);
            projectValue.Font(fontName);
            projectValue.FontSize(layout.BodySize);
            projectValue.Alignment = Alignment.center;

            Paragraph holeLabel = t.Rows[rowsCur].Cells[2].Paragraphs[0];
            holeLabel.Append(Properties.Resources.String130); //检测孔号
            holeLabel.Font(fontName);
            holeLabel.FontSize(layout.BodySize);
            holeLabel.Alignment = Alignment.center;

            Paragraph holeValue = t.Rows[rowsCur].Cells[3].Paragraphs[0];
            holeValue.Append(this._controller.SwtData.Config.HoleInfo.HoleNum);
            holeValue.Font(fontName);
            holeValue.FontSize(layout.BodySize);
            holeValue.Alignment = Alignment.center;

            Paragraph companyLabel = t.Rows[rowsCur].Cells[4].Paragraphs[0];
            companyLabel.Append(Properties.Resources.String93); //检测单位
            companyLabel.Font(fontName);
            companyLabel.FontSize(layout.BodySize);
            companyLabel.Alignment = Alignment.center;

            Paragraph companyValue = t.Rows[rowsCur].Cells[5].Paragraphs[0];
            companyValue.Append(this._controller.SwtData.Config.JobInfo.TestCompany);
            companyValue.Font(fontName);
            companyValue.FontSize(layout.BodySize);
            companyValue.Alignment = Alignment.center;
            rowsCur++;   //第1行

            Paragraph elevationLabel = t.Rows[rowsCur].Cells[0].Paragraphs[0];
            elevationLabel.Append(Properties.Resources.String131); //孔口标高
            elevationLabel.Font(fontName);
            elevationLabel.FontSize(layout.BodySize);
            elevationLabel.Alignment = Alignment.center;

            Paragraph elevationValue = t.Rows[rowsCur].Cells[1].Paragraphs[0];
            // Two-decimal elevation, for example 0 is written as "0.00".
            elevationValue.Append(string.Format("{0:F2}", this._controller.SwtData.Config.HoleInfo.topElevation)); 
            elevationValue.Font(fontName);
            elevationValue.FontSize(layout.BodySize);
            elevationValue.Alignment = Alignment.center;

            Paragraph layerCountLabel = t.Rows[rowsCur].Cells[2].Paragraphs[0];
            layerCountLabel.Append(Properties.Resources.String132);//土层数
            layerCountLabel.Font(fontName);
            layerCountLabel.FontSize(layout.BodySize);
            layerCountLabel.Alignment = Alignment.center;

            Paragraph layerCountValue = t.Rows[rowsCur].Cells[3].Paragraphs[0];
            // SoilCount is read from the controller at the moment the report is built.
            layerCountValue.Append(this._controller.SoilCount.ToString());
            layerCountValue.Font(fontName);
            layerCountValue.FontSize(layout.BodySize);
            layerCountValue.Alignment = Alignment.center;

            Paragraph waterLevelLabel = t.Rows[rowsCur].Cells[4].Paragraphs[0];
            waterLevelLabel.Append(Properties.Resources.String133);//稳定水位（m）
            waterLevelLabel.Font(fontName);
            waterLevelLabel.FontSize(layout.BodySize);
            waterLevelLabel.Alignment = Alignment.center;

            Paragraph waterLevelValue = t.Rows[rowsCur].Cells[5].Paragraphs[0];
            // Two-decimal water level, the same format as the elevation cell.
            waterLevelValue.Append(string.Format("{0:F2}", _controller.SwtData.Config.HoleInfo.StableWaterLevel));
            waterLevelValue.Font(fontName);
            waterLevelValue.FontSize(layout.BodySize);
            waterLevelValue.Alignment = Alignment.center;

            rowsCur++;   //第2行

            Paragraph unitLabel = t.Rows[rowsCur].Cells[0].Paragraphs[0];
            unitLabel.Append(Properties.Resources.String134); //测试单位
            unitLabel.Font(fontName);
            unitLabel.FontSize(layout.BodySize);
            unitLabel.Alignment = Alignment.center;

            Paragraph unitValue = t.Rows[rowsCur].Cells[1].Paragraphs[0];
            // The unit value is the fixed resource String135, the same in both six-column tables.
            unitValue.Append(Properties.Resources.String135);
            unitValue.Font(fontName);
            unitValue.FontSize(layout.BodySize);
            unitValue.Alignment = Alignment.center;

            Paragraph deviceLabel = t.Rows[rowsCur].Cells[2].Paragraphs[0];
            deviceLabel.Append(Properties.Resources.String136); //测试仪型号
            deviceLabel.Font(fontName);
            deviceLabel.FontSize(layout.BodySize);
            deviceLabel.Alignment = Alignment.center;

            Paragraph deviceValue = t.Rows[rowsCur].Cells[3].Paragraphs[0];
            deviceValue.Append("QUADANOR");  //测试仪型号
            deviceValue.Font(fontName);
            deviceValue.FontSize(layout.BodySize);
            deviceValue.Alignment = Alignment.center;

            Paragraph timeLabel = t.Rows[rowsCur].Cells[4].Paragraphs[0];
            timeLabel.Append(Properties.Resources.String137); //检测时间
            timeLabel.Font(fontName);
            timeLabel.FontSize(layout.BodySize);
            timeLabel.Alignment = Alignment.center;

            Paragraph timeValue = t.Rows[rowsCur].Cells[5].Paragraphs[0];
            timeValue.Append(this._controller.SwtData.Config.JobInfo.TestTime);
            timeValue.Font(fontName);
            timeValue.FontSize(layout.BodySize);
            timeValue.Alignment = Alignment.center;

            // The draw step must complete before AddImage, because the image is read from the file
            // that drawWaveListCompress_Np1 writes.
            string emfPath = createEmfPath("emf");
            drawWaveListCompress_Np1(emfPath);

            Paragraph pictureParagraph = t.Rows[rows - 1].Cells[0].Paragraphs[0];

            Xceed.Document.NET.Image image = document.AddImage(emfPath);
            int width = (int)surplusWidth;
            int pictureHeight = (int)surplusHeight - 2;
            // The picture is stretched to the merged cell's width and to 2 units less than its
            // height.
            pictureParagraph.AppendPicture(image.CreatePicture(pictureHeight, width));   //创建图片，高度宽度
        }

        /// <summary>
        /// Renders the compression-wave list into an EMF file at fileName, using the same bitmap,
        /// reference context and metafile sequence as drawWaveListShear_Np1.
        /// </summary>
        private void drawWaveListCompress_Np1(string fileName)
        {
            CSWTReportLayout layout = this.LayoutArgs.Layout;

            // The sizing matches the shear drawing, so both pictures share the same aspect before
            // being stretched into their cells.
            int width = layout.ReportWidth + 1;
            // Example: ReportHeight 1000, TitleHeight 100 and RowHeight 30 leave 810, which is
            // then scaled by _adjust.
            int height = layout.ReportHeight - layout.TitleHeight - layout.RowHeight * 3;  //高度减去标题栏高度;
            height = (int)(height * this._adjust);

            Bitmap bitmap = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics gr = Graphics.FromImage(bitmap);

            // The metafile records to fileName and holds the bitmap's device context as reference
            // until ReleaseHdc below.
            Metafile meta = new System.Drawing.Imaging.Metafile(fileName, gr.GetHdc());
            Graphics grPicture = Graphics.FromImage(meta);
            grPicture.Clear(System.Drawing.Color.White);
            grPicture.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            grPicture.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;  //像素偏移模式  
            grPicture.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            grPicture.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // The metafile canvas is cleared to white a second time, right before the
            // compression-wave list is drawn.
            grPicture.Clear(System.Drawing.Color.White);
            // Only the wave type differs from the shear drawing: printWaveList draws the
            // compression curves in ExportWord mode.
            this.printWaveList(ref grPicture, EWaveType.Compress, EDrawType.ExportWord);
            grPicture.Save();
            // Disposing the drawing Graphics ends recording before the metafile itself is closed.
            grPicture.Dispose();

            // Closing the metafile completes the EMF file so the caller's AddImage can load it.
            meta.Dispose();
            gr.ReleaseHdc();  //释放 GetHdc 取得的句柄：Mono 终结未释放句柄的 Graphics 时抛出异常并终止程序
            // The reference Graphics and then its bitmap are disposed last, after the device
            // context handle has been released.
            gr.Dispose();
            bitmap.Dispose();
        }

    }
}
