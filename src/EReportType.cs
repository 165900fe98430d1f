using System;
using System.Windows.Forms;
using WelsaRia.swtWave;
using WelsaRia.Properties;

namespace WelsaRia
{
    #region 报表输出类型
    /// <summary>
    /// 报表输出的类型
    /// </summary>
    public enum EReportType
    {
        /// <summary>
        /// Single, Project and Summary are 0, 1 and 2.
        /// </summary>
        Single = 0, // 单测点报表
        Project,    // 单层报表
        Summary     // 工程报表
    }
    #endregion
}
