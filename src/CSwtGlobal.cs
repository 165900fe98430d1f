using System;

namespace WelsaRia
{
    /// <summary>
    /// 运行参数的公用设置
    /// </summary>
    public class CSwtGlobal
    {
        /// <summary>
        /// 运行参数文件，位于程序目录下
        /// </summary>
        public static string ConfigPath = AppDomain.CurrentDomain.BaseDirectory + "swtconfig.json";
    }
}
