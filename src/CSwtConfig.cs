/*
 * Writes the run settings as JSON to the path fixed at construction, replacing the whole file on
 * each save.
 */
using System.IO;

namespace WelsaRia
{
    /// <summary>
    /// 运行参数文件的读写：CSwtArgs 以 JSON 保存在给定路径
    /// </summary>
    public class CSwtConfig
    {
        private string _path;

        public CSwtConfig(string path)
        {
            _path = path;
        }

        public void SaveSysArgs(CSwtArgs args)
        {
            File.WriteAllText(_path, JsonHelp.SerializeObject(args));
        }
    }
}
