/*
 * Declares enums for anchor type, grouting material and grout strength label. Each is a plain enum
 * whose values follow declaration order from 0.
 */
using WelsaRia.Properties;

namespace WelsaRia
{
    #region 锚固类型

    /// <summary>
    /// Values run from TotalLengthOfBond at 0 to HollowGrouting at 4, in declaration order.
    /// </summary>
    public enum EAnchorType
    {
        //总锚长
        TotalLengthOfBond = 0,

        //自进式
        SelfDrill,

        //端锚
        EndAnchoring,

        //摩擦锚
        Friction,

        //钢管注浆
        HollowGrouting
    }

    #endregion

    #region 锚固材料
    /// <summary>
    /// 锚固材料
    /// </summary>
    public enum EGroutingMaterial
    {
        Mortar = 0, //水泥砂浆

        Resin, //树脂型

        CementPaste,//水泥浆

        ChemicalPulp //化学浆
    }
    #endregion

    #region 注浆强度标号

    public enum EGroutingLabel
    {
        /// <summary>
        /// None (0) means no label; M2_5 through M40 take 1 to 11 in declaration order.
        /// </summary>
        None = 0,
        M2_5,
        M3,
        M5,
        M7_5,
        M10,
        M12_5,
        M15,
        M20,
        M25,
        M30,
        M40
    }

    #endregion
}
