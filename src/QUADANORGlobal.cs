using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace WelsaRia
{
    /// <summary>
    /// 程序公用方法
    /// </summary>
    public static class QUADANORGlobal
    {
        /// <summary>
        /// 深拷贝（用于撤销与恢复），对象及其成员须可序列化
        /// </summary>
        public static T Clone<T>(T obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                ms.Position = 0;
                return (T)formatter.Deserialize(ms);
            }
        }

        /// <summary>
        /// 版本比较：本地版本不低于服务器版本时返回 true（已是最新版本）
        /// </summary>
        public static bool VersionComparison(string localVersion, string serverVersion)
        {
            return new Version(localVersion) >= new Version(serverVersion);
        }
    }
}
