/*
 * Defect kinds: None is 0, and NotDense, AirPlasma and Joint take 1 to 3.
 */
namespace WelsaRia
{
    #region 缺陷分类
    /// <summary>
    /// 缺陷类型枚举
    /// </summary>
    public enum EDefectType
    {
        None = 0,
        NotDense,
        AirPlasma,
        Joint
    }
    #endregion

}
