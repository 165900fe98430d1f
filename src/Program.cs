/*
 * Starts the application with visual styles on and opens the main window, handing it the first
 * command-line argument or an empty string.
 */
using System;
using System.Windows.Forms;

namespace WelsaRia
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。可带一个数据文件名作为参数。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new QUADANORMain(args.Length > 0 ? args[0] : ""));
        }
    }
}
