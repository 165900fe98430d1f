/*
 * Declares enums shared across the program: kinds of properties, the axis unit for plotted curves,
 * text alignment for analysis output, grout fill types and sampling modes. Each is a plain enum
 * with no logic of its own.
 */
using System.Windows.Forms;
using WelsaRia.Properties;
using WelsaRia.swtWave;

namespace WelsaRia
{
    #region 属性类型
    /// <summary>
    /// 属性类型
    /// </summary>
    public enum EPropertiesType
    {
        /// <summary>
        /// None is -1, so it lies outside the zero-based range of the real property kinds.
        /// </summary>
        None = -1,
        AnchorType = 0,
        GroutingMaterial = 1,
        RockGrade = 2,
        PreAnchorLength = 3,
        AnchorLength = 4,
        ExposedLength = 5,
        FreeLength = 6,
        LengthEvaluation = 7,
        Compactness = 8,
        CompactnessGrade = 9,
        AnchoringGrade = 10,
        /// <summary>
        /// Max evaluates to 11, which equals the number of kinds from AnchorType (0) through
        /// AnchoringGrade (10).
        /// </summary>
        Max
    }
    #endregion

    #region 绘图曲线坐标类型
    /// <summary>
    /// 绘图曲线坐标类型
    /// </summary>
    public enum EAxisUnit
    {
        Time = 0,
        Length = 1
    }
    #endregion

    #region 分析结果输出对齐方式
    /// <summary>
    /// 分析结果输出对齐方式
    /// </summary>
    public enum ETextAlign
    {
        Left = 0,
        Center,
        Right
    }
    #endregion

    #region 注浆材料填充
    /// <summary>
    /// 注浆材料填充类型
    /// </summary>
    public enum EFillType
    {
        NoFill = 0,
        ForwardFill,
        ReverseFill,
        TwoWayFill
    }
    #endregion

    #region 采样模式类型
    /// <summary>
    /// 采样模式
    /// </summary>
    public enum ESampleMode
    {
        /// <summary>
        /// EndtoSide and SidetoSide take 1 and 2 implicitly, following EndtoEnd at 0.
        /// </summary>
        EndtoEnd = 0,   // 端转端
        EndtoSide,      // 端转侧
        SidetoSide      // 侧转侧
    }
    #endregion
}
