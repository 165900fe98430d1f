/*
 * Draws one measuring point's recorded trace in the central picture box, either as time-domain
 * channels or as a computed spectrum, with a left strip showing direction, amplification and the
 * selected trace half, and a bottom strip carrying a millisecond axis. Reset binds a
 * CSWTController, and RePaint asks it for the visible time window, derives the
 * milliseconds-per-pixel scale in RefreshAll and repaints; every pixel-to-time conversion in the
 * mouse handlers and painters depends on that scale. Moving the mouse reports time and speed under
 * the cursor, and clicking stores a pick time into the current point, recomputes speeds and raises
 * WaveClickEvent. Most context-menu actions call SaveOperate on the controller before editing, so
 * the owner can undo them, and then raise WaveClickEvent with a numeric code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WelsaRia
{
    public partial class SWTPointWave
    {
        /// <summary>
        /// Set only by Reset; every painter and handler reads data, current point and settings
        /// through it.
        /// </summary>
        private CSWTController _controller;
        /// <summary>
        /// True only after Reset sees non-null SwtData; while false the graph paint and mouse
        /// handlers return at once and the side strips only fill their background.
        /// </summary>
        private bool _canShow;
        private bool _correctZeroFlow;
        /// <summary>
        /// Start of the visible time window in ms, written through the ref argument of
        /// GetXAxisScale in RePaint.
        /// </summary>
        private float _startTime;
        /// <summary>
        /// End of the visible window in ms, the return value of GetXAxisScale; also picks the tick
        /// step in the bottom axis.
        /// </summary>
        private float _endTime;
        /// <summary>
        /// Milliseconds per graph pixel, (end - start) / graph width, recomputed in RefreshAll.
        /// Example: a 0 to 100 ms window over 500 px gives 0.2, so pixel 150 maps to 30 ms.
        /// </summary>
        private float _msPerPixel;
        private float _mouseCurXPos;    //当前点对应的坐标
        /// <summary>
        /// Previous cursor x, filled by the MouseCurXPos setter so RefreshGraphPart can invalidate
        /// the old cursor line strip.
        /// </summary>
        private float _mouseLastXPos;

        public SWTPointWave()
        {
            InitializeComponent();
            // A transparent back colour shows the parent's background, so the label is moved into
            // the graph box; its location of (10,10) is then relative to the graph and matches the
            // interInfo strip that RefreshGraphPart invalidates.
            this.labelInterpreInfo.BackColor = Color.Transparent;
            this.labelInterpreInfo.Parent = this.pictureBoxGraph;
            this.pictureBoxGraph.Controls.Add(this.labelInterpreInfo);
            this.labelInterpreInfo.Location = new Point(10, 10);
        }

        public void setIsCorrectZeroFlow(bool isCorrect)
        {
            _correctZeroFlow = isCorrect;
        }

        /// <summary>
        /// ctrl is cast directly, so it must hold a CSWTController, and a null ctrl fails at the
        /// SwtData read below.
        /// </summary>
        public void Reset(ref Object ctrl)
        {
            _controller = (CSWTController)ctrl;

            mouseCurPosInfo = "";

            // Without data the controller is still kept, but the control shows nothing and the
            // context menu is disabled.
            if (_controller.SwtData == null)
            {
                _canShow = false;
            }
            else
            {
                // Selects the last point as current on every reset.
                _controller.CurPointIndex = this._controller.PointsCount - 1;
                _canShow = true;
                // Restarts the deepest-judged-index tracking that decides when the click handler
                // updates LowestPointSeSpeed.
                _lastJudgeIndex = -1;
                RePaint();
            }
            contextMenu.Enabled = _canShow;
        }

        public void RePaint()
        {
            if (_controller == null || _controller.SwtData == null)
            {
                return;
            }
            // Window first, then scale: RefreshAll divides by the graph width using these two
            // values, and the synchronous repaint inside it runs drawNormalWave, which sets
            // CurJudgeTimePos from the stored pick, so the lines below use the current pick pixel.
            this._endTime = this._controller.GetXAxisScale(ref this._startTime);
            this.RefreshAll();

            // 修正
            float curPointDepth = _controller.SwtData.Points[_controller.CurPointIndex].Depth;
            // Converts the pick pixel back to ms before amending it for depth. Example: start 0,
            // pixel 150 and 0.2 ms per pixel give 30 ms.
            float amendedTime = _controller.Alogrithm.GetAmendTime(this._startTime + this.CurJudgeTimePos * this._msPerPixel, curPointDepth, _controller.SwtData.Config);
            _controller.SwtData.CalSinglePointSpeed(_controller.CurPointIndex, _controller.WaveType, amendedTime);

            // Ends by replaying a click at the stored pick pixel with Clicks 0, so the click
            // handler takes the program-call path. The Y passed lies in the half CurCheckArea
            // already marks, so the replay keeps it.
            pictureBoxGraph_MouseClick(this.pictureBoxGraph, new MouseEventArgs(MouseButtons.None, 0, (int)this.CurJudgeTimePos, this.pictureBoxGraph.Height / 2 + this._controller.CurCheckArea, 0));
        }

        // 重新绘制所有区域
        private void RefreshAll()
        {
            // When the right strip is hidden its width is folded into the bottom and graph boxes
            // and zeroed, so repeated calls add nothing more.
            if (!this.pictureBoxRight.Visible)
            {
                this.pictureBoxBottom.Width += this.pictureBoxRight.Width;
                this.pictureBoxGraph.Width += this.pictureBoxRight.Width;
                this.pictureBoxRight.Width = 0;
            }
            // Graph width here is after any width transfer above, so the scale matches what the
            // painters use.
            this._msPerPixel = (this._endTime - this._startTime) / this.pictureBoxGraph.Width;
            // Refresh paints synchronously, so all three strips are redrawn with the new scale
            // before this returns.
            this.pictureBoxLeft.Refresh();
            this.pictureBoxBottom.Refresh();
            this.pictureBoxGraph.Refresh();
        }

        /// <summary>
        /// Reserves a 17 px strip on the right by taking it from the graph and bottom boxes, then
        /// rescales through RePaint.
        /// </summary>
        public void EnablePictureBoxRight()
        {
            this.pictureBoxRight.Visible = true;
            this.pictureBoxRight.Width = 17;
            this.pictureBoxBottom.Width -= 17;
            this.pictureBoxGraph.Width -= 17;
            this.RePaint();
        }

        /// <summary>
        /// Only hides the strip; the width goes back to the graph in RefreshAll, which RePaint
        /// skips when no data is loaded, so then the transfer waits for the next resize.
        /// </summary>
        public void DisablePictureBoxRight()
        {
            this.pictureBoxRight.Visible = false;
            this.RePaint();
        }

        /// <summary>
        /// Lets the owner switch the undo menu item as its operation stack changes.
        /// </summary>
        public void EnableCancel(bool flag)
        {
            this.tsmiUndo.Enabled = flag;
        }

        /// <summary>
        /// Lets the owner switch the redo menu item.
        /// </summary>
        public void EnableYes(bool flag)
        {
            this.tsmiRedo.Enabled = flag;
        }

        #region 主界面重绘事件处理

        /// <summary>
        /// Rescales to the new width with the window from the last RePaint; before any RePaint both
        /// ends are 0, giving a scale of 0, while nothing is drawn yet.
        /// </summary>
        private void SWTPointWave_Resize(object sender, EventArgs e)
        {
            this.RefreshAll();
        }
        #endregion

        #region pictureBoxGraph重绘事件处理

        private void pictureBoxGraph_MouseMove(object sender, MouseEventArgs e)
        {
 
            if (!this._canShow)
            {
                return;
            }
            // Goes through the property so the old x moves to _mouseLastXPos before the new one is
            // stored.
            this.MouseCurXPos = e.X;
            // Spectrum mode reports a frequency instead of a time and repaints the whole graph
            // without raising WaveMouseMoveEvent.
            if (_controller.PointWaveType == 1)
            {
                // Example with x 100, 0.2 ms per pixel, interval 0.1, 1000 samples and FreqRefine
                // 1: 20 / 0.1 = 200, / 1000 = 0.2, times 1000 = 200, divided by 0.2 gives 1000 Hz.
                float freq = (e.X * _msPerPixel) / _controller.SampleInteval / _controller.SampleLen * 1000 / (_controller.SampleInteval * 2 * _controller.SysConfig.FreqRefine);
                this.mouseCurPosInfo = string.Format("Fm：{0:F2}Hz", freq);
                this.pictureBoxGraph.Refresh();
                return;
            }
            // Same pixel-to-time conversion as the click, then depth-amended, so the hover speed
            // matches what a click here would store.
            float curTime = this._startTime + e.X * this._msPerPixel;
            float curPointDepth = _controller.SwtData.Points[_controller.CurPointIndex].Depth;
            float amendedTime = _controller.Alogrithm.GetAmendTime(curTime, curPointDepth, _controller.SwtData.Config);
            float speed = _controller.SwtData.CalSinglePointSpeed(_controller.CurPointIndex, _controller.WaveType, amendedTime);
            this.mouseCurPosInfo = Properties.Resources.String157+"："+string.Format("{0:F2}ms   Vs：{1:F2}m/s", curTime, speed);
            // The event is raised by calling the delegate directly, so a handler must be attached
            // before the mouse moves over a loaded graph.
            this.OnWaveMouseMoveEvent(new WaveMouseMoveEventArgs());
            // Invalidates only the old and new cursor strips and the two text areas instead of the
            // whole graph.
            this.RefreshGraphPart(true);
        }

        private void pictureBoxGraph_MouseClick(object sender, MouseEventArgs e)
        {
            if (!this._canShow)
            {
                return;
            }
            // The lower half selects area 1 and the upper half area 0; the left strip marks the
            // chosen half with a dot.
            if (e.Y > this.pictureBoxGraph.Height / 2)
            {
                this._controller.CurCheckArea = 1;
            }
            else
            {
                this._controller.CurCheckArea = 0;
            }
            this.pictureBoxLeft.Refresh();
            // In spectrum mode a click only changes the selected half; no pick is stored.
            if (_controller.PointWaveType == 1)
            {
                this.pictureBoxGraph.Refresh();
                return;
            }
            // A right click opens the menu (the trace half is chosen above) and keeps the pick.
            if (e.Button == MouseButtons.Right) return;

            // Times at or before zero are ignored, so a click left of time zero changes nothing.
            float curTime = this._startTime + e.X * this._msPerPixel;  //当前时间
            if (curTime <= 0)
            {
                return;
            }
            // Calls from code pass Clicks 0, as RePaint does. Only those calls take the configured
            // IA time when it is enabled, or else the stored pick itself, not its whole pixel;
            // real single clicks keep the clicked time.
            if (e.Clicks != 1)  // 非鼠标单击（程序调用）时
            {
                // The pick from here on is the program-call time, not the clicked pixel.
                if (_controller.SysConfig.IsUseIATime)
                {
                    curTime = _controller.SysConfig.WaveIATimeValue;  //如果启用初至标定
                }
                else curTime = _controller.CurPointTime;
            }
            float curPointDepth = _controller.SwtData.Points[_controller.CurPointIndex].Depth;
            float amendedTime = _controller.Alogrithm.GetAmendTime(curTime, curPointDepth, _controller.SwtData.Config);
            // Shear stores into the Sw fields, any other type into the Pw fields, each with the
            // raw and the depth-amended time.
            if (_controller.WaveType == EWaveType.Shear)
            {
                _controller.SwtData.Points[_controller.CurPointIndex].SwTime = curTime;
                _controller.SwtData.Points[_controller.CurPointIndex].SwAdjTime = amendedTime;
            }
            else
            {
                _controller.SwtData.Points[_controller.CurPointIndex].PwTime = curTime;
                _controller.SwtData.Points[_controller.CurPointIndex].PwAdjTime = amendedTime;
            }
            // The controller recalculates after the point's new times are stored; the loop below
            // then reads SwSpeed of every point up to the current one.
            _controller.CalSoilsVelocity();
            float speed = _controller.SwtData.CalSinglePointSpeed(_controller.CurPointIndex, _controller.WaveType, amendedTime);

            float curTotalTime = 0;
            float lastDepth = 0;
            float judgeSeSpeed;
            // Accumulates travel time layer by layer as thickness over SwSpeed. Example: depths 2
            // and 5 m with speeds 100 and 150 m/s give 0.02 + 0.02 = 0.04 s, so Vse is 5 / 0.04 =
            // 125 m/s. With positive thickness a zero SwSpeed makes the float sum infinite and Vse
            // 0.
            for (int i = 0; i <= this._controller.CurPointIndex; i++)    // 计算总的时间
            {
                curTotalTime += (_controller.SwtData.Points[i].Depth - lastDepth) / (_controller.SwtData.Points[i].SwSpeed);
                lastDepth = _controller.SwtData.Points[i].Depth;
            }
            judgeSeSpeed = curPointDepth / curTotalTime;      // 当前点的速度，是累计速度，时间越少速度越快，有一种方法快速判断速度是否正确：单调增，即越往下速度应该要比上面快
            // Updates the deepest value only when the current point is at or below the deepest
            // index judged so far, which RefreshGraphPart(false) advances; after judging index 5,
            // a click on index 3 leaves it alone.
            if (_lastJudgeIndex <= _controller.CurPointIndex)
            {
                _controller.LowestPointSeSpeed = judgeSeSpeed;
            }
            // The last point always updates it, whatever was judged before.
            if (_controller.CurPointIndex == this._controller.PointsCount - 1)
            {
                _controller.LowestPointSeSpeed = judgeSeSpeed;
            }
            // Kept for the next graph paint, which copies it into the interpretation label.
            mouseCurPosInterpretationInfo = string.Format("H：{0:F2}  Tst：{1:F2}ms   Vs：{2:F2}m/s   Vse: {3:F2}m/s", 
                curPointDepth, curTime, speed, judgeSeSpeed);
            // Code 1 reports a changed pick to the owner; the delegate is called directly, so a
            // handler must be attached.
            this.OnWaveClickEvent(new WaveClickEventArgs(1));
            // Repaints only the strips around the old and new pick lines and advances the
            // deepest-judged index.
            this.RefreshGraphPart(false);
        }

        /// <summary>
        /// Clears the cursor directly rather than through the property, so _mouseLastXPos keeps its
        /// last value; raises the leave event, which also needs an attached handler.
        /// </summary>
        private void pictureBoxGraph_MouseLeave(object sender, EventArgs e)
        {
            this.mouseCurPosInfo = "";
            this._mouseCurXPos = 0;
            this.OnWaveMouseLeaveEvent(new WaveMouseLeaveEventArgs());
            this.pictureBoxGraph.Refresh();
        }

        #endregion

        #region 重绘

        /// <summary>
        /// Any repaint of the control forces a synchronous repaint of all three boxes.
        /// </summary>
        private void SWTPointWave_Paint(object sender, PaintEventArgs e)
        {
            this.pictureBoxLeft.Refresh();
            this.pictureBoxBottom.Refresh();
            this.pictureBoxGraph.Refresh();
        }

        /// <summary>
        /// Fills the clip area first so a control without data still shows the background colour.
        /// </summary>
        private void pictureBoxLeft_Paint(object sender, PaintEventArgs e)
        {
            int n_width = this.pictureBoxLeft.Width;
            int n_height = this.pictureBoxLeft.Height;
            Graphics grap = e.Graphics;
            using (SolidBrush br = new SolidBrush(this._ctrlBackColor))
            {
                using (Pen p = new Pen(this._coordinateStringColor, 2))
                {
                    using (SolidBrush drawBrush = new SolidBrush(this._coordinateStringColor))
                    {
                        using (StringFormat drawFormat = new StringFormat())
                        {
                            using (Font font = new Font("宋体", this._titleSize))
                            {
                                grap.FillRectangle(br, e.ClipRectangle);
                                if (!_canShow)
                                {
                                    return;
                                }
                                RectangleF rect = new RectangleF(0.0f, 0.0f, n_width, this._titleSize * 2);
                                drawFormat.LineAlignment = StringAlignment.Center;
                                drawFormat.Alignment = StringAlignment.Center;
                                string curDirectionStr = "X";
                                // Direction 1 shows Y, 2 shows Z, and any other value shows X.
                                if (_controller.CurDirection == 1)  curDirectionStr = "Y";
                                else if (_controller.CurDirection == 2)  curDirectionStr = "Z";
                                grap.DrawString(curDirectionStr , font, drawBrush, rect, drawFormat);
                                rect.Y = n_height / 2 - this._titleSize;
                                // Shows the amplification factor with one decimal, centred at
                                // mid-height, e.g. "x2.0".
                                curDirectionStr = string.Format("x{0}", this._controller.WaveExpandMultipleHHT.ToString("F1"));
                                grap.DrawString(curDirectionStr, font, drawBrush, rect, drawFormat);
                                Color c = Color.FromArgb(166, 204, 255);
                                // The dot is half the strip wide and centred in the selected half.
                                // Example: width 48 and height 168 give diameter 24 at x 12, with
                                // y 30 for the upper half and 84 + 30 = 114 for the lower.
                                if (this._controller.CurCheckArea == 0)
                                {
                                    c = Color.FromArgb(0, 0, 255);
                                    int diameter = (int)(pictureBoxLeft.Width * 0.5);
                                    Rectangle r = new Rectangle((int)(this.pictureBoxLeft.Width * 0.25), (this.pictureBoxLeft.Height / 2 - diameter) / 2, diameter, diameter);
                                    grap.FillEllipse(new SolidBrush(c), r);
                                }
                                else
                                {
                                    c = Color.FromArgb(255, 0, 0);
                                    int diameter = (int)(pictureBoxLeft.Width * 0.5);
                                    Rectangle r = new Rectangle((int)(this.pictureBoxLeft.Width * 0.25), this.pictureBoxLeft.Height / 2 + (this.pictureBoxLeft.Height / 2 - diameter) / 2, diameter, diameter);
                                    grap.FillEllipse(new SolidBrush(c), r);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws the time axis under the graph, one integer millisecond per step of the loop below.
        /// </summary>
        private void pictureBoxBottom_Paint(object sender, PaintEventArgs e)
        {
            int n_width = this.pictureBoxBottom.Width;
            int n_height = this.pictureBoxBottom.Height;
            Graphics grap = e.Graphics;
            using (SolidBrush br = new SolidBrush(this._ctrlBackColor))
            {
                using (Pen p = new Pen(this._coordinateLineColor, 1))
                {
                    using (SolidBrush drawBrush = new SolidBrush(this._coordinateStringColor))
                    {
                        using (StringFormat drawFormat = new StringFormat())
                        {
                            using (Font font = new Font("宋体", this._coordinateStringSize))
                            {
                                grap.FillRectangle(br, e.ClipRectangle);
                                if (!_canShow)
                                {
                                    return;
                                }
                                // The spectrum view gets no time axis.
                                if (this._controller.PointWaveType == 1)    // 频谱图，不设置坐标了
                                {
                                    return;
                                }
                                CSWTSettingParam config = this._controller.SwtData.Config;
                                // The bottom box spans under the left strip too, so the axis
                                // starts at the left strip's width to line up with the graph's
                                // left edge.
                                float fromX = this.pictureBoxLeft.Width;
                                float setX = fromX;
                                // Pixels per millisecond, the reciprocal of the scale; 0.2 ms per
                                // pixel gives 5.
                                float pixelPerX = (float)(1 / this._msPerPixel);
                                float majorTickHeight = 8;
                                float minorTickHeight = 5;   // 附助的坐标值
                                int minorDivisions = 5;  // 附助坐标
                                int setXValue = (int)this._startTime;
                                int majorStep = 10;  // 大的标注

                                // Major step by window end: at least 700 ms gives 200, at least
                                // 100 gives 50, at least 10 gives 10, else 5.
                                if (this._endTime >= 700)
                                {
                                    majorStep = 200;
                                }
                                else if (this._endTime >= 100)
                                {
                                    majorStep = 50;
                                }
                                else if (this._endTime >= 10)
                                {
                                    majorStep = 10;
                                }
                                else
                                {
                                    majorStep = 5;
                                }
                                // Label box is four font sizes wide and centred on the tick by
                                // starting two sizes to its left.
                                RectangleF rect = new RectangleF((float)(fromX - this._coordinateStringSize * 2), 8, this._coordinateStringSize * 4, (float)(this._coordinateStringSize * 1.5));
                                drawFormat.LineAlignment = StringAlignment.Center;
                                drawFormat.Alignment = StringAlignment.Center;
                                grap.DrawLine(p, fromX, 0, n_width, 0);     // 顶部坐标轴线
                                grap.DrawLine(p, setX, 0, setX, majorTickHeight);
                                grap.DrawString(setXValue.ToString("F0"), font, drawBrush, rect, drawFormat);

                                // majorStep / minorDivisions is integer division: 200, 50, 10 and
                                // 5 give minor spacings of 40, 10, 2 and 1 ms, here converted to
                                // pixels.
                                float longGap = (float)(majorStep / minorDivisions * pixelPerX);  // 绘图区域上的大间隔
                                int num = 0;
                                int gap = 0;     // 总间隔
                                float lastMajorX = 0;
                                // Walks one ms per pass; num counts ms since the last major tick.
                                // Example: a 0 to 100 ms window at 5 px per ms puts majors at 0,
                                // 50 and 100 ms, 250 px apart.
                                while (setX + pixelPerX < n_width)
                                {
                                    setX += pixelPerX;
                                    num++;        //当前应该估取的数目增加
                                    setXValue++;
                                    if (setXValue % majorStep == 0 || setXValue == 0)
                                    {
                                        grap.DrawLine(p, setX, 0, setX, majorTickHeight);
                                        lastMajorX = setX;
                                        rect.X = setX - this._coordinateStringSize * 2;
                                        // A label near the right edge is pulled inside and
                                        // right-aligned so it is not cut off.
                                        if (setX > n_width - pixelPerX && setX > n_width - 2 * this._coordinateStringSize)
                                        {
                                            rect.X = n_width - 4 * this._coordinateStringSize;
                                            drawFormat.Alignment = StringAlignment.Far;
                                        }
                                        grap.DrawString(setXValue.ToString("F0"), font, drawBrush, rect, drawFormat);
                                        // Draws minor ticks backwards from the new major tick.
                                        // Example: step 50 with num 50 gives 50 / 10 = 5, so gaps
                                        // 1 to 4 draw four ticks 10 ms apart.
                                        for (gap = 1; gap < num / (majorStep / minorDivisions); gap++)
                                        {
                                            grap.DrawLine(p, setX - gap * longGap, 0, setX - gap * longGap, (int)(minorTickHeight));  //给了短值
                                        }
                                        num = 0;
                                    }
                                }
                                // 右边那个间隔条
                                setX = lastMajorX;
                                // Continues minor ticks from the last major tick to the right
                                // edge, where no further major tick closes the gap.
                                while (setX + longGap <= n_width)
                                {

                                    setX += longGap;
                                    grap.DrawLine(p, setX, 0, setX, (int)(minorTickHeight));
                                }

                                // Unit text sits at the bottom-right corner.
                                rect.X = n_width - this._coordinateStringSize * 4;
                                rect.Y = (float)(n_height - this._coordinateStringSize * 1.5);
                                drawFormat.LineAlignment = StringAlignment.Far;
                                grap.DrawString("ms", font, drawBrush, rect, drawFormat);
                            }
                        }
                    }
                }
            }
        }

        private void pictureBoxGraph_Paint(object sender, PaintEventArgs e)
        {
            if (!_canShow)
            {
                return;
            }
            int n_width = this.pictureBoxGraph.Width;
            int n_height = this.pictureBoxGraph.Height;
            Graphics cg = e.Graphics;
            using (SolidBrush br = new SolidBrush(this._titleColor))
            {
                using (StringFormat drawFormat = new StringFormat())
                {
                    using (Font font = new Font("宋体", this._titleSize))
                    {
                        using (Pen p = new Pen(this._coordinateLineColor, 1))
                        {
                            // Everything is drawn into an off-screen bitmap of the box size and
                            // copied to the screen in one call.
                            Bitmap bit = new Bitmap(n_width, n_height);
                            Graphics grap = Graphics.FromImage(bit);
                            // Cursor info sits in the bottom-right half, the same area
                            // RefreshGraphPart invalidates as curInfo.
                            RectangleF rect = new RectangleF(n_width / 2, (float)(n_height - this._titleSize*1.5),  // 横坐标，纵坐标，宽，高
                                n_width / 2, (float)(this._titleSize*1.5));
                            drawFormat.Alignment = StringAlignment.Far;
                            drawFormat.LineAlignment = StringAlignment.Center;
                            // Drawn before any transform, so the text is never mirrored.
                            grap.DrawString(this.mouseCurPosInfo, font, br, rect, drawFormat);
                            if (!font.Equals(this.labelInterpreInfo.Font)) this.labelInterpreInfo.Font = (Font)font.Clone();   // 副本：font 出 using 即释放
                            this.labelInterpreInfo.ForeColor = this.TitleColor;
                            this.labelInterpreInfo.Text = this.mouseCurPosInterpretationInfo;
                            p.Color = this._mousePosColor;
                            // Time-domain view: moves the origin to mid-height and flips Y so
                            // positive amplitudes rise, which is why the cursor line runs from
                            // -h/2 to h/2.
                            if (this._controller.PointWaveType == 0)
                            {
                                grap.TranslateTransform(0, pictureBoxGraph.Height / 2);
                                grap.ScaleTransform(1, -1);
                                drawNormalWave(grap);
                                grap.DrawLine(p, this._mouseCurXPos, -n_height / 2, this._mouseCurXPos, n_height / 2);
                            }
                            else
                            {
                                // The spectrum view keeps screen coordinates with its baseline at
                                // the bottom edge.
                                drawFreqWave(grap);
                                grap.DrawLine(p, this._mouseCurXPos, 0, this._mouseCurXPos, n_height);
                            }
                            cg.DrawImage(bit, 0, 0);
                            bit.Dispose();
                            grap.Dispose();
                        }
                    }
                }
            }
        }

        private void drawNormalWave(Graphics grap)
        {
            int n_width = this.pictureBoxGraph.Width;
            int n_height = this.pictureBoxGraph.Height;
            Pen p = new Pen(this.GridLineColor, 1);
            // Zero line; under the caller's transform y 0 is the vertical middle of the box.
            grap.DrawLine(p, 0, 0, n_width, 0);
            p = new Pen(this._xWaveColor, 1);

            // No current point leaves only the zero line.
            if (_controller.CurPointIndex < 0)
            {
                return;
            }
            CSWTPointData pointData = _controller.SwtData.Points[_controller.CurPointIndex];
            float fromX, tempX, fromY, tempY;
            float maxY = pointData.GetMaxY(_controller.WaveType, _controller.CurDirection);
            // Scales the peak to 95% of the half-height. Example: height 168 and peak 2 give 84 /
            // 2 * 95 / 100 = 39.9 px per unit; a peak of 0 or less flattens the trace to 0.
            float multY = maxY > 0 ? (n_height / 2) / maxY * 95 / 100 : 0;
            float sampleInterval = _controller.SampleInteval;
            float delayTime = _controller.CurPointDelay;

            float correctValue;
            // Shear draws two channels, at offsets 0 and 3 from the direction, in the X and Y
            // colours; any other type draws offset 6 in the Z colour.
            if (_controller.WaveType == EWaveType.Shear)
            {
                // Start pixel from delay plus the channel's shift. Example: delay 5 ms, shift 0,
                // start 0 and 0.2 ms per pixel give x 25, with a baseline from 0 to 25 and a step
                // up to the first sample.
                fromX = tempX = (delayTime + pointData.MoveLRCounter[_controller.CurDirection + 0] - this._startTime) / this._msPerPixel;
                fromY = tempY = pointData.Data[_controller.CurDirection + 0][0] * _controller.SysConfig.WaveMultipleUnit * multY;
                // 绘图部分
                if (fromX > 0)
                {
                    grap.DrawLine(p, 0, 0, fromX, 0);         //画体波开始的线
                    grap.DrawLine(p, fromX, 0, fromX, fromY);
                }
                List<PointF> pList = new List<PointF>();
                pList.Add(new PointF(fromX, fromY));
                correctValue = 0;  // 不进行修正
                // Each sample advances x by interval / scale pixels; the loop stops after the
                // first point past the right edge.
                for (int i = 1; i < _controller.SampleLen; i++)
                {
                    tempX += sampleInterval / this._msPerPixel;
                    tempY = pointData.Data[_controller.CurDirection + 0][i] * _controller.SysConfig.WaveMultipleUnit * multY - correctValue;
                    pList.Add(new PointF(tempX, tempY));  // 曲线绝对值，控制压缩还原系数
                    if (tempX > n_width)
                    {
                        break;
                    }
                }
                grap.DrawLines(p, pList.ToArray());
                // A trace ending inside the box drops back to zero and runs along the baseline to
                // the right edge.
                if (tempX < n_width)
                {
                    grap.DrawLine(p, tempX, tempY, tempX, 0);
                    grap.DrawLine(p, tempX, 0, n_width, 0);
                }
                
                p.Color = this._yWaveColor;

                fromX = tempX = (delayTime + pointData.MoveLRCounter[_controller.CurDirection + 3] - this._startTime) / this._msPerPixel;
                fromY = tempY = pointData.Data[_controller.CurDirection + 3][0] * _controller.SysConfig.WaveMultipleUnit * multY;
                if (fromX > 0)
                {
                    grap.DrawLine(p, 0, 0, fromX, 0);         //画体波开始的线
                    grap.DrawLine(p, fromX, 0, fromX, fromY);
                }
                pList = new List<PointF>();
                pList.Add(new PointF(tempX, tempY));
                correctValue = 0;  // 不进行修正
                //  tempX:时间计算出来的点，tempY，实际波形应该显示出来的点
                for (int i = 1; i < _controller.SampleLen; i++)
                {
                    tempX += sampleInterval / this._msPerPixel;
                    tempY = pointData.Data[_controller.CurDirection + 3][i] * _controller.SysConfig.WaveMultipleUnit * multY - correctValue;
                    // This trace breaks before adding a point past the edge, so its last drawn
                    // point stays inside.
                    if (tempX > n_width)
                    {
                        break;
                    }
                    pList.Add(new PointF(tempX, tempY));  // 曲线绝对值，控制压缩还原系数
                    if (tempX > n_width)
                    {
                        break;
                    }
                }
                grap.DrawLines(p, pList.ToArray());
                if (tempX < n_width)
                {
                    grap.DrawLine(p, tempX, tempY, tempX, 0);
                    grap.DrawLine(p, tempX, 0, n_width, 0);
                }
                // Sets the pick pixel from the shear time; the setter keeps the previous pixel in
                // _lastJudgeTimePos for partial invalidation.
                CurJudgeTimePos = (pointData.SwTime - this._startTime) / this._msPerPixel;   
            }
            else
            {
                p.Color = _zWaveColor;
                fromX = tempX = (delayTime + pointData.MoveLRCounter[_controller.CurDirection + 6] - this._startTime) / this._msPerPixel;
                fromY = tempY = pointData.Data[_controller.CurDirection + 6][0] * _controller.SysConfig.WaveMultipleUnit * multY;
                if (fromX > 0)
                {
                    grap.DrawLine(p, 0, 0, fromX, 0);         //画体波开始的线
                    grap.DrawLine(p, fromX, 0, fromX, fromY);
                }
                List<PointF> pList = new List<PointF>();
                pList.Add(new PointF(fromX, fromY));
                correctValue = 0;  // 不进行修正
                for (int i = 1; i < _controller.SampleLen; i++)
                {
                    tempX += sampleInterval / this._msPerPixel;
                    tempY = pointData.Data[_controller.CurDirection + 6][i] * _controller.SysConfig.WaveMultipleUnit * multY - correctValue;
                    pList.Add(new PointF(tempX, tempY));
                    if (tempX > n_width)
                    {
                        break;
                    }
                }
                grap.DrawLines(p, pList.ToArray());
                if (tempX < n_width)
                {
                    grap.DrawLine(p, tempX, tempY, tempX, 0);
                    grap.DrawLine(p, tempX, 0, n_width, 0);
                }
                // Non-shear types take the pick pixel from the Pw time instead.
                this.CurJudgeTimePos = (pointData.PwTime - this._startTime) / this._msPerPixel;
            }
            // The pick line is drawn only right of pixel 0, so a pick at or before the window
            // start is not shown.
            if (_curJudgeTimePos > 0)
            {
                p.Color = this._velocityJudgeColor;
                grap.DrawLine(p, this._curJudgeTimePos, n_height / 2, this._curJudgeTimePos, -n_height / 2);
            }
            p.Dispose();
        }

        private void drawFreqWave(Graphics grap)
        {
             int n_width = this.pictureBoxGraph.Width;
            int n_height = this.pictureBoxGraph.Height;

            Pen p = new Pen(this._xWaveColor, 1);
            // Works on a separate CSWTPointData filled with the current point's nine channels,
            // covering offsets 0, 3 and 6 for directions 0 to 2; Psd is then run on that copy.
            CSWTPointData freqData = new CSWTPointData(_controller.SwtData.Points[_controller.CurPointIndex]);
            for (int i = 0; i < 9; i++)
            {
                for (int j = 0; j < _controller.SwtData.FileInf.SampleLen; j++)
                {
                    freqData.Data[i][j] = _controller.SwtData.Points[_controller.CurPointIndex].Data[i][j];
                }
            }
            _controller.Psd(freqData);
            float fromX, tempX, fromY, tempY;
            float maxY = freqData.GetMaxY(_controller.WaveType, _controller.CurDirection);
            // Scales the peak to 95% of the full height, since the spectrum is drawn from the
            // bottom edge.
            float multY = maxY > 0 ? n_height / maxY * 95 / 100 : 0;
            float sampleInterval = _controller.SampleInteval;

            if (_controller.WaveType == EWaveType.Shear)
            {
                fromX = tempX = 0;
                // y = height - value * scale puts zero at the bottom and larger values higher.
                fromY = tempY = (n_height - freqData.Data[_controller.CurDirection + 0][0] * multY);
                if (fromX > 0)
                {
                    grap.DrawLine(p, 0, n_height, fromX, n_height);         //画体波开始的线
                    grap.DrawLine(p, fromX, n_height, fromX, fromY);
                }
                // Segments are drawn one at a time; x steps as in the time view, and the loop
                // stops once x passes the right edge.
                for (int i = 1; i < _controller.SampleLen; i++)
                {
                    tempX += sampleInterval / this._msPerPixel;
                    tempY = (n_height - freqData.Data[_controller.CurDirection + 0][i] * multY);

                    grap.DrawLine(p, fromX, fromY, tempX, tempY);

                    fromX = tempX;
                    fromY = tempY;
                    if (fromX > n_width)
                    {
                        break;
                    }
                }
                if (tempX < n_width)
                {
                    grap.DrawLine(p, tempX, tempY, tempX, n_height);
                    grap.DrawLine(p, tempX, n_height, n_width, n_height);
                }
                p.Color = this._yWaveColor;
    
                fromX = tempX = 0;
                fromY = tempY = (n_height - freqData.Data[_controller.CurDirection + 3][0] * multY);
                if (fromX > 0)
                {
                    grap.DrawLine(p, 0, n_height, fromX, n_height);         //画体波开始的线
                    grap.DrawLine(p, fromX, n_height, fromX, fromY);
                }
                for (int i = 1; i < _controller.SampleLen; i++)
                {
                    tempX += sampleInterval / this._msPerPixel;
                    tempY = (n_height - freqData.Data[_controller.CurDirection + 3][i] * multY);

                    grap.DrawLine(p, fromX, fromY, tempX, tempY);

                    fromX = tempX;
                    fromY = tempY;
                    if (fromX > n_width)
                    {
                        break;
                    }
                }
                if (tempX < n_width)
                {
                    grap.DrawLine(p, tempX, tempY, tempX, n_height);
                    grap.DrawLine(p, tempX, n_height, n_width, n_height);
                }
            }
            else
            {
                // Non-shear types draw offset 6 in the Z colour.
                p.Color = _zWaveColor;
                fromX = tempX = 0;
                fromY = tempY = (n_height - freqData.Data[_controller.CurDirection + 6][0] * multY);
                if (fromX > 0)
                {
                    grap.DrawLine(p, 0, n_height, fromX, n_height);         //画体波开始的线
                    grap.DrawLine(p, fromX, n_height, fromX, fromY);
                }
                for (int i = 1; i < _controller.SampleLen; i++)
                {
                    tempX += sampleInterval / this._msPerPixel;
                    tempY = (n_height - freqData.Data[_controller.CurDirection + 6][i] * _controller.SysConfig.WaveMultipleUnit * multY);

                    grap.DrawLine(p, fromX, fromY, tempX, tempY);

                    fromX = tempX;
                    fromY = tempY;
                    if (fromX > n_width)
                    {
                        break;
                    }
                }
                if (tempX < n_width)
                {
                    grap.DrawLine(p, tempX, tempY, tempX, n_height);
                    grap.DrawLine(p, tempX, n_height, n_width, n_height);
                }
            }
            p.Dispose();
        }

        #endregion

        /// <summary>
        /// 刷新波形区域的某些部分
        /// </summary>
        public void RefreshGraphPart(bool curMousePos)
        {
            if (curMousePos)
            {
                // Cursor mode: invalidates 2 px strips at the new and old cursor x plus both text
                // areas, so only those parts repaint.
                Rectangle curLine = new Rectangle((int)this._mouseCurXPos - 1, 0, 2, this.pictureBoxGraph.Height);
                this.pictureBoxGraph.Invalidate(curLine);
                Rectangle lastLine = new Rectangle((int)this._mouseLastXPos - 1, 0, 2, this.pictureBoxGraph.Height);
                this.pictureBoxGraph.Invalidate(lastLine);
                Rectangle curInfo = new Rectangle(this.pictureBoxGraph.Width / 2, (int)(this.pictureBoxGraph.Height - this._titleSize * 1.5),
                    this.pictureBoxGraph.Width / 2, (int)(this._titleSize * 1.5));
                this.pictureBoxGraph.Invalidate(curInfo);
                Rectangle interInfo = new Rectangle(10, 10, this.pictureBoxGraph.Width / 2, (int)(this._titleSize * 1.5));
                this.pictureBoxGraph.Invalidate(interInfo);
            }
            else
            {
                // Pick mode: invalidates 4 px strips at the current and previous pick pixels.
                Rectangle curLine = new Rectangle((int)this._curJudgeTimePos - 2, 0, 4, this.pictureBoxGraph.Height);
                this.pictureBoxGraph.Invalidate(curLine);
                Rectangle lastLine = new Rectangle((int)this._lastJudgeTimePos - 2, 0, 4, this.pictureBoxGraph.Height);
                this.pictureBoxGraph.Invalidate(lastLine);
                // Keeps _lastJudgeIndex at the deepest point index judged so far; the click
                // handler compares against it.
                if (_lastJudgeIndex<_controller.CurPointIndex)
                {
                    _lastJudgeIndex = _controller.CurPointIndex;
                }
            }
        }

        //控制器重新修正后通知控件刷新
        public void RefreshGraphPartEx(float curMousePosVal)
        {
            // Sets the cursor directly, leaving _mouseLastXPos for the invalidation below; the
            // replayed move then stores the same x through the property, so afterwards both hold
            // it.
            this._mouseCurXPos = curMousePosVal;
            Rectangle curLine = new Rectangle((int)this._mouseCurXPos - 1, 0, 2, this.pictureBoxGraph.Height);
            this.pictureBoxGraph.Invalidate(curLine);
            Rectangle lastLine = new Rectangle((int)this._mouseLastXPos - 1, 0, 2, this.pictureBoxGraph.Height);
            this.pictureBoxGraph.Invalidate(lastLine);
            Rectangle curInfo = new Rectangle(this.pictureBoxGraph.Width / 2, (int)(this.pictureBoxGraph.Height - this._titleSize * 1.5),
                    this.pictureBoxGraph.Width / 2, (int)(this._titleSize * 1.5));
            this.pictureBoxGraph.Invalidate(curInfo);
            Rectangle interInfo = new Rectangle(10, 10, this.pictureBoxGraph.Width / 2, (int)(this._titleSize * 1.5));
            this.pictureBoxGraph.Invalidate(interInfo);
            // Replays a move at the new x to recompute the displayed time and speed and raise the
            // move event.
            pictureBoxGraph_MouseMove(this.pictureBoxGraph, new MouseEventArgs(MouseButtons.None, 0, (int)this._mouseCurXPos, 0, 0));
        }
        #region 右键菜单处理

        private void tsmiUndo_Click(object sender, EventArgs e)
        {
            // Code 2 asks the owner to undo; the control changes no data itself.
            this.OnWaveClickEvent(new WaveClickEventArgs(2));
            this.pictureBoxGraph.Refresh();
        }

        private void tsmiRedo_Click(object sender, EventArgs e)
        {
            // Code 3 asks the owner to redo.
            this.OnWaveClickEvent(new WaveClickEventArgs(3));
            this.pictureBoxGraph.Refresh();
        }

        private void tsmiMoveLeft_Click(object sender, EventArgs e)
        {
            // Snapshot first, so the owner can undo the shift recorded by code 1.
            _controller.SaveOperate();
            _controller.MoveLeft(false);
            this.OnWaveClickEvent(new WaveClickEventArgs(1));  // 1, 表示修改了当前点的走时时间。记录操作栈。
            this.pictureBoxGraph.Refresh();
        }

        private void tsmiMoveRight_Click(object sender, EventArgs e)
        {
            _controller.SaveOperate();
            _controller.MoveRight(false);
            this.OnWaveClickEvent(new WaveClickEventArgs(1));  // 1, 表示修改了当前点的走时时间。记录操作栈。
            this.pictureBoxGraph.Refresh();
        }

        private void tsmiClearFront_Click(object sender, EventArgs e)
        {
            // Converts the pick of the current wave type into a sample count from the window
            // start. Example: a pick of 30 ms, start 0, interval 0.1 ms gives 300. A negative count
            // returns before any snapshot.
            int pickSample = (int)((_controller.CurPointTime - this._startTime) / _controller.SampleInteval);
            // A negative count or no current point returns before anything is saved.
            if (pickSample < 0 || _controller.CurPointIndex < 0)  // 没有达到当前点的走时值所在位置。
            {
                return;
            }
            _controller.SaveOperate();
            _controller.ClearWaveFront(pickSample);
            this.OnWaveClickEvent(new WaveClickEventArgs(1));  // 清理波形，可否撤销操作
            this.pictureBoxGraph.Refresh();
        }

        private void tsmiClearBehind_Click(object sender, EventArgs e)
        {
            // Same pick-to-sample conversion as clearing in front, with the same early return.
            int pickSample = (int)((_controller.CurPointTime - this._startTime) / _controller.SampleInteval);
            if (pickSample < 0 || _controller.CurPointIndex < 0)  // 没有达到当前点的走时值所在位置。
            {
                return;
            }
            _controller.SaveOperate();
            _controller.ClearWaveBehind(pickSample);
            this.OnWaveClickEvent(new WaveClickEventArgs(1));
            this.pictureBoxGraph.Refresh();
        }

        private void tsmiSmooth_Click(object sender, EventArgs e)
        {
            // Enables undo directly, besides reporting the change with code 1.
            this.tsmiUndo.Enabled = true;
            _controller.SaveOperate();
            _controller.Smooth();
            this.OnWaveClickEvent(new WaveClickEventArgs(1));
            this.pictureBoxGraph.Refresh();
        }

        private void tsmiReversal_Click(object sender, EventArgs e)
        {
            _controller.SaveOperate();
            _controller.ReversalWave(false);
            // Reports with code -1 rather than 1.
            this.OnWaveClickEvent(new WaveClickEventArgs(-1));
            this.pictureBoxGraph.Refresh();
        }

        private void tsmiReverse_Click(object sender, EventArgs e)
        {
            _controller.SaveOperate();
            _controller.ReverseWave(false);
            this.OnWaveClickEvent(new WaveClickEventArgs(-1));
            this.pictureBoxGraph.Refresh();
        }

        /// <summary>
        /// Opens the edit dialog filled with the current depth, interval and delay.
        /// </summary>
        private void tsmiEditPoint_Click(object sender, EventArgs e)
        {
            SWTFrmPointEdit f = new SWTFrmPointEdit(_controller.CurPointDepth,
                this._controller.SampleInteval, this._controller.CurPointDelay);
            // Cancel leaves the data untouched and saves no snapshot.
            if (f.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            _controller.SaveOperate();
            _controller.SampleInteval = f.m_sampleInterval;
            _controller.CurPointDelay = f.m_sampleDelay;
            this.OnWaveClickEvent(new WaveClickEventArgs(1));
            // A new interval or delay changes where samples fall on the axis, so the whole view is
            // rescaled and repainted.
            this.RePaint();
        }

        private void tsmiDeletePoint_Click(object sender, EventArgs e)
        {
            _controller.SaveOperate();
            _controller.DeletePoint();
            this.OnWaveClickEvent(new WaveClickEventArgs(1));
            this.pictureBoxGraph.Refresh();
        }

        private void tsmiRecoveryPoint_Click(object sender, EventArgs e)
        {
            _controller.SaveOperate();
            _controller.Recovery(true);
            this.OnWaveClickEvent(new WaveClickEventArgs(1));
            this.pictureBoxGraph.Refresh();
        }
        #endregion

        /// <summary>
        /// Returns the cumulative Vse down to a point after snapping its shear time to a whole
        /// pixel; indexes past the end are clamped to the last point.
        /// </summary>
        public float calPointSeSpeed(int pointIndex)
        {
            if (pointIndex >= _controller.PointsCount)
            {
                pointIndex = _controller.PointsCount - 1;
            }
            float curPointDepth = _controller.SwtData.Points[pointIndex].Depth;
            float pickPixel = (_controller.SwtData.Points[pointIndex].SwTime - this._startTime) / this._msPerPixel;
            // Truncates the pick to a whole pixel. Example: start 0, 0.2 ms per pixel and SwTime
            // 30.13 give pixel 150.65, then 150, then 30.0 ms.
            float curTime = this._startTime + (int)pickPixel * this._msPerPixel;
            float amendedTime = _controller.Alogrithm.GetAmendTime(curTime, curPointDepth, _controller.SwtData.Config);
            // Only shear writes the snapped and amended times back; other types leave the point's
            // times as they were.
            if (_controller.WaveType == EWaveType.Shear)   // s波更新立即，p波不必
            {
                _controller.SwtData.Points[pointIndex].SwTime = curTime;
                _controller.SwtData.Points[pointIndex].SwAdjTime = amendedTime;
            }
            _controller.SwtData.CalSinglePointSpeed(pointIndex);
            float curTotalTime = 0;
            float lastDepth = 0;
            // Same layer-by-layer travel time sum as the click handler, so the returned value
            // matches the Vse shown there.
            for (int i = 0; i <= pointIndex; i++)    // 计算总的时间
            {
                curTotalTime += (_controller.SwtData.Points[i].Depth - lastDepth) / (_controller.SwtData.Points[i].SwSpeed);
                lastDepth = _controller.SwtData.Points[i].Depth;
            }
            return curPointDepth / curTotalTime;
        }
    }
}
