/*
 * Draws a stacked list of per-point waveforms: a left strip shows each point's depth, and a graph
 * area draws one row per point with its trace or traces, a marker at the picked time, highlights
 * for selected rows and a vertical mouse cursor line. All data lives in a CSWTController handed to
 * Reset, which must run before any input or RePaint. Each paint recalculates the rows per page,
 * the row height and the time-to-pixel scale, and a vertical scroll bar pages through the points
 * when they don't all fit. Clicks select rows, a double click stores a picked time, and key moves
 * and menu items edit points through the controller. After most actions the control raises
 * WaveClickEvent, whose arguments tell listeners about scroll bar changes and undoable edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using WelsaRia.Properties;

namespace WelsaRia
{
    public partial class SWTListWave : UserControl
    {

        #region args
        int _titleSize = 12;
        Color _titleColor = Color.FromArgb(22, 65, 139);
        /// <summary>
        /// Fills the depth strip on the left before its ticks and labels are drawn.
        /// </summary>
        Color _ctrlBackColor = Color.FromArgb(227, 239, 255);
        Color _graphBackColor = Color.FromArgb(255, 255, 255);
        Color _coordinateLineColor = Color.FromArgb(0, 0, 0);
        int _coordinateStringSize = 10;
        Color _coordinateStringColor = Color.FromArgb(0, 0, 0);
        Color _coordinateStringTitleColor = Color.FromArgb(0, 0, 0);
        /// <summary>
        /// Used as the alpha channel together with _coordinateLineColor, not _gridLineColor, to
        /// build the pen for each row's baseline and traces in drawPointWave.
        /// </summary>
        int _gridLineColorAlpha = 200;
        Color _gridLineColor = Color.FromArgb(192, 192, 192);
        Color _xWaveColor = Color.Blue;
        Color _yWaveColor = Color.Red;
        Color _zWaveColor = Color.Green;
        /// <summary>
        /// Fill colour for the current point's row and for every row in the controller's selection
        /// list.
        /// </summary>
        Color _curPointBackColor = Color.FromArgb(150, 150, 150);
        /// <summary>
        /// Colour of the vertical marker drawn at a point's picked shear or P time.
        /// </summary>
        Color _velocityJudgeColor = Color.Red;

        public int TitleSize
        {
            get
            {
                return _titleSize;
            }
            set
            {
                _titleSize = value;
            }
        }

        public Color TitleColor
        {
            get
            {
                return _titleColor;
            }
            set
            {
                _titleColor = value;
            }
        }

        public Color CtrlBackColor
        {
            get
            {
                return _ctrlBackColor;
            }
            set
            {
                _ctrlBackColor = value;
            }
        }

        public Color GraphBackColor
        {
            get
            {
                return _graphBackColor;
            }
            set
            {
                _graphBackColor = value;
            }
        }

        public Color CoordinateLineColor
        {
            get
            {
                return _coordinateLineColor;
            }
            set
            {
                _coordinateLineColor = value;
            }
        }

        public int CoordinateStringSize
        {
            get
            {
                return _coordinateStringSize;
            }
            set
            {
                _coordinateStringSize = value;
            }
        }

        public Color CoordinateStringColor
        {
            get
            {
                return _coordinateStringColor;
            }
            set
            {
                _coordinateStringColor = value;
            }
        }

        public Color CoordinateStringTitleColor
        {
            get
            {
                return _coordinateStringTitleColor;
            }
            set
            {
                _coordinateStringTitleColor = value;
            }
        }

        /// <summary>
        /// Must stay within 0 to 255, because it goes straight into Color.FromArgb as alpha, which
        /// throws for values outside that range.
        /// </summary>
        public int GridLineColorAlpha
        {
            get
            {
                return _gridLineColorAlpha;
            }
            set
            {
                _gridLineColorAlpha = value;
            }
        }

        public Color GridLineColor
        {
            get
            {
                return _gridLineColor;
            }
            set
            {
                _gridLineColor = value;
            }
        }

        public Color XWaveColor
        {
            get
            {
                return _xWaveColor;
            }
            set
            {
                _xWaveColor = value;
            }
        }

        public Color YWaveColor
        {
            get
            {
                return _yWaveColor;
            }
            set
            {
                _yWaveColor = value;
            }
        }

        public Color ZWaveColor
        {
            get
            {
                return _zWaveColor;
            }
            set
            {
                _zWaveColor = value;
            }
        }

        public Color CurPointBackColor
        {
            get
            {
                return _curPointBackColor;
            }
            set
            {
                _curPointBackColor = value;
            }
        }

        public Color VelocityJudgeColor
        {
            get
            {
                return _velocityJudgeColor;
            }
            set
            {
                _velocityJudgeColor = value;
            }
        }
        #endregion


        /// <summary>
        /// Stays false until Reset receives a controller with data. While it is false, the graph
        /// paint returns before drawing, the depth strip shows only its background, and the context
        /// menu is disabled.
        /// </summary>
        private bool _canShow = false;

        /// <summary>
        /// Invoked from clicks, menu actions and scroll bar changes; listeners read the arguments
        /// to tell which of these happened.
        /// </summary>
        protected virtual void OnWaveClickEvent(WaveClickEventArgs e)
        {
            this.WaveClickEvent(this, e);
        }
        public delegate void WaveClickEventHandler(object sender, WaveClickEventArgs e);
        public event WaveClickEventHandler WaveClickEvent;

        protected virtual void OnWaveDbClickEvent(WaveDbClickEventArgs e)
        {
            this.WaveDbClickEvent(this, e);
        }
        public delegate void WaveDbClickEventHandler(object sender, WaveDbClickEventArgs e);
        public event WaveDbClickEventHandler WaveDbClickEvent;

        protected virtual void OnWaveMouseMoveEvent(WaveMouseMoveEventArgs e)
        {
            this.WaveMouseMoveEvent(this, e);
        }
        public delegate void WaveMouseMoveEventHandler(object sender, WaveMouseMoveEventArgs e);
        public event WaveMouseMoveEventHandler WaveMouseMoveEvent;

        /// <summary>
        /// Starting at -1 keeps the cursor line just left of the visible area until the mouse first
        /// moves over the graph.
        /// </summary>
        private float _mouseCurXPos = -1.0f;
        public float MouseCurXPos
        {
            get
            {
                return _mouseCurXPos;
            }
            set
            {
                _mouseCurXPos = value;
            }
        }

        /// <summary>
        /// enable is 1 when the scroll bar has just been shown and 2 when it has just been hidden.
        /// mayCancel is 1 after an edit, 2 for undo and 3 for redo. Both stay 0 for plain selection
        /// events.
        /// </summary>
        public class WaveClickEventArgs : EventArgs
        {
            public int enable;
            public int mayCancel;
            public WaveClickEventArgs(int enableScroll = 0, int cancel = 0)
            {
                this.mayCancel = cancel;
                this.enable = enableScroll;
            }
        }

        public class WaveDbClickEventArgs : EventArgs
        {
            public WaveDbClickEventArgs()
            {
            }
        }

        public class WaveMouseMoveEventArgs : EventArgs
        {
            public WaveMouseMoveEventArgs()
            {
            }
        }




        private bool _correctZeroFlow;

        /// <summary>
        /// Assigned only in Reset. The mouse handlers, menu handlers and RePaint dereference it, so
        /// Reset must run before the control takes input.
        /// </summary>
        private CSWTController _controller;

        // the start index of point on the current graph
        private int _pointIdxOffset;
        // the point count of current list graph
        private int _totalPointCount;
        // point on a page
        private int _pagePointCount;


        // height per zone
        private float _zoneHeight;

        // the time of start pos
        private float _startTime;
        // the time of end pos
        private float _endTime;

        // time stamp size per pixel
        private float _msPerPixel;

        /// <summary>
        /// Exposes the current time units per pixel, so callers can map a graph x position to a
        /// time the way the double-click handler does: time = _startTime + x * value.
        /// </summary>
        public float getPerPixel
        {
            get
            {
                return _msPerPixel;
            }

        }

        /// <summary>
        /// The designer starts the scroll bar hidden, so the graph is widened by the bar's 17 px
        /// and the bar's width is zeroed, letting the graph reach the right edge; enableScrollBar
        /// later takes those 17 px back. MouseWheel is hooked here in code because
        /// InitializeComponent doesn't wire it, and the insert-above menu item is hidden.
        /// </summary>
        public SWTListWave()
        {
            InitializeComponent();
            if (!vsbRight.Visible)
            {
                pictureBoxGraph.Width = pictureBoxGraph.Width + vsbRight.Width;
                vsbRight.Width = 0; ;
            }
            pictureBoxGraph.MouseWheel += new MouseEventHandler(this.listWave_MouseWheel);
            tsmiInsertPointUp.Visible = false;

        }

        public void setIsCorrectZeroFlow(bool isCorrect)
        {
            _correctZeroFlow = isCorrect;
        }


        #region Function

        /// <summary>
        /// Binds the control to a controller passed as object, which must be a CSWTController or
        /// the cast throws. With data, the cursor goes to the last point and the view scrolls to
        /// the top. ListWavePageCount is set to the point count so every point fits on one page,
        /// then the scroll bar is shown or hidden to match and the time scale is computed. Without
        /// data, drawing and the context menu are turned off.
        /// </summary>
        public void Reset(ref Object ctrl)
        {
            _controller = (CSWTController)ctrl;
            if (_controller.SwtData == null)
            {
                _canShow = false;
            }
            else
            {
                _controller.CurPointIndex = _controller.PointsCount - 1;
                _pointIdxOffset = 0;
                _controller.SysConfig.ListWavePageCount = _controller.PointsCount;
                _canShow = true;

                // Must run before the scroll bar check, because it fills _pagePointCount and
                // _totalPointCount.
                calGraphArgs();
                if (_pagePointCount < _totalPointCount && !vsbRight.Visible)
                {
                    enableScrollBar();
                }
                else if (_pagePointCount >= _totalPointCount && vsbRight.Visible)
                {
                    disableScrollbar();
                }

                // GetXAxisScale returns the end time and writes the start time through the ref
                // argument. Example: a start of 0, an end of 100 and a graph width of 500 give 0.2
                // time units per pixel.
                _endTime = _controller.GetXAxisScale(ref _startTime);
                _msPerPixel = (_endTime - _startTime) / this.pictureBoxGraph.Width;
            }
            this.contextMenu.Enabled = _canShow;
            pictureBoxGraph.Refresh();
            pictureBoxLeft.Refresh();
        }
        /// <summary>
        /// Redraws after the controller's data has changed, without rebinding; unlike Reset, it
        /// keeps the scroll position, page count and selection. It returns without drawing when
        /// there is no data, but it still needs a controller from an earlier Reset.
        /// </summary>
        public void RePaint()
        {
            if (_controller.SwtData == null)
            {
                return;
            }
            else
            {
                // Same width adjustment as in the constructor: while the bar is hidden, its width
                // is folded into the graph so the scale below uses the full width.
                if (!vsbRight.Visible)
                {
                    pictureBoxGraph.Width = pictureBoxGraph.Width + vsbRight.Width;
                    vsbRight.Width = 0; ;
                }

                _endTime = _controller.GetXAxisScale(ref _startTime);
                _msPerPixel = (_endTime - _startTime) / this.pictureBoxGraph.Width;
                pictureBoxGraph.Refresh();
                pictureBoxLeft.Refresh();
            }
        }

        #endregion


        #region Event handle

        /// <summary>
        /// Draws the depth axis: a line along the right edge and, for each row on the page, a 6 px
        /// tick at the row's vertical centre with the point's depth to two decimals beside it. Row
        /// centres start at half a row height and step by _zoneHeight, the same as posY in
        /// drawPointWave, so the labels line up with the traces.
        /// </summary>
        private void pictureBoxLeft_Paint(object sender, PaintEventArgs e)
        {
            int width = this.pictureBoxLeft.Width;
            int height = this.pictureBoxLeft.Height;
            Graphics grap = e.Graphics;

            using (SolidBrush sb = new SolidBrush(this._ctrlBackColor))
            {
                using (Pen pen = new Pen(_coordinateLineColor, 1.0f))
                {
                    using (SolidBrush sBrush = new SolidBrush(this._coordinateStringColor))
                    {
                        using (StringFormat format = new StringFormat())
                        {
                            using (Font font = new Font("宋体", this._coordinateStringSize))
                            {
                                // The background is filled before the _canShow check, so an
                                // unbound control still shows a plain strip.
                                grap.FillRectangle(sb, e.ClipRectangle);
                                if (!_canShow)
                                    return;

                                int tickLength = 6;
                                float curHei = _zoneHeight / 2;
                                float depth;
                                grap.DrawLine(pen, width - 1, 0, width - 1, height);
                                for (int i = 0; i < _pagePointCount; i++)
                                {
                                    grap.DrawLine(pen, width - tickLength, curHei, width, curHei);
                                    // Stops once the page runs past the last point; the tick for
                                    // that row has already been drawn.
                                    if (i + _pointIdxOffset >= _controller.PointsCount)
                                        return;
                                    depth = _controller.SwtData.Points[i + _pointIdxOffset].Depth;
                                    // Subtracting half the font size roughly centres the text on
                                    // the tick. The division is integer division, so a size of 10
                                    // shifts the text up by 5.
                                    grap.DrawString(depth.ToString("F2"), font, sBrush, 2, curHei - _coordinateStringSize / 2, format);
                                    curHei = curHei + _zoneHeight;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Repainting the whole control forces both picture boxes to repaint as well.
        /// </summary>
        private void SWTListWave_Paint(object sender, PaintEventArgs e)
        {
            this.pictureBoxGraph.Refresh();
            this.pictureBoxLeft.Refresh();
        }

        /// <summary>
        /// Redraws every visible row. Page geometry and the time scale are recalculated on each
        /// paint, so changes made through the menu or the controller take effect at the next
        /// Refresh without extra calls.
        /// </summary>
        private void pictureBoxGraph_Paint(object sender, PaintEventArgs e)
        {
            Graphics grap = e.Graphics;
            if (!_canShow)
                return;

            calGraphArgs();
            // Showing or hiding the bar here changes the graph width by 17 px before the scale
            // below is computed, so the scale always matches the width actually drawn on.
            if (_pagePointCount < _totalPointCount && !vsbRight.Visible)
            {
                enableScrollBar();
            }
            else if (_pagePointCount >= _totalPointCount && vsbRight.Visible)
            {
                disableScrollbar();
            }
            // calGraphArgs sets LargeChange to the page size, so the highest value the bar can
            // reach is Maximum - LargeChange + 1. Example: with 20 points and 5 per page, Maximum
            // is 19 and the top value is 15, showing points 15 to 19; the mouse wheel stops at the
            // same limit.
            vsbRight.Maximum = _totalPointCount - 1;

            int width = this.pictureBoxGraph.Width;
            int height = this.pictureBoxGraph.Height;

            _endTime = _controller.GetXAxisScale(ref _startTime);
            _msPerPixel = (_endTime - _startTime) / this.pictureBoxGraph.Width;

            float curHei;
            using (SolidBrush sb = new SolidBrush(this.CurPointBackColor))
            {
                using (Pen pen = new Pen(_coordinateLineColor, 1.0f))
                {
                    // Row i is drawn at (i - _pointIdxOffset) * _zoneHeight. On the last page the
                    // loop stops early when fewer points remain than the page holds.
                    for (int i = _pointIdxOffset; i < _pointIdxOffset + _pagePointCount; i++)
                    {
                        if (i == _totalPointCount)
                            break;
                        curHei = (i - _pointIdxOffset) * _zoneHeight;
                        // Selected rows and the current row get the same fill. The fill goes down
                        // before drawPointWave so the traces stay on top.
                        if (_controller.CurPointIndexList.Contains(i))
                        {
                            pen.Color = this.CurPointBackColor;
                            grap.FillRectangle(sb, 0, curHei, width, _zoneHeight);
                        }
                        if(i == _controller.CurPointIndex)
                        {
                            pen.Color = this.CurPointBackColor;
                            grap.FillRectangle(sb, 0, curHei, width, _zoneHeight);
                        }
                        drawPointWave(grap, i);
                    }
                    // The cursor line is drawn last, across the full height, at the x stored by
                    // the mouse handlers.
                    pen.Color= Color.Brown;
                    grap.DrawLine(pen, _mouseCurXPos, 0, _mouseCurXPos, height);
                }
            }
        }


        /// <summary>
        /// Draws one point's row: a dotted baseline at the row centre, then the trace for the
        /// active wave type, then the picked-time marker. Shear waves draw two traces, from
        /// channels CurDirection+0 and CurDirection+3; other types draw one, from CurDirection+6.
        /// Data is indexed as [channel][sample].
        /// </summary>
        private void drawPointWave(Graphics grap, Int32 pointIdx)
        {
            int width = this.pictureBoxGraph.Width;

            Pen wavePen = new Pen(Color.FromArgb(_gridLineColorAlpha, _coordinateLineColor));
            float velocityPos;

            CSWTPointData curPointData = _controller.SwtData.Points[pointIdx];

            // Amplitude scale: the largest value from GetMaxY reaches 95% of half a row. Example:
            // a row height of 30 and a max of 200 give 15 / 200 * 0.95 = 0.07125 px per unit, so a
            // sample of 200 at WaveMultipleUnit 1 rises 14.25 px. A max of zero or below flattens
            // the trace onto the baseline.
            float maxData = curPointData.GetMaxY(_controller.WaveType, _controller.CurDirection);
            float amend;
            if (maxData > 0)
            {
                amend = (_zoneHeight / 2) / maxData * 95 / 100;
            }
            else
            {
                amend = 0;
            }

            float sampleInterval = _controller.SampleInteval;
            float delayTime, x, y;
            // Vertical centre of the row. Example: point 7 with offset 4 and a row height of 30
            // gives (3 + 0.5) * 30 = 105.
            float posY = (float)((pointIdx - _pointIdxOffset + 0.5) * _zoneHeight);

            //hor line  
            wavePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            grap.DrawLine(wavePen, 0, posY, width, posY);
            wavePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            float n;
            //draw wave
            if (_controller.WaveType == EWaveType.Shear)
            {
                delayTime = curPointData.SwDelayTime;
                wavePen.Color = _xWaveColor;

                #region x
                // The trace starts at the delay plus the channel's MoveLRCounter shift, minus the
                // visible start time, divided by time per pixel. Samples are subtracted from posY
                // because screen y grows downward, so positive values plot upward.
                x = (delayTime + curPointData.MoveLRCounter[_controller.CurDirection + 0] - _startTime) / _msPerPixel;
                y = posY - curPointData.Data[_controller.CurDirection + 0][0] * _controller.SysConfig.WaveMultipleUnit * amend;
                // When the trace starts inside the box, the baseline runs from the left edge to
                // that start, and a vertical segment joins it to the first sample.
                if (x > 0)
                {
                    grap.DrawLine(wavePen, 0, posY, x, posY);
                    grap.DrawLine(wavePen, x, posY, x, y);
                }
                List<PointF> list = new List<PointF>();
                list.Add(new PointF(x, y));
                n = 0;
                // Each sample moves x on by SampleInteval / _msPerPixel pixels. The first sample
                // past the right edge is still added so the line reaches the edge, and then the
                // loop stops.
                for (int i = 1; i < _controller.SampleLen; i++)
                {
                    x = x + sampleInterval / _msPerPixel;
                    y = posY - curPointData.Data[_controller.CurDirection + 0][i] * _controller.SysConfig.WaveMultipleUnit * amend + n;
                    list.Add(new PointF(x, y));
                    if (x > width)
                    {
                        break;
                    }
                }
                   
                grap.DrawLines(wavePen, list.ToArray());
                // If the samples end before the right edge, the trace drops back to the baseline,
                // and the baseline continues to the edge.
                if (x < width)
                {
                    grap.DrawLine(wavePen, x, y, x, posY);
                    grap.DrawLine(wavePen, x, posY, width, posY);
                }
                #endregion

                #region y
                wavePen.Color = _yWaveColor;
                // The second shear trace comes from the channel three above the current direction
                // and is drawn the same way, in the Y colour, on the same baseline and scale.
                x = (delayTime + curPointData.MoveLRCounter[_controller.CurDirection + 3] - _startTime) / _msPerPixel;
                y = posY - curPointData.Data[_controller.CurDirection + 3][0] * _controller.SysConfig.WaveMultipleUnit * amend;
                if (x > 0)
                {
                    grap.DrawLine(wavePen, 0, posY, x, posY);
                    grap.DrawLine(wavePen, x, posY, x, y);
                }
                    

                list = new List<PointF>();
                list.Add(new PointF(x, y));
                n = 0;
                for (int i = 1; i < _controller.SampleLen; i++)
                {
                    x = x + sampleInterval / _msPerPixel;
                    y = posY - curPointData.Data[_controller.CurDirection + 3][i] * _controller.SysConfig.WaveMultipleUnit * amend + n;
                    list.Add(new PointF(x, y));
                    if (x > width)
                        break;
                }

                grap.DrawLines(wavePen, list.ToArray());
                if (x < width)
                {
                    grap.DrawLine(wavePen, x, y, x, posY);
                    grap.DrawLine(wavePen, x, posY, width, posY);
                }
                #endregion
                // Shear rows mark SwTime; the other branch marks PwTime.
                velocityPos = (curPointData.SwTime - _startTime) / _msPerPixel;

            }
            else
            {
                // Non-shear waves use the P delay time and draw a single trace in the Z colour.
                delayTime = curPointData.PwDelayTime;
                wavePen.Color = _zWaveColor;

                #region z
                x = (delayTime + curPointData.MoveLRCounter[_controller.CurDirection + 6] - _startTime) / _msPerPixel;
                y = posY - curPointData.Data[_controller.CurDirection + 6][0] * _controller.SysConfig.WaveMultipleUnit * amend;
                if (x > 0)
                {
                    grap.DrawLine(wavePen, 0, posY, x, posY);
                    grap.DrawLine(wavePen, x, posY, x, y);
                }

                List<PointF> list = new List<PointF>();
                list.Add(new PointF(x, y));
                n = 0;
                for (int i = 1; i < _controller.SampleLen; i++)
                {
                    x = x + sampleInterval / _msPerPixel;
                    y = posY - curPointData.Data[_controller.CurDirection + 6][i] * _controller.SysConfig.WaveMultipleUnit * amend + n;
                    list.Add(new PointF(x, y));
                    if (x > width)
                        break;
                }
                    
                grap.DrawLines(wavePen, list.ToArray());
                if (x < width)
                {
                    grap.DrawLine(wavePen, x, y, x, posY);
                    grap.DrawLine(wavePen, x, posY, width, posY);
                }
                velocityPos = (curPointData.PwTime - _startTime) / _msPerPixel;
                #endregion
            }
            //draw velocity
            if (velocityPos > 0)
            {
                wavePen.Color = _velocityJudgeColor;
                // The marker spans the row minus one pixel at the top and bottom, so markers in
                // neighbouring rows don't touch. It is skipped when the picked time maps to x of 0
                // or less.
                grap.DrawLine(wavePen, velocityPos, posY - _zoneHeight / 2 + 1, velocityPos, posY + _zoneHeight / 2 - 1);
            }
            wavePen.Dispose();
        }

        //refresh for point select
        public void RefreshPartWave(bool freshlast = true)
        {
            // Queues repaints only for rows whose highlight may have changed: each selected row,
            // plus the current row when it isn't in the selection. Each band starts 5 px above its
            // row and is 10 px taller than the row, covering rounding from the float row height.
            // With freshlast, the row of the controller's LastPointIndex is also invalidated so
            // its old highlight is erased.
            float posY;

            if (_controller.CurPointIndexList.Count != 0)
            {
                for (int i = 0; i < _controller.CurPointIndexList.Count; i++)
                {
                    // Rows scrolled off the page give bands outside the box, and Invalidate clips
                    // those to nothing.
                    posY = (_controller.CurPointIndexList[i] - _pointIdxOffset) * _zoneHeight;
                    Rectangle r = new Rectangle(0, (int)posY - 5, pictureBoxGraph.Width, (int)_zoneHeight + 10);
                    pictureBoxGraph.Invalidate(r);
                }
                if (!_controller.CurPointIndexList.Contains(_controller.CurPointIndex))
                {
                    posY = (_controller.CurPointIndex - _pointIdxOffset) * _zoneHeight;
                    Rectangle r = new Rectangle(0, (int)posY - 5, pictureBoxGraph.Width, (int)_zoneHeight + 10);
                    pictureBoxGraph.Invalidate(r);
                }
               
            }else // 1 point
            {
                posY = (_controller.CurPointIndex - _pointIdxOffset) * _zoneHeight;
                Rectangle r = new Rectangle(0, (int)posY - 5, pictureBoxGraph.Width, (int)_zoneHeight + 10);
                pictureBoxGraph.Invalidate(r);
            }
            if (freshlast)
            {
                if (_controller.CurPointIndexList.Count != 0)
                {
                    for (int i = 0; i < _controller.CurPointIndexList.Count; i++)
                    {
                        posY = (_controller.CurPointIndexList[i] - _pointIdxOffset) * _zoneHeight;
                        Rectangle r = new Rectangle(0, (int)posY - 5, pictureBoxGraph.Width, (int)_zoneHeight + 10);
                        pictureBoxGraph.Invalidate(r);
                    }
                    if (!_controller.CurPointIndexList.Contains(_controller.LastPointIndex))
                    {
                        posY = (_controller.LastPointIndex - _pointIdxOffset) * _zoneHeight;
                        Rectangle r = new Rectangle(0, (int)posY - 5, pictureBoxGraph.Width, (int)_zoneHeight + 10);
                        pictureBoxGraph.Invalidate(r);
                    }
                }
                else // 1 point
                {
                    posY = (_controller.LastPointIndex - _pointIdxOffset) * _zoneHeight;
                    Rectangle r = new Rectangle(0, (int)posY - 5, pictureBoxGraph.Width, (int)_zoneHeight + 10);
                    pictureBoxGraph.Invalidate(r);
                }
            }
        }
        //refresh for mouse move
        public void RefreshPartWave(float posX)
        {
            // Erases the old cursor line and draws the new one by invalidating a 2 px strip around
            // each x; the paint handler then redraws only those strips. Example: moving from 100
            // to 140 invalidates x 99 to 100 and x 139 to 140.
            float lastPosX = _mouseCurXPos;
            _mouseCurXPos = posX;
            Rectangle r = new Rectangle((int)posX-1, 0, 2, pictureBoxGraph.Height);
            pictureBoxGraph.Invalidate(r);
            Rectangle lastRect = new Rectangle((int)lastPosX - 1, 0, 2, pictureBoxGraph.Height);
            pictureBoxGraph.Invalidate(lastRect);
        } 

        /// <summary>
        /// Raises WaveClickEvent with default arguments, so listeners update as they would after a
        /// plain selection.
        /// </summary>
        public void RefreshOthers()
        {
            this.OnWaveClickEvent(new WaveClickEventArgs());
        }
        /// <summary>
        /// One notch up scrolls back one point and one notch down scrolls forward one, keeping the
        /// offset between 0 and total minus page.
        /// </summary>
        private void listWave_MouseWheel(object sender, MouseEventArgs e)
        {

            if (!SystemInformation.MouseWheelPresent)
                return;

            if (e.Delta > 0)
            {
                if (_pointIdxOffset > 0)
                    _pointIdxOffset--;
            }
            else
            {
                if (_pointIdxOffset + _pagePointCount < _totalPointCount)
                    _pointIdxOffset++;
            }
            // Keeps the scroll thumb in step with the offset; when the value actually changes,
            // vsbRight_valueChanged repaints as well.
            vsbRight.Value = _pointIdxOffset;
            pictureBoxGraph.Refresh();
            pictureBoxLeft.Refresh();
        }

        /// <summary>
        /// Right clicks are left to the context menu. The row is found from the whole-row number
        /// plus the scroll offset: a row height of 30, y of 95 and offset of 4 give 3 + 4 = point
        /// 7. Ctrl-click toggles the point in the selection list; a plain click clears the list and
        /// makes the point current.
        /// </summary>
        private void pictureBoxGraph_MouseClick(object sender, MouseEventArgs e)
        {

            if(e.Button == MouseButtons.Right)
                return;

            int curPointIndex = (int)(e.Y / _zoneHeight) + _pointIdxOffset;
            if(Control.ModifierKeys == Keys.Control)
            {

                if(curPointIndex == _controller.CurPointIndex || _controller.CurPointIndexList.Contains(curPointIndex))
                {
                    // Deselecting the cursor point moves the cursor to the first other point in
                    // the list, if the list has any.
                    if(curPointIndex == _controller.CurPointIndex)
                    {
                        _controller.CurPointIndexList.Remove(curPointIndex);
                        if (_controller.CurPointIndexList.Count != 0)
                            _controller.CurPointIndex = _controller.CurPointIndexList[0];
                    }
                    if(_controller.CurPointIndexList.Contains(curPointIndex))
                    {
                        _controller.CurPointIndexList.Remove(curPointIndex);
                    }
                    RefreshPartWave(false);
                }
                else
                {
                    // Ctrl-clicking a new point first moves the previous current point into the
                    // list so both stay selected, then makes the clicked point current.
                    if (_controller.CurPointIndex != -1 && !_controller.CurPointIndexList.Contains(_controller.CurPointIndex))
                    {
                        _controller.CurPointIndexList.Add(_controller.CurPointIndex);
                    }
                    _controller.CurPointIndex = curPointIndex;
                    _controller.CurPointIndexList.Add(curPointIndex);
                    RefreshPartWave(true);
                }
            }
            else
            {
                // A plain click drops the multi-selection. When the clicked row is already
                // current, only its row is repainted.
                _controller.CurPointIndexList.Clear();
                if (_controller.CurPointIndex == curPointIndex)
                {
                    RefreshPartWave(false);
                }
                else
                {
                    _controller.CurPointIndex = curPointIndex;
                    RefreshPartWave(true);
                }
            }

            //handle event
            this.OnWaveClickEvent(new WaveClickEventArgs());
        }

        /// <summary>
        /// Selects the row as a click does, without clearing the list, then turns x into a time and
        /// stores it as the point's shear or P pick, together with the amended time GetAmendTime
        /// gives for the point's depth. Example: a start of 0, 0.2 per pixel and x of 250 give a
        /// time of 50. Times of 0 or less are ignored once the selection has changed.
        /// </summary>
        private void pictureBoxGraph_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                return;
            int curPointIndex = (int)(e.Y / _zoneHeight) + _pointIdxOffset;
            if (_controller.CurPointIndex == curPointIndex)
            {
                RefreshPartWave(false);
            }
            else
            {
                _controller.CurPointIndex = curPointIndex;
                RefreshPartWave(true);
            }
            float curTime = _startTime + e.X * _msPerPixel;
            if (curTime <= 0) return;
            float depth = _controller.SwtData.Points[curPointIndex].Depth;
            float adjustTime = _controller.Alogrithm.GetAmendTime(curTime, depth, _controller.SwtData.Config);

            if (_controller.WaveType == EWaveType.Shear)
            {
                // The row was invalidated above, but painting waits until this handler returns, so
                // the marker appears at the new time.
                _controller.SwtData.Points[curPointIndex].SwTime = curTime;
                _controller.SwtData.Points[curPointIndex].SwAdjTime = adjustTime;
            }
            else
            {
                _controller.SwtData.Points[curPointIndex].PwTime = curTime;
                _controller.SwtData.Points[curPointIndex].PwAdjTime = adjustTime;
            }

            //handle event
            this.OnWaveClickEvent(new WaveClickEventArgs());
        }


        /// <summary>
        /// Focus moves to the graph on every move so wheel messages, which go to the focused
        /// control, reach listWave_MouseWheel without a click first. Over the current point's row,
        /// the cursor line follows the mouse.
        /// </summary>
        private void pictureBoxGraph_MouseMove(object sender, MouseEventArgs e)
        {
            pictureBoxGraph.Focus();
            _mouseCurXPos = e.X;
            int pointIdx = (int)(e.Y / _zoneHeight) + _pointIdxOffset;
            if (_controller.CurPointIndex == pointIdx)
            {
                RefreshPartWave(false);
                pictureBoxGraph.Refresh();
            }
            else
            {
                // This calls the float overload with -2, which moves the cursor line to x = -2,
                // outside the box. The line set by RefreshPartWave(false) therefore stays visible only while the
                // mouse is over the current point's row.
                RefreshPartWave(-1 * 2);
                pictureBoxGraph.Refresh();
            }
               
            OnWaveMouseMoveEvent(new WaveMouseMoveEventArgs());//handle event

        }

        #endregion
        /// <summary>
        /// Keeps the time-per-pixel scale in step with the graph width, which follows the control
        /// because the graph is anchored on all four sides. The start and end times are those
        /// stored by the last Reset, RePaint or paint.
        /// </summary>
        private void SWTListWave_Resize(object sender, EventArgs e)
        {
            _msPerPixel = (_endTime - _startTime) / this.pictureBoxGraph.Width;
        }

        #region menu
        /// <summary>
        /// Undo and redo are carried out by listeners; the control only raises mayCancel 2 or 3 and
        /// repaints.
        /// </summary>
        private void tsmiUndo_Click(object sender, EventArgs e)
        {
            this.OnWaveClickEvent(new WaveClickEventArgs(0, 2));//handle event
            pictureBoxGraph.Refresh();
        }

        private void tsmiRedo_Click(object sender, EventArgs e)
        {
            this.OnWaveClickEvent(new WaveClickEventArgs(0, 3));//handle event
            pictureBoxGraph.Refresh();
        }

        /// <summary>
        /// Copy changes nothing on screen, so there is no SaveOperate call and the event carries
        /// default arguments.
        /// </summary>
        private void tsmiCopy_Click(object sender, EventArgs e)
        {
            _controller.CopyPoint();
            //handle event
            this.OnWaveClickEvent(new WaveClickEventArgs());
        }

        /// <summary>
        /// As in every editing handler below, SaveOperate is called before the controller changes,
        /// and the event is raised with mayCancel 1. Only the selected rows are repainted here.
        /// </summary>
        private void tsmiPaste_Click(object sender, EventArgs e)
        {
            _controller.SaveOperate();
            _controller.PastePoint();
            RefreshPartWave(false);
            this.OnWaveClickEvent(new WaveClickEventArgs(0, 1));//handle event
        }

        /// <summary>
        /// The constructor hides this menu item. A false result from InsertPoint(1) shows a message
        /// box, and the event still reports an edit.
        /// </summary>
        private void tsmiInsertPointUp_Click(object sender, EventArgs e)
        {
            _controller.SaveOperate();
            if (!_controller.InsertPoint(1))
            {
                MessageBox.Show(Resources.String143, Resources.String10, MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            pictureBoxGraph.Refresh();
            pictureBoxLeft.Refresh();
            this.OnWaveClickEvent(new WaveClickEventArgs(0, 1));//handle event

        }

        /// <summary>
        /// Inserts through InsertPoint(0) and redraws both the axis and the graph, since rows and
        /// depths shift.
        /// </summary>
        private void tsmiInsertPointDown_Click(object sender, EventArgs e)
        {
            _controller.SaveOperate();
            _controller.InsertPoint(0);
            pictureBoxGraph.Refresh();
            pictureBoxLeft.Refresh();
            this.OnWaveClickEvent(new WaveClickEventArgs(0, 1));//handle event

        }

        /// <summary>
        /// Both boxes are refreshed because removing a point shifts the depth labels and the rows.
        /// </summary>
        private void tsmiDeleteCurPoint_Click(object sender, EventArgs e)
        {
            _controller.SaveOperate();
            _controller.DeletePoint();
            pictureBoxGraph.Refresh();
            pictureBoxLeft.Refresh();
            this.OnWaveClickEvent(new WaveClickEventArgs(0, 1));//handle event
        }

        /// <summary>
        /// Fewer points per page make each row taller, and the check keeps this handler from taking
        /// the page count below 1. Example: going from 20 to 19 per page with 20 points makes the
        /// next paint show the scroll bar.
        /// </summary>
        private void tsmiListExpand_Click(object sender, EventArgs e)
        {
            if (_controller.SysConfig.ListWavePageCount > 1)
            {
                _controller.SaveOperate();
                _controller.SysConfig.ListWavePageCount--;
                pictureBoxGraph.Refresh();
                pictureBoxLeft.Refresh();
                this.OnWaveClickEvent(new WaveClickEventArgs(0, 1));//handle event
            }
        }

        /// <summary>
        /// More points per page make the rows shorter. The count has no upper limit here;
        /// calGraphArgs clamps its working copy to the point count, so past that point the view
        /// doesn't change but the stored value keeps growing.
        /// </summary>
        private void tsmiListCompress_Click(object sender, EventArgs e)
        {
            _controller.SaveOperate();
            _controller.SysConfig.ListWavePageCount++;
            pictureBoxGraph.Refresh();
            pictureBoxLeft.Refresh();
            this.OnWaveClickEvent(new WaveClickEventArgs(0, 1));//handle event
        }

        /// <summary>
        /// Opens the point editor with the current depth, sample interval and delay; any result
        /// other than Cancel stores the new interval and delay. drawPointWave reads the interval
        /// for every row, so a change respaces all traces, not only the current one.
        /// </summary>
        private void tsmiEditCurPoint_Click(object sender, EventArgs e)
        {
            SWTFrmPointEdit frm = new SWTFrmPointEdit(_controller.CurPointDepth, _controller.SampleInteval, _controller.CurPointDelay);
            if (frm.ShowDialog() != DialogResult.Cancel)
            {
                _controller.SaveOperate();
                _controller.SampleInteval = frm.m_sampleInterval;
                _controller.CurPointDelay = frm.m_sampleDelay;
                pictureBoxGraph.Refresh();
                this.OnWaveClickEvent(new WaveClickEventArgs(0, 1));//handle event
            }
            frm.Dispose();
        }

        /// <summary>
        /// Calls Recovery(true) here and Recovery(false) in the next handler. Both handlers return
        /// when there is no data and call SaveOperate before running.
        /// </summary>
        private void tsmiRecoveryCurPoint_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            {
                return;
            }
            _controller.SaveOperate();
            _controller.Recovery(true);
            pictureBoxGraph.Refresh();

            this.OnWaveClickEvent(new WaveClickEventArgs(0, 1));//handle event
        }

        private void tsmiRecoveryAllPoint_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            {
                return;
            }
            _controller.SaveOperate();
            _controller.Recovery(false);
            pictureBoxGraph.Refresh();
            this.OnWaveClickEvent(new WaveClickEventArgs(0, 1));//handle event
        }
        #endregion

        #region other
        /// <summary>
        /// Derives page geometry from the controller: the total points, the points per page clamped
        /// to that total, and the row height as graph height divided by points per page. Example: a
        /// height of 300 with 10 per page gives 30 px rows. LargeChange takes the page count before
        /// the clamp.
        /// </summary>
        private void calGraphArgs()
        {
            _totalPointCount = _controller.PointsCount;
            _pagePointCount = _controller.SysConfig.ListWavePageCount;
            vsbRight.LargeChange = _pagePointCount;
            if (_totalPointCount < _pagePointCount)
            {
                _pagePointCount = _totalPointCount;
            }
            _zoneHeight = (float)this.pictureBoxGraph.Height / _pagePointCount;
        }

        /// <summary>
        /// Takes 17 px from the graph for the bar and raises the event with enable 1;
        /// disableScrollbar gives the pixels back with enable 2. The two calls must alternate,
        /// which the visibility checks in the callers ensure, or the graph width drifts by 17 px
        /// each time.
        /// </summary>
        private void enableScrollBar()
        {
            vsbRight.Visible = true;
            vsbRight.Width = 17;
            this.pictureBoxGraph.Width -= 17;
            this.OnWaveClickEvent(new WaveClickEventArgs(1));//handle event

        }
        private void disableScrollbar()
        {
            vsbRight.Visible = false;
            vsbRight.Width = 0;
            this.pictureBoxGraph.Width += 17;
            this.OnWaveClickEvent(new WaveClickEventArgs(2));//handle event

        }

        /// <summary>
        /// The scroll value is the index of the first visible point. Both boxes repaint so the
        /// labels and traces stay aligned.
        /// </summary>
        private void vsbRight_valueChanged(object sender, EventArgs e)
        {
            _pointIdxOffset = vsbRight.Value;
            pictureBoxLeft.Refresh();
            pictureBoxGraph.Refresh();
        }

        /// <summary>
        /// tsmiUndo and tsmiRedo start disabled in the designer; listeners turn them on through
        /// EnabledCancel and EnabledYes.
        /// </summary>
        public void EnabledCancel(bool enableCancel)
        {
            tsmiUndo.Enabled = enableCancel;
        }

        public void EnabledYes(bool enableYes)
        {
            tsmiRedo.Enabled = enableYes;
        }

        /// <summary>
        /// Up and down don't change CurPointIndex here; they only scroll so the current point is
        /// visible, or repaint rows. Left and right shift the current point's shear or P time by
        /// WaveIATimeStep when IsUseIATime is set, also recording the result in WaveIATimeValue,
        /// and otherwise by the sample interval. They then recompute the amended time and every
        /// point's speed.
        /// </summary>
        public void ListWave_DownUpLeftRightKey(int type)
        {
            // 0 up 1 down 2 left 3 right
            if(type == 3 || type == 2)
            {
                float depth = _controller.SwtData.Points[_controller.CurPointIndex].Depth;
                if (_controller.WaveType == EWaveType.Shear)
                {
                    float time = _controller.SwtData.Points[_controller.CurPointIndex].SwTime;
                    // The bounds are checked before the step, so a time just inside a bound can
                    // pass it by one step: 99.9 with an end of 100 and a step of 0.5 becomes
                    // 100.4.
                    if (type == 3)
                    {
                        if (time < _endTime)
                        {
                            if (_controller.SysConfig.IsUseIATime)
                            {
                                time = time + _controller.SysConfig.WaveIATimeStep;
                                _controller.SysConfig.WaveIATimeValue = time;
                            }
                            else
                            {
                                time = time + _controller.SampleInteval;
                            }
                        }

                    }
                    else
                    {
                        if (time > _startTime)
                        {
                            if (_controller.SysConfig.IsUseIATime)
                            {
                                time = time - _controller.SysConfig.WaveIATimeStep;
                                _controller.SysConfig.WaveIATimeValue = time;
                            }
                            else
                            {
                                time = time - _controller.SampleInteval;
                            }
                        }
                    }
                    float amendTime = _controller.Alogrithm.GetAmendTime(time, depth, _controller.SwtData.Config);
                    _controller.SwtData.Points[_controller.CurPointIndex].SwTime = time;
                    _controller.SwtData.Points[_controller.CurPointIndex].SwAdjTime = amendTime;
                }
                else
                {
                    float time = _controller.SwtData.Points[_controller.CurPointIndex].PwTime;
                    if (type == 3)
                    {
                        if (time < _endTime)
                        {
                            if (_controller.SysConfig.IsUseIATime)
                            {
                                time = time + _controller.SysConfig.WaveIATimeStep;
                                _controller.SysConfig.WaveIATimeValue = time;
                            }
                            else
                            {
                                time = time + _controller.SampleInteval;
                            }
                        }

                    }
                    else
                    {
                        if (time > _startTime)
                        {
                            if (_controller.SysConfig.IsUseIATime)
                            {
                                time = time - _controller.SysConfig.WaveIATimeStep;
                                _controller.SysConfig.WaveIATimeValue = time;
                            }
                            else
                            {
                                time = time - _controller.SampleInteval;
                            }
                        }
                    }
                    float amendTime = _controller.Alogrithm.GetAmendTime(time, depth, _controller.SwtData.Config);
                    _controller.SwtData.Points[_controller.CurPointIndex].PwTime = time;
                    _controller.SwtData.Points[_controller.CurPointIndex].PwAdjTime = amendTime;
                }
                // CalEveryPointSpeed runs after the new time is stored, so it uses that time.
                _controller.SwtData.CalEveryPointSpeed();
                RefreshPartWave(false);
            }else if(type == 1)// down
            {
                // maySetIndex is the offset that puts the current point on the last visible row.
                // Example: 5 per page with current point 7 gives 3, showing points 3 to 7. If the
                // view already starts at or past that offset, only rows are repainted; otherwise
                // the scroll value changes and vsbRight_valueChanged repaints everything.
                if(_controller.CurPointIndex >= _pagePointCount)
                {
                    int maySetIndex = _controller.CurPointIndex - _pagePointCount + 1;
                    if (maySetIndex < 0)
                        maySetIndex = 0;
                    if(vsbRight.Value >= maySetIndex)
                    {
                        RefreshPartWave(true);
                    }
                    else
                    {
                        vsbRight.Value = maySetIndex;
                    }
                }
                else
                {
                    RefreshPartWave(true);
                }
            }else if(type == 0) // up
            {
                // Uses the same last-row offset. With 5 per page, the view at 6 and current point
                // 5, it scrolls to 1, leaving point 5 on the last row. When the view already
                // starts at or before that offset, only rows are repainted.
                if(_controller.CurPointIndex > 0)
                {
                    int maySetIndex = _controller.CurPointIndex - _pagePointCount + 1;
                    if (maySetIndex < 0)
                        maySetIndex = 0;
                    if (vsbRight.Value <= maySetIndex)
                    {
                        RefreshPartWave(true);
                    }
                    else
                    {
                        vsbRight.Value = maySetIndex;
                    }
                }
                else
                {
                    RefreshPartWave(true);
                }
            }
            else
            {
                RefreshPartWave(true);
            }
        }
        #endregion

        /// <summary>
        /// The dialog receives the controller and this control as object references. SaveOperate
        /// runs before the dialog opens, whatever result the dialog returns.
        /// </summary>
        private void tsmiEditCurPointSpeed_Click(object sender, EventArgs e)
        {
            Object swtController = _controller;
            Object swtUserCtrl = this;
            _controller.SaveOperate();
            CSWTFrmPointSpeedEdit frm = new CSWTFrmPointSpeedEdit(ref swtController, ref swtUserCtrl);
            frm.ShowDialog();
            frm.Dispose();
        }
    }
}
