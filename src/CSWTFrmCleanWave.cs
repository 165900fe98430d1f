/*
 * Asks for a time in ms, prefilled with the caller's value, and on OK converts it into a sample
 * index in m_Index for the caller to read once the dialog closes. The conversion uses the
 * controller's current point delay and sample interval. The controller must therefore already be
 * on the wave being cleared.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WelsaRia
{
    /// <summary>
    /// 清除波形：输入清除位置的时间(ms)，确定后换算成 ClearWaveFront/ClearWaveBehind 所用的采样序号。
    /// </summary>
    public partial class CSWTFrmCleanWave : Form
    {
        /// <summary>
        /// 清除位置的采样序号；负数（包括取消时保留的 -1）不清除任何点。
        /// </summary>
        public int m_Index = -1;
        private CSWTController _controller;

        public CSWTFrmCleanWave(string caption, string prompt, CSWTController controller, float time)
        {
            InitializeComponent();
            _controller = controller;
            Text = caption;
            lblPrompt.Text = prompt;
            // The time is written with ToString and read back with float.TryParse, both in the
            // current culture, so the prefilled text parses as shown.
            txtTime.Text = time.ToString();
        }

        /// <summary>
        /// 第 i 个采样点显示在 延时 + MoveLRCounter + i·采样间隔 处，CSWTData.ClearPointsFront/Behind
        /// 自己扣除 MoveLRCounter，所以这里只扣当前点的延时，再除以当前波型的采样间隔。
        /// 例：延时 2ms，间隔 0.05ms，30ms 得 560。向下取整，早于延时的时间得负数；先舍入到千分之一，
        /// 免得落在采样点上的时间因浮点误差（如 559.99999）少算一个点。
        /// </summary>
        private int timeToIndex(float time)
        {
            return (int)Math.Floor(Math.Round((time - _controller.CurPointDelay) / (double)_controller.SampleInteval, 3));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            float time;
            // On bad input the dialog stays open with focus on the box, m_Index keeps its previous
            // value and DialogResult stays unset.
            if (!float.TryParse(txtTime.Text, out time))
            {
                MessageBox.Show(new ComponentResourceManager(typeof(CSWTFrmCleanWave)).GetString("strInvalid"),
                    Properties.Resources.String34, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtTime.Focus();
                return;
            }
            m_Index = timeToIndex(time);
            // Setting DialogResult closes the modal dialog, by which point m_Index already holds
            // its final value.
            DialogResult = DialogResult.OK;
        }
    }
}
