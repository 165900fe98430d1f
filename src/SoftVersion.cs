/*
 * Plain data from the server reply: SollaRioVersion shows Version and downloads FileName.
 */
namespace WelsaRia
{
    /// <summary>
    /// 更新服务器上的最新版本：版本号和下载文件名（相对于服务器地址）
    /// </summary>
    public class SoftVersion
    {
        public string Version;
        public string FileName;
    }
}
