// Small replacement panel library written for this project (stands in for BSE.Windows.Forms): splitter.
namespace BSE.Windows.Forms
{
    /// <summary>与面板配合使用的分隔条，行为同 System.Windows.Forms.Splitter。</summary>
    public class Splitter : System.Windows.Forms.Splitter
    {
    }
}
