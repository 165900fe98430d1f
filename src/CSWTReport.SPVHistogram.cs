/*
 * Draws one histogram column of the report into the rectangle given by x0pos, y0pos, width and
 * height. First it draws a header with a title and up to two horizontal axes, arrival time in ms
 * and velocity in m/s. Both axes start after a narrow head column that holds the axis names. Below
 * the header it draws a vertical depth axis, then overlays stepped per-point velocities, an
 * arrival-time polyline with circles, and stepped soil-layer velocities. The axis pass sets the
 * pixel scales timeStep, velScale and hGap, and each curve is drawn only under the same flag that
 * built the scale it reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace WelsaRia
{
    public partial class CSWTReport
    {
        #region 绘图
        /// <summary>
        /// 绘制波速直方图
        /// </summary>
        /// <param name="grap"></param>
        /// <param name="x0pos"></param>
        /// <param name="y0pos"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="headHeight"></param>
        /// <param name="type"></param>
        private void drawSPVHistogram(ref Graphics grap, float x0pos, float y0pos, float width,
            float height, float headHeight, EWaveType type)
        {
            CSWTReportLayout layout = LayoutArgs.Layout;
            string strTitle;
            RectangleF rect = new RectangleF();
            float baseX = x0pos;
            float baseY = y0pos;
            // All sizes in this method are multiplied by _zoomRatio, so the font, pen and tick
            // lengths grow and shrink with the zoom.
            Font font = new Font("" + "宋体", layout.BodySize * _zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel);
            Pen pen = new Pen(Color.Black, 0.1f * _zoomRatio);
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Center;
            // This fixed head column on the left of every axis holds the axis name; all scale and
            // curve x positions are offset by it.
            float histoHeadWidth = 30 * _zoomRatio;
            CSWTData swtdata = _controller.SwtData;

            rect.X = baseX;
            rect.Y = baseY + 2f;
            rect.Width = width;
            // The header is split into three rows (title, time axis, velocity axis) when the time
            // axis and a velocity axis are both shown, and into two rows otherwise.
            if (LayoutArgs.DataVHistogram.ShowPointTime && (LayoutArgs.DataVHistogram.ShowPointVelocity || LayoutArgs.DataVHistogram.ShowSoilVelocity))
            {
                rect.Height = headHeight / 3;
                if (type == EWaveType.Shear)
                    strTitle = " S波速(m/s)";
                else
                    strTitle = "P波速(m/s)";
            }
            else
            {
                rect.Height = headHeight / 2;
                // With only the time axis shown, the title names arrival time instead of a wave
                // velocity; with no flag set, the velocity title is used.
                if (LayoutArgs.DataVHistogram.ShowPointTime && !LayoutArgs.DataVHistogram.ShowPointVelocity && !LayoutArgs.DataVHistogram.ShowSoilVelocity)
                {
                    strTitle = " 波至时(ms)";
                }
                else
                {
                    if (type == EWaveType.Shear)
                        strTitle = " S波速(m/s)";
                    else
                        strTitle = "P波速(m/s)";
                }
            }
            // The title is drawn centered in the first header row, 2 pixels below the top.
            grap.DrawString(strTitle, font, Brushes.Black, rect, format);
            //上部横线
            grap.DrawLine(pen, baseX, baseY + rect.Height, baseX + width, baseY + rect.Height);

            float timeScale = 0;
            float timeStep = 0;
            float x = baseX;
            // The time axis baseline lies two rows down: at two thirds of headHeight in the
            // three-row layout, or at the bottom of the header in the two-row layout.
            float y = baseY + 2 * rect.Height;
            if (LayoutArgs.DataVHistogram.ShowPointTime) //绘制至至时柱
            {
                grap.DrawLine(pen, x, y, x + width, y);

                // GetXAxisScale fills timeScale with the start time of the axis; its return value
                // is used below as the upper limit for the end time.
                float scale = _controller.GetXAxisScale(ref timeScale);
                float maxTimeMS = _controller.SwtData.GetMaxTime(type) + 5;
                // The end time is the measured maximum plus 5 ms, kept above timeScale by at least
                // 1 ms and capped at the returned limit, then rounded to a whole millisecond.
                if (maxTimeMS <= timeScale)
                {
                    maxTimeMS = timeScale + 1;
                }
                else if (maxTimeMS >= scale)
                {
                    maxTimeMS = scale;
                }
                maxTimeMS = (float)Math.Round(maxTimeMS);
                // Pixels per millisecond. Example: width 200, head column 30, timeScale 0 and end
                // time 50 give 170 / 50 = 3.4 px per ms.
                timeStep = (width - histoHeadWidth) / (maxTimeMS - timeScale);
                x += histoHeadWidth;//整库宽度先要减去前面的宽度
                float timeTickLength = 8 * _zoomRatio;
                float curTime = timeScale;

                rect.Height = (float)(layout.BodySize * 1.2 * _zoomRatio);
                rect.Width = layout.BodySize * 4 * _zoomRatio;
                // The tick label rectangle starts at the zero tick and is left-aligned, so the
                // first value is not cut off by the head column.
                rect.X = x;//RECT 要移动到刻度点的前面
                rect.Y = (float)(y - timeTickLength - layout.BodySize * 1.2 * _zoomRatio);
                format.Alignment = StringAlignment.Near;

                grap.DrawLine(pen, x, y, x, y - timeTickLength);
                grap.DrawString(curTime.ToString("F0"), font, Brushes.Black, rect, format);
                // The same rectangle shifted left by the head column holds the axis name; it is
                // reused below for tick labels, with X recomputed each time.
                RectangleF r = new RectangleF(rect.X - histoHeadWidth, rect.Y, rect.Width, rect.Height);
                grap.DrawString((" 波至时"), font, Brushes.Black, r, format);
                format.Alignment = StringAlignment.Center;
                // Each pass moves one millisecond to the right. The loop stops at the right edge
                // of the column or once the time passes the rounded end time.
                while (x + timeStep < (x0pos + width))
                {
                    x += timeStep;
                    curTime++;
                    // Labels are spaced so they do not crowd, with at least 10 ms between them. At
                    // 3.4 px per ms, 25 / 3.4 truncates to 7, which is raised to 10, so labels
                    // fall on 10, 20, 30 ms; at 0.5 px per ms the gap is 50 ms. Only labeled times
                    // get a tick mark.
                    int iTimeGap = (int)(25 / timeStep);
                    iTimeGap = iTimeGap < 10 ? 10 : iTimeGap;
                    if (curTime % iTimeGap == 0)
                    {
                        r.X = x - layout.BodySize * 2 * _zoomRatio;
                        grap.DrawLine(pen, x, y, x, y - timeTickLength);
                        // A label centered on a tick near the right edge would overflow the
                        // column. It is instead right-aligned against the edge, and the Far
                        // alignment stays set for the rest of the loop.
                        if (x > x0pos + width - layout.BodySize * 2 * _zoomRatio)
                        {
                            r.X = x0pos + width - 4 * layout.BodySize * _zoomRatio;
                            format.Alignment = StringAlignment.Far;
                        }
                        grap.DrawString(curTime.ToString("F0"), font, Brushes.Black, r, format);
                    }
                    if (curTime > maxTimeMS)
                        break;
                }
            }
            // baseY now points at the bottom of the header, which is both the velocity axis
            // baseline and the top of the plot area.
            baseY += headHeight;
            //绘制波速柱x方向

            float velScale = 0;
            float tickLength = 8 * _zoomRatio;
            float shortTickLength = 5 * _zoomRatio;
            float velTickNum = 1;
            if (LayoutArgs.DataVHistogram.ShowPointVelocity || LayoutArgs.DataVHistogram.ShowSoilVelocity)
            {
                grap.DrawLine(pen, baseX, baseY, baseX + width, baseY);

                // When the measured maximum is below the configured maximum, 50% headroom is
                // added. Example: 400 becomes 600, which picks a label step of 200 below. A
                // non-positive result falls back to 500.
                float maxSpeed = _controller.SwtData.GetMaxVelocity(type);
                if (maxSpeed < _controller.SwtData.Config.MaxVelocity)
                {
                    //若实测值小于最大波速，则＋一定余量
                    maxSpeed = maxSpeed * 3/2;
                }
                if (maxSpeed <= 0)
                    maxSpeed = 500;

                // Pixels per m/s. With width 200, head column 30 and maxSpeed 600 this is about
                // 0.283 px per m/s.
                velScale = (width - histoHeadWidth) / maxSpeed;
                baseX += histoHeadWidth;
                float velScaleUnit;
                // The label step grows with the axis range, from 20 m/s for up to 100 m/s to 1000
                // m/s above 4000 m/s.
                if (maxSpeed > 4000)
                {
                    velScaleUnit = 1000;
                }
                else if (maxSpeed > 2000)
                {
                    velScaleUnit = 500;
                }
                else if (maxSpeed > 1000)
                {
                    velScaleUnit = 300;
                }
                else if (maxSpeed > 500)
                {
                    velScaleUnit = 200;
                }
                else if (maxSpeed > 300)
                {
                    velScaleUnit = 100;
                }
                else if (maxSpeed > 100)
                {
                    velScaleUnit = 50;
                }
                else
                {
                    velScaleUnit = 20;
                }
                float curVel = 0;
                rect.Height = (float)(layout.BodySize * 1.2 * _zoomRatio);
                rect.Width = layout.BodySize * 4 * _zoomRatio;
                rect.X = baseX;
                rect.Y = (float)(baseY - tickLength - layout.BodySize * 1.2 * _zoomRatio);

                format.Alignment = StringAlignment.Near;
                grap.DrawLine(pen, baseX, baseY, baseX, baseY - tickLength);
                grap.DrawString(curVel.ToString("F0"), font, Brushes.Black, rect, format);
                // As on the time axis, this rectangle in the head column shows the velocity axis
                // name.
                RectangleF r = new RectangleF(rect.X - histoHeadWidth, rect.Y, rect.Width, rect.Height);
                grap.DrawString((" 波速度"), font, Brushes.Black, r, format);
                format.Alignment = StringAlignment.Center;
                // The loop walks the axis one m/s at a time and draws a tick and a centered label
                // at each multiple of velScaleUnit. It ends at the right edge or just past
                // maxSpeed.
                while (baseX + velScale < (x0pos + width))
                {
                    baseX += velScale;
                    curVel++;
                    if (curVel % velScaleUnit == 0)
                    {
                        rect.X = baseX - layout.BodySize * 2 * _zoomRatio;
                        grap.DrawLine(pen, baseX, baseY, baseX, baseY - tickLength);
                        if (baseX > x0pos + width - layout.BodySize * 2 * _zoomRatio)
                        {
                            rect.X = x0pos + width - 4 * layout.BodySize * _zoomRatio;
                            format.Alignment = StringAlignment.Far;
                        }
                        grap.DrawString(curVel.ToString("F0"), font, Brushes.Black, rect, format);
                    }
                    // baseX has been moved along the axis here; it is reset to x0pos before the
                    // depth axis is drawn.
                    if (curVel > maxSpeed)
                        break;
                }
            }
            //根据数据绘制波速历史-水平直方图
            baseX = x0pos;
            // From here on height is only the plot area below the header, whose top is y0pos +
            // headHeight.
            height -= headHeight;
            grap.DrawLine(pen, baseX, baseY, baseX, baseY + height);//绘制垂直坐标轴（深度方向）
            float fromDepth = LayoutArgs.Option.WaveListStartDepth;
            float toDepth = LayoutArgs.Option.HistogramEndDepth;
            int nData = 0;
            int iFrom = 0;
            // iFrom counts the points above the start depth and nData counts the points inside the
            // depth window. The curves below walk indexes iFrom to iFrom + nData - 1, which match
            // the windowed points when Points is in ascending depth order.
            for (int i = 0; i < swtdata.Points.Count; i++)
            {
                if (swtdata.Points[i].Depth < fromDepth)
                {
                    iFrom++;
                }
                else if (swtdata.Points[i].Depth >= fromDepth && swtdata.Points[i].Depth <= toDepth)
                {
                    nData++;
                }

            }
            // Pixels per metre of depth. Example: height 500, start depth 0, end depth 20 and
            // MinDepth 0 give 25 px per metre.
            float hGap = height / (toDepth - fromDepth + _controller.MinDepth);


            format.Alignment = StringAlignment.Near;
            rect.X = baseX + tickLength;
            float ruleDepth;
            bool bDrawRuleThick = false;
            int iFromTickProcess = 0;
            // With a point gap above 1 m, ticks start at the top of the plot (the start depth less
            // MinDepth) and sit one gap apart; each label shows the depth one gap below its tick.
            // Otherwise the else branch counts ticks from 1. velTickNum is 1, so every tick gets
            // the long mark and a label.
            if (swtdata.Config.PointGap > 1) //特殊要求：在任何情况下，递刻度不小于1m
            {
                float tickNumToDepth = toDepth / _controller.SwtData.Config.PointGap;
                // Example: start depth 0, MinDepth 0, gap 2 and end depth 20 give ticks 1 to 10,
                // labeled 2.0 to 20.0 and 50 px apart at 25 px per metre.
                for (int iTick = (int)((fromDepth - _controller.MinDepth) / swtdata.Config.PointGap) + 1; iTick <= tickNumToDepth; iTick++)
                {
                    if (iTick * swtdata.Config.PointGap > toDepth)
                        break;
                    if (iTick % velTickNum == 0)
                    {
                        grap.DrawLine(pen, baseX + tickLength, baseY, baseX, baseY);
                        ruleDepth = iTick * _controller.SwtData.Config.PointGap;
                        if (bDrawRuleThick)	//超过了厚度
                            ruleDepth += ruleDepth;
                        if (iTick == 0)
                        {
                            // Both branches give the same position. The label rectangle is 1.2
                            // body sizes tall and vertically centered, so moving it up by 0.6
                            // centers the text on the line one gap below the tick.
                            rect.Y = (float)(baseY + hGap * swtdata.Config.PointGap - 0.6 * layout.BodySize * _zoomRatio);
                        }
                        else
                        {
                            rect.Y = (float)(baseY + hGap * swtdata.Config.PointGap - 0.6 * layout.BodySize * _zoomRatio);
                        }
                        // With iFromTickProcess at 0, this move to just above the plot bottom
                        // applies only to a tick numbered 0 that would fall off the plot.
                        if (baseY + hGap >= (y0pos + height + headHeight) - 0.6 * _zoomRatio * layout.BodySize &&
                            iTick == iFromTickProcess)
                        {
                            rect.Y = (float)(y0pos + height + headHeight) - 1.2f * layout.BodySize * _zoomRatio;
                            if (bDrawRuleThick)
                                rect.Y -= hGap * swtdata.Config.PointGap;
                        }
                        // bDrawRuleThick stays false in this method, so every tick reaching this
                        // point is labeled and ruleDepth is never doubled.
                        if (!bDrawRuleThick || iTick >= iFromTickProcess)//不是分层线的点上面才画刻度，另外，加了0.6，使刻度值与线相接近
                        {
                            if (iTick == tickNumToDepth)
                            {
                                // The last label is raised 8 pixels (not scaled by zoom). The
                                // float comparison matches only when the end depth is an exact
                                // multiple of the point gap.
                                rect.Y -= 8;
                            }
                            grap.DrawString(ruleDepth.ToString("F1"), font, Brushes.Black, rect, format);
                        }
                    }
                    else
                        grap.DrawLine(pen, baseX + shortTickLength, baseY, baseX, baseY);
                    baseY += swtdata.Config.PointGap * hGap;

                }//每N个点出一个刻度
            }
            else
            {
                // With a gap of 1 m or less, tick numbering starts at 1 regardless of the start
                // depth. Example: end depth 20 and gap 0.5 give 40 ticks, 12.5 px apart at 25 px
                // per metre.
                int iGapPt = (int)(toDepth / _controller.SwtData.Config.PointGap);
                for (int iTick = 1; iTick <= iGapPt; iTick++)
                {
                    if (iTick * swtdata.Config.PointGap > toDepth)
                        break;
                    if (iTick % velTickNum == 0)
                    {
                        grap.DrawLine(pen, baseX + tickLength, baseY, baseX, baseY);
                        ruleDepth = iTick * _controller.SwtData.Config.PointGap;
                        if (bDrawRuleThick)	//超过了厚度
                            ruleDepth += ruleDepth;
                        if (iTick == 0)
                        {
                            rect.Y = (float)(baseY + hGap * swtdata.Config.PointGap - 0.6 * layout.BodySize * _zoomRatio);
                        }
                        else
                        {
                            rect.Y = (float)(baseY + hGap * swtdata.Config.PointGap - 0.6 * layout.BodySize * _zoomRatio);
                        }
                        // iTick starts at 1 in this branch and iFromTickProcess is 0, so this
                        // bottom adjustment is not reached here.
                        if (baseY + hGap >= (y0pos + height + headHeight) - 0.6 * _zoomRatio * layout.BodySize &&
                            iTick == iFromTickProcess)
                        {
                            rect.Y = (float)(y0pos + height + headHeight) - 1.2f * layout.BodySize * _zoomRatio;
                            if (bDrawRuleThick)
                                rect.Y -= hGap * swtdata.Config.PointGap;
                        }
                        if (!bDrawRuleThick || iTick >= iFromTickProcess)//不是分层线的点上面才画刻度，另外，加了0.6，使刻度值与线相接近
                        {
                            if (iTick == iGapPt)
                            {
                                rect.Y -= 8;
                            }
                            grap.DrawString(ruleDepth.ToString("F1"), font, Brushes.Black, rect, format);
                        }
                    }
                    else
                        grap.DrawLine(pen, baseX + shortTickLength, baseY, baseX, baseY);
                    baseY += swtdata.Config.PointGap * hGap;


                }
            }
            float forcedHGap;
            //////////////////根据直方图头设置绘图//////
            if (LayoutArgs.Option.PrinterType.Equals("彩色"))
                pen.Color = Color.Blue;
            float x1;
            float y1;
            float rkSpeed;
            if (LayoutArgs.DataVHistogram.ShowPointVelocity) //计算波速（h递推值）直方图
            {
                // The first step is placed along the top edge at the speed of Points[0], whatever
                // the start index of the depth window.
                rkSpeed = (type == EWaveType.Shear) ? swtdata.Points[0].SwSpeed : _controller.SwtData.Points[0].PwSpeed;
                List<PointF> histoPolyPt = new List<PointF>();
                histoPolyPt.Add(new PointF(x0pos + histoHeadWidth, y0pos + headHeight));
                x1 = x0pos + histoHeadWidth + rkSpeed * velScale;
                y1 = y0pos + headHeight;
                histoPolyPt.Add(new PointF(x1, y1));
                int endPt = iFrom + nData;

                y = 0;
                // For each windowed point, y moves down by its depth gap from the previous point,
                // scaled by height / depth range. Only index 0 is measured from depth 0. Example
                // at 25 px per metre: depths 1 and 2 give y = top + 25 and top + 50.
                for (int i = iFrom; i < endPt; i++)
                {
                    rkSpeed = (type == EWaveType.Shear) ? swtdata.Points[i].SwSpeed : _controller.SwtData.Points[i].PwSpeed;

                    float x2 = x0pos + histoHeadWidth + rkSpeed * velScale;
                    if (i == 0)
                    {
                        y = y1 + height * (swtdata.Points[i].Depth / (toDepth - fromDepth + _controller.MinDepth));
                    }
                    else if (i >= 1)
                    {
                        y = y1 + height * ((swtdata.Points[i].Depth - swtdata.Points[i - 1].Depth) / (toDepth - fromDepth + _controller.MinDepth));
                    }
                    histoPolyPt.Add(new PointF(x2, y));
                    y1 = y;
                }
                // Each pair of points is drawn as a step: a horizontal run at the upper point's
                // depth to the next speed, then a vertical run down to the next point's depth.
                // Each speed therefore shows as a vertical bar spanning the interval that ends at
                // its point.
                for (int i = 0; i < histoPolyPt.Count - 1; i++)
                {
                    grap.DrawLine(pen, histoPolyPt[i].X, histoPolyPt[i].Y,
                     histoPolyPt[i + 1].X, histoPolyPt[i].Y);
                    grap.DrawLine(pen, histoPolyPt[i + 1].X, histoPolyPt[i].Y,
                        histoPolyPt[i + 1].X, histoPolyPt[i + 1].Y);
                }
            }


            if (LayoutArgs.DataVHistogram.ShowPointTime) //绘图至时台阶
            {
                List<PointF> timePolyPt = new List<PointF>();
                // The arrival-time line starts at the top-left of the plot, which stands for time
                // timeScale at the top of the depth window.
                x1 = x0pos + histoHeadWidth;
                y1 = y0pos + headHeight;
                timePolyPt.Add(new PointF(x1, y1));
                y = 0;
                int iCountAt = iFrom + nData;
                for (int i = iFrom; i < iCountAt; i++)
                {
                    if (swtdata.Points[i].Depth > toDepth)
                        break;
                    float arrivalTime = (type == EWaveType.Shear) ? _controller.SwtData.Points[i].SwTime : _controller.SwtData.Points[i].PwTime;

                    // x is measured from the axis start time. Example: timeScale 0, 3.4 px per ms
                    // and an arrival of 10 ms place the point 34 px right of the head column.
                    float x2 = x0pos + histoHeadWidth +
                                        (arrivalTime - timeScale) * timeStep;
                    if (i == 0)
                    {
                        y = y1 + height * (swtdata.Points[i].Depth / (toDepth - fromDepth + _controller.MinDepth));
                    }
                    else if (i >= 1)
                    {
                        y = y1 + height * ((swtdata.Points[i].Depth - swtdata.Points[i - 1].Depth) / (toDepth - fromDepth + _controller.MinDepth));
                    }
                    y1 = y;
                    timePolyPt.Add(new PointF(x2, y));
                    // Each measured point also gets a small circle in a 1-pixel blue pen,
                    // independent of the printer type.
                    using (Pen circlePen = new Pen(Color.Blue, 1))
                        grap.DrawEllipse(circlePen, x2 - 4, y - 4, 7, 7);
                }

                if (timePolyPt.Count > 1)   //范围内没有测点时只有起点，不画折线
                    grap.DrawLines(pen, timePolyPt.ToArray());
            }
            // This uses the same pixels-per-metre ratio as hGap, so soil layers line up with the
            // depth ticks.
            forcedHGap = height / (toDepth - fromDepth + _controller.MinDepth);
            if (LayoutArgs.Option.PrinterType.Equals("彩色"))
                pen.Color = Color.Red;
            if (LayoutArgs.DataVHistogram.ShowSoilVelocity)//波速台阶
            {
                float layerHeight;
                x1 = x0pos + histoHeadWidth;
                y = y0pos + headHeight;
                // Each layer becomes a vertical bar at its speed, covering its depth interval. A
                // horizontal line at the layer top joins it to the previous layer's speed in x1.
                for (int iSoil = 0; iSoil < _controller.SoilCount; iSoil++)
                {
                    rkSpeed = (type == EWaveType.Shear) ? swtdata.Soils.Data[iSoil].Param.SwSpeed : swtdata.Soils.Data[iSoil].Param.PwSpeed;
                    // A NaN speed is set to zero so the layer is drawn at the axis instead of
                    // breaking the line.
                    if (float.IsNaN(rkSpeed))
                        rkSpeed = 0;
                    float x2 = x0pos + histoHeadWidth + rkSpeed * velScale;

                    // The first layer runs from the top of the plot to its end depth, and later
                    // layers use their own thickness. Example at 25 px per metre with start 0 and
                    // MinDepth 0: an end depth of 3 gives 75 px, then a 2 m layer spans 75 to 125
                    // px.
                    if (iSoil == 0)
                        layerHeight = (swtdata.Soils.Data[iSoil].Param.EndDepth - LayoutArgs.Option.WaveListStartDepth + _controller.MinDepth) * forcedHGap;
                    else
                        layerHeight = swtdata.Soils.Data[iSoil].Param.Thick * forcedHGap;
                    // The first layer starts exactly at the top, so no connecting line is drawn
                    // there, only its vertical bar.
                    if (y > y0pos + headHeight)
                    {
                        grap.DrawLine(pen, x1, y, x2, y);//绘制台阶顶端横线
                    }
                    y1 = y;
                    y = y1 + layerHeight;
                    // The layer bottom is clamped to the plot bottom, so deeper layers are cut off
                    // instead of running past the column.
                    y = Math.Min(y0pos + height + headHeight, y);
                    if (y > y0pos + headHeight)
                    {
                        // A layer that starts above the plot top is clipped there, and a layer
                        // that ends at or above the top is not drawn.
                        if (y1 <= y0pos + headHeight)
                        {
                            grap.DrawLine(pen, x2, y1 + (y0pos + headHeight - y1), x2, y); //绘制指标垂线
                        }
                        else
                        {
                            grap.DrawLine(pen, x2, y1, x2, y);
                        }
                    }
                    x1 = x2;
                }
            }
            /////////////////////////////////
            pen.Color = Color.Black;
            // The pen color is set back to black before the font, pen and format created by this
            // call are disposed; the Graphics is left open for the caller.
            font.Dispose();
            pen.Dispose();
            format.Dispose();
        }
        #endregion
    }
}
