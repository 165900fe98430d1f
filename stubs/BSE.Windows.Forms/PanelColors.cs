// Small replacement panel library written for this project (stands in for BSE.Windows.Forms): panel colours.
using System.Drawing;

namespace BSE.Windows.Forms
{
    /// <summary>面板的自定义颜色（Panel.CustomColors）。</summary>
    public class PanelColors
    {
        public Color BorderColor { get; set; } = Color.FromArgb(184, 184, 184);
        public Color InnerBorderColor { get; set; } = SystemColors.Window;
        public Color CaptionCloseIcon { get; set; } = SystemColors.ControlText;
        public Color CaptionExpandIcon { get; set; } = SystemColors.ControlText;
        public Color CaptionGradientBegin { get; set; } = Color.FromArgb(252, 252, 252);
        public Color CaptionGradientMiddle { get; set; } = Color.FromArgb(248, 248, 248);
        public Color CaptionGradientEnd { get; set; } = SystemColors.ButtonFace;
        public Color CaptionSelectedGradientBegin { get; set; } = Color.FromArgb(194, 224, 255);
        public Color CaptionSelectedGradientEnd { get; set; } = Color.FromArgb(194, 224, 255);
        public Color CaptionText { get; set; } = SystemColors.ControlText;
        public Color CollapsedCaptionText { get; set; } = SystemColors.ControlText;
        public Color ContentGradientBegin { get; set; } = SystemColors.ButtonFace;
        public Color ContentGradientEnd { get; set; } = Color.FromArgb(252, 252, 252);
    }
}
