/*
 * Tests for opening, reading, saving and splitting survey files through CSWTController and
 * CSWTDataReaderWrite, as the main window does. Each test first writes its own input file with
 * TestFiles into a fresh directory from TestFiles.NewDir. It then opens that file with a
 * controller and compares the parsed fields with the values that TestFiles generates. The save
 * tests write the file back out and open the result with a new controller. Any field that did not
 * survive the round trip shows up as a difference from the first controller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace WelsaRia.Tests
{
    /// <summary>
    /// 打开、保存、另存与分段存储：与主窗口一样通过 CSWTController 调用
    /// </summary>
    public class DataFileTests
    {
        /// <summary>
        /// README 启动示例所用的 data/sample.SWT 由 TestFiles 写出，这里打开它
        /// </summary>
        [Fact]
        public void OpensHandMadeSwtAsTheMainWindowDoes()
        {
            // Three ".." steps climb from the test output folder to the project's data folder.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "data", "sample.SWT");
            // The checked-in sample must match, byte for byte, what WriteBinary writes now, so a
            // change to the generator that is not copied into data/sample.SWT fails here.
            Assert.Equal(File.ReadAllBytes(TestFiles.WriteBinary(Path.Combine(TestFiles.NewDir(), "hole.SWT"))), File.ReadAllBytes(path));
            var ctl = new CSWTController(path);

            Assert.NotNull(ctl.SwtData);
            Assert.Equal(EFileType.SWT, ctl.SwtData.FileType);
            Assert.Equal(5, ctl.PointsCount);
            for (int i = 0; i < 5; i++)
            {
                CSWTPointData p = ctl.SwtData.Points[i];
                // Point i lies at depth i + 1, so the five points span 1 to 5 m.
                Assert.Equal(i + 1f, p.Depth);
                Assert.Equal(TestFiles.SwTime(i), p.SwTime, 4);
                Assert.Equal(TestFiles.PwTime(i), p.PwTime, 4);
                // Only one sample per point is compared, five samples after that point's arrival
                // index on channel 0, and it must match exactly.
                Assert.Equal(TestFiles.Sample(i, 0, TestFiles.Arrival[i] + 5), p.Data[0][TestFiles.Arrival[i] + 5]);
            }
            Assert.Equal(2, ctl.SoilCount);
            // The first soil layer ends at 2.5 m, between the second and third points.
            Assert.Equal(2.5f, ctl.SwtData.Soils.Data[0].Param.EndDepth);
            Assert.Equal("粉质黏土", ctl.SwtData.Soils.Data[0].Param.Name);
            Assert.Equal(TestFiles.PrjName, ctl.SwtData.Config.JobInfo.PrjName);
        }

        /// <summary>
        /// 每种格式的读取：SWT 旧版（48 字节设置块）、SWM（UTF-8 文字、土层尾部、新版 64 字节设置块）、
        /// SWTX（千分之一单位）、SWMX（原值）
        /// </summary>
        [Theory]
        [InlineData("a.SWT", EFileType.SWT)]
        [InlineData("a.SWM", EFileType.SWM)]
        [InlineData("a.SWTX", EFileType.SWTX)]
        [InlineData("a.SWMX", EFileType.SWMX)]
        public void ReadsEachFormat(string name, EFileType type)
        {
            string path = Path.Combine(TestFiles.NewDir(), name);
            // Binary formats are written directly, 100 giving the older SWT and 103 the SWM
            // layout; the XML formats come from WriteXml.
            if (type == EFileType.SWT || type == EFileType.SWM)
            {
                TestFiles.WriteBinary(path, type == EFileType.SWT ? 100 : 103);
            }
            else
            {
                TestFiles.WriteXml(path);
            }
            var ctl = new CSWTController(path);

            Assert.Equal(type, ctl.SwtData.FileType);
            Assert.Equal(TestFiles.PrjName, ctl.SwtData.Config.JobInfo.PrjName);
            // Float settings are compared to 4 or 5 decimals, because the XML variants store
            // scaled or decimal values.
            Assert.Equal(6f, ctl.SwtData.Config.HoleInfo.Depth, 4);
            Assert.Equal(1f, ctl.SwtData.Config.StartDepth, 4);
            Assert.Equal(1f, ctl.SwtData.Config.TvsDistance, 4);
            Assert.Equal(TestFiles.SwInterval, ctl.SwtData.Config.SwSampleInterval, 5);
            Assert.Equal(TestFiles.PwInterval, ctl.SwtData.Config.PwSampleInterval, 5);
            // Checks both speeds of the second layer together in one array, 250 for S and 1000 for
            // P.
            Assert.Equal(new[] { 250f, 1000f }, new[] { ctl.SwtData.Soils.Data[1].Param.SwSpeed, ctl.SwtData.Soils.Data[1].Param.PwSpeed });
            Assert.Equal(5, ctl.PointsCount);
            // MaxDepth is expected to equal the deepest point's depth, 5 m.
            Assert.Equal(5f, ctl.MaxDepth, 4);
            Assert.Equal(TestFiles.SwTime(4), ctl.SwtData.Points[4].SwTime, 3);
            Assert.Equal(TestFiles.PwTime(4), ctl.SwtData.Points[4].PwTime, 3);
            // Data is checked at channel 8, sample 160 of the last point, and SrcData must keep
            // the full SampleLen samples for that channel.
            Assert.Equal(TestFiles.Sample(4, 8, 160), ctl.SwtData.Points[4].Data[8][160]);
            Assert.Equal(TestFiles.SampleLen, ctl.SwtData.Points[4].SrcData[8].Count);
            // Only SWM is checked for a layer description.
            if (type == EFileType.SWM)
            {
                Assert.Equal("中砂层", ctl.SwtData.Soils.Data[1].Desc);
            }
        }

        /// <summary>
        /// 读取函数本身：读完的二进制文件报告成功，XML 文件的测点保留存储的序号
        /// </summary>
        [Theory]
        [InlineData("a.SWT", EFileType.SWT)]
        [InlineData("a.SWTX", EFileType.SWTX)]
        [InlineData("a.SWMX", EFileType.SWMX)]
        public void ReadFileReportsSuccessAndKeepsTheStoredPointIndex(string name, EFileType type)
        {
            string path = Path.Combine(TestFiles.NewDir(), name);
            if (type == EFileType.SWT)
            {
                TestFiles.WriteBinary(path);
            }
            else
            {
                TestFiles.WriteXml(path);
            }
            // ReadFile fills these empty objects through its ref parameters instead of returning
            // them.
            var info = new CSWTFileInfo();
            var config = new CSWTSettingParam();
            var soils = new CSWTSoilData();
            var points = new List<CSWTPointData>();

            Assert.True(CSWTDataReaderWrite.ReadFile(ref info, ref config, ref soils, ref points, path, type));
            // Points must come back numbered 0 to PointCount − 1 in file order.
            Assert.Equal(Enumerable.Range(0, TestFiles.PointCount), points.Select(p => p.Index));
        }

        /// <summary>
        /// 二进制保存 .SWM（103 版）：64 字节设置块含土类，土层带尾部，土名为 GBK，重新打开数据不变
        /// </summary>
        [Fact]
        public void BinarySaveOfAVersion103SwmReopensTheSameData()
        {
            string dir = TestFiles.NewDir();
            // The file is parsed by a controller only to get its config, soils and points, which
            // are then handed straight to saveSWMFile.
            CSWTData data = new CSWTController(TestFiles.WriteBinary(Path.Combine(dir, "hole.SWM"))).SwtData;
            CSWTSettingParam config = data.Config;
            CSWTSoilData soils = data.Soils;
            List<CSWTPointData> points = data.Points;
            string saved = Path.Combine(dir, "saved.SWM");
            Assert.True(CSWTDataReaderWrite.saveSWMFile(data.FileInf, ref config, ref soils, ref points, saved));

            CSWTData again = new CSWTController(saved).SwtData;
            Assert.NotNull(again);
            // SoilType 1 must survive the round trip, which exercises the 64-byte settings block.
            Assert.Equal(1, again.Config.SoilType);
            Assert.Equal(TestFiles.PrjName, again.Config.JobInfo.PrjName);
            Assert.Equal(new[] { "粉质黏土", "中砂" }, again.Soils.Data.Select(s => s.Param.Name));
            Assert.Equal("中砂层", again.Soils.Data[1].Desc);
            Assert.Equal(250f, again.Soils.Data[1].Param.SwSpeed);
            // Depth, S-wave time and the whole channel-8 wave must be equal exactly, with no
            // tolerance.
            for (int i = 0; i < TestFiles.PointCount; i++)
            {
                Assert.Equal(data.Points[i].Depth, again.Points[i].Depth);
                Assert.Equal(data.Points[i].SwTime, again.Points[i].SwTime);
                Assert.Equal(data.Points[i].Data[8], again.Points[i].Data[8]);
            }
        }

        /// <summary>
        /// 不存在的文件和其他类型的文件都没有数据，主窗口据此禁用编辑
        /// </summary>
        [Fact]
        public void MissingOrForeignFileGivesNoData()
        {
            string dir = TestFiles.NewDir();
            string foreign = Path.Combine(dir, "notes.txt");
            File.WriteAllText(foreign, "not a test file");

            // A missing path and a non-survey file must both leave SwtData null without throwing,
            // since an exception would fail the test.
            Assert.Null(new CSWTController(Path.Combine(dir, "missing.SWT")).SwtData);
            Assert.Null(new CSWTController(foreign).SwtData);
        }

        /// <summary>
        /// 另存为 .SWMX，再在原处保存一次，两次都能原样打开，含小数起始深度
        /// </summary>
        [Fact]
        public void SaveAsThenSaveInPlaceReopensTheSameData()
        {
            string dir = TestFiles.NewDir();
            var ctl = new CSWTController(TestFiles.WriteBinary(Path.Combine(dir, "hole.SWT")));
            // Corrected times are computed before saving, so that SwAdjTime has values to compare
            // after reopening.
            ctl.CalPointsAdjTime();
            // A fractional start depth checks that the saved value is not rounded to a whole
            // metre.
            ctl.SwtData.Config.StartDepth = 2.5f;
            string saved = Path.Combine(dir, "saved.SWMX");
            Assert.True(ctl.SaveFile(saved));

            var reopened = new CSWTController(saved);
            Assert.Equal(EFileType.SWMX, reopened.SwtData.FileType);
            Assert.Equal(2.5f, reopened.SwtData.Config.StartDepth);
            Assert.Equal(TestFiles.PrjName, reopened.SwtData.Config.JobInfo.PrjName);
            Assert.Equal(ctl.SwtData.Config.SwSampleInterval, reopened.SwtData.Config.SwSampleInterval);
            Assert.Equal(ctl.SwtData.Soils.Data[1].Param.SwSpeed, reopened.SwtData.Soils.Data[1].Param.SwSpeed, 3);
            for (int i = 0; i < 5; i++)
            {
                Assert.Equal(ctl.SwtData.Points[i].Depth, reopened.SwtData.Points[i].Depth);
                Assert.Equal(ctl.SwtData.Points[i].SwTime, reopened.SwtData.Points[i].SwTime, 4);
                Assert.Equal(ctl.SwtData.Points[i].SwAdjTime, reopened.SwtData.Points[i].SwAdjTime, 4);
                Assert.Equal(ctl.SwtData.Points[i].Data[3], reopened.SwtData.Points[i].Data[3]);
            }

            // Changing one point and the start depth, then saving to the same path, checks that
            // the second save overwrites rather than keeping the first.
            reopened.SwtData.Points[2].SwTime = 30f;
            reopened.SwtData.Config.StartDepth = 3.5f;
            Assert.True(reopened.SaveFile(saved));
            var again = new CSWTController(saved);
            Assert.Equal(30f, again.SwtData.Points[2].SwTime);
            Assert.Equal(3.5f, again.SwtData.Config.StartDepth);
            // Saving in place must leave exactly one .SWMX in the folder, with no extra copy
            // beside it.
            Assert.Single(Directory.GetFiles(dir, "*.SWMX"));
        }

        /// <summary>
        /// 分段存储：每个测点写 A（通道 0）与 B（通道 3）两个 .SF 文件，各自作为 .SWT 打开，
        /// 只有一个测点，波形在原通道位置
        /// </summary>
        [Fact]
        public void SplitFilesOpenWithTheirOwnPointAndWave()
        {
            string dir = TestFiles.NewDir();
            string path = TestFiles.WriteBinary(Path.Combine(dir, "hole.SWT"));
            var ctl = new CSWTController(path);
            // Splitting writes its files next to the source, named from its base name.
            Assert.True(ctl.SplitSaveFile(path));

            for (int i = 0; i < 5; i++)
            {
                foreach (var part in new[] { "A", "B" })
                {
                    // Part A holds channel 0 and part B holds channel 3.
                    int ch = part == "A" ? 0 : 3;
                    // File names join base name, "&", the 1-based point number and the part, so
                    // point index 0 gives hole&1A.SF and hole&1B.SF.
                    var sf = new CSWTController(Path.Combine(dir, "hole&" + (i + 1) + part + ".SF"));
                    Assert.NotNull(sf.SwtData);
                    // Each split file holds one point but still carries both soil layers and the
                    // job information.
                    Assert.Equal(1, sf.PointsCount);
                    Assert.Equal(2, sf.SoilCount);
                    Assert.Equal(TestFiles.PrjName, sf.SwtData.Config.JobInfo.PrjName);
                    Assert.Equal("中砂", sf.SwtData.Soils.Data[1].Param.Name);
                    CSWTPointData p = sf.SwtData.Points[0];
                    Assert.Equal(i + 1f, p.Depth);
                    Assert.Equal(TestFiles.SwTime(i), p.SwTime, 4);
                    Assert.Equal(ctl.SwtData.Points[i].Data[ch], p.Data[ch]);
                    // The channel belonging to the other part must be all zeros.
                    Assert.All(p.Data[ch == 0 ? 3 : 0], v => Assert.Equal(0f, v));
                }
            }
        }
    }
}
