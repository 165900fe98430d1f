/*
 * Builds a summary block in a Word document with the DocX library. It is a bordered 5×6 outer
 * table whose rows 0–2 hold three label/value pairs each, taken from job info, hole info, the
 * layer count and resource text. Row index 3 is merged into one cell that hosts a nested per-layer
 * data table, and the last row is merged into one cell that hosts a one-row table of three summary
 * values. Each merge and its paragraph removals run before the nested table is inserted before the
 * surviving paragraph. _controller.SoilCount feeds both the layer-count cell and the number of
 * data rows in the layer table. Column codes are turned into header text and cell values by
 * GetSeqName and GetCSWTDataValue.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Xceed.Document.NET;
using Xceed.Words.NET;
using WelsaRia.Properties;

namespace WelsaRia
{
    public partial class CSWTReport
    {
        /// <summary>
        /// 新标题
        /// </summary>
        /// <param name="document"></param>
        private void insertSummary_Do1_NewHeader(DocX document)
        {
            // layout.BodySize sets every font size here and the shared row height.
            CSWTReportLayout layout = LayoutArgs.Layout;

            //先插入表格1
            int rowCount1 = 5;  //行数
            // Six columns give three label/value pairs per row. Rows 3 and 4 are later merged
            // across all six to host the nested tables.
            int colCount1 = 6;  //列数

            // This one Border instance styles t1 and t2. t3 creates an equivalent one.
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
            // Zero side margins let text and the nested tables reach the cell edges.
            t1.SetTableCellMargin(TableCellMarginType.right, 0);

            //指定行的高度
            // Usable text width between the side margins. The nested tables split it evenly among
            // their columns, so they fill the merged cell.
            double AreaWidth = document.PageWidth - document.MarginLeft - document.MarginRight;

            // Each row is twice the body font size scaled by _pixelsPerPoint. The same height is used for
            // every row of all three tables, so headers and data rows line up.
            double cellHeight = layout.BodySize * 2 * _pixelsPerPoint;

            // Example: BodySize 10 gives each row 20 × _pixelsPerPoint. Row index 3 is resized
            // after its merge to fit t3.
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
            // Each cell is written through its first paragraph, which a new table cell already
            // contains, with the same font, size and centring.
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

            Paragraph holeLabel = t1.Rows[currentRow].Cells[2].Paragraphs[0];
            holeLabel.Append(Resources.String130);
            holeLabel.Font(font);
            holeLabel.FontSize(layout.BodySize);
            holeLabel.Alignment = Alignment.center;

            Paragraph holeValue = t1.Rows[currentRow].Cells[3].Paragraphs[0];
            holeValue.Append(_controller.SwtData.Config.HoleInfo.HoleNum);
            holeValue.Font(font);
            holeValue.FontSize(layout.BodySize);
            holeValue.Alignment = Alignment.center;

            Paragraph companyLabel = t1.Rows[currentRow].Cells[4].Paragraphs[0];
            companyLabel.Append(Resources.String93);
            companyLabel.Font(font);
            companyLabel.FontSize(layout.BodySize);
            companyLabel.Alignment = Alignment.center;

            Paragraph companyValue = t1.Rows[currentRow].Cells[5].Paragraphs[0];
            companyValue.Append(_controller.SwtData.Config.JobInfo.TestCompany);
            companyValue.Font(font);
            companyValue.FontSize(layout.BodySize);
            companyValue.Alignment = Alignment.center;
            // currentRow advances only after all six cells of the row are written.
            currentRow++;

            //第二行

            Paragraph elevationLabel = t1.Rows[currentRow].Cells[0].Paragraphs[0];
            elevationLabel.Append(Resources.String131);
            elevationLabel.Font(font);
            elevationLabel.FontSize(layout.BodySize);
            elevationLabel.Alignment = Alignment.center;

            Paragraph elevationValue = t1.Rows[currentRow].Cells[1].Paragraphs[0];
            // "F2" gives two decimals, so an elevation of 105.5 prints as "105.50".
            elevationValue.Append(_controller.SwtData.Config.HoleInfo.topElevation.ToString("F2"));
            elevationValue.Font(font);
            elevationValue.FontSize(layout.BodySize);
            elevationValue.Alignment = Alignment.center;

            Paragraph layerCountLabel = t1.Rows[currentRow].Cells[2].Paragraphs[0];
            layerCountLabel.Append(Resources.String132);
            layerCountLabel.Font(font);
            layerCountLabel.FontSize(layout.BodySize);
            layerCountLabel.Alignment = Alignment.center;

            Paragraph layerCountValue = t1.Rows[currentRow].Cells[3].Paragraphs[0];
            // This is the same count that later sets t3 to SoilCount + 1 rows, so the printed
            // layer count matches the data rows.
            layerCountValue.Append(_controller.SoilCount.ToString());
            layerCountValue.Font(font);
            layerCountValue.FontSize(layout.BodySize);
            layerCountValue.Alignment = Alignment.center;

            Paragraph waterLevelLabel = t1.Rows[currentRow].Cells[4].Paragraphs[0];
            waterLevelLabel.Append(Resources.String133);
            waterLevelLabel.Font(font);
            waterLevelLabel.FontSize(layout.BodySize);
            waterLevelLabel.Alignment = Alignment.center;

            Paragraph waterLevelValue = t1.Rows[currentRow].Cells[5].Paragraphs[0];
            // The stable water level is also printed with two decimals.
            waterLevelValue.Append(_controller.SwtData.Config.HoleInfo.StableWaterLevel.ToString("F2"));
            waterLevelValue.Font(font);
            waterLevelValue.FontSize(layout.BodySize);
            waterLevelValue.Alignment = Alignment.center;
            currentRow++;

            //第三行
            Paragraph unitLabel = t1.Rows[currentRow].Cells[0].Paragraphs[0];
            unitLabel.Append(Resources.String134);
            unitLabel.Font(font);
            unitLabel.FontSize(layout.BodySize);
            unitLabel.Alignment = Alignment.center;

            Paragraph unitValue = t1.Rows[currentRow].Cells[1].Paragraphs[0];
            // The unit value comes from resource text, not from the data.
            unitValue.Append(Resources.String135);
            unitValue.Font(font);
            unitValue.FontSize(layout.BodySize);
            unitValue.Alignment = Alignment.center;

            Paragraph deviceLabel = t1.Rows[currentRow].Cells[2].Paragraphs[0];
            deviceLabel.Append(Resources.String136);
            deviceLabel.Font(font);
            deviceLabel.FontSize(layout.BodySize);
            deviceLabel.Alignment = Alignment.center;

            Paragraph deviceValue = t1.Rows[currentRow].Cells[3].Paragraphs[0];
            // The device value is a fixed literal.
            deviceValue.Append("QUADANOR");
            deviceValue.Font(font);
            deviceValue.FontSize(layout.BodySize);
            deviceValue.Alignment = Alignment.center;

            Paragraph timeLabel = t1.Rows[currentRow].Cells[4].Paragraphs[0];
            timeLabel.Append(Resources.String137);
            timeLabel.Font(font);
            timeLabel.FontSize(layout.BodySize);
            timeLabel.Alignment = Alignment.center;

            Paragraph timeValue = t1.Rows[currentRow].Cells[5].Paragraphs[0];
            timeValue.Append(_controller.SwtData.Config.JobInfo.TestTime);
            timeValue.Font(font);
            timeValue.FontSize(layout.BodySize);
            timeValue.Alignment = Alignment.center;
            //合并表格为一行            
            t1.Rows[rowCount1 - 1].MergeCells(0, colCount1 - 1);
            // Removes the five extra paragraphs left by the merge. The index stays 1 each time
            // because every removal shifts the next paragraph down into slot 1. Paragraph 0 is
            // kept as the anchor for the nested table. The number of calls must equal colCount1 -
            // 1 minus any paragraphs that should remain, so the count has to change if colCount1
            // changes.
            t1.Rows[rowCount1 - 1].Cells[0].RemoveParagraphAt(1);//删除多余的空行，注意记住-这个删除很特别的，一个位置只能+1，不能另外写数值
            t1.Rows[rowCount1 - 1].Cells[0].RemoveParagraphAt(1);
            t1.Rows[rowCount1 - 1].Cells[0].RemoveParagraphAt(1);
            t1.Rows[rowCount1 - 1].Cells[0].RemoveParagraphAt(1);
            t1.Rows[rowCount1 - 1].Cells[0].RemoveParagraphAt(1);

            // The height is set again on the merged last row so it keeps cellHeight.
            t1.Rows[rowCount1 - 1].Height = cellHeight;

            //指定表格2
            int rowCount2 = 1;
            int colCount2 = 3;

            // t2 goes before the surviving paragraph 0, which stays as the cell's closing
            // paragraph, as a Word table cell must end with a paragraph.
            Table t2 = t1.Rows[rowCount1 - 1].Cells[0].Paragraphs[0].InsertTableBeforeSelf(rowCount2, colCount2);
            // Only inside borders are set. The outer frame comes from t1's bordered merged cell.
            t2.SetBorder(TableBorderType.InsideH, border1);
            t2.SetBorder(TableBorderType.InsideV, border1);
            //设置水平竖直边距为0  
            t2.SetTableCellMargin(TableCellMarginType.bottom, 0);
            t2.SetTableCellMargin(TableCellMarginType.left, 0);
            t2.SetTableCellMargin(TableCellMarginType.right, 0);
            t2.SetTableCellMargin(TableCellMarginType.top, 0);

            // Three equal columns fill the text area whatever t1's column count is. For example,
            // an AreaWidth of 450 gives 150 each.
            double col2width = AreaWidth / 3;
            for (int i = 0; i < colCount2; i++)
            {
                t2.SetColumnWidth(i, col2width, true);
            }
            //设置表格2垂直居中
            for (int i = 0; i < rowCount2; i++)
            {
                // t2's single row uses the same cellHeight as t1, so it fits the merged row
                // exactly.
                t2.Rows[i].Height = cellHeight;
                for (int j = 0; j < colCount2; j++)
                {
                    t2.Rows[i].Cells[j].VerticalAlignment = VerticalAlignment.Center;//垂直居中
                }
            }

            // currentRow is reused for t2's only row.
            currentRow = 0;

            Paragraph item2A = t2.Rows[currentRow].Cells[0].Paragraphs[0];
            // "f2" gives two decimals, so 8.004 prints as "8.00".
            item2A.Append(Resources.String112 + _controller.SwtData.Soils.SeDepth.ToString("f2"));
            item2A.Font(font);
            item2A.FontSize(layout.BodySize);
            item2A.Alignment = Alignment.center;

            Paragraph item2B = t2.Rows[currentRow].Cells[1].Paragraphs[0];
            // LandType is appended after its label text as it is.
            item2B.Append(Resources.String113 + _controller.SwtData.Soils.LandType);
            item2B.Font(font);
            item2B.FontSize(layout.BodySize);
            item2B.Alignment = Alignment.center;

            Paragraph item2C = t2.Rows[currentRow].Cells[2].Paragraphs[0];
            // "Vse=" is a fixed prefix. The speed is printed with two decimals.
            item2C.Append("Vse=" + _controller.SwtData.Soils.SeSpeed.ToString("F2"));
            item2C.Font(font);
            item2C.FontSize(layout.BodySize);
            item2C.Alignment = Alignment.center;

            //插入table3
            t1.Rows[rowCount1 - 2].MergeCells(0, colCount1 - 1);
            // Row index 3 also merges six columns, so it needs the same five removals at index 1.
            // That leaves paragraph 0 as the anchor for t3.
            t1.Rows[rowCount1 - 2].Cells[0].RemoveParagraphAt(1);//删除多余的空行，注意记住-这个删除很特别的，一个位置只能+1，不能另外写数值
            t1.Rows[rowCount1 - 2].Cells[0].RemoveParagraphAt(1);
            t1.Rows[rowCount1 - 2].Cells[0].RemoveParagraphAt(1);
            t1.Rows[rowCount1 - 2].Cells[0].RemoveParagraphAt(1);
            t1.Rows[rowCount1 - 2].Cells[0].RemoveParagraphAt(1);

            // Sized for t3's rows. For example, SoilCount 3 gives 4 × cellHeight.
            t1.Rows[rowCount1 - 2].Height = (_controller.SoilCount + 1) * cellHeight;

            //指定3表格列名
            List<int> itemList = new List<int>();
            // Five codes are always shown, then up to four optional ones in this fixed order. Each
            // code goes unchanged to GetSeqName for the header and to GetCSWTDataValue for the
            // cells.
            itemList.Add(0);
            itemList.Add(31);
            itemList.Add(32);
            itemList.Add(33);
            itemList.Add(111);
            // Each enabled flag adds one column, so t3 has between 5 and 9 columns.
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

            // One header row plus one row per layer. With SoilCount 0 only the header remains.
            int rowCount3 = _controller.SoilCount + 1;
            int colCount3 = itemList.Count;

            // t3 is inserted before the paragraph left in row index 3's merged cell, leaving that
            // paragraph after the table.
            Table t3 = t1.Rows[rowCount1 - 2].Cells[0].Paragraphs[0].InsertTableBeforeSelf(rowCount3, colCount3);

            // This border has the same settings as border1 but is used only for t3's inside lines.
            Border border = new Border(BorderStyle.Tcbs_single, BorderSize.two, 0, Color.Black);  //边框
            t3.SetBorder(TableBorderType.InsideH, border);
            t3.SetBorder(TableBorderType.InsideV, border);
            //设置水平竖直边距为0  
            t3.SetTableCellMargin(TableCellMarginType.bottom, 0);
            t3.SetTableCellMargin(TableCellMarginType.left, 0);
            t3.SetTableCellMargin(TableCellMarginType.right, 0);
            t3.SetTableCellMargin(TableCellMarginType.top, 0);

            // For example, with only ShowGd on there are 6 columns, each AreaWidth / 6 wide.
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
                // The header text in row 0 comes from GetSeqName for each column code.
                string seqname = GetSeqName(itemList[col]);
                Paragraph p = t3.Rows[0].Cells[col].Paragraphs[0];
                p.Append(seqname);
                p.Font(font);
                p.FontSize(layout.BodySize);
                p.Alignment = Alignment.center;
            }

            // The data object is taken once and shared by all cell lookups.
            CSWTData data = _controller.SwtData;
            for (int row = 1; row < rowCount3; row++)
            {                
                for (int col = 0; col < colCount3; col++)
                {
                    // Row r shows layer r − 1, since row 0 holds the headers. For example, the
                    // last row, SoilCount, shows layer SoilCount − 1.
                    string value = GetCSWTDataValue(data, itemList[col], row-1);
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
