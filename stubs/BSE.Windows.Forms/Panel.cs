// Small replacement panel library written for this project (stands in for BSE.Windows.Forms): captioned panel.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BSE.Windows.Forms
{
    /// <summary>
    /// 带标题栏的面板：标题栏高 CaptionHeight，显示 Text 和可选的关闭图标；
    /// 停靠的子控件只占用标题栏下方的区域（见 DisplayRectangle）。
    /// </summary>
    public class Panel : System.Windows.Forms.Panel
    {
        private int _captionHeight = 25;
        private Font _captionFont = new Font(SystemFonts.CaptionFont, FontStyle.Bold);
        private bool _showCaptionbar = true;
        private bool _showCloseIcon;
        private Image _image;

        /// <summary>点击标题栏上的关闭图标时触发。</summary>
        public event EventHandler<EventArgs> CloseClick;

        public Panel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor, true);
            CustomColors = new PanelColors();
        }

        public PanelColors CustomColors { get; }
        /// <summary>
        /// Only stored in this stub and not used in painting; in BSE.Windows.Forms the style
        /// selects how the caption is drawn.
        /// </summary>
        public PanelStyle PanelStyle { get; set; } = PanelStyle.Office2007;
        public Splitter AssociatedSplitter { get; set; }
        /// <summary>
        /// Only stored here: no expand icon is drawn and the panel never collapses. In
        /// BSE.Windows.Forms this shows a caption icon that collapses and expands the panel.
        /// </summary>
        public bool ShowExpandIcon { get; set; }
        public bool ShowTransparentBackground { get; set; }
        /// <summary>
        /// These tooltip texts are only stored here and never shown, unlike the library, which
        /// shows them over the caption icons.
        /// </summary>
        public string ToolTipTextCloseIcon { get; set; }
        public string ToolTipTextExpandIconPanelCollapsed { get; set; }
        public string ToolTipTextExpandIconPanelExpanded { get; set; }

        public int CaptionHeight
        {
            get { return _captionHeight; }
            set { _captionHeight = Math.Max(0, value); RefreshLayout(); }
        }

        public Font CaptionFont
        {
            get { return _captionFont; }
            set { _captionFont = value ?? _captionFont; Invalidate(); }
        }

        public bool ShowCaptionbar
        {
            get { return _showCaptionbar; }
            set { _showCaptionbar = value; RefreshLayout(); }
        }

        public bool ShowCloseIcon
        {
            get { return _showCloseIcon; }
            set { _showCloseIcon = value; Invalidate(); }
        }

        /// <summary>标题栏左侧的小图标（可为 null）。</summary>
        public Image Image
        {
            get { return _image; }
            set { _image = value; Invalidate(); }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        /// <summary>子控件的停靠区：去掉标题栏和 1 像素边框。</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                int top = CaptionBarHeight > 0 ? CaptionBarHeight : 1;
                return new Rectangle(r.X + 1, r.Y + top, Math.Max(0, r.Width - 2), Math.Max(0, r.Height - top - 1));
            }
        }

        private int CaptionBarHeight
        {
            get { return _showCaptionbar ? _captionHeight : 0; }
        }

        private Rectangle CloseIconBounds
        {
            get
            {
                int s = Math.Min(16, Math.Max(8, CaptionBarHeight - 10));
                return new Rectangle(Width - s - 6, (CaptionBarHeight - s) / 2, s, s);
            }
        }

        private void RefreshLayout()
        {
            PerformLayout();
            Invalidate();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Graphics g = e.Graphics;
            int cap = CaptionBarHeight;
            Rectangle content = new Rectangle(0, cap, Width, Height - cap);
            if (!ShowTransparentBackground && content.Width > 0 && content.Height > 0)
            {
                using (LinearGradientBrush b = new LinearGradientBrush(content, CustomColors.ContentGradientBegin,
                    CustomColors.ContentGradientEnd, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(b, content);
                }
            }
            if (cap > 0 && Width > 0)
            {
                Rectangle bar = new Rectangle(0, 0, Width, cap);
                using (LinearGradientBrush b = new LinearGradientBrush(bar, CustomColors.CaptionGradientBegin,
                    CustomColors.CaptionGradientEnd, LinearGradientMode.Vertical))
                {
                    ColorBlend blend = new ColorBlend(3);
                    blend.Colors = new[] { CustomColors.CaptionGradientBegin, CustomColors.CaptionGradientMiddle, CustomColors.CaptionGradientEnd };
                    blend.Positions = new[] { 0f, 0.5f, 1f };
                    b.InterpolationColors = blend;
                    g.FillRectangle(b, bar);
                }
                int x = 6;
                if (_image != null)
                {
                    int s = Math.Min(16, cap - 4);
                    g.DrawImage(_image, new Rectangle(x, (cap - s) / 2, s, s));
                    x += s + 4;
                }
                int right = _showCloseIcon ? CloseIconBounds.Left - 4 : Width - 4;
                TextRenderer.DrawText(g, Text, _captionFont, new Rectangle(x, 0, Math.Max(0, right - x), cap),
                    Enabled ? CustomColors.CaptionText : SystemColors.GrayText,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
                if (_showCloseIcon)
                {
                    Rectangle c = CloseIconBounds;
                    c.Inflate(-3, -3);
                    using (Pen p = new Pen(CustomColors.CaptionCloseIcon, 2f))
                    {
                        g.DrawLine(p, c.Left, c.Top, c.Right, c.Bottom);
                        g.DrawLine(p, c.Left, c.Bottom, c.Right, c.Top);
                    }
                }
                using (Pen p = new Pen(CustomColors.BorderColor))
                {
                    g.DrawLine(p, 0, cap - 1, Width, cap - 1);
                }
            }
            using (Pen p = new Pen(CustomColors.BorderColor))
            {
                g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (_showCloseIcon && CaptionBarHeight > 0 && e.Button == MouseButtons.Left && CloseIconBounds.Contains(e.Location))
            {
                CloseClick?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
