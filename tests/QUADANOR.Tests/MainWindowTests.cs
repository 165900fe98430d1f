using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WelsaRia.Tests
{
    /// <summary>
    /// 只在窗体处理函数里写成的工作：在 Xvfb 下建立主窗口，按菜单处理函数调用
    /// </summary>
    public class MainWindowTests
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>调用窗体或控件的私有事件处理函数（菜单、按钮）</summary>
        internal static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        internal static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Any).GetValue(form);
        }

        static void WithMainWindow(Action<QUADANORMain, CSWTController> body)
        {
            EditTests.Sta(() =>
            {
                using (var form = new QUADANORMain(TestFiles.WriteBinary(Path.Combine(TestFiles.NewDir(), "hole.SWT"))))
                {
                    body(form, Field<CSWTController>(form, "_controller"));
                }
            });
        }

        [Fact]
        public void OpenedFilesAreOfferedAgainNewestFirstUpToFive()
        {
            WithMainWindow((form, ctl) =>
            {
                string dir = TestFiles.NewDir();
                var names = Enumerable.Range(1, 6).Select(i => TestFiles.WriteXml(Path.Combine(dir, "hole" + i + ".SWMX"))).ToList();
                foreach (string name in names)
                {
                    typeof(QUADANORMain).GetMethod("loadFile", Any).Invoke(form, new object[] { name });
                }
                Assert.EndsWith("hole6.SWMX", form.Text);
                Assert.Equal(5, Field<CSWTController>(form, "_controller").PointsCount);
                string[] recent = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "recentFiles.txt");
                Assert.Equal(names.Skip(1).Reverse(), recent);
                Assert.Equal(5, Field<ToolStripMenuItem>(form, "tsmiRecentFiles").DropDownItems.Count);
            });
        }

        [Fact]
        public void StartingWithAFileKeepsTheEarlierRecentFiles()
        {
            string dir = TestFiles.NewDir();
            string recent = AppDomain.CurrentDomain.BaseDirectory + "recentFiles.txt";
            string[] earlier = { TestFiles.WriteXml(Path.Combine(dir, "a.SWMX")), TestFiles.WriteXml(Path.Combine(dir, "b.SWMX")) };
            File.WriteAllLines(recent, earlier);
            string file = TestFiles.WriteBinary(Path.Combine(dir, "hole.SWT"));
            EditTests.Sta(() => new QUADANORMain(file).Dispose());
            Assert.Equal(new[] { file }.Concat(earlier), File.ReadAllLines(recent));
        }

        [Fact]
        public void SplitSaveIsOfferedOnlyForASwtFileWithData()
        {
            EditTests.Sta(() =>
            {
                using (var form = new QUADANORMain(""))
                {
                    var split = Field<ToolStripMenuItem>(form, "tsmiSplitFile");
                    Assert.False(split.Available);
                    string dir = TestFiles.NewDir();
                    MethodInfo load = typeof(QUADANORMain).GetMethod("loadFile", Any);
                    load.Invoke(form, new object[] { TestFiles.WriteBinary(Path.Combine(dir, "hole.SWT")) });
                    Assert.True(split.Available);
                    load.Invoke(form, new object[] { Path.Combine(dir, "missing.SWT") });
                    Assert.False(split.Available);
                }
            });
        }

        [Fact]
        public void ReportDrawingGivesBackTheChosenDirection()
        {
            WithMainWindow((form, ctl) =>
            {
                foreach (CSoilLayer soil in ctl.SwtData.Soils.Data)
                    soil.SketchFilename = soil.Param.Name;
                var radY = Field<RadioButton>(form, "radDirectionY");
                radY.Checked = true;
                Assert.Equal(1, ctl.CurDirection);

                // 波形页逐个方向作画；画完须回到用户所选的 Y
                string dir = TestFiles.NewDir();
                new CSWTFrmPrint(ctl).exportBmp(Path.Combine(dir, "hole"));
                Assert.NotEmpty(Directory.GetFiles(dir, "*.bmp"));
                Assert.Equal(1, ctl.CurDirection);

                typeof(QUADANORMain).GetMethod("refreshBasicInfo", Any).Invoke(form, null);
                Assert.True(radY.Checked);
                Assert.Equal(1, ctl.CurDirection);
            });
        }

        [Fact]
        public void ZeroOffsetCorrectionCentresEveryChannel()
        {
            WithMainWindow((form, ctl) =>
            {
                Click(form, "tsmiShowZeroflowoff_Click");
                foreach (var p in ctl.SwtData.Points)
                {
                    for (int ch = 0; ch < 9; ch++)
                    {
                        Assert.Equal(0.0, p.Data[ch].Skip(1).Average(), 4);
                    }
                }
            });
        }

        [Fact]
        public void UndoAndRedoMenusFollowTheHistoryOfListPageChanges()
        {
            WithMainWindow((form, ctl) =>
            {
                var undo = Field<ToolStripMenuItem>(form, "tsmiUndo");
                var redo = Field<ToolStripMenuItem>(form, "tsmiRedo");
                Assert.Equal(new[] { false, false }, new[] { undo.Enabled, redo.Enabled });
                Assert.Equal(5, ctl.SysConfig.ListWavePageCount);

                Click(form, "tsmiListExpand_Click");
                Click(form, "tsmiListExpand_Click");
                Click(form, "tsmiListCompress_Click");
                Assert.Equal(4, ctl.SysConfig.ListWavePageCount);
                Assert.Equal(new[] { true, false }, new[] { undo.Enabled, redo.Enabled });

                Click(form, "tsmiUndo_Click");
                Click(form, "tsmiUndo_Click");
                Assert.Equal(4, ctl.SysConfig.ListWavePageCount);
                Assert.Equal(new[] { true, true }, new[] { undo.Enabled, redo.Enabled });
                Click(form, "tsmiUndo_Click");
                Assert.Equal(5, ctl.SysConfig.ListWavePageCount);
                Assert.Equal(new[] { false, true }, new[] { undo.Enabled, redo.Enabled });

                Click(form, "tsmiRedo_Click");
                Assert.Equal(4, ctl.SysConfig.ListWavePageCount);
            });
        }
    }
}
