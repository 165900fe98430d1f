/*
 * Shows the job's project name, test company, tester and test time from the controller's
 * configuration. On OK it writes the trimmed text back without validation, so OK always closes the
 * dialog with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace WelsaRia
{
    /// <summary>
    /// 编辑工程信息（工程名称、测试单位、测试人员、测试日期）；确定时写回，取消时不改数据
    /// </summary>
    public partial class CSWTFrmEditPrjInfo : Form
    {
        private CSWTController _controller;

        public CSWTFrmEditPrjInfo(ref Object ctrl)
        {
            InitializeComponent();
            // The object passed by ref must be a CSWTController, or this cast throws
            // InvalidCastException. The ref variable itself is never reassigned.
            _controller = (CSWTController)ctrl;
            CSWTJobParam job = _controller.SwtData.Config.JobInfo;
            txtPrjName.Text = job.PrjName;
            txtTestCompany.Text = job.TestCompany;
            txtTester.Text = job.Tester;
            txtTestTime.Text = job.TestTime;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CSWTJobParam job = _controller.SwtData.Config.JobInfo;
            // Each entry is trimmed, so one made only of spaces is stored as an empty string.
            job.PrjName = txtPrjName.Text.Trim();
            job.TestCompany = txtTestCompany.Text.Trim();
            job.Tester = txtTester.Text.Trim();
            job.TestTime = txtTestTime.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }
    }
}
