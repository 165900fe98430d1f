/*
 * Edits the controller's run settings. The constructor copies each CSWTSysConfig value into a text
 * box, and setIATime can switch the excitation delay step to a pixel display. The OK button
 * validates every box, writes the values back, saves them and reloads appSettings. setIATime reads
 * _sysConfig, so it must be called after construction and before OK for the pixel conversion to
 * apply. Nothing is written back unless every field is valid.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;

namespace WelsaRia
{
    /// <summary>
    /// 显示设置：编辑控制器的运行参数 CSWTSysConfig，确定后写回并用 CSWTSysConfig.Save 存入程序的配置文件。
    /// </summary>
    public partial class SWTFrmSysConfig : Form
    {
        private CSWTSysConfig _sysConfig;
        // 激振延迟步长以“像素”显示，1 像素 = _msPerPixel 毫秒；未给出时按毫秒显示。
        private float _msPerPixel = 1;
        /// <summary>
        /// Holds the text that setIATime put in the step box. Without setIATime it stays null, so
        /// the typed step is always written back, multiplied by 1.
        /// </summary>
        private string _iaStepShown;

        public SWTFrmSysConfig(ref object controller)
        {
            InitializeComponent();
            _sysConfig = ((CSWTController)controller).SysConfig;
            txtListWavePageCount.Text = _sysConfig.ListWavePageCount.ToString();
            txtWaveMoveLRStep.Text = _sysConfig.WaveMoveLRStep.ToString();
            txtWaveMoveUDStep.Text = _sysConfig.WaveMoveUDStep.ToString();
            txtWaveIATimeStep.Text = _sysConfig.WaveIATimeStep.ToString();
            txtWaveMultipleUnit.Text = _sysConfig.WaveMultipleUnit.ToString();
            txtFreqRefine.Text = _sysConfig.FreqRefine.ToString();
            txtHatchPatternScale.Text = _sysConfig.HatchPatternScale.ToString();
        }

        /// <summary>
        /// 给出列表视图每像素的毫秒数；没有数据时为 0，步长仍按毫秒显示。
        /// </summary>
        public void setIATime(float msPerPixel)
        {
            // Zero or less keeps the millisecond display and leaves _msPerPixel at 1.
            if (msPerPixel <= 0)
            {
                return;
            }
            _msPerPixel = msPerPixel;
            // For example, a 5 ms step at 0.3 ms per pixel shows 16.667.
            txtWaveIATimeStep.Text = _iaStepShown = Math.Round(_sysConfig.WaveIATimeStep / msPerPixel, 3).ToString();
            lblIAUnit.Text = string.Format(new ComponentResourceManager(typeof(SWTFrmSysConfig)).GetString("strPixelUnit"), msPerPixel);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int pageCount, multiple, freqRefine;
            float lrStep, udStep, iaStep;
            double hatchScale;
            // One box that fails to parse or is out of range rejects the whole form, and nothing
            // is written.
            if (!int.TryParse(txtListWavePageCount.Text, out pageCount) || pageCount < 1
                || !float.TryParse(txtWaveMoveLRStep.Text, out lrStep) || lrStep <= 0
                || !float.TryParse(txtWaveMoveUDStep.Text, out udStep) || udStep <= 0
                || !float.TryParse(txtWaveIATimeStep.Text, out iaStep) || iaStep <= 0
                || !int.TryParse(txtWaveMultipleUnit.Text, out multiple) || multiple < 1
                || !int.TryParse(txtFreqRefine.Text, out freqRefine) || freqRefine < 1
                || !double.TryParse(txtHatchPatternScale.Text, out hatchScale) || hatchScale <= 0)
            {
                MessageBox.Show(new ComponentResourceManager(typeof(SWTFrmSysConfig)).GetString("strInvalid"),
                    Properties.Resources.String34, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            _sysConfig.ListWavePageCount = pageCount;
            _sysConfig.WaveMoveLRStep = lrStep;
            _sysConfig.WaveMoveUDStep = udStep;
            // 未改动的像素值是舍入后显示的，保留原步长。
            if (txtWaveIATimeStep.Text != _iaStepShown)
            {
                // For example, typing 20 pixels at 0.3 ms per pixel stores 6 ms. Writing back an
                // unchanged 16.667 would have stored 5.0001 instead of 5.
                _sysConfig.WaveIATimeStep = iaStep * _msPerPixel;
            }
            _sysConfig.WaveMultipleUnit = multiple;
            _sysConfig.FreqRefine = freqRefine;
            _sysConfig.HatchPatternScale = hatchScale;
            _sysConfig.Save();
            // 之后打开的文件新建 CSWTSysConfig 时读到刚保存的值。
            ConfigurationManager.RefreshSection("appSettings");
            // When the form is shown with ShowDialog, this closes it and returns OK. After the
            // error message above, the form stays open.
            DialogResult = DialogResult.OK;
        }
    }
}
