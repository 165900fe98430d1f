using WelsaRia.Properties;

namespace WelsaRia{
    #region 下载类型
    /// <summary>
    /// 下载类型
    /// </summary>
    public enum DownloadFileState
    {
        /// <summary>
        /// 发生错误
        /// </summary>
        ERROR = -1,
        /// <summary>
        /// 开始下载
        /// </summary>
        START,
        /// <summary>
        /// 正在下载
        /// </summary>
        DOWNLOADING,
        /// <summary>
        /// 下载结束
        /// </summary>
        END

    }
    #endregion
}
