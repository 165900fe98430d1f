/*
 * Defines the numbers for report page kinds, an enum for the stratum columns on the left of the
 * velocity chart, and plain data classes for page size, title, header and footer, page numbering,
 * output options and the show flags for each page. CReportLayoutArgs gathers all of them into one
 * object. The wave-list drawing methods read CSWTReportLayout directly: they use ReportWidth,
 * ReportHeight, TitleHeight and RowHeight to size the curve picture, and BodySize to size the
 * header table rows.
 */
namespace WelsaRia
{
    #region 报表页面序列
    /// <summary>
    /// 报表页面类型，_dataSeq 中每一项为一页（与 calPageCount 的编号一致）
    /// </summary>
    public static class CSWTReportPageSeq
    {
        /// <summary>
        /// The values run from 1 to 5 with no gaps. Changing one changes which page kind a stored
        /// number selects.
        /// </summary>
        public const int vhistogram = 1;        //竖向波速变化柱状图
        public const int waveListShear = 2;     //剪切波波形曲线图
        public const int waveListCompress = 3;  //压缩波波形曲线图
        public const int summary = 4;           //汇总图
        public const int sourceData = 5;        //源数据
    }
    #endregion

    #region 波速图自定义列
    /// <summary>
    /// 波速图左侧地层信息列
    /// </summary>
    public enum ECustomTitle
    {
        /// <summary>
        /// ECT_Serial is set to 21 and ECT_Depth to 1, so the members after ECT_Depth count up from
        /// 1: ECT_Soilname is 2, ECT_Desc 3, ECT_Histogram 4 and ECT_Ctime 5. Inserting a member
        /// after ECT_Depth shifts every later value.
        /// </summary>
        ECT_Serial = 21,    //孔深
        ECT_Depth = 1,      //层底埋深
        ECT_Soilname,       //地层名称
        ECT_Desc,           //文字描述
        ECT_Histogram,      //符号柱状图
        ECT_Ctime           //累计时间
    }
    #endregion

    #region 报表版面
    /// <summary>
    /// 报表正文区尺寸（像素）及字号
    /// </summary>
    public class CSWTReportLayout
    {
        /// <summary>
        /// The wave-list drawing makes its metafile ReportWidth + 1 wide and ReportHeight -
        /// TitleHeight - 3 * RowHeight high before scaling. For example, 1000, 60 and 30 give 850.
        /// </summary>
        public int ReportWidth;     //正文宽度 = 纸宽 - 左右页边距
        public int ReportHeight;    //正文高度 = 纸高 - 上下页边距
        public int TitleHeight;     //标题栏高度
        public int RowHeight;       //表格行高
        public int BodySize;        //正文字号

        /// <summary>
        /// Leaves every size at zero, so the fields must be filled before the drawing code builds a
        /// bitmap from them.
        /// </summary>
        public CSWTReportLayout() { }

        /// <summary>
        /// 标题栏高度取标题字号的2倍，行高取正文字号的2倍（与 Word 输出 Title.Size*2、BodySize*2 一致）；
        /// rows 为页面行数，尺寸由字号决定，不再使用
        /// </summary>
        public CSWTReportLayout(int layoutWidth, int layoutHeight, int titleSize, int bodySize, int rows)
        {
            ReportWidth = layoutWidth;
            ReportHeight = layoutHeight;
            // For example, titleSize 30 gives TitleHeight 60, and bodySize 15 gives RowHeight 30.
            TitleHeight = titleSize * 2;
            RowHeight = bodySize * 2;
            BodySize = bodySize;
        }
    }

    /// <summary>
    /// 报表标题
    /// </summary>
    public class CReportTitle
    {
        public string Text;
        public int Size;

        public CReportTitle() { }

        public CReportTitle(string text, int size)
        {
            Text = text;
            Size = size;
        }
    }

    /// <summary>
    /// 页眉、页脚
    /// </summary>
    public class CReportHeaderBottom
    {
        public string Text;
        public ETextAlign Align;
        public int Size;
        public bool Show;

        public CReportHeaderBottom() { }

