/*
 * Shows an about box whose version label ends with the executing assembly's version.
 */
using System.Reflection;
using System.Windows.Forms;

namespace WelsaRia
{
    /// <summary>
    /// 关于：程序名称与程序集版本
    /// </summary>
    public partial class CSWTFrmHelp : Form
    {
        public CSWTFrmHelp()
        {
            InitializeComponent();
            // Appends after InitializeComponent, so the label's resource text comes first.
            lblVersion.Text += Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
