/*
 * Draws one report page that pairs a table of soil layer columns with shear and compression wave
 * velocity charts, on the Graphics passed in by reference. printVHistogram2 first fixes the body
 * origin and size for the output kind, then splits the width between the selected info columns and
 * one region per shown wave. It draws a header band with full-height dividers and hands each wave
 * region to drawSPVHistogram2. With point velocities on, it prints each measuring point's velocity
 * in a narrow column beside each layer velocity. It then walks the soil layers down to
 * HistogramEndDepth, drawing one row per layer whose height is proportional to its depth span,
 * with the header, point value and row steps reusing the running rect and startY left by the step
 * before.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace WelsaRia
{
    public partial class CSWTReport
    {
        //绘制波速图
        private void printVHistogram2(ref Graphics grap, EDrawType type = EDrawType.ExportPrint)
        {
            // Body height leaves out the title and footer and is then scaled by _zoomRatio. The
            // print, bitmap and metafile outputs also take away three header rows below, while
            // Word output scales it by _adjust instead.
            CSWTReportLayout reportLayout = LayoutArgs.Layout;
            float reportWidth = LayoutArgs.Layout.ReportWidth;
            float reportHeight = LayoutArgs.Layout.ReportHeight - reportLayout.TitleHeight - LayoutArgs.Footer.Size;
            //波速图横坐标起点，根据地层信息列的不同组合而变化
            float startX = 0.0f;
            //纵坐标起点    
            float startY = 0.0f;
            //报告正文体宽度
            reportWidth = reportWidth * _zoomRatio;
            //报告正文体高度
            reportHeight = reportHeight * _zoomRatio;
            string str;
            RectangleF rect = new RectangleF();
            //绘图资源设置
            Font font = new Font("宋体", reportLayout.BodySize * _zoomRatio,
                FontStyle.Regular, GraphicsUnit.Pixel);
            Pen pen = new Pen(Color.Black, 0.1F * _zoomRatio);
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Center;
            // The print, bitmap and metafile outputs share one layout: the general header is drawn
            // first, and the body starts below the top margin, the title and three header rows.
            // Word output keeps the origin at 0,0, truncates the scaled height to whole pixels and
            // frames the body with a rectangle instead of drawing a header.
            switch (type)
            {
                case EDrawType.ExportPrint:
                    printGeneralHeader(ref grap);
                    startX = LayoutArgs.MarginLeft * _zoomRatio;
                    startY = LayoutArgs.MarginTop * _zoomRatio + reportLayout.TitleHeight * _zoomRatio + reportLayout.RowHeight * 3 * _zoomRatio;
                    reportHeight = reportHeight - reportLayout.RowHeight * 3 * _zoomRatio;
                    break;
                case EDrawType.ExportBmp:
                    printGeneralHeader(ref grap);
                    startX = LayoutArgs.MarginLeft * _zoomRatio;
                    startY = LayoutArgs.MarginTop * _zoomRatio + reportLayout.TitleHeight * _zoomRatio + reportLayout.RowHeight * 3 * _zoomRatio;
                    reportHeight = reportHeight - reportLayout.RowHeight * 3 * _zoomRatio;
                    break;
                case EDrawType.ExportWmf:
                    printGeneralHeader(ref grap);
                    startX = LayoutArgs.MarginLeft * _zoomRatio;
                    startY = LayoutArgs.MarginTop * _zoomRatio + reportLayout.TitleHeight * _zoomRatio + reportLayout.RowHeight * 3 * _zoomRatio;
                    reportHeight = reportHeight - reportLayout.RowHeight * 3 * _zoomRatio;
                    break;
                case EDrawType.ExportWord:
                    reportHeight = (int)(reportHeight * _adjust);
                    grap.DrawRectangle(pen, startX, startY, reportWidth, reportHeight);
                    break;
            }
            // This first factor is chosen again once the set of shown columns is known.
            float widthFactor = 0.5f;

            // Showing point velocities lowers the info share from half the width to 45 percent,
            // which leaves more width for the wave regions.
            if (LayoutArgs.DataVHistogram.ShowPointVelocity)
            {
                widthFactor = 0.45f;
            }

            // typeWaveList holds 1 for shear and 2 for compression, with shear always first when
            // both are shown. The header, chart and row loops all walk it in that order, and
            // typeWaveCount always equals its length.
            List<int> typeWaveList = new List<int>();
            int typeWaveCount = 0;

            if (LayoutArgs.DataVHistogram.ShowSWave)
            {
                typeWaveCount += 1;
                typeWaveList.Add(1);
            }

            if (LayoutArgs.DataVHistogram.ShowPWave)
            {
                typeWaveCount += 1;
                typeWaveList.Add(2);
            }

            //地层信息列宽度
            float histogramWidth;
            //地层信息列数量
            int soilInfoTypeCount = 0;

            //波速图区域横坐标增量
            float histogramIncrease;
            //波速图区域最终宽度（波速图区域左边页宽 - 波速图区域）
            float histogramLeftWidth;
            
            // The serial column is always added, so soilInfoCount is at least 1 and the column
            // unit below never divides by zero. Only the count of this list is used; the columns
            // themselves are drawn in a fixed order of their own further down.
            List<int> showSoilInfoTypeList = new List<int>();
            showSoilInfoTypeList.Add((int)ECustomTitle.ECT_Serial); //孔深信息列

            soilInfoTypeCount++;

            if (LayoutArgs.CustomOption.ShowBottomDepth)
            {
                showSoilInfoTypeList.Add((int)ECustomTitle.ECT_Depth);//地层底界面埋深列
                soilInfoTypeCount++;
            }

            if (LayoutArgs.CustomOption.ShowSoilName)
            {
                showSoilInfoTypeList.Add((int)ECustomTitle.ECT_Soilname);//地层信息列
                soilInfoTypeCount++;
            }

            if (LayoutArgs.CustomOption.ShowSoilDesp)
            {
                showSoilInfoTypeList.Add((int)ECustomTitle.ECT_Desc);//文字描述
                soilInfoTypeCount++;
            }

            if (LayoutArgs.CustomOption.ShowVHistogram)
            {
                showSoilInfoTypeList.Add((int)ECustomTitle.ECT_Histogram);//符号柱状图
                soilInfoTypeCount++;
            }

            if (LayoutArgs.CustomOption.ShowCTime)
            {
                showSoilInfoTypeList.Add((int)ECustomTitle.ECT_Ctime);//累计时间列
                soilInfoTypeCount++;
            }
            int soilInfoCount = showSoilInfoTypeList.Count;

            // The table is looked up by how many columns are shown, not by which ones, so the case
            // comments only match one possible combination. Case 7 cannot be reached, because at
            // most six columns exist. If neither wave is shown, the first factor above is
            // kept.
            if (typeWaveCount == 1)
            {
                switch (soilInfoTypeCount)
                {
                    case 1://只显示孔深列
                        // Example: one wave, serial column only and no point values give 0.4, so
                        // on a 1000 px body the info area gets 400 px and the wave region 600 px.
                        widthFactor = 0.4f;
                        if (LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            widthFactor = 0.35f;
                        }
                        break;
                    case 2://显示孔深列，地层信息列
                        widthFactor = 0.3f;
                        if (LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            widthFactor = 0.25f;
                        }
                        break;
                    case 3://显示孔深列，地层信息列，文字描述
                        widthFactor = 0.4f;
                        if (LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            widthFactor = 0.35f;
                        }
                        break;
                    case 4://显示孔深列，地层信息列，符号柱状图
                        widthFactor = 0.35f;
                        if (LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            widthFactor = 0.3f;
                        }
                        break;
                    case 5://显示孔深列，地层信息列，累计时间列
                        widthFactor = 0.35f;
                        if (LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            widthFactor = 0.3f;
                        }
                        break;
                    case 6://显示孔深列，地层信息列，文字描述，累计时间列
                        widthFactor = 0.35f;
                        if (LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            widthFactor = 0.25f;
                        }
                        break;
                    case 7://显示孔深列，地层信息列，地层符号，文字描述，累计时间，传播时间
                        widthFactor = 0.35f;
                        if (LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            widthFactor = 0.4f;
                        }
                        break;
                }
            }
            else if (typeWaveCount == 2)
            {
                // Only case 1 differs from the one-wave table: it gives 0.2 whether or not point
                // values are shown. Cases 2 to 7 give the same factors as with one wave.
                switch (soilInfoTypeCount)
                {
                    case 1://只显示孔深列
                        widthFactor = 0.2f;
                        if (LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            widthFactor = 0.2f;
                        }
                        break;
                    case 2://显示孔深列，地层信息列
                        widthFactor = 0.3f;
                        if (LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            widthFactor = 0.25f;
                        }
                        break;
                    case 3://显示孔深列，地层信息列，文字描述
                        widthFactor = 0.4f;
                        if (LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            widthFactor = 0.35f;
                        }
                        break;
                    case 4://显示孔深列，地层信息列，符号柱状图
                        widthFactor = 0.35f;
                        if (LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            widthFactor = 0.3f;
                        }
                        break;
                    case 5://显示孔深列，地层信息列，累计时间列
                        widthFactor = 0.35f;
                        if (LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            widthFactor = 0.3f;
                        }
                        break;
                    case 6://显示孔深列，地层信息列，文字描述，累计时间列
                        widthFactor = 0.35f;
                        if (LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            widthFactor = 0.25f;
                        }
                        break;
                    case 7://显示孔深列，地层信息列，地层符号，文字描述，累计时间，传播时间
                        widthFactor = 0.35f;
                        if (LayoutArgs.DataVHistogram.ShowPointVelocity)
                        {
                            widthFactor = 0.4f;
                        }
                        break;
                }
            }

            // isOnlyOneWave is true when exactly one wave is shown. When both are shown, the space left
            // after the info columns is split into two equal chart regions.
            bool isOnlyOneWave = false;
            if ((LayoutArgs.DataVHistogram.ShowSWave && !LayoutArgs.DataVHistogram.ShowPWave) ||
                (!LayoutArgs.DataVHistogram.ShowSWave && LayoutArgs.DataVHistogram.ShowPWave))
            {
                isOnlyOneWave = true;
            }else if (LayoutArgs.DataVHistogram.ShowSWave && LayoutArgs.DataVHistogram.ShowPWave)
            {
                isOnlyOneWave = false;
            }

            // Example: a 1000 px body, factor 0.35 and four info columns give histogramWidth 350
            // and a column unit of 87.5 px. The wave region is then 650 px for one wave, or 325 px
            // each for two.
            histogramWidth = reportWidth * widthFactor;
            histogramIncrease = histogramWidth / soilInfoCount;
            if (isOnlyOneWave)
            {
                histogramLeftWidth = reportWidth - histogramWidth;
            }
            else
            {
                histogramLeftWidth = (reportWidth-histogramWidth)/2;
            }

            //图例显示最大区域高度
            float legendMaxHeight = 4 * reportLayout.RowHeight * _zoomRatio;//4为空行数，可以修改，主要是图例的对齐

            //获取测试数据
            var swtData = _controller.SwtData;

            rect.X = startX;
            rect.Y = startY;
            rect.Height = legendMaxHeight;
            rect.Width = histogramIncrease;
            //绘制图例线框
            grap.DrawLine(pen, startX, startY + legendMaxHeight, startX + reportWidth, startY + legendMaxHeight);
            //绘制孔深列表头
            rect.Width = histogramIncrease / 2;
            // The serial column is half a unit wide and the description column further down is one
            // and a half units, so together they still add up to two units. When the description
            // is hidden, the drawn info columns end half a unit short of soilInfoCount units.
            grap.DrawString(Properties.Resources.String80, font, Brushes.Black, rect, format);
            rect.X += rect.Width;//横坐标增量
            rect.Width = histogramIncrease;//设置为正常宽度
            // Each divider runs the full body height, header band included, so the layer rows
            // below only need horizontal lines.
            grap.DrawLine(pen, rect.X, startY, rect.X, startY + reportHeight);
            //绘制地层底界面埋深列表头
            if (LayoutArgs.CustomOption.ShowBottomDepth)
            {
                grap.DrawString(Properties.Resources.String98, font, Brushes.Black, rect, format);
                rect.X += rect.Width;//横坐标增量
                grap.DrawLine(pen, rect.X, startY, rect.X, startY + reportHeight);
            }

            //绘制地层信息列表头
            if (LayoutArgs.CustomOption.ShowSoilName)
            {
                grap.DrawString(Properties.Resources.String81, font, Brushes.Black, rect, format);
                rect.X += rect.Width;//横坐标增量
                grap.DrawLine(pen, rect.X, startY, rect.X, startY + reportHeight);
            }

            //绘制符号柱状图列表头
            if (LayoutArgs.CustomOption.ShowVHistogram)
            {
                grap.DrawString(Properties.Resources.String99, font, Brushes.Black, rect, format);
                rect.X += rect.Width;//横坐标增量
                grap.DrawLine(pen, rect.X, startY, rect.X, startY + reportHeight);
            }

            // Records whether the wider description column was drawn; this later decides the
            // half-unit shift of the velocity columns and charts.
            bool isShowSoilDesp = false;
            //绘制文字描述图例列
            if (LayoutArgs.CustomOption.ShowSoilDesp)
            {
                rect.Width = histogramIncrease * 3 / 2;
                grap.DrawString(Properties.Resources.String100, font, Brushes.Black, rect, format);
                rect.X += rect.Width;//横坐标增量
                grap.DrawLine(pen, rect.X, startY, rect.X, startY + reportHeight);
                isShowSoilDesp = true;
            }
            //绘制累计时间图例列
            if (LayoutArgs.CustomOption.ShowCTime)
            {
                rect.Width = histogramIncrease;
                grap.DrawString(Properties.Resources.String101, font, Brushes.Black, rect, format);
                rect.X += rect.Width;//横坐标增量
                grap.DrawLine(pen, rect.X, startY, rect.X, startY + reportHeight);
            }
            // waveHistogramWidth is the velocity value column's width in column units. Without
            // point values it is one unit holding the layer velocity. With them the column is
            // split into halves, the layer value on the left and the point value on the right, and
            // it grows to 1.45 units when three or more info columns are shown.
            float waveHistogramWidth = 1f;
            rect.Width = histogramIncrease * waveHistogramWidth;
            // showLine becomes true only with point values and one or two info columns. Its only
            // effect is to switch on the right pad below.
            bool showLine = false;
            if (LayoutArgs.DataVHistogram.ShowPointVelocity)
            {
                switch (soilInfoTypeCount)
                {
                    case 1:
                    case 2:
                        waveHistogramWidth = 1f;
                        rect.Width = histogramIncrease * waveHistogramWidth/2;
                        showLine = true;
                        break;
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        waveHistogramWidth = 1.45f;
                        rect.Width = histogramIncrease * waveHistogramWidth/2;
                        break;
                    default:
                        break;
                }
            }

            float histogramLeftWidthIncrease;
            float histogramWidthIncrease = 0f;
            float histogramRightWidthIncrease = 0f;

            // Without the description column the drawn info columns stop half a unit before
            // soilInfoCount units. This negative offset moves the chart and point value positions
            // back by that half unit, so they sit against the last drawn divider.
            if (!isShowSoilDesp)
            {
                histogramWidthIncrease= -histogramIncrease * 1 / 2;
            }

            // The right pad is a quarter of a column unit, 20 px for an 80 px unit. It is added to
            // every step from one wave region to the next, in the header, point value and row code
            // alike.
            if (showLine||!isShowSoilDesp)
            {
                histogramLeftWidthIncrease =histogramIncrease / 2 / 2;
                histogramRightWidthIncrease = histogramLeftWidthIncrease;
            }

            //绘制波速列表头及分隔线
            for (int i = 0; i < typeWaveCount; i++)
            {
                // rect starts where the last info column ended. Vsi and Vpi head the column that
                // holds each layer's velocity. The Vs and Vp labels for point values go in the
                // right half, and only when point values are shown.
                if (typeWaveList[i]==1)
                {
                    grap.DrawString("Vsi(m/s)", font, Brushes.Black, rect, format);
                }
                else if(typeWaveList[i] == 2)
                {
                    grap.DrawString("Vpi(m/s)", font, Brushes.Black, rect, format);
                }
                if (LayoutArgs.DataVHistogram.ShowPointVelocity)
                {
                    grap.DrawLine(pen, rect.X + histogramIncrease* waveHistogramWidth/2, startY, rect.X + histogramIncrease * waveHistogramWidth/2, startY + reportHeight);
                    if (typeWaveList[i]==1)
                    {
                        RectangleF rect2 = new RectangleF(rect.X + histogramIncrease * waveHistogramWidth / 2, rect.Y, rect.Width, rect.Height);
                        grap.DrawString("Vs(m/s)", font, Brushes.Black, rect2, format);
                    }
                    else if(typeWaveList[i] == 2)
                    {
                        RectangleF rect2 = new RectangleF(rect.X + histogramIncrease * waveHistogramWidth / 2, rect.Y, rect.Width, rect.Height);
                        grap.DrawString("Vp(m/s)", font, Brushes.Black, rect2, format);
                    }
                }
                // This closes the velocity column, then steps one wave region plus the right pad
                // and draws that region's right border. The next wave's header starts at that
                // border.
                grap.DrawLine(pen, rect.X+ histogramIncrease * waveHistogramWidth, startY, rect.X + histogramIncrease * waveHistogramWidth, startY + reportHeight);
                rect.X += histogramLeftWidth+histogramRightWidthIncrease;

                grap.DrawLine(pen, rect.X, startY, rect.X, startY + reportHeight);
            }

            //绘制波速列
            for (int i = 0; i < typeWaveCount; i++)
            {
                if (typeWaveList[i] == 1)
                {
                    // The chart starts after the info columns, after i earlier wave regions and
                    // after the velocity column. Each earlier wave region adds the right pad, as
                    // the header step does.
                    drawSPVHistogram2(ref grap, startX + soilInfoCount * histogramIncrease + i * (histogramLeftWidth) + histogramIncrease * waveHistogramWidth+ histogramWidthIncrease, startY, histogramLeftWidth-histogramIncrease * waveHistogramWidth+ histogramRightWidthIncrease, reportHeight, legendMaxHeight, EWaveType.Shear);
                }

                if (typeWaveList[i] == 2)
                {
                    // For compression, i is 1 only when shear is also shown, so the offset adds
                    // one region plus the pad. Alone, compression has i equal to 0 and the same x
                    // as the shear case. The width is the region minus the velocity column, plus
                    // the pad.
                    drawSPVHistogram2(ref grap, startX + soilInfoCount * histogramIncrease + i * (histogramLeftWidth + histogramRightWidthIncrease) + histogramIncrease * waveHistogramWidth + histogramWidthIncrease, startY, histogramLeftWidth-histogramIncrease * waveHistogramWidth + histogramRightWidthIncrease, reportHeight, legendMaxHeight, EWaveType.Compress);
                }
            }

            //绘制地质报告对应框
            //地质报告区域最终高度（图例区域最大高度 - 报告区域）
            reportHeight = reportHeight - legendMaxHeight;
            //区间起始埋深（即开始测试的深度）
            float startDepth = LayoutArgs.Option.WaveListStartDepth;

            // From here startY is the top of the first data row and reportHeight covers only the
            // rows, so depth fractions map straight onto it.
            startY += legendMaxHeight;
            rect.X = startX;
            rect.Y = startY;

            float rectHeight;
            int soilStartIndex = 0;
            int soilEndIndex = 0;
            int soilStartReal = 0;
            int soilEndReal = 0;

            // soilStartReal counts points shallower than WaveListStartDepth and is used below as
            // the index of the first point in range. soilEndReal counts points from the start
            // depth through HistogramEndDepth inclusive and sizes the value arrays. Example:
            // depths 1 to 10 in steps of 1, with start 3 and end 8, give 2 and 6.
            for (int i = 0; i < swtData.Points.Count; i++)
            {
                if (swtData.Points[i].Depth < startDepth)
                {
                    soilStartReal++;
                }
                else if (swtData.Points[i].Depth >= startDepth && swtData.Points[i].Depth <= LayoutArgs.Option.HistogramEndDepth)
                {
                    soilEndReal++;
                }
            }

            // Point value rows are placed by point depth, independent of the layer boundaries
            // drawn later.
            if (LayoutArgs.DataVHistogram.ShowPointVelocity)
            {
                float legendDesHeight = reportHeight / swtData.Points.Count;
                float drawIntervalStart;
                float drawIntervalEnd;

                float endDepth = LayoutArgs.Option.HistogramEndDepth;

                // format2 refers to the same StringFormat object, so point values are centered
                // like every other cell.
                StringFormat format2 = format;
                float drawIntervalHeight = 0f;
                bool skipRowLines = false;

                // gapRemainder is what is left of 1 after whole steps of PointGap: a gap of 0.3
                // leaves 1 - 3*0.3 = 0.1, so the per-point horizontal lines are skipped. A gap of
                // 0.5 leaves 0 and keeps them. The remainder is only checked when the gap is below
                // 1.
                float gapRemainder = (1 - (int)(1 / swtData.Config.PointGap) * swtData.Config.PointGap);

                if (swtData.Config.PointGap == 1)
                {
                    drawIntervalHeight = legendDesHeight;
                }else if (swtData.Config.PointGap < 1)
                {
                    drawIntervalHeight = swtData.Config.PointGap * legendDesHeight;
                    if (gapRemainder!=0)
                    {
                        skipRowLines = true;
                    }
                }
                else if (swtData.Config.PointGap > 1)
                {
                    drawIntervalHeight = legendDesHeight / swtData.Config.PointGap;
                }

                // The test uses the float remainder of endDepth by 2, so 15 and 14.5 count as odd
                // and 20 does not. When odd, the first row runs from the top down to the first
                // in-range point's depth, and the first horizontal line is drawn at that depth
                // rather than at the top.
                bool isOddHistogram = endDepth % 2 != 0 ? true : false;

                if (LayoutArgs.DataVHistogram.ShowSWave)
                {
                    // This x is the right half of the shear velocity column. rect.Width still
                    // holds the half-column width set before the header loop, and the half-unit
                    // shift applies as it does for the charts.
                    drawIntervalStart = startX + soilInfoCount * histogramIncrease+rect.Width+ histogramWidthIncrease;
                    drawIntervalEnd = startY;

                    RectangleF lastRectangle = new RectangleF(drawIntervalStart, drawIntervalEnd, waveHistogramWidth * histogramIncrease / 2, drawIntervalHeight);

                    float firstDrawStringY = drawIntervalEnd;

                    if (isOddHistogram)
                    {
                        // Depth maps to pixels as reportHeight over (endDepth - startDepth +
                        // MinDepth). An 800 px body with start 0, MinDepth 0 and end 20 gives 40
                        // px per unit of depth.
                        drawIntervalEnd += reportHeight*swtData.Points[soilStartReal].Depth / (endDepth-startDepth+_controller.MinDepth);
                    }

                    // Holds the bottom y of each in-range point's row, one entry per point counted
                    // in soilEndReal.
                    float[] vsBoxBottoms = new float[soilEndReal];
                    float drawIntervalIncrease = 0;
                    // The loop runs one pass beyond the array: the last pass draws the line under
                    // the final row, then breaks before storing. Each pass draws the row's top
                    // line and adds the scaled depth step from the previous point (from zero for
                    // point 0) to a running total. Example: points at 1 and 2 at 40 px per unit
                    // put the first two bottoms 40 and 80 px below the top.
                    for (int i = soilStartReal; i <= soilStartReal + soilEndReal; i++)
                    {
                        if (i == swtData.Points.Count)
                        {
                            break;
                        }
                        //绘制上边框坐标轴
                        if (!skipRowLines)
                        {
                            grap.DrawLine(pen, drawIntervalStart, drawIntervalEnd, drawIntervalStart + waveHistogramWidth * histogramIncrease / 2, drawIntervalEnd);
                        }
                        

                        if (i==0)
                        {
                            drawIntervalIncrease += reportHeight * (swtData.Points[i].Depth/ (endDepth - startDepth+_controller.MinDepth)); ;
                            drawIntervalEnd = firstDrawStringY+drawIntervalIncrease;
                        }
                        else if (i+1 == swtData.Points.Count)
                        {
                            drawIntervalIncrease += reportHeight * ((swtData.Points[i].Depth-swtData.Points[i-1].Depth)/ (endDepth - startDepth + _controller.MinDepth));
                            drawIntervalEnd = firstDrawStringY + drawIntervalIncrease;
                        }
                        else
                        {
                            if (i >= swtData.Points.Count)
                            {
                                break;
                            }
                            drawIntervalIncrease += reportHeight * ((swtData.Points[i].Depth - swtData.Points[i - 1].Depth) / (endDepth - startDepth + _controller.MinDepth));
                            drawIntervalEnd = firstDrawStringY + drawIntervalIncrease;
                        }

                        if (i-soilStartReal==vsBoxBottoms.Length)
                        {
                            break;
                        }
                        vsBoxBottoms.SetValue(drawIntervalEnd, i - soilStartReal);
                    }
                    // When the first in-range point is also the last point, the method returns
                    // here, leaving the compression values and all layer rows undrawn.
                    if (soilStartReal + 1 == swtData.Points.Count)
                    {
                        return;
                    }
                    lastRectangle.Y = firstDrawStringY;
                    //绘制起始走样
                    if (isOddHistogram)
                    {
                        lastRectangle.Height = reportHeight* swtData.Points[soilStartReal].Depth / (endDepth - startDepth + _controller.MinDepth);
                    }
                    else
                    {
                        lastRectangle.Height = reportHeight*( (swtData.Points[soilStartReal + 1].Depth-swtData.Points[soilStartReal].Depth)/ (endDepth - startDepth + _controller.MinDepth));
                    }
                    // Each value is centered in the band between the previous row's bottom and its
                    // own. The first band starts at the top with the height set above, then Y and
                    // height move along consecutive stored bottoms. F2 prints two decimals, so
                    // 185.4 shows as 185.40.
                    for (int i = 0; i < vsBoxBottoms.Length; i++)
                    {
                        grap.DrawString(swtData.Points[i + soilStartReal].SwSpeed.ToString("F2"), font, Brushes.Black, lastRectangle, format2);
                        lastRectangle.Y = vsBoxBottoms[i];
                        if (i + 1 < vsBoxBottoms.Length)
                        {
                            lastRectangle.Height = vsBoxBottoms[i + 1] - vsBoxBottoms[i];
                        }
                    }
                }

                if (LayoutArgs.DataVHistogram.ShowPWave)
                {
                    // The compression values are shifted by one wave region and the right pad when
                    // shear is also shown, so that they match the compression header.
                    drawIntervalStart = startX + soilInfoCount * histogramIncrease + rect.Width + histogramWidthIncrease;
                    drawIntervalEnd = startY;
                    // Example: two 325 px regions and a 20 px pad put the compression values 345
                    // px to the right of the shear values.
                    float waveOffset=(typeWaveCount-1)* (histogramLeftWidth + histogramRightWidthIncrease);

                    RectangleF lastRectangle = new RectangleF(drawIntervalStart + waveOffset, drawIntervalEnd, waveHistogramWidth * histogramIncrease / 2, drawIntervalHeight);

                    float firstDrawStringY = drawIntervalEnd;

                    if (isOddHistogram)
                    {
                        drawIntervalEnd += reportHeight * swtData.Points[soilStartReal].Depth / (endDepth - startDepth + _controller.MinDepth);
                    }

                    // The compression block repeats the shear steps with PwSpeed and waveOffset.
                    // Both blocks compute identical row bottoms, so the two value columns line up
                    // row by row.
                    float[] vpBoxBottoms = new float[soilEndReal];
                    float drawIntervalIncrease = 0;
                    for (int i = soilStartReal; i <= soilStartReal + soilEndReal; i++)
                    {
                        if (i == swtData.Points.Count)
                        {
                            break;
                        }
                        //绘制上边框坐标轴
                        if (!skipRowLines)
                        {
                            grap.DrawLine(pen, drawIntervalStart + waveOffset, drawIntervalEnd, drawIntervalStart + waveOffset + waveHistogramWidth * histogramIncrease / 2, drawIntervalEnd);
                        }
                        if (i == 0)
                        {
                            drawIntervalIncrease += reportHeight * (swtData.Points[i].Depth / (endDepth - startDepth + _controller.MinDepth));
                            drawIntervalEnd = firstDrawStringY + drawIntervalIncrease;
                        }
                        else if (i + 1 == swtData.Points.Count)
                        {
                            drawIntervalIncrease += reportHeight * ((swtData.Points[i].Depth - swtData.Points[i - 1].Depth) / (endDepth - startDepth + _controller.MinDepth));
                            drawIntervalEnd = firstDrawStringY + drawIntervalIncrease;
                        }
                        else
                        {
                            if (i >= swtData.Points.Count)
                            {
                                break;
                            }
                            drawIntervalIncrease += reportHeight * ((swtData.Points[i].Depth - swtData.Points[i - 1].Depth) / (endDepth - startDepth + _controller.MinDepth));
                            drawIntervalEnd = firstDrawStringY + drawIntervalIncrease;
                        }
                        if (i - soilStartReal == vpBoxBottoms.Length)
                        {
                            break;
                        }
                        vpBoxBottoms.SetValue(drawIntervalEnd, i - soilStartReal);
                    }
                    // This is the same early return as in the shear block; when shear is shown,
                    // the method has already returned before reaching it.
                    if (soilStartReal + 1 == swtData.Points.Count)
                    {
                        return;
                    }

                    lastRectangle.Y = firstDrawStringY;
                    //绘制起始走样
                    if (isOddHistogram)
                    {
                        lastRectangle.Height = reportHeight * swtData.Points[soilStartReal].Depth / (endDepth - startDepth + _controller.MinDepth);
                    }
                    else
                    {
                        lastRectangle.Height = reportHeight * ((swtData.Points[soilStartReal + 1].Depth - swtData.Points[soilStartReal].Depth) / (endDepth - startDepth + _controller.MinDepth));
                    }
                    for (int i = 0; i < vpBoxBottoms.Length; i++)
                    {
                        grap.DrawString(swtData.Points[i+ soilStartReal].PwSpeed.ToString("F2"), font, Brushes.Black, lastRectangle, format2);
                        lastRectangle.Y = vpBoxBottoms[i];
                        if (i + 1 < vpBoxBottoms.Length)
                        {
                            lastRectangle.Height = vpBoxBottoms[i + 1] - vpBoxBottoms[i];
                        }
                    }
                }
            }

            // soilEndIndex ends up as one past the layer that contains HistogramEndDepth. Only
            // layers up to that index are drawn. Layers that lie wholly above zero depth count
            // toward soilStartIndex as well, so the serial numbers restart from 1.
            for (int i = 0; i < _controller.SoilCount; i++)
            {
                //判断终止深度块所属地层
                if (LayoutArgs.Option.HistogramEndDepth < swtData.Soils.Data[i].Param.EndDepth)
                {
                    soilEndIndex++;
                    break;
                }
                if (swtData.Soils.Data[i].Param.EndDepth < 0)
                {
                    soilStartIndex++;
                    soilEndIndex++;
                }
                else if (swtData.Soils.Data[i].Param.StartDepth > LayoutArgs.Option.HistogramEndDepth)
                {
                    continue;
                }
                else if (swtData.Soils.Data[i].Param.StartDepth < 0 && swtData.Soils.Data[i].Param.EndDepth > LayoutArgs.Option.HistogramEndDepth)
                {
                    continue;
                }
                else
                {
                    soilEndIndex++;
                }
            }

            // The direction is picked in the order of the wave list's X and Y shear options, then
            // the chart's compression option, before CalSoilsVelocityInAllType is called. With
            // none of them set, the previous CurDirection stays.
            if (LayoutArgs.DataWaveList.ShowSWaveX)
            {
                _controller.CurDirection = 0;
            }else if(LayoutArgs.DataWaveList.ShowSWaveY)
            {
                _controller.CurDirection = 1;
            }else if (LayoutArgs.DataVHistogram.ShowPWave)
            {
                _controller.CurDirection = 2;
            }
            _controller.CalSoilsVelocityInAllType();

            // accTime holds the total travel time up to the end of the last layer given a time, so
            // each cell shows only its own layer's share.
            float accTime = 0;
            // Each layer box height is its share of the depth range, in pixels. The first layer
            // below the skipped ones above zero depth runs from the start depth, and the layer
            // that crosses the end depth is cut off at it. For example, a 2 m layer in a 20 m
            // range drawn on an 800 px body is 80 px tall.
            for (int i = 0; i < soilEndIndex; i++)
            {
                CSoilLayer soil = swtData.Soils.Data[i];
                //判断起始深度块所属地层
                if (i <= soilStartIndex)
                {
                    // Layers that end above zero depth are skipped without a row and without
                    // moving startY. Example for the first drawn layer: start 2, MinDepth 0, end
                    // 12 and a layer ending at 5 give a fraction of 3/10, which is 240 px of an
                    // 800 px body.
                    if (swtData.Soils.Data[i].Param.EndDepth < 0)
                    {
                        continue;
                    }
                    else if (LayoutArgs.Option.HistogramEndDepth < swtData.Soils.Data[i].Param.EndDepth)
                    {
                        rectHeight = reportHeight;
                    }
                    else
                    {
                        rectHeight = ((swtData.Soils.Data[i].Param.EndDepth - LayoutArgs.Option.WaveListStartDepth+_controller.MinDepth) / (LayoutArgs.Option.HistogramEndDepth - LayoutArgs.Option.WaveListStartDepth + _controller.MinDepth)) *reportHeight;
                    }
                }
                else
                {
                    // Later layers are measured from the previous layer's end, not from their own
                    // StartDepth. The layer crossing the end depth runs from its StartDepth to the
                    // end depth. A layer ending exactly at the end depth runs from the previous
                    // layer's end to it.
                    if (swtData.Soils.Data[i].Param.EndDepth < LayoutArgs.Option.HistogramEndDepth)
                    {
                        rectHeight = ((swtData.Soils.Data[i].Param.EndDepth - swtData.Soils.Data[i - 1].Param.EndDepth) / (LayoutArgs.Option.HistogramEndDepth - LayoutArgs.Option.WaveListStartDepth + _controller.MinDepth)) * reportHeight;
                    }
                    else if (swtData.Soils.Data[i].Param.EndDepth > LayoutArgs.Option.HistogramEndDepth)
                    {
                        rectHeight = ((LayoutArgs.Option.HistogramEndDepth - swtData.Soils.Data[i].Param.StartDepth) / (LayoutArgs.Option.HistogramEndDepth - LayoutArgs.Option.WaveListStartDepth + _controller.MinDepth)) * reportHeight;
                    }
                    else
                    {
                        rectHeight = ((LayoutArgs.Option.HistogramEndDepth - swtData.Soils.Data[i - 1].Param.EndDepth) / (LayoutArgs.Option.HistogramEndDepth - LayoutArgs.Option.WaveListStartDepth + _controller.MinDepth)) * reportHeight;
                    }
                }

                rect.Height = rectHeight;
                rect.X = startX;
                rect.Y = startY;
                // startY moves to this row's bottom, where the boundary lines further down are
                // drawn.
                startY += rectHeight;

                rect.Width = histogramIncrease / 2;

                // An empty customSerial falls back to a running number that starts at 1 for the
                // first layer below the skipped ones. With soilStartIndex 1, layer index 1 is
                // shown as 1.
                str = soil.Param.customSerial;
                if (str.Equals(""))
                {
                    str = (i - soilStartIndex + 1).ToString();
                }
                grap.DrawString(str, font, Brushes.Black, rect, format);
                rect.X += rect.Width;
                rect.Width = histogramIncrease;

                if (LayoutArgs.CustomOption.ShowBottomDepth)
                {
                    str = swtData.Soils.Data[i].Param.EndDepth.ToString("F2");
                    // A layer reaching past the end depth shows the end depth as its bottom, which
                    // matches its cut-off row height.
                    if (LayoutArgs.Option.HistogramEndDepth < swtData.Soils.Data[i].Param.EndDepth)
                    {
                        str = LayoutArgs.Option.HistogramEndDepth.ToString("F2");
                    }
                    grap.DrawString(str, font, Brushes.Black, rect, format);
                    rect.X += rect.Width;
                }

                if (LayoutArgs.CustomOption.ShowSoilName)
                {
                    // The text shown in this column is the layer's SketchFilename.
                    grap.DrawString(soil.SketchFilename, font, Brushes.Black, rect, format);
                    rect.X += rect.Width;
                }

                if (LayoutArgs.CustomOption.ShowVHistogram)
                {
                    if (!string.IsNullOrEmpty(soil.SketchFilename))
                    {
                        // The symbol is tiled down the cell inside a 1 px border. The usable
                        // height divided by 40 zoomed pixels gives the tile count, at least one,
                        // and the tiles share that height evenly. Example: a 202 px cell at zoom 1
                        // gives 5 tiles of 40 px each.
                        int soilSymbolRows = (int)(rect.Height - 2) / (40 * _zoomRatio);
                        if (soilSymbolRows == 0)
                        {
                            soilSymbolRows++;
                        }
                        // Bitmaps are read from soilgraph under the application base directory,
                        // named after SketchFilename with .bmp added. Each bitmap is disposed once
                        // its tiles are drawn.
                        str = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "soilgraph", soil.SketchFilename + ".bmp");  //libgdiplus 打开文件时不转换 "\\"
                        Bitmap symbol = new Bitmap(str);
                        float soilSymbolHeight = (rect.Height - 2) / soilSymbolRows;
                        for (int j = 0; j < soilSymbolRows; j++)
                        {
                            grap.DrawImage(symbol, rect.X + 1, rect.Y + 1 + j * soilSymbolHeight, rect.Width - 2, soilSymbolHeight);
                        }
                        symbol.Dispose();
                    }
                    // The column advances even when the layer has no symbol, so the cells after it
                    // stay under their headers.
                    rect.X += rect.Width;
                }

                //文字描述列
                if (LayoutArgs.CustomOption.ShowSoilDesp)
                {
                    // One and a half units, the same as the description header.
                    rect.Width = histogramIncrease * 3 / 2;
                    grap.DrawString(soil.Desc, font, Brushes.Black, rect, format);
                    rect.X += rect.Width;
                }

                //累计时间列
                float layerEndDepth = swtData.Soils.Data[i].Param.EndDepth;
                if (LayoutArgs.CustomOption.ShowCTime)
                {
                    rect.Width = histogramIncrease;
                    // A layer that ends exactly at the last point's depth uses that point's
                    // corrected time without further interpolation. In that case accTime is not
                    // updated.
                    if (layerEndDepth == swtData.Points[swtData.Points.Count() - 1].Depth)
                    {
                        if (LayoutArgs.DataVHistogram.ShowSWave)
                        {
                            str = (swtData.Points[swtData.Points.Count() - 1].SwAdjTime - accTime).ToString("F2");
                        }
                        else if (LayoutArgs.DataVHistogram.ShowPWave)
                        {
                            str = (swtData.Points[swtData.Points.Count() - 1].PwAdjTime - accTime).ToString("F2");
                        }
                    }
                    else
                    {
                        decimal depth = Convert.ToDecimal(layerEndDepth);
                        // CalDepthPointIndex returning -1 stops the whole page with the remaining layers
                        // undrawn. An index one past the end is clamped to the last point.
                        int pointIndex = _controller.SwtData.CalDepthPointIndex(depth);
                        if (pointIndex == -1)
                        {
                            return;
                        }
                        if (pointIndex == swtData.Points.Count)
                        {
                            pointIndex -= 1;
                        }
                        if (LayoutArgs.DataVHistogram.ShowSWave)
                        {
                            // Time at the layer end is the point's corrected time plus the
                            // remaining depth divided by the speed, times 1000, which gives
                            // milliseconds for a speed in m/s. Example: time 10, point depth 4,
                            // layer end 5 and speed 200 give 15. With accTime 6 the cell shows
                            // 9.00, and accTime becomes 15.
                            float outTime = swtData.Points[pointIndex].SwAdjTime + (layerEndDepth - swtData.Points[pointIndex].Depth) / swtData.Points[pointIndex].SwSpeed * 1000;
                            outTime = outTime - accTime;
                            str = outTime.ToString("F2");
                            accTime += outTime;
                        }
                        else if(LayoutArgs.DataVHistogram.ShowPWave)
                        {
                            float outTime = swtData.Points[pointIndex].PwAdjTime + (layerEndDepth - swtData.Points[pointIndex].Depth) / swtData.Points[pointIndex].PwSpeed * 1000;
                            outTime = outTime - accTime;
                            str = outTime.ToString("F2");
                            accTime += outTime;
                        }
                    }
                    // The time is printed only when HistogramEndDepth is above WaveListStartDepth
                    // minus 1: with start 5, an end of 4.5 still prints and 3 does not. The column
                    // advances either way.
                    if (LayoutArgs.Option.HistogramEndDepth > LayoutArgs.Option.WaveListStartDepth - 1)
                    {
                        grap.DrawString(str, font, Brushes.Black, rect, format);
                    }
                    rect.X += rect.Width;
                }

                //地层区间边界横线
                grap.DrawLine(pen, startX, startY, startX + soilInfoCount * histogramIncrease, startY);
                // The layer velocity fills the velocity column, or only its left half when point
                // values take the right half. The x step per wave matches the header loop, so each
                // value falls under its heading.
                rect.Width = histogramIncrease * waveHistogramWidth;
                if (LayoutArgs.DataVHistogram.ShowPointVelocity)
                {
                    rect.Width = histogramIncrease * waveHistogramWidth/2;
                }
                for (int j = 0; j < typeWaveCount; j++)
                {
                    if (typeWaveList[j]==1)
                    {
                        str = soil.Param.SwSpeed.ToString("F2");
                    }
                    if(typeWaveList[j] == 2)
                    {
                        str = soil.Param.PwSpeed.ToString("F2");
                    }
                    grap.DrawString(str, font, Brushes.Black, rect, format);
                    if (LayoutArgs.DataVHistogram.ShowPointVelocity)
                    {
                        grap.DrawLine(pen, rect.X, startY, rect.X + histogramIncrease * waveHistogramWidth/2, startY);
                    }
                    else
                    {
                        grap.DrawLine(pen, rect.X, startY, rect.X + histogramIncrease * waveHistogramWidth, startY);
                    }
                    rect.X += histogramLeftWidth + histogramRightWidthIncrease;
                }

            }
            // These drawing resources, created at the top and used by every step, are released
            // after the last row.
            font.Dispose();
            pen.Dispose();
            format.Dispose();
        }
    }
}
