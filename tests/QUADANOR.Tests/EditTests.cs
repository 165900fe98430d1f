/*
 * Tests for the main window's editing and analysis work, driven through CSWTController in the
 * order the menu handlers call it. Each test opens a fresh generated version-103 .SWT through
 * Open, which makes the last point current as the loaded view does. Edits that should be undoable
 * are preceded by SaveOperate, which records the state that UndoOperate returns to. Tests that use
 * the clipboard run inside Sta, on an STA thread. Expected velocities, moduli and site classes are
 * worked out by hand in the comments so that a changed formula shows up as a number mismatch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WelsaRia.Tests
{
    /// <summary>
    /// 主窗口的编辑与分析工作，按菜单处理函数的调用顺序经 CSWTController 执行
    /// </summary>
    public class EditTests
    {
        static CSWTController Open(float start = 1f)
        {
            // With start 1 the points lie at 1 to 5 m; with start 2 they lie at 2 to 6 m.
            var ctl = new CSWTController(TestFiles.WriteBinary(Path.Combine(TestFiles.NewDir(), "hole.SWT"), 103, start));
            ctl.CurPointIndex = ctl.PointsCount - 1;   // 视图载入后当前点为最后一点
            return ctl;
        }

        /// <summary>
        /// Takes a snapshot of a wave, so that later edits to the live list cannot change the
        /// expected values.
        /// </summary>
        static List<float> Copy(List<float> data) { return new List<float>(data); }

        /// <summary>剪贴板和窗体需要 STA 线程</summary>
        internal static void Sta(Action action)
        {
            // An exception is captured inside the thread and rethrown on the test thread with its
            // original stack, so that it fails the test instead of going unhandled on a background
            // thread.
            ExceptionDispatchInfo error = null;
            var t = new Thread(() =>
            {
                try { action(); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            // Join waits for the action to finish, so the error check that follows sees its final
            // outcome.
            t.Join();
            error?.Throw();
        }

        [Fact]
        public void UndoRestoresTheEditAndUndoWorksAgainAfterRedo()
        {
            var ctl = Open();
            var before = Copy(ctl.SwtData.Points[4].Data[0]);
            // SaveOperate must come before the edit; it records the state that Undo restores,
            // which gives one undo step and no redo steps.
            ctl.SaveOperate();
            ctl.MoveUp(false);
            var moved = Copy(ctl.SwtData.Points[4].Data[0]);
            Assert.Equal(new[] { 1, 0 }, new[] { ctl.GetUndoOpCnt(), ctl.GetRedoOpCnt() });

            Assert.True(ctl.UndoOperate());
            Assert.Equal(before, ctl.SwtData.Points[4].Data[0]);
            Assert.Equal(new[] { 0, 1 }, new[] { ctl.GetUndoOpCnt(), ctl.GetRedoOpCnt() });
            // With the single undo step used up, a second undo returns false.
            Assert.False(ctl.UndoOperate());

            Assert.True(ctl.RedoOperate());
            Assert.Equal(moved, ctl.SwtData.Points[4].Data[0]);
            Assert.True(ctl.UndoOperate());
            Assert.Equal(before, ctl.SwtData.Points[4].Data[0]);
            // Undo and redo leave the current point at index 4.
            Assert.Equal(4, ctl.CurPointIndex);
        }

        [Fact]
        public void ANewEditAfterUndoCannotBeOverwrittenByRedo()
        {
            var ctl = Open();
            ctl.SaveOperate();
            ctl.MoveUp(false);
            Assert.True(ctl.UndoOperate());

            // A new SaveOperate after an undo must drop the pending redo step, leaving counts of 1
            // and 0 and making RedoOperate fail without touching the moved-down wave.
            ctl.SaveOperate();
            ctl.MoveDown(false);
            var down = Copy(ctl.SwtData.Points[4].Data[0]);
            Assert.Equal(new[] { 1, 0 }, new[] { ctl.GetUndoOpCnt(), ctl.GetRedoOpCnt() });
            Assert.False(ctl.RedoOperate());
            Assert.Equal(down, ctl.SwtData.Points[4].Data[0]);
        }

        /// <summary>
        /// 复制控制器（共享同一数据）：当前点的延时不写到第一点上
        /// </summary>
        [Fact]
        public void ACopiedControllerLeavesTheDelayOfOtherPoints()
        {
            var ctl = Open();
            ctl.SwtData.Points[4].SwDelayTime = 3f;
            // The copy shares the same data, so the delay of 3 set on point 4 is seen through it
            // as the current point's delay, while point 0 stays at 0.
            var copy = new CSWTController(ctl);
            Assert.Equal(4, copy.CurPointIndex);
            Assert.Equal(3f, copy.CurPointDelay);
            Assert.Equal(0f, ctl.SwtData.Points[0].SwDelayTime);
        }

        [Fact]
        public void PastesACopiedPointWaveIntoAnotherPointAndDirection()
        {
            Sta(() =>
            {
                var ctl = Open();
                ctl.CurPointIndex = 0;
                ctl.CopyPoint();
                // CopyPoint puts the point on the clipboard as text beginning with nested
                // brackets.
                Assert.StartsWith("[[", (string)Clipboard.GetDataObject().GetData(DataFormats.Text));

                // Pasting from direction 0 into direction 1 shifts channels by one: 0 goes to 1, 3
                // to 4 and 6 to 7, and channel 0 of the target keeps its own wave.
                ctl.CurDirection = 1;
                ctl.CurPointIndex = 3;
                ctl.SaveOperate();
                ctl.PastePoint();
                CSWTPointData from = ctl.SwtData.Points[0], to = ctl.SwtData.Points[3];
                Assert.Equal(from.Data[0], to.Data[1]);
                Assert.Equal(from.Data[3], to.Data[4]);
                Assert.Equal(from.Data[6], to.Data[7]);
                Assert.NotEqual(from.Data[0], to.Data[0]);
            });
        }

        [Fact]
        public void PasteWithNothingCopiedLeavesThePoint()
        {
            Sta(() =>
            {
                // Clearing first makes sure that nothing copied by an earlier test is pasted.
                Clipboard.Clear();
                var ctl = Open();
                var before = Copy(ctl.SwtData.Points[4].Data[0]);
                ctl.PastePoint();
                Assert.Equal(before, ctl.SwtData.Points[4].Data[0]);
            });
        }

        [Fact]
        public void MovesTheCurrentRecordOrBothRecordsLeftRightUpAndDown()
        {
            var ctl = Open();
            float step = ctl.SysConfig.WaveMoveLRStep, ud = ctl.SysConfig.WaveMoveUDStep;
            CSWTPointData p = ctl.SwtData.Points[4];
            var a = Copy(p.Data[0]);
            var r = Copy(p.Data[3]);

            // Two right moves of the current record only (false), then one left move of both
            // records (true), leave channel 0 at +step and channel 3 at −step, while point 3 is
            // not moved.
            ctl.MoveRight(false);
            ctl.MoveRight(false);
            ctl.MoveLeft(true);
            Assert.Equal(step, p.MoveLRCounter[0], 5);
            Assert.Equal(-step, p.MoveLRCounter[3], 5);
            Assert.Equal(0f, ctl.SwtData.Points[3].MoveLRCounter[0]);

            // Up on channel 0, then down on both, returns channel 0 to its original value and
            // lowers channel 3 by one vertical step.
            ctl.MoveUp(false);
            ctl.MoveDown(true);
            Assert.Equal(a[100], p.Data[0][100], 5);
            Assert.Equal(r[100] - ud, p.Data[3][100], 5);

            // In direction 2 a move applies to channel 8.
            ctl.CurDirection = 2;
            ctl.MoveLeft(false);
            Assert.Equal(-step, p.MoveLRCounter[8], 5);
        }

        [Fact]
        public void ExpandAndCompressChangeTheTimeAxis()
        {
            var ctl = Open();
            float start = 0;
            float full = ctl.GetXAxisScale(ref start);
            // The full axis is SampleLen samples times the S-wave interval.
            Assert.Equal(TestFiles.SampleLen * TestFiles.SwInterval, full, 3);
            Assert.False(ctl.CanCompress);   // 未拉伸（倍数 0）时整段 256 个采样

            // Two expands shorten the axis to full / 1.6, and two compresses bring it back, after
            // which compressing is disabled again.
            ctl.Expand();
            ctl.Expand();
            Assert.Equal(full / 1.6f, ctl.GetXAxisScale(ref start), 3);
            ctl.Compress();
            ctl.Compress();
            Assert.Equal(full, ctl.GetXAxisScale(ref start), 3);
            Assert.False(ctl.CanCompress);
        }

        [Fact]
        public void SmoothAveragesFiveSamplesOfTheCurrentDirection()
        {
            var ctl = Open();
            CSWTPointData p = ctl.SwtData.Points[4];
            var x = Copy(p.Data[0]);
            var y = Copy(p.Data[1]);
            ctl.Smooth();
            // Seven samples past the arrival, the smoothed value must equal the mean of samples k
            // − 2 to k + 2, while channel 1 stays unchanged.
            int k = TestFiles.Arrival[4] + 7;
            Assert.Equal(x.Skip(k - 2).Take(5).Average(), p.Data[0][k], 5);
            Assert.Equal(y, p.Data[1]);
        }

        [Fact]
        public void LowPassKeepsALowToneAndRemovesAHighOne()
        {
            var alg = new CSWTAlogrithm();
            // 0.2 ms 采样（5 kHz），100 Hz 与 2000 Hz 两个单音
            Func<int, double, float> tone = (k, f) => (float)Math.Sin(2 * Math.PI * f * k * 0.0002);
            var low = Enumerable.Range(0, 1000).Select(k => tone(k, 100)).ToList();
            var mixed = Enumerable.Range(0, 1000).Select(k => tone(k, 100) + tone(k, 2000)).ToList();
            // Only samples 100 to 899 are checked, which leaves out the filter's start and end
            // transients; the low pass must leave the 100 Hz tone within 0.05.
            alg.LHFilter(true, mixed, 200f, 500);
            Assert.True(Enumerable.Range(100, 800).Max(k => Math.Abs(mixed[k] - low[k])) < 0.05);

            var high = Enumerable.Range(0, 1000).Select(k => tone(k, 100) + tone(k, 2000)).ToList();
            // The high pass applied to the same mix must leave the 2000 Hz tone within 0.1.
            alg.LHFilter(false, high, 200f, 500);
            Assert.True(Enumerable.Range(100, 800).Max(k => Math.Abs(high[k] - tone(k, 2000))) < 0.1);
        }

        [Fact]
        public void HighPassFilterOfAllPointsRemovesTheZeroOffsetOfTheCurrentDirection()
        {
            var ctl = Open();
            // After filtering, channels 0 and 3 of every point must average near zero over their
            // first 40 samples, while channel 1 keeps the untouched offset TestFiles.Dc.
            ctl.Filter(50, false, false);
            foreach (var p in ctl.SwtData.Points)
            {
                Assert.True(Math.Abs(p.Data[0].Take(40).Average()) < 0.02);
                Assert.True(Math.Abs(p.Data[3].Take(40).Average()) < 0.02);
                Assert.Equal(TestFiles.Dc, p.Data[1][10]);
            }
        }

        [Fact]
        public void ClearsBeforeAndAfterASampleIndexAllowingForTheShift()
        {
            var ctl = Open();
            CSWTPointData p = ctl.SwtData.Points[4];
            // Channel 0 is zeroed before sample 100 and from sample 200 on, channel 3 is zeroed at
            // the front too, and sample 100 and channel 1 are kept.
            ctl.ClearWaveFront(100);
            ctl.ClearWaveBehind(200);
            Assert.All(p.Data[0].Take(100).Concat(p.Data[0].Skip(200)), v => Assert.Equal(0f, v));
            Assert.All(p.Data[3].Take(100), v => Assert.Equal(0f, v));
            Assert.NotEqual(0f, p.Data[0][100]);
            Assert.NotEqual(0f, p.Data[1][10]);

            // P 波：右移 0.5 ms 即 10 个 0.05 ms 采样，清除第 100 点之前只清到原数据第 90 点
            ctl.CurDirection = 2;
            for (int i = 0; i < 10; i++)
            {
                ctl.MoveRight(false);
            }
            // With the wave shifted 10 samples right, the clearing indices map back by 10: the
            // front clear zeroes 0 to 89 and the back clear zeroes from 190, keeping 189.
            ctl.ClearWaveFront(100);
            Assert.All(p.Data[8].Take(90), v => Assert.Equal(0f, v));
            Assert.NotEqual(0f, p.Data[8][90]);
            ctl.ClearWaveBehind(200);
            Assert.NotEqual(0f, p.Data[8][189]);
            Assert.All(p.Data[8].Skip(190), v => Assert.Equal(0f, v));
        }

        [Fact]
        public void InsertsBelowAndAboveAndDeletesPointsWithTheirDepths()
        {
            var ctl = Open();
            ctl.CurPointIndex = 2;
            // Argument 0 inserts below current index 2: the new zero point sits at index 3, the
            // old point 3 moves to index 4, depths renumber to 1 to 6, and the last layer now ends
            // at 6 m.
            Assert.True(ctl.InsertPoint(0));
            Assert.Equal(new[] { 1f, 2f, 3f, 4f, 5f, 6f }, ctl.SwtData.Points.Select(p => p.Depth));
            Assert.All(ctl.SwtData.Points[3].Data[0], v => Assert.Equal(0f, v));
            Assert.Equal(TestFiles.SwTime(3), ctl.SwtData.Points[4].SwTime);
            Assert.Equal(6f, ctl.SwtData.Soils.Data[1].Param.EndDepth);

            ctl.DeletePoint();
            // Deleting restores depths 1 to 5, and the original fourth point is back at index 3.
            Assert.Equal(new[] { 1f, 2f, 3f, 4f, 5f }, ctl.SwtData.Points.Select(p => p.Depth));
            Assert.Equal(TestFiles.SwTime(3), ctl.SwtData.Points[3].SwTime);

            // 第一点已在一个点距内，不能在其上插入
            Assert.False(ctl.InsertPoint(1));
            Assert.Equal(5, ctl.PointsCount);

            // Points at 2 to 6 m leave room above, so inserting above index 2 puts a zero point
            // there and renumbers the depths to 1 to 6.
            var deeper = Open(2f);
            deeper.CurPointIndex = 2;
            Assert.True(deeper.InsertPoint(1));
            Assert.Equal(new[] { 1f, 2f, 3f, 4f, 5f, 6f }, deeper.SwtData.Points.Select(p => p.Depth));
            Assert.All(deeper.SwtData.Points[2].Data[0], v => Assert.Equal(0f, v));
        }

        [Fact]
        public void RestoresTheCurrentPointOrAllPointsFromTheRawWaves()
        {
            var ctl = Open();
            // Points 3 and 4 are both shifted on both records, so the two forms of Recovery can be
            // told apart.
            foreach (int i in new[] { 3, 4 })
            {
                ctl.CurPointIndex = i;
                ctl.MoveUp(true);
                ctl.MoveRight(true);
            }
            // Recovery(true) restores only the current point 4 to its raw wave and zero shift;
            // point 3 must still differ until Recovery(false) restores every point.
            ctl.Recovery(true);
            Assert.Equal(ctl.SwtData.Points[4].SrcData[0], ctl.SwtData.Points[4].Data[0]);
            Assert.Equal(0f, ctl.SwtData.Points[4].MoveLRCounter[0]);
            Assert.NotEqual(ctl.SwtData.Points[3].SrcData[0], ctl.SwtData.Points[3].Data[0]);

            ctl.Recovery(false);
            Assert.Equal(ctl.SwtData.Points[3].SrcData[3], ctl.SwtData.Points[3].Data[3]);
            Assert.Equal(0f, ctl.SwtData.Points[3].MoveLRCounter[3]);
        }

        /// <summary>
        /// 孔信息编辑后的修正时间与层速度，切换到 Z 方向（压缩波）后的层速度，
        /// 土层编辑后自动重算的层速度（手算值见注释）
        /// </summary>
        [Fact]
        public void LayerVelocitiesFollowTheCorrectedTimesTheDirectionAndTheLayers()
        {
            var ctl = Open();
            ctl.CalPointsAdjTime();
            Assert.Equal(8.061f, ctl.SwtData.Points[0].SwAdjTime, 3);   // 11.4·1/√2
            Assert.Equal(30.006f, ctl.SwtData.Points[4].SwAdjTime, 3);  // 30.6·5/√26
            // 0-2.5 m：2.5 m 处的时间由 3 m 点外推，2.5/18.966 ms；2.5-5 m：2.5/(30.006-18.966) ms
            Assert.Equal(131.8f, ctl.SwtData.Soils.Data[0].Param.SwSpeed, 1);
            Assert.Equal(226.4f, ctl.SwtData.Soils.Data[1].Param.SwSpeed, 1);

            // Direction 2 switches to the compression wave, its sample interval and the current
            // point's P-wave time.
            ctl.CurDirection = 2;   // changeDirection
            Assert.Equal(EWaveType.Compress, ctl.WaveType);
            Assert.Equal(TestFiles.PwInterval, ctl.SampleInteval);
            Assert.Equal(TestFiles.PwTime(4), ctl.CurPointTime, 4);
            ctl.CalSoilsVelocity();
            Assert.Equal(4 * 131.8f, ctl.SwtData.Soils.Data[0].Param.PwSpeed, 0);
            Assert.Equal(4 * 226.4f, ctl.SwtData.Soils.Data[1].Param.PwSpeed, 0);

            ctl.CurDirection = 1;
            // Splitting at 4 m turns on AutoCal and gives three layers, whose speeds are
            // recomputed.
            ctl.InsertSoil(4f, 1);  // 土层编辑：在 4 m 处分出一层
            Assert.True(ctl.AutoCal);
            ctl.CalSoilsVelocity();
            Assert.Equal(new[] { 131.8f, 213.2f, 249.6f }, ctl.SwtData.Soils.Data.Select(s => (float)Math.Round(s.Param.SwSpeed, 1)));
        }

        /// <summary>
        /// 测点 2-6 m（起始深度大于点距）：最后一层底 6 m 的点序号由单位点距的捷径算作 6，须收回到最后一点
        /// </summary>
        [Fact]
        public void LayerVelocitiesOfPointsStartingBelowOneGap()
        {
            var ctl = Open(2f);
            ctl.CalPointsAdjTime();
            // 3.5 m 处的时间由 5 m 点外推：26.280-1.5/265.1 s = 20.621 ms；3.5/20.621，2.5/(30.184-20.621)
            Assert.Equal(new[] { 169.7f, 261.4f }, ctl.SwtData.Soils.Data.Select(s => (float)Math.Round(s.Param.SwSpeed, 1)));
        }

        /// <summary>
        /// 点距 2 m（测点 2-10 m，土层 0-5 m、5-10 m）：层底的点序号从起始深度按点距向上取整
        /// </summary>
        [Fact]
        public void LayerVelocitiesWithAPointGapOfTwoMetres()
        {
            var ctl = Open();
            // The config, point depths and both layers' bounds are set by hand, so that the 2 m
            // gap is consistent throughout.
            ctl.SwtData.Config.StartDepth = 2f;
            ctl.SwtData.Config.PointGap = 2f;
            for (int i = 0; i < 5; i++)
            {
                ctl.SwtData.Points[i].Depth = 2f * (i + 1);
            }
            CSoilLayer top = ctl.SwtData.Soils.Data[0], bottom = ctl.SwtData.Soils.Data[1];
            top.Param.EndDepth = 5f;
            top.Param.Thick = 5f;
            bottom.Param.StartDepth = 5f;
            bottom.Param.EndDepth = 10f;
            bottom.Param.Thick = 5f;
            ctl.CalPointsAdjTime();
            // 5 m 处的时间由 6 m 点按 4-6 m 的速度回推：22.885-1/356.1 s = 20.077 ms；5/20.077，5/(30.448-20.077)
            Assert.Equal(new[] { 249.0f, 482.1f }, ctl.SwtData.Soils.Data.Select(s => (float)Math.Round(s.Param.SwSpeed, 1)));
        }

        [Fact]
        public void DynamicModuliOfEachLayer()
        {
            var ctl = Open();
            CSoilLayer layer = ctl.SwtData.Soils.Data[0];
            layer.Param.SwSpeed = 200;
            layer.Param.PwSpeed = 400;
            layer.Param.Capacity = 2.0f;
            ctl.CalSoilVEG();
            // Vp/Vs = 2 gives μ = (4 − 2) / (2·(4 − 1)) = 1/3; then ρVs² = 2·200² = 80 000,
            // expected as 80, and E = 2·400²·(2/3) = 213 333, expected as 213.33.
            Assert.Equal(1 / 3f, layer.Vcoef, 4);
            Assert.Equal(213.33f, layer.Ecoef, 2);   // ρVp²(1+μ)(1-2μ)/(1-μ)
            Assert.Equal(80f, layer.Gcoef, 2);       // = ρVs²
        }

        [Fact]
        public void SlantPathCorrectionAndItsInverse()
        {
            var alg = new CSWTAlogrithm();
            var cfg = new CSWTSettingParam { TvsDistance = 1, TvsHeight = 0 };
            // The expected values fit t·(d + h)/√((d + h)² + L²): 20·2/√5 = 17.889 with height 0,
            // and 20·3/√10 = 18.974 with height 1.
            Assert.Equal(17.889f, alg.GetAmendTime(20, 2, cfg), 3);
            Assert.Equal(20f, alg.GetTime(alg.GetAmendTime(20, 2, cfg), 2, cfg), 4);
            cfg.TvsHeight = 1;
            Assert.Equal(18.974f, alg.GetAmendTime(20, 2, cfg), 3);
        }

        /// <summary>
        /// 场地类别：覆盖层浅于 3 m、等效波速 150 m/s 内的 15 m 覆盖层、跨 20 m 的土层只计到 20 m、
        /// 基岩出露、5 m 下第一层不够 2.5 倍而更深一层够时覆盖层到那一层为止
        /// </summary>
        [Theory]
        [InlineData(new float[] { 0, 2, 100, 2, 10, 600 }, 100f, 2f, 1)]
        [InlineData(new float[] { 0, 5, 120, 5, 12, 180 }, 149f, 12f, 2)]
        [InlineData(new float[] { 0, 10, 100, 10, 25, 200, 25, 40, 300 }, 133.3f, 20f, 3)]
        [InlineData(new float[] { 0, 10, 900 }, 900f, 0f, 5)]
        [InlineData(new float[] { 0, 5, 80, 5, 14, 100, 14, 40, 450 }, 91.8f, 14f, 2)]
        public void SiteClassFromTheEquivalentShearVelocity(float[] layers, float vse, float depth, int label)
        {
            var ctl = Open();
            ctl.SwtData.Soils.Data.Clear();
            // Each group of three numbers is one layer: start depth, end depth and S-wave speed.
            for (int i = 0; i < layers.Length; i += 3)
            {
                var soil = new CSoilLayer();
                soil.Param.StartDepth = layers[i];
                soil.Param.EndDepth = layers[i + 1];
                soil.Param.Thick = layers[i + 1] - layers[i];
                soil.Param.SwSpeed = layers[i + 2];
                ctl.SwtData.Soils.AppendSoil(soil);
            }
            ctl.SwtData.CalLandType();
            // For example, the second case gives 12 / (5/120 + 7/180) = 149 m/s, the third 20 /
            // (10/100 + 10/200) = 133.3 m/s, and the last 14 / (5/80 + 9/100) = 91.8 m/s.
            Assert.Equal(vse, ctl.SwtData.Soils.SeSpeed, 0);
            Assert.Equal(depth, ctl.SwtData.Soils.SeDepth);
            // The expected class text is read by reflection from the static resource property
            // named "String" plus the label number.
            Assert.Equal(typeof(CSWTData).Assembly.GetType("WelsaRia.Properties.Resources").GetProperty("String" + label, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).GetValue(null),
                ctl.SwtData.Soils.LandType);
        }
    }
}
