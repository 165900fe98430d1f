/*
 * Names the two ways compactness can be calculated: length ratio or energy ratio.
 */
namespace WelsaRia
{
    #region 修正系数计算（长度比，能量比）
    /// <summary>
    /// 密实度计算方式
    /// </summary>
    public enum ECompactnessCalType
    {
        LengthRatio = 0,
        EnergyRatio
    }
    #endregion

}
