namespace WelsaRia
{
    /// <summary>
    /// 程序运行参数（保存在 CSwtGlobal.ConfigPath）；目前只有云设备编号
    /// </summary>
    public class CSwtArgs
    {
        public string CloudDevNo = "";
    }
}
