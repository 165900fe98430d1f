/*
 * Collects a filter type and integer cutoff frequencies. The three radio buttons share one handler
 * that enables only the boxes the chosen type uses, and OK validates just those boxes before
 * copying them into the public fields.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WelsaRia
{
    /// <summary>
    /// 滤波：选择低通、高通或两者（带通），输入截止频率(Hz)，由调用者交给 CSWTController.Filter。
    /// </summary>
    public partial class SWTFrmFilter : Form
    {
        /// <summary>
        /// 1 只低通，2 只高通，3 先低通再高通。
        /// </summary>
        public int m_filterType = 1;
        public int m_lowPassFreq = 1000;
        public int m_highPassFreq = 10;

        public SWTFrmFilter()
        {
            InitializeComponent();
            txtLowPass.Text = m_lowPassFreq.ToString();
            txtHighPass.Text = m_highPassFreq.ToString();
            // This is set after the boxes are filled: checking it fires the shared handler, which
            // disables the high-pass box.
            rbLowPass.Checked = true;
        }

        private void rbFilterType_CheckedChanged(object sender, EventArgs e)
        {
            txtLowPass.Enabled = !rbHighPass.Checked;
            txtHighPass.Enabled = !rbLowPass.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int type = rbLowPass.Checked ? 1 : (rbHighPass.Checked ? 2 : 3);
            int low, high;
            // A failed parse leaves the value at 0, which the > 0 test also rejects.
            bool lowOk = int.TryParse(txtLowPass.Text, out low) && low > 0;
            bool highOk = int.TryParse(txtHighPass.Text, out high) && high > 0;
            // 两者都用时，低通截止频率须高于高通截止频率，否则通带为空。
            if ((type != 2 && !lowOk) || (type != 1 && !highOk) || (type == 3 && low <= high))
            {
                MessageBox.Show(new ComponentResourceManager(typeof(SWTFrmFilter)).GetString("strInvalid"),
                    Properties.Resources.String34, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Example: band pass with low 1000 and high 10 is stored, while 10 and 1000 was
            // rejected above. Type 1 leaves m_highPassFreq at its earlier value.
            m_filterType = type;
            if (type != 2)
            {
                m_lowPassFreq = low;
            }
            if (type != 1)
            {
                m_highPassFreq = high;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
