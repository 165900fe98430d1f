/*
 * Copies the hole parameters, plus TvsDistance and TvsHeight, from the controller's configuration
 * into text boxes. On OK it parses all ten numeric boxes first and writes back only if every one
 * succeeds. The string fields (hole number, water-measure time, drill start and end times) are
 * trimmed and stored without checks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WelsaRia
{
    /// <summary>
    /// 编辑测试孔信息（孔号、孔深、标高、水位、坐标、孔径、时间）及激振点的孔距与高差；
    /// 确定时写回，取消时不改数据
    /// </summary>
    public partial class CSWTFrmEditHoleInfo : Form
    {
        private CSWTController _controller;

        public CSWTFrmEditHoleInfo(CSWTController ctrl)
        {
            InitializeComponent();
            _controller = ctrl;
            CSWTHoleParam hole = _controller.SwtData.Config.HoleInfo;
            txtHoleNum.Text = hole.HoleNum;
            txtDepth.Text = hole.Depth.ToString();
            txtTopElevation.Text = hole.topElevation.ToString();
            txtBottomElevation.Text = hole.BottomElevation.ToString();
            txtWaterLevel.Text = hole.StableWaterLevel.ToString();
            txtWaterMeasureTime.Text = hole.WaterMeasureTime;
            txtXPos.Text = hole.XPos.ToString();
            txtYPos.Text = hole.YPos.ToString();
            txtD1.Text = hole.D1.ToString();
            txtD2.Text = hole.D2.ToString();
            txtDrillStartTime.Text = hole.DrillStartTime;
            txtDrillEndTime.Text = hole.DrillEndTime;
            // These two values are held on Config itself, not on HoleInfo, and are written back
            // there as well.
            txtTvsDistance.Text = _controller.SwtData.Config.TvsDistance.ToString();
            txtTvsHeight.Text = _controller.SwtData.Config.TvsHeight.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // This array's order fixes the index mapping used below: values[0..7] go to HoleInfo,
            // values[8] to TvsDistance and values[9] to TvsHeight. Adding or reordering a box
            // means updating both places.
            TextBox[] numBoxes = { txtDepth, txtTopElevation, txtBottomElevation, txtWaterLevel, txtXPos, txtYPos,
                txtD1, txtD2, txtTvsDistance, txtTvsHeight };
            float[] values = new float[numBoxes.Length];
            // 先全部校验，有一个不是数字就不写回任何值
            for (int i = 0; i < numBoxes.Length; i++)
            {
                // float.TryParse with default styles accepts surrounding whitespace, so these
                // boxes need no Trim. It also uses the current culture, matching the ToString that
                // filled them.
                if (!float.TryParse(numBoxes[i].Text, out values[i]))
                {
                    ComponentResourceManager resources = new ComponentResourceManager(typeof(CSWTFrmEditHoleInfo));
                    MessageBox.Show(resources.GetString("strNumError"), Properties.Resources.String10,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    numBoxes[i].Focus();
                    // Returning here leaves every stored value untouched and keeps the dialog open
                    // on the failing box.
                    return;
                }
            }

            CSWTHoleParam hole = _controller.SwtData.Config.HoleInfo;
            hole.HoleNum = txtHoleNum.Text.Trim();
            hole.Depth = values[0];
            hole.topElevation = values[1];
            hole.BottomElevation = values[2];
            hole.StableWaterLevel = values[3];
            hole.XPos = values[4];
            hole.YPos = values[5];
            hole.D1 = values[6];
            hole.D2 = values[7];
            hole.WaterMeasureTime = txtWaterMeasureTime.Text.Trim();
            hole.DrillStartTime = txtDrillStartTime.Text.Trim();
            hole.DrillEndTime = txtDrillEndTime.Text.Trim();
            _controller.SwtData.Config.TvsDistance = values[8];
            _controller.SwtData.Config.TvsHeight = values[9];
            // This line is reached only after all ten parses succeed. Setting DialogResult closes
            // the dialog.
            this.DialogResult = DialogResult.OK;
        }
    }
}
