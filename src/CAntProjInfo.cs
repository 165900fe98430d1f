/*
 * Holds one anchor's test parameters: preset lengths, anchor and grout type codes, wave speeds,
 * sampling and filter settings, and test-site records. It is a serializable data holder with
 * public fields and no behaviour. Every string field starts as an empty string rather than null,
 * and numeric fields stay at zero unless they have an initializer below.
 */
using System;

namespace WelsaRia
{
    /// <summary>
    /// 试验信息暂时不用，也可能需要部分信息
    /// </summary>
    [Serializable]
    public class CAntProjInfo
    {
        public string ProjName = "";            //项目或会勘点名称(用于统计)[暂不使用]
        public float PreAnchorLength;           //预设锚杆（索）长度
        public float PreExposedLength;          //托盘外露长度
        public float PreFreeLength;             //预设自由长度(锚索有效)
        public int AnchorType;                  //类型(0:拉力型 1:压力型 2:剪切型 3:拉剪型)
        public int GroutingMaterial;            //注浆体材料
        public int GroutingLabel;               //注浆体标号
        public string AnchorNo = "";            //锚杆(索)编号
        public string AnchorStation = "";       //锚杆所在位置
        public string AnchorDiameter = "";      //锚索直径
        public string Aperture = "";            //锚索孔径
        public float RodSpeed;                  //拉杆（钢绞线）速度，单位：m/s
        public float BoltSpeed;                 //锚杆速度，单位：m/s
        public string GroutingTime = "";        //注浆体凝固时间
        public float SampleInterval;            //采样间隔和有效采样总点数随锚杆长度的建议设置参数见表2.1。
        public int SamplePointCount;            //采样间隔和有效采样总点数随锚杆长度的建议设置参数见表2.1。
        public int SampleMode;                  //采样模式
        /// <summary>
        /// Starts at -1, which matches neither documented value, so a new instance is in neither
        /// exploration nor test mode until this is set.
        /// </summary>
        public int Integrate = -1;              //勘探（0）或试验（1）
        public int SampleCount;                 //采样次数
        /// <summary>
        /// Like Integrate, SensorType and SensorArg start at -1 rather than zero.
        /// </summary>
        public int SensorType = -1;             //锚杆（索）长度或应力
        public float SensorArg = -1;            //桥延时(锚索通道有效)
        public string TestNormal = "";          //检测规范
        public int ExpNum;                      //后期屏蔽实验组数[暂不使用]
        public int HighPass = 0;                //高通滤波[暂不使用]
        public float DelayTime;                 //延时时间
        /// <summary>
        /// Defaults to 20000 while HighPass defaults to 0; no unit is given in this code.
        /// </summary>
        public int LowPass = 20000;             //低通滤波[暂不使用]
        public int TriggerLevel = -1;           //波形触发灵敏度[暂不使用]
        public string TestUnit = "";            //试验单位
        public string TestTime = "";            //试验日期
        public string Tester = "";              //试验人员
        public string BuildUnit = "";           //工程勘察设计承包单位
        public string BuildTime = "";           //工程勘察设计承包标段名称
    }
}
