/*
 * Holds the numeric routines for shear-wave testing. From the wave speeds it derives the dynamic
 * Poisson's ratio, and from that and the density it derives the elastic and shear moduli. It also
 * computes a zero-padded power spectrum, runs a zero-phase second-order Butterworth filter and a
 * five-point moving average, and applies the slant-path time correction and its inverse. The
 * methods keep no state of their own. Psd and Smooth fill lists the caller has already sized,
 * while LHFilter rewrites its input in place. CalEd and CalGd take the μ produced by
 * CalPoissonRatio, and CalGd also takes the Ed from CalEd.
 */
using System;
using System.Collections.Generic;

namespace WelsaRia
{
    /// <summary>
    /// 剪切波测试的计算方法：斜距时间修正、动弹性参数、频谱、滤波与平滑
    /// </summary>
    [Serializable]
    public class CSWTAlogrithm
    {
        /// <summary>
        /// 动泊松比 μ = (Vp² - 2Vs²) / (2(Vp² - Vs²))，无压缩波速或 Vp ≤ Vs 时为 0
        /// </summary>
        public float CalPoissonRatio(float vs, float vp)
        {
            // When Vp ≤ Vs the denominator would be zero or negative, so that case returns 0, as
            // does a missing shear speed. Example: Vs 1000 and Vp 2000 give (4e6 − 2e6)/(2·3e6) ≈
            // 0.333. Whenever Vp² < 2Vs², the result is negative.
            if (vs <= 0 || vp <= vs)
            {
                return 0;
            }
            double vs2 = vs * vs, vp2 = vp * vp;
            return (float)((vp2 - 2 * vs2) / (2 * (vp2 - vs2)));
        }

        /// <summary>
        /// 动弹性模量 Ed = ρVp²(1+μ)(1-2μ)/(1-μ)，ρ 为自然容重(g/cm³)，结果单位 MPa
        /// </summary>
        public float CalEd(float mu, float capacity, float vp)
        {
            // μ = 1 would divide by zero, so it returns 0. Example: capacity 2.0, Vp 1000 and μ
            // 0.25 give 2·1e6·1.25·0.5/0.75/1000 ≈ 1666.7.
            if (mu >= 1)
            {
                return 0;
            }
            return (float)(capacity * vp * vp * (1 + mu) * (1 - 2 * mu) / (1 - mu) / 1000);
        }

        /// <summary>
        /// 动剪切模量 Gd = Ed / (2(1+μ))
        /// </summary>
        public float CalGd(float mu, float ed)
        {
            // Example: Ed 1666.7 with μ 0.25 gives 1666.7/2.5 ≈ 666.7.
            return ed / (2 * (1 + mu));
        }

        /// <summary>
        /// 功率谱：补零到 2·sampleLen·freqRefine 点做离散傅里叶变换，第 k 点对应频率
        /// k / (采样间隔·2·sampleLen·freqRefine)，写入 dst 的前 sampleLen 点。
        /// </summary>
        public void Psd(List<float> src, List<float> dst, int sampleLen, int freqRefine)
        {
            // freqRefine below 1 is treated as 1. Example: sampleLen 512 and freqRefine 2 give n =
            // 2048, so the bins are 1/(2048·interval) apart and only the lowest quarter of the
            // transform is kept.
            int n = 2 * sampleLen * Math.Max(freqRefine, 1);
            int len = Math.Min(sampleLen, src.Count);
            // dst is never grown, so a dst shorter than sampleLen simply receives fewer bins.
            for (int k = 0; k < sampleLen && k < dst.Count; k++)
            {
                double w = 2 * Math.PI * k / n, re = 0, im = 0;
                // The padding is implicit: only the first len samples enter the sum and the rest
                // count as zeros. The cost is sampleLen × len sine/cosine pairs.
                for (int i = 0; i < len; i++)
                {
                    re += src[i] * Math.Cos(w * i);
                    im -= src[i] * Math.Sin(w * i);
                }
                dst[k] = (float)((re * re + im * im) / n);
            }
        }

