/*
 * Draws two parts of a report onto a GDI+ Graphics, with sizes scaled by _zoomRatio. The first is
 * a depth histogram panel for shear or P waves. The second is a page of stacked wave traces laid
 * out in one or more columns. drawSPVHistogram2 draws a header holding a title, a time axis and a
 * velocity axis. It then draws a depth ruler below the header, and on the same area a step plot of
 * point velocities, a polyline of point arrival times and a staircase of soil-layer velocities.
 * printWaveList draws the page header or frame, then plots each point's sampled waveform in its
 * own row, marks its arrival time and labels its depth. Both methods set _controller.CurDirection
 * from the wave type, and for shear from ShowSWaveX, before calling GetXAxisScale; each creates
 * and disposes its own font, pen and string format.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Xceed.Words.NET;
using System.Windows.Forms;
using NPOI.HSSF.Util;
using NPOI.SS.Util;
using System.Drawing.Printing;

namespace WelsaRia
{
    //报表打印类
    public partial class CSWTReport
    {
        #region  SPV直方图绘制 横向叠加为sw
        /// <summary>
        /// Fills the box x0pos, y0pos, width, height, where the top headHeight pixels hold the
        /// title and axis rows and the rest is the depth plot. Horizontal plots start at x0pos +
        /// titleWidth. Depth maps to y through height / (endDepth - startDepth + MinDepth), taken
        /// after the header height is removed.
        /// </summary>
        private void drawSPVHistogram2(ref Graphics grap, float x0pos, float y0pos, float width, float height, float headHeight, EWaveType type)
        {
            CSWTReportLayout rootLayout = LayoutArgs.Layout;
            string sTitle = "";
            RectangleF rectF = new RectangleF();
            float x = x0pos, y = y0pos;
            // Font size is BodySize pixels times the zoom ratio, so text scales with the lines.
            Font font = new Font("宋体", rootLayout.BodySize * _zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel);
            Pen pen = new Pen(Color.Black, 0.1f * _zoomRatio);
            StringFormat strFormat = new StringFormat();
            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.Alignment = StringAlignment.Center;
            // Left strip kept for axis titles; tick labels, velocities and times are all measured
            // from its right edge.
            float titleWidth = 30 * _zoomRatio;    //左侧标题宽
            CSWTData swtData = _controller.SwtData;

            rectF.X = x;
            rectF.Y = y + 2;
            rectF.Width = width;
            // With time and at least one velocity row, the header is cut into three rows (title,
            // time axis, velocity axis); otherwise into two. A P-wave panel with ShowPWave off
            // keeps sTitle empty, so the title row is blank.
            if (LayoutArgs.DataVHistogram.ShowPointTime &&
                (LayoutArgs.DataVHistogram.ShowPointVelocity || LayoutArgs.DataVHistogram.ShowSoilVelocity))
            {
                rectF.Height = headHeight / 3f;
                if (EWaveType.Shear == type)
                {
                    sTitle = Properties.Resources.String102;
                }
                else
                {
                    if (LayoutArgs.DataVHistogram.ShowPWave)
                    {
                        sTitle = Properties.Resources.String106;
                    }
                }
            }
            else
            {
                rectF.Height = headHeight / 2f;
                if (LayoutArgs.DataVHistogram.ShowPointTime &&
                    !(LayoutArgs.DataVHistogram.ShowPointVelocity || LayoutArgs.DataVHistogram.ShowSoilVelocity))
                {
                    sTitle = Properties.Resources.String104;
                }
                else
                {
                    if (EWaveType.Shear == type)
                    {
                        sTitle = Properties.Resources.String105;
                    }
                    else
                    {
                        if (LayoutArgs.DataVHistogram.ShowPWave)
                        {
                            sTitle = Properties.Resources.String106;
                        }
                    }
                }
            }

            grap.DrawString(sTitle, font, Brushes.Black, rectF, strFormat);
            // Separator under the title row.
            grap.DrawLine(pen, x, y + rectF.Height, x + width, y + rectF.Height);

            float minTimeXAxis = 0, timeUnit = 0;
            float pointerX = x;
            // Bottom of the second header row; time ticks grow upward from this baseline.
            float pointerY = y + 2f * rectF.Height;

            if (LayoutArgs.DataVHistogram.ShowPointTime)
            {
                grap.DrawLine(pen, pointerX, pointerY, pointerX + width, pointerY);
                // Channel choice: 0 or 1 for shear, depending on ShowSWaveX, and 2 for P waves.
                if (EWaveType.Shear == type)
                {
                    if (LayoutArgs.DataWaveList.ShowSWaveX)
                    {
                        _controller.CurDirection = 0; //X正向检波
                    }
                    else
                    {
                        _controller.CurDirection = 1; //X反向检波
                    }
                }
                else
                {
                    _controller.CurDirection = 2; //P波
                }
                // GetXAxisScale returns the axis maximum and writes the minimum into minTimeXAxis.
                float timeXAxis = _controller.GetXAxisScale(ref minTimeXAxis);
                // The axis end is the largest pulse time plus 5, kept at least 1 above the minimum
                // and no higher than the axis maximum, then rounded. Example: minimum 0, maximum
                // time 37.4, axis maximum 100 gives 42.4, rounded to 42.
                float curTime = _controller.SwtData.GetMaxTime(type) + 5f; //最大脉冲时间+5
                if (curTime <= minTimeXAxis)
                {
                    curTime = minTimeXAxis + 1;
                }
                else if (curTime >= timeXAxis)
                {
                    curTime = timeXAxis;
                }
                curTime = (float)Math.Round(curTime);
                // Pixels per time unit. Example: plot width 450 px over 0..42 gives about 10.7 px
                // per unit.
                timeUnit = (width - titleWidth) / (curTime - minTimeXAxis);

                pointerX += titleWidth;

                float scaleHeight = 8 * _zoomRatio;
                float scaleX = minTimeXAxis;
                // Label box 1.2 body sizes high and 4 wide, sitting just above the tick.
                rectF.Height = (float)(rootLayout.BodySize * 1.2 * _zoomRatio);
                rectF.Width = rootLayout.BodySize * 4 * _zoomRatio;
                rectF.X = pointerX;
                rectF.Y = (float)(pointerY - scaleHeight - rootLayout.BodySize * 1.2 * _zoomRatio);
                strFormat.Alignment = StringAlignment.Near;
                grap.DrawLine(pen, pointerX, pointerY, pointerX, pointerY - scaleHeight);
                grap.DrawString(scaleX.ToString("F0"), font, Brushes.Black, rectF, strFormat);
                // Same vertical place as the zero label, moved left into the title strip.
                RectangleF rectFTitle = new RectangleF(rectF.X - titleWidth, rectF.Y, rectF.Width, rectF.Height);
                grap.DrawString("时间", font, Brushes.Black, rectFTitle, strFormat);
                // The zero label was left-aligned; later tick labels are centred on their tick.
                strFormat.Alignment = StringAlignment.Center;
                while (pointerX + timeUnit < x0pos + width)
                {
                    pointerX += timeUnit;
                    scaleX++;

                    // Labels are placed every labelInterval units, so that roughly 25 px or more
                    // separate them, with a floor of 10. At 3 px per unit, 25/3 gives 8, which is
                    // raised to 10. At 0.5 px per unit, labelInterval is 50.
                    int labelInterval = (int)(25 / timeUnit);     //分辨率
                    labelInterval = labelInterval < 10 ? 10 : labelInterval;
                    if (scaleX % labelInterval == 0)
                    {
                        rectFTitle.X = pointerX - rootLayout.BodySize * 2 * _zoomRatio;
                        grap.DrawLine(pen, pointerX, pointerY, pointerX, pointerY - scaleHeight);
                        // Near the right edge the label box is moved so it ends at the panel edge
                        // and is right-aligned. Alignment stays Far for the rest of this loop.
                        if (pointerX > x0pos + width - rootLayout.BodySize * 2 * _zoomRatio)
                        {
                            rectFTitle.X = x0pos + width - 4 * rootLayout.BodySize * _zoomRatio;
                            strFormat.Alignment = StringAlignment.Far;
                        }
                        grap.DrawString(scaleX.ToString("F0"), font, Brushes.Black, rectFTitle, strFormat);
                    }

                    if (scaleX > curTime)
                    {
                        break;
                    }
                }
            }

            // From here y is the bottom of the header; the velocity axis baseline lies on it.
            y += headHeight;

            #region 画速度坐标
            float velocityUnit = 0, scaleHeightV = 8 * _zoomRatio;

            float halfBranchHeightV = 5 * _zoomRatio; //刻度高：1/2
            float lineHeightV = 1; //列间划线跨度
            if (LayoutArgs.DataVHistogram.ShowPointVelocity ||
                LayoutArgs.DataVHistogram.ShowSoilVelocity)
            {
                grap.DrawLine(pen, x, y, x + width, y);

                // Velocity range: the largest velocity, raised by half when below the configured
                // MaxVelocity. A zero or negative result becomes 500. Example: 320 against a limit
                // of 1000 gives 480.
                float curVelocity = swtData.GetMaxVelocity(type);
                if (curVelocity < _controller.SwtData.Config.MaxVelocity)
                {
                    curVelocity = curVelocity * 3 / 2;
                }
                if (curVelocity <= 0)
                {
                    curVelocity = 500;
                }

                // Pixels per velocity unit; the point-velocity and soil-velocity plots below reuse
                // it.
                velocityUnit = (width - titleWidth) / curVelocity;

                // x now starts at the plot's left edge; it is reset to x0pos before the depth
                // ruler.
                x += titleWidth;

                float velocityLabelInterval;//刻度数，线刻度
                // Label spacing by range. Example: a range of 480 falls in the over-300 band, so
                // ticks at 100, 200, 300, 400.
                if (curVelocity > 4000)
                {
                    velocityLabelInterval = 1000;
                }
                else if (curVelocity > 2000)
                {
                    velocityLabelInterval = 500;
                }
                else if (curVelocity > 1000)
                {
                    velocityLabelInterval = 300;
                }
                else if (curVelocity > 500)
                {
                    velocityLabelInterval = 200;
                }
                else if (curVelocity > 300)
                {
                    velocityLabelInterval = 100;
                }
                else if (curVelocity > 100)
                {
                    velocityLabelInterval = 50;
                }
                else
                {
                    velocityLabelInterval = 20;
                }

                float scaleV = 0;
                rectF.Height = (float)(rootLayout.BodySize * 1.2 * _zoomRatio);
                rectF.Width = rootLayout.BodySize * 4 * _zoomRatio;
                rectF.X = x;
                rectF.Y = (float)(y - scaleHeightV - rootLayout.BodySize * 1.2 * _zoomRatio);
                strFormat.Alignment = StringAlignment.Near;
                grap.DrawLine(pen, x, y, x, y - scaleHeightV);
                grap.DrawString(scaleV.ToString("F0"), font, Brushes.Black, rectF, strFormat);
                RectangleF rectFTitle = new RectangleF(rectF.X - titleWidth, rectF.Y, rectF.Width, rectF.Height);
                grap.DrawString(Properties.Resources.String107, font, Brushes.Black, rectFTitle, strFormat);
                strFormat.Alignment = StringAlignment.Center;
                // Steps one velocity unit per pass and labels only the multiples of velocityLabelInterval.
                while (x + velocityUnit < x0pos + width)
                {
                    x += velocityUnit;
                    scaleV++;
                    if (scaleV % velocityLabelInterval == 0)
                    {
                        rectF.X = x - rootLayout.BodySize * 2 * _zoomRatio;
                        grap.DrawLine(pen, x, y, x, y - scaleHeightV);
                        // Same right-edge handling as the time axis: the last labels are pulled
                        // inside the panel and right-aligned.
                        if (x > x0pos + width - rootLayout.BodySize * 2 * _zoomRatio)
                        {
                            rectF.X = x0pos + width - 4 * rootLayout.BodySize * _zoomRatio;
                            strFormat.Alignment = StringAlignment.Far;
                        }
                        grap.DrawString(scaleV.ToString("F0"), font, Brushes.Black, rectF, strFormat);
                    }
                    if (scaleV > curVelocity)
                    {
                        break;
                    }
                }
            }
            #endregion


            #region 画分层
            // Depth ruler: vertical line down the left edge, with height reduced to the plot area
            // below the header.
            x = x0pos;
            height -= headHeight;

            grap.DrawLine(pen, x, y, x, y + height);

            float startDepth = LayoutArgs.Option.WaveListStartDepth;
            float endDepth = LayoutArgs.Option.HistogramEndDepth;
            // Pixels per depth unit. Example: start 0, end 20, MinDepth 0 and a 400 px plot give
            // 20 px per unit.
            float depthUnit = height / (endDepth - startDepth + _controller.MinDepth);

            #region 统计行列数
            // startIndex counts points shallower than startDepth, and rowCount counts points
            // within startDepth..endDepth. The later loops read indices startIndex to startIndex +
            // rowCount - 1, which match the in-range points only if Points is ordered by depth.
            int rowCount = 0;
            int startIndex = 0;
            for (int i = 0; i < swtData.Points.Count; i++)
            {
                if (swtData.Points[i].Depth < startDepth)
                {
                    startIndex++;
                }
                else if (swtData.Points[i].Depth >= startDepth && swtData.Points[i].Depth <= endDepth)
                {
                    rowCount++;
                }
            }
            #endregion

            strFormat.Alignment = StringAlignment.Near;
            rectF.X = x + scaleHeightV;
            bool newRow = false;
            float newDepth = 0;
            int colOverflow = 0;    //0:不换行

            // With a gap above 1, there is one tick per gap, from the top of the plot (the start
            // depth less MinDepth), and each label shows the depth one gap below its tick;
            // otherwise ticks are spaced evenly from the gap index 1 upward.
            if (swtData.Config.PointGap > 1)
            {
                #region 跨度大于1，则按照跨度出刻度
                // currentDepth is the last tick index and may be fractional. haveFractional marks
                // an end depth that is not a multiple of the gap. Example: end 25, gap 2 gives
                // 12.5, so ticks run to index 12 and a closing tick is added after the loop.
                float currentDepth = endDepth / _controller.SwtData.Config.PointGap;
                bool haveFractional = (endDepth % _controller.SwtData.Config.PointGap > 0) ? true : false;
                // Example: start 4, MinDepth 0, gap 2 starts the index at 3, so the first label
                // reads 6.0.
                for (int i = (int)((startDepth - _controller.MinDepth) / swtData.Config.PointGap) + 1; i <= currentDepth; i++)
                {
                    if (i * swtData.Config.PointGap > endDepth)
                    {
                        break;
                    }

                    // lineHeightV is 1, so every whole index takes a long labelled tick.
                    if (i % lineHeightV == 0)
                    {
                        grap.DrawLine(pen, x + scaleHeightV, y, x, y);
                        float record = i * _controller.SwtData.Config.PointGap;
                        if (newRow)
                        {
                            record += newDepth;
                        }
                        if (i == 0)
                        {
                            // The label is centred on the next tick down; 0.6 body sizes is half
                            // the 1.2-body-size label box.
                            rectF.Y = (float)(y + depthUnit * swtData.Config.PointGap - 0.6 * rootLayout.BodySize * _zoomRatio);
                        }
                        else
                        {
                            rectF.Y = (float)(y + depthUnit * swtData.Config.PointGap - 0.6 * rootLayout.BodySize * _zoomRatio);
                        }
                        //overflow倒数第二行表记
                        if (y + depthUnit >= y0pos + height + headHeight - 0.6 * _zoomRatio * rootLayout.BodySize && i == colOverflow)
                        {
                            rectF.Y = (float)(y0pos + height + headHeight - 1.2 * rootLayout.BodySize * _zoomRatio);
                            if (newRow)
                            {
                                rectF.Y -= depthUnit * swtData.Config.PointGap;
                            }
                        }
                        //绘制各层表记
                        if (!newRow || i < colOverflow)
                        {
                            // When endDepth is an exact multiple of the gap, the last label is
                            // raised 8 px so it stays inside the frame.
                            if (i == currentDepth) //最终点
                            {
                                rectF.Y -= 8f;
                            }
                            grap.DrawString(record.ToString("F1"), font, Brushes.Black, rectF, strFormat);
                        }
                    }
                    else
                    {
                        grap.DrawLine(pen, x + halfBranchHeightV, y, x, y);
                    }
                    // One gap down per index, in pixels.
                    y += swtData.Config.PointGap * depthUnit;
                }

                // Closes the ruler at a final depth that falls between gap multiples.
                if (haveFractional)
                {
                    grap.DrawLine(pen, x + scaleHeightV, y, x, y);
                }
                #endregion
            }
            else
            {
                #region 跨度小于1间隔取平
                // For gaps of 1 or less, ticks run from index 1 to endDepth / gap, starting at the
                // header bottom whatever startDepth is. Example: end 10, gap 0.5 gives 20 ticks
                // labelled 0.5 to 10.0.
                for (int i = (int)(endDepth / _controller.SwtData.Config.PointGap), j = 1; j <= i; j++)
                {
                    if (j * swtData.Config.PointGap > endDepth)
                    {
                        break;
                    }
                    if (j % lineHeightV == 0)
                    {
                        grap.DrawLine(pen, x + scaleHeightV, y, x, y);
                        float record = j * _controller.SwtData.Config.PointGap;
                        if (newRow)
                        {
                            record += newDepth;
                        }
                        if (j == 0)
                        {
                            rectF.Y = (float)(y + depthUnit * swtData.Config.PointGap - 0.6 * rootLayout.BodySize * _zoomRatio);
                        }
                        else
                        {
                            rectF.Y = (float)(y + depthUnit * swtData.Config.PointGap - 0.6 * rootLayout.BodySize * _zoomRatio);
                        }

                        //倒数第二行
                        if (y + depthUnit >= y0pos + height + headHeight - 0.6 * _zoomRatio * rootLayout.BodySize && j == colOverflow)
                        {
                            rectF.Y = (float)(y0pos + height + headHeight - 1.2 * rootLayout.BodySize * _zoomRatio);
                            if (newRow)
                            {
                                rectF.Y -= depthUnit * swtData.Config.PointGap;
                            }
                        }
                        if (!newRow || j < colOverflow)
                        {
                            if (j == i)
                            {
                                rectF.Y -= 8f;
                            }
                            grap.DrawString(record.ToString("F1"), font, Brushes.Black, rectF, strFormat);
                        }

                    }
                    else
                    {
                        grap.DrawLine(pen, x + halfBranchHeightV, y, x, y);
                    }
                    y += swtData.Config.PointGap * depthUnit;
                }
                #endregion
            }
            #endregion

            // On the "彩色" printer type, the point velocity and time plots are drawn in blue.
            if (LayoutArgs.Option.PrinterType.Equals("彩色"))
            {
                pen.Color = Color.Blue;
            }

            if (LayoutArgs.DataVHistogram.ShowPointVelocity)
            {
                // Step plot of point velocities. It starts at the plot's top-left corner and runs
                // across to the speed of Points[0], whatever startIndex is.
                float speed = type == EWaveType.Shear ?
                    swtData.Points[0].SwSpeed :
                    _controller.SwtData.Points[0].PwSpeed;
                List<PointF> pointFList = new List<PointF>();
                pointFList.Add(new PointF(x0pos + titleWidth, y0pos + headHeight));
                pointerX = x0pos + titleWidth + speed * velocityUnit;
                pointerY = y0pos + headHeight;
                pointFList.Add(new PointF(pointerX, pointerY));

                int rowEnd = startIndex + rowCount;
                float coordy = 0;
                for (int i = startIndex; i < rowEnd; i++)
                {
                    speed = type == EWaveType.Shear ?
                        swtData.Points[i].SwSpeed :
                        _controller.SwtData.Points[i].PwSpeed;
                    pointerX = x0pos + titleWidth + speed * velocityUnit;
                    // y builds up point by point: index 0 is placed by its own depth, and each
                    // later point adds its depth gap from the point before it, measured from where
                    // the previous point landed.
                    if (i == 0)
                    {
                        coordy = pointerY + height * (swtData.Points[i].Depth / (endDepth - startDepth + _controller.MinDepth));
                    }
                    else if (i >= 1)
                    {
                        coordy = pointerY + height * ((swtData.Points[i].Depth - swtData.Points[i - 1].Depth) / (endDepth - startDepth + _controller.MinDepth));
                    }

                    pointFList.Add(new PointF(pointerX, coordy));
                    pointerY = coordy;
                }
                // Each pair gives a horizontal run at the earlier depth out to the next speed,
                // then a drop to the next depth, so each point's speed holds over the interval
                // that ends at its depth.
                for (int i = 0; i < pointFList.Count - 1; i++)
                {
                    grap.DrawLine(pen, pointFList[i].X, pointFList[i].Y, pointFList[i + 1].X, pointFList[i].Y);
                    grap.DrawLine(pen, pointFList[i + 1].X, pointFList[i].Y, pointFList[i + 1].X, pointFList[i + 1].Y);
                }
            }
            #region 画时间直方图
            // Time plot: one circle per in-range point, linked by a polyline that starts at the
            // plot's top-left corner.
            if (LayoutArgs.DataVHistogram.ShowPointTime)
            {
                List<PointF> pointFList = new List<PointF>();
                pointerX = x0pos + titleWidth;
                pointerY = y0pos + headHeight;
                pointFList.Add(new PointF(pointerX, pointerY));
                float depth = 0;

                int endIndex = startIndex + rowCount;
                for (int i = startIndex; i < endIndex; i++)
                {
                    if (swtData.Points[i].Depth > endDepth)
                    {
                        break;
                    }

                    float time = type == EWaveType.Shear ?
                        _controller.SwtData.Points[i].SwTime :
                        _controller.SwtData.Points[i].PwTime;
                    // Example: axis minimum 0, 10 px per unit and time 12.5 put the point 125 px
                    // right of the plot's left edge.
                    pointerX = x0pos + titleWidth + (time - minTimeXAxis) * timeUnit;

                    // Same cumulative depth placement as the velocity step plot.
                    if (i == 0)
                    {
                        depth = pointerY + height * (swtData.Points[i].Depth / (endDepth - startDepth + _controller.MinDepth));
                    }
                    else if (i >= 1)
                    {
                        depth = pointerY + height * ((swtData.Points[i].Depth - swtData.Points[i - 1].Depth) / (endDepth - startDepth + _controller.MinDepth));
                    }
                    pointerY = depth;

                    pointFList.Add(new PointF(pointerX, depth));

                    // 7 px circle whose box starts 4 px up and left of the point, so it sits about
                    // centred; the pen is made and disposed for each point.
                    using (Pen circlePen = new Pen(Color.Blue, 1f))
                    {
                        grap.DrawEllipse(circlePen, (float)(pointerX - 4), (float)(depth - 4), 7, 7);
                    }
                }
                // The polyline links the top-left origin and every point in depth order. With no
                // point in the depth range only the origin is listed, and no line is drawn.
                if (pointFList.Count > 1)
                {
                    grap.DrawLines(pen, pointFList.ToArray());
                }
            }
            #endregion

            // On the "彩色" printer type, the soil layers are drawn in red.
            if (LayoutArgs.Option.PrinterType.Equals("彩色"))
            {
                pen.Color = Color.Red;
            }

            #region 画土层速度
            // Staircase of soil-layer velocities. For each layer it draws a horizontal run at the
            // layer top from the previous speed to this one, then a vertical run down through the
            // layer's pixel height.
            if (LayoutArgs.DataVHistogram.ShowSoilVelocity)
            {

                float halfRowHeight;//半行高
                float soilPointerX = (x0pos + titleWidth);//土层跟踪X左上角
                float wholeRowHeight = y0pos + headHeight;//完整行高
                float soilPointerY = wholeRowHeight;//土层跟踪Y左上角

                for (int i = 0; i < _controller.SoilCount; i++)
                {
                    float speed = type == EWaveType.Shear ?
                        swtData.Soils.Data[i].Param.SwSpeed :
                        swtData.Soils.Data[i].Param.PwSpeed;
                    // A NaN speed is drawn as 0.
                    if (float.IsNaN(speed))//类型检查
                    {
                        speed = 0;
                    }
                    float speedPointerIndex = (x0pos + titleWidth + speed * velocityUnit);//速度针脚位置

                    // For the first layer, it is skipped when it ends above the first point's
                    // depth or when startDepth lies below that point. Otherwise its height runs
                    // from the plot top to its end depth. Example: end 3, start 0, MinDepth 0,
                    // span 20 and 400 px give 60 px.
                    if (i == 0)//最上行
                    {
                        if (swtData.Soils.Data[i].Param.EndDepth < swtData.Points[i].Depth)
                        {
                            continue;
                        }

                        halfRowHeight = (swtData.Soils.Data[i].Param.EndDepth - startDepth + _controller.MinDepth) / (endDepth - startDepth + _controller.MinDepth) * height;
                        if (startDepth > swtData.Points[i].Depth)//跳过当层跟踪
                        {
                            continue;
                        }
                    }
                    else
                    {

                        // A layer ending above endDepth gets the gap between its end depth and the
                        // previous layer's end depth. A layer ending exactly at endDepth uses
                        // endDepth minus the previous end plus MinDepth.
                        if (swtData.Soils.Data[i].Param.EndDepth < endDepth)
                        {
                            halfRowHeight = (swtData.Soils.Data[i].Param.EndDepth - swtData.Soils.Data[i - 1].Param.EndDepth) / (endDepth - startDepth + _controller.MinDepth) * height;
                        }
                        else if (swtData.Soils.Data[i].Param.EndDepth > endDepth)
                        {
                            halfRowHeight = (swtData.Soils.Data[i].Param.EndDepth - ((swtData.Soils.Data[i].Param.EndDepth - endDepth) / (endDepth - startDepth + _controller.MinDepth))) * (height);
                        }
                        else
                        {
                            halfRowHeight = (endDepth - swtData.Soils.Data[i - 1].Param.EndDepth + _controller.MinDepth) / (endDepth - startDepth + _controller.MinDepth) * height;
                        }
                    }
                    grap.DrawLine(pen, soilPointerX, soilPointerY, speedPointerIndex, soilPointerY);
                    wholeRowHeight = soilPointerY;
                    soilPointerY = wholeRowHeight + halfRowHeight;

                    // Keeps the staircase from running below the plot's bottom edge.
                    soilPointerY = Math.Min(y0pos + height + headHeight, soilPointerY);//不超出绘图区域

                    grap.DrawLine(pen, speedPointerIndex, wholeRowHeight, speedPointerIndex, soilPointerY);
                    // The next layer's horizontal run starts from this layer's speed.
                    soilPointerX = speedPointerIndex;
                }
            }
            #endregion

            // Colour is reset before the pen is disposed; font, pen and format are all owned by
            // this call.
            pen.Color = Color.Black;
            font.Dispose();
            pen.Dispose();
            strFormat.Dispose();
        }
        #endregion

        #region 横向叠加款项列表打印
        /// <summary>
        /// Draws a wave-list page. Shear draws two traces per point: a solid trace from channel
        /// CurDirection and a dashed trace from channel CurDirection + 3. P waves draw one trace
        /// from channel CurDirection + 6. type chooses between the page header and the Word frame.
        /// </summary>
        private void printWaveList(ref Graphics grap, EWaveType printType, EDrawType type = EDrawType.ExportPrint)
        {
            CSWTReportLayout rootLayout = LayoutArgs.Layout;
            int reportWidth = rootLayout.ReportWidth;
            // Usable height is the report height less the title and footer, before zooming.
            int reportHeight = rootLayout.ReportHeight - rootLayout.TitleHeight - LayoutArgs.Footer.Size;

            reportWidth *= _zoomRatio;
            reportHeight *= _zoomRatio;

            float x0pos = 0, y0pos = 0;
            float x = 0, y = 0;
            int rowHeight = 0;
            string str;
            RectangleF rectF = new RectangleF();
            Font font = new Font("宋体", rootLayout.BodySize * _zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel);
            Pen pen = new Pen(Color.Black, 0.1f * _zoomRatio);
            StringFormat strFormat = new StringFormat();
            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.Alignment = StringAlignment.Center;

            // Print, bitmap and WMF output draw the general header and start below the margin, the
            // title and three header rows, keeping 20 more units. Word output instead draws a
            // frame from 0,0 with its height scaled by _adjust and keeps 20 units.
            switch (type)
            {
                case EDrawType.ExportPrint:
                    printGeneralHeader(ref grap);
                    x = LayoutArgs.MarginLeft * _zoomRatio;
                    y = LayoutArgs.MarginTop * _zoomRatio + rootLayout.TitleHeight * _zoomRatio + rootLayout.RowHeight * 3 * _zoomRatio;
                    reportHeight -= (rootLayout.RowHeight * 3 + 20) * _zoomRatio;
                    break;

                case EDrawType.ExportBmp:
                    printGeneralHeader(ref grap);
                    x = LayoutArgs.MarginLeft * _zoomRatio;
                    y = LayoutArgs.MarginTop * _zoomRatio + rootLayout.TitleHeight * _zoomRatio + rootLayout.RowHeight * 3 * _zoomRatio;
                    reportHeight -= (rootLayout.RowHeight * 3 + 20) * _zoomRatio;
                    break;

                case EDrawType.ExportWmf:
                    printGeneralHeader(ref grap);
                    x = LayoutArgs.MarginLeft * _zoomRatio;
                    y = LayoutArgs.MarginTop * _zoomRatio + rootLayout.TitleHeight * _zoomRatio + rootLayout.RowHeight * 3 * _zoomRatio;
                    reportHeight -= (rootLayout.RowHeight * 3 + 20) * _zoomRatio;
                    break;

                case EDrawType.ExportWord:
                    reportHeight = (int)(reportHeight * _adjust) - rowHeight;
                    grap.DrawRectangle(pen, x, y + rowHeight, reportWidth, reportHeight);
                    reportHeight -= 20 * _zoomRatio;
                    break;
            }

            #region 绘制图谱
            // The channel is chosen before GetXAxisScale below, as in the histogram.
            if (printType == EWaveType.Shear)
            {
                if (LayoutArgs.DataWaveList.ShowSWaveX)
                {
                    _controller.CurDirection = 0; //X正向检波
                }
                else
                {
                    _controller.CurDirection = 1; //X反向检波
                }
            }
            else
            {
                _controller.CurDirection = 2; //P波
            }
            CSWTData swtData = _controller.SwtData;

            float colWidth = reportWidth / LayoutArgs.Option.WaveListCols;
            float traceRowHeight = 0;
            // Rows per column default to the point count. When the depth window is narrower than
            // MaxDepth, a gap of 1 or more gives window / gap + 1 rows, and no points give 0.
            // Example: window 2..20, gap 1 gives 19 rows.
            int maxRowCount = _controller.PointsCount;
            if (_controller.MaxDepth > LayoutArgs.Option.WaveListEndDepth - LayoutArgs.Option.WaveListStartDepth)
            {
                if (_controller.SwtData.Points.Count > 0)
                {
                    //边界发生变化时的最大行数修正
                    if (_controller.SwtData.Config.PointGap >= 1)
                    {
                        maxRowCount = (int)((LayoutArgs.Option.WaveListEndDepth - LayoutArgs.Option.WaveListStartDepth
                            ) / _controller.SwtData.Config.PointGap) + 1;
                    }
                }
                else
                {
                    maxRowCount = 0;
                }
            }
            // Two columns split the rows, rounding up: 19 becomes 10.
            if (LayoutArgs.Option.WaveListCols == 2)
            {
                maxRowCount = (maxRowCount + 1) >> 1;
            }

            // Both operands are integers, so the row height is truncated. Example: 700 / 19 gives
            // 36.
            traceRowHeight = reportHeight / maxRowCount;        //行高
            float leftColWidth = 40 * _zoomRatio;
            int k = 0;
            float x1, x2, y1, y2;
            float minTime = 0;
            float curTime = _controller.GetXAxisScale(ref minTime);
            // Time units per pixel. Example: axis 0..100 over a 400 px trace area gives 0.25, so a
            // time of 20 lands 80 px in.
            float xUnitWidth = (curTime - minTime) / (colWidth - leftColWidth);
            float time;
            // Each sample moves x right by sample / xUnitWidth pixels.
            float sample = _controller.SampleInteval;

            for (int i = 0; i < LayoutArgs.Option.WaveListCols; i++)
            {
                // Trace area of column i starts after its depth-label strip.
                x0pos = x + i * colWidth + leftColWidth;
                y0pos = y + rowHeight;

                float maxX = x0pos + colWidth - leftColWidth;  //当前列 绘制的横坐标的最大值
                grap.DrawLine(pen, x0pos, y0pos, x0pos, y0pos + reportHeight);

                rectF.X = x0pos - leftColWidth;
                rectF.Y = y0pos + traceRowHeight / 2f;
                rectF.Width = leftColWidth;
                rectF.Height = traceRowHeight;
                for (int j = 0; j < maxRowCount; j++)
                {
                    // Points fill column by column, from the first point at or below the start
                    // depth. For example, points at 0, 1, 2 and so on, a start of 2 and 10 rows
                    // per column put column 1, row 3 at index 15. The loop stops at the point
                    // count or past the end depth.
                    k = swtData.Points.FindIndex(p => p.Depth >= LayoutArgs.Option.WaveListStartDepth) + i * maxRowCount + j;
                    if (k >= _controller.PointsCount || swtData.Points[k].Depth > LayoutArgs.Option.WaveListEndDepth)
                    {
                        break;
                    }
                    CSWTPointData pointData = swtData.Points[k];

                    float arrivalX = -1;//首波坐标
                    float maxY = pointData.GetMaxY(_controller.WaveType, _controller.CurDirection);

                    // Peak amplitude fills 95 percent of half a row. A peak of 0.0001 or less
                    // gives scale 0, which draws a flat trace.
                    float scaleY = maxY > 0.0001 ? traceRowHeight / 2f / maxY * 95 / 100 : 0f;
                    float pointerY = y0pos + j * traceRowHeight + traceRowHeight / 2f;
                    // Dotted zero line, then the pen's previous dash style is put back.
                    DashStyle dashStyle = pen.DashStyle;

                    pen.DashStyle = DashStyle.Dot;
                    grap.DrawLine(pen, x0pos, pointerY, maxX, pointerY);
                    pen.DashStyle = dashStyle;
                    if (printType == EWaveType.Shear)
                    {
                        pen.DashStyle = DashStyle.Solid;

                        if (LayoutArgs.Option.PrinterType.Equals("彩色"))
                        {
                            pen.Color = Color.Red;
                        }

                        // Trace start time is the delay plus a per-channel shift from
                        // MoveLRCounter. A lead-in runs along the zero line to the start, then up
                        // or down to the first sample.
                        time = pointData.SwDelayTime;
                        time += pointData.MoveLRCounter[_controller.CurDirection + 0];
                        x1 = x2 = x0pos + (time - minTime) / xUnitWidth;
                        y1 = y2 = pointerY - pointData.Data[_controller.CurDirection + 0][0] * scaleY;
                        // Lead-ins and segments are drawn only while their starting x lies
                        // strictly inside the column.
                        if (x1 > x0pos && x1 < maxX)
                        {
                            grap.DrawLine(pen, x0pos, pointerY, x1, pointerY);
                            grap.DrawLine(pen, x1, pointerY, x1, y1);
                        }

                        for (int m = 1; m < _controller.SampleLen; m++)
                        {
                            x2 += sample / xUnitWidth;
                            y2 = pointerY - pointData.Data[_controller.CurDirection + 0][m] * scaleY;
                            if (x1 > x0pos && x1 < maxX)
                            {
                                grap.DrawLine(pen, x1, y1, x2, y2);
                            }

                            x1 = x2;
                            y1 = y2;
                        }

                        if (LayoutArgs.Option.PrinterType.Equals("彩色"))
                        {
                            pen.Color = Color.Blue;
                        }
                        time = pointData.SwDelayTime;
                        time += pointData.MoveLRCounter[_controller.CurDirection + 3];
                        x1 = x2 = x0pos + (time - minTime) / xUnitWidth;
                        y1 = y2 = pointerY - pointData.Data[_controller.CurDirection + 3][0] * scaleY;

                        if (x1 > x0pos && x1 < maxX)
                        {
                            grap.DrawLine(pen, x0pos, pointerY, x1, pointerY);
                            grap.DrawLine(pen, x1, pointerY, x1, y1);
                        }
                        // Gapped pattern for the second trace: step is 2, or 2 times SampleLen /
                        // 1024 in integer division. Example: 2048 samples give step 4, so samples
                        // 1 to 3 are drawn, 4 to 7 skipped and 8 to 11 drawn.
                        int step = 2;
                        if (_controller.SampleLen > 1024)
                        {
                            step *= _controller.SampleLen / 1024;
                        }
                        for (int m = 1; m < _controller.SampleLen; m++)
                        {
                            x2 += sample / xUnitWidth;
                            y2 = pointerY - pointData.Data[_controller.CurDirection + 3][m] * scaleY;
                            if (m / step % 2 == 0 && x1 > x0pos && x1 < maxX)//每隔step个点画一段，其余画空
                            {
                                grap.DrawLine(pen, x1, y1, x2, y2);
                            }
                            x1 = x2;
                            y1 = y2;
                        }

                        pen.DashStyle = DashStyle.Solid;
                        // Arrival marker x comes from the point's picked shear time, on the same
                        // time scale.
                        arrivalX = x0pos + (pointData.SwTime - minTime) / xUnitWidth;
                    }
                    else
                    {

                        if (LayoutArgs.Option.PrinterType.Equals("彩色"))
                        {
                            pen.Color = Color.Green;
                        }

                        // P waves use one trace from channel CurDirection + 6, drawn solid.
                        time = pointData.PwDelayTime;
                        time += pointData.MoveLRCounter[_controller.CurDirection + 6];
                        x1 = x2 = x0pos + (time - minTime) / xUnitWidth;
                        y1 = y2 = pointerY - pointData.Data[_controller.CurDirection + 6][0] * scaleY;

                        if (x1 > x0pos && x1 < maxX)
                        {
                            grap.DrawLine(pen, x0pos, pointerY, x1, pointerY);
                            grap.DrawLine(pen, x1, pointerY, x1, y1);
                        }

                        for (int m = 1; m < _controller.SampleLen; m++)
                        {
                            x2 += sample / xUnitWidth;
                            y2 = pointerY - pointData.Data[_controller.CurDirection + 6][m] * scaleY;
                            if (x1 > x0pos && x1 < maxX)
                            {
                                grap.DrawLine(pen, x1, y1, x2, y2);
                            }
                            x1 = x2;
                            y1 = y2;
                        }
                        arrivalX = x0pos + (pointData.PwTime - minTime) / xUnitWidth;
                    }

                    // The arrival marker spans the whole row, 1 px lower; it is skipped when its x
                    // is not above 0.
                    if (arrivalX > 0)    //画首波标记
                    {
                        grap.DrawLine(pen, arrivalX, pointerY - traceRowHeight / 2 + 1, arrivalX, pointerY + traceRowHeight / 2 + 1);
                    }

                    // Colour goes back to black for the depth tick, 15 percent of the label strip
                    // wide, and the two-decimal depth label centred in that strip.
                    pen.Color = Color.Black;
                    double branchLen = Math.Round(leftColWidth * 0.15);
                    int tickStartX = (int)(x0pos - branchLen);
                    grap.DrawLine(pen, tickStartX, pointerY, x0pos, pointerY);
                    str = pointData.Depth.ToString("F2");
                    grap.DrawString(str, font, Brushes.Black, x0pos - leftColWidth / 2f, pointerY, strFormat);
                }
            }
            #endregion

            // Shear legend under the traces: a short solid line with String108, then 50 units to
            // the right a 5-on 5-off dashed line with String109, in red and blue on the "彩色"
            // printer type to match the traces.
            if (printType == EWaveType.Shear)
            {
                pen.DashStyle = DashStyle.Solid;

                if (LayoutArgs.Option.PrinterType.Equals("彩色"))
                {
                    pen.Color = Color.Red;
                }

                float mainColBottom = y + reportHeight;
                RectangleF textF = new RectangleF(x + leftColWidth + 20 * _zoomRatio, mainColBottom + rowHeight, 40 * _zoomRatio, 20 * _zoomRatio);
                Font footFont = new Font("宋体", 10 * _zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel);
                strFormat.Alignment = StringAlignment.Near;
                grap.DrawLine(pen, x + leftColWidth, mainColBottom + 10 * _zoomRatio + rowHeight, x + leftColWidth + 20 * _zoomRatio, mainColBottom + 10 * _zoomRatio + rowHeight);
                pen.DashStyle = DashStyle.Custom;
                pen.DashPattern = new float[] { 5, 5 };
                grap.DrawString(Properties.Resources.String108, footFont, Brushes.Black, textF, strFormat);

                if (LayoutArgs.Option.PrinterType.Equals("彩色"))
                {
                    pen.Color = Color.Blue;
                }

                grap.DrawLine(pen, x + leftColWidth + 50 * _zoomRatio, mainColBottom + 10 * _zoomRatio + rowHeight, x + leftColWidth + 70 * _zoomRatio, mainColBottom + 10 * _zoomRatio + rowHeight);
                textF.X += 50 * _zoomRatio;
                grap.DrawString(Properties.Resources.String109, footFont, Brushes.Black, textF, strFormat);
                footFont.Dispose();

                strFormat.Alignment = StringAlignment.Center;
            }
            // Font, pen and format belong to this call and are released here.
            font.Dispose();
            pen.Dispose();
            strFormat.Dispose();
        }
        #endregion
    }
}
