/*
 * Builds pages of a Word report with the Xceed DocX library: three _Do2 section builders, plus an
 * export routine that writes a whole document. Each builder inserts a bordered outer table. Its
 * upper rows hold project fields from _controller.SwtData.Config, and its bottom row is merged and
 * sized to hold either a drawn picture or a nested data table. Row heights and picture sizes are
 * multiplied by _pixelsPerPoint, so that factor must be set before a builder runs. ExportWord_Do3
 * walks the page sequence in _dataSeq, calling the _Do3 builders, then saves and opens the file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

using Xceed.Document.NET;
using Xceed.Words.NET;

using WelsaRia.Properties;

namespace WelsaRia
{
    public partial class CSWTReport
    {
        /// <summary>
        /// Builds a 4×2 table for the waveListCompress page. Three fixed-height information rows
        /// come first, and a merged last row takes up all the remaining page height and holds a
        /// picture that drawWaveListCompress_Np1 writes to a file.
        /// </summary>
        private void insertWaveListCompress_Do2(DocX document)
        {
            CSWTReportLayout L = LayoutArgs.Layout;
            int rows = 4, cols = 2;
            // One single-line black border, size two, is shared by all six edges set below, so the
            // outer frame and the inner grid look the same.
            Xceed.Document.NET.Border border = new Xceed.Document.NET.Border(Xceed.Document.NET.BorderStyle.Tcbs_single, Xceed.Document.NET.BorderSize.two, 0, System.Drawing.Color.Black);
            Xceed.Document.NET.Table table = document.InsertTable(rows, cols);
            table.SetBorder(Xceed.Document.NET.TableBorderType.InsideH, border);
            table.SetBorder(Xceed.Document.NET.TableBorderType.InsideV, border);
            table.SetBorder(Xceed.Document.NET.TableBorderType.Left, border);
            table.SetBorder(Xceed.Document.NET.TableBorderType.Right, border);
            table.SetBorder(Xceed.Document.NET.TableBorderType.Top, border);
            table.SetBorder(Xceed.Document.NET.TableBorderType.Bottom, border);
            // Only the left and right cell margins are set, which keeps text off the vertical
            // lines without changing the row heights set later.
            table.SetTableCellMargin(TableCellMarginType.left, 2);
            table.SetTableCellMargin(TableCellMarginType.right, 2);

            // These are the usable page sizes inside the margins. They are kept unscaled at first
            // because the title is subtracted in the same units before _pixelsPerPoint is applied.
            double docHeight = document.PageHeight - document.MarginTop - document.MarginBottom;
            double docWidth = document.PageWidth - document.MarginLeft - document.MarginRight;

            // Reserves twice the title font size for the title line. Because Title.Size is in the
            // same unscaled units as the page size, it is subtracted here, before scaling.
            docHeight -= LayoutArgs.Title.Size * 2;

            // Every information row is twice the body font size, scaled by _pixelsPerPoint. BodySize 10
            // and _pixelsPerPoint 1.5 give 30.
            double rowSize = L.BodySize * 2 * _pixelsPerPoint;

            // Only the first rows - 1 rows get the fixed height. The last row is left for the
            // picture and gets its height after the remaining space is known.
            for (int ri = 0; ri < rows - 1; ri++)
            {
                table.Rows[ri].Height = rowSize;
                for (int ci = 0; ci < cols; ci++)
                {
                    table.Rows[ri].Cells[ci].VerticalAlignment = VerticalAlignment.Center;
                }
            }

            // From here on docHeight is in the scaled units of rowSize. For example, a usable
            // height of 700 minus a title size of 20 gives 680, and with _pixelsPerPoint 1.5 that
            // becomes 1020.
            docHeight *= _pixelsPerPoint;

            // Takes off the three information rows. In the example, 1020 minus 3 × 30 leaves 990
            // for the picture row.
            docHeight -= (rows - 1) * rowSize;

            table.Rows[rows - 1].Height = docHeight;
            // Merging joins both cells into one cell that spans the full width, so the picture is
            // not confined to a single column.
            table.Rows[rows - 1].MergeCells(0, cols - 1);
            // 删除多出的段落
            for (int ci = 0; ci < cols - 1; ci++)
            {
                // Each pass removes the paragraph at index 1, so paragraph 0 survives. It is the
                // paragraph that later receives the picture.
                table.Rows[rows - 1].Cells[0].RemoveParagraphAt(1);
            }

            // fn is applied to every paragraph in this table after its text is appended, together
            // with L.BodySize.
            string fn = "宋体";
            int index;

            index = 0;
            Xceed.Document.NET.Paragraph p0_0 = table.Rows[index].Cells[0].Paragraphs[0];
            // In this layout each cell shows a resource label joined directly to its value in one
            // string. The summary and source-data pages instead put the label and the value in
            // separate cells.
            p0_0.Append(Resources.String91 + _controller.SwtData.Config.JobInfo.PrjName);
            p0_0.Font(fn);
            p0_0.FontSize(L.BodySize);
            Xceed.Document.NET.Paragraph p0_1 = table.Rows[index].Cells[1].Paragraphs[0];
            p0_1.Append(Resources.String92 + _controller.SwtData.Config.JobInfo.TestTime);
            p0_1.Font(fn);
            p0_1.FontSize(L.BodySize);

            index++;
            Xceed.Document.NET.Paragraph p1_0 = table.Rows[index].Cells[0].Paragraphs[0];
            p1_0.Append(Resources.String93 + _controller.SwtData.Config.JobInfo.TestCompany);
            p1_0.Font(fn);
            p1_0.FontSize(L.BodySize);
            Xceed.Document.NET.Paragraph p1_1 = table.Rows[index].Cells[1].Paragraphs[0];
            p1_1.Append(Resources.String94 + _controller.SwtData.Config.JobInfo.Tester);
            p1_1.Font(fn);
            p1_1.FontSize(L.BodySize);

            index++;
            Xceed.Document.NET.Paragraph p2_0 = table.Rows[index].Cells[0].Paragraphs[0];
            p2_0.Append(Resources.String95 + _controller.SwtData.Config.HoleInfo.HoleNum);
            p2_0.Font(fn);
            p2_0.FontSize(L.BodySize);
            Xceed.Document.NET.Paragraph p2_1 = table.Rows[index].Cells[1].Paragraphs[0];
            // This cell's value is a fixed literal, not a field read from Config.
            p2_1.Append(Resources.String96 + "：QUADANOR");
            p2_1.Font(fn);
            p2_1.FontSize(L.BodySize);

            string emfPath = createEmfPath("emf");
            // The drawing must finish writing emfPath before document.AddImage below loads the
            // file from that path.
            drawWaveListCompress_Np1(emfPath);

            Xceed.Document.NET.Paragraph pictureParagraph = table.Rows[rows - 1].Cells[0].Paragraphs[0];
            // Add Image to the Word document. 
            Xceed.Document.NET.Image image = document.AddImage(emfPath);
            int cx, cy;
            // The width is the full usable page width scaled by _pixelsPerPoint. The height is the
            // leftover scaled height, so the picture matches the last row's size.
            cx = (int)(docWidth * _pixelsPerPoint);
            cy = (int)docHeight;

            // Adds the Image to the Paragraph by creating a Picture based of the Image and inserting it into the Paragraph.
            pictureParagraph.AppendPicture(image.CreatePicture(cy, cx));
        }

        /// <summary>
        /// Builds a 5×4 table for the summary page. Rows 0–2 hold label and value pairs, row 3 is a
        /// merged caption, and row 4 is a merged cell holding a nested table with one row per soil
        /// layer plus a header row.
        /// </summary>
        private void insertSummary_Do2(DocX document)
        {
            CSWTReportLayout L = LayoutArgs.Layout;
            int rows = 5, cols = 4;
            Xceed.Document.NET.Border border = new Xceed.Document.NET.Border(Xceed.Document.NET.BorderStyle.Tcbs_single, Xceed.Document.NET.BorderSize.two, 0, System.Drawing.Color.Black);
            Xceed.Document.NET.Table table = document.InsertTable(rows, cols);
            table.SetBorder(Xceed.Document.NET.TableBorderType.InsideH, border);
            table.SetBorder(Xceed.Document.NET.TableBorderType.InsideV, border);
            table.SetBorder(Xceed.Document.NET.TableBorderType.Left, border);
            table.SetBorder(Xceed.Document.NET.TableBorderType.Right, border);
            table.SetBorder(Xceed.Document.NET.TableBorderType.Top, border);
            table.SetBorder(Xceed.Document.NET.TableBorderType.Bottom, border);
            table.SetTableCellMargin(TableCellMarginType.left, 2);
            table.SetTableCellMargin(TableCellMarginType.right, 2);

            // Only the width is needed here, because the height of this table follows from the row
            // count rather than from the page.
            double docWidth = document.PageWidth - document.MarginLeft - document.MarginRight;

            double rowSize = L.BodySize * 2 * _pixelsPerPoint;

            // Every row, including the last, first gets rowSize. The last row's height is replaced
            // further down once the soil count is known.
            for (int ri = 0; ri < rows; ri++)
            {
                table.Rows[ri].Height = rowSize;
                for (int ci = 0; ci < cols; ci++)
                {
                    table.Rows[ri].Cells[ci].VerticalAlignment = VerticalAlignment.Center;
                }
            }

            string fn = "宋体";
            int index;

            // Each row pairs a resource label in column 0 or 2 with its value in the next column.
            index = 0;
            Xceed.Document.NET.Paragraph p0_0 = table.Rows[index].Cells[0].Paragraphs[0];
            p0_0.Append(Resources.String91);
            p0_0.Font(fn);
            p0_0.FontSize(L.BodySize);
            Xceed.Document.NET.Paragraph p0_1 = table.Rows[index].Cells[1].Paragraphs[0];
            p0_1.Append(_controller.SwtData.Config.JobInfo.PrjName);
            p0_1.Font(fn);
            p0_1.FontSize(L.BodySize);
            Xceed.Document.NET.Paragraph p0_2 = table.Rows[index].Cells[2].Paragraphs[0];
            p0_2.Append(Resources.String92);
            p0_2.Font(fn);
            p0_2.FontSize(L.BodySize);
            Xceed.Document.NET.Paragraph p0_3 = table.Rows[index].Cells[3].Paragraphs[0];
            p0_3.Append(_controller.SwtData.Config.JobInfo.TestTime);
            p0_3.Font(fn);
            p0_3.FontSize(L.BodySize);

            index++;
            Xceed.Document.NET.Paragraph p1_0 = table.Rows[index].Cells[0].Paragraphs[0];
            p1_0.Append(Resources.String93);
            p1_0.Font(fn);
            p1_0.FontSize(L.BodySize);
            Xceed.Document.NET.Paragraph p1_1 = table.Rows[index].Cells[1].Paragraphs[0];
            p1_1.Append(_controller.SwtData.Config.JobInfo.TestCompany);
            p1_1.Font(fn);
            p1_1.FontSize(L.BodySize);
            Xceed.Document.NET.Paragraph p1_2 = table.Rows[index].Cells[2].Paragraphs[0];
            p1_2.Append(Resources.String94);
            p1_2.Font(fn);
            p1_2.FontSize(L.BodySize);
            Xceed.Document.NET.Paragraph p1_3 = table.Rows[index].Cells[3].Paragraphs[0];
            p1_3.Append(_controller.SwtData.Config.JobInfo.Tester);
            p1_3.Font(fn);
            p1_3.FontSize(L.BodySize);

            index++;
            Xceed.Document.NET.Paragraph p2_0 = table.Rows[index].Cells[0].Paragraphs[0];
            p2_0.Append(Resources.String95);
            p2_0.Font(fn);
            p2_0.FontSize(L.BodySize);
            Xceed.Document.NET.Paragraph p2_1 = table.Rows[index].Cells[1].Paragraphs[0];
            p2_1.Append(_controller.SwtData.Config.HoleInfo.HoleNum);
            p2_1.Font(fn);
            p2_1.FontSize(L.BodySize);
            Xceed.Document.NET.Paragraph p2_2 = table.Rows[index].Cells[2].Paragraphs[0];
            p2_2.Append(Resources.String96);
            p2_2.Font(fn);
            p2_2.FontSize(L.BodySize);
            Xceed.Document.NET.Paragraph p2_3 = table.Rows[index].Cells[3].Paragraphs[0];
            p2_3.Append("QUADANOR");
            p2_3.Font(fn);
            p2_3.FontSize(L.BodySize);

            index++;
            Xceed.Document.NET.Paragraph captionParagraph = table.Rows[index].Cells[0].Paragraphs[0];
            captionParagraph.Append(Resources.String140);
            captionParagraph.Font(fn);
            captionParagraph.FontSize(L.BodySize);
            captionParagraph.Alignment = Alignment.center;
            // Merging happens after the caption text is appended to cell 0, so the caption is
            // kept. The extra paragraphs brought in by the merge are then removed.
            table.Rows[index].MergeCells(0, cols - 1);
            // 删除多出的段落
            for (int ci = 0; ci < cols - 1; ci++)
            {
                table.Rows[index].Cells[0].RemoveParagraphAt(1);
            }

            // The merge and trim steps are repeated for the last row, so its surviving paragraph 0
            // can serve as the anchor for the nested table.
            table.Rows[rows - 1].MergeCells(0, cols - 1);
            // 删除多出的段落
            for (int ci = 0; ci < cols - 1; ci++)
            {
                table.Rows[rows - 1].Cells[0].RemoveParagraphAt(1);
            }

            // One header row plus one row per soil layer. For example, SoilCount 6 with rowSize 30
            // gives 7 × 30 = 210.
            table.Rows[rows - 1].Height = (_controller.SoilCount + 1) * rowSize;

            // Each code picks both a column's header, through GetSeqName, and its cell values,
            // through GetCSWTDataValue. The list order is the column order, so the five fixed
            // codes always lead and the enabled optional ones follow in the order tested.
            List<int> showDataList = new List<int>();
            showDataList.Add(0);
            showDataList.Add(31);
            showDataList.Add(32);
            showDataList.Add(33);
            showDataList.Add(111);
            if (LayoutArgs.DataSummary.ShowPVelocity)
            {
                showDataList.Add(121);
            }
            if (LayoutArgs.DataSummary.ShowPd)
            {
                showDataList.Add(34);
            }
            if (LayoutArgs.DataSummary.ShowEd)
            {
                showDataList.Add(35);
            }
            if (LayoutArgs.DataSummary.ShowGd)
            {
                showDataList.Add(36);
            }

            int rowCount1 = _controller.SoilCount + 1, colCount1 = showDataList.Count;
            // The nested table goes in before paragraph 0 of the merged cell, so that paragraph
            // stays after the table inside the same cell.
            Xceed.Document.NET.Table dataTable = table.Rows[rows - 1].Cells[0].Paragraphs[0].InsertTableBeforeSelf(rowCount1, colCount1);
            border = new Xceed.Document.NET.Border(Xceed.Document.NET.BorderStyle.Tcbs_single, Xceed.Document.NET.BorderSize.two, 0, System.Drawing.Color.Black);
            dataTable.SetBorder(Xceed.Document.NET.TableBorderType.InsideH, border);
            dataTable.SetBorder(Xceed.Document.NET.TableBorderType.InsideV, border);
            // Only the inner borders are set on the nested table. All four cell margins are zeroed
            // so each cell's height stays at rowSize.
            dataTable.SetTableCellMargin(TableCellMarginType.bottom, 0);
            dataTable.SetTableCellMargin(TableCellMarginType.top, 0);
            dataTable.SetTableCellMargin(TableCellMarginType.left, 0);
            dataTable.SetTableCellMargin(TableCellMarginType.right, 0);

            // Divides the usable width evenly among the columns, then multiplies by 20.0. For
            // example, docWidth 450 with 9 columns gives 50 × 20.0 = 1000 for each column.
            double width = docWidth / colCount1 * 20.0;
            for (int ci = 0; ci < colCount1; ci++)
            {
                dataTable.SetColumnWidth(ci, width, true);
            }
            for (int ri = 0; ri < rowCount1; ri++)
            {
                dataTable.Rows[ri].Height = rowSize;
                for (int ci = 0; ci < colCount1; ci++)
                {
                    dataTable.Rows[ri].Cells[ci].VerticalAlignment = VerticalAlignment.Center;
                }
            }

            for (int ci = 0; ci < colCount1; ci++)
            {
                string name = GetSeqName(showDataList[ci]);
                Xceed.Document.NET.Paragraph headerParagraph = dataTable.Rows[0].Cells[ci].Paragraphs[0];
                headerParagraph.Append(name);
                headerParagraph.Font(fn);
                headerParagraph.FontSize(L.BodySize);
                headerParagraph.Alignment = Alignment.center;
            }

            CSWTData swtData = _controller.SwtData;
            // Data starts at table row 1 because row 0 is the header, so table row ri shows soil
            // index ri - 1. With SoilCount 0 only the header row exists and this loop does
            // nothing.
            for (int ri = 1; ri < rowCount1; ri++)
            {
                for (int ci = 0; ci < colCount1; ci++)
                {
                    string text = GetCSWTDataValue(swtData, showDataList[ci], ri - 1);
                    Xceed.Document.NET.Paragraph valueParagraph = dataTable.Rows[ri].Cells[ci].Paragraphs[0];
                    valueParagraph.Append(text);
                    valueParagraph.Font(fn);
                    valueParagraph.FontSize(L.BodySize);
                    valueParagraph.Alignment = Alignment.center;
                }
            }
        }

        /// <summary>
        /// Builds the sourceData page with the same outer 5×4 frame as the summary. The nested
        /// table here has one row per measurement point and columns picked from the DataSummary
        /// flags.
        /// </summary>
        private void insertSourceData_Do2(DocX document)
        {
            CSWTReportLayout L = LayoutArgs.Layout;
            int rows = 5, cols = 4;
            Xceed.Document.NET.Border border = new Xceed.Document.NET.Border(Xceed.Document.NET.BorderStyle.Tcbs_single, Xceed.Document.NET.BorderSize.two, 0, System.Drawing.Color.Black);
            Xceed.Document.NET.Table table = document.InsertTable(rows, cols);
            table.SetBorder(Xceed.Document.NET.TableBorderType.InsideH, border);
            table.SetBorder(Xceed.Document.NET.TableBorderType.InsideV, border);
            table.SetBorder(Xceed.Document.NET.TableBorderType.Left, border);
            table.SetBorder(Xceed.Document.NET.TableBorderType.Right, border);
            table.SetBorder(Xceed.Document.NET.TableBorderType.Top, border);
            table.SetBorder(Xceed.Document.NET.TableBorderType.Bottom, border);
            table.SetTableCellMargin(TableCellMarginType.left, 2);
            table.SetTableCellMargin(TableCellMarginType.right, 2);

            double docWidth = document.PageWidth - document.MarginLeft - document.MarginRight;

            double rowSize = L.BodySize * 2 * _pixelsPerPoint;

            for (int ri = 0; ri < rows; ri++)
            {
                table.Rows[ri].Height = rowSize;
                for (int ci = 0; ci < cols; ci++)
                {
                    table.Rows[ri].Cells[ci].VerticalAlignment = VerticalAlignment.Center;
                }
            }

            string fn = "宋体";
            int index;

            index = 0;
            Xceed.Document.NET.Paragraph p0_0 = table.Rows[index].Cells[0].Paragraphs[0];
            p0_0.Append(Resources.String91);
            p0_0.Font(fn);
            p0_0.FontSize(L.BodySize);
            Xceed.Document.NET.Paragraph p0_1 = table.Rows[index].Cells[1].Paragraphs[0];
            p0_1.Append(_controller.SwtData.Config.JobInfo.PrjName);
            p0_1.Font(fn);
            p0_1.FontSize(L.BodySize);
            Xceed.Document.NET.Paragraph p0_2 = table.Rows[index].Cells[2].Paragraphs[0];
            p0_2.Append(Resources.String92);
            p0_2.Font(fn);
            p0_2.FontSize(L.BodySize);
            Xceed.Document.NET.Paragraph p0_3 = table.Rows[index].Cells[3].Paragraphs[0];
            p0_3.Append(_controller.SwtData.Config.JobInfo.TestTime);
            p0_3.Font(fn);
            p0_3.FontSize(L.BodySize);

            index++;
            Xceed.Document.NET.Paragraph p1_0 = table.Rows[index].Cells[0].Paragraphs[0];
            p1_0.Append(Resources.String93);
            p1_0.Font(fn);
            p1_0.FontSize(L.BodySize);
            Xceed.Document.NET.Paragraph p1_1 = table.Rows[index].Cells[1].Paragraphs[0];
            p1_1.Append(_controller.SwtData.Config.JobInfo.TestCompany);
            p1_1.Font(fn);
            p1_1.FontSize(L.BodySize);
            Xceed.Document.NET.Paragraph p1_2 = table.Rows[index].Cells[2].Paragraphs[0];
            p1_2.Append(Resources.String94);
            p1_2.Font(fn);
            p1_2.FontSize(L.BodySize);
            Xceed.Document.NET.Paragraph p1_3 = table.Rows[index].Cells[3].Paragraphs[0];
            p1_3.Append(_controller.SwtData.Config.JobInfo.Tester);
            p1_3.Font(fn);
            p1_3.FontSize(L.BodySize);

            index++;
            Xceed.Document.NET.Paragraph p2_0 = table.Rows[index].Cells[0].Paragraphs[0];
            p2_0.Append(Resources.String95);
            p2_0.Font(fn);
            p2_0.FontSize(L.BodySize);
            Xceed.Document.NET.Paragraph p2_1 = table.Rows[index].Cells[1].Paragraphs[0];
            p2_1.Append(_controller.SwtData.Config.HoleInfo.HoleNum);
            p2_1.Font(fn);
            p2_1.FontSize(L.BodySize);
            Xceed.Document.NET.Paragraph p2_2 = table.Rows[index].Cells[2].Paragraphs[0];
            p2_2.Append(Resources.String96);
            p2_2.Font(fn);
            p2_2.FontSize(L.BodySize);
            Xceed.Document.NET.Paragraph p2_3 = table.Rows[index].Cells[3].Paragraphs[0];
            p2_3.Append("QUADANOR");
            p2_3.Font(fn);
            p2_3.FontSize(L.BodySize);

            index++;
            Xceed.Document.NET.Paragraph captionParagraph = table.Rows[index].Cells[0].Paragraphs[0];
            captionParagraph.Append(Resources.String141);
            captionParagraph.Font(fn);
            captionParagraph.FontSize(L.BodySize);
            captionParagraph.Alignment = Alignment.center;
            table.Rows[index].MergeCells(0, cols - 1);
            // 删除多出的段落
            for (int ci = 0; ci < cols - 1; ci++)
            {
                table.Rows[index].Cells[0].RemoveParagraphAt(1);
            }

            table.Rows[rows - 1].MergeCells(0, cols - 1);
            // 删除多出的段落
            for (int ci = 0; ci < cols - 1; ci++)
            {
                table.Rows[rows - 1].Cells[0].RemoveParagraphAt(1);
            }

            // sn is the number of point groups placed side by side. Every column and cell index
            // below is computed as ci + showDataList.Count * si, so group si's columns follow
            // those of the earlier groups.
            int sn = 1;
            int rowCount = _controller.PointsCount;
            if (sn == 2)
            {
                rowCount = (_controller.PointsCount + 1) / 2;
            }
            // One header row plus rowCount data rows. For example, PointsCount 40 with sn 1 and
            // rowSize 30 gives 41 × 30 = 1230.
            table.Rows[rows - 1].Height = (rowCount + 1) * rowSize;

            // Code 21 always forms the first column. The optional codes are appended in this fixed
            // order, so turning a flag off shifts all later columns one place to the left.
            List<int> showDataList = new List<int>();
            showDataList.Add(21);
            if (LayoutArgs.DataSummary.ShowSTime)
            {
                showDataList.Add(22);
            }
            if (LayoutArgs.DataSummary.ShowSmTime)
            {
                showDataList.Add(23);
            }
            if (LayoutArgs.DataSummary.ShowSVelocity)
            {
                showDataList.Add(11);
            }
            if (LayoutArgs.DataSummary.ShowPTime)
            {
                showDataList.Add(24);
            }
            if (LayoutArgs.DataSummary.ShowPmTime)
            {
                showDataList.Add(25);
            }
            if (LayoutArgs.DataSummary.ShowPVelocity)
            {
                showDataList.Add(12);
            }
            int colCount = showDataList.Count;

            // colCount1 repeats the selected columns once for each group, so with sn 1 it equals
            // colCount.
            int rowCount1 = rowCount + 1, colCount1 = showDataList.Count * sn;
            Xceed.Document.NET.Table dataTable = table.Rows[rows - 1].Cells[0].Paragraphs[0].InsertTableBeforeSelf(rowCount1, colCount1);
            border = new Xceed.Document.NET.Border(Xceed.Document.NET.BorderStyle.Tcbs_single, Xceed.Document.NET.BorderSize.two, 0, System.Drawing.Color.Black);
            dataTable.SetBorder(Xceed.Document.NET.TableBorderType.InsideH, border);
            dataTable.SetBorder(Xceed.Document.NET.TableBorderType.InsideV, border);
            dataTable.SetTableCellMargin(TableCellMarginType.bottom, 0);
            dataTable.SetTableCellMargin(TableCellMarginType.top, 0);
            dataTable.SetTableCellMargin(TableCellMarginType.left, 0);
            dataTable.SetTableCellMargin(TableCellMarginType.right, 0);

            double width = docWidth / colCount1 * 20.0;
            for (int ci = 0; ci < colCount1; ci++)
            {
                dataTable.SetColumnWidth(ci, width, true);
            }
            for (int ri = 0; ri < rowCount1; ri++)
            {
                dataTable.Rows[ri].Height = rowSize;
                for (int ci = 0; ci < colCount1; ci++)
                {
                    dataTable.Rows[ri].Cells[ci].VerticalAlignment = VerticalAlignment.Center;
                }
            }

            // Writes the same header names once per group, each set offset by the group's column
            // block.
            for (int si = 0; si < sn; si++)
            {
                for (int ci = 0; ci < colCount; ci++)
                {
                    string name = GetSeqName(showDataList[ci]);
                    Xceed.Document.NET.Paragraph headerParagraph = dataTable.Rows[0].Cells[ci + showDataList.Count * si].Paragraphs[0];
                    headerParagraph.Append(name);
                    headerParagraph.Font(fn);
                    headerParagraph.FontSize(L.BodySize);
                    headerParagraph.Alignment = Alignment.center;
                }
            }

            CSWTData swtData = _controller.SwtData;
            for (int ri = 0; ri < rowCount; ri++)
            {
                for (int si = 0; si < sn; si++)
                {
                    // pn numbers points across groups within a row. With sn at 1 it equals ri, so
                    // table row ri + 1 shows point ri.
                    int pn = ri * sn + si;
                    // This guard stops filling once pn passes the last point, which would happen
                    // when the groups do not divide PointsCount evenly.
                    if (pn >= _controller.PointsCount)
                    {
                        break;
                    }
                    for (int ci = 0; ci < colCount; ci++)
                    {
                        string text = GetCSWTDataValue(swtData, showDataList[ci], pn);
                        Xceed.Document.NET.Paragraph valueParagraph = dataTable.Rows[ri + 1].Cells[ci + showDataList.Count * si].Paragraphs[0];
                        valueParagraph.Append(text);
                        valueParagraph.Font(fn);
                        valueParagraph.FontSize(L.BodySize);
                        valueParagraph.Alignment = Alignment.center;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the full report to filename page by page. It returns false only when an exception
        /// is raised during building or saving, and it opens the file with the shell on success.
        /// </summary>
        public bool ExportWord_Do3(string filename)
        {
            bool ret = true;
            // The factor must be set before any section runs, because every row height and picture
            // size is multiplied by _pixelsPerPoint.
            initFactor(_dpi);

            // calPageCount sets _pageCount. When it is zero the method returns true at once,
            // without creating a file, showing progress or starting a viewer.
            calPageCount();
            if (_pageCount == 0)
            {
                return ret;
            }

            // The progress range is 0 to _pageCount. The position is set to the page index before
            // each page is built, so the bar reaches _pageCount - 1 during the last page.
            CSWTFrmProgress frmProgress = new CSWTFrmProgress(0, _pageCount);
            frmProgress.Show();
            try
            {
                // DocX.Create only prepares the document in memory under this name. Nothing is
                // written to disk until document.Save, so a failure earlier leaves no new file
                // from this call.
                DocX document = DocX.Create(filename, DocumentTypes.Document);

                insertHeaderFooter(document);

                // The separator is used only when a title text exists. A title "A" gives "A - "
                // followed by the section name, and an empty title gives just the section name.
                string headerString = "";
                if (!string.IsNullOrEmpty(LayoutArgs.Title.Text))
                {
                    headerString = " - ";
                }

                for (int pageIndex = 0; pageIndex < _pageCount; pageIndex++)
                {
                    _curPageIndex = pageIndex;
                    frmProgress.SetProgressBarPos(pageIndex);

                    // The page's sequence value chooses the section. Any value without a case adds
                    // nothing to the document, not even a title or a break.
                    switch (_dataSeq[_curPageIndex])
                    {
                        case CSWTReportPageSeq.vhistogram:
                            insertTitle(document, LayoutArgs.Title.Text + headerString + Resources.String124);
                            insertVHistogram_Do3(document);
                            // A break follows every page, the last one included. Each page's title
                            // comes before its body, so the title is at the top of the page.
                            insertBreak(document, filename);
                            break;
                        case CSWTReportPageSeq.waveListShear:
                            insertTitle(document, LayoutArgs.Title.Text + headerString + Resources.String125);
                            insertWaveListShear_Do3(document);
                            insertBreak(document, filename);
                            break;
                        case CSWTReportPageSeq.waveListCompress:
                            insertTitle(document, LayoutArgs.Title.Text + headerString + Resources.String126);
                            insertWaveListCompress_Do3(document);
                            insertBreak(document, filename);
                            break;
                        case CSWTReportPageSeq.summary:
                            insertTitle(document, LayoutArgs.Title.Text + headerString + Resources.String127);
                            insertSummary_Do3(document);
                            insertBreak(document, filename);
                            break;
                        case CSWTReportPageSeq.sourceData:
                            insertTitle(document, LayoutArgs.Title.Text + headerString + Resources.String128);
                            insertSourceData_Do3(document);
                            insertBreak(document, filename);
                            break;
                    }
                }
                // The field is reset after the loop, so it does not keep the last page's index.
                _curPageIndex = 0;

                document.Save();
            }
            catch (Exception e)
            {
                // Any exception from building or saving is caught here and shown in a message box
                // captioned with Resources.String139, and the method then reports false.
                ret = false;
                MessageBox.Show(e.Message, Resources.String139, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The progress form is closed on both the success path and the failure path.
                frmProgress.Close();
            }
            if (ret)
            {
                // Process.Start on a document path asks the shell to open the saved file with its
                // associated program. This runs only after document.Save has completed without an
                // exception.
                System.Diagnostics.Process.Start(filename);
            }
            return ret;
        }
    }
}
