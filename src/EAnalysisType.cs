namespace WelsaRia
{
    /// <summary>
    /// None is 0, so an unset field means no analysis.
    /// </summary>
    public enum EAnalysisType
    {
        None = 0,           // 无分析过程
        Spectrum = 1,       // 频谱
        Phase = 2,          // 相位
        ReflectExt = 3      // 反射波应用(及相应数据提取,目前有[波速][首到第一反射时间 -> 浆脉冲][首到第一反射 -> 岩脉冲]3种数据提取方式)
    }
}
