/*
 * Drives the main window and its dialogs through their private handlers via reflection, each test
 * on a thread from EditTests.Sta. Click invokes a handler with a null sender and empty EventArgs,
 * and Field reads a private field. WithMainWindow opens a binary .SWT file and passes the form and
 * its _controller to the test body, then disposes the form. Modal dialogs are answered by the
 * WinForms timer from Answer, whose ticks run inside the modal loop that the handler opens.
 * Several tests read and write the shared recentFiles.txt in the base directory.
 */
using System;
using System.ComponentModel;
using System.Drawing;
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
        /// <summary>
        /// Only non-public instance members are found; for any other name GetMethod or GetField
        /// returns null and the call fails with NullReferenceException.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>调用窗体或控件的私有事件处理函数（菜单、按钮）</summary>
        internal static void Click(object form, string handler)
        {
            // The handler must take (object, EventArgs); an exception inside it arrives wrapped in
            // TargetInvocationException.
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
                // The using block disposes the form even when the body throws.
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
                    // Calls loadFile directly, as the open menu does after a file is chosen.
                    typeof(QUADANORMain).GetMethod("loadFile", Any).Invoke(form, new object[] { name });
                }
                Assert.EndsWith("hole6.SWMX", form.Text);
                Assert.Equal(5, Field<CSWTController>(form, "_controller").PointsCount);
                string[] recent = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "recentFiles.txt");
                // The list keeps the newest five, newest first: after six loads it holds hole6
                // down to hole2, while hole1 and the window's first file drop off.
                Assert.Equal(names.Skip(1).Reverse(), recent);
                // The menu mirrors the file, one item per entry.
                Assert.Equal(5, Field<ToolStripMenuItem>(form, "tsmiRecentFiles").DropDownItems.Count);
            });
        }

        [Fact]
        public void StartingWithAFileKeepsTheEarlierRecentFiles()
        {
            string dir = TestFiles.NewDir();
            string recent = AppDomain.CurrentDomain.BaseDirectory + "recentFiles.txt";
            string[] earlier = { TestFiles.WriteXml(Path.Combine(dir, "a.SWMX")), TestFiles.WriteXml(Path.Combine(dir, "b.SWMX")) };
            // The earlier entries are written before the form starts.
            File.WriteAllLines(recent, earlier);
            string file = TestFiles.WriteBinary(Path.Combine(dir, "hole.SWT"));
            // Constructing the form with a path and disposing it at once is enough to update the
            // list.
            EditTests.Sta(() => new QUADANORMain(file).Dispose());
            // The started file goes in front, and the earlier entries follow in their old order.
            Assert.Equal(new[] { file }.Concat(earlier), File.ReadAllLines(recent));
        }

        [Fact]
        public void SplitSaveIsOfferedOnlyForASwtFileWithData()
        {
            EditTests.Sta(() =>
            {
                // An empty path starts the window with no file.
                using (var form = new QUADANORMain(""))
                {
                    var split = Field<ToolStripMenuItem>(form, "tsmiSplitFile");
                    Assert.False(split.Available);
                    string dir = TestFiles.NewDir();
                    MethodInfo load = typeof(QUADANORMain).GetMethod("loadFile", Any);
                    load.Invoke(form, new object[] { TestFiles.WriteBinary(Path.Combine(dir, "hole.SWT")) });
                    Assert.True(split.Available);
                    // Loading a path that does not exist hides the item again.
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
                // Sketch names are set as in ReportTests.openSample so that the report can draw
                // the layer column.
                foreach (CSoilLayer soil in ctl.SwtData.Soils.Data)
                    soil.SketchFilename = soil.Param.Name;
                var radY = Field<RadioButton>(form, "radDirectionY");
                // Checking the radio button sets CurDirection to 1 through its change handler.
                radY.Checked = true;
                Assert.Equal(1, ctl.CurDirection);

                // 波形页逐个方向作画；画完须回到用户所选的 Y
                string dir = TestFiles.NewDir();
                new CSWTFrmPrint(ctl).exportBmp(Path.Combine(dir, "hole"));
                Assert.NotEmpty(Directory.GetFiles(dir, "*.bmp"));
                Assert.Equal(1, ctl.CurDirection);

                // Refreshing the basic info must keep the radio button and the controller on Y.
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
                    // Nine channels per point; the first value of each channel is left out of the
                    // mean.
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

                // The asserted values fit expand lowering the count by one and compress raising
                // it, 5→4→3→4: two undos pass through 3 back to 4, the third reaches 5 and
                // disables undo, and one redo brings back 4.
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

        /// <summary>
        /// 在模态对话框的消息循环里，每 200 ms 把本线程打开的模态对话框交给 answer；answer 返回 true 时停止
        /// （别的测试留下的窗体属于别的线程，不去碰）
        /// </summary>
        static Timer Answer(Func<Form, bool> answer)
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Only modal forms that belong to this thread are taken; forms on other threads
                // report InvokeRequired.
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !f.InvokeRequired);
                if (dlg != null && answer(dlg)) timer.Stop();
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void ClosingAndAnsweringYesStaysOpenWhenSaveAsIsCancelled()
        {
            WithMainWindow((form, ctl) =>
            {
                // 二进制 .SWT 经另存为保存：先答“是”，再取消另存为对话框
                Answer(dlg =>
                {
                    // Any dialog whose type name lacks "MessageBox" is treated as the save dialog.
                    bool isSaveAs = !dlg.GetType().Name.Contains("MessageBox");
                    dlg.DialogResult = isSaveAs ? DialogResult.Cancel : DialogResult.Yes;
                    return isSaveAs;
                });
                // The handler keeps the window open by setting Cancel to true.
                var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                typeof(QUADANORMain).GetMethod("QUADANORMain_FormClosing", Any).Invoke(form, new object[] { null, closing });
                Assert.True(closing.Cancel);
            });
        }

        [Fact]
        public void UndoAfterTheSpeedDialogRestoresTheEarlierSoilValues()
        {
            WithMainWindow((form, ctl) =>
            {
                float seSpeed = ctl.SwtData.Soils.SeSpeed;
                Answer(dlg =>
                {
                    // Fills the dialog's speed box and clicks OK, as a user would.
                    dlg.Controls.Find("txtSeSpeed", true)[0].Text = "300";
                    ((Button)dlg.Controls.Find("btnOK", true)[0]).PerformClick();
                    return true;
                });
                // The handler shows the speed dialog modally, and the timer fills it in while the
                // call is in progress.
                Click(form, "tsmiCalSpeed_Click");
                Assert.Equal(300f, ctl.SwtData.Soils.SeSpeed);
                Assert.True(Field<ToolStripMenuItem>(form, "tsmiUndo").Enabled);

                Click(form, "tsmiUndo_Click");
                // The controller is fetched again after undo, so the checks see whatever object
                // the form now holds.
                ctl = Field<CSWTController>(form, "_controller");
                Assert.Equal(seSpeed, ctl.SwtData.Soils.SeSpeed);
                // Undo also clears the custom flag that the speed dialog set.
                Assert.False(ctl.SwtData.Soils.isCustomed);
            });
        }

        [Fact]
        public void ARecentNameOpensItsOwnFileNotANewerOneEndingTheSame()
        {
            WithMainWindow((form, ctl) =>
            {
                string dir = TestFiles.NewDir();
                string hole = TestFiles.WriteXml(Path.Combine(dir, "hole.SWMX"));
                MethodInfo load = typeof(QUADANORMain).GetMethod("loadFile", Any);
                load.Invoke(form, new object[] { hole });
                load.Invoke(form, new object[] { TestFiles.WriteXml(Path.Combine(dir, "zk1hole.SWMX")) });

                // The item is looked up by the file name alone; zk1hole.SWMX ends with the same
                // text, so the test fails if the handler matches the path by suffix.
                ToolStripItem item = Field<ToolStripMenuItem>(form, "tsmiRecentFiles").DropDownItems["hole.SWMX"];
                typeof(QUADANORMain).GetMethod("openRecentFile", Any).Invoke(form, new object[] { item, EventArgs.Empty });
                Assert.Equal(hole, Field<string>(form, "_curOpenFileName"));
            });
        }

        [Fact]
        public void SoilDialogKeepsTheEndDepthWhenItsBoxHoldsOnlyAPoint()
        {
            WithMainWindow((form, ctl) =>
            {
                // 对话框按程序的拼法（基目录 + "soilgraph"）列出示意图，测试宿主的基目录不带分隔符
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "soilgraph");
                object ctr = ctl;
                using (var dlg = new SWTFrmSoilEdit(ref ctr))
                {
                    // Show rather than ShowDialog, so the test thread keeps running and can drive
                    // the controls.
                    dlg.Show();
                    // Selecting the first layer fills the boxes from that layer.
                    Field<ListView>(dlg, "listView").Items[0].Selected = true;
                    CSWTSoilParam soil = ctl.SwtData.Soils.Data[0].Param;
                    float end = soil.EndDepth;
                    var endBox = Field<TextBox>(dlg, "txtEndDepth");

                    // 按键过滤允许只输入小数点
                    endBox.Text = ".";
                    // Validating is invoked directly with a fresh CancelEventArgs, as focus
                    // leaving the box would do.
                    typeof(SWTFrmSoilEdit).GetMethod("txtEndDepth_Validating", Any).Invoke(dlg, new object[] { null, new CancelEventArgs() });

                    // "." is not a number, so the end depth stays unchanged and the box is
                    // rewritten with the stored value.
                    Assert.Equal(end, soil.EndDepth);
                    Assert.Equal(end.ToString(), endBox.Text);
                }
            });
        }

        [Fact]
        public void ZoomingASketchFarDownKeepsTheLastDrawableSize()
        {
            EditTests.Sta(() =>
            {
                using (var dlg = new CSWTFrmAddSoil())
                {
                    // 150×100 的草图向下滚 99 步：比例约 0.0099，高度截为 0 像素
                    typeof(CSWTFrmAddSoil).GetField("_image", Any).SetValue(dlg, new Bitmap(150, 100));
                    typeof(CSWTFrmAddSoil).GetField("_curImage", Any).SetValue(dlg, new Bitmap(150, 100));
                    MethodInfo wheel = typeof(CSWTFrmAddSoil).GetMethod("picSketch_MouseWheel", Any);
                    for (int i = 0; i < 99; i++)
                    {
                        // A delta of -120 is one notch down.
                        wheel.Invoke(dlg, new object[] { null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120) });
                    }
                    // Once a step would give zero height, the image keeps the last size where both
                    // sides are above zero, here 2 by 1.
                    Assert.Equal(new Size(2, 1), Field<Image>(dlg, "_curImage").Size);
                }
            });
        }
    }
}
