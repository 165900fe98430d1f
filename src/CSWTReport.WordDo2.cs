/*
 * Writes report pages into a Word document through the Xceed DocX library. Two source-data
 * builders each put a bordered table of job and hole details on the page, merge its last row into
 * one cell, and nest inside it a data table that shows the measurement points in two side-by-side
 * halves. ExportWord_Do2 runs the export: it calls initFactor and calcPageCount first, then walks
 * _dataSeq with _curPageIndex to add a numbered title, one page body and a break per page, and
 * saves and opens the file. insertWaveListShear_Do2 builds a two-column details table whose merged
 * last row holds an EMF drawing stretched to fill the rest of the page. All the builders size rows
 * from LayoutArgs.Layout.BodySize and the shared _pixelsPerPoint factor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Diagnostics;

using Xceed.Document.NET;
using Xceed.Words.NET;

using Image = Xceed.Document.NET.Image;
using BorderStyle = Xceed.Document.NET.BorderStyle;


namespace WelsaRia
{
    
    public partial class CSWTReport
    {
        /// <summary>
        /// Builds a 4x4 details table. Rows 0 to 2 hold resource labels in columns 0 and 2, each
        /// followed by its value in columns 1 and 3. Row 3 is merged into one cell that hosts the
        /// nested point table, so the method's height and column maths depend on row and column
        /// staying 4.
        /// </summary>
        private void insertSourceData_Do1(DocX document)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;
            // row and column set the size of the outer table and are reused below as row - 1 (the
            // merged last row) and column - 1 (the merge range).
            int row = 4;
            int column = 4;
            Border myBorder = new Border(BorderStyle.Tcbs_single, BorderSize.two, 0, Color.Black);
            // InsertTable adds the table at the current end of the document, so the caller must
            // have written anything that should come before it, such as the page title.
            Table t = document.InsertTable(row, column);
            t.SetBorder(TableBorderType.InsideV, myBorder);
            t.SetBorder(TableBorderType.InsideH, myBorder);
            t.SetBorder(TableBorderType.Top, myBorder);
            t.SetBorder(TableBorderType.Bottom, myBorder);
            t.SetBorder(TableBorderType.Left, myBorder);
            t.SetBorder(TableBorderType.Right, myBorder);
            // Left and right cell margins are zero so that the nested table can use the full
            // usable width computed next.
            t.SetTableCellMargin(TableCellMarginType.left, 0);
            t.SetTableCellMargin(TableCellMarginType.right, 0);
            // The usable width is the page width minus both side margins. Later it is split evenly
            // across the nested table's columns.
            double pageWidth = document.PageWidth - document.MarginLeft - document.MarginRight;
            // Row height is twice the body font size, scaled by _pixelsPerPoint into the table's height
            // units.
            double rowHeight = layout.BodySize * 2 * _pixelsPerPoint;
            // Every outer row, including the last one, first gets one body row height here. The
            // last row's height is overwritten once the number of data rows is known.
            for (int i = 0; i < row; i++)
            {
                t.Rows[i].Height = rowHeight;
                for (int j = 0; j < column; j++)
                {
                    t.Rows[i].Cells[j].VerticalAlignment = VerticalAlignment.Center;
                }
            }
            // Every paragraph this method writes gets this font name and layout.BodySize.
            string fontName = "宋体";
            int rowIndex = 0;
            {
                // The code writes into Paragraphs[0] of each cell, which relies on every new cell
                // holding one empty paragraph.
                Paragraph para = t.Rows[rowIndex].Cells[0].Paragraphs[0];
                para.Append(WelsaRia.Properties.Resources.String91); para.Font(fontName); para.FontSize(layout.BodySize);para.Alignment=Alignment.center;
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[1].Paragraphs[0];
                para.Append(_controller.SwtData.Config.JobInfo.PrjName); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[2].Paragraphs[0];
                para.Append(WelsaRia.Properties.Resources.String92); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[3].Paragraphs[0];
                para.Append(_controller.SwtData.Config.JobInfo.TestTime); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            rowIndex++;
             {
                Paragraph para = t.Rows[rowIndex].Cells[0].Paragraphs[0];
                para.Append(WelsaRia.Properties.Resources.String93); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[1].Paragraphs[0];
                para.Append(_controller.SwtData.Config.JobInfo.TestCompany); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[2].Paragraphs[0];
                para.Append(WelsaRia.Properties.Resources.String94); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[3].Paragraphs[0];
                para.Append(_controller.SwtData.Config.JobInfo.Tester); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            rowIndex++;
             {
                Paragraph para = t.Rows[rowIndex].Cells[0].Paragraphs[0];
                para.Append(WelsaRia.Properties.Resources.String95); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[1].Paragraphs[0];
                para.Append(_controller.SwtData.Config.HoleInfo.HoleNum); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[2].Paragraphs[0];
                para.Append(WelsaRia.Properties.Resources.String96); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[3].Paragraphs[0];
                // The last value cell always gets this fixed text and reads no configuration
                // value.
                para.Append("EX-SWT"); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            {
                // After the four cells of the last row are merged, the one cell holds extra
                // paragraphs. RemoveParagraphAt(1) runs column - 1 times, here 3, and the later
                // paragraphs shift down each time, so only paragraph 0 is left to anchor the
                // nested table.
                t.Rows[row - 1].MergeCells(0, column - 1);
                t.Rows[row - 1].Cells[0].RemoveParagraphAt(1);
                t.Rows[row - 1].Cells[0].RemoveParagraphAt(1);
                t.Rows[row - 1].Cells[0].RemoveParagraphAt(1);
                // halfCount is fixed at 2, so the condition below always holds. dataRowCount
                // becomes the point count divided by two, rounded up. For example, 7 points give
                // (7 + 1) / 2 = 4 rows and 8 points also give 4. With 0 points there are no data
                // rows, and the nested table has only its header row.
                int halfCount = 2;
                int dataRowCount =_controller.PointsCount;
                if (halfCount == 2)
                {
                    dataRowCount = (_controller.PointsCount + 1) / 2;
                }
                // The merged row is made tall enough for the nested header row plus every data
                // row. For example, 4 data rows give 5 * rowHeight.
                t.Rows[row - 1].Height = (dataRowCount +1)* rowHeight;
                // Each code in list becomes one column of a half. Code 21 is always first, and the
                // optional codes follow in this fixed order when their DataSummary flag is set.
                // The same code is passed to GetSeqName for the header and to GetCSWTDataValue for
                // each value, so the column order of headers and values always matches.
                List<int> list = new List<int>();
                list.Add(21);
                if (LayoutArgs.DataSummary.ShowSTime)
                    list.Add(22);
                if (LayoutArgs.DataSummary.ShowSmTime)
                    list.Add(23);
                if (LayoutArgs.DataSummary.ShowSVelocity)
                    list.Add(11);
                if (LayoutArgs.DataSummary.ShowPTime)
                    list.Add(24);
                if (LayoutArgs.DataSummary.ShowPmTime)
                    list.Add(25);
                if (LayoutArgs.DataSummary.ShowPVelocity)
                    list.Add(12);
                int srcColumn = list.Count;
                int dstRow = dataRowCount + 1;
                // Both halves repeat the same columns. For example, codes 21, 22 and 11 give 3
                // source columns and 6 nested columns. The list always holds at least code 21, so
                // dstColumn is never below 2, and the width division below never divides by zero.
                int dstColumn = list.Count * halfCount;
                // 创建列数
                Table t2 = t.Rows[row - 1].Cells[0].Paragraphs[0].InsertTableBeforeSelf(dstRow, dstColumn);
                // Only the inside borders are set on the nested table. Its outer edge sits against
                // the parent cell's borders, and all four of its cell margins are zeroed.
                Border myBorder1 = new Border(BorderStyle.Tcbs_single, BorderSize.two, 0, Color.Black);
                t2.SetBorder (TableBorderType.InsideH, myBorder1); 
                t2.SetBorder (TableBorderType.InsideV, myBorder1); 
                t2.SetTableCellMargin(TableCellMarginType.bottom, 0);
                t2.SetTableCellMargin(TableCellMarginType.top, 0);
                t2.SetTableCellMargin(TableCellMarginType.left, 0);
                t2.SetTableCellMargin(TableCellMarginType.right, 0);
                // Each nested column gets an equal share of the usable width. For example, 6
                // columns each take one sixth of pageWidth.
                double columnWidth = pageWidth / dstColumn;
                for (int i = 0; i < dstColumn; i++)
                {
                    t2.SetColumnWidth(i, columnWidth, true);
                }
                
                for (int i = 0; i < dstRow; i++)
                {
                    t2.Rows[i].Height = rowHeight;
                    for (int j = 0; j < dstColumn; j++)
                    {
                        t2.Rows[i].Cells[j].VerticalAlignment = VerticalAlignment.Center;
                    }
                }
                // The header row holds the same header set twice. Half h starts at column
                // list.Count * h, so with 3 codes the second half's headers sit in columns 3, 4
                // and 5.
                for (int halfIndex = 0; halfIndex < halfCount; halfIndex++)
                {
                    for (int j_index = 0; j_index < srcColumn; j_index++)
                    {
                        string headerName = GetSeqName(list[j_index]);
                        Paragraph para = t2.Rows[0].Cells[j_index + list.Count * halfIndex].Paragraphs[0];
                        para.Append(headerName); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
                    }
                }
                CSWTData swtData = _controller.SwtData;
                for (int dataRowIndex = 0; dataRowIndex < dataRowCount; dataRowIndex++)
                {
                    for (int halfIndex = 0; halfIndex < halfCount; halfIndex++)
                    {
                        // The points are placed in alternating halves: data row r holds point 2r
                        // on the left and point 2r + 1 on the right. For example, with 7 points,
                        // row 3 gets point 6 on the left, and point 7 is past the end, so the loop
                        // breaks and the right half of that row stays empty.
                        int siteIndex = dataRowIndex * halfCount + halfIndex;
                        if (siteIndex >= _controller.PointsCount)
                            break;
                        for (int j_index = 0; j_index < srcColumn; j_index++)
                        {
                            string cellValue = GetCSWTDataValue(swtData, list[j_index], siteIndex);
                            // Data rows start at nested row 1 because row 0 holds the headers.
                            Paragraph para = t2.Rows[dataRowIndex + 1].Cells[j_index + list.Count * halfIndex].Paragraphs[0];
                            para.Append(cellValue); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
                        }
                    }
                }
                
            }
        }

         /// <summary>
         /// This method follows insertSourceData_Do1, but its details table is 4x6 with three label
         /// and value pairs per row. It adds the top elevation, _controller.SoilCount and the
         /// stable water level, and moves the project fields to different cells. The nested point
         /// table is built in the same way.
         /// </summary>
         private void insertSourceData_Do1_NewHeader(DocX document)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;
            int row = 4;
            int column = 6;
            Border myBorder = new Border(BorderStyle.Tcbs_single, BorderSize.two, 0, Color.Black);
            Table t = document.InsertTable(row, column);
            t.SetBorder(TableBorderType.InsideV, myBorder);
            t.SetBorder(TableBorderType.InsideH, myBorder);
            t.SetBorder(TableBorderType.Top, myBorder);
            t.SetBorder(TableBorderType.Bottom, myBorder);
            t.SetBorder(TableBorderType.Left, myBorder);
            t.SetBorder(TableBorderType.Right, myBorder);
            t.SetTableCellMargin(TableCellMarginType.left, 0);
            t.SetTableCellMargin(TableCellMarginType.right, 0);
            double pageWidth = document.PageWidth - document.MarginLeft - document.MarginRight;
            double rowHeight = layout.BodySize * 2 * _pixelsPerPoint;
            for (int i = 0; i < row; i++)
            {
                t.Rows[i].Height = rowHeight;
                for (int j = 0; j < column; j++)
                {
                    t.Rows[i].Cells[j].VerticalAlignment = VerticalAlignment.Center;
                }
            }
            string fontName = "宋体";
            int rowIndex = 0;
            {
                Paragraph para = t.Rows[rowIndex].Cells[0].Paragraphs[0];
                para.Append(WelsaRia.Properties.Resources.String91); para.Font(fontName); para.FontSize(layout.BodySize);para.Alignment=Alignment.center;
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[1].Paragraphs[0];
                para.Append(_controller.SwtData.Config.JobInfo.PrjName); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[2].Paragraphs[0];
                para.Append(WelsaRia.Properties.Resources.String130); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[3].Paragraphs[0];
                para.Append(_controller.SwtData.Config.HoleInfo.HoleNum); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
             {
                Paragraph para = t.Rows[rowIndex].Cells[4].Paragraphs[0];
                para.Append(WelsaRia.Properties.Resources.String93); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[5].Paragraphs[0];
                para.Append(_controller.SwtData.Config.JobInfo.TestCompany); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            rowIndex++;
             {
                Paragraph para = t.Rows[rowIndex].Cells[0].Paragraphs[0];
                para.Append(WelsaRia.Properties.Resources.String131); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[1].Paragraphs[0];
                // "{0:F2}" writes the number with two decimals. For example, 3.1 becomes "3.10".
                // The decimal separator follows the current culture.
                para.Append(string.Format("{0:F2}",_controller.SwtData.Config.HoleInfo.topElevation)); 
                para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[2].Paragraphs[0];
                para.Append(WelsaRia.Properties.Resources.String132); 
                para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[3].Paragraphs[0];
                // The count is written as a plain integer with no formatting.
                para.Append(_controller.SoilCount.ToString()); 
                para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
             {
                Paragraph para = t.Rows[rowIndex].Cells[4].Paragraphs[0];
                para.Append(WelsaRia.Properties.Resources.String133); 
                para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[5].Paragraphs[0];
                para.Append(string.Format("{0:F2}", _controller.SwtData.Config.HoleInfo.StableWaterLevel)); 
                para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            rowIndex++;
             {
                Paragraph para = t.Rows[rowIndex].Cells[0].Paragraphs[0];
                para.Append(WelsaRia.Properties.Resources.String134); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[1].Paragraphs[0];
                para.Append(WelsaRia.Properties.Resources.String135); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[2].Paragraphs[0];
                para.Append(WelsaRia.Properties.Resources.String136); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[3].Paragraphs[0];
                // As in the four-column layout, the fixed text takes the place of a configured
                // value.
                para.Append("EX-SWT"); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
             {
                Paragraph para = t.Rows[rowIndex].Cells[4].Paragraphs[0];
                para.Append(WelsaRia.Properties.Resources.String137); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[5].Paragraphs[0];
                para.Append(_controller.SwtData.Config.JobInfo.TestTime); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
            }
            {
                // With six merged cells, five extra paragraphs are removed at index 1. This leaves
                // paragraph 0 to hold the nested table, and the removal count must match column -
                // 1.
                t.Rows[row - 1].MergeCells(0, column - 1);
                t.Rows[row - 1].Cells[0].RemoveParagraphAt(1);
                t.Rows[row - 1].Cells[0].RemoveParagraphAt(1);
                t.Rows[row - 1].Cells[0].RemoveParagraphAt(1);
                t.Rows[row - 1].Cells[0].RemoveParagraphAt(1);
                t.Rows[row - 1].Cells[0].RemoveParagraphAt(1);
                int halfCount = 2;
                int dataRowCount =_controller.PointsCount;
                if (halfCount == 2)
                {
                    dataRowCount = (_controller.PointsCount + 1) / 2;
                }
                t.Rows[row - 1].Height = (dataRowCount +1)* rowHeight;
                List<int> list = new List<int>();
                list.Add(21);
                if (LayoutArgs.DataSummary.ShowSTime)
                    list.Add(22);
                if (LayoutArgs.DataSummary.ShowSmTime)
                    list.Add(23);
                if (LayoutArgs.DataSummary.ShowSVelocity)
                    list.Add(11);
                if (LayoutArgs.DataSummary.ShowPTime)
                    list.Add(24);
                if (LayoutArgs.DataSummary.ShowPmTime)
                    list.Add(25);
                if (LayoutArgs.DataSummary.ShowPVelocity)
                    list.Add(12);
                int srcColumn = list.Count;
                int dstRow = dataRowCount + 1;
                int dstColumn = list.Count * halfCount;
                // 创建列数
                Table t2 = t.Rows[row - 1].Cells[0].Paragraphs[0].InsertTableBeforeSelf(dstRow, dstColumn);
                Border myBorder1 = new Border(BorderStyle.Tcbs_single, BorderSize.two, 0, Color.Black);
                t2.SetBorder (TableBorderType.InsideH, myBorder1); 
                t2.SetBorder (TableBorderType.InsideV, myBorder1); 
                t2.SetTableCellMargin(TableCellMarginType.bottom, 0);
                t2.SetTableCellMargin(TableCellMarginType.top, 0);
                t2.SetTableCellMargin(TableCellMarginType.left, 0);
                t2.SetTableCellMargin(TableCellMarginType.right, 0);
                double columnWidth = pageWidth / dstColumn;
                for (int i = 0; i < dstColumn; i++)
                {
                    t2.SetColumnWidth(i, columnWidth, true);
                }
                
                for (int i = 0; i < dstRow; i++)
                {
                    t2.Rows[i].Height = rowHeight;
                    for (int j = 0; j < dstColumn; j++)
                    {
                        t2.Rows[i].Cells[j].VerticalAlignment = VerticalAlignment.Center;
                    }
                }
                for (int halfIndex = 0; halfIndex < halfCount; halfIndex++)
                {
                    for (int j_index = 0; j_index < srcColumn; j_index++)
                    {
                        string headerName = GetSeqName(list[j_index]);
                        Paragraph para = t2.Rows[0].Cells[j_index + list.Count * halfIndex].Paragraphs[0];
                        para.Append(headerName); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
                    }
                }
                CSWTData swtData = _controller.SwtData;
                for (int dataRowIndex = 0; dataRowIndex < dataRowCount; dataRowIndex++)
                {
                    for (int halfIndex = 0; halfIndex < halfCount; halfIndex++)
                    {
                        int siteIndex = dataRowIndex * halfCount + halfIndex;
                        if (siteIndex >= _controller.PointsCount)
                            break;
                        for (int j_index = 0; j_index < srcColumn; j_index++)
                        {
                            string cellValue = GetCSWTDataValue(swtData, list[j_index], siteIndex);
                            Paragraph para = t2.Rows[dataRowIndex + 1].Cells[j_index + list.Count * halfIndex].Paragraphs[0];
                            para.Append(cellValue); para.Font(fontName); para.FontSize(layout.BodySize); para.Alignment = Alignment.center;
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// Exports every report page to filename and returns whether the export succeeded. When
        /// there are no pages it returns true at once and creates no file. A failure shows an error
        /// box and returns false, and the file is opened only on success.
        /// </summary>
        public bool ExportWord_Do2(string filename)
        {
            bool ok = true;
            // initFactor and calcPageCount must run before _pageCount is read. The page builders
            // also read _pixelsPerPoint.
            initFactor(_dpi);
            calPageCount();
            if (_pageCount == 0)
                return ok;
            // The progress dialog runs from 0 to _pageCount. The finally block closes it on both
            // success and failure.
            CSWTFrmProgress dlg = new CSWTFrmProgress(0, _pageCount);
            dlg.Show();
            
            try
            {
                // DocX.Create builds the document in memory. Nothing is written to filename until
                // Save at the end, so an exception in between leaves no saved document from this
                // run.
                DocX document = DocX.Create(filename);
                this.insertHeaderFooter(document);
                _curPageIndex = 0;
                for (int ind = 0; ind < _pageCount; ind++)
                {
                    dlg.SetProgressBarPos((ind));
                    // The page type is read at _curPageIndex before the case increments it. The
                    // pre-increment inside the title both moves to the next sequence entry and
                    // numbers titles from 1. For example, the first pass reads _dataSeq[0] and
                    // appends 1 to String138.
                    switch (_dataSeq[_curPageIndex])
                    {
                        case CSWTReportPageSeq.vhistogram:
                            this.insertTitle(document,WelsaRia.Properties.Resources.String138 +(++_curPageIndex));
                            this.insertVHistogram_Do1(document);
                            // Each handled page gets a break after its body, including the last
                            // page.
                            this.insertBreak(document, filename);
                            break;
                        case CSWTReportPageSeq.waveListShear:
                            this.insertTitle(document, WelsaRia.Properties.Resources.String138 + (++_curPageIndex));
                            this.insertWaveListShear_Do2(document);
                            this.insertBreak(document, filename);
                            break;
                        case CSWTReportPageSeq.waveListCompress:
                            this.insertTitle(document, WelsaRia.Properties.Resources.String138 + (++_curPageIndex));
                            this.insertWaveListCompress_Do2(document);
                            this.insertBreak(document, filename);
                            break;
                        case CSWTReportPageSeq.summary:
                            this.insertTitle(document, WelsaRia.Properties.Resources.String138 + (++_curPageIndex));
                            this.insertSummary_Do2(document);
                            this.insertBreak(document, filename);
                            break;
                        case CSWTReportPageSeq.sourceData:
                            this.insertTitle(document, WelsaRia.Properties.Resources.String138 + (++_curPageIndex));
                            this.insertSourceData_Do2(document);
                            this.insertBreak(document, filename);
                            break;
                        // An unmatched entry adds nothing and does not advance _curPageIndex, so
                        // the next pass reads the same sequence entry again.
                        default:
                            break;
                    }
                }
                // The index is reset only on the success path. If an exception occurs, this line
                // is skipped and _curPageIndex keeps its last value.
                _curPageIndex = 0;
                document.Save();
            }
            catch (System.Exception ex)   
            {
                ok = false;
                // The exception message is shown with String139 as the box caption. The exception
                // is not thrown again, and the caller sees only the false result.
                MessageBox.Show(ex.Message,WelsaRia.Properties.Resources.String139,MessageBoxButtons.OK,
                 MessageBoxIcon.Error);                   
            }
            finally
            {
                dlg.Close();
            }
            if (ok)
            {
                // The saved file name is passed to Process.Start only after a successful save.
                Process.Start(filename);
            }
            return ok;
        }

        /// <summary>
        /// Builds a 4x2 table for the shear wave list. Rows 0 to 2 hold details, with each cell's
        /// label and value joined into one string. The last row is merged and gets the EMF drawing,
        /// whose height is set so the table fills the rest of the page below the title.
        /// </summary>
        private void insertWaveListShear_Do2(DocX document)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;
            int row = 4;
            int column = 2;
            Border myBorder = new Border(BorderStyle.Tcbs_single, BorderSize.two, 0, Color.Black);
            Table t = document.InsertTable(row, column);
            t.SetBorder(TableBorderType.InsideV, myBorder);
            t.SetBorder(TableBorderType.InsideH, myBorder);
            t.SetBorder(TableBorderType.Top, myBorder);
            t.SetBorder(TableBorderType.Bottom, myBorder);
            t.SetBorder(TableBorderType.Left, myBorder);
            t.SetBorder(TableBorderType.Right, myBorder);
            t.SetTableCellMargin(TableCellMarginType.left, 2);
            t.SetTableCellMargin(TableCellMarginType.right, 2);
            double pageHeight = document.PageHeight - document.MarginTop - document.MarginBottom;
            double pageWidth = document.PageWidth - document.MarginLeft - document.MarginRight;
            // The space taken by the title is subtracted from the usable page height as twice
            // LayoutArgs.Title.Size.
            double tableHeaderHeight = LayoutArgs.Title.Size;
            pageHeight -= tableHeaderHeight * 2;
            double rowHeight = layout.BodySize * 2 * _pixelsPerPoint;
            // Only the three detail rows get the body row height here. The picture row is sized
            // later from the height that is left.
            for (int i = 0; i < row - 1; i++)
            {
                t.Rows[i].Height = rowHeight;
                for (int j = 0; j < column; j++)
                {
                    t.Rows[i].Cells[j].VerticalAlignment = VerticalAlignment.Center;
                }
            }
            // The height is converted with _pixelsPerPoint first, so it is in the same units as
            // rowHeight before the info rows are subtracted.
            pageHeight *= _pixelsPerPoint;
            // The picture row gets what is left once the three detail rows are taken out. For
            // example, with rowHeight = h the row becomes the converted usable height minus 3h.
            pageHeight = pageHeight - ((row -1)* rowHeight);
            t.Rows[row-1].Height = pageHeight; 
            t.Rows[row - 1].MergeCells(0, column-1);
            // A two-column merge leaves one extra paragraph. This loop removes it so that
            // Paragraphs[0] is the only paragraph to hold the picture.
            for (int i = 0; i < column-1; i++)
            {
                t.Rows[row - 1].Cells[0].RemoveParagraphAt(1);
            }
            string fontName = "宋体";
            int rowIndex = 0;
            {
                Paragraph para = t.Rows[rowIndex].Cells[0].Paragraphs[0];
                // The detail cells set no alignment, unlike the source-data tables, so they keep
                // the default left alignment.
                para.Append(WelsaRia.Properties.Resources.String91 + this._controller.SwtData.Config.JobInfo.PrjName); para.Font(fontName); para.FontSize(layout.BodySize);
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[1].Paragraphs[0];
                para.Append(WelsaRia.Properties.Resources.String92 + this._controller.SwtData.Config.JobInfo.TestTime ); para.Font(fontName); para.FontSize(layout.BodySize);
            }
            rowIndex ++;
             {
                Paragraph para = t.Rows[rowIndex].Cells[0].Paragraphs[0];
                para.Append(WelsaRia.Properties.Resources.String93 + this._controller.SwtData.Config.JobInfo.TestCompany ); para.Font(fontName); para.FontSize(layout.BodySize);
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[1].Paragraphs[0];
                para.Append(WelsaRia.Properties.Resources.String94 + this._controller.SwtData.Config.JobInfo.Tester ); para.Font(fontName); para.FontSize(layout.BodySize);
            }
            rowIndex++;
            {
                Paragraph para = t.Rows[rowIndex].Cells[0].Paragraphs[0];
                para.Append(WelsaRia.Properties.Resources.String95 + this._controller.SwtData.Config.HoleInfo.HoleNum ); para.Font(fontName); para.FontSize(layout.BodySize);
            }
            {
                Paragraph para = t.Rows[rowIndex].Cells[1].Paragraphs[0];
                // The second cell of row 2 joins String96 to a fixed literal suffix rather than a
                // configured value.
                para.Append(WelsaRia.Properties.Resources.String96 + "：EX-SWT"); para.Font(fontName); para.FontSize(layout.BodySize);
            }
            // The drawing must be written to emfPath before AddImage reads that file.
            // drawWaveListShear_Np1 is called here for that reason.
            string emfPath = createEmfPath("emf");
            drawWaveListShear_Np1(emfPath);
            Paragraph p = t.Rows[row - 1].Cells[0].Paragraphs[0];
            // 插入图片
            Image image = document.AddImage(emfPath);
            // The width is converted with _pixelsPerPoint here, and the height was already
            // converted above, so both are in the same units. Casting to int drops any fraction.
            int pictureWidth = (int)(pageWidth * _pixelsPerPoint);
            int pictureHeight = (int)(pageHeight);
            // CreatePicture takes the height first and the width second. This call passes them in
            // that order.
            p.AppendPicture(image.CreatePicture(pictureHeight, pictureWidth));
        }
    }
}
