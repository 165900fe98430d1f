/*
 * Builds synthetic survey files for the tests and supplies the expected values the tests compare
 * against. Depth, SwTime, PwTime, Adj and Speed derive every per-point figure from the constants
 * and Arrival, and Sample produces the waveforms. WriteBinary and WriteXml serialize those same
 * figures, so a test can load either file and check the loaded data directly against these
 * helpers. WriteBinary takes its text encoding and soil-record layout from the path's extension,
 * and WriteXml takes its unit scale from it. NewDir gives each written file its own fresh
 * temporary directory.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace WelsaRia.Tests
{
    /// <summary>
    /// 手工测试数据文件：二进制 .SWT/.SWM 按字节布局写出，.SWTX/.SWMX 按 XML 元素写出。
    /// 5 个测点、两层土（0-2.5 m、2.5-5 m，起始深度变化时随之下移），每点 9 个通道，
    /// 波形为从已知采样点起跳的衰减正弦（S 波 A 记录为正，R 记录反相，P 波在 6-8 通道），
    /// 另加 0.2 的零漂。S 采样间隔 0.2 ms，P 采样间隔 0.05 ms，P 的到时为 S 的四分之一，
    /// 因此两者的起跳都在同一采样点。孔距 1 m。
    /// </summary>
    static class TestFiles
    {
        /// <summary>
        /// Period is counted in samples, so one sine cycle spans 20 samples after arrival.
        /// SampleLen must exceed the largest Arrival (153), or a point would have no onset in its
        /// waveform.
        /// </summary>
        public const int PointCount = 5, SampleLen = 256, Period = 20;
        /// <summary>
        /// Dc is added to every sample, including those before arrival, so a sample cleared to 0
        /// can be told apart from an untouched pre-arrival sample (0.2).
        /// </summary>
        public const float SwInterval = 0.2f, PwInterval = 0.05f, Gap = 1f, TvsDistance = 1f, Dc = 0.2f;
        public const string PrjName = "某某工程剪切波速测试"; // GBK 20 字节（超过 16），UTF-8 30 字节
        /// <summary>
        /// This holds the onset sample index for each point, so its length must equal PointCount.
        /// For point 0 the S time is 57 × 0.2 = 11.4 ms and the P time is 57 × 0.05 = 2.85 ms.
        /// </summary>
        public static readonly int[] Arrival = { 57, 89, 116, 134, 153 };
        /// <summary>
        /// These amplitudes are indexed by ch % 3, so channels 0, 3 and 6 share 1, channels 1, 4
        /// and 7 share 0.8, and channels 2, 5 and 8 share 0.5.
        /// </summary>
        static readonly float[] Amp = { 1f, 0.8f, 0.5f };

        /// <summary>
        /// With the default start of 1, the points lie at 1, 2, 3, 4 and 5 m.
        /// </summary>
        public static float Depth(int i, float start = 1f) { return start + i * Gap; }
        public static float SwTime(int i) { return Arrival[i] * SwInterval; }
        public static float PwTime(int i) { return Arrival[i] * PwInterval; }

        /// <summary>第 ch 通道第 k 个采样值</summary>
        public static float Sample(int point, int ch, int k)
        {
            int t = k - Arrival[point];
            if (t < 0)
            {
                return Dc;
            }
            float sign = ch >= 3 && ch <= 5 ? -1f : 1f;
            // For t = k − arrival, the value is Dc plus a sine damped by e^(−t/40), negated on
            // channels 3–5. Example: channel 4 at t = 5 gives 0.2 − 0.8 × 1 × 0.8825 ≈ −0.506.
            return Dc + sign * Amp[ch % 3] * (float)(Math.Sin(2 * Math.PI * t / Period) * Math.Exp(-t / (2.0 * Period)));
        }

        /// <summary>
        /// The slant travel time is scaled to the vertical as time·depth/√(L²+depth²). Example:
        /// depth 1 m and 11.4 ms give 11.4/√2 ≈ 8.061 ms.
        /// </summary>
        public static float Adj(float time, float depth)
        {
            return (float)(time * depth / Math.Sqrt(TvsDistance * TvsDistance + depth * depth));
        }

        /// <summary>
        /// This is the interval velocity from the previous point, and × 1000 turns m/ms into m/s.
        /// For i = 0 the previous depth and time are 0. Example: i = 1 gives (2 − 1)/(15.921 −
        /// 8.061) × 1000 ≈ 127.2 m/s.
        /// </summary>
        static float Speed(int i, float start, Func<int, float> time)
        {
            float prevDepth = i == 0 ? 0 : Depth(i - 1, start);
            float prevAdj = i == 0 ? 0 : Adj(time(i - 1), prevDepth);
            return (Depth(i, start) - prevDepth) / (Adj(time(i), Depth(i, start)) - prevAdj) * 1000f;
        }

        /// <summary>写二进制 .SWT（GBK 文字）或 .SWM（UTF-8 文字，土层带 172 字节尾部），由扩展名决定</summary>
        public static string WriteBinary(string path, int fileVer = 103, float start = 1f)
        {
            // Only a name ending in SWM takes the UTF-8 path with the soil tail. Any other
            // extension gets GBK and no tail.
            bool swm = path.ToUpper().EndsWith("SWM");
            Encoding text = swm ? Encoding.UTF8 : Encoding.GetEncoding("GBK");
            // The hole and soil-name fields are written in GBK in both formats. Only the project,
            // company and tester fields follow the format's encoding.
            Encoding gbk = Encoding.GetEncoding("GBK");
            using (var w = new BinaryWriter(File.Create(path)))
            {
                // Each field is fixed-width and zero-padded. At most len−1 bytes are copied, so
                // the last byte stays 0. Longer text is cut at a byte boundary.
                Action<Encoding, string, int> str = (enc, s, len) =>
                {
                    byte[] b = new byte[len];
                    byte[] src = enc.GetBytes(s);
                    Array.Copy(src, b, Math.Min(src.Length, len - 1));
                    w.Write(b);
                };
                // This instrument block is three ints followed by three groups of four floats. It
                // is written once in the header and again before each point, mirroring devCfg in
                // WriteXml.
                Action inst = () =>
                {
                    w.Write(0); w.Write(0); w.Write(1);
                    foreach (float trig in new[] { 1f, 2f, 3f })
                    {
                        w.Write(trig); w.Write(1f); w.Write(2000f); w.Write(10f);
                    }
                };
                str(Encoding.ASCII, "VELDADEX-SWT", 16);
                w.Write(fileVer); w.Write(PointCount); w.Write(2); w.Write(SampleLen);
                str(text, PrjName, 32); str(text, "测试单位", 32); str(text, "张三", 32); str(Encoding.ASCII, "2024-05-01", 11);
                str(gbk, "ZK1", 20); str(gbk, "2024-04-28", 11); str(gbk, "2024-04-29", 11); str(gbk, "2024-04-30", 11);
                // These are written in the same order as holeCfg: elevations, hole depth, water
                // level, x, y, d1, d2.
                foreach (float f in new[] { 100f, 94f, 6f, 2.5f, 10f, 20f, 0.11f, 0.09f })
                {
                    w.Write(f);
                }
                inst();
                w.Write(2); w.Write(start); w.Write(Gap); w.Write(TvsDistance); w.Write(0f);
                w.Write(0); w.Write(SampleLen); w.Write(SwInterval); w.Write(0f); w.Write(PwInterval); w.Write(0f); w.Write(1000f);
                // The four extra ints are written only for version 103 and above, so a lower
                // fileVer produces the shorter header.
                if (fileVer >= 103)
                {
                    w.Write(1); w.Write(0); w.Write(0); w.Write(0);
                }
                // With start 1, the layer boundary is at 2.5 m and the second layer ends at the
                // deepest point, 5 m.
                float mid = start + 1.5f, end = Depth(PointCount - 1, start);
                foreach (var soil in new[] { Tuple.Create("粉质黏土", 0f, mid, 1.9f, 125f, 500f), Tuple.Create("中砂", mid, end, 2.0f, 250f, 1000f) })
                {
                    str(gbk, soil.Item1, 20);
                    // The thickness is derived from end − start rather than stored separately.
                    w.Write(soil.Item2); w.Write(soil.Item3); w.Write(soil.Item3 - soil.Item2);
                    w.Write(soil.Item4); w.Write(soil.Item5); w.Write(soil.Item6);
                    // The tail is 32 + 128 text bytes plus three 4-byte floats, which is 172
                    // bytes.
                    if (swm)
                    {
                        str(Encoding.UTF8, "", 32); str(Encoding.UTF8, soil.Item1 + "层", 128);
                        w.Write(0f); w.Write(0f); w.Write(0f);
                    }
                }
                for (int i = 0; i < PointCount; i++)
                {
                    inst();
                    float d = Depth(i, start);
                    // A point at or above mid goes to layer 0: with start 1, the points at 1 and 2
                    // m are layer 0 and the rest are layer 1.
                    w.Write(i); w.Write(d <= mid ? 0 : 1);
                    w.Write(d); w.Write(SwTime(i)); w.Write(Adj(SwTime(i), d)); w.Write(0f); w.Write(Speed(i, start, SwTime));
                    w.Write(PwTime(i)); w.Write(Adj(PwTime(i), d)); w.Write(0f); w.Write(Speed(i, start, PwTime));
                    // Each point's data is stored channel-major: 9 channels × 256 floats.
                    for (int ch = 0; ch < 9; ch++)
                    {
                        for (int k = 0; k < SampleLen; k++)
                        {
                            w.Write(Sample(i, ch, k));
                        }
                    }
                }
            }
            return path;
        }

        /// <summary>写 .SWTX（深度、时间、速度以千分之一为单位）或 .SWMX（原值），由扩展名决定</summary>
        public static string WriteXml(string path, float start = 1f)
        {
            bool swtx = path.ToUpper().EndsWith("SWTX");
            // Only .SWTX multiplies depths, times, intervals and speeds by 1000, so a start depth
            // of 1 is written as "1000". Elevations, positions, thickness and capacity stay
            // unscaled.
            float k = swtx ? 1000f : 1f;
            // Floats use "R" with the invariant culture so that values survive the text round trip
            // exactly and always use a dot separator.
            Func<string, object, XElement> e = (name, v) => new XElement(name,
                v is float ? ((float)v).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture));
            Func<XElement> dev = () => new XElement("devCfg", e("triggerSensorType", 0), e("triggerChn", 0), e("triggerLevel", 1),
                new[] { "X", "Y", "Z" }.Select((n, i) => new XElement(n, e("triggerSensorType", i + 1f), e("zoom", 1f), e("lowPass", 2000f), e("highPass", 10f))));
            float mid = start + 1.5f, end = Depth(PointCount - 1, start);
            var soils = new[] { Tuple.Create("粉质黏土", 0f, mid, 1.9f, 125f, 500f), Tuple.Create("中砂", mid, end, 2.0f, 250f, 1000f) };
            var doc = new XElement("swt",
                new XElement("fileInfo", e("fileType", "VELDADEX-SWT"), e("fileVer", "0x00000067"), e("pointCount", PointCount),
                    e("soilCount", 2), e("sampleLen", SampleLen)),
                new XElement("jobCfg",
                    new XElement("prjCfg", e("prjName", PrjName), e("testCom", "测试单位"), e("tester", "张三"), e("testTime", "2024-05-01")),
                    new XElement("holeCfg", e("holeNo", "ZK1"), e("drillStartTime", "2024-04-28"), e("drillEndTime", "2024-04-29"),
                        e("waterMeasureTime", "2024-04-30"), e("topElevation", 100f), e("bottomElevation", 94f), e("depth", 6f * k),
                        e("stableWaterLevel", 2.5f * k), e("xPos", 10f), e("yPos", 20f), e("d1", 0.11f), e("d2", 0.09f)),
                    dev(),
                    e("startDepth", start * k), e("pointGap", Gap * k), e("tvsDistance", TvsDistance * k), e("tvsHeight", 0f),
                    e("testType", 0), e("sampleLength", SampleLen), e("sSampleInterval", SwInterval * k), e("sDelay", 0f),
                    e("pSampleInterval", PwInterval * k), e("pDelay", 0f), e("maxVelocity", 1000f), e("soilType", 1)),
                new XElement("soils", soils.Select(s => new XElement("soil", e("soilName", s.Item1), e("startDepth", s.Item2 * k),
                    e("endDepth", s.Item3 * k), e("thick", s.Item3 - s.Item2), e("capacity", s.Item4), e("sSpeed", s.Item5 * k),
                    e("pSpeed", s.Item6 * k), e("isCal", 0), e("isCustom", 0), e("sketchFilename", ""), e("desc", ""),
                    e("ecoef", 0f), e("gcoef", 0f), e("vcoef", 0f)))),
                new XElement("points", Enumerable.Range(0, PointCount).Select(i =>
                {
                    float d = Depth(i, start);
                    var p = new XElement("point", dev(), e("index", i), e("soilLayer", d <= mid ? 0 : 1), e("depth", d * k),
                        e("sTime", SwTime(i) * k), e("sAdjTime", Adj(SwTime(i), d) * k), e("sDelayTime", 0f), e("sSpeed", Speed(i, start, SwTime) * k),
                        e("pTime", PwTime(i) * k), e("pAdjTime", Adj(PwTime(i), d) * k), e("pDelayTime", 0f), e("pSpeed", Speed(i, start, PwTime) * k),
                        e("moveLRCounter", "0,0,0,0,0,0,0,0,0"));
                    for (int ch = 0; ch < 9; ch++)
                    {
                        // Each channel is Base64 of its 256 floats in machine byte order, which is
                        // 1024 bytes.
                        p.Add(e("data", Convert.ToBase64String(Enumerable.Range(0, SampleLen)
                            .SelectMany(n => BitConverter.GetBytes(Sample(i, ch, n))).ToArray())));
                    }
                    return p;
                })));
            new XDocument(new XDeclaration("1.0", "UTF-8", null), doc).Save(path);
            return path;
        }

        /// <summary>每个测试一个新的空目录</summary>
        public static string NewDir()
        {
            // The "N" format gives 32 hex digits without dashes, so each call gets a distinct
            // directory. Nothing here deletes it.
            string dir = Path.Combine(Path.GetTempPath(), "quadanor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
