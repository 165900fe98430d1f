/*
 * Holds the serializable data for a wave-speed test: per-point signal samples, soil layers per
 * borehole, runtime settings, and grouped parameter records. A CSWTPointData built with a length
 * allocates nine zero-filled channels in both SrcData and Data, and GetMaxY later scans Data to
 * find a peak amplitude. CSWTSysConfig fills its fields from the application's appSettings when it
 * is constructed, and Save writes the same keys back to the executable's configuration file. The
 * remaining classes are plain field containers that nest inside one another, such as CSWTInstParam
 * holding three CSWTXyzParam objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;

namespace WelsaRia
{
    /// <summary>
    /// 每点的数据结构
    /// </summary>
    [Serializable]
    public class CSWTPointData
    {
        public int Index = 0;
        public int SoilLayerIndex;      // 土层编号（从1开始）
        public float Depth = 0.0f;

        // 定义单孔波速参数
        public float SwTime;
        public float SwAdjTime;
        public float SwDelayTime;
        public float SwSpeed = 0.0f;

        // 定义跨孔波速参数
        public float PwTime;
        public float PwAdjTime;
        public float PwDelayTime;
        public float PwSpeed = 0.0f;

        // 其他自定义参数
        public CSWTInstParam InstParam = new CSWTInstParam();

        
        /// <summary>
        /// Backing field for Length; the setter only stores the number and never resizes SrcData or
        /// Data, so the channels keep the sample count they were built with.
        /// </summary>
        private int length;

        /// <summary>
        /// 瞬时信号长度（包括采样点个数），各通道信号长度必须相同
        /// </summary>
        public int Length
        {
            get
            {
                return length;
            }
            set
            {
                length = value;
            }
        }

        /// <summary>
        /// 瞬时信号数据：依顺序为两组x信号、两组y信号和两组z信号
        /// </summary>
        public List<List<float>> SrcData = new List<List<float>>();

        /// <summary>
        /// 各信号平移次数
        /// </summary>
        public float[] MoveLRCounter = new float[9];

        /// <summary>
        /// 处理过的数据
        /// </summary>
        public List<List<float>> Data = new List<List<float>>();

        /// <summary>
        /// Leaves SrcData and Data empty, so GetMaxY throws ArgumentOutOfRangeException on this
        /// object until at least nine channels are added.
        /// </summary>
        public CSWTPointData()
        {
        }

        /// <summary>
        /// 构造函数（用于点的数据初始化）
        /// </summary>
        /// <param name="index"></param>
        /// <param name="len"></param>
        public CSWTPointData(int index, int len)
        {
            this.Index = index;
            this.length = len;
            // Builds nine channels even though the summary lists six signals; GetMaxY reads
            // channels 0–5 in pairs for the non-compress case and channels 6–8 for the compress
            // case. For example, len = 1024 gives nine lists of 1024 zeros in each of SrcData and
            // Data.
            for (int i = 0; i < 9; i++)
            {
                // The capacity argument alone would leave Count at 0, so the inner loop fills
                // every slot with zeros to let callers index any sample right away.
                this.SrcData.Add(new List<float>(length));
                this.Data.Add(new List<float>(length));
                for (int j = 0; j < length; j++)
                {
                    this.SrcData[i].Add(0f);
                    this.Data[i].Add(0f);
                }
                this.MoveLRCounter[i] = 0f;
            }
        }

        /// <summary>
        /// 构造函数（用于深度插值）
        /// </summary>
        /// <param name="copyPoint"></param>
        public CSWTPointData(CSWTPointData copyPoint)
        {
            // Copies only the identity, depth, layer and delay fields; times, speeds and signal
            // samples start at zero, and MoveLRCounter keeps its default zeros.
            this.Index = copyPoint.Index;
            // Assigns the reference, so the copy and the source share one CSWTInstParam object,
            // and a change through either point is visible in both.
            this.InstParam = copyPoint.InstParam;
            this.Depth = copyPoint.Depth;
            this.SoilLayerIndex = copyPoint.SoilLayerIndex;
            this.SwDelayTime = copyPoint.SwDelayTime;
            this.PwDelayTime = copyPoint.PwDelayTime;
            this.length = copyPoint.Length;
            for (int i = 0; i < 9; i++)
            {
                this.SrcData.Add(new List<float>(length));
                this.Data.Add(new List<float>(length));
                for (int j = 0; j < length; j++)
                {
                    this.SrcData[i].Add(0f);
                    this.Data[i].Add(0f);
                }
            }
        }

        /// <summary>
        /// 获取指定数据通路的最大峰值
        /// </summary>
        /// <param name="waveType"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        public float GetMaxY(EWaveType waveType, int direction)
        {
            // Returns the largest absolute sample value, or 0 when the channels are empty or all
            // zero. For a compress wave it scans channel direction + 6; otherwise it scans
            // channels direction and direction + 3 together. For example, with direction = 1 and a
            // non-compress wave, channels 1 and 4 holding −3.5 and 2 give 3.5.
            float maxy = 0.0f, y;
            if (waveType == EWaveType.Compress)
            {
                // direction must be 0–2 here; larger values index past the nine channels and
                // throw.
                for (int i = 0; i < Data[direction + 6].Count; i++)
                {
                    y = Math.Abs(Data[direction + 6][i]);
                    if (y > maxy)
                    {
                        maxy = y;
                    }
                }
            }
            else
            {
                // The loop bound comes from channel direction only, so channel direction + 3 must
                // have at least as many samples.
                for (int i = 0; i < Data[direction + 0].Count; i++)
                {
                    y = Math.Abs(Data[direction + 0][i]);
                    if (y > maxy)
                    {
                        maxy = y;
                    }
                    y = Math.Abs(Data[direction + 3][i]);
                    if (y > maxy)
                    {
                        maxy = y;
                    }
                }
            }
            return maxy;
        }
    }

    /// <summary>
    /// 每土层的数据结构
    /// </summary>
    [Serializable]
    public class CSoilLayer
    {
        public CSWTSoilParam Param;
        public string SketchFilename;            /// 土层示意图文件名
        public string Desc;                      /// 土层说明信息
        public float Ecoef, Gcoef, Vcoef;

        public CSoilLayer()
        {
            this.Param = new CSWTSoilParam();
            this.SketchFilename = "";
            this.Desc = "";
            this.Ecoef = this.Gcoef = this.Vcoef = 0;
        }
    }

    /// <summary>
    /// 每钻孔的数据结构
    /// </summary>
    [Serializable]
    public class CSWTSoilData
    {
        public string LandType = "";
        /// <summary>
        /// Layers stay in insertion order; LayerCount is just the count of this list.
        /// </summary>
        public List<CSoilLayer> Data = new List<CSoilLayer>();

        /// <summary>
        /// 自定义地面以下深度
        /// </summary>
        public float SeDepth;

        /// <summary>
        /// 是否自定义层信息
        /// </summary>
        public bool isCustomed;

        /// <summary>
        /// 地面波波速（区别于标准设置参数的地面波波速）
        /// </summary>
        public float SeSpeed;

        /// <summary>
        /// 土层个数（属性）
        /// </summary>
        public int LayerCount
        {
            get
            {
                return Data.Count();
            }
        }

        /// <summary>
        /// 增加土层
        /// </summary>
        /// <param name="newLayer"></param>
        public void AppendSoil(CSoilLayer newLayer)
        {
            // Appends with no check on depth order or duplicate layers.
            Data.Add(newLayer);
        }

        /// <summary>
        /// SeDepth and SeSpeed start at 0 and isCustomed at false until callers set them.
        /// </summary>
        public CSWTSoilData()
        {
        }
    }

    /// <summary>
    /// 运行配置参数
    /// </summary>
    [Serializable]
    public class CSWTSysConfig
    {
        public int ListWavePageCount;          // 画波形时每页点数
        public float WaveMoveLRStep;           // 波形平移左右间隔步长
        public float WaveMoveUDStep;           // 波形平移上下间隔步长
        public float WaveIATimeStep;           // 波形激振延迟平移间隔步长
        public float WaveIATimeValue = 0;      // 波形激振延迟平移值
        public bool IsUseIATime = false;       // 数据是否使用了激振延平移后的激振点时间（处于技术保密考虑，该参数无法修改）
        public int WaveMultipleUnit;           // 瞬时波形放大倍数的单位值
        public int JudgeMethod;                // 波速判据方法
        public int FreqRefine;                 // 高频分量放大倍数
        /// <summary>
        /// The constructor always overwrites this 2.5 or throws, so the initializer never survives
        /// on a constructed object.
        /// </summary>
        public double HatchPatternScale = 2.5; // 剖面图晕线比例尺

        /// <summary>
        /// Every listed key must be present and parseable: a missing key gives null, which makes
        /// Parse throw, and float/double parsing follows the current culture. JudgeMethod,
        /// WaveIATimeValue and IsUseIATime are not loaded here and keep their defaults.
        /// </summary>
        public CSWTSysConfig()
        {
            // 读取应用程序配置文件初始化运行参数。
            var settingValue = ConfigurationManager.AppSettings["listWavePageCount"];
            ListWavePageCount = int.Parse(settingValue);
            settingValue = ConfigurationManager.AppSettings["waveMoveLRStep"];
            WaveMoveLRStep = float.Parse(settingValue);
            settingValue = ConfigurationManager.AppSettings["waveMoveUDStep"];
            WaveMoveUDStep = float.Parse(settingValue);
            settingValue = ConfigurationManager.AppSettings["waveIATimeStep"];
            WaveIATimeStep = float.Parse(settingValue);
            settingValue = ConfigurationManager.AppSettings["waveMultipleUnit"];
            WaveMultipleUnit = int.Parse(settingValue);
            settingValue = ConfigurationManager.AppSettings["freqRefine"];
            FreqRefine = int.Parse(settingValue);
            settingValue = ConfigurationManager.AppSettings["hatchPatternScale"];
            HatchPatternScale = double.Parse(settingValue);
        }

        /// <summary>
        /// 保存运行配置到应用程序配置文件 App.config
        /// </summary>
        public void Save()
        {
            // Opens the executable's own configuration file. The Settings indexer returns null for
            // a missing key, so each assignment below needs its key to exist already.
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // ToString uses the current culture, which matches the culture-dependent Parse in the
            // constructor only when both run under the same culture settings.
            config.AppSettings.Settings["listWavePageCount"].Value = ListWavePageCount.ToString();
            config.AppSettings.Settings["waveMoveLRStep"].Value = WaveMoveLRStep.ToString();
            config.AppSettings.Settings["waveMoveUDStep"].Value = WaveMoveUDStep.ToString();
            config.AppSettings.Settings["waveIATimeStep"].Value = WaveIATimeStep.ToString();
            config.AppSettings.Settings["waveMultipleUnit"].Value = WaveMultipleUnit.ToString();
            config.AppSettings.Settings["freqRefine"].Value = FreqRefine.ToString();
            config.AppSettings.Settings["hatchPatternScale"].Value = HatchPatternScale.ToString();
            // Nothing is written to disk until this call, and only the seven keys set above are
            // changed.
            config.Save();
        }

        /// <summary>
        /// 该函数登入数据时获得的激振延时平移后的激振点时间，处于技术保密考虑，该参数无法修改。
        /// </summary>
        public void SetUseIATime()
        {
            // Sets the flag one way only; this class has no member that sets it back to false.
            IsUseIATime = true;
        }
    }
    
    /// <summary>
    /// 保持用于加载数据的兼容性
    /// </summary>
    [Serializable]
    class COperateBuf
    {
        /// <summary>
        /// Groups a full working state: the test data, the runtime configuration, and the current
        /// point, direction and display multipliers. The class has no access modifier, so it is
        /// internal to the assembly.
        /// </summary>
        public CSWTData SwtData;
        public CSWTSysConfig SysConfig;
        public int CurPointIndex;
        public int CurDirection;
        public int PointWaveType;     // 当前点波形类型（用于数据勘误）
        public int WaveExpandMultiple;      // 波形显示放大倍数（用于数据放大勘误）
        public float WaveExpandMultipleHHT;      // 波形显示放大倍数hht变换（用于数据放大勘误）
    }

    #region 带参数类的定义

    /// <summary>
    /// 电流传感参数
    /// </summary>
    [Serializable]
    public class CSWTXyzParam
    {
        public float Trigger;
        public float LowPass;
        public float HighPass;
        public float Zoom = 1.0f;

        /// <summary>
        /// Only Trigger is set here. LowPass and HighPass start at 0, and Zoom starts at 1.0 so
        /// that it leaves a value unchanged when used as a factor.
        /// </summary>
        public CSWTXyzParam(float trig)
        {
            this.Trigger = trig;
        }
    }

    /// <summary>
    /// 电流传感配置参数
    /// </summary>
    [Serializable]
    public class CSWTInstParam
    {
        public int TriggerSensorType;     /// 0-x序列触发，1-y序列触发，2-z序列触发
        public int TriggerChn;
        public int TriggerLevel = 1;      /// 触发电平级别，从1开始

        /// <summary>
        /// Each CSWTInstParam gets its own three axis objects, with Trigger values 1.0, 2.0 and 3.0
        /// for X, Y and Z.
        /// </summary>
        public CSWTXyzParam X = new CSWTXyzParam(1.0f);
        public CSWTXyzParam Y = new CSWTXyzParam(2.0f);
        public CSWTXyzParam Z = new CSWTXyzParam(3.0f);
    }

    /// <summary>
    /// 实验土层设置参数
    /// </summary>
    [Serializable]
    public class CSWTSoilParam
    {
        public string Name = "";                  // 土层名称
        public float StartDepth;                  // 土层起始深度
        public float EndDepth;                    // 土层结束深度
        public float Thick;                       // 土层厚度
        public float Capacity;                    // 自然容量
        public float SwSpeed;                     // 单孔波速初始设置值
        public float PwSpeed;                     // 跨孔波速初始设置值
        public int IsCal;                         // 土层是否是测点归类所在土层
        public int IsCustom;                      // 自定义编辑的土层信息
        public string customSerial = "";          // 自定义编辑的土层序号
    }

    /// <summary>
    /// 工程基本信息
    /// </summary>
    [Serializable]
    public class CSWTJobParam
    {
        public string PrjName = "";               // 工程名称
        public string TestCompany = "";           // 测试单位
        public string Tester = "";                // 测试人员
        public string TestTime = "";              // 测试日期，"Y-M-D"格式
    }

    /// <summary>
    /// 测试孔基本信息
    /// </summary>
    [Serializable]
    public class CSWTHoleParam
    {
        public float topElevation;                // 测试孔的孔顶标高
        public float BottomElevation;             // 测试孔的孔底标高
        public string HoleNum = "";               // 孔编号
        public float Depth;                       // 孔深
        public string DrillStartTime = "";        // 钻进开始时间
        public string DrillEndTime = "";          // 钻进结束时间
        public float StableWaterLevel;            // 稳定水位
        public string WaterMeasureTime = "";      // 量测水位的时间
        public float XPos;                        // 孔口坐标X
        public float YPos;                        // 孔口坐标Y
        public float D1, D2;                      // 孔径
    }

    /// <summary>
    /// 实验测试通用设置参数
    /// </summary>
    [Serializable]
    public class CSWTSettingParam
    {
        /// <summary>
        /// 测试工程信息
        /// </summary>
        public CSWTJobParam JobInfo = new CSWTJobParam();

        /// <summary>
        /// 测试孔的钻进信息
        /// </summary>
        public CSWTHoleParam HoleInfo = new CSWTHoleParam();

        /// <summary>
        /// Stored separately from any layer list, so nothing in this class keeps it equal to a
        /// CSWTSoilData.LayerCount.
        /// </summary>
        public int SoilCount;                  // 土层个数
        public float StartDepth;               // 实验起始深度
        public float PointGap;                 // 测点间距
        public float TvsDistance;              // 激振点与接收点之间的水平距离（孔距）
        public float TvsHeight;                // 激振点与接收点之间的垂直距离
        public int SoilType = 1;               // 土性类型：0-岩土，1-土性
        public int TestType;                   // 测试类型：0-钻进取样时，1-钻进结束后

        /// <summary>
        /// 实验仪的配置信息
        /// </summary>
        public CSWTInstParam InstInfo = new CSWTInstParam();

        /// <summary>
        /// Plain field; nothing here ties it to the Length of any CSWTPointData.
        /// </summary>
        public int SampleLen;                  // 采集信号总的采样点个数
        public float SwSampleInterval;         // 单孔波速-采样率
        public float SwDelay;                  // 单孔波速-延时
        public float PwSampleInterval;         // 跨孔波速-采样率
        public float PwDelay;                  // 跨孔波速-延时
        public float MaxVelocity;              // 介质的波速上限判据（实验仪参数）
    }
    
    /// <summary>
    /// 文件信息头部
    /// </summary>
    [Serializable]
    public class CSWTFileInfo
    {
        public string FileType;                  // 文件类型
        public int FileVer;                      // 文件版本号
        /// <summary>
        /// Header counts are plain fields; nothing in this class checks them against the point or
        /// layer lists they describe.
        /// </summary>
        public int PointCount;                   // 测点个数
        public int SoilCount;                    // 土层个数
        public int SampleLen;                    // 信号长度（采样点数）
    }
    #endregion 带参数类的定义
}
