/*
 * Shows export progress between the minimum and maximum given at construction. The bar starts at
 * the minimum, and each SetProgressBarPos call moves it and redraws at once.
 */
using System.Windows.Forms;

namespace WelsaRia
{
    /// <summary>
    /// 导出进度窗口：导出过程中以 Show() 显示，逐页调用 SetProgressBarPos，完成后 Close()
    /// </summary>
    public partial class CSWTFrmProgress : Form
    {
        public CSWTFrmProgress(int min, int max)
        {
            InitializeComponent();
            progressBar.Minimum = min;
            progressBar.Maximum = max;
            progressBar.Value = min;
        }

        public void SetProgressBarPos(int pos)
        {
            progressBar.Value = pos;
            // 导出在界面线程中进行，立即重绘以显示进度
            Refresh();
        }
    }
}
