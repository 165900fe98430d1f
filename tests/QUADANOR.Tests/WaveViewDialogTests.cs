/*
 * Drives wave-view dialogs and chart controls without showing them, by setting text boxes and
 * invoking their private handlers through MainWindowTests helpers. Expected values come from
 * TestFiles. Open writes a fresh .SWMX and loads it, so every test starts from unscaled,
 * unmodified data in its own directory. The configuration test saves real settings and restores
 * them in finally from a CSWTSysConfig created before the change, and reads them back through a
 * separate AppDomain.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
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
        private static CSWTController Open()
        {
            // .SWMX is used so that loaded depths and times are unscaled and compare directly with
            // TestFiles values.
            return new CSWTController(TestFiles.WriteXml(Path.Combine(TestFiles.NewDir(), "hole.SWMX")));
        }

        // 像用户那样：填入文本框，再按“确定”（不显示窗口）。
        private static void PressOK(Form form, params string[] boxAndText)
        {
            // Arguments alternate between a field name and its text, so the array must have an
            // even length.
            for (int i = 0; i < boxAndText.Length; i += 2)
            {
                MainWindowTests.Field<TextBox>(form, boxAndText[i]).Text = boxAndText[i + 1];
            }
            MainWindowTests.Click(form, "btnOK_Click");
        }

        [Fact]
        public void CleanWave_TimeBecomesSampleIndexFromTheDelay()
        {
            CSWTController ctrl = Open();
            ctrl.CurPointIndex = 1;
            const float delay = 2f;
            ctrl.CurPointDelay = delay;   // 测点参数对话框写入的延时

            // 延时后第 100 个采样间隔处：(t - 延时) / 间隔 = 100（浮点算得略小于 100），此前的样点清零，100 起保留。
            const int k = 100;
            // The time passed is 2 + 100 × 0.2 = 22 ms. Because the test expects exactly 100, the
            // dialog's conversion must not simply truncate.
            var frm = new CSWTFrmCleanWave("", "", ctrl, delay + k * TestFiles.SwInterval);
            PressOK(frm);
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal(k, frm.m_Index);
            ctrl.ClearWaveFront(frm.m_Index);
            // Sample 99 becomes 0 rather than the 0.2 drift, while sample 100 keeps its generated
            // value.
            Assert.Equal(0f, ctrl.SwtData.Points[1].Data[0][k - 1]);
            Assert.Equal(TestFiles.Sample(1, 0, k), ctrl.SwtData.Points[1].Data[0][k]);

            // 早于延时的时间得负数，什么也不清。
            frm = new CSWTFrmCleanWave("", "", ctrl, delay - 1);
            PressOK(frm);
            Assert.True(frm.m_Index < 0);
            ctrl.ClearWaveBehind(frm.m_Index);
            int last = TestFiles.SampleLen - 1;
            Assert.Equal(TestFiles.Sample(1, 0, last), ctrl.SwtData.Points[1].Data[0][last]);
        }

        [Fact]
        public void PointSpeed_WritesTheTimesItImpliesAndTellsTheViews()
        {
            CSWTController ctrl = Open();
            ctrl.CurPointIndex = 2;
            var list = new SWTListWave();
            int told = 0;
            list.WaveClickEvent += (s, e) => told++;
            // The dialog constructors take ref object, so the controller and list are passed
            // through object locals.
            object c = ctrl, l = list;

            // 上一点的修正走时加一个点距按 200 m/s 的走时；实测走时按孔距反算：T·√(L²+d²)/d。
            PressOK(new CSWTFrmPointSpeedEdit(ref c, ref l), "txtSpeed", "200");
            CSWTPointData point = ctrl.SwtData.Points[2];
            // The expected corrected time is point 1's, about 15.921 ms, plus 1 m at 200 m/s (5
            // ms), giving ≈ 20.921. Depth 3 gives a measured time of ≈ 20.921 × √10/3 ≈ 22.053 ms.
            float d = TestFiles.Depth(2), adj = TestFiles.Adj(TestFiles.SwTime(1), TestFiles.Depth(1)) + TestFiles.Gap * 1000 / 200;
            Assert.Equal(adj, point.SwAdjTime, 3);
            Assert.Equal(adj * Math.Sqrt(TestFiles.TvsDistance * TestFiles.TvsDistance + d * d) / d, point.SwTime, 3);
            Assert.Equal(200f, point.SwSpeed, 2);
            // The list view's click event must fire exactly once.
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
                // With a step of 0.5 ms per pixel, entering 3 pixels must be stored as 1.5 ms.
                frm.setIATime(0.5f);   // 激振延迟步长按像素输入：3 像素 × 0.5 ms
                PressOK(frm, "txtListWavePageCount", "7", "txtWaveMoveLRStep", "0.2", "txtWaveMoveUDStep", "0.3",
                    "txtWaveIATimeStep", "3", "txtWaveMultipleUnit", "4", "txtFreqRefine", "2", "txtHatchPatternScale", "1.5");
                Assert.Equal(DialogResult.OK, frm.DialogResult);

                // 像下次启动那样在新的应用程序域里读（Mono 的 RefreshSection 不清缓存）。
                AppDomain next = AppDomain.CreateDomain("next start", null, AppDomain.CurrentDomain.SetupInformation);
                CSWTSysConfig read;
                try
                {
                    // NextStart derives from MarshalByRefObject, so ReadConfig constructs the
                    // config inside the new domain. Only the returned object comes back.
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
                // The dialog also updates the controller's in-memory config, not only the saved
                // settings.
                Assert.Equal(7, ctrl.SysConfig.ListWavePageCount);
            }
            finally
            {
                // Saving the instance created before the dialog ran puts the earlier settings back
                // even if an assertion failed.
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
            CSWTController ctrl = Open();
            ctrl.SwtData.CalEveryPointSpeed();   // 第一点：深度 / 修正走时
            // The starting speed is 1 × 1000 / 8.061 ≈ 124.1 m/s.
            float speed = TestFiles.Depth(0) * 1000 / TestFiles.Adj(TestFiles.SwTime(0), TestFiles.Depth(0));
            ctrl.CurPointIndex = 0;
            var chart = new SWTVelocityWave();
            object c = ctrl;
            chart.Reset(ref c);

            chart.VelocityChanged(0);   // 波速加一个像素
            CSWTPointData point = ctrl.SwtData.Points[0];
            Assert.True(point.SwSpeed > speed);
            // After the nudge, the corrected time must be recomputed from the new speed and the
            // measured time rebuilt by the controller's own algorithm.
            Assert.Equal(TestFiles.Depth(0) * 1000 / point.SwSpeed, point.SwAdjTime, 3);
            Assert.Equal(ctrl.Alogrithm.GetTime(point.SwAdjTime, TestFiles.Depth(0), ctrl.SwtData.Config), point.SwTime, 3);
        }
        [Fact]
        public void VelocityChart_NudgesPastTheLimitsKeepTheSpeed()
        {
            CSWTController ctrl = Open();
            ctrl.CurPointIndex = 0;
            var chart = new SWTVelocityWave();
            object c = ctrl;
            chart.Reset(ref c);
            CSWTPointData point = ctrl.SwtData.Points[0];
            float adj = point.SwAdjTime;

            // 加一个像素会到 4000 m/s 以上、减一个像素会到 0 以下：波速与走时都不变。
            point.SwSpeed = 3999.99f;
            chart.VelocityChanged(0);
            Assert.Equal(3999.99f, point.SwSpeed);
            point.SwSpeed = 0.001f;
            chart.VelocityChanged(1);
            Assert.Equal(0.001f, point.SwSpeed);
            Assert.Equal(adj, point.SwAdjTime);
        }

        [Fact]
        public void VelocityChart_KeyNudgeOnAPointInNoLayerChangesNoLayer()
        {
            // 文件的第一层从第一个测点的深度起：该点（深度等于层顶）不属于任何土层。
            string path = TestFiles.WriteXml(Path.Combine(TestFiles.NewDir(), "hole.SWMX"));
            XDocument doc = XDocument.Load(path);
            // Moving layer 0's top down to 1 m leaves point 0 exactly at the layer top, which
            // GetSoilIndexOfDepth reports as −1.
            doc.Root.Element("soils").Element("soil").Element("startDepth").Value = TestFiles.Depth(0).ToString(CultureInfo.InvariantCulture);
            doc.Save(path);
            CSWTController ctrl = new CSWTController(path);
            Assert.Equal(-1, ctrl.GetSoilIndexOfDepth(TestFiles.Depth(0)));
            ctrl.CurPointIndex = 0;
            var chart = new SWTVelocityWave();
            object c = ctrl;
            chart.Reset(ref c);

            chart.ChangeSoilSpeed(1);   // Shift+→
            // Both layers must keep the speeds written to the file.
            Assert.Equal(125f, ctrl.SwtData.Soils.Data[0].Param.SwSpeed);
            Assert.Equal(250f, ctrl.SwtData.Soils.Data[1].Param.SwSpeed);
        }

        [Fact]
        public void VelocityChart_LayerMenuBelowTheDeepestPointChangesNoLayer()
        {
            CSWTController ctrl = Open();
            var chart = new SWTVelocityWave();
            chart.WaveClickEvent += (s, e) => { };
            object c = ctrl;
            chart.Reset(ref c);

            // 右击深度轴底边距（最深测点以下，不属于任何土层），再选“插入土层”“删除当前土层”。
            int y = MainWindowTests.Field<PictureBox>(chart, "pictureBoxLeft").Height - 5;
            // The move is sent before the right press so that the handlers have a current cursor
            // depth when the menu items act. The sender is null.
            foreach (var move in new[] { Tuple.Create("pictureBoxGraph_MouseMove", MouseButtons.None), Tuple.Create("pictureBoxGraph_MouseDown", MouseButtons.Right) })
            {
                typeof(SWTVelocityWave).GetMethod(move.Item1, BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(chart, new object[] { null, new MouseEventArgs(move.Item2, 1, 10, y, 0) });
            }
            MainWindowTests.Click(chart, "tsmiInsertSoil_Click");
            MainWindowTests.Click(chart, "tsmiDeleteCurSoil_Click");
            Assert.Equal(2, ctrl.SoilCount);
            // There are still two layers, and the second still ends at 5 m.
            Assert.Equal(TestFiles.Depth(4), ctrl.SwtData.Soils.Data[1].Param.EndDepth);
        }

        [Fact]
        public void PointView_RepaintKeepsThePickUnrounded()
        {
            CSWTController ctrl = Open();
            foreach (CSWTPointData p in ctrl.SwtData.Points)
            {
                p.SwDelayTime = 2f;   // 测点参数对话框逐点写入的延时：时间窗从 2 ms 起，未显示的视图重放的点击才不落在零时之前
            }
            const float tvs = 2f;
            ctrl.SwtData.Config.TvsDistance = tvs;   // 孔信息对话框改了孔距，文件中的修正走时已不对
            var view = new SWTPointWave();
            view.WaveClickEvent += (s, e) => { };
            object c = ctrl;
            view.Reset(ref c);   // 选中最后一点并重放一次点击

            float d = TestFiles.Depth(4);
            // The measured time stays at 153 × 0.2 = 30.6 ms. The corrected time is recomputed
            // with the 2 m offset: 30.6 × 5/√29 ≈ 28.41 ms.
            Assert.Equal(TestFiles.SwTime(4), ctrl.SwtData.Points[4].SwTime);
            Assert.Equal(TestFiles.SwTime(4) * d / Math.Sqrt(tvs * tvs + d * d), ctrl.SwtData.Points[4].SwAdjTime, 3);
        }

        [Fact]
        public void PointView_ClearFrontInZUsesTheCompressionPick()
        {
            CSWTController ctrl = Open();
            // Direction 2 is the Z view, whose channels 6–8 hold the P waves.
            ctrl.CurDirection = 2;
            var view = new SWTPointWave();
            view.WaveClickEvent += (s, e) => { };
            object c = ctrl;
            view.Reset(ref c);
            ctrl.CurPointIndex = 1;

            // P 波走时 / P 波间隔：清到起跳的样点为止（用 S 波走时会清到 4 倍处，超出波形）。
            MainWindowTests.Click(view, "tsmiClearFront_Click");
            // Point 1's P onset is sample 89, so sample 88 is cleared and sample 89 keeps its
            // value.
            int k = TestFiles.Arrival[1];
            Assert.Equal(0f, ctrl.SwtData.Points[1].Data[8][k - 1]);
            Assert.Equal(TestFiles.Sample(1, 8, k), ctrl.SwtData.Points[1].Data[8][k]);
        }
    }
}
