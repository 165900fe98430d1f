// Small replacement panel library written for this project (stands in for BSE.Windows.Forms): panel look.
namespace BSE.Windows.Forms
{
    /// <summary>面板外观；本替代库对两种外观画法相同。</summary>
    public enum PanelStyle
    {
        Default,
        Office2007
    }
}
