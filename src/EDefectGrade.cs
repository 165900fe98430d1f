/*
 * Borehole compactness grades: None is 0, then Minor 1, Common 2 and Serious 3.
 */
namespace WelsaRia
{
    #region 缺陷等级
    /// <summary>
    /// 钻孔密实度等级
    /// </summary>
    public enum EDefectGrade
    {
        None = 0,
        Minor = 1,
        Common,
        Serious

    }
    #endregion
}
