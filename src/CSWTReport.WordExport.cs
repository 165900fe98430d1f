/*
 * Exports the report as a Word document with the Xceed DocX library. Each export entry sets the
 * scale factors and the page count, then creates the document and adds the header and footer. It
 * then walks _dataSeq, writing a heading, a page body and a break for each page, saves the file
 * and opens it on success. Each body helper builds a bordered table: the top three rows hold job
 * and hole details, and the merged bottom row fills the rest of the page with a chart drawn to an
 * EMF file. The helpers share _pixelsPerPoint, _pageCount, _curPageIndex, LayoutArgs and
 * _controller, and the _NewHeader helpers differ only in a six-column table with other fields.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Xml.Serialization;
using System.Diagnostics;
using System.IO;
using netDxf.Entities;
using netDxf;
using netDxf.Header;
using netDxf.Tables;
using System.Windows.Forms;

namespace WelsaRia
{
    public partial class CSWTReport
    {
        /// <summary>
        /// Writes the whole report as a .docx at filename. Returns true on success, and also when
        /// there is nothing to export. Returns false after any exception while building or saving,
        /// once the user has seen a fixed error message. The steps run in a fixed order: scale
        /// factors, page count, progress form, document, header and footer, then a heading, body
        /// and break for each page, the save, and last the opening of the file.
        /// </summary>
        public bool ExportWord_Do(string filename)
        {
            // Starts as true so the empty-report return below reports success without creating any
            // file.
            bool result = true;

            // The scale factors must be set before any size below is worked out, because the
            // insert helpers multiply layout sizes by _pixelsPerPoint.
            initFactor(_dpi);

            // calPageCount must run before _pageCount is read here and before _dataSeq is indexed
            // in the loop, which reads entries 0 to _pageCount - 1.
            calPageCount();
            // With no pages the method returns before the progress form or the document exists, so
            // no file is written and nothing is opened.
            if (_pageCount == 0)
            {
                return result;
            }

            // The progress range is 0 to _pageCount. The loop sets positions 0 to _pageCount - 1,
            // each one before that page is written.
            CSWTFrmProgress frmProgress = new CSWTFrmProgress(0, _pageCount);
            frmProgress.Show();

            try
            {
                // DocX.Create builds the document in memory for filename. The file on disk is
                // written by the Save call after the loop.
                Xceed.Words.NET.DocX document = Xceed.Words.NET.DocX.Create(filename, Xceed.Document.NET.DocumentTypes.Document);

                // Header and footer are added once, before any page content, so they are already
                // in place when each page is written.
                insertHeaderFooter(document);

                // With a title of "Report", each page heading reads "Report - " followed by the
                // page-type text. With an empty title the separator is dropped and the heading is
                // the page-type text alone.
                string strPostfix = "";
                if (!String.IsNullOrEmpty(LayoutArgs.Title.Text))
                {
                    strPostfix = " - ";
                }

                // Each pass writes one report page, in the order given by _dataSeq.
                for (int i = 0; i < _pageCount; i++)
                {
                    // _curPageIndex is a field, so it holds the page being written for the whole
                    // pass and is reset to 0 after the loop. If an exception leaves the loop
                    // early, it keeps the index of the page that failed.
                    _curPageIndex = i;

                    frmProgress.SetProgressBarPos(i);

                    // Every known page type takes the same three steps: a heading paragraph, a
                    // body from the matching insert helper, then insertBreak. A value outside
                    // these five cases writes nothing but still moves the progress bar.
                    switch (_dataSeq[_curPageIndex])
                    {
                        case CSWTReportPageSeq.vhistogram://竖向波速变化柱状图
                            insertTitle(document, LayoutArgs.Title.Text + strPostfix + Properties.Resources.String124);
                            insertVHistogram_Do1(document);
                            insertBreak(document, filename);
                            break;
                        case CSWTReportPageSeq.waveListShear://剪切波波形曲线图
                            insertTitle(document, LayoutArgs.Title.Text + strPostfix + Properties.Resources.String125);
                            insertWaveListShear_Do1(document);
                            insertBreak(document, filename);
                            break;
                        case CSWTReportPageSeq.waveListCompress://压缩波波形曲线图
                            insertTitle(document, LayoutArgs.Title.Text + strPostfix + Properties.Resources.String126);
                            insertWaveListCompress_Do1(document);
                            insertBreak(document, filename);
                            break;
                        case CSWTReportPageSeq.summary://汇总图
                            insertTitle(document, LayoutArgs.Title.Text + strPostfix + Properties.Resources.String127);
                            insertSummary_Do1(document);
                            insertBreak(document, filename);
                            break;
                        case CSWTReportPageSeq.sourceData://源数据
                            insertTitle(document, LayoutArgs.Title.Text + strPostfix + Properties.Resources.String128);
                            insertSourceData_Do1(document);
                            insertBreak(document, filename);
                            break;
                        default: break;
                    }
                }
                _curPageIndex = 0;

                // Saving is the step that creates the output file, so any exception up to and
                // including this line leaves result false.
                document.Save("");
            }
            catch (System.Exception)
            {
                // Any exception from building or saving ends up here. This method shows only a
                // fixed resource message, not the exception text, and does not rethrow.
                result = false;
                MessageBox.Show(Properties.Resources.String129, Properties.Resources.String76, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on both paths, so the progress form is closed whether or not the export
                // worked.
                frmProgress.Close();
            }

            // Process.Start sits outside the try, so if launching fails, its exception reaches the
            // caller instead of this method's message box.
            if (result)
            {
                Process.Start(filename);
            }

            return result;
        }

        /// <summary>
        /// Follows the same sequence as ExportWord_Do, but each page body comes from the _NewHeader
        /// helpers, whose tables carry a six-column header block. On failure it shows the
        /// exception's own message.
        /// </summary>
        public bool ExportWord_DoNewHeader(string filename)
        {
            bool result = true;

            // Must come before the size calculations in the _NewHeader helpers, which scale by
            // _pixelsPerPoint.
            initFactor(_dpi);

            calPageCount();
            // An empty report returns true here with no document, no progress form and no file
            // opened.
            if (_pageCount == 0)
            {
                return result;
            }

            CSWTFrmProgress frmProgress = new CSWTFrmProgress(0, _pageCount);
            frmProgress.Show();

            try
            {
                Xceed.Words.NET.DocX document = Xceed.Words.NET.DocX.Create(filename, Xceed.Document.NET.DocumentTypes.Document);

                insertHeaderFooter(document);

                string strPostfix = "";
                if (!String.IsNullOrEmpty(LayoutArgs.Title.Text))
                {
                    strPostfix = " - ";
                }

                for (int i = 0; i < _pageCount; i++)
                {
                    // The page index is set before the switch, so the body and break helpers for
                    // this page run while it holds this page.
                    _curPageIndex = i;

                    frmProgress.SetProgressBarPos(i);

                    // Each page type goes to its _NewHeader table builder. The heading text and
                    // the break step match ExportWord_Do.
                    switch (_dataSeq[_curPageIndex])
                    {
                        case CSWTReportPageSeq.vhistogram://竖向波速变化柱状图
                            insertTitle(document, LayoutArgs.Title.Text + strPostfix + Properties.Resources.String124);
                            insertVHistogram_Do1_NewHeader(document);
                            insertBreak(document, filename);
                            break;
                        case CSWTReportPageSeq.waveListShear://剪切波波形曲线图
                            insertTitle(document, LayoutArgs.Title.Text + strPostfix + Properties.Resources.String125);
                            insertWaveListShear_Do1_NewHeader(document);
                            insertBreak(document, filename);
                            break;
                        case CSWTReportPageSeq.waveListCompress://压缩波波形曲线图
                            insertTitle(document, LayoutArgs.Title.Text + strPostfix + Properties.Resources.String126);
                            insertWaveListCompress_Do1_NewHeader(document);
                            insertBreak(document, filename);
                            break;
                        case CSWTReportPageSeq.summary://汇总图
                            insertTitle(document, LayoutArgs.Title.Text + strPostfix + Properties.Resources.String127);
                            insertSummary_Do1_NewHeader(document);
                            insertBreak(document, filename);
                            break;
                        case CSWTReportPageSeq.sourceData://源数据
                            insertTitle(document, LayoutArgs.Title.Text + strPostfix + Properties.Resources.String128);
                            insertSourceData_Do1_NewHeader(document);
                            insertBreak(document, filename);
                            break;
                        default: break;
                    }
                }
                _curPageIndex = 0;

                // The output file appears on disk only at this save, after every page has been
                // added.
                document.Save("");
            }
            catch (System.Exception e)
            {
                result = false;
                // Shows the exception text itself, under the same caption resource as the other
                // export entries.
                MessageBox.Show(e.Message, Properties.Resources.String76, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the progress form on success and on failure alike.
                frmProgress.Close();
            }

            if (result)
            {
                // Only a successful save reaches this call, so a partly built document is never
                // opened.
                Process.Start(filename);
            }

            return result;
        }

        /// <summary>
        /// Builds the same document as ExportWord_Do, with the same helpers and page order. The
        /// only difference is the catch block, which shows the exception's message instead of a
        /// fixed text.
        /// </summary>
        public bool ExportWord_Do1(string filename)
        {
            bool result = true;

            initFactor(_dpi);

            calPageCount();
            // No pages means an early true return before any form or file exists.
            if (_pageCount == 0)
            {
                return result;
            }

            //创建进度条
            CSWTFrmProgress frmProgress = new CSWTFrmProgress(0, _pageCount);
            frmProgress.Show();

            try
            {
                // The document stays in memory until the Save call after the loop.
                Xceed.Words.NET.DocX document = Xceed.Words.NET.DocX.Create(filename, Xceed.Document.NET.DocumentTypes.Document);

                insertHeaderFooter(document);

                string strPostfix = "";
                if (!String.IsNullOrEmpty(LayoutArgs.Title.Text))
                {
                    strPostfix = " - ";
                }

                for (int i = 0; i < _pageCount; i++)
                {
                    _curPageIndex = i;

                    frmProgress.SetProgressBarPos(i);

                    // Dispatches on the page type at the current index. Types without a case write
                    // nothing for that page.
                    switch (_dataSeq[_curPageIndex])
                    {
                        case CSWTReportPageSeq.vhistogram://竖向波速变化柱状图
                            insertTitle(document, LayoutArgs.Title.Text + strPostfix + Properties.Resources.String124);
                            insertVHistogram_Do1(document);
                            insertBreak(document, filename);
                            break;
                        case CSWTReportPageSeq.waveListShear://剪切波波形曲线图
                            insertTitle(document, LayoutArgs.Title.Text + strPostfix + Properties.Resources.String125);
                            insertWaveListShear_Do1(document);
                            insertBreak(document, filename);
                            break;
                        case CSWTReportPageSeq.waveListCompress://压缩波波形曲线图
                            insertTitle(document, LayoutArgs.Title.Text + strPostfix + Properties.Resources.String126);
                            insertWaveListCompress_Do1(document);
                            insertBreak(document, filename);
                            break;
                        case CSWTReportPageSeq.summary://汇总图
                            insertTitle(document, LayoutArgs.Title.Text + strPostfix + Properties.Resources.String127);
                            insertSummary_Do1(document);
                            insertBreak(document, filename);
                            break;
                        case CSWTReportPageSeq.sourceData://源数据
                            insertTitle(document, LayoutArgs.Title.Text + strPostfix + Properties.Resources.String128);
                            insertSourceData_Do1(document);
                            insertBreak(document, filename);
                            break;
                        default: break;
                    }
                }
                // Resets the shared page index once every page is written.
                _curPageIndex = 0;

                document.Save("");
            }
            catch (System.Exception e)
            {
                result = false;
                MessageBox.Show(e.Message, Properties.Resources.String76, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The progress form is closed here on every path, including the exception path.
                frmProgress.Close();
            }

            if (result)
            {
                Process.Start(filename);
            }

            return result;
        }

        /// <summary>
        /// Appends a 4 by 4 table for a histogram page. Rows 0 to 2 are label and value pairs. The
        /// last row is merged into one cell that holds the chart as an EMF picture. That row's
        /// height is whatever is left of the usable page after the title block and the three info
        /// rows, so the table fills the page below the heading.
        /// </summary>
        private void insertVHistogram_Do1(Xceed.Words.NET.DocX document)
        {
            var layout = LayoutArgs.Layout;

            int RowCount = 4;
            int ColCount = 4;

            // A single black line, border size two with zero spacing, is applied to all six border
            // kinds below, so every outer and inner cell edge is drawn.
            Xceed.Document.NET.Border border = new Xceed.Document.NET.Border(Xceed.Document.NET.BorderStyle.Tcbs_single, Xceed.Document.NET.BorderSize.two, 0f, Color.Black);
            Xceed.Document.NET.Table t = document.InsertTable(RowCount, ColCount);

            t.SetBorder(Xceed.Document.NET.TableBorderType.InsideH, border);
            t.SetBorder(Xceed.Document.NET.TableBorderType.InsideV, border);
            t.SetBorder(Xceed.Document.NET.TableBorderType.Top, border);
            t.SetBorder(Xceed.Document.NET.TableBorderType.Bottom, border);
            t.SetBorder(Xceed.Document.NET.TableBorderType.Left, border);
            t.SetBorder(Xceed.Document.NET.TableBorderType.Right, border);

            // Only the left and right cell margins are narrowed to 2. Top and bottom keep the
            // table defaults.
            t.SetTableCellMargin(Xceed.Document.NET.TableCellMarginType.left, 2);
            t.SetTableCellMargin(Xceed.Document.NET.TableCellMarginType.right, 2);

            // The usable page height less the title block. The title height is in layout units and
            // is converted by _pixelsPerPoint to document units.
            double height = document.PageHeight - document.MarginTop - document.MarginBottom - layout.TitleHeight * _pixelsPerPoint;
            // Full text width between the left and right margins. The picture is sized to it.
            double width = document.PageWidth - document.MarginLeft - document.MarginRight;

            // Each info row is twice the body font size, scaled to document units. For example,
            // BodySize 10 with a factor of 1.5 gives a row 30 high.
            double h_row = layout.BodySize * 2 * _pixelsPerPoint;

            // Only the first RowCount - 1 rows get the fixed height and vertical centring. The
            // last row is sized separately below.
            for (int i = 0; i < RowCount - 1; i++)
            {
                t.Rows[i].Height = h_row;
                for (int j = 0; j < ColCount; j++)
                {
                    t.Rows[i].Cells[j].VerticalAlignment = Xceed.Document.NET.VerticalAlignment.Center;
                }
            }
            // Continuing the example, three rows of 30 take 90 from the remaining height, and the
            // rest goes to the picture row.
            height = height - (RowCount - 1) * h_row;
            t.Rows[RowCount - 1].Height = height;
            // Merges all four cells of the last row into Cells[0], giving one cell across the
            // whole table for the chart.
            t.Rows[RowCount - 1].MergeCells(0, ColCount - 1);
            // Removes the paragraph at index 1 three times. This assumes the merged cell holds one
            // paragraph per original cell. Afterwards Paragraphs[0] is the only paragraph left,
            // and it receives the picture.
            for (int i = 0; i < ColCount - 1; i++)
            {
                t.Rows[RowCount - 1].Cells[0].RemoveParagraphAt(1);
            }

            // Every cell gets this font name and BodySize. Each Font and FontSize call comes after
            // Append, so it formats the text just appended.
            string font = "宋体";
            int curRow = 0;
            // Row 0: columns 0 and 2 hold resource labels, and columns 1 and 3 hold the project
            // name and test time from the job info. The next two rows follow the same label, value
            // pattern.
            var paragraph = t.Rows[curRow].Cells[0].Paragraphs[0];
            paragraph.Append(Properties.Resources.String91);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[1].Paragraphs[0];
            paragraph.Append(_controller.SwtData.Config.JobInfo.PrjName);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[2].Paragraphs[0];
            paragraph.Append(Properties.Resources.String92);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[3].Paragraphs[0];
            paragraph.Append(_controller.SwtData.Config.JobInfo.TestTime);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;
            // curRow advances after a row's four cells are filled, so the cell indices stay 0 to 3
            // in every row.
            curRow++;

            paragraph = t.Rows[curRow].Cells[0].Paragraphs[0];
            paragraph.Append(Properties.Resources.String93);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[1].Paragraphs[0];
            paragraph.Append(_controller.SwtData.Config.JobInfo.TestCompany);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[2].Paragraphs[0];
            paragraph.Append(Properties.Resources.String94);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[3].Paragraphs[0];
            paragraph.Append(_controller.SwtData.Config.JobInfo.Tester);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;
            curRow++;

            // Row 2 pairs the hole number with a fixed literal in column 3, not a value from the
            // configuration.
            paragraph = t.Rows[curRow].Cells[0].Paragraphs[0];
            paragraph.Append(Properties.Resources.String95);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[1].Paragraphs[0];
            paragraph.Append(_controller.SwtData.Config.HoleInfo.HoleNum);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[2].Paragraphs[0];
            paragraph.Append(Properties.Resources.String96);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[3].Paragraphs[0];
            paragraph.Append("QUADANOR");
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            // Called on the controller after the table text and before the chart is rendered. The
            // shear wave page below does not make this call.
            _controller.CalSoilsVelocityInAllType();

            // The chart is written to its own file at the path from createEmfPath, and the
            // document then loads it from that path, so the drawing must finish before AddImage.
            string strPhotoFileName = createEmfPath("emf");
            drawVHistogram_Np1(strPhotoFileName);

            // The only paragraph left in the merged bottom cell.
            var photo = t.Rows[RowCount - 1].Cells[0].Paragraphs[0];

            var image = document.AddImage(strPhotoFileName);
            int width_emf = (int)width;
            // The picture is two units shorter than the bottom row's height and as wide as the
            // text area.
            int height_emf = (int)height - 2;
            // CreatePicture takes the height first, then the width.
            photo.AppendPicture(image.CreatePicture(height_emf, width_emf));
        }

        /// <summary>
        /// Same page layout as insertVHistogram_Do1 but with six columns instead of four. Each info
        /// row carries three label, value pairs, and the merge loop removes five paragraphs instead
        /// of three.
        /// </summary>
        private void insertVHistogram_Do1_NewHeader(Xceed.Words.NET.DocX document)
        {
            var layout = LayoutArgs.Layout;

            int RowCount = 4;
            int ColCount = 6;

            Xceed.Document.NET.Border border = new Xceed.Document.NET.Border(Xceed.Document.NET.BorderStyle.Tcbs_single, Xceed.Document.NET.BorderSize.two, 0f, Color.Black);
            Xceed.Document.NET.Table t = document.InsertTable(RowCount, ColCount);

            t.SetBorder(Xceed.Document.NET.TableBorderType.InsideH, border);
            t.SetBorder(Xceed.Document.NET.TableBorderType.InsideV, border);
            t.SetBorder(Xceed.Document.NET.TableBorderType.Top, border);
            t.SetBorder(Xceed.Document.NET.TableBorderType.Bottom, border);
            t.SetBorder(Xceed.Document.NET.TableBorderType.Left, border);
            t.SetBorder(Xceed.Document.NET.TableBorderType.Right, border);

            t.SetTableCellMargin(Xceed.Document.NET.TableCellMarginType.left, 2);
            t.SetTableCellMargin(Xceed.Document.NET.TableCellMarginType.right, 2);

            // Same height and width arithmetic as the four-column page. The column count does not
            // enter it.
            double height = document.PageHeight - document.MarginTop - document.MarginBottom - layout.TitleHeight * _pixelsPerPoint;
            double width = document.PageWidth - document.MarginLeft - document.MarginRight;

            double h_row = layout.BodySize * 2 * _pixelsPerPoint;

            for (int i = 0; i < RowCount - 1; i++)
            {
                t.Rows[i].Height = h_row;
                for (int j = 0; j < ColCount; j++)
                {
                    t.Rows[i].Cells[j].VerticalAlignment = Xceed.Document.NET.VerticalAlignment.Center;
                }
            }
            height = height - (RowCount - 1) * h_row;
            t.Rows[RowCount - 1].Height = height;
            // Merges all six cells of the picture row into Cells[0].
            t.Rows[RowCount - 1].MergeCells(0, ColCount - 1);
            for (int i = 0; i < ColCount - 1; i++)
            {
                t.Rows[RowCount - 1].Cells[0].RemoveParagraphAt(1);
            }

            string font = "宋体";
            int curRow = 0;
            // Row 0 pairs resource labels with the project name, hole number and test company.
            var paragraph = t.Rows[curRow].Cells[0].Paragraphs[0];
            paragraph.Append(Properties.Resources.String91);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[1].Paragraphs[0];
            paragraph.Append(_controller.SwtData.Config.JobInfo.PrjName);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[2].Paragraphs[0];
            paragraph.Append(Properties.Resources.String130);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[3].Paragraphs[0];
            paragraph.Append(_controller.SwtData.Config.HoleInfo.HoleNum);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[4].Paragraphs[0];
            paragraph.Append(Properties.Resources.String93);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[5].Paragraphs[0];
            paragraph.Append(_controller.SwtData.Config.JobInfo.TestCompany);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;
            curRow++;

            // Row 1 holds the top elevation, the soil count and the stable water level.
            paragraph = t.Rows[curRow].Cells[0].Paragraphs[0];
            paragraph.Append(Properties.Resources.String131);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[1].Paragraphs[0];
            // "{0:F2}" formats with the current culture and two decimals, so 3.5 becomes "3.50"
            // where the culture uses a point.
            paragraph.Append(String.Format("{0:F2}", _controller.SwtData.Config.HoleInfo.topElevation));
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[2].Paragraphs[0];
            paragraph.Append(Properties.Resources.String132);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[3].Paragraphs[0];
            // Concatenating with an empty string turns the integer SoilCount into text for Append.
            paragraph.Append("" + _controller.SoilCount);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[4].Paragraphs[0];
            paragraph.Append(Properties.Resources.String133);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[5].Paragraphs[0];
            paragraph.Append(String.Format("{0:F2}", _controller.SwtData.Config.HoleInfo.StableWaterLevel));
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;
            curRow++;

            // Row 2 has fixed text in columns 1 and 3 and the test time in column 5.
            paragraph = t.Rows[curRow].Cells[0].Paragraphs[0];
            paragraph.Append(Properties.Resources.String134);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[1].Paragraphs[0];
            paragraph.Append(Properties.Resources.String135);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[2].Paragraphs[0];
            paragraph.Append(Properties.Resources.String136);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[3].Paragraphs[0];
            paragraph.Append("QUADANOR");
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[4].Paragraphs[0];
            paragraph.Append(Properties.Resources.String137);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[5].Paragraphs[0];
            paragraph.Append(_controller.SwtData.Config.JobInfo.TestTime);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            // As on the four-column page, this controller call comes before the chart is drawn.
            _controller.CalSoilsVelocityInAllType();

            string strPhotoFileName = createEmfPath("emf");
            drawVHistogram_Np1(strPhotoFileName);

            var photo = t.Rows[RowCount - 1].Cells[0].Paragraphs[0];

            var image = document.AddImage(strPhotoFileName);
            int width_emf = (int)width;
            // As on the four-column page, the picture fills the merged row less two units of
            // height.
            int height_emf = (int)height - 2;
            photo.AppendPicture(image.CreatePicture(height_emf, width_emf));
        }

        /// <summary>
        /// Renders the vertical histogram into an EMF file at fileName. A 24-bit bitmap supplies
        /// the reference device context, and a Metafile created on that context records everything
        /// printVHistogram draws. Disposing the metafile's Graphics and then the metafile completes
        /// the file before the insert helper reads it.
        /// </summary>
        private void drawVHistogram_Np1(string fileName)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;

            int width_image;
            int height_image;

            int TitleHeight = layout.TitleHeight;

            int RowHeight = layout.RowHeight;

            // Sizes the reference bitmap. Width is the report width plus one. Height is the report
            // height less the title and three info rows, scaled by _adjust and truncated. With
            // ReportHeight 1000, TitleHeight 60, RowHeight 40 and _adjust 1.2, it is (1000 - 60 -
            // 120) * 1.2 = 984.
            width_image = layout.ReportWidth + 1;
            height_image = layout.ReportHeight - TitleHeight - RowHeight * 3;
            height_image = (int)(height_image * _adjust);

            Bitmap bitmap = new Bitmap(width_image, height_image, PixelFormat.Format24bppRgb);
            Graphics g_bitmap = Graphics.FromImage(bitmap);

            // While GetHdc's handle is held, g_bitmap cannot be drawn on. The handle is released
            // only after the metafile has been disposed.
            Metafile metafile = new Metafile(fileName, g_bitmap.GetHdc());
            Graphics g_metafile = Graphics.FromImage(metafile);

            // These settings are made on the metafile's Graphics before drawing, so they apply to
            // all drawing done through it.
            g_metafile.Clear(Color.White);
            g_metafile.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            g_metafile.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g_metafile.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g_metafile.SmoothingMode = SmoothingMode.HighQuality;

            // printVHistogram receives the ExportWord draw type, and receives g_metafile by ref.
            // The Save and Dispose calls below therefore act on whatever the variable holds after
            // it returns.
            printVHistogram(ref g_metafile, EDrawType.ExportWord);

            g_metafile.Save();
            // The metafile's Graphics is disposed before the metafile itself, so every recorded
            // drawing reaches fileName.
            g_metafile.Dispose();
            metafile.Dispose();
            g_bitmap.ReleaseHdc();  //释放 GetHdc 取得的句柄：Mono 终结未释放句柄的 Graphics 时抛出异常并终止程序
            g_bitmap.Dispose();
            bitmap.Dispose();

        }

        /// <summary>
        /// Builds the shear wave page with the same 4 by 4 table and page-filling picture row as
        /// insertVHistogram_Do1. Here only the value cells are centred, and the label cells in
        /// columns 0 and 2 keep the default alignment. The chart comes from drawWaveListShear_Np1,
        /// with no controller call before it.
        /// </summary>
        private void insertWaveListShear_Do1(Xceed.Words.NET.DocX document)
        {
            var layout = LayoutArgs.Layout;

            int RowCount = 4;
            int ColCount = 4;

            Xceed.Document.NET.Border border = new Xceed.Document.NET.Border(Xceed.Document.NET.BorderStyle.Tcbs_single, Xceed.Document.NET.BorderSize.two, 0f, Color.Black);
            Xceed.Document.NET.Table t = document.InsertTable(RowCount, ColCount);

            t.SetBorder(Xceed.Document.NET.TableBorderType.InsideH, border);
            t.SetBorder(Xceed.Document.NET.TableBorderType.InsideV, border);
            t.SetBorder(Xceed.Document.NET.TableBorderType.Top, border);
            t.SetBorder(Xceed.Document.NET.TableBorderType.Bottom, border);
            t.SetBorder(Xceed.Document.NET.TableBorderType.Left, border);
            t.SetBorder(Xceed.Document.NET.TableBorderType.Right, border);

            t.SetTableCellMargin(Xceed.Document.NET.TableCellMarginType.left, 2);
            t.SetTableCellMargin(Xceed.Document.NET.TableCellMarginType.right, 2);

            double height = document.PageHeight - document.MarginTop - document.MarginBottom - layout.TitleHeight * _pixelsPerPoint;
            double width = document.PageWidth - document.MarginLeft - document.MarginRight;

            // Info rows are twice the body font size in document units, as on the histogram page.
            double h_row = layout.BodySize * 2 * _pixelsPerPoint;

            for (int i = 0; i < RowCount - 1; i++)
            {
                t.Rows[i].Height = h_row;
                for (int j = 0; j < ColCount; j++)
                {
                    t.Rows[i].Cells[j].VerticalAlignment = Xceed.Document.NET.VerticalAlignment.Center;
                }
            }
            height = height - (RowCount - 1) * h_row;
            t.Rows[RowCount - 1].Height = height;
            // The picture row spans all four columns after the merge. The loop below leaves it
            // with a single paragraph.
            t.Rows[RowCount - 1].MergeCells(0, ColCount - 1);
            for (int i = 0; i < ColCount - 1; i++)
            {
                t.Rows[RowCount - 1].Cells[0].RemoveParagraphAt(1);
            }

            string font = "宋体";
            int curRow = 0;
            // Label cell: font and size are set, but no alignment.
            var paragraph = t.Rows[curRow].Cells[0].Paragraphs[0];
            paragraph.Append(Properties.Resources.String91);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);

            paragraph = t.Rows[curRow].Cells[1].Paragraphs[0];
            paragraph.Append(_controller.SwtData.Config.JobInfo.PrjName);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[2].Paragraphs[0];
            paragraph.Append(Properties.Resources.String92);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);

            paragraph = t.Rows[curRow].Cells[3].Paragraphs[0];
            paragraph.Append(_controller.SwtData.Config.JobInfo.TestTime);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;
            curRow++;

            paragraph = t.Rows[curRow].Cells[0].Paragraphs[0];
            paragraph.Append(Properties.Resources.String93);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);

            paragraph = t.Rows[curRow].Cells[1].Paragraphs[0];
            paragraph.Append(_controller.SwtData.Config.JobInfo.TestCompany);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[2].Paragraphs[0];
            paragraph.Append(Properties.Resources.String94);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);

            paragraph = t.Rows[curRow].Cells[3].Paragraphs[0];
            paragraph.Append(_controller.SwtData.Config.JobInfo.Tester);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;
            curRow++;

            // Row 2 pairs the hole number with the same fixed literal as on the histogram page.
            paragraph = t.Rows[curRow].Cells[0].Paragraphs[0];
            paragraph.Append(Properties.Resources.String95);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);

            paragraph = t.Rows[curRow].Cells[1].Paragraphs[0];
            paragraph.Append(_controller.SwtData.Config.HoleInfo.HoleNum);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            paragraph = t.Rows[curRow].Cells[2].Paragraphs[0];
            paragraph.Append(Properties.Resources.String96);
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);

            paragraph = t.Rows[curRow].Cells[3].Paragraphs[0];
            paragraph.Append("QUADANOR");
            paragraph.Font(font);
            paragraph.FontSize(layout.BodySize);
            paragraph.Alignment = Xceed.Document.NET.Alignment.center;

            // drawWaveListShear_Np1 must have finished writing the file before AddImage reads it.
            string strPhotoFileName = createEmfPath("emf");
            drawWaveListShear_Np1(strPhotoFileName);

            var photo = t.Rows[RowCount - 1].Cells[0].Paragraphs[0];

            var image = document.AddImage(strPhotoFileName);
            int width_emf = (int)width;
            int height_emf = (int)height - 2;
            // Height comes first, then width, with the picture two units shorter than its row.
            photo.AppendPicture(image.CreatePicture(height_emf, width_emf));
        }

    }
}
