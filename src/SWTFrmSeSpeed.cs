/*
 * Edits depth, shear-wave speed and site category, seeded from the controller's soil data. OK
 * parses the numbers and copies all three into the public fields.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WelsaRia.Properties;

namespace WelsaRia
{
    /// <summary>
    /// 手工设定覆盖层厚度、等效剪切波速和场地类别；初值取自 CalLandType 的计算结果
    /// </summary>
    public partial class SWTFrmSeSpeed : Form
    {
        public float m_SeDepth;
        public float m_SeSpeed;
        public string m_LandType;

        public SWTFrmSeSpeed(ref Object ctrl, ref SWTPointWave pointWave)
        {
            InitializeComponent();
            // ctrl must be a CSWTController, or the cast throws.
            CSWTSoilData soils = ((CSWTController)ctrl).SwtData.Soils;
            m_SeDepth = soils.SeDepth;
            m_SeSpeed = soils.SeSpeed;
            m_LandType = soils.LandType;
            // "0.##" shows at most two decimals, so 3.14159 appears as 3.14, and OK without edits
            // stores 3.14.
            txtSeDepth.Text = m_SeDepth.ToString("0.##");
            txtSeSpeed.Text = m_SeSpeed.ToString("0.##");
            // 场地类别与 CalLandType 所用的文字相同：String5 及 String1 至 String4
            cbLandType.Items.AddRange(new object[] { Resources.String5, Resources.String1, Resources.String2,
                Resources.String3, Resources.String4 });
            // If the stored category matches none of the five strings, IndexOf gives -1 and
            // nothing is selected. OK then stores an empty cbLandType.Text.
            cbLandType.SelectedIndex = cbLandType.Items.IndexOf(m_LandType);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            float depth, speed;
            if (!float.TryParse(txtSeDepth.Text, out depth) || !float.TryParse(txtSeSpeed.Text, out speed))
            {
                ComponentResourceManager resources = new ComponentResourceManager(typeof(SWTFrmSeSpeed));
                MessageBox.Show(resources.GetString("strNumError"), Resources.String10,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            m_SeDepth = depth;
            m_SeSpeed = speed;
            m_LandType = cbLandType.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
