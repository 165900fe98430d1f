/*
 * Draws the velocity histogram table of a wave-speed test onto the given Graphics. The table has a
 * header row of column titles, one histogram band per shown wave drawn through drawSPVHistogram,
 * optional per-point velocity cells, and one row per soil layer. Each layer row holds a serial,
 * bottom depth, soil name, a tiled soil pattern image, a description, an interval time and the
 * layer's shear or compression velocity. Vertical positions are proportional to depth, scaled by
 * the span numEnd - numStart + _controller.MinDepth taken from the report options. The rectangle
 * rect works as a cursor that moves right column by column while top moves down one layer at a
 * time, so the header and the rows must lay out their columns in the same order and widths. Layer
 * rows are drawn only after _controller.CalSoilsVelocityInAllType has been called and
 * _controller.CurDirection has been set from the shown wave options.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using netDxf;
using netDxf.Blocks;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Objects;
using netDxf.Tables;
using netDxf.Collections;
using Xceed.Words.NET;
using System.Linq;

namespace WelsaRia
{
    public partial class CSWTReport
    {
        /// <summary>
        /// For the print, bitmap and WMF types the page header is drawn first and the table starts
        /// below the margins, the title and three rows. For the Word type the table starts at the
        /// origin inside a drawn border. The method returns before drawing layer rows in three
        /// cases: when CustomOption is null, when the first in-range point is the last point, or
        /// when a layer's end depth maps to no point index.
        /// </summary>
        private void printVHistogram(ref Graphics grap, EDrawType type = EDrawType.ExportPrint)
        {
            CSWTReportLayout layout = this.LayoutArgs.Layout;
            float reportWidth = this.LayoutArgs.Layout.ReportWidth;
            // The body height leaves out the title and the footer. For example, a report height of
            // 1000 with a title of 50 and a footer of 30 leaves 920 before zooming.
            float reportHeight = this.LayoutArgs.Layout.ReportHeight - layout.TitleHeight -
                         (float)this.LayoutArgs.Footer.Size;
            float left = 0.0f;
            float top = 0.0f;
            float width = reportWidth * this._zoomRatio;
            float height = reportHeight * this._zoomRatio;
            RectangleF rect = new RectangleF();
            // The font size uses the zoom ratio cast to a whole number, as MarginTop does below.
            // Widths, row heights and the pen use the ratio unchanged.
            Font font = new Font("宋体", layout.BodySize * (int)(float)this._zoomRatio, FontStyle.Regular,
                GraphicsUnit.Pixel);
            // Line thickness is 0.1 scaled by zoom, so zoom 2 draws 0.2-wide lines.
            Pen pen = new Pen(Brushes.Black, 0.1f * this._zoomRatio);
            // Every string in the table is centred both horizontally and vertically inside its
            // cell rectangle.
            StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = StringAlignment.Center;
            switch (type)
            {
                // The print, bitmap and WMF cases do the same work. Each draws the shared header,
                // moves the table right by the left margin, and moves it down past the margin, the
                // title and three header rows. Each also shrinks the body height by those three
                // rows, so the bottom edge stays above the footer.
                case EDrawType.ExportPrint:
                    //图头
                    printGeneralHeader(ref grap);

                    left = this.LayoutArgs.MarginLeft * (float)this._zoomRatio;
                    top = this.LayoutArgs.MarginTop * (int)(float)this._zoomRatio +
                           layout.TitleHeight * (float)this._zoomRatio +
                           layout.RowHeight * 3 * (float)this._zoomRatio;
                    height -= (float)(layout.RowHeight * 3.0) * this._zoomRatio;
                    break;
                case EDrawType.ExportBmp:
                    //图头
                    printGeneralHeader(ref grap);

                    left = this.LayoutArgs.MarginLeft * (float)this._zoomRatio;
                    top = this.LayoutArgs.MarginTop * (int)(float)this._zoomRatio +
                           layout.TitleHeight * (float)this._zoomRatio +
                           layout.RowHeight * 3 * (float)this._zoomRatio;
                    height -= (float)(layout.RowHeight * 3.0) * this._zoomRatio;
                    break;
                case EDrawType.ExportWmf:
                    //图头
                    printGeneralHeader(ref grap);

                    left = this.LayoutArgs.MarginLeft * (float)this._zoomRatio;
                    top = this.LayoutArgs.MarginTop * (int)(float)this._zoomRatio +
                           layout.TitleHeight * (float)this._zoomRatio +
                           layout.RowHeight * 3 * (float)this._zoomRatio;
                    height -= (float)(layout.RowHeight * 3.0) * this._zoomRatio;
                    break;
                case EDrawType.ExportWord:
                    // For Word output, left and top stay at zero and the height is scaled by
                    // _adjust and truncated to whole pixels. A border is drawn around the whole
                    // table area instead of a page header.
                    height =
                        (int)
                        (height * this
                            ._adjust); //以此图查看时常会显示一个滚动条影响实际测量，需要根据查看器调整尺寸
                    grap.DrawRectangle(pen, left, top, width, height);
                    break;
            }

            // customRatio is the share of the total width given to the custom columns. This
            // default stays in force when no wave is shown, because the lookup tables below run
            // only for one or two waves.
            float customRatio = 0.3f;
            if (LayoutArgs.DataVHistogram.ShowPointVelocity)
            {
                customRatio = 0.3f;
            }

            // Wave codes are 1 for shear and 2 for compression, added in that order. When both are
            // shown, shear is index 0 and compression index 1. totalWaveCount always equals
            // waveList.Count.
            List<int> waveList = new List<int>();
            int totalWaveCount = 0;
            if (this.LayoutArgs.DataVHistogram.ShowSWave)
            {
                totalWaveCount++;
                waveList.Add(1);
            }

            if (this.LayoutArgs.DataVHistogram.ShowPWave)
            {
                totalWaveCount++;
                waveList.Add(2);
            }

            float customWidth;
            int columnCount = 0;
            float columnWidth;
            float waveWidth;

            List<int> customTitleList = new List<int>();
            // The serial column is always present, so columnCount is at least 1 before the options
            // are read.
            customTitleList.Add((int) ECustomTitle.ECT_Serial);
            columnCount++;

            // With no option set the user is told and no table is drawn. In export modes the page
            // header has already been drawn by this point, and in Word mode the border has.
            if (LayoutArgs.CustomOption == null)
            {
                MessageBox.Show(Properties.Resources.String97, Properties.Resources.String10, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Each enabled option adds one column of width columnWidth to the count. The
            // description column is later drawn one and a half columns wide, which the half-width
            // serial column balances.
            if (this.LayoutArgs.CustomOption.ShowBottomDepth)
            {
                customTitleList.Add((int) ECustomTitle.ECT_Depth);
                columnCount++;
            }

            if (this.LayoutArgs.CustomOption.ShowSoilName)
            {
                customTitleList.Add((int) ECustomTitle.ECT_Soilname);
                columnCount++;
            }

            if (this.LayoutArgs.CustomOption.ShowSoilDesp)
            {
                customTitleList.Add((int) ECustomTitle.ECT_Desc);
                columnCount++;
            }

            if (this.LayoutArgs.CustomOption.ShowVHistogram)
            {
                customTitleList.Add((int) ECustomTitle.ECT_Histogram);
                columnCount++;
            }

            if (this.LayoutArgs.CustomOption.ShowCTime)
            {
                customTitleList.Add((int) ECustomTitle.ECT_Ctime);
                columnCount++;
            }

            // The custom share is looked up by wave count and column count. In most cases showing
            // point velocities lowers it, leaving more room for the wave bands. For example, one
            // wave and three columns give 0.4, or 0.35 with point velocities.
            if (totalWaveCount == 1)
            {
                //计算自定义部分所占的比重
                switch (columnCount)
                {
                    case 1:
                        customRatio = 0.4f;
                        if (this.LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            customRatio = 0.35f;
                        }

                        break;
                    case 2:
                        customRatio = 0.3f;
                        if (this.LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            customRatio = 0.25f;
                        }

                        break;
                    case 3:
                        customRatio = 0.4f;
                        if (this.LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            customRatio = 0.35f;
                        }

                        break;
                    case 4:
                        customRatio = 0.35f;
                        if (this.LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            customRatio = 0.30f;
                        }

                        break;
                    case 5:
                        customRatio = 0.35f;
                        if (this.LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            customRatio = 0.30f;
                        }

                        break;
                    case 6:
                        customRatio = 0.35f;
                        if (this.LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            customRatio = 0.25f;
                        }

                        break;
                    case 7:
                        customRatio = 0.35f;
                        if (this.LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            customRatio = 0.40f;
                        }

                        break;
                }
            }
            else if (totalWaveCount == 2)
            {
                //计算自定义部分所占的比重
                switch (columnCount)
                {
                    // With both waves and only the serial column the share is 0.2 either way. From
                    // two columns up, the values match the one-wave table.
                    case 1:
                        customRatio = 0.2f;
                        if (this.LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            customRatio = 0.20f;
                        }

                        break;
                    case 2:
                        customRatio = 0.3f;
                        if (this.LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            customRatio = 0.25f;
                        }

                        break;
                    case 3:
                        customRatio = 0.4f;
                        if (this.LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            customRatio = 0.35f;
                        }

                        break;
                    case 4:
                        customRatio = 0.35f;
                        if (this.LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            customRatio = 0.30f;
                        }

                        break;
                    case 5:
                        customRatio = 0.35f;
                        if (this.LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            customRatio = 0.30f;
                        }

                        break;
                    case 6:
                        customRatio = 0.35f;
                        if (this.LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            customRatio = 0.25f;
                        }

                        break;
                    case 7:
                        customRatio = 0.35f;
                        if (this.LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            customRatio = 0.40f;
                        }

                        break;
                }
            }

            // isOnlyOneWave is true when exactly one wave is shown. When neither wave is shown it
            // stays false, so the remaining width is still halved.
            bool isOnlyOneWave = false;
            if ((this.LayoutArgs.DataVHistogram.ShowSWave && !this.LayoutArgs.DataVHistogram.ShowPWave) ||
                (!this.LayoutArgs.DataVHistogram.ShowSWave && this.LayoutArgs.DataVHistogram.ShowPWave))
            {
                isOnlyOneWave = true;
            }
            else if (this.LayoutArgs.DataVHistogram.ShowSWave && this.LayoutArgs.DataVHistogram.ShowPWave)
            {
                isOnlyOneWave = false;
            }

            // Worked example: a width of 700, a ratio of 0.3 and three columns give customWidth
            // 210 and columnWidth 70. The wave area is then 490 for one wave, or 245 per wave for
            // two.
            customWidth = width * customRatio;
            columnWidth = customWidth / columnCount;
            if (isOnlyOneWave)
            {
                waveWidth = width - customWidth;
            }
            else
            {
                //如果2个波形都显示
                waveWidth = (width - customWidth) / 2f;
            }

            // The header row is four body rows tall. Its height is passed to drawSPVHistogram
            // together with the full table height.
            float headerHeight = 4f * layout.RowHeight * this._zoomRatio;
            CSWTData swtData = this._controller.SwtData;
            rect.X = left;
            rect.Y = top;
            rect.Height = headerHeight;
            rect.Width = columnWidth;
            grap.DrawLine(pen, left, top + headerHeight, left + width, top + headerHeight);
            // The serial column uses only half of columnWidth. When a description column one and a
            // half wide is present, the drawn custom columns total exactly columnCount *
            // columnWidth. Without it they end half a column short, which pMarginLeft accounts
            // for.
            rect.Width = columnWidth / 2f;
            grap.DrawString(Properties.Resources.String80, font, Brushes.Black, rect, stringFormat);
            rect.X += rect.Width;
            rect.Width = columnWidth;
            // Each column title is followed by a divider that runs the full table height, so the
            // rows only draw horizontal lines.
            grap.DrawLine(pen, rect.X, top, rect.X, top + height);
            // Titles are drawn in the order depth, soil name, soil image, description, time, and
            // the layer loop fills its cells in this same order.
            if (this.LayoutArgs.CustomOption.ShowBottomDepth)
            {
                grap.DrawString(Properties.Resources.String98, font, Brushes.Black, rect, stringFormat);
                rect.X += rect.Width;
                grap.DrawLine(pen, rect.X, top, rect.X, top + height);
            }

            if (this.LayoutArgs.CustomOption.ShowSoilName)
            {
                grap.DrawString(Properties.Resources.String81, font, Brushes.Black, rect, stringFormat);
                rect.X += rect.Width;
                grap.DrawLine(pen, rect.X, top, rect.X, top + height);
            }

            if (this.LayoutArgs.CustomOption.ShowVHistogram)
            {
                grap.DrawString(Properties.Resources.String99, font, Brushes.Black, rect, stringFormat);
                rect.X += rect.Width;
                grap.DrawLine(pen, rect.X, top, rect.X, top + height);
            }

            bool isDesc = false;

            if (this.LayoutArgs.CustomOption.ShowSoilDesp)
            {
                // The description column is one and a half columns wide. isDesc records its
                // presence for the wave band offsets below.
                rect.Width = columnWidth * 3f / 2f;
                grap.DrawString(Properties.Resources.String100, font, Brushes.Black, rect, stringFormat);
                rect.X += rect.Width;
                grap.DrawLine(pen, rect.X, top, rect.X, top + height);
                isDesc = true;
            }

            if (this.LayoutArgs.CustomOption.ShowCTime)
            {
                rect.Width = columnWidth;
                grap.DrawString(Properties.Resources.String101, font, Brushes.Black, rect, stringFormat);
                rect.X += rect.Width;
                grap.DrawLine(pen, rect.X, top, rect.X, top + height);
            }

            // The label area at the left of each wave band is columnWidth times waveColumnScale
            // wide. With point velocities it is split into a layer-velocity half and a
            // point-velocity half, so rect.Width becomes half of it. Example: columnWidth 70 and
            // four columns give a scale of 1.45, an area of 101.5 and halves of 50.75.
            float waveColumnScale = 1;
            rect.Width = columnWidth * waveColumnScale;
            bool pointVelocity = false;
            if (LayoutArgs.DataVHistogram.ShowPointVelocity)
            {
                switch (columnCount)
                {
                    case 1:
                    case 2:
                        waveColumnScale = 1;
                        rect.Width = columnWidth * waveColumnScale / 2;
                        // pointVelocity is set only for one or two custom columns. It enables the
                        // right margin and gap below even when a description column is present.
                        pointVelocity = true;
                        break;
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        waveColumnScale = 1.45f;
                        rect.Width = columnWidth * waveColumnScale / 2;
                        break;
                }
            }

            // pMarginLeft shifts the histogram bands sideways, pMarginRight widens them, and gap
            // spaces successive wave bands apart.
            float pMarginLeft = 0;
            float pMarginRight = 0;
            float gap = 0;
            if (!isDesc)
            {
                // Without a description the custom columns end half a column early, so the
                // histogram bands move left by the same half column to meet them.
                pMarginLeft = -columnWidth * 1 / 2;
            }

            // This quarter-column gap is added after each wave column, so compression drawn
            // after shear starts one gap further right.
            if (pointVelocity || !isDesc)
            {
                // With columnWidth 70, the right margin and the gap are each 17.5.
                pMarginRight = columnWidth / 2 / 2;
                gap = pMarginRight;
            }

            // rect.X starts at the right edge of the drawn custom columns. Each pass writes the
            // wave label and, with point velocities, the point label and the divider between the
            // two halves. It then draws a divider after the label area, moves one band plus gap to
            // the right, and closes the band with a line.
            for (int waveIndex = 0; waveIndex < totalWaveCount; waveIndex++)
            {
                if (waveList[waveIndex] == 1)
                {
                    grap.DrawString("Vsi(m/s)", font, Brushes.Black, rect, stringFormat);
                }
                else if (waveList[waveIndex] == 2)
                {
                    grap.DrawString("Vpi(m/s)", font, Brushes.Black, rect, stringFormat);
                }

                if (LayoutArgs.DataVHistogram.ShowPointVelocity)
                {
                    // This divider sits at half of the label area and separates the layer velocity
                    // from the point velocity.
                    grap.DrawLine(pen, rect.X + columnWidth * waveColumnScale / 2, top, rect.X + columnWidth * waveColumnScale / 2,
                        top + height);
                    if (waveList[waveIndex] == 1)
                    {
                        RectangleF pointRect = new RectangleF(rect.X + columnWidth * waveColumnScale / 2,
                            rect.Y, rect.Width, rect.Height);
                        grap.DrawString("Vs(m/s)", font, Brushes.Black, pointRect, stringFormat);
                    }
                    else if (waveList[waveIndex] == 2)
                    {
                        RectangleF pointRect = new RectangleF(rect.X + columnWidth * waveColumnScale / 2,
                            rect.Y, rect.Width, rect.Height);
                        grap.DrawString("Vp(m/s)", font, Brushes.Black, pointRect, stringFormat);
                    }
                }

                grap.DrawLine(pen, rect.X + columnWidth * waveColumnScale, top, rect.X + columnWidth * waveColumnScale, top + height);
                // Example: with rect.X at 210, waveWidth 245 and gap 17.5, the next band starts at
                // 472.5.
                rect.X += waveWidth + gap;
                grap.DrawLine(pen, rect.X, top, rect.X, top + height);
            }

            // Each histogram starts after the custom columns and the band's label area, shifted by
            // pMarginLeft. Its width is the band width less the label area, plus pMarginRight.
            for (int waveIndex = 0; waveIndex < totalWaveCount; waveIndex++)
            {
                if (waveList[waveIndex] == 1)
                {
                    // Shear is always first in waveList, so waveIndex is zero here. Example: left
                    // 0, three columns of 70, scale 1, two waves of 245 and no description give x
                    // = 210 + 70 - 35 = 245 and a width of 245 - 70 + 17.5 = 192.5.
                    this.drawSPVHistogram(ref grap, left + columnCount * columnWidth + waveIndex * waveWidth + columnWidth * waveColumnScale + pMarginLeft, top, waveWidth - columnWidth * waveColumnScale + pMarginRight, height, headerHeight, EWaveType.Shear);
                }

                if (waveList[waveIndex] == 2)
                {
                    // Compression drawn after shear is placed one band plus gap to the right,
                    // which matches the header loop.
                    this.drawSPVHistogram(ref grap, left + columnCount * columnWidth + waveIndex * (waveWidth + gap) + columnWidth * waveColumnScale + pMarginLeft, top, waveWidth - columnWidth * waveColumnScale + pMarginRight, height, headerHeight, EWaveType.Compress);
                }
            }

            //图头大小没有发生变化，因此波速测试数据绘制部分高度相应减少
            height -= headerHeight;

            //x轴深度坐标刻度
            float numStart = this.LayoutArgs.Option.WaveListStartDepth;
            // Every depth-to-pixel conversion below divides by numEnd - numStart +
            // _controller.MinDepth. For example, start 0, end 20 and MinDepth 1 give 21, so on a
            // 420-pixel body each unit of depth is 20 pixels.
            float numEnd = this.LayoutArgs.Option.HistogramEndDepth;

            // The body starts below the header row, and the cursor returns to the left edge.
            top += headerHeight;
            rect.X = left;
            rect.Y = top;
            float layerHeight;

            //波速直方图坐标轴
            if (this.LayoutArgs.DataVHistogram.ShowPointVelocity)
            {
                // This block draws, for each shown wave, one cell per measured point whose depth
                // lies in the range, placed in the second half of the label area.
                float boundaryY;
                float cellX;
                numEnd = this.LayoutArgs.Option.HistogramEndDepth;
                float cellHeight = 0;
                bool skipRowLines = false;

                //计算当前波速程序绘图范围
                float gapRemainder = 1.0f - (int)(1.0f / swtData.Config.PointGap) * swtData.Config.PointGap;
                int totalCountInRange = 0;
                int pStart = 0;
                // pStart counts the points shallower than numStart. It equals the index of the
                // first in-range point only while Points are ordered by depth. Points deeper than
                // numEnd are not counted.
                for (int i = 0; i < swtData.Points.Count; i++)
                {
                    if (swtData.Points[i].Depth < numStart)
                    {
                        pStart++;
                    }
                    else if (swtData.Points[i].Depth >= numStart
                             && swtData.Points[i].Depth <= numEnd)
                    {
                        totalCountInRange++;
                    }
                }

                // For PointGap 1 a cell is one even interval tall, and below 1 it is the gap's
                // fraction of that interval. Above 1 the height stays zero. This height only sets
                // the starting rectangle, which is resized before any text is drawn.
                float intervalHeight = height / totalCountInRange;
                if (swtData.Config.PointGap == 1)
                {
                    cellHeight = intervalHeight;
                }
                else if (swtData.Config.PointGap < 1.0f)
                {
                    cellHeight = swtData.Config.PointGap * intervalHeight;
                    if (gapRemainder != 0)
                    {
                        skipRowLines = true;
                    }
                }

                // oddEndDepth is true when numEnd is not an even whole number, for example 15 or
                // 20.5 but not 20. In that case the first row boundary is pushed down by the first
                // point's share of the depth span, and the first cell is that share tall.
                bool oddEndDepth = numEnd % 2 == 0 ? false : true;

                if (this.LayoutArgs.DataVHistogram.ShowSWave)
                {
                    // cellX is the start of the point-velocity half. It is the end of the custom
                    // columns, plus the layer-velocity half still held in rect.Width from the
                    // header, plus pMarginLeft.
                    cellX = left + columnCount * columnWidth + rect.Width + pMarginLeft;
                    boundaryY = top;
                    RectangleF pointRect = new RectangleF(cellX, boundaryY, (float) (columnWidth * waveColumnScale / 2.0), cellHeight);
                    float topY = boundaryY;
                    if (oddEndDepth)
                    {
                        boundaryY += height * swtData.Points[pStart].Depth /
                                      (numEnd - numStart + _controller.MinDepth);
                    }

                    // yArray collects the lower boundary of each in-range point row, one entry per
                    // counted point.
                    float[] yArray = new float[totalCountInRange];
                    //从此处开始计算，上面存在一個值要计算y轴的面积
                    float yOffset = 0;
                    // Each pass draws the current boundary line unless skipRowLines is set. It
                    // then advances by the depth step from the previous point in the list, scaled
                    // by the span; the very first point in the list uses its own depth as the
                    // step. Example: points at 1, 2 and 3 with span 21 and a 420-pixel body give
                    // steps of 20 pixels. The loop stops at the end of the list or when yArray is
                    // full.
                    for (int j = pStart; j <= pStart + totalCountInRange; j++)
                    {
                        if (j == swtData.Points.Count)
                        {
                            break;
                        }

                        if (!skipRowLines)
                            grap.DrawLine(pen, cellX, boundaryY, cellX + columnWidth * waveColumnScale / 2, boundaryY);
                        if (j == 0)
                        {
                            yOffset += (height * (float) (swtData.Points[j].Depth / (numEnd - numStart + _controller.MinDepth)));
                            boundaryY = topY + yOffset;
                        }
                        else if ((j + 1) == swtData.Points.Count)
                        {
                            yOffset += (height * (float) ((swtData.Points[j].Depth - swtData.Points[j - 1].Depth) /
                                  (numEnd - numStart + _controller.MinDepth)));
                            boundaryY = topY + yOffset;
                        }
                        else if (j < swtData.Points.Count)
                        {
                            yOffset += (height * (float) ((swtData.Points[j].Depth - swtData.Points[j - 1].Depth) /
                                  (numEnd - numStart + _controller.MinDepth)));
                            boundaryY = topY + yOffset;
                        }

                        if (j - pStart == yArray.Length)
                        {
                            break;
                        }

                        yArray.SetValue(boundaryY, j - pStart);
                    }

                    // When the first in-range point is the last point, the whole method ends here,
                    // so no layer rows are drawn.
                    if (pStart + 1 == swtData.Points.Count)
                    {
                        return;
                    }

                    // The first cell starts at the top of the body. Its height is either the first
                    // point's depth share or the gap between the first two points.
                    pointRect.Y = topY;
                    if (oddEndDepth)
                    {
                        pointRect.Height = height * swtData.Points[pStart].Depth / (numEnd - numStart + _controller.MinDepth);
                    }
                    else
                    {
                        pointRect.Height = height * (float) ((swtData.Points[pStart + 1].Depth - swtData.Points[pStart].Depth) /
                                        (numEnd - numStart + _controller.MinDepth));
                    }

                    // The text for row y goes into the rectangle placed at the previous boundary.
                    // The rectangle then moves to boundary y and takes the height of the next row,
                    // and the last row keeps the height of the row before it.
                    for (int y = 0; y < yArray.Length; y++)
                    {
                        grap.DrawString(swtData.Points[y + pStart].SwSpeed.ToString("F2"), font, Brushes.Black, pointRect,
                            stringFormat);
                        pointRect.Y = yArray[y];
                        if (y + 1 < yArray.Length)
                        {
                            pointRect.Height = yArray[y + 1] - yArray[y];
                        }
                    }
                }

                // The compression cells repeat the shear steps using PwSpeed, shifted right by the
                // offset below.
                if (this.LayoutArgs.DataVHistogram.ShowPWave)
                {
                    cellX = left + columnCount * columnWidth + rect.Width + pMarginLeft;
                    boundaryY = top;
                    // When both waves are shown, compression sits one wave column and its gap to
                    // the right of shear.
                    float waveOffset = (totalWaveCount - 1) * (waveWidth + gap);
                    // Example: two waves with waveWidth 245 and gap 17.5 give an offset of 262.5,
                    // and a single wave gives 0.
                    RectangleF pointRect = new RectangleF(cellX + waveOffset, boundaryY, (float) (columnWidth * waveColumnScale / 2.0),
                        cellHeight);
                    float topY = boundaryY;
                    if (oddEndDepth)
                    {
                        boundaryY += height * swtData.Points[pStart].Depth /
                                      (numEnd - numStart + _controller.MinDepth);
                    }

                    float[] yArray = new float[totalCountInRange];
                    //从此处开始计算，上面存在一個值要计算y轴的面积
                    float yOffset = 0;
                    for (int j = pStart; j <= pStart + totalCountInRange; j++)
                    {
                        if (j == swtData.Points.Count)
                        {
                            break;
                        }

                        if (!skipRowLines)
                            grap.DrawLine(pen, cellX + waveOffset, boundaryY, cellX + waveOffset + columnWidth * waveColumnScale / 2, boundaryY);
                        if (j == 0)
                        {
                            yOffset += (height * (float) (swtData.Points[j].Depth / (numEnd - numStart + _controller.MinDepth)));
                            boundaryY = topY + yOffset;
                        }
                        else if ((j + 1) == swtData.Points.Count)
                        {
                            yOffset += (height * (float) ((swtData.Points[j].Depth - swtData.Points[j - 1].Depth) /
                                  (numEnd - numStart + _controller.MinDepth)));
                            boundaryY = topY + yOffset;
                        }
                        else if (j < swtData.Points.Count)
                        {
                            yOffset += (height * (float) ((swtData.Points[j].Depth - swtData.Points[j - 1].Depth) /
                                  (numEnd - numStart + _controller.MinDepth)));
                            boundaryY = topY + yOffset;
                        }

                        if (j - pStart == yArray.Length)
                        {
                            break;
                        }

                        yArray.SetValue(boundaryY, j - pStart);
                    }

                    if (pStart + 1 == swtData.Points.Count)
                    {
                        // This is the same early exit as for shear and also skips all layer rows.
                        return;
                    }

                    pointRect.Y = topY;
                    if (oddEndDepth)
                    {
                        pointRect.Height = height * swtData.Points[pStart].Depth / (numEnd - numStart + _controller.MinDepth);
                    }
                    else
                    {
                        pointRect.Height = height * (float) ((swtData.Points[pStart + 1].Depth - swtData.Points[pStart].Depth) /
                                        (numEnd - numStart + _controller.MinDepth));
                    }

                    for (int y = 0; y < yArray.Length; y++)
                    {
                        grap.DrawString(swtData.Points[y + pStart].PwSpeed.ToString("F2"), font, Brushes.Black, pointRect,
                            stringFormat);
                        pointRect.Y = yArray[y];
                        if (y + 1 < yArray.Length)
                        {
                            pointRect.Height = yArray[y + 1] - yArray[y];
                        }
                    }
                }
            }

            // The layer velocities and times written in the rows below are read only after this
            // controller call.
            _controller.CalSoilsVelocityInAllType();


            // skippedSoilCount counts the layers with a negative end depth, and listSoilCount
            // counts the rows the row loop walks through.
            int skippedSoilCount = 0;
            int listSoilCount = 0;
            // Only the layers to list are counted. The first layer reaching below numEnd is
            // included and ends the count. Layers with a negative end depth are counted too, as
            // the loop below skips them by index, and in skippedSoilCount so that the shown serials
            // skip them.
            for (int soilIndex = 0; soilIndex < _controller.SoilCount; soilIndex++)
            {
                // Example: layers ending at 5, 12 and 25 with numEnd 20 give a listSoilCount of 3,
                // and the third row is clipped to 20.
                if (numEnd < swtData.Soils.Data[soilIndex].Param.EndDepth)
                {
                    listSoilCount++;
                    break;
                }

                if (swtData.Soils.Data[soilIndex].Param.EndDepth < 0)
                {
                    skippedSoilCount++;
                    listSoilCount++;
                }
                else if (swtData.Soils.Data[soilIndex].Param.StartDepth <= numEnd)
                {
                    if (swtData.Soils.Data[soilIndex].Param.StartDepth >= 0 || swtData.Soils.Data[soilIndex].Param.EndDepth <= numEnd)
                    {
                        listSoilCount++;
                    }
                }
            }


            // CurDirection becomes 0 when ShowSWaveX is set, 1 when ShowSWaveY is set, and 2 when
            // ShowPWave is set, with the first match winning. It keeps its previous value when
            // none of these is set.
            if (this.LayoutArgs.DataWaveList.ShowSWaveX)
            {
                _controller.CurDirection = 0;
            }
            else if (this.LayoutArgs.DataWaveList.ShowSWaveY)
            {
                _controller.CurDirection = 1;
            }
            else if (this.LayoutArgs.DataVHistogram.ShowPWave)
            {
                _controller.CurDirection = 2;
            }

            // countCtime holds the sum of the interval times already printed, so each row shows
            // only its own layer's time.
            float countCtime = 0;
            for (int soilIndex = 0; soilIndex < listSoilCount; soilIndex++)
            {
                CSoilLayer soil = swtData.Soils.Data[soilIndex];

                // Rows up to skippedSoilCount are measured from the start of the range, and
                // negative-end layers get no row. A layer reaching past numEnd fills the whole
                // body. Otherwise the layer spans up to its end depth: end 5 with start 0,
                // MinDepth 1, span 21 and a 420-pixel body gives 6/21*420 = 120 pixels.
                if (soilIndex <= skippedSoilCount)
                {
                    if (swtData.Soils.Data[soilIndex].Param.EndDepth < 0)
                    {
                        continue;
                    }

                    if (numEnd < swtData.Soils.Data[soilIndex].Param.EndDepth)
                    {
                        layerHeight = height;
                    }
                    else
                    {
                        layerHeight = (swtData.Soils.Data[soilIndex].Param.EndDepth - numStart + _controller.MinDepth) /
                               (numEnd - numStart + _controller.MinDepth) *
                               height;
                    }
                }
                else if (swtData.Soils.Data[soilIndex].Param.EndDepth < numEnd)
                {
                    // Middle layers take the distance from the previous layer's end to their own
                    // end. For example, a layer from 5 to 12 gives 7/21*420 = 140 pixels.
                    layerHeight = (swtData.Soils.Data[soilIndex].Param.EndDepth - swtData.Soils.Data[soilIndex - 1].Param.EndDepth) /
                           (numEnd - numStart + _controller.MinDepth) *
                           height;
                }
                else if (swtData.Soils.Data[soilIndex].Param.EndDepth > numEnd)
                {
                    // The layer that reaches past numEnd is cut at numEnd and measured from its
                    // own start depth.
                    layerHeight = (numEnd - swtData.Soils.Data[soilIndex].Param.StartDepth) /
                           (numEnd - numStart + _controller.MinDepth) *
                           height;
                }
                else
                {
                    // A layer ending exactly at numEnd spans from the previous layer's end to
                    // numEnd.
                    layerHeight = (numEnd - swtData.Soils.Data[soilIndex - 1].Param.EndDepth) /
                           (numEnd - numStart + _controller.MinDepth) *
                           height;
                }

                // rect marks this row, and top moves to its bottom edge, where the divider lines
                // below are drawn.
                rect.Height = layerHeight;
                rect.X = left;
                rect.Y = top;
                top += layerHeight;
                rect.Width = columnWidth / 2f;
                //自定义栏部分
                string drawString = soil.Param.customSerial;
                // Without a custom serial, rows are numbered from 1 after the skipped layers. With
                // two skipped layers, index 2 shows 1.
                if (drawString.Equals(""))
                {
                    int ser = soilIndex - skippedSoilCount + 1;
                    drawString = ser.ToString();
                }

                grap.DrawString(drawString, font, Brushes.Black, rect, stringFormat);
                rect.X += rect.Width;
                rect.Width = columnWidth;

                if (this.LayoutArgs.CustomOption.ShowBottomDepth)
                {
                    drawString = swtData.Soils.Data[soilIndex].Param.EndDepth.ToString("F2");
                    // The depth shown is clipped to numEnd for the layer that crosses the end of
                    // the range.
                    if (numEnd < swtData.Soils.Data[soilIndex].Param.EndDepth)
                    {
                        drawString = numEnd.ToString("F2");
                    }

                    grap.DrawString(drawString, font, Brushes.Black, rect, stringFormat);
                    rect.X += rect.Width;
                }

                if (this.LayoutArgs.CustomOption.ShowSoilName)
                {
                    grap.DrawString(soil.SketchFilename, font, Brushes.Black, rect, stringFormat);
                    rect.X += rect.Width;
                }


                if (this.LayoutArgs.CustomOption.ShowVHistogram)
                {
                    if (!String.IsNullOrEmpty(soil.SketchFilename))
                    {
                        // The soil image is repeated in whole tiles, about forty pixels per zoom
                        // step tall and at least one. Each tile is stretched so the tiles fill the
                        // cell less a one-pixel border, so a 130-pixel cell at zoom 1 gives three
                        // tiles of about 42.7 pixels.
                        int tileCount = (int)(rect.Height - 2f) / (40 * this._zoomRatio);

                        if(tileCount==0)
                            tileCount++;

                        // The pattern is read from a soilgraph folder under the application base
                        // directory, named by SketchFilename plus a .bmp extension. It is disposed
                        // once its tiles are drawn.
                        string pathFilename = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "soilgraph", soil.SketchFilename + ".bmp");  //libgdiplus 打开文件时不转换 "\\"
                        Bitmap image = new Bitmap(pathFilename);
                        float tileHeight = (rect.Height - 2f) / tileCount;
                        for (int tileIndex = 0; tileIndex < tileCount; tileIndex++)
                        {
                            grap.DrawImage(image, rect.X + 1f, rect.Y + 1f + tileIndex * tileHeight, rect.Width - 2f, tileHeight);
                        }

                        image.Dispose();
                    }

                    rect.X += rect.Width;
                }


                if (this.LayoutArgs.CustomOption.ShowSoilDesp)
                {
                    rect.Width = columnWidth * 3f / 2f;
                    grap.DrawString(soil.Desc, font, Brushes.Black, rect, stringFormat);
                    rect.X += rect.Width;
                }

                float layerEndDepth = swtData.Soils.Data[soilIndex].Param.EndDepth;
                if (this.LayoutArgs.CustomOption.ShowCTime)
                {
                    rect.Width = columnWidth;
                    // For the layer ending at the last measured depth, the time is the last
                    // point's adjusted time less what earlier rows already showed.
                    if (layerEndDepth == swtData.Points[Enumerable.Count(swtData.Points) - 1].Depth)
                    {
                        if (this.LayoutArgs.DataVHistogram.ShowSWave)
                        {
                            drawString = (swtData.Points[Enumerable.Count(swtData.Points) - 1].SwAdjTime - countCtime)
                                .ToString("F2");
                        }
                        else if (this.LayoutArgs.DataVHistogram.ShowPWave)
                        {
                            drawString = (swtData.Points[Enumerable.Count(swtData.Points) - 1].PwAdjTime - countCtime)
                                .ToString("F2");
                        }
                    }
                    else
                    {
                        decimal endDepthValue = Convert.ToDecimal(layerEndDepth);
                        // Other layers look up a point index for their end depth. A result of -1
                        // ends the whole method, and an index equal to Count is moved back to the
                        // last point.
                        int pointIndex = _controller.SwtData.CalDepthPointIndex(endDepthValue);
                        if (pointIndex == -1)
                        {
                            return;
                        }
                        if (pointIndex == swtData.Points.Count)
                        {
                            pointIndex--;
                        }
                        if (this.LayoutArgs.DataVHistogram.ShowSWave)
                        {
                            // The time is extrapolated from that point at its speed and multiplied
                            // by 1000. For example, AdjTime 10, layer end 5, point depth 4 and
                            // speed 200 give 15; with 8 already shown, the row prints 7 and
                            // countCtime becomes 15.
                            float sTime = swtData.Points[pointIndex].SwAdjTime +
                                          (layerEndDepth - swtData.Points[pointIndex].Depth) / swtData.Points[pointIndex].SwSpeed * 1000f;
                            sTime -= countCtime;
                            drawString = sTime.ToString("F2");
                            countCtime += sTime;
                        }
                        else if (this.LayoutArgs.DataVHistogram.ShowPWave)
                        {
                            // Compression time uses PwAdjTime and PwSpeed in the same way and is
                            // reached only when shear is not shown.
                            float pTime = swtData.Points[pointIndex].PwAdjTime +
                                          (layerEndDepth - swtData.Points[pointIndex].Depth) / swtData.Points[pointIndex].PwSpeed * 1000f;
                            pTime -= countCtime;
                            drawString = pTime.ToString("F2");
                            countCtime += pTime;
                        }
                    }

                    // Rows ending at or above WaveListStartDepth - 1 get no time text, but the
                    // column cursor still advances. With a start of 3, a layer ending at 2 shows
                    // nothing.
                    if (layerEndDepth > this.LayoutArgs.Option.WaveListStartDepth - 1.0f)
                    {
                        grap.DrawString(drawString, font, Brushes.Black, rect, stringFormat);
                    }

                    rect.X += rect.Width;
                }

                // The horizontal divider under the custom columns is left out after the last layer
                // of the soil list and for rows hidden by the start-depth rule.
                if (soilIndex < this._controller.SoilCount - 1 &&
                    layerEndDepth > this.LayoutArgs.Option.WaveListStartDepth - 1.0f)
                {
                    grap.DrawLine(pen, left, top, left + columnCount * columnWidth, top);
                }

                //自测部分
                rect.Width = columnWidth * waveColumnScale;
                // With point velocities, the layer velocity takes only the first half of each
                // label area.
                if (LayoutArgs.DataVHistogram.ShowPointVelocity)
                {
                    rect.Width = columnWidth * waveColumnScale / 2;
                }

                // rect.X continues from the end of the custom columns, where the header's wave
                // labels began. Each pass writes the layer's speed for one wave and moves one band
                // plus gap to the right.
                for (int waveIndex = 0; waveIndex < totalWaveCount; waveIndex++)
                {
                    if (waveList[waveIndex] == 1)
                    {
                        drawString = soil.Param.SwSpeed.ToString("F2");
                    }

                    if (waveList[waveIndex] == 2)
                    {
                        drawString = soil.Param.PwSpeed.ToString("F2");
                    }


                    if (layerEndDepth > this.LayoutArgs.Option.WaveListStartDepth - 1.0f)
                    {
                        grap.DrawString(drawString, font, Brushes.Black, rect, stringFormat);
                    }

                    // In point-velocity mode the row's bottom line covers only the layer-velocity
                    // half, since the point cells draw their own row lines.
                    if (LayoutArgs.DataVHistogram.ShowPointVelocity)
                    {
                        if (layerEndDepth > this.LayoutArgs.Option.WaveListStartDepth - 1.0f)
                        {
                            if (waveList[waveIndex] == 1)
                            {
                                grap.DrawLine(pen, rect.X, top,
                                    rect.X + columnWidth * waveColumnScale / 2, top);
                            }

                            if (waveList[waveIndex] == 2)
                            {
                                grap.DrawLine(pen, rect.X, top,
                                    rect.X + columnWidth * waveColumnScale / 2, top);
                            }

                            rect.X += waveWidth + gap;
                        }
                    }
                    else
                    {
                        if (soilIndex < _controller.SoilCount)
                        {
                            if (layerEndDepth > this.LayoutArgs.Option.WaveListStartDepth - 1.0f)
                            {
                                // Without point velocities, the row's bottom line spans the whole
                                // label area of the band.
                                grap.DrawLine(pen, rect.X, top, rect.X + columnWidth * waveColumnScale, top);
                            }

                            rect.X += waveWidth + gap;
                        }
                    }
                }
            }

            // Only the font, pen and string format created at the start are released here; grap is
            // not disposed.
            font.Dispose();
            pen.Dispose();
            stringFormat.Dispose();
        }
    }
}
