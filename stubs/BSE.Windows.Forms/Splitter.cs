// Small replacement panel library written for this project (stands in for BSE.Windows.Forms): splitter.
using System.Windows.Forms;

namespace BSE.Windows.Forms
{
    /// <summary>与面板配合使用的分隔条；与 System.Windows.Forms.Splitter 相同，但允许透明背景色。</summary>
    public class Splitter : System.Windows.Forms.Splitter
    {
        public Splitter()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}