        public CReportHeaderBottom(string text, ETextAlign align, int size, bool show)
        {
            Text = text;
            Align = align;
            Size = size;
            Show = show;
        }
    }

    /// <summary>
    /// 页码：Style 0 "1"，1 "-1-"，2 "第1页"，3 "第1页 共n页"
    /// </summary>
    public class CReportPageNum
    {
        public ETextAlign Align;
        public int Style;
        public int Startpage;
        public bool Show;

        public CReportPageNum() { }

        public CReportPageNum(ETextAlign align, int style, int startpage, bool show)
        {
            Align = align;
            Style = style;
            Startpage = startpage;
            Show = show;
        }
    }

    /// <summary>
    /// 输出选项：深度范围（m）、波形列表列数、打印机类型（"彩色"为彩色，其余黑白）
    /// </summary>
    public class CReportOption
    {
        public float WaveListStartDepth;
        public float WaveListEndDepth;
        public float HistogramEndDepth;
        /// <summary>
        /// A new object defaults to one wave-list column and colour printing.
        /// </summary>
        public int WaveListCols = 1;
        public string PrinterType = "彩色";
    }

    /// <summary>
    /// 波速图左侧地层信息列
    /// </summary>
    public class CReportCustomOption
    {
        public bool ShowBottomDepth = true;
        public bool ShowSoilName = true;
        /// <summary>
        /// ShowSoilDesp and ShowCTime have no initializer, so they start false while the other
        /// three columns start true.
        /// </summary>
        public bool ShowSoilDesp;
        public bool ShowVHistogram = true;
        public bool ShowCTime;
    }

    /// <summary>
    /// 竖向波速变化柱状图页
    /// </summary>
    public class CReportDataVHistogram
    {
        public bool Show = true;
        public bool ShowSWave = true;
        public bool ShowPWave = true;
        public bool ShowPointTime;
        public bool ShowPointVelocity = true;
        public bool ShowSoilVelocity = true;
    }

    /// <summary>
    /// 波形曲线图页
    /// </summary>
    public class CReportDataWaveList
    {
        public bool Show = true;
        public bool ShowSWaveX = true;
        /// <summary>
        /// Only the Y shear curve starts hidden. The X shear curve and the Z compression curve
        /// start shown.
        /// </summary>
        public bool ShowSWaveY;
        public bool ShowPWaveZ = true;
    }

    /// <summary>
    /// 汇总图页（地层表可选列）及源数据表可选列
    /// </summary>
    public class CReportDataSummary
    {
        public bool Show = true;
        public bool ShowPVelocity = true;
        public bool ShowPd = true;
        public bool ShowEd = true;
        public bool ShowGd = true;
        public bool ShowSTime = true;
        public bool ShowSmTime = true;
        public bool ShowSVelocity = true;
        public bool ShowPTime = true;
        public bool ShowPmTime = true;
    }

    /// <summary>
    /// 源数据页
    /// </summary>
    public class CReportDataSrcTable
    {
        /// <summary>
        /// This field is named in lower case, unlike the Show fields of the other page classes, so
        /// any code that reads it must use this exact name.
        /// </summary>
        public bool show = true;
    }

    /// <summary>
    /// 报表版面参数，由 CSWTReport.SaveReportLayout/ReadReportLayout 以 JSON 保存和读取
    /// </summary>
    public class CReportLayoutArgs
    {
        //纸张及页边距（像素）
        public int PaperWidth;
        public int PaperHeight;
        public int MarginLeft;
        public int MarginRight;
        public int MarginTop;
        public int MarginBottom;

        /// <summary>
        /// These reference fields stay null until they are assigned. The report code reads
        /// LayoutArgs.Layout without a null check, so Layout must be set before any page is built.
        /// </summary>
        public CSWTReportLayout Layout;
        public CReportTitle Title;
        public CReportHeaderBottom Header;
        public CReportHeaderBottom Footer;
        public CReportPageNum PageNum;

        public CReportOption Option;
        public CReportCustomOption CustomOption;
        public CReportDataVHistogram DataVHistogram;
        public CReportDataWaveList DataWaveList;
        public CReportDataSummary DataSummary;
        public CReportDataSrcTable DataSrcTable;
    }
    #endregion
}
