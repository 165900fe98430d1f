/*
 * Dialog for changing the wave velocity of the controller's current point. The constructor fills
 * the read-only depth box and the speed box from the controller. OK checks the entry, rewrites
 * that point's travel times for the active wave type and recomputes velocities through the
 * controller, then closes with OK and has the list view refresh the others. Cancel closes without
 * changing anything.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WelsaRia
{
    /// <summary>
    /// 测点波速：按当前波型编辑当前点的剪切波速或压缩波速，写入它推出的修正走时和实测走时，
    /// 再通过列表视图的 RefreshOthers 通知其它视图。
    /// </summary>
    public partial class CSWTFrmPointSpeedEdit : Form
    {
        private CSWTController _controller;
        private SWTListWave _listWave;

        /// <summary>
        /// Both arguments are cast at once, so a controller that is not a CSWTController or a view
        /// that is not an SWTListWave throws InvalidCastException here.
        /// </summary>
        public CSWTFrmPointSpeedEdit(ref Object controller, ref Object listView)
        {
            InitializeComponent();
            _controller = (CSWTController)controller;
            _listWave = (SWTListWave)listView;
            txtDepth.Text = _controller.CurPointDepth.ToString();
            // The speed is shown rounded to two decimals, so pressing OK unchanged stores the
            // rounded value rather than the exact one.
            txtSpeed.Text = Math.Round(_controller.CurPointSpeed, 2).ToString();
            if (_controller.WaveType != EWaveType.Shear)
            {
                lblSpeed.Text = "Vp (m/s):";
            }
        }

        /// <summary>
        /// 与 SWTVelocityWave.VelocityChanged 同一规则：修正走时 = 上一点修正走时 + Δ深度·1000/v
        /// （第一点为 深度·1000/v），实测走时由 GetTime 反算；随后重算各点波速和土层波速。
        /// 例：上一点 2m、10ms，本点 4m，200m/s 得 20ms。
        /// </summary>
        private void setSpeed(float velocity)
        {
            int idx = _controller.CurPointIndex;
            CSWTPointData point = _controller.SwtData.Points[idx];
            bool isShear = _controller.WaveType == EWaveType.Shear;
            float lastDepth = 0, lastAdjTime = 0;
            if (idx > 0)
            {
                CSWTPointData last = _controller.SwtData.Points[idx - 1];
                lastDepth = last.Depth;
                lastAdjTime = isShear ? last.SwAdjTime : last.PwAdjTime;
            }
            // Only the current point's times are written here; the stored times of later points
            // are not touched by this method.
            float adjTime = lastAdjTime + (point.Depth - lastDepth) * 1000 / velocity;
            float time = _controller.Alogrithm.GetTime(adjTime, point.Depth, _controller.SwtData.Config);
            if (isShear)
            {
                point.SwAdjTime = adjTime;
                point.SwTime = time;
            }
            else
            {
                point.PwAdjTime = adjTime;
                point.PwTime = time;
            }
            _controller.CalSoilsVelocity();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            float velocity;
            // Rejects text that does not parse as a float, as well as zero or negative speeds,
            // which would divide by zero or give negative time steps in setSpeed.
            if (!float.TryParse(txtSpeed.Text, out velocity) || velocity <= 0)
            {
                MessageBox.Show(new ComponentResourceManager(typeof(CSWTFrmPointSpeedEdit)).GetString("strInvalid"),
                    Properties.Resources.String34, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtSpeed.Focus();
                return;
            }
            // The point is updated before DialogResult is set, and the dialog closes only after
            // the handler returns, so RefreshOthers already sees the new times.
            setSpeed(velocity);
            DialogResult = DialogResult.OK;
            _listWave.RefreshOthers();
        }
    }
}
