using System.Windows.Forms;
using WelsaRia;
using WelsaRia.swtWave;
using WelsaRia.Properties;

namespace WelsaRia
{
    #region 文件数据类型
    /// <summary>
    /// 文件数据类型
    /// </summary>
    public enum EFileType
    {
        /// <summary>
        /// SWT, SWM, SWTX and SWMX are 0 to 3. Reordering them changes their integers.
        /// </summary>
        SWT = 0,    // 单测点数据
        SWM,        // 层数据
        SWTX,       // 单测点数据(新格式)
        SWMX        // 层数据(新格式)
    }
    #endregion

    

    #region 波类型
    /// <summary>
    /// Shear is 0, so it is the default.
    /// </summary>
    public enum EWaveType
    {
        Shear = 0,  // 剪切波
        Compress    // 压缩波
    }
    #endregion
}
