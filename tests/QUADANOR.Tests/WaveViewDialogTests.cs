using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using WelsaRia;
using Xunit;

namespace WelsaRia.Tests
{
    /// <summary>
    /// 波形视图对话框的规则：清除位置的时间→采样序号，测点波速→走时，显示设置的保存与读回，
    /// 以及速度图调整第一点波速时的修正走时（毫秒）。
    /// </summary>
    public class WaveViewDialogTests
    {
        // 三个测点 1、2、3 m，S 波采样间隔 0.05 ms、延时 2 ms，P 波 0.02 ms；孔距 1 m，样点全为 1。
        private static CSWTController OpenHandMadeFile()
        {
            int n = 1024;
            string data = Convert.ToBase64String(Fill(n));
            var sb = new StringBuilder("<swt><fileInfo><sampleLen>" + n + "</sampleLen></fileInfo><jobCfg><prjCfg/><holeCfg/>"
                + "<devCfg><X/><Y/><Z/></devCfg><startDepth>1</startDepth><pointGap>1</pointGap><tvsDistance>1</tvsDistance>"
                + "<sSampleInterval>0.05</sSampleInterval><pSampleInterval>0.02</pSampleInterval></jobCfg><soils>"
                + "<soil><startDepth>0</startDepth><endDepth>3</endDepth><thick>3</thick></soil></soils><points>");
            for (int p = 1; p <= 3; p++)
            {
                sb.Append("<point><devCfg><X/><Y/><Z/></devCfg><depth>" + p + "</depth><sTime>" + (5 * p) + "</sTime>"
                    + "<sAdjTime>" + (4 * p) + "</sAdjTime><sDelayTime>2</sDelayTime><pTime>" + (2 * p) + "</pTime>");
                for (int c = 0; c < 9; c++)
                {
                    sb.Append("<data>" + data + "</data>");
                }
                sb.Append("</point>");
            }
            string file = Path.Combine(Path.GetTempPath(), "dlg4_" + Guid.NewGuid().ToString("N") + ".SWMX");
            File.WriteAllText(file, sb.Append("</points></swt>").ToString());
            var ctrl = new CSWTController(file);
            File.Delete(file);
            return ctrl;
        }

        private static byte[] Fill(int n)
        {
            byte[] buf = new byte[n * 4];
            for (int i = 0; i < n; i++)
            {
                BitConverter.GetBytes(1f).CopyTo(buf, i * 4);
            }
            return buf;
        }

