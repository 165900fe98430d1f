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
        /// Builds the shear-wave page as a 4-row, 6-column table. The first three rows hold
        /// label/value pairs, three pairs per row. The last row is merged into one cell that holds
        /// the curve picture and fills the rest of the page.
        /// </summary>
        private void insertWaveListShear_Do1_NewHeader(DocX document)        //2019-08-05一线通分析软件
        {
            //插入波速曲线表格，波速曲线表格为4行，6列
            CSWTReportLayout layout = this.LayoutArgs.Layout;
            int rows = 4;
            int columns = 6;

            // One border object is shared by every edge, so the outer frame and the inner grid
            // lines look the same.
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
                - layout.TitleHeight * this._factor7;   //应该与图形区的边框刚好相同是最好的！！！
            double surplusWidth = document.PageWidth - document.MarginLeft - document.MarginRight;  //剩余宽度

            // Each text row is twice the body font size, scaled by _factor7. For example, BodySize
            // 10 with a factor of 1 gives 20, leaving room for one line of text plus padding.
            double rowHeight = layout.BodySize * 2 * this._factor7;

            for (int i = 0; i < rows - 1; i++)
            {
                t.Rows[i].Height = rowHeight;

                for (int j = 0; j < columns; j++)
                    t.Rows[i].Cells[j].VerticalAlignment = Xceed.Document.NET.VerticalAlignment.Center;
            }
            // The three text rows are taken out of the budget, and the picture row gets what is
            // left. In the example above, 648 - 3 * 20 = 588. If the title and text rows are
            // larger than the page budget, this value goes to zero or below, and the row and
            // picture sizes follow it.
            surplusHeight = surplusHeight - (rows - 1) * rowHeight;  //减去表格其他3行高度
            // The last row's height must be set before the picture is sized from surplusHeight, so
            // that the cell and the picture use the same number.
            t.Rows[rows - 1].Height = surplusHeight; //剩余的全部是波速曲线

            //合并最后一行的所有单元格
            t.Rows[rows - 1].MergeCells(0, (columns - 1));

            //合并后产生了多余的段落，需要去掉，否则出现空白行；
            for (int i = 0; i < columns - 1; i++)
                t.Rows[rows - 1].Cells[0].RemoveParagraphAt(1);

            //写入文字说明信息；
            string fontName = "宋体";
            int rowsCur = 0;   //第0行
            Paragraph t1 = t.Rows[rowsCur].Cells[0].Paragraphs[0];
            t1.Append(Properties.Resources.String91); //检测项目
            t1.Font(fontName);
            t1.FontSize(layout.BodySize);
            t1.Alignment = Alignment.center;

            Paragraph t2 = t.Rows[rowsCur].Cells[1].Paragraphs[0];
            t2.Append(this._controller.SwtData.Config.JobInfo.PrjName);
            t2.Font(fontName);
            t2.FontSize(layout.BodySize);
            t2.Alignment = Alignment.center;

            Paragraph t5 = t.Rows[rowsCur].Cells[2].Paragraphs[0];
            t5.Append(Properties.Resources.String130); //检测孔号
            t5.Font(fontName);
            t5.FontSize(layout.BodySize);
            t5.Alignment = Alignment.center;

            Paragraph t6 = t.Rows[rowsCur].Cells[3].Paragraphs[0];
            t6.Append(this._controller.SwtData.Config.HoleInfo.HoleNum);
            t6.Font(fontName);
            t6.FontSize(layout.BodySize);
            t6.Alignment = Alignment.center;

            Paragraph t3 = t.Rows[rowsCur].Cells[4].Paragraphs[0];
            t3.Append(Properties.Resources.String93); //检测单位
            t3.Font(fontName);
            t3.FontSize(layout.BodySize);
            t3.Alignment = Alignment.center;

            Paragraph t4 = t.Rows[rowsCur].Cells[5].Paragraphs[0];
            t4.Append(this._controller.SwtData.Config.JobInfo.TestCompany);
            t4.Font(fontName);
            t4.FontSize(layout.BodySize);
            t4.Alignment = Alignment.center;
            rowsCur++;   //第1行

            Paragraph t17 = t.Rows[rowsCur].Cells[0].Paragraphs[0];
            t17.Append(Properties.Resources.String131); //孔口标高
            t17.Font(fontName);
            t17.FontSize(layout.BodySize);
            t17.Alignment = Alignment.center;

            Paragraph t18 = t.Rows[rowsCur].Cells[1].Paragraphs[0];
            // Elevation is written with two decimals. The stable water level below uses the same
            // format, so the two numbers line up in the table.
            t18.Append(string.Format("{0:F2}", this._controller.SwtData.Config.HoleInfo.topElevation)); 
            t18.Font(fontName);
            t18.FontSize(layout.BodySize);
            t18.Alignment = Alignment.center;

            Paragraph t19 = t.Rows[rowsCur].Cells[2].Paragraphs[0];
            t19.Append(Properties.Resources.String132);//土层数
            t19.Font(fontName);
            t19.FontSize(layout.BodySize);
            t19.Alignment = Alignment.center;

            Paragraph t20 = t.Rows[rowsCur].Cells[3].Paragraphs[0];
            // The soil layer count comes from the controller rather than from the hole
            // configuration.
            t20.Append(this._controller.SoilCount.ToString());
            t20.Font(fontName);
            t20.FontSize(layout.BodySize);
            t20.Alignment = Alignment.center;

            Paragraph t21 = t.Rows[rowsCur].Cells[4].Paragraphs[0];
            t21.Append(Properties.Resources.String133);//稳定水位（m）
            t21.Font(fontName);
            t21.FontSize(layout.BodySize);
            t21.Alignment = Alignment.center;

            Paragraph t22 = t.Rows[rowsCur].Cells[5].Paragraphs[0];
            t22.Append(string.Format("{0:F2}", _controller.SwtData.Config.HoleInfo.StableWaterLevel));
            t22.Font(fontName);
            t22.FontSize(layout.BodySize);
            t22.Alignment = Alignment.center;

            rowsCur++;   //第2行

            Paragraph t23 = t.Rows[rowsCur].Cells[0].Paragraphs[0];
            t23.Append(Properties.Resources.String134); //测试单位
            t23.Font(fontName);
            t23.FontSize(layout.BodySize);
            t23.Alignment = Alignment.center;

            Paragraph t24 = t.Rows[rowsCur].Cells[1].Paragraphs[0];
            t24.Append(Properties.Resources.String135);
            t24.Font(fontName);
            t24.FontSize(layout.BodySize);
            t24.Alignment = Alignment.center;

            Paragraph t25 = t.Rows[rowsCur].Cells[2].Paragraphs[0];
            t25.Append(Properties.Resources.String136); //测试仪型号
            t25.Font(fontName);
            t25.FontSize(layout.BodySize);
            t25.Alignment = Alignment.center;

            Paragraph t26 = t.Rows[rowsCur].Cells[3].Paragraphs[0];
            t26.Append("QUADANOR");  //测试仪型号
            t26.Font(fontName);
            t26.FontSize(layout.BodySize);
            t26.Alignment = Alignment.center;

            Paragraph t27 = t.Rows[rowsCur].Cells[4].Paragraphs[0];
            t27.Append(Properties.Resources.String137); //检测时间
            t27.Font(fontName);
            t27.FontSize(layout.BodySize);
            t27.Alignment = Alignment.center;

            Paragraph t28 = t.Rows[rowsCur].Cells[5].Paragraphs[0];
            t28.Append(this._controller.SwtData.Config.JobInfo.TestTime);
            t28.Font(fontName);
            t28.FontSize(layout.BodySize);
            t28.Alignment = Alignment.center;

            // The curve is first drawn into a metafile on disk. AddImage then reads that same
            // path, so the drawing call must finish and close the file before AddImage runs.
            string templateBase = createEmfPath("emf");
            drawWaveListShear_Np1(templateBase);

            Paragraph t41 = t.Rows[rows - 1].Cells[0].Paragraphs[0];

            Xceed.Document.NET.Image inImg = document.AddImage(templateBase);
            // The width is the usable page width, truncated to an int. The picture spans all six
            // merged columns.
            int width = (int)surplusWidth;
            // The picture is made 2 units shorter than its row, so it stays inside the cell
            // height. In the example, 588 - 2 = 586.
            int heigth1 = (int)surplusHeight - 2;
            // CreatePicture takes height first, then width.
            t41.AppendPicture(inImg.CreatePicture(heigth1, width));   //创建图片，高度宽度
         }

        /// <summary>
        /// Draws the shear-wave curves as vector graphics into an EMF file at fileName. The bitmap
        /// is used only to supply a reference device context for the metafile, and its pixels are
        /// never used.
        /// </summary>
        private void drawWaveListShear_Np1(string fileName)
        {
            CSWTReportLayout layout = this.LayoutArgs.Layout;
            int offsetX = LayoutArgs.MarginLeft;
            int offsetY = LayoutArgs.MarginTop;
            int titleHeight = layout.TitleHeight;  //标题高度
            int rowHeight = layout.RowHeight;   //行距

            // The width is one unit wider than the report width, so a frame line drawn on the
            // right edge still falls inside the picture.
            int width = layout.ReportWidth + 1;
            // Three row heights are removed along with the title, matching the three text rows of
            // the table. The result is then scaled by _adjust. For example, ReportHeight 1000,
            // TitleHeight 60 and RowHeight 30 give 850, and an _adjust of 0.9 gives 765.
            int height = layout.ReportHeight - layout.TitleHeight - layout.RowHeight * 3;  //高度减去标题栏高度;
            height = (int)(height * this._adjust);

            Bitmap bitmap = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics gr = Graphics.FromImage(bitmap);

            // The metafile takes its resolution and units from the bitmap's device context. This
            // is why the bitmap size matters, even though nothing is drawn on the bitmap itself.
            Metafile meta = new System.Drawing.Imaging.Metafile(fileName, gr.GetHdc());
            Graphics grPicture = Graphics.FromImage(meta);
            // The background is cleared to white first, so the area under the curves is not
            // transparent in the document.
            grPicture.Clear(System.Drawing.Color.White);
            grPicture.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            grPicture.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;  //像素偏移模式  
            grPicture.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            grPicture.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // The shared painter draws either wave type. The ExportWord mode selects its layout
            // for the document rather than the screen.
            this.printWaveList(ref grPicture, EWaveType.Shear, EDrawType.ExportWord);
            grPicture.Save();
            // The drawing surface is disposed before the metafile, so all drawing records are
            // written out before the file is closed.
            grPicture.Dispose();

            meta.Dispose();
            gr.ReleaseHdc();  //释放 GetHdc 取得的句柄：Mono 终结未释放句柄的 Graphics 时抛出异常并终止程序
            gr.Dispose();
            bitmap.Dispose();
        }

        //insertWaveListCompress插入波速曲线
        private void insertWaveListCompress_Do1(DocX document)
        {
            //插入波速曲线表格，波速曲线表格为4行，4列
            CSWTReportLayout layout = this.LayoutArgs.Layout;
            int rows = 4;
            int columns = 4;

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
                - layout.TitleHeight * this._factor7;   //应该与图形区的边框刚好相同是最好的！！！
            double surplusWidth = document.PageWidth - document.MarginLeft - document.MarginRight;  //剩余宽度

            double rowHeight = layout.BodySize * 2 * this._factor7;

            for (int i = 0; i < rows - 1; i++)
            {
                t.Rows[i].Height = rowHeight;

                for (int j = 0; j < columns; j++)
                    t.Rows[i].Cells[j].VerticalAlignment = Xceed.Document.NET.VerticalAlignment.Center;
            }
            surplusHeight = surplusHeight - (rows - 1) * rowHeight;  //减去表格其他3行高度
            t.Rows[rows - 1].Height = surplusHeight; //剩余的全部是波速曲线

            //合并最后一行的所有单元格
            t.Rows[rows - 1].MergeCells(0, (columns - 1));

            //合并后产生了多余的段落，需要去掉，否则出现空白行；
            for (int i = 0; i < columns - 1; i++)
                t.Rows[rows - 1].Cells[0].RemoveParagraphAt(1);

            //写入文字说明信息；
            string fontName = "宋体";
            int rowsCur = 0;   //第0行
            Paragraph t1 = t.Rows[rowsCur].Cells[0].Paragraphs[0];
            t1.Append(Properties.Resources.String91); //检测项目
            t1.Font(fontName);
            t1.FontSize(layout.BodySize);
            t1.Alignment = Alignment.center;

            Paragraph t2 = t.Rows[rowsCur].Cells[1].Paragraphs[0];
            t2.Append(this._controller.SwtData.Config.JobInfo.PrjName);
            t2.Font(fontName);
            t2.FontSize(layout.BodySize);
            t2.Alignment = Alignment.center;

            Paragraph t5 = t.Rows[rowsCur].Cells[2].Paragraphs[0];
            // In this layout the test date sits in the first row beside the project name, where
            // the 6-column layout puts the hole number.
            t5.Append(Properties.Resources.String92);  //检测日期
            t5.Font(fontName);
            t5.FontSize(layout.BodySize);
            t5.Alignment = Alignment.center;


            Paragraph t6 = t.Rows[rowsCur].Cells[3].Paragraphs[0];
            t6.Append(this._controller.SwtData.Config.JobInfo.TestTime);
            t6.Font(fontName);
            t6.FontSize(layout.BodySize);
            t6.Alignment = Alignment.center;
            rowsCur++; //第1行

            Paragraph t3 = t.Rows[rowsCur].Cells[0].Paragraphs[0];
            t3.Append(Properties.Resources.String93);  //检测单位
            t3.Font(fontName);
            t3.FontSize(layout.BodySize);
            t3.Alignment = Alignment.center;

            Paragraph t4 = t.Rows[rowsCur].Cells[1].Paragraphs[0];
            t4.Append(this._controller.SwtData.Config.JobInfo.TestCompany);
            t4.Font(fontName);
            t4.FontSize(layout.BodySize);
            t4.Alignment = Alignment.center;

            Paragraph t7 = t.Rows[rowsCur].Cells[2].Paragraphs[0];
            t7.Append(Properties.Resources.String94);  //检测人员
            t7.Font(fontName);
            t7.FontSize(layout.BodySize);
            t7.Alignment = Alignment.center;

            Paragraph t8 = t.Rows[rowsCur].Cells[3].Paragraphs[0];
            t8.Append(this._controller.SwtData.Config.JobInfo.Tester);
            t8.Font(fontName);
            t8.FontSize(layout.BodySize);
            t8.Alignment = Alignment.center;

            rowsCur++; //第2行

            Paragraph t17 = t.Rows[rowsCur].Cells[0].Paragraphs[0];
            t17.Append(Properties.Resources.String95);   //检测孔号
            t17.Font(fontName);
            t17.FontSize(layout.BodySize);
            t17.Alignment = Alignment.center;

            Paragraph t18 = t.Rows[rowsCur].Cells[1].Paragraphs[0];
            t18.Append(this._controller.SwtData.Config.HoleInfo.HoleNum);
            t18.Font(fontName);
            t18.FontSize(layout.BodySize);
            t18.Alignment = Alignment.center;

            Paragraph t19 = t.Rows[rowsCur].Cells[2].Paragraphs[0];
            t19.Append(Properties.Resources.String96);//检测设备
            t19.Font(fontName);
            t19.FontSize(layout.BodySize);
            t19.Alignment = Alignment.center;

            Paragraph t20 = t.Rows[rowsCur].Cells[3].Paragraphs[0];
            // The instrument model is a fixed string, not a configured value.
            t20.Append("QUADANOR");
            t20.Font(fontName);
            t20.FontSize(layout.BodySize);
            t20.Alignment = Alignment.center;

            // The metafile must be fully written before AddImage reads it from the same path.
            string templateBase = createEmfPath("emf");
            drawWaveListCompress_Np1(templateBase);

            Paragraph t41 = t.Rows[rows - 1].Cells[0].Paragraphs[0];

            Xceed.Document.NET.Image inImg = document.AddImage(templateBase);
            int width = (int)surplusWidth;
            // The picture is 2 units shorter than the merged row, as in the other layouts.
            int heigth1 = (int)surplusHeight - 2;
            t41.AppendPicture(inImg.CreatePicture(heigth1, width));   //创建图片，高度宽度
        }

        /// <summary>
        /// Compression-wave page with the same 6-column header as the shear-wave page. Only the
        /// curve drawing differs.
        /// </summary>
        private void insertWaveListCompress_Do1_NewHeader(DocX document)
        {
            //插入波速曲线表格，波速曲线表格为4行，6列
            CSWTReportLayout layout = this.LayoutArgs.Layout;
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
                - layout.TitleHeight * this._factor7;   //应该与图形区的边框刚好相同是最好的！！！
            double surplusWidth = document.PageWidth - document.MarginLeft - document.MarginRight;  //剩余宽度

            double rowHeight = layout.BodySize * 2 * this._factor7;

            for (int i = 0; i < rows - 1; i++)
            {
                t.Rows[i].Height = rowHeight;

                for (int j = 0; j < columns; j++)
                    t.Rows[i].Cells[j].VerticalAlignment = Xceed.Document.NET.VerticalAlignment.Center;
            }
            surplusHeight = surplusHeight - (rows - 1) * rowHeight;  //减去表格其他3行高度
            t.Rows[rows - 1].Height = surplusHeight; //剩余的全部是波速曲线

            //合并最后一行的所有单元格
            t.Rows[rows - 1].MergeCells(0, (columns - 1));

            //合并后产生了多余的段落，需要去掉，否则出现空白行；
            for (int i = 0; i < columns - 1; i++)
                t.Rows[rows - 1].Cells[0].RemoveParagraphAt(1);

            //写入文字说明信息；
            string fontName = "宋体";
            int rowsCur = 0;   //第0行
            Paragraph t1 = t.Rows[rowsCur].Cells[0].Paragraphs[0];
            t1.Append(Properties.Resources.String91); //检测项目
            t1.Font(fontName);
            t1.FontSize(layout.BodySize);
            t1.Alignment = Alignment.center;

            Paragraph t2 = t.Rows[rowsCur].Cells[1].Paragraphs[0];
            t2.Append(this._controller.SwtData.Config.JobInfo.PrjName);
            t2.Font(fontName);
            t2.FontSize(layout.BodySize);
            t2.Alignment = Alignment.center;

            Paragraph t5 = t.Rows[rowsCur].Cells[2].Paragraphs[0];
            t5.Append(Properties.Resources.String130); //检测孔号
            t5.Font(fontName);
            t5.FontSize(layout.BodySize);
            t5.Alignment = Alignment.center;

            Paragraph t6 = t.Rows[rowsCur].Cells[3].Paragraphs[0];
            t6.Append(this._controller.SwtData.Config.HoleInfo.HoleNum);
            t6.Font(fontName);
            t6.FontSize(layout.BodySize);
            t6.Alignment = Alignment.center;

            Paragraph t3 = t.Rows[rowsCur].Cells[4].Paragraphs[0];
            t3.Append(Properties.Resources.String93); //检测单位
            t3.Font(fontName);
            t3.FontSize(layout.BodySize);
            t3.Alignment = Alignment.center;

            Paragraph t4 = t.Rows[rowsCur].Cells[5].Paragraphs[0];
            t4.Append(this._controller.SwtData.Config.JobInfo.TestCompany);
            t4.Font(fontName);
            t4.FontSize(layout.BodySize);
            t4.Alignment = Alignment.center;
            rowsCur++;   //第1行

            Paragraph t17 = t.Rows[rowsCur].Cells[0].Paragraphs[0];
            t17.Append(Properties.Resources.String131); //孔口标高
            t17.Font(fontName);
            t17.FontSize(layout.BodySize);
            t17.Alignment = Alignment.center;

            Paragraph t18 = t.Rows[rowsCur].Cells[1].Paragraphs[0];
            t18.Append(string.Format("{0:F2}", this._controller.SwtData.Config.HoleInfo.topElevation)); 
            t18.Font(fontName);
            t18.FontSize(layout.BodySize);
            t18.Alignment = Alignment.center;

            Paragraph t19 = t.Rows[rowsCur].Cells[2].Paragraphs[0];
            t19.Append(Properties.Resources.String132);//土层数
            t19.Font(fontName);
            t19.FontSize(layout.BodySize);
            t19.Alignment = Alignment.center;

            Paragraph t20 = t.Rows[rowsCur].Cells[3].Paragraphs[0];
            t20.Append(this._controller.SoilCount.ToString());
            t20.Font(fontName);
            t20.FontSize(layout.BodySize);
            t20.Alignment = Alignment.center;

            Paragraph t21 = t.Rows[rowsCur].Cells[4].Paragraphs[0];
            t21.Append(Properties.Resources.String133);//稳定水位（m）
            t21.Font(fontName);
            t21.FontSize(layout.BodySize);
            t21.Alignment = Alignment.center;

            Paragraph t22 = t.Rows[rowsCur].Cells[5].Paragraphs[0];
            t22.Append(string.Format("{0:F2}", _controller.SwtData.Config.HoleInfo.StableWaterLevel));
            t22.Font(fontName);
            t22.FontSize(layout.BodySize);
            t22.Alignment = Alignment.center;

            rowsCur++;   //第2行

            Paragraph t23 = t.Rows[rowsCur].Cells[0].Paragraphs[0];
            t23.Append(Properties.Resources.String134); //测试单位
            t23.Font(fontName);
            t23.FontSize(layout.BodySize);
            t23.Alignment = Alignment.center;

            Paragraph t24 = t.Rows[rowsCur].Cells[1].Paragraphs[0];
            t24.Append(Properties.Resources.String135);
            t24.Font(fontName);
            t24.FontSize(layout.BodySize);
            t24.Alignment = Alignment.center;

            Paragraph t25 = t.Rows[rowsCur].Cells[2].Paragraphs[0];
            t25.Append(Properties.Resources.String136); //测试仪型号
            t25.Font(fontName);
            t25.FontSize(layout.BodySize);
            t25.Alignment = Alignment.center;

            Paragraph t26 = t.Rows[rowsCur].Cells[3].Paragraphs[0];
            t26.Append("QUADANOR");  //测试仪型号
            t26.Font(fontName);
            t26.FontSize(layout.BodySize);
            t26.Alignment = Alignment.center;

            Paragraph t27 = t.Rows[rowsCur].Cells[4].Paragraphs[0];
            t27.Append(Properties.Resources.String137); //检测时间
            t27.Font(fontName);
            t27.FontSize(layout.BodySize);
            t27.Alignment = Alignment.center;

            Paragraph t28 = t.Rows[rowsCur].Cells[5].Paragraphs[0];
            t28.Append(this._controller.SwtData.Config.JobInfo.TestTime);
            t28.Font(fontName);
            t28.FontSize(layout.BodySize);
            t28.Alignment = Alignment.center;

            // The file is written by the compression drawing routine before the document reads it.
            string templateBase = createEmfPath("emf");
            drawWaveListCompress_Np1(templateBase);

            Paragraph t41 = t.Rows[rows - 1].Cells[0].Paragraphs[0];

            Xceed.Document.NET.Image inImg = document.AddImage(templateBase);
            int width = (int)surplusWidth;
            int heigth1 = (int)surplusHeight - 2;
            t41.AppendPicture(inImg.CreatePicture(heigth1, width));   //创建图片，高度宽度
        }

        /// <summary>
        /// Draws the compression-wave curves into an EMF file. The sizing is the same as the
        /// shear-wave drawing, so both pictures fill the same table row.
        /// </summary>
        private void drawWaveListCompress_Np1(string fileName)
        {
            CSWTReportLayout layout = this.LayoutArgs.Layout;
            int offsetX = LayoutArgs.MarginLeft;
            int offsetY = LayoutArgs.MarginTop;
            int titleHeight = layout.TitleHeight;  //标题高度
            int rowHeight = layout.RowHeight;   //行距

            int width = layout.ReportWidth + 1;
            // The title and three text rows are removed, matching the header table, and the result
            // is then scaled by _adjust.
            int height = layout.ReportHeight - layout.TitleHeight - layout.RowHeight * 3;  //高度减去标题栏高度;
            height = (int)(height * this._adjust);

            Bitmap bitmap = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics gr = Graphics.FromImage(bitmap);

            Metafile meta = new System.Drawing.Imaging.Metafile(fileName, gr.GetHdc());
            Graphics grPicture = Graphics.FromImage(meta);
            grPicture.Clear(System.Drawing.Color.White);
            grPicture.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            grPicture.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;  //像素偏移模式  
            grPicture.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            grPicture.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            grPicture.Clear(System.Drawing.Color.White);
            // The Compress type selects the compression-wave curves from the shared painter.
            this.printWaveList(ref grPicture, EWaveType.Compress, EDrawType.ExportWord);
            grPicture.Save();
            // The drawing surface is disposed before the metafile, so the EMF file is complete
            // when AddImage opens it.
            grPicture.Dispose();

            meta.Dispose();
            gr.ReleaseHdc();  //释放 GetHdc 取得的句柄：Mono 终结未释放句柄的 Graphics 时抛出异常并终止程序
            gr.Dispose();
            bitmap.Dispose();
        }

    }
}
