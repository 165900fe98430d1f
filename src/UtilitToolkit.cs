/*
 * Declares the A4 sheet size as enum constants and the output targets for drawings: print, bitmap,
 * WMF, Word and CAD. Neither enum carries any logic.
 */
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.Win32;
using WelsaRia.swtWave;
using System.Resources;
using Xceed.Words.NET;
using Xceed.Document.NET;
using System.Security.Cryptography;

namespace WelsaRia
{
    #region 图纸样式
    /// <summary>
    /// 图纸样式
    /// </summary>
    public enum EA4Paper
    {
        /// <summary>
        /// Width and Height hold the A4 size in millimetres, 210 by 297, so casting either to int
        /// yields that dimension.
        /// </summary>
        Width = 210,
        Height = 297
    }
    #endregion

    #region 绘图输出类型
    /// <summary>
    /// 绘图输出类型
    /// </summary>
    public enum EDrawType
    {
        ExportPrint = 0,
        ExportBmp,
        ExportWmf,
        ExportWord,
        ExportCAD
    }
    #endregion
}
