/*
 * Draws a depth-profile chart for the data held by a CSWTController and lets the user edit
 * soil-layer velocities on it. There are four picture boxes: the left one shows depth, the top one
 * velocity, the bottom one time, and the central graph draws soil layers, point velocities, point
 * times and layer velocities. Reset must be called first to supply the controller. RePaint then
 * runs calGraphArgs, which computes the shared pixel-per-unit scales that every paint and mouse
 * handler reads, before it refreshes the chosen boxes. Mouse handlers share _mousePosInfo, so the
 * context-menu actions act on the last pointer position, and a press near a layer's velocity line
 * starts a drag that MouseMove applies and MouseUp ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WelsaRia
{
  /// <summary>
  /// 数据控制区
  /// </summary>
  public class SWTVelocityWave : UserControl
  {
    #region 变量定义...

    #region 运行事件变量...

    /// <summary>
    /// Stays false until Reset receives a controller whose SwtData is not null; the paint handlers
    /// and MouseDown/MouseMove return early while it is false.
    /// </summary>
    bool       _canShow;
    /// <summary>
    /// Supplies all plotted data and the soil-edit operations; it is set only by Reset.
    /// </summary>
    CSWTController _controller;
    /// <summary>
    /// Set by MouseDown when the press lands within 3 px of a layer's velocity line, and cleared by
    /// MouseUp; while it is set, MouseMove changes that layer's velocity and the crosshair is
    /// hidden.
    /// </summary>
    bool       _adjSoilVelocity; // 是否调整土层波速标志
    /// <summary>
    /// Computed in calGraphArgs as the free height divided by the number of gaps between points.
    /// </summary>
    float      _zoneHeight;      // 数据区高度
    /// <summary>
    /// Set to the data's largest velocity, or 500 when that is not positive; it sets the velocity
    /// axis scale and caps dragged velocities.
    /// </summary>
    float      _maxVelocity;     // 波速轴最大值
    /// <summary>
    /// Pixels per 1 m/s on the graph's x axis, shared by the top axis, the velocity plots and the
    /// hit tests.
    /// </summary>
    float      _pixelPerVelocityUnit; // 波速轴每个单位所占像素数
    /// <summary>
    /// Pixels per metre down the graph; y = depth * this value, because depth 0 sits at the graph's
    /// top edge.
    /// </summary>
    float      _pixelPerDepthUnit;    // 深度轴每个单位所占像素数
    /// <summary>
    /// Pixels per millisecond for the time plot, measured from _startTime.
    /// </summary>
    float      _pixelPerTimeUnit;     // 时间轴每个单位所占像素数
    /// <summary>
    /// Clamped into [_startTime + 1, _endTime] and rounded in calGraphArgs, so the time scale never
    /// divides by zero or by a negative span.
    /// </summary>
    float      _maxTime;         // 时间轴最大值
    float      _startTime;       // 时间轴起始值
    float      _endTime;         // 时间轴截止值
    /// <summary>
    /// Last pointer position in graph pixels, plus the depth and soil-layer index derived from it;
    /// the crosshair, drag and menu actions all read it.
    /// </summary>
    MousePosInfo _mousePosInfo;    // 鼠标指针当前点信息

    #endregion

    #region 配置信息...

    /// <summary>
    /// Appearance defaults; the public properties below only store new values, so a change shows
    /// only after the next repaint.
    /// </summary>
    int     _titleSize              = 12;
    Color   _titleColor             = Color.FromArgb(22, 65, 139);
    Color   _ctrlBackColor          = Color.FromArgb(227, 239, 255);
    Color   _graphBackColor         = Color.FromArgb(255, 255, 255);
    Color   _coordinateLineColor    = Color.FromArgb(0, 0, 0);
    int     _coordinateStringSize   = 10;
    Color   _coordinateStringColor  = Color.FromArgb(0, 0, 0);
    Color   _coordinateStringTitleColor = Color.FromArgb(0, 0, 0);
    int     _gridLineColorAlpha     = 200;
    Color   _gridLineColor          = Color.FromArgb(192, 192, 192);
    Color   _pointVelocityColor     = Color.Blue ;
    Color   _pointTimeColor         = Color.DarkGreen;
    Color   _soilVelocityColor      = Color.Red;
    Color   _soilLayerColor         = Color.FromArgb(224, 224, 224);
    bool    _showDepthTime          = true;  // 是否显示深度、时间折线图
    bool    _showDepthSpeed         = true;  // 是否显示深度、速度折线图
    bool    _showSoil               = true;  // 是否显示土层厚度、波速图
    bool    _showMouseLine          = true;  // 是否显示鼠标指针虚线
    /// <summary>
    /// Spacing of labelled ticks on the velocity axis; calGraphArgs overwrites it from _maxVelocity
    /// on every recalculation.
    /// </summary>
    int     _scaleUnit              = 20;    // x轴标注单位

    /// <summary>
    /// Subtracted from the usable width when the time and velocity scales are computed, which
    /// leaves room at the right for the last label; the current-point line also stops this far from
    /// the edge.
    /// </summary>
    readonly float  _marginRight           = 20;   // x轴右侧边距

    /// <summary>
    /// Subtracted from the depth axis height so the deepest point is not drawn on the bottom edge.
    /// </summary>
    readonly float  _marginBottom          = 10;   // y轴底侧边距

    #endregion

    #region 公共属性...

    public int TitleSize {
        get {return _titleSize;}
        set {_titleSize = value;}
    }

    public Color TitleColor {
        get {return _titleColor;}
        set {_titleColor = value;}
    }

    public Color CtrlBackColor {
        get {return _ctrlBackColor;}
        set {_ctrlBackColor = value;}
    }

    public Color GraphBackColor {
        get {return _graphBackColor;}
        set {_graphBackColor = value;}
    }

    public Color CoordinateLineColor {
        get {return _coordinateLineColor;}
        set {_coordinateLineColor = value;}
    }

    public int CoordinateStringSize {
        get {return _coordinateStringSize;}
        set {_coordinateStringSize = value;}
    }

    public Color CoordinateStringColor {
        get {return _coordinateStringColor;}
        set {_coordinateStringColor = value;}
    }

    /// <summary>
    /// 坐标轴标题颜色值
    /// </summary>
    public Color CoordinateStringTitleColor {
        get {return _coordinateStringTitleColor;}
        set {_coordinateStringTitleColor = value;}
    }

    public int GridLineColorAlpha {
        get {return _gridLineColorAlpha;}
        set {_gridLineColorAlpha = value;}
    }

    public Color GridLineColor {
        get {return _gridLineColor;}
        set {_gridLineColor = value;}
    }

    public Color PointVelocityColor {
        get {return _pointVelocityColor;}
        set {_pointVelocityColor = value;}
    }

    public Color PointTimeColor {
        get {return _pointTimeColor;}
        set {_pointTimeColor = value;}
    }

    public Color SoilVelocityColor {
        get {return _soilVelocityColor;}
        set {_soilVelocityColor = value;}
    }

    /// <summary>
    /// 土层分割线颜色值
    /// </summary>
    public Color SoilLayerColor {
        get {return _soilLayerColor;}
        set {_soilLayerColor = value;}
    }

    /// <summary>
    /// 是否显示深度、时间折线图 || 设置
    /// </summary>
    /// <value> true|false</value>
    public bool ShowDepthTime {
        set {
            // Keeps the menu check mark and the bottom time axis in step with the flag; the graph
            // itself is updated only when RePaint is called.
            _showDepthTime = value;
            tsmiShowDepthTime.Checked = _showDepthTime;
            pictureBoxBottom.Visible = _showDepthTime;
        }
        get {return _showDepthTime;}
    }

    /// <summary>
    /// 是否显示深度、速度折线图 || 设置
    /// </summary>
    public bool ShowDepthSpeed {
        get { return _showDepthSpeed; }
        set
        {
            _showDepthSpeed = value;
            tsmiShowDepthSpeed.Checked = _showDepthSpeed;
            // The top axis serves both the point-velocity plot and the soil-velocity plot, so it
            // is hidden only when both of them are off.
            if (!_showDepthSpeed && !_showSoil)
            {
                pictureBoxTop.Visible = false;
                return;
            }

            pictureBoxTop.Visible = true;
        }
    }
    /// <summary>
    /// 是否显示土层厚度、波速图 || 设置
    /// </summary>
    public bool ShowSoil {
        get { return _showSoil; }
        set
        {
            _showSoil = value;
            // Layer editing is disabled while layers are hidden, so the user cannot edit layers
            // that cannot be seen.
            tsmiInsertSoil.Enabled = _showSoil;
            tsmiEditCurSoil.Enabled = _showSoil;
            tsmiDeleteCurSoil.Enabled = _showSoil;
            tsmiShowSoil.Checked = _showSoil;
            if (!_showDepthSpeed && !_showSoil)
            {
                pictureBoxTop.Visible = false;
                return;
            }
            pictureBoxTop.Visible = true;
        }
    }

    #endregion

    #region 自定义事件...

    /// <summary>
    /// Arguments for WaveClickEvent; mayCancel is 1 after soil data changed (mouse release, insert,
    /// delete, edit) and 0 after a display toggle.
    /// </summary>
    public class WaveClickEventArgs : EventArgs
    {
      public int mayCancel;

      public WaveClickEventArgs(int Cancel = 0)
        {
            mayCancel = Cancel;
        }
    }

    public event WaveClickEventHandler WaveClickEvent;
    public delegate void WaveClickEventHandler(object sender, WaveClickEventArgs e);
    /// <summary>
    /// Invokes WaveClickEvent with this control as the sender.
    /// </summary>
    protected virtual void OnWaveClickEvent(WaveClickEventArgs e)
    {
      WaveClickEvent(this, e);
    }

    /// <summary>
    /// Carries no data; it exists only to pass to WaveDbClickEvent.
    /// </summary>
    public class WaveDbClickEventArgs : EventArgs
    {
        public WaveDbClickEventArgs(){}
    }

    public event WaveDbClickEventHandler WaveDbClickEvent;
    public delegate void WaveDbClickEventHandler(object sender, WaveDbClickEventArgs e);
    protected virtual void OnWaveDbClickEvent(WaveDbClickEventArgs e)
    {
      WaveDbClickEvent(this, e);
    }

    #endregion
    #endregion

    #region 运行事件...

    public SWTVelocityWave()
    {
      InitializeComponent();
    }

    /// <summary>
    /// 重置并重新初始化控件
    /// </summary>
    public void Reset(ref object ctrl)
    {
      // The object must be a CSWTController or the cast throws; the context menu is enabled only
      // when the controller has data.
      _controller = (CSWTController)ctrl;
      if (_controller.SwtData == null)
      {
        _canShow = false;
      }
      else
      {
        _canShow = true;
      }

      contextMenu.Enabled = _canShow;
      RePaint();
    }

    /// <summary>
    /// 重绘控件
    /// </summary>
    /// <param name="type">
    /// 0:全部重绘;1:重绘坐标轴和绘图区;2:仅重绘绘图区;3:重绘底部坐标轴和绘图区
    /// </param>
    public void RePaint(int type = 0)
    {
      // Scales are recomputed before any refresh so that all boxes draw with the same values. Type
      // 1 redraws the depth axis and graph, type 2 only the graph, type 3 the velocity and time
      // axes and the graph; any other value other than 0 only recomputes.
      if(_controller!=null && _controller.SwtData!=null)
      {
        calGraphArgs();
        if (type == 0)
        {
            pictureBoxLeft.Refresh();
            pictureBoxTop.Refresh();
            pictureBoxBottom.Refresh();
            pictureBoxGraph.Refresh();
        }
        else if (type == 1)
        {
            pictureBoxLeft.Refresh();
            pictureBoxGraph.Refresh();
        }
        else if (type == 2)
        {
            pictureBoxGraph.Refresh();
        }
        else if (type == 3)
        {
            pictureBoxTop.Refresh();
            pictureBoxBottom.Refresh();
            pictureBoxGraph.Refresh();
        }
      }
    }

    /// <summary>
    /// 重绘深度轴
    /// </summary>
    private void pictureBoxLeft_Paint(object sender, PaintEventArgs e)
    {
      // Draws one tick per point spacing (PointGap). Every interval-th tick is long and labelled,
      // the others are short. When PointGap is below 1, interval = (int)(1 / PointGap): a gap of
      // 0.5 gives 2 (labels 0.0, 1.0, 2.0), and a gap of 0.3 gives 3 (labels 0.0, 0.9, 1.8). A gap
      // of 1 or more labels every tick.
      int width = pictureBoxLeft.Width;
      int height = pictureBoxLeft.Height;
      Graphics graphics = e.Graphics;

      using (SolidBrush solidBrushFillLeft = new SolidBrush(_ctrlBackColor))
      using (Pen pen = new Pen(_coordinateLineColor, 1))
      using (SolidBrush solidBrushString = new SolidBrush(_coordinateStringColor))
      using (StringFormat stringFormat = new StringFormat())
      using (Font font = new Font("宋体", _coordinateStringSize))
      {
        // The background is filled before the _canShow check, so a control without data still
        // shows a plain background.
        graphics.FillRectangle(solidBrushFillLeft, e.ClipRectangle);

        if (!_canShow) return;

        float xCoord = width;
        float yCoord = 0;
        float axisLength1 = 8;
        float axisLength2 = 5;
        int interval = 1;

        if (_controller.SwtData.Config.PointGap < 1)
          interval = (int)(1 / _controller.SwtData.Config.PointGap);

        RectangleF rectangle = new RectangleF(2, yCoord, _coordinateStringSize * 4, _coordinateStringSize * 2);
        stringFormat.LineAlignment = StringAlignment.Center;
        stringFormat.Alignment = StringAlignment.Near;

        graphics.DrawLine(pen, width - 1, yCoord, width - 1, height);
        rectangle.Y = (float)(yCoord - _coordinateStringSize * 2.5);
        int nCount = _controller.PointsCount;
        float depth;
        // Number of tick steps: a deepest depth of 10 m with a gap of 1 gives 11, and the loop's
        // <= draws ticks from 0 through 11 m; ticks below the box are clipped.
        float size = _controller.SwtData.Points[nCount - 1].Depth /
          _controller.SwtData.Config.PointGap + 1;

        for (int i = 0; i <= size; i++)
        {
          if (i % interval == 0)
          {
            graphics.DrawLine(pen, xCoord - axisLength1, yCoord, xCoord, yCoord);
            depth = i * _controller.SwtData.Config.PointGap;
            rectangle.Y = yCoord - _coordinateStringSize;

            // A label centred on y = 0 would be half cut off, so the first label's box is moved
            // down by half its height minus 5 px. With a font size of 10, the box runs from -5 to
            // 15, so the text centres at y = 5.
            if (i == 0)
            {
              RectangleF rectangle1 = new RectangleF(rectangle.X, rectangle.Y +
                rectangle.Height / 2.0F - 5, rectangle.Width, rectangle.Height);
              graphics.DrawString(depth.ToString("F1"), font, solidBrushString, rectangle1, stringFormat);
              rectangle1.Y += rectangle.Height - 5;
            }
            else
            {
                graphics.DrawString(depth.ToString("F1"), font, solidBrushString, rectangle, stringFormat);
            }
          }
          else
          {
              graphics.DrawLine(pen, xCoord - axisLength2, yCoord, xCoord, yCoord);
          }

          // Uses the same depth scale as the graph, so the ticks line up with the plotted depths.
          yCoord += _controller.SwtData.Config.PointGap * _pixelPerDepthUnit;
        }
      }
    }

    /// <summary>
    /// 重绘速度轴
    /// </summary>
    private void pictureBoxTop_Paint(object sender, PaintEventArgs e)
    {
      // The top box spans the full control width, because the left box docks beneath it, so the
      // axis begins at pictureBoxLeft.Width. It walks 1 m/s per step and labels multiples of
      // _scaleUnit. With _maxVelocity 1500 and _scaleUnit 300, labels read 0, 300, ... 1500. It
      // stops when the next step would pass the width or once the velocity exceeds _maxVelocity.
      int width = pictureBoxTop.Width;
      int height = pictureBoxTop.Height;
      int leftWidth = pictureBoxLeft.Width;
      Graphics graphics = e.Graphics;

      using (SolidBrush solidBrushFillTop = new SolidBrush(_ctrlBackColor))
      using (Pen pen = new Pen(_coordinateLineColor, 1))
      using (SolidBrush solidBrushString = new SolidBrush(_coordinateStringColor))
      using (StringFormat stringFormat = new StringFormat())
      using (Font font = new Font("宋体", _coordinateStringSize))
      {
        graphics.FillRectangle(solidBrushFillTop, e.ClipRectangle);

        if (!_canShow) return;

        float xCoord = leftWidth;
        float yCoord = height;
        float axisLength = 8;
        float velocity = 0;

        RectangleF rectangle = new RectangleF(0 + leftWidth, (float)(height - axisLength -
          _coordinateStringSize * 1.2), _coordinateStringSize * 4, (float)(_coordinateStringSize * 1.2));
        stringFormat.LineAlignment = StringAlignment.Center;
        stringFormat.Alignment = StringAlignment.Near;

        graphics.DrawLine(pen, 0 + leftWidth, height - 1, width, height - 1);

        graphics.DrawLine(pen, xCoord, yCoord, xCoord, yCoord - axisLength);
        graphics.DrawString(velocity.ToString("F0"), font, solidBrushString, rectangle, stringFormat);

        stringFormat.Alignment = StringAlignment.Center;

        while (xCoord + _pixelPerVelocityUnit < width)
        {
          xCoord += _pixelPerVelocityUnit;
          velocity += 1;

          if (velocity % _scaleUnit == 0)
          {
            rectangle.X = xCoord - _coordinateStringSize * 2;
            graphics.DrawLine(pen, xCoord, yCoord, xCoord, yCoord - axisLength);
            graphics.DrawString(velocity.ToString("F0"), font, solidBrushString, rectangle, stringFormat);
          }

          if (velocity > _maxVelocity)
          {
            break;
          }
        }

        graphics.DrawString("m/s", font, solidBrushString,
          width - _coordinateStringSize * 3, height - _coordinateStringSize - 3);
      }
    }

    /// <summary>
    /// 重绘时间轴
    /// </summary>
    private void pictureBoxBottom_Paint(object sender, PaintEventArgs e)
    {
      // Walks 1 ms per step from _startTime. labelStep = (int)(45 / pixelsPerMs) keeps labels
      // about 45 px apart and is raised to at least 10. At 2 px/ms the step is 22, so labels fall
      // on multiples of 22 ms; at 9 px/ms the 5 becomes 10. Labels test the absolute time, not the
      // offset from the start.
      int width = pictureBoxBottom.Width;
      int height = pictureBoxBottom.Height;
      int leftWidth = pictureBoxLeft.Width;
      Graphics graphics = e.Graphics;

      using (SolidBrush solidBrushFillTop = new SolidBrush(_ctrlBackColor))
      using (Pen pen = new Pen(_coordinateLineColor, 1))
      using (SolidBrush solidBrushString = new SolidBrush(_coordinateStringColor))
      using (StringFormat stringFormat = new StringFormat())
      using (Font font = new Font("宋体", _coordinateStringSize))
      {
        graphics.FillRectangle(solidBrushFillTop, e.ClipRectangle);

        if (!_canShow) return;

        float xCoord = leftWidth;
        float yCoord = 0;
        float axisLength = 8;
        float time = _startTime;

        // The first label's box starts 9 px left of the axis origin so that the start time sits
        // under the first tick.
        RectangleF rectangle = new RectangleF(0 + leftWidth - 9, (float)(height - axisLength -
          _coordinateStringSize * 1.2), _coordinateStringSize * 4, (float)(_coordinateStringSize * 1.2));
        stringFormat.LineAlignment = StringAlignment.Center;
        stringFormat.Alignment = StringAlignment.Near;

        graphics.DrawLine(pen, 0 + leftWidth, 0, width, 0);

        graphics.DrawLine(pen, xCoord, yCoord, xCoord, yCoord + axisLength);
        graphics.DrawString(time.ToString("F0"), font, solidBrushString, rectangle, stringFormat);

        stringFormat.Alignment = StringAlignment.Center;

        while (xCoord + _pixelPerTimeUnit < width)
        {
          xCoord += _pixelPerTimeUnit;
          time += 1;

          int labelStep = (int)(45.0f / _pixelPerTimeUnit);
          labelStep = labelStep < 10 ? 10 : labelStep;

          if (time % labelStep == 0)
          {
              rectangle.X = xCoord - _coordinateStringSize * 2;
              graphics.DrawLine(pen, xCoord, yCoord, xCoord, yCoord + axisLength);
              graphics.DrawString(time.ToString("F0"), font, solidBrushString, rectangle, stringFormat);
          }

          if (time > _maxTime)
          {
            break;
          }
        }

        graphics.DrawString("ms", font, solidBrushString, width - _coordinateStringSize * 3, height - _coordinateStringSize - 2);
      }
    }

    /// <summary>
    /// 重绘绘图区
    /// </summary>
    private void pictureBoxGraph_Paint(object sender, PaintEventArgs e)
    {
      // Layers are painted in order, each over the previous one: soil boundaries and labels, the
      // point-velocity staircase, the point-time line, the layer-velocity steps, the dotted
      // current-point line, then the crosshair.
      if (!_canShow) return;

      int width = pictureBoxGraph.Width;
      int height = pictureBoxGraph.Height;
      Graphics graphics = e.Graphics;
      string str;
      float velocity;
      SolidBrush solidBrushString = new SolidBrush(_titleColor);
      StringFormat stringFormat = new StringFormat();
      Font font = new Font("宋体",_coordinateStringSize);
      Pen pen = new Pen(_coordinateLineColor, 1);

      float xCoord;
      float xValue;
      float yCoord;
      float yValue;
      float offset  = 0;

      // 绘制土层缩略图
      RectangleF rectangle = new RectangleF(width - font.Size * 20, 0, font.Size * 20 - 5, (float)(font.Size * 1.2 + 5));
      stringFormat.LineAlignment = StringAlignment.Center;
      stringFormat.Alignment = StringAlignment.Far;

      if (_showSoil==true)
      {
        pen.Color = _soilLayerColor;

        for (int i = 0; i < _controller.SoilCount; i++)
        {
          //不超出,土层大小大于测点大小
          if ((_controller.SwtData.Soils.Data[i].Param.EndDepth >
            _controller.SwtData.Points[_controller.PointsCount-1].Depth))
          {
            break;
          }

          yCoord = _controller.SwtData.Soils.Data[i].Param.EndDepth *
            _pixelPerDepthUnit;//因为要从0开始加坐标游历,所以乘以_pixelperdepthunit
          graphics.DrawLine(pen, 0, yCoord - offset,width, yCoord - offset);

          if (_controller.WaveType == EWaveType.Shear)
            velocity = _controller.SwtData.Soils.Data[i].Param.SwSpeed;
          else
            velocity = _controller.SwtData.Soils.Data[i].Param.PwSpeed;
          str =_controller.WaveType == EWaveType.Shear ? "Vs: " : "Vp: ";
          str += string.Format("{0:F0}m/s", velocity);
          // Gives labels such as "<SketchFilename> Vs: 250m/s", with Vp used when the wave type is
          // not Shear.
          str = _controller.SwtData.Soils.Data[i].SketchFilename+" "+ str; //土层描述
          rectangle.Y = (float)(yCoord - offset - font.Size * 1.2);
          graphics.DrawString(str, font, solidBrushString, rectangle, stringFormat);
        }
      }

      //绘制测点深度、波速折线图
      if (_showDepthSpeed == true)
      {
        pen.Color = _pointVelocityColor;

        xCoord = 0;
        yCoord = 0;

        List<PointF> points = new List<PointF>();
        points.Add(new PointF(xCoord, yCoord));

        for (int i = 0; i < _controller.PointsCount; i++)
        {
          //计算波速点坐标
          if (_controller.WaveType == EWaveType.Shear)
            velocity = _controller.SwtData.Points[i].SwSpeed;
          else
            velocity = _controller.SwtData.Points[i].PwSpeed;

          xValue = velocity * _pixelPerVelocityUnit;
          yValue = _controller.SwtData.Points[i].Depth * _pixelPerDepthUnit;
          points.Add(new PointF(xValue, yValue));
        }

        for (int i = 0; i < points.Count - 1; i++)
        {
          graphics.DrawLine(pen, points[i].X, points[i].Y, points[i + 1].X, points[i].Y);
          graphics.DrawLine(pen, points[i + 1].X, points[i].Y, points[i + 1].X, points[i + 1].Y);
        }
      }

      //绘制测点深度、时间折线图
      if (_showDepthTime == true)
      {
        pen.Color = _pointTimeColor;

        xCoord = 0;
        yCoord = 0;

        List<PointF> points = new List<PointF>();
        points.Add(new PointF(xCoord, yCoord));

        // Marks the origin; a circle at -4 is partly clipped by the box edge.
        graphics.DrawEllipse(Pens.DarkGreen, -4, -4, 7, 7);//绘制0点外框
        for (int i = 0; i < _controller.PointsCount; i++)
        {
          // 计算波速点坐标
          if (_controller.WaveType == EWaveType.Shear)
            xValue = (_controller.SwtData.Points[i].SwTime - _startTime) * _pixelPerTimeUnit;
          else
            xValue = (_controller.SwtData.Points[i].PwTime - _startTime) * _pixelPerTimeUnit;

          yValue = _controller.SwtData.Points[i].Depth * _pixelPerDepthUnit;
          points.Add(new PointF(xValue, yValue));

          // When the deepest depth is 0, the depth scale is infinite, so those dots are skipped.
          if (!double.IsInfinity(xValue) && !double.IsInfinity(yValue))
          {
            graphics.DrawEllipse(Pens.DarkGreen, xValue - 4,
            yValue - 4, 7, 7);
          }
        }

        graphics.DrawLines(pen, points.ToArray());
      }

      //绘制当前土层厚度、波速
      if (_showSoil == true)
      {
        pen.Color = _soilVelocityColor;
        pen.Width = 2;

        CSWTSoilData soils = _controller.SwtData.Soils;
        xCoord = 0;

        for (int i = 0; i < _controller.SoilCount; i++)
        {
          if (soils.Data[i].Param.StartDepth > _controller.SwtData.Points[_controller.PointsCount-1].Depth)
          {
            break;
          }

          //计算波速点坐标
          if (_controller.WaveType == EWaveType.Shear)
            velocity = soils.Data[i].Param.SwSpeed;
          else
            velocity = soils.Data[i].Param.PwSpeed;

          xValue = velocity * _pixelPerVelocityUnit; //为了定位，乘以像素速度波单位
          yCoord = soils.Data[i].Param.StartDepth * _pixelPerDepthUnit;
          graphics.DrawLine(pen, xCoord, yCoord - offset, xValue, yCoord - offset);
          yValue = yCoord;
          yCoord = soils.Data[i].Param.EndDepth * _pixelPerDepthUnit;

          if (soils.Data[i].Param.EndDepth > _controller.SwtData.Points[_controller.PointsCount - 1].Depth)//enddepth为最底层
          {
            yCoord = _controller.SwtData.Points[_controller.PointsCount - 1].Depth * _pixelPerDepthUnit;
          }

          // A layer whose velocity is NaN gets no vertical segment.
          if (!float.IsNaN(velocity) && !float.IsNaN(xValue))//velocity!=NaN
          {
            graphics.DrawLine(pen, xValue, yValue - offset, xValue, yCoord - offset);
          }

          xCoord = xValue;
        }
      }

      //绘制测点值分割线
      pen.Color = _pointVelocityColor;
      // The pen still has width 2 from the soil plot and must be reset before the thin dotted line
      // is drawn.
      pen.Width = 1;
      yValue = _controller.SwtData.Points[_controller.CurPointIndex].Depth *
        _pixelPerDepthUnit;
      DashStyle dashStyle = pen.DashStyle;
      pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
      graphics.DrawLine(pen, 0, yValue, width-_marginRight, yValue);
      // The dash style is restored so the crosshair that follows is drawn solid.
      pen.DashStyle = dashStyle;

      //绘制鼠标指针分割线
      if (_showMouseLine == true && _adjSoilVelocity==false)
      {
        pen.Color = Color.FromArgb(224, 224, 224);
        graphics.DrawLine(pen, 0, _mousePosInfo.Y, width, _mousePosInfo.Y);
        graphics.DrawLine(pen, _mousePosInfo.X, 0, _mousePosInfo.X, height);
      }

      solidBrushString.Dispose();
      stringFormat.Dispose();
      font.Dispose();
      pen.Dispose();
    }

    /// <summary>
    /// 组件大小调整
    /// </summary>
    private void SWTVelocityWave_Resize(object sender, EventArgs e)
    {
      // The scales depend on the box sizes, so a resize recalculates them and redraws everything.
      RePaint();
    }

    /// <summary>
    /// 绘图区鼠标按下事件
    /// </summary>
    private void pictureBoxGraph_MouseDown(object sender, MouseEventArgs e)
    {
      if (!_canShow) return;

      // Uses the position stored by the last MouseMove, not e's coordinates; the current point
      // becomes the point at that depth, or point 0 when there is none.
      _mousePosInfo.Depth = _mousePosInfo.Y / _pixelPerDepthUnit;
      _mousePosInfo.LayerIndex = _controller.GetSoilIndexOfDepth(_mousePosInfo.Depth);

      int pointIndex = _controller.GetPointIndexOfDepth(_mousePosInfo.Depth);

      if (pointIndex != -1)
      {
        _controller.CurPointIndex = pointIndex;
      }
      else
      {
        _controller.CurPointIndex = 0;
      }

      // A right click only selects; the context menu attached to the graph then acts on
      // _mousePosInfo.
      if (e.Button == MouseButtons.Right) return;

      float velocity = 0;

      if (_mousePosInfo.LayerIndex > -1 &&
           _mousePosInfo.LayerIndex < _controller.SwtData.Soils.Data.Count)
      {
        if (_controller.WaveType == EWaveType.Shear)
          velocity = _controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.SwSpeed;
        else
          velocity = _controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.PwSpeed;
      }

      velocity *= _pixelPerVelocityUnit;

      // Hit test within 3 px of the layer's velocity x. With Vs 250 m/s at 0.2 px per m/s, x = 50,
      // so X between 47 and 53 (exclusive) starts a drag. When no layer is under the pointer the
      // velocity is 0, but MouseMove will not drag without a layer.
      if ((_mousePosInfo.X > velocity - 3) &&
           (_mousePosInfo.X < velocity + 3))  //调整波速
      {
        _adjSoilVelocity = true;
        this.Cursor = Cursors.VSplit;
      }
    }

    /// <summary>
    /// 绘图区鼠标移动事件
    /// </summary>
    private void pictureBoxGraph_MouseMove(object sender, MouseEventArgs e)
    {
      if (!_canShow) return;

      float velocity;

      if (_adjSoilVelocity && _mousePosInfo.LayerIndex >= 0)
      {
        // Converts the pixel movement since the last event into m/s: 10 px at 0.2 px per m/s adds
        // 50 m/s. The result is then clamped to [0, _maxVelocity].
        float velocityDelta = (e.X - _mousePosInfo.X) / _pixelPerVelocityUnit;

        if (_controller.WaveType == EWaveType.Shear)
        {
          _controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].
            Param.SwSpeed += velocityDelta;
          _controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.
            SwSpeed = Math.Min(_controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.
            SwSpeed, _maxVelocity);
          _controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.
            SwSpeed = Math.Max(_controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.
            SwSpeed, 0);
        }
        else
        {
          _controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].
            Param.PwSpeed += velocityDelta;
          _controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.
            PwSpeed = Math.Min(_controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.
            PwSpeed, _maxVelocity);
          _controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.
            PwSpeed = Math.Max(_controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.
            PwSpeed, 0);
        }
      }

      _mousePosInfo.X = e.X;
      _mousePosInfo.Y = e.Y;
      _mousePosInfo.Depth = _mousePosInfo.Y / _pixelPerDepthUnit;
      // The layer under the pointer is recomputed on every move, so a drag that crosses a boundary
      // carries on editing the new layer. Scales are not recalculated during a drag, because only
      // the graph is refreshed.
      _mousePosInfo.LayerIndex = _controller.GetSoilIndexOfDepth(_mousePosInfo.Depth);

      // With no layer under the pointer, only the crosshair is redrawn and the cursor stays as it
      // was.
      if (_mousePosInfo.LayerIndex < 0)
      {
        pictureBoxGraph.Refresh();
        return;
      }

      if (_controller.WaveType == EWaveType.Shear)
        velocity = _controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.SwSpeed;
      else
        velocity = _controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.PwSpeed;

      velocity *= _pixelPerVelocityUnit;

      // Same ±3 px test as MouseDown; the split cursor signals that a press here would start a
      // drag.
      if (_mousePosInfo.X > velocity - 3 && _mousePosInfo.X < velocity + 3)
      {
        this.Cursor = Cursors.VSplit;
      }
      else
      {
        this.Cursor = Cursors.Arrow;
      }
      pictureBoxGraph.Refresh();


    }

    /// <summary>
    /// 绘图区鼠标按键松开事件
    /// </summary>
    private void pictureBoxGraph_MouseUp(object sender, MouseEventArgs e)
    {
      // Raises the event on every button release, whether or not a drag took place, and then ends
      // any drag.
      OnWaveClickEvent(new WaveClickEventArgs(1));
      _adjSoilVelocity = false;
      this.Cursor = Cursors.Arrow;
    }

    /// <summary>
    /// 绘图区鼠标离开事件 
    /// </summary>
    private void pictureBoxGraph_MouseLeave(object sender, EventArgs e)
    {
      // Resets the crosshair to the origin so it no longer follows the pointer.
      _mousePosInfo.X = 0;
      _mousePosInfo.Y = 0;
      pictureBoxGraph.Refresh();
    }

    /// <summary>
    /// 计算绘图区当前需要的参数
    /// </summary>
    private void calGraphArgs()
    {
      // Every paint handler reads the values set here, so this must run before painting (RePaint
      // does this). GetXAxisScale returns the end time and writes the start time through ref.
      if (!_canShow) return;

      //求最大时间最小时间
      _endTime = _controller.GetXAxisScale(ref _startTime);

      _maxTime = _controller.SwtData.GetMaxTime(_controller.WaveType);

      // With start 0, end 100 and a data maximum of 37.4, _maxTime becomes 37. With a box 300 px
      // wide and a left box 40 px wide, the scale is (300 - 40 - 20) / 37 ≈ 6.49 px/ms.
      if (_maxTime <= _startTime)
      {
        _maxTime = _startTime + 1;
      }
      else if (_maxTime >= _endTime)
      {
        _maxTime = _endTime; 
      }

      _maxTime = (float)Math.Round(_maxTime);

      _pixelPerTimeUnit = (pictureBoxBottom.Width - pictureBoxLeft.Width -
        _marginRight) / (_maxTime - _startTime);

      //计算x轴最大值
      _maxVelocity = _controller.SwtData.GetMaxVelocity(_controller.WaveType);

      // A fallback of 500 keeps the velocity scale finite when there are no positive velocities.
      _maxVelocity = _maxVelocity <= 0 ? 500 : _maxVelocity;

      //根据qt修改：最大坐标_maxVelocity <= 0 ? 500:(max of sw/pw speed)

      _pixelPerVelocityUnit = (pictureBoxTop.Width - pictureBoxLeft.Width -
        _marginRight) / _maxVelocity;

      //根据qt修改
      if (_maxVelocity > 4000)
      {
        _scaleUnit = 1000;
      }
      else if (_maxVelocity > 2000)
      {
        _scaleUnit = 500;
      }
      else if (_maxVelocity > 1000)
      {
        _scaleUnit = 300;
      }
      else if (_maxVelocity > 500)
      {
        _scaleUnit = 200;
      }
      else if (_maxVelocity >= 300)
      {
        _scaleUnit = 100;
      }
      else if (_maxVelocity > 100)
      {
        _scaleUnit = 50;
      }
      else
      {
        _scaleUnit = 20;
      }

      float offset = 0;
      _zoneHeight = pictureBoxLeft.Height - pictureBoxTop.Height - _marginBottom ;

      if (_controller.PointsCount > 1)
      {
        _zoneHeight /= _controller.PointsCount - 1;
      }

      // With a left box 340 px high and the deepest point at 33 m, (340 - 10) / 33 = 10 px per
      // metre. A deepest depth of 0 makes this infinite.
      _pixelPerDepthUnit = (pictureBoxLeft.Height - offset - _marginBottom) /
        _controller.SwtData.Points[_controller.PointsCount - 1].Depth; 
    }
    #endregion

    #region 右键例程

    /// <summary>
    /// 波速-深度图表上输入微小量的波速改变量（按键事件返回）
    /// </summary>
    public void ChangeSoilSpeed(int dx)
    {
        // Acts on the layer that holds the current point, not the one under the mouse, and
        // overwrites _mousePosInfo's depth and layer index, so later menu actions target that
        // layer.
        _mousePosInfo.Depth = _controller.SwtData.Points[_controller.CurPointIndex].Depth;
        _mousePosInfo.LayerIndex =_controller.GetSoilIndexOfDepth(_mousePosInfo.Depth);
        // A point in no layer (-1) has no layer velocity to move.
        if (_mousePosInfo.LayerIndex < 0) return;

      _mousePosInfo.X += dx;
      // Converts dx pixels into m/s using the current scale: dx = 1 at 0.5 px per m/s adds 2 m/s.
      // The result is clamped to [0, _maxVelocity] in the same way as a drag.
      float velocityDelta = dx / _pixelPerVelocityUnit;

      if (_controller.WaveType == EWaveType.Shear)
      {
        _controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.
          SwSpeed += velocityDelta;
        _controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.
          SwSpeed = Math.Min(_controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.
          SwSpeed, _maxVelocity);
        _controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.
          SwSpeed = Math.Max(_controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.
          SwSpeed, 0);
      }
      else
      {
        _controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.
          PwSpeed += velocityDelta;
        _controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.
          PwSpeed = Math.Min(_controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.
          PwSpeed, _maxVelocity);
        _controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.
          PwSpeed = Math.Max(_controller.SwtData.Soils.Data[_mousePosInfo.LayerIndex].Param.
          PwSpeed, 0);
      }

      pictureBoxGraph.Refresh();
    }

    /// <summary>
    /// 深度速度图上右击菜单项：插入土层
    /// </summary>
    private void tsmiInsertSoil_Click(object sender, EventArgs e)
    {
        // A right click in no layer (-1, e.g. below the deepest point) leaves nothing to split.
        if (_mousePosInfo.LayerIndex < 0) return;
        // The state is saved before the change, then layer velocities are recalculated and only
        // the graph is redrawn, because the axes keep their scales.
        _controller.SaveOperate();
        _controller.InsertSoil(_mousePosInfo.Depth, _mousePosInfo.LayerIndex);
        _controller.CalSoilsVelocity();
        RePaint(2);

        // 更新主界面
        OnWaveClickEvent(new WaveClickEventArgs(1));
    }

    /// <summary>
    /// 深度速度图上右击菜单项：删除当前土层
    /// </summary>
    private void tsmiDeleteCurSoil_Click(object sender, EventArgs e)
    {
        // Deletes the layer under the last pointer position; the sequence is the same as for
        // insertion.
        if (_mousePosInfo.LayerIndex < 0) return;
        _controller.SaveOperate();
        _controller.DeleteSoil(_mousePosInfo.LayerIndex);
        _controller.CalSoilsVelocity();
        RePaint(2);

        OnWaveClickEvent(new WaveClickEventArgs(1));
    }

    /// <summary>
    /// 深度速度图上右击菜单项：编辑当前土层
    /// </summary>
    private void tsmiEditCurSoil_Click(object sender, EventArgs e)
    {
        // The dialog receives the controller boxed as object by ref. Afterwards, point-to-layer
        // assignments and layer velocities are recalculated whatever the dialog returned.
        object obj=_controller;

        _controller.SaveOperate();
        SWTFrmSoilEdit frmSoilEdit = new SWTFrmSoilEdit(ref obj);
        frmSoilEdit.ShowDialog();

        _controller.SwtData.CalSoilOfPoints();
        _controller.CalSoilsVelocity();
        
        pictureBoxGraph.Refresh();

        OnWaveClickEvent(new WaveClickEventArgs(1));
    }

    /// <summary>
    /// 深度速度图上右击菜单项：是否显示土层线
    /// </summary>
    private void tsmiShowSoil_Click(object sender, EventArgs e)
    {
      // The property setter updates the menu state and which axis boxes are visible; RePaint(1)
      // then redraws the depth axis and graph, and the event is raised with 0.
      ShowSoil = !ShowSoil;
      RePaint(1);

      OnWaveClickEvent(new WaveClickEventArgs(0));
    }

    /// <summary>
    /// 深度速度图上右击菜单项：是否显示深度速度线
    /// </summary>
    private void tsmiShowDepthSpeed_Click(object sender, EventArgs e)
    {
      ShowDepthSpeed = !ShowDepthSpeed;
      RePaint(1);

      OnWaveClickEvent(new WaveClickEventArgs(0));
    }

    /// <summary>
    /// 深度速度图上右击菜单项：是否显示深度时间线
    /// </summary>
    private void tsmiShowDepthTime_Click(object sender, EventArgs e)
    {
      ShowDepthTime = !ShowDepthTime;
      RePaint(1);

      OnWaveClickEvent(new WaveClickEventArgs(0));
    }

    #endregion

    #region 其它例程...

    /// <summary>
    /// Type 0 raises the current point's velocity by one pixel's worth (1 / _pixelPerVelocityUnit);
    /// type 1 lowers it (for P waves, any non-zero type lowers it). Results of 4000 or more, or 0
    /// or less, are rejected without change.
    /// </summary>
    public void VelocityChanged(int type)
    {
      float velocity = 0;
      if (_controller.WaveType == EWaveType.Shear)
      {
        if (type == 0)
        {
          velocity = _controller.SwtData.Points[_controller.CurPointIndex].
            SwSpeed + 1.0f / _pixelPerVelocityUnit;

          if (velocity >= 4000)
          {
            return;
          }
        }
        else if (type == 1)
        {
          velocity = _controller.SwtData.Points[_controller.CurPointIndex].
            SwSpeed - 1.0f / _pixelPerVelocityUnit;

          if (velocity <= 0)
          {
            return;
          }
        }
        _controller.SwtData.Points[_controller.CurPointIndex].SwSpeed = velocity;

        // The adjusted time accumulates in ms: the previous point's time plus thickness * 1000 /
        // velocity. For depths 2 and 3 m at 200 m/s, dt = 5 ms, so a previous 12 ms becomes 17 ms.
        // Point 0 uses its depth from the surface.
        if (_controller.CurPointIndex == 0)
        {
          _controller.SwtData.Points[_controller.CurPointIndex].SwAdjTime =
            _controller.SwtData.Points[_controller.CurPointIndex].Depth * 1000 / velocity;
        }
        else
        {
          float dt = (_controller.SwtData.Points[_controller.CurPointIndex].Depth -
            _controller.SwtData.Points[_controller.CurPointIndex - 1].Depth) * 1000 / velocity;
          _controller.SwtData.Points[_controller.CurPointIndex].SwAdjTime =
            _controller.SwtData.Points[_controller.CurPointIndex - 1].SwAdjTime + dt;
        }
          // The displayed time is derived from the adjusted time, depth and configuration by the
          // controller's algorithm object.
          _controller.SwtData.Points[_controller.CurPointIndex].SwTime =
            _controller.Alogrithm.GetTime(_controller.SwtData.Points[_controller.CurPointIndex].SwAdjTime,
            _controller.SwtData.Points[_controller.CurPointIndex].Depth, _controller.SwtData.Config);
      }
      else
      {
        if (type == 0)
        {
          velocity = _controller.SwtData.Points[_controller.CurPointIndex].
            PwSpeed + 1.0f / _pixelPerVelocityUnit;

          if (velocity >= 4000)
          {
            return;
          }
        }
        else
        {
          velocity = _controller.SwtData.Points[_controller.CurPointIndex].
            PwSpeed - 1.0f / _pixelPerVelocityUnit;

          if (velocity <= 0)
          {
            return;
          }
        }
        _controller.SwtData.Points[_controller.CurPointIndex].PwSpeed = velocity;

        if (_controller.CurPointIndex == 0)
        {
          _controller.SwtData.Points[_controller.CurPointIndex].PwAdjTime =
            _controller.SwtData.Points[_controller.CurPointIndex].Depth * 1000 / velocity;
        }
        else
        {
          float dt = (_controller.SwtData.Points[_controller.CurPointIndex].Depth -
            _controller.SwtData.Points[_controller.CurPointIndex - 1].Depth) * 1000 / velocity;
          _controller.SwtData.Points[_controller.CurPointIndex].PwAdjTime =
            _controller.SwtData.Points[_controller.CurPointIndex - 1].PwAdjTime + dt;
        }
          _controller.SwtData.Points[_controller.CurPointIndex].PwTime =
            _controller.Alogrithm.GetTime(_controller.SwtData.Points[_controller.CurPointIndex].PwAdjTime,
            _controller.SwtData.Points[_controller.CurPointIndex].Depth, _controller.SwtData.Config);
      }

      // Uses type 3 because the velocity and time maxima, and with them the top and bottom axes,
      // may change.
      RePaint(3);
    }

    protected override void Dispose(bool disposing)
    {
      // Disposes the designer container, which owns the context menu.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// The controls are added as label, graph, left, bottom, top, and docking runs from the last
    /// one added. The top and bottom boxes therefore span the full width, the left box fills the
    /// height between them, and the graph fills the rest. This is why the axis painters start at
    /// pictureBoxLeft.Width.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tsmiInsertSoil = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiDeleteCurSoil = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiEditCurSoil = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.tsmiShowSoil = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiShowDepthSpeed = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiShowDepthTime = new System.Windows.Forms.ToolStripMenuItem();
      this.pictureBoxTop = new System.Windows.Forms.PictureBox();
      this.pictureBoxBottom = new System.Windows.Forms.PictureBox();
      this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
      this.pictureBoxGraph = new System.Windows.Forms.PictureBox();
      this.label1 = new System.Windows.Forms.Label();
      this.contextMenu.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTop)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottom)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).BeginInit();
      this.SuspendLayout();
      // 
      // contextMenu
      // 
      this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiInsertSoil,
            this.tsmiDeleteCurSoil,
            this.tsmiEditCurSoil,
            this.toolStripSeparator2,
            this.tsmiShowSoil,
            this.tsmiShowDepthSpeed,
            this.tsmiShowDepthTime});
      this.contextMenu.Name = "contextMenu";
      this.contextMenu.Size = new System.Drawing.Size(154, 142);
      // 
      // tsmiInsertSoil
      // 
      this.tsmiInsertSoil.Name = "tsmiInsertSoil";
      this.tsmiInsertSoil.Size = new System.Drawing.Size(153, 22);
      this.tsmiInsertSoil.Text = global::WelsaRia.Properties.Resources.String166;
      this.tsmiInsertSoil.Click += new System.EventHandler(this.tsmiInsertSoil_Click);
      // 
      // tsmiDeleteCurSoil
      // 
      this.tsmiDeleteCurSoil.Name = "tsmiDeleteCurSoil";
      this.tsmiDeleteCurSoil.Size = new System.Drawing.Size(153, 22);
      this.tsmiDeleteCurSoil.Text = global::WelsaRia.Properties.Resources.String167;
      this.tsmiDeleteCurSoil.Click += new System.EventHandler(this.tsmiDeleteCurSoil_Click);
      // 
      // tsmiEditCurSoil
      // 
      this.tsmiEditCurSoil.Name = "tsmiEditCurSoil";
      this.tsmiEditCurSoil.Size = new System.Drawing.Size(153, 22);
      this.tsmiEditCurSoil.Text = global::WelsaRia.Properties.Resources.String168;
      this.tsmiEditCurSoil.Click += new System.EventHandler(this.tsmiEditCurSoil_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(150, 6);
      // 
      // tsmiShowSoil
      // 
      this.tsmiShowSoil.Checked = true;
      this.tsmiShowSoil.CheckState = System.Windows.Forms.CheckState.Checked;
      this.tsmiShowSoil.Name = "tsmiShowSoil";
      this.tsmiShowSoil.Size = new System.Drawing.Size(153, 22);
      this.tsmiShowSoil.Text = global::WelsaRia.Properties.Resources.String169;
      this.tsmiShowSoil.Click += new System.EventHandler(this.tsmiShowSoil_Click);
      // 
      // tsmiShowDepthSpeed
      // 
      this.tsmiShowDepthSpeed.Checked = true;
      this.tsmiShowDepthSpeed.CheckState = System.Windows.Forms.CheckState.Checked;
      this.tsmiShowDepthSpeed.Name = "tsmiShowDepthSpeed";
      this.tsmiShowDepthSpeed.Size = new System.Drawing.Size(153, 22);
      this.tsmiShowDepthSpeed.Text = global::WelsaRia.Properties.Resources.String170;
      this.tsmiShowDepthSpeed.Click += new System.EventHandler(this.tsmiShowDepthSpeed_Click);
      // 
      // tsmiShowDepthTime
      // 
      this.tsmiShowDepthTime.Checked = true;
      this.tsmiShowDepthTime.CheckState = System.Windows.Forms.CheckState.Checked;
      this.tsmiShowDepthTime.Name = "tsmiShowDepthTime";
      this.tsmiShowDepthTime.Size = new System.Drawing.Size(153, 22);
      this.tsmiShowDepthTime.Text = global::WelsaRia.Properties.Resources.String171;
      this.tsmiShowDepthTime.Click += new System.EventHandler(this.tsmiShowDepthTime_Click);
      // 
      // pictureBoxTop
      // 
      this.pictureBoxTop.BackColor = System.Drawing.Color.White;
      this.pictureBoxTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.pictureBoxTop.ErrorImage = null;
      this.pictureBoxTop.InitialImage = null;
      this.pictureBoxTop.Location = new System.Drawing.Point(0, 0);
      this.pictureBoxTop.Margin = new System.Windows.Forms.Padding(0);
      this.pictureBoxTop.Name = "pictureBoxTop";
      this.pictureBoxTop.Size = new System.Drawing.Size(300, 30);
      this.pictureBoxTop.TabIndex = 11;
      this.pictureBoxTop.TabStop = false;
      this.pictureBoxTop.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxTop_Paint);
      // 
      // pictureBoxBottom
      // 
      this.pictureBoxBottom.BackColor = System.Drawing.Color.White;
      this.pictureBoxBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pictureBoxBottom.ErrorImage = null;
      this.pictureBoxBottom.InitialImage = null;
      this.pictureBoxBottom.Location = new System.Drawing.Point(0, 370);
      this.pictureBoxBottom.Margin = new System.Windows.Forms.Padding(0);
      this.pictureBoxBottom.Name = "pictureBoxBottom";
      this.pictureBoxBottom.Size = new System.Drawing.Size(300, 30);
      this.pictureBoxBottom.TabIndex = 12;
      this.pictureBoxBottom.TabStop = false;
      this.pictureBoxBottom.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxBottom_Paint);
      // 
      // pictureBoxLeft
      // 
      this.pictureBoxLeft.BackColor = System.Drawing.Color.White;
      this.pictureBoxLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.pictureBoxLeft.Location = new System.Drawing.Point(0, 30);
      this.pictureBoxLeft.Name = "pictureBoxLeft";
      this.pictureBoxLeft.Size = new System.Drawing.Size(40, 340);
      this.pictureBoxLeft.TabIndex = 13;
      this.pictureBoxLeft.TabStop = false;
      this.pictureBoxLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxLeft_Paint);
      // 
      // pictureBoxGraph
      // 
      this.pictureBoxGraph.BackColor = System.Drawing.Color.White;
      this.pictureBoxGraph.ContextMenuStrip = this.contextMenu;
      this.pictureBoxGraph.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pictureBoxGraph.Location = new System.Drawing.Point(40, 30);
      this.pictureBoxGraph.Name = "pictureBoxGraph";
      this.pictureBoxGraph.Size = new System.Drawing.Size(260, 340);
      this.pictureBoxGraph.TabIndex = 14;
      this.pictureBoxGraph.TabStop = false;
      this.pictureBoxGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxGraph_Paint);
      this.pictureBoxGraph.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxGraph_MouseDown);
      this.pictureBoxGraph.MouseLeave += new System.EventHandler(this.pictureBoxGraph_MouseLeave);
      this.pictureBoxGraph.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxGraph_MouseMove);
      this.pictureBoxGraph.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxGraph_MouseUp);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(1, 12);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(27, 17);
      this.label1.TabIndex = 15;
      this.label1.Text = "(m)";
      // 
      // SWTVelocityWave
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Controls.Add(this.label1);
      this.Controls.Add(this.pictureBoxGraph);
      this.Controls.Add(this.pictureBoxLeft);
      this.Controls.Add(this.pictureBoxBottom);
      this.Controls.Add(this.pictureBoxTop);
      this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "SWTVelocityWave";
      this.Size = new System.Drawing.Size(300, 400);
      this.Resize += new System.EventHandler(this.SWTVelocityWave_Resize);
      this.contextMenu.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTop)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottom)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// The four boxes are the velocity axis (top), time axis (bottom), depth axis (left) and plot
    /// (graph); their sizes feed calGraphArgs.
    /// </summary>
    private System.Windows.Forms.PictureBox pictureBoxTop;
    private System.Windows.Forms.ContextMenuStrip contextMenu;
    private System.Windows.Forms.ToolStripMenuItem tsmiInsertSoil;
    private System.Windows.Forms.ToolStripMenuItem tsmiDeleteCurSoil;
    private System.Windows.Forms.ToolStripMenuItem tsmiEditCurSoil;
    private System.Windows.Forms.PictureBox pictureBoxBottom;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem tsmiShowSoil;
    private System.Windows.Forms.ToolStripMenuItem tsmiShowDepthSpeed;
    private System.Windows.Forms.ToolStripMenuItem tsmiShowDepthTime;
    private System.Windows.Forms.PictureBox pictureBoxLeft;
    private System.Windows.Forms.PictureBox pictureBoxGraph;
    private System.Windows.Forms.Label label1;
    #endregion
  }
}
