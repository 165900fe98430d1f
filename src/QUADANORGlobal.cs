/*
 * Shared helpers: a deep copy by binary serialization round trip, a dotted version comparison, and
 * a key filter attached to the dialogs' number boxes.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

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
                // Rewinding is required; otherwise Deserialize would start reading at the end of
                // what Serialize wrote.
                ms.Position = 0;
                return (T)formatter.Deserialize(ms);
            }
        }

        /// <summary>
        /// 版本比较：本地版本不低于服务器版本时返回 true（已是最新版本）
        /// </summary>
        public static bool VersionComparison(string localVersion, string serverVersion)
        {
            // Each dotted part compares as an integer, so "1.10" is newer than "1.9"; malformed or
            // null input throws.
            return new Version(localVersion) >= new Version(serverVersion);
        }

        /// <summary>
        /// 数字框的按键过滤：只接受数字、退格和一个小数点；Tag 为 "int" 的框不接受小数点，
        /// Tag 为 "signed" 的框还可在开头输入负号
        /// </summary>
        public static void NumberKeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            bool accepted = (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b'
                || (e.KeyChar == '.' && !tb.Text.Contains(".") && !"int".Equals(tb.Tag))
                || (e.KeyChar == '-' && "signed".Equals(tb.Tag) && tb.SelectionStart == 0 && !tb.Text.Contains("-"));
            // Any other character, letters and control keys other than backspace included, is
            // swallowed.
            e.Handled = !accepted;
        }
    }
}
