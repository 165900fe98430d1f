/*
 * Builds a summary block in a Word document with the DocX library. It is a bordered 5×4 outer
 * table. Rows 0–2 hold two label/value pairs each, taken from the controller's job and hole info.
 * Row index 3 is merged into one cell that hosts a nested per-layer data table, and the last row
 * is merged into one cell that hosts a one-row table of three summary values. Each merge and its
 * paragraph removals run before the nested table is inserted before the single paragraph left in
 * the cell. Rows share one height from the body font size, except the row that holds the layer
 * table, which is scaled to fit it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Xceed.Document.NET;
using Xceed.Words.NET;
using WelsaRia.Properties;

namespace WelsaRia
{
    /// <summary>
    /// 原封面格式
    /// </summary>
    public partial class CSWTReport
    {
        /// <summary>
        /// 原标题
        /// </summary>
        /// <param name="document"></param>
        private void insertSummary_Do1(DocX document)
        {
            // layout.BodySize drives every font size in the three tables and also the shared row
            // height.
            CSWTReportLayout layout = LayoutArgs.Layout;

            //先插入表格1
            int rowCount1 = 5;  //行数
            // Four columns give two label/value pairs per row in rows 0–2. Rows 3 and 4 are later
            // merged across all four columns to host the nested tables.
            int colCount1 = 4;  //列数

            // This one Border instance styles both t1 and t2. t3 builds its own Border with the
            // same settings.
            Border border1 = new Border(BorderStyle.Tcbs_single, BorderSize.two, 0, Color.Black);  //边框
            //插入表格1
            Table t1 = document.InsertTable(rowCount1, colCount1);
            //设置边框，两种形式：第一种是使用4个方向的方法，第二种是使用全部方向的方法
            //此处使用第一种方法
            t1.SetBorder(TableBorderType.InsideH, border1);
            t1.SetBorder(TableBorderType.InsideV, border1);
            t1.SetBorder(TableBorderType.Left, border1);
            t1.SetBorder(TableBorderType.Top, border1);
            t1.SetBorder(TableBorderType.Bottom, border1);
            t1.SetBorder(TableBorderType.Right, border1);
            //设置边距
            t1.SetTableCellMargin(TableCellMarginType.left, 0);
            // Zero side margins let text and the nested tables use the full cell width.
            t1.SetTableCellMargin(TableCellMarginType.right, 0);
            
            //指定行的高度
            // Usable width between the side margins. The nested tables divide it evenly so they
            // fill the merged cells.
            double AreaWidth = document.PageWidth - document.MarginLeft - document.MarginRight;

            // Row height is twice the body font size scaled by _pixelsPerPoint, shared by all three
            // tables so their rows line up.
            double cellHeight = layout.BodySize * 2 * _pixelsPerPoint;

            // Example: BodySize 12 gives each row 24 × _pixelsPerPoint. Row index 3 is resized
            // after its merge, once the layer count is known.
            for (int i = 0; i < rowCount1; i++)
            {
                t1.Rows[i].Height = cellHeight;
                for (int j = 0; j < colCount1; j++)
                {
                    t1.Rows[i].Cells[j].VerticalAlignment = VerticalAlignment.Center;//垂直居中
                }
            }

            // 向表格1各行列添加数据
            string font = "宋体";

            //第一行
            int currentRow = 0;
            // Each cell is filled through its first paragraph, Paragraphs[0], which a newly
            // inserted table cell already has. Every paragraph gets the same font, size and
            // centring.
            Paragraph projectLabel = t1.Rows[currentRow].Cells[0].Paragraphs[0];
            projectLabel.Append(Properties.Resources.String91);
            projectLabel.Font(font);
            projectLabel.FontSize(layout.BodySize);
            projectLabel.Alignment = Alignment.center;

            Paragraph projectValue = t1.Rows[currentRow].Cells[1].Paragraphs[0];            
            projectValue.Append(_controller.SwtData.Config.JobInfo.PrjName);
            projectValue.Font(font);
            projectValue.FontSize(layout.BodySize);
            projectValue.Alignment = Alignment.center;

            Paragraph dateLabel = t1.Rows[currentRow].Cells[2].Paragraphs[0];
            dateLabel.Append(Resources.String92);
            dateLabel.Font(font);
            dateLabel.FontSize(layout.BodySize);
            dateLabel.Alignment = Alignment.center;

            Paragraph dateValue = t1.Rows[currentRow].Cells[3].Paragraphs[0];
            dateValue.Append(_controller.SwtData.Config.JobInfo.TestTime);
            dateValue.Font(font);
            dateValue.FontSize(layout.BodySize);
            dateValue.Alignment = Alignment.center;

            // currentRow moves to the next row only after all four cells of the current row are
            // filled.
            currentRow++;

            //第二行
            Paragraph companyLabel = t1.Rows[currentRow].Cells[0].Paragraphs[0];
            companyLabel.Append(Resources.String93);
            companyLabel.Font(font);
            companyLabel.FontSize(layout.BodySize);
            companyLabel.Alignment = Alignment.center;

            Paragraph companyValue = t1.Rows[currentRow].Cells[1].Paragraphs[0];
            companyValue.Append(_controller.SwtData.Config.JobInfo.TestCompany);
            companyValue.Font(font);
            companyValue.FontSize(layout.BodySize);
            companyValue.Alignment = Alignment.center;

            Paragraph testerLabel = t1.Rows[currentRow].Cells[2].Paragraphs[0];
            testerLabel.Append(Resources.String94);
            testerLabel.Font(font);
            testerLabel.FontSize(layout.BodySize);
            testerLabel.Alignment = Alignment.center;

            Paragraph testerValue = t1.Rows[currentRow].Cells[3].Paragraphs[0];
            testerValue.Append(_controller.SwtData.Config.JobInfo.Tester);
            testerValue.Font(font);
            testerValue.FontSize(layout.BodySize);
            testerValue.Alignment = Alignment.center;

            currentRow++;

            //第三行
            Paragraph holeLabel = t1.Rows[currentRow].Cells[0].Paragraphs[0];
            holeLabel.Append(Resources.String95);
            holeLabel.Font(font);
            holeLabel.FontSize(layout.BodySize);
            holeLabel.Alignment = Alignment.center;

            Paragraph holeValue = t1.Rows[currentRow].Cells[1].Paragraphs[0];
            holeValue.Append(_controller.SwtData.Config.HoleInfo.HoleNum);
            holeValue.Font(font);
            holeValue.FontSize(layout.BodySize);
            holeValue.Alignment = Alignment.center;

            Paragraph deviceLabel = t1.Rows[currentRow].Cells[2].Paragraphs[0];
            deviceLabel.Append(Resources.String96);
            deviceLabel.Font(font);
            deviceLabel.FontSize(layout.BodySize);
            deviceLabel.Alignment = Alignment.center;

            Paragraph deviceValue = t1.Rows[currentRow].Cells[3].Paragraphs[0];
            // The device value is a fixed literal, not read from the data.
            deviceValue.Append("QUADANOR");
            deviceValue.Font(font);
            deviceValue.FontSize(layout.BodySize);
            deviceValue.Alignment = Alignment.center;

            //合并表格为一行            
            t1.Rows[rowCount1 - 1].MergeCells(0, colCount1 - 1);
            // After the four cells are merged, the first cell holds one paragraph per original
            // column. Three removals at index 1 leave only paragraph 0, which must survive because
            // the nested table is inserted before it.
            t1.Rows[rowCount1 - 1].Cells[0].RemoveParagraphAt(1);//删除多余的空行，注意记住-这个删除很特别的，一个位置只能+1，不能另外写数值
            t1.Rows[rowCount1 - 1].Cells[0].RemoveParagraphAt(1);
            t1.Rows[rowCount1 - 1].Cells[0].RemoveParagraphAt(1);

            t1.Rows[rowCount1 - 1].Height = cellHeight;

            //指定表格2
            int rowCount2 = 1;
            int colCount2 = 3;

            // InsertTableBeforeSelf places t2 ahead of paragraph 0, so that empty paragraph stays
            // as the cell's closing paragraph, which a Word table cell must end with.
            Table t2 = t1.Rows[rowCount1 - 1].Cells[0].Paragraphs[0].InsertTableBeforeSelf(rowCount2, colCount2);
            // Only inside borders are set. The outer edges of t2 sit on t1's bordered merged cell.
            t2.SetBorder(TableBorderType.InsideH, border1);
            t2.SetBorder(TableBorderType.InsideV, border1);
            //设置水平竖直边距为0  
            t2.SetTableCellMargin(TableCellMarginType.bottom, 0);
            t2.SetTableCellMargin(TableCellMarginType.left, 0);
            t2.SetTableCellMargin(TableCellMarginType.right, 0);
            t2.SetTableCellMargin(TableCellMarginType.top, 0);

            // Three equal columns span the text area. For example, an AreaWidth of 450 gives 150
            // per column.
            double col2width = AreaWidth /3;
            for (int i = 0; i < colCount2; i++)
            {
                t2.SetColumnWidth(i, col2width, true); 
            }
            //设置表格2垂直居中
            for (int i = 0; i < rowCount2; i++)
            {
                t2.Rows[i].Height = cellHeight;
                for (int j = 0; j < colCount2; j++)
                {
                    t2.Rows[i].Cells[j].VerticalAlignment = VerticalAlignment.Center;//垂直居中
                }
            }            

            // currentRow is reused as the index of t2's single row.
            currentRow=0;

            Paragraph item2A = t2.Rows[currentRow].Cells[0].Paragraphs[0];
            // "f2" formats with two decimals, so a depth of 12.347 prints as "12.35".
            item2A.Append(Resources.String112+_controller.SwtData.Soils.SeDepth.ToString("f2"));
            item2A.Font(font);
            item2A.FontSize(layout.BodySize);
            item2A.Alignment = Alignment.center;

            Paragraph item2B = t2.Rows[currentRow].Cells[1].Paragraphs[0];            
            item2B.Append(Resources.String113+_controller.SwtData.Soils.LandType);
            item2B.Font(font);
            item2B.FontSize(layout.BodySize);
            item2B.Alignment = Alignment.center;

            Paragraph item2C = t2.Rows[currentRow].Cells[2].Paragraphs[0];
            // "F2" also formats with two decimals and is appended after the fixed "Vse=" prefix.
            item2C.Append("Vse="+_controller.SwtData.Soils.SeSpeed.ToString("F2"));
            item2C.Font(font);
            item2C.FontSize(layout.BodySize);
            item2C.Alignment = Alignment.center;

            //插入table3
            t1.Rows[rowCount1 - 2].MergeCells(0, colCount1 - 1);
            t1.Rows[rowCount1 - 2].Cells[0].RemoveParagraphAt(1);//删除多余的空行，注意记住-这个删除很特别的，一个位置只能+1，不能另外写数值
            t1.Rows[rowCount1 - 2].Cells[0].RemoveParagraphAt(1);
            t1.Rows[rowCount1 - 2].Cells[0].RemoveParagraphAt(1);

            // The merged row is as tall as all rows of t3. For example, SoilCount 4 gives 5 rows,
            // so the height is 5 × cellHeight.
            t1.Rows[rowCount1 - 2].Height = (_controller.SoilCount+1)*cellHeight;

            //指定3表格列名
            List<int> itemList = new List<int>();
            // Five column codes are always present, and up to four more are appended by the flags
            // below. The list order is the column order, and each code is passed unchanged to
            // GetSeqName and GetCSWTDataValue.
            itemList.Add(0);
            itemList.Add(31);
            itemList.Add(32);
            itemList.Add(33);
            itemList.Add(111);
            // With all flags off there are 5 columns, and with all on there are 9.
            if (LayoutArgs.DataSummary.ShowPVelocity)
            {
                itemList.Add(121);
            }
            if (LayoutArgs.DataSummary.ShowPd)
            {
                itemList.Add(34);
            }
            if (LayoutArgs.DataSummary.ShowEd)
            {
                itemList.Add(35);
            }
            if (LayoutArgs.DataSummary.ShowGd)
            {
                itemList.Add(36);
            }

            // One header row plus one row per layer. A SoilCount of 0 leaves only the header row.
            int rowCount3 = _controller.SoilCount+1;
            int colCount3 = itemList.Count;

            // t3 is anchored the same way as t2, before the paragraph left in row index 3's merged
            // cell.
            Table t3 = t1.Rows[rowCount1 - 2].Cells[0].Paragraphs[0].InsertTableBeforeSelf(rowCount3, colCount3);

            Border border = new Border(BorderStyle.Tcbs_single, BorderSize.two, 0, Color.Black);  //边框
            t3.SetBorder(TableBorderType.InsideH, border);
            t3.SetBorder(TableBorderType.InsideV, border);
            //设置水平竖直边距为0  
            t3.SetTableCellMargin(TableCellMarginType.bottom, 0);
            t3.SetTableCellMargin(TableCellMarginType.left, 0);
            t3.SetTableCellMargin(TableCellMarginType.right, 0);
            t3.SetTableCellMargin(TableCellMarginType.top, 0);

            // For example, with ShowPVelocity and ShowEd on there are 7 columns, each AreaWidth /
            // 7 wide.
            double col3width = AreaWidth / colCount3;
            for (int col = 0; col < colCount3; col++)
            {
                t3.SetColumnWidth(col, col3width, true);
            }
            //设置表格3垂直居中
            for (int i = 0; i < rowCount3; i++)
            {
                t3.Rows[i].Height = cellHeight;
                for (int j = 0; j < colCount3; j++)
                {
                    t3.Rows[i].Cells[j].VerticalAlignment = VerticalAlignment.Center;//垂直居中
                }
            }

            //写表格3数据
            //标题
            for (int col = 0; col < colCount3; col++)
            {
                // Row 0 takes header text for each column code from GetSeqName.
                string seqname=GetSeqName(itemList[col]);
                Paragraph p = t3.Rows[0].Cells[col].Paragraphs[0];
                p.Append(seqname);
                p.Font(font);
                p.FontSize(layout.BodySize);
                p.Alignment = Alignment.center;
            }

            // The data object is read once and passed to every value lookup.
            CSWTData data=_controller.SwtData;
            for (int row = 1; row < rowCount3; row++)
            {                
                for (int col = 0; col < colCount3; col++)
                {
                    // Table row r maps to layer index r − 1 because row 0 is the header. For
                    // example, row 1 shows layer 0.
                    string value=GetCSWTDataValue(data, itemList[col],row-1);
                    Paragraph p = t3.Rows[row].Cells[col].Paragraphs[0];
                    p.Append(value);
                    p.Font(font);
                    p.FontSize(layout.BodySize);
                    p.Alignment = Alignment.center;
                }
            }
        }
    }
}
