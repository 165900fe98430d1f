/*
 * Shows a data file's sampling parameters in a list view, one row per parameter, with values taken
 * from the controller's file info, settings and instrument trigger settings. The constructor reads
 * the values in a fixed order, and addItem turns each one into a label and value row, so the rows
 * appear in call order.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WelsaRia
{
    /// <summary>
    /// 只读显示数据文件的采样参数（文件信息、仪器触发设置、采样点数、采样间隔与延时）
    /// </summary>
    public partial class CSWTFrmSampleInfo : Form
    {
        /// <summary>
        /// Resource manager for this form's type; addItem looks up each row's label format in it by
        /// key.
        /// </summary>
        private ComponentResourceManager _resources = new ComponentResourceManager(typeof(CSWTFrmSampleInfo));

        public CSWTFrmSampleInfo(CSWTController ctrl)
        {
            InitializeComponent();
            CSWTFileInfo file = ctrl.SwtData.FileInf;
            CSWTSettingParam cfg = ctrl.SwtData.Config;
            addItem("strFileType", file.FileType);
            addItem("strFileVer", file.FileVer);
            addItem("strPointCount", file.PointCount);
            addItem("strSoilCount", file.SoilCount);
            addItem("strSampleLen", file.SampleLen);
            addItem("strSwSampleInterval", cfg.SwSampleInterval);
            addItem("strSwDelay", cfg.SwDelay);
            addItem("strPwSampleInterval", cfg.PwSampleInterval);
            addItem("strPwDelay", cfg.PwDelay);
            addItem("strStartDepth", cfg.StartDepth);
            addItem("strPointGap", cfg.PointGap);
            addItem("strMaxVelocity", cfg.MaxVelocity);
            // 触发序列：0-X，1-Y，2-Z
            CSWTInstParam inst = cfg.InstInfo;
            string[] axes = { "X", "Y", "Z" };
            // Values 0 to 2 are shown as an axis letter; any other value, such as 5 or -1, is
            // shown as its number.
            addItem("strTriggerSensorType", inst.TriggerSensorType >= 0 && inst.TriggerSensorType < 3 ? axes[inst.TriggerSensorType] : inst.TriggerSensorType.ToString());
            addItem("strTriggerChn", inst.TriggerChn);
            addItem("strTriggerLevel", inst.TriggerLevel);
            CSWTXyzParam[] xyz = { inst.X, inst.Y, inst.Z };
            for (int i = 0; i < 3; i++)
            {
                // The same four keys are used for every axis, and the axis letter fills the label
                // format, so each key gives three rows, X then Y then Z.
                addItem("strTrigger", xyz[i].Trigger, axes[i]);
                addItem("strZoom", xyz[i].Zoom, axes[i]);
                addItem("strLowPass", xyz[i].LowPass, axes[i]);
                addItem("strHighPass", xyz[i].HighPass, axes[i]);
            }
        }

        /// <summary>
        /// The axis argument fills the {0} placeholder of the label format. Convert.ToString turns
        /// the value into text in the current culture, and a null value gives an empty cell.
        /// </summary>
        private void addItem(string key, object value, string axis = "")
        {
            ListViewItem item = new ListViewItem(string.Format(_resources.GetString(key), axis));
            item.SubItems.Add(Convert.ToString(value));
            listView.Items.Add(item);
        }
    }
}