        // 像用户那样：填入文本框，再按“确定”（不显示窗口）。
        private static void PressOK(Form form, params string[] boxAndText)
        {
            for (int i = 0; i < boxAndText.Length; i += 2)
            {
                var box = (TextBox)form.GetType().GetField(boxAndText[i], BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                box.Text = boxAndText[i + 1];
            }
            form.GetType().GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void CleanWave_TimeBecomesSampleIndexFromTheDelay()
        {
            CSWTController ctrl = OpenHandMadeFile();
            ctrl.CurPointIndex = 1;

            // (30 ms - 延时 2 ms) / 0.05 ms = 560：此前的样点清零，560 起保留。
            var frm = new CSWTFrmCleanWave("", "", ctrl, 30f);
            PressOK(frm);
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal(560, frm.m_Index);
            ctrl.ClearWaveFront(frm.m_Index);
            Assert.Equal(0f, ctrl.SwtData.Points[1].Data[0][559]);
            Assert.Equal(1f, ctrl.SwtData.Points[1].Data[0][560]);

            // 早于延时的时间得负数，什么也不清。
            frm = new CSWTFrmCleanWave("", "", ctrl, 1f);
            PressOK(frm);
            Assert.True(frm.m_Index < 0);
            ctrl.ClearWaveBehind(frm.m_Index);
            Assert.Equal(1f, ctrl.SwtData.Points[1].Data[0][1023]);
        }

        [Fact]
        public void PointSpeed_WritesTheTimesItImpliesAndTellsTheViews()
        {
            CSWTController ctrl = OpenHandMadeFile();
            ctrl.CurPointIndex = 2;
            var list = new SWTListWave();
            int told = 0;
            list.WaveClickEvent += (s, e) => told++;
            object c = ctrl, l = list;

            // 上一点 2 m、修正走时 8 ms，本点 3 m，200 m/s：8 + 1·1000/200 = 13 ms；
            // 实测走时按孔距 1 m 反算：13·√(1+9)/3。
            PressOK(new CSWTFrmPointSpeedEdit(ref c, ref l), "txtSpeed", "200");
            CSWTPointData point = ctrl.SwtData.Points[2];
            Assert.Equal(13f, point.SwAdjTime, 3);
            Assert.Equal(13 * Math.Sqrt(10) / 3, point.SwTime, 3);
            Assert.Equal(200f, point.SwSpeed, 2);
            Assert.Equal(1, told);
        }

        [Fact]
        public void SysConfig_SavedValuesAreReadBackByANewConfig()
        {
            var ctrl = new CSWTController("");
            object c = ctrl;
            var saved = new CSWTSysConfig();
            try
            {
                var frm = new SWTFrmSysConfig(ref c);
                frm.setIATime(0.5f);   // 激振延迟步长按像素输入：3 像素 × 0.5 ms
                PressOK(frm, "txtListWavePageCount", "7", "txtWaveMoveLRStep", "0.2", "txtWaveMoveUDStep", "0.3",
                    "txtWaveIATimeStep", "3", "txtWaveMultipleUnit", "4", "txtFreqRefine", "2", "txtHatchPatternScale", "1.5");
                Assert.Equal(DialogResult.OK, frm.DialogResult);

                // 像下次启动那样在新的应用程序域里读（Mono 的 RefreshSection 不清缓存）。
                AppDomain next = AppDomain.CreateDomain("next start", null, AppDomain.CurrentDomain.SetupInformation);
                CSWTSysConfig read;
                try
                {
                    read = ((NextStart)next.CreateInstanceAndUnwrap(typeof(NextStart).Assembly.FullName, typeof(NextStart).FullName)).ReadConfig();
                }
                finally
                {
                    AppDomain.Unload(next);
                }
                Assert.Equal(7, read.ListWavePageCount);
                Assert.Equal(0.2f, read.WaveMoveLRStep);
                Assert.Equal(0.3f, read.WaveMoveUDStep);
                Assert.Equal(1.5f, read.WaveIATimeStep);
                Assert.Equal(4, read.WaveMultipleUnit);
                Assert.Equal(2, read.FreqRefine);
                Assert.Equal(1.5, read.HatchPatternScale);
                Assert.Equal(7, ctrl.SysConfig.ListWavePageCount);
            }
            finally
            {
                saved.Save();
            }
        }

        private class NextStart : MarshalByRefObject
        {
            public CSWTSysConfig ReadConfig()
            {
                return new CSWTSysConfig();
            }
        }

        [Fact]
        public void VelocityChart_FirstPointNudgeKeepsTimesInMilliseconds()
        {
            CSWTController ctrl = OpenHandMadeFile();
            ctrl.SwtData.CalEveryPointSpeed();   // 第一点 1 m / 4 ms = 250 m/s
            ctrl.CurPointIndex = 0;
            var chart = new SWTVelocityWave();
            object c = ctrl;
            chart.Reset(ref c);

            chart.VelocityChanged(0);   // 波速加一个像素
            CSWTPointData point = ctrl.SwtData.Points[0];
            Assert.True(point.SwSpeed > 250f);
            Assert.Equal(1000f / point.SwSpeed, point.SwAdjTime, 3);
            Assert.Equal(ctrl.Alogrithm.GetTime(point.SwAdjTime, 1f, ctrl.SwtData.Config), point.SwTime, 3);
        }
        [Fact]
        public void PointView_RepaintKeepsThePickUnrounded()
        {
            CSWTController ctrl = OpenHandMadeFile();
            var view = new SWTPointWave();
            view.WaveClickEvent += (s, e) => { };
            object c = ctrl;
            view.Reset(ref c);   // 选中最后一点并重放一次点击

            Assert.Equal(15f, ctrl.SwtData.Points[2].SwTime);
            Assert.Equal(15 * 3 / (float)Math.Sqrt(10), ctrl.SwtData.Points[2].SwAdjTime, 3);
        }

        [Fact]
        public void PointView_ClearFrontInZUsesTheCompressionPick()
        {
            CSWTController ctrl = OpenHandMadeFile();
            ctrl.CurDirection = 2;
            var view = new SWTPointWave();
            view.WaveClickEvent += (s, e) => { };
            object c = ctrl;
            view.Reset(ref c);
            ctrl.CurPointIndex = 1;

            // P 波走时 4 ms、间隔 0.02 ms：清到第 200 个样点为止（S 波走时 10 ms 会清到 500）。
            view.GetType().GetMethod("tsmiClearFront_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(view, new object[] { null, EventArgs.Empty });
            Assert.Equal(0f, ctrl.SwtData.Points[1].Data[8][199]);
            Assert.Equal(1f, ctrl.SwtData.Points[1].Data[8][200]);
        }
    }
}
