/*
 * Asks for a cloud device number in a modal dialog and returns it in DevNo.
 */
using System;
using System.Windows.Forms;

namespace WelsaRia
{
    /// <summary>
    /// 云中心：输入云设备编号，确定时由 DevNo 返回，取消时 DevNo 为空
    /// </summary>
    public partial class QUADANORFrmCloud : Form
    {
        public string DevNo = "";

        public QUADANORFrmCloud()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Input of only spaces trims to an empty DevNo.
            DevNo = txtDevNo.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }
    }
}
