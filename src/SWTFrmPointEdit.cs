/*
 * Shows a read-only depth and edits a sample interval and delay. OK parses both into the public
 * fields, which otherwise keep the values passed in.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WelsaRia
{
    /// <summary>
    /// 测点参数：显示深度（只读），编辑当前波型的采样间隔和当前点的延时，确定后由调用者写回。
    /// </summary>
    public partial class SWTFrmPointEdit : Form
    {
        public float m_sampleInterval;
        public float m_sampleDelay;

        public SWTFrmPointEdit(float depth, float sampleInterval, float delay)
        {
            InitializeComponent();
            m_sampleInterval = sampleInterval;
            m_sampleDelay = delay;
            // ToString and TryParse both use the current culture, so unedited values parse back.
            txtDepth.Text = depth.ToString();
            txtSampleInterval.Text = sampleInterval.ToString();
            txtDelay.Text = delay.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The delay may be any parsable float, zero included; only the interval must be
            // positive.
            float interval, delay;
            // 采样间隔为 0 时波形无法绘制，所以必须大于 0。
            if (!float.TryParse(txtSampleInterval.Text, out interval) || interval <= 0
                || !float.TryParse(txtDelay.Text, out delay))
            {
                MessageBox.Show(new ComponentResourceManager(typeof(SWTFrmPointEdit)).GetString("strInvalid"),
                    Properties.Resources.String34, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The fields are written only after both values pass.
            m_sampleInterval = interval;
            m_sampleDelay = delay;
            DialogResult = DialogResult.OK;
        }
    }
}