        /// <summary>
        /// 二阶巴特沃斯低通/高通滤波，正反两次滤波，不产生相移，到时不偏移。
        /// </summary>
        /// <param name="sampleIntervalUs">采样间隔(μs)</param>
        /// <param name="cutoff">截止频率(Hz)</param>
        public void LHFilter(bool isLowPass, List<float> data, float sampleIntervalUs, int cutoff)
        {
            // The rate comes from the interval in microseconds: 50 μs gives 20000 Hz, so cutoff
            // must lie strictly between 0 and 10000 Hz. Otherwise, or with fewer than three
            // points, the data are left untouched.
            double fs = 1e6 / sampleIntervalUs;
            if (cutoff <= 0 || cutoff >= fs / 2 || data.Count < 3)
            {
                return;
            }
            // k is the pre-warped bilinear-transform frequency, q = √2 gives a Q of 1/√2, and norm
            // scales the coefficients so that a0 is 1.
            double k = Math.Tan(Math.PI * cutoff / fs), q = Math.Sqrt(2), norm = 1 / (1 + k * q + k * k);
            double b0 = isLowPass ? k * k * norm : norm;
            double b1 = isLowPass ? 2 * b0 : -2 * b0;
            double a1 = 2 * (k * k - 1) * norm, a2 = (1 - k * q + k * k) * norm;
            for (int pass = 0; pass < 2; pass++)
            {
                // Reversing before each of the two passes runs the filter backward and then
                // forward. This leaves the list in its original order and cancels the phase delay
                // of each pass.
                data.Reverse();
                double x1 = data[0], x2 = data[0];
                // The low-pass seeds its history with the first sample so a constant offset passes
                // without a start-up step. The high-pass starts its output at zero, which matches
                // its zero response to a constant.
                double y1 = isLowPass ? data[0] : 0, y2 = y1;
                for (int i = 0; i < data.Count; i++)
                {
                    double x0 = data[i];
                    double y0 = b0 * x0 + b1 * x1 + b0 * x2 - a1 * y1 - a2 * y2;
                    x2 = x1; x1 = x0; y2 = y1; y1 = y0;
                    data[i] = (float)y0;
                }
            }
        }

        /// <summary>
        /// 五点滑动平均，只读 src，写入 dst，两端取能取到的点
        /// </summary>
        public void Smooth(List<float> src, List<float> dst)
        {
            // At the ends the window shrinks: index 0 averages src[0..2] (three points) and index
            // 1 averages src[0..3] (four). If src and dst were the same list, already-smoothed
            // values would feed the later windows.
            for (int i = 0; i < src.Count && i < dst.Count; i++)
            {
                int from = Math.Max(0, i - 2), to = Math.Min(src.Count - 1, i + 2);
                float sum = 0;
                for (int j = from; j <= to; j++)
                {
                    sum += src[j];
                }
                dst[i] = sum / (to - from + 1);
            }
        }

        /// <summary>
        /// 单孔法斜距修正：T = Tst·(H+H0)/√(L²+(H+H0)²)，L 为孔距，H0 为激振点与接收点的垂直距离
        /// </summary>
        public float GetAmendTime(float time, float depth, CSWTSettingParam cfg)
        {
            // TvsHeight is added to depth to form h. Example: TvsDistance 3 and h 4 give a factor
            // of 4/5, so a time of 10 becomes 8. A zero distance or h ≤ 0 returns the time
            // unchanged.
            double h = depth + cfg.TvsHeight;
            if (cfg.TvsDistance == 0 || h <= 0)
            {
                return time;
            }
            return (float)(time * h / Math.Sqrt(cfg.TvsDistance * cfg.TvsDistance + h * h));
        }

        /// <summary>
        /// 由修正时间反算实测时间：Tst = T·√(L²+(H+H0)²)/(H+H0)
        /// </summary>
        public float GetTime(float adjTime, float depth, CSWTSettingParam cfg)
        {
            // This is the inverse of GetAmendTime under the same guard: with distance 3 and h 4, a
            // time of 8 becomes 8·5/4 = 10.
            double h = depth + cfg.TvsHeight;
            if (cfg.TvsDistance == 0 || h <= 0)
            {
                return adjTime;
            }
            return (float)(adjTime * Math.Sqrt(cfg.TvsDistance * cfg.TvsDistance + h * h) / h);
        }
    }

    /// <summary>
    /// 分析记录
    /// </summary>
    [Serializable]
    public class CSWTAnalyseLog
    {
    }
}
