/*
 * Runs the main analysis window for one wave test file. It builds a CSWTController from a file
 * path and hands that controller to four display controls (list wave, point wave, velocity wave
 * and data table), which all read and change the same data. Menu, toolbar, keyboard and control
 * events edit the data through the controller; most edits first call SaveOperate to push an undo
 * snapshot and then enabledCancel to refresh the undo and redo switches. After each change the
 * handler redraws the views that depend on it and calls refreshBasicInfo to rewrite the side
 * panel. Saving runs synchronously, then a BackgroundWorker animates the status progress bar and a
 * timer hides it again; a text file beside the executable keeps up to five recent paths.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using WelsaRia.Properties;
using WelsaRia.swtWave;

namespace WelsaRia
{
    public partial class QUADANORMain : Form
    {
        /// <summary>
        /// Paths of recently opened files, newest first; loadRecentFileList refills it from the
        /// recent-files text file and loadFile puts each newly opened path at the front.
        /// </summary>
        List<string> _openFileList = new List<string>();
        /// <summary>
        /// Bare file name; both the reader and the writer prefix it with
        /// AppDomain.CurrentDomain.BaseDirectory, so the list lives next to the executable.
        /// </summary>
        string _recentFilesFile = "recentFiles.txt";
        /// <summary>
        /// Full path of the file in the window; Save writes back to it and every export dialog
        /// proposes its name without folder or extension.
        /// </summary>
        private String _curOpenFileName = null;
        /// <summary>
        /// Replaced by a new instance on every loadFile call, after which all four display controls
        /// are Reset to it; the rest of the form reaches the data through this field.
        /// </summary>
        private CSWTController _controller = null;
        /// <summary>
        /// Title prefix; loadFile appends " - " and the file name.
        /// </summary>
        private const String _mainWndText = "QUADANOR 剪切波分析软件";
        /// <summary>
        /// Only animates the status progress bar. The file is already written on the UI thread
        /// before RunWorkerAsync is called, and the step count passed in tells the worker whether
        /// that write succeeded.
        /// </summary>
        BackgroundWorker bgwSaveStatus = new BackgroundWorker();
        /// <summary>
        /// Lets ChangePB re-invoke itself on the thread that owns the progress bar.
        /// </summary>
        private delegate void ChangePBDg(int per);
        /// <summary>
        /// Holds the cloud device number set in tsmiOpenCloud_Click, which also writes it to the
        /// config file.
        /// </summary>
        CSwtArgs _swtArgs = new CSwtArgs();

        /// <summary>
        /// Becomes true after the correction in tsmiShowZeroflowoff_Click and is not set back, so
        /// every later loadFile passes true to the wave controls.
        /// </summary>
        private bool _isCorrectZeroFlow = false;
        private bool _isSplitFile = false;// 判断是否是分段操作，还是正常的保存功能
        /// <summary>
        /// Set by tsmiSave_Click and tsmiSaveAs_Click only when SaveFile returns true; FormClosing
        /// clears it just before calling the save and reads it right after.
        /// </summary>
        private bool _isSaved = false;// 保存或另存为是否已写出文件
        public QUADANORMain(String filename)
        {
            // The culture must be set before InitializeComponent, because
            // ComponentResourceManager.ApplyResources picks localized texts by the current UI
            // culture; the language menu items change this setting and restart the program.
            string strlanguage = Properties.Settings.Default.DefaultLanguage;
            if (string.IsNullOrEmpty(strlanguage))
            {
                // An empty setting falls back to zh-CN, and the fallback is saved so later starts
                // read it directly.
                strlanguage = "zh-CN";
                Properties.Settings.Default.DefaultLanguage = "zh-CN";
                Properties.Settings.Default.Save();
            }
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(strlanguage);
            InitializeComponent();

            // Status text is the resource prefix followed by the full path; statusBarInfo_Click
            // later cuts the folder back out of it.
            statusBarInfo.Text = Resources.String172 + filename;

            _curOpenFileName = filename;
            // The file is loaded before the Load event, so loadFile runs while the radio buttons
            // still carry their designer tags. The recent-file list is read first, so recording
            // this file keeps the earlier ones.
            loadRecentFileList();
            loadFile(filename);

            // The worker handlers are attached after the first loadFile; loading never starts the
            // worker, so this order does not matter there.
            bgwSaveStatus.WorkerSupportsCancellation = true;
            bgwSaveStatus.WorkerReportsProgress = true;
            bgwSaveStatus.DoWork += bgwSaveStatus_DoWork;
            bgwSaveStatus.ProgressChanged += bgwSaveStatus_ProgressChanged;
            bgwSaveStatus.RunWorkerCompleted += bgwSaveStatus_RunWorkerCompleted;
        }

        /// <summary>
        /// Switches the current axis (0, 1 or 2, as in the radio button tags), recomputes soil
        /// layer velocities for that axis, updates the land type label and redraws the three wave
        /// views. radXYZ_CheckedChanged calls it only when the tag differs from CurDirection.
        /// </summary>
        public void changeDirection(int dir)
        {
            _controller.CurDirection = dir;
            _controller.CalSoilsVelocity();
            lblLandType.Text = _controller.SwtData.Soils.LandType;
            swtPointWave.RePaint();
            swtListWave.RePaint();
            swtVelocityWave.RePaint(0);
            // Focus returns to the list view after the radio button click.
            swtListWave.Focus();
        }

        private void QUADANORMain_Load(object sender, EventArgs e)
        {
            // Int tags replace the designer's string tags; Convert.ToInt32 in
            // radXYZ_CheckedChanged yields the same 0, 1, 2 either way, and the X button, which
            // has no designer tag, already converts to 0 because Convert.ToInt32(null) returns 0.
            radDirectionX.Tag = 0;
            radDirectionY.Tag = 1;
            radDirectionZ.Tag = 2;
            KeyPreview = true;
            // The constructor already read the list (and, after a successful load, rewrote it);
            // reading again rebuilds the menu from the file as it is on disk now.
            loadRecentFileList();
        }

        private void QUADANORMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With no data loaded the window closes without any prompt.
            if (_controller != null && _controller.SwtData != null)
            {
                // The recent list is written before the question, so it is stored even when the
                // user then cancels.
                updateRecentFileList();
                // Yes saves, No closes without saving, Cancel keeps the window open.
                DialogResult result = MessageBox.Show(Resources.String173, Resources.String10, MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Yes)
                {
                    // For a non-SWMX file this opens the Save As dialog. When that dialog is
                    // cancelled or nothing is written, the window stays open.
                    _isSaved = false;
                    tsmiSave_Click(null, null);
                    if (!_isSaved)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Application.ExitThread ends this thread's message loop after a successful
                    // save.
                    Application.ExitThread();
                }
                else if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        private void tsmiOpen_Click(object sender, EventArgs e)
        {
            // Clearing FileName keeps the previous selection from being proposed.
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = Resources.String174;

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            { return; }
            // _curOpenFileName changes before loadFile runs, even if the new file yields no data,
            // so the status bar and later dialogs refer to the new path.
            _curOpenFileName = openFileDialog1.FileName;

            loadFile(openFileDialog1.FileName);
            statusBarInfo.Text = Resources.String172 + openFileDialog1.FileName;
        }

        /// <summary>
        /// Writes in place only for SWMX files; a file of any other type goes through Save As and
        /// is never written over here.
        /// </summary>
        private void tsmiSave_Click(object sender, EventArgs e)
        {
            if (_controller == null || _controller.SwtData == null)
            {
                return;
            }

            if (_controller.SwtData.FileType != EFileType.SWMX)
            {
                tsmiSaveAs_Click(null, null);
                return;
            }

            if (!Verification())
            {
                return;
            }

            // Progress bar and status label are shown before the write starts.
            statusProgressBar.Visible = true;
            toolStripSpace.Visible = true;
            int iprocess;
            // 20 steps mark success and 3 mark failure; bgwSaveStatus_DoWork turns exactly 20 into
            // a true result. Success reports 0 through 20, 21 reports 50 ms apart, about a second;
            // failure reports 0 through 3.
            if (_controller.SaveFile(_curOpenFileName))
            {
                iprocess = 20;
                _isSaved = true;
            }
            else
            {
                iprocess = 3;
            }

            // If an earlier animation is still running, this save is already written but no new
            // progress or result text is shown for it.
            if (!bgwSaveStatus.IsBusy)
            {
                bgwSaveStatus.RunWorkerAsync(iprocess);
            }
        }

        /// <summary>
        /// Also reached from tsmiSave_Click for non-SWMX files, and so from FormClosing.
        /// </summary>
        private void tsmiSaveAs_Click(object sender, EventArgs e)
        {
            if (!Verification())
            { return; }

            // Proposes the current file name without folder or extension; the dialog filter
            // supplies the type.
            string fileName = Path.GetFileNameWithoutExtension(_curOpenFileName);

            saveFileDialog1.FileName = fileName;
            saveFileDialog1.Filter = Resources.String175;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            { return; }

            statusProgressBar.Visible = true;
            toolStripSpace.Visible = true;
            int iprocess;
            // SaveFile gets the chosen path, but _curOpenFileName is not changed, so a later plain
            // Save still targets the file that was opened.
            if (_controller.SaveFile(saveFileDialog1.FileName))
            {
                iprocess = 20;
                _isSaved = true;
            }
            else
            {
                iprocess = 3;
            }

            if (!bgwSaveStatus.IsBusy)
            {
                bgwSaveStatus.RunWorkerAsync(iprocess);
            }
        }

        /// <summary>
        /// Sets the bar value directly on the owning thread, or marshals the same call there with
        /// Invoke when called from another thread; Invoke waits until the UI thread has run it.
        /// </summary>
        private void ChangePB(int per)
        {
            if (statusProgressBar.ProgressBar.InvokeRequired)
            {
                ChangePBDg d = new ChangePBDg(ChangePB);
                statusProgressBar.ProgressBar.Invoke(d, new object[] { per });
            }
            else
            {
                statusProgressBar.Value = per;
            }
        }

        /// <summary>
        /// Started by bgwSaveStatus_RunWorkerCompleted after the result text is set. The one-second
        /// sleep blocks the UI thread, then bar and label are hidden; Stop at the end makes each
        /// start a single tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Thread.Sleep(1000);
            statusProgressBar.Visible = false;
            toolStripSpace.Visible = false;
            // RunWorkerCompleted clears _isSplitFile before the timer first ticks, so after a
            // split this test sees false; the text set here is what shows the next time the label
            // is made visible.
            if (_isSplitFile)
            {
                toolStripSpace.Text = Resources.String200;
            }
            else
            {
                toolStripSpace.Text = Resources.String201;
            }
            // Resetting Value lets the next save animate from an empty bar.
            statusProgressBar.Value = 0;
            timer1.Stop();
        }

        /// <summary>
        /// Runs on a pool thread and only paces progress reports; it does no file work. The
        /// argument is the step count chosen by the caller.
        /// </summary>
        private void bgwSaveStatus_DoWork(object sender, DoWorkEventArgs e)
        {
            int count = (int)e.Argument;
            for (int i = 0; i <= count; i++)
            {
                // ReportProgress raises ProgressChanged on the UI thread, where the worker was
                // created.
                bgwSaveStatus.ReportProgress(i);
                Thread.Sleep(50);
            }

            // Only 20 counts as success; any other count, including the 3 used after a failed
            // write, gives false.
            if (count == 20)
            {
                e.Result = true;
            }
            else
            {
                e.Result = false;
            }
        }

        private void bgwSaveStatus_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The reported number is not used; PerformStep advances by the bar's Step, the
            // designer sets Maximum to 10, and the value stops at Maximum.
            statusProgressBar.PerformStep();
        }

        private void bgwSaveStatus_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread. Split results use String196 or String197 and clear the split
            // flag; ordinary saves use String198 or String199. Blue marks success and red failure
            // in both branches.
            if (_isSplitFile)
            {
                if ((bool)e.Result)
                {
                    toolStripSpace.Text = Resources.String196;
                    toolStripSpace.ForeColor = Color.Blue;
                }
                else
                {
                    toolStripSpace.Text =  Resources.String197;
                    toolStripSpace.ForeColor = Color.Red;
                }
                
                timer1.Start();
                _isSplitFile = false;
                return;
            }
            if ((bool)e.Result)
            {
                toolStripSpace.Text = Resources.String198;
                toolStripSpace.ForeColor = Color.Blue;
            }
            else
            {
                toolStripSpace.Text = Resources.String199;
                toolStripSpace.ForeColor = Color.Red;
            }
            
            timer1.Start();



        }
        /// <summary>
        /// The setup dialog receives the controller itself and can change its data and settings, so
        /// after it closes every view is redrawn and the info panel rebuilt.
        /// </summary>
        private void tsmiPrintSetup_Click(object sender, EventArgs e)
        {
            if (!Verification())
            { return; }

            CSWTFrmPrint frm = new CSWTFrmPrint(_controller);
            frm.ShowDialog();

            swtPointWave.RePaint();
            swtListWave.RePaint();
            swtDataTable.RePaint();
            swtVelocityWave.RePaint(0);

            refreshBasicInfo();
        }

        /// <summary>
        /// Builds a print form without showing it and calls PrintFunc(false); tsmiPrint_Click
        /// passes true. The form is disposed right after.
        /// </summary>
        private void tsmiPrintView_Click(object sender, EventArgs e)
        {
            if (!Verification())
            { return; }
            CSWTFrmPrint frm = new CSWTFrmPrint(_controller);
            frm.PrintFunc(false);
            frm.Dispose();
        }

        /// <summary>
        /// Same as tsmiPrintView_Click but with PrintFunc(true); the toolbar print button is wired
        /// here as well.
        /// </summary>
        private void tsmiPrint_Click(object sender, EventArgs e)
        {
            if (!Verification())
            { return; }
            CSWTFrmPrint frm = new CSWTFrmPrint(_controller);
            frm.PrintFunc(true);
            frm.Dispose();
        }

        /// <summary>
        /// The chosen name is used as a base name; exportBmp receives it with a trailing ".bmp"
        /// removed.
        /// </summary>
        private void tsmiExportBmp_Click(object sender, EventArgs e)
        {
            if (!Verification())
            {
                MessageBox.Show(Resources.String176, Resources.String10, MessageBoxButtons.OK);
                return;
            }
            CSWTFrmPrint frm = new CSWTFrmPrint(_controller);

            String fileName = Path.GetFileNameWithoutExtension(_curOpenFileName);
            saveFileDialog1.FileName = fileName;
            saveFileDialog1.Filter = Resources.String177;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            { return; }

            string strfile = saveFileDialog1.FileName;
            // The comparison is ordinal, so only the exact lowercase extension ".bmp" is cut:
            // "hole1.bmp" becomes "hole1".
            if (Path.GetExtension(strfile) == ".bmp")
            {
                strfile = strfile.Substring(0, strfile.Length - 4);
            }

            //判断是否覆盖已存在的bmp文件
            string[] files = Directory.GetFiles(Path.GetDirectoryName(strfile), "*.bmp");
            // Collects every .bmp in the target folder whose full path contains the base path
            // anywhere. With base D:\out\hole1, the files hole1.bmp, hole1_2.bmp and hole10.bmp
            // all match and are named in the overwrite question.
            List<string> names = new List<string>();
            foreach (string file in files)
            {
                if (file.IndexOf(strfile) > -1)
                {
                    names.Add(Path.GetFileName(file));
                }
            }
            if (names.Count > 0)
            {
                // Joins the names with "、" and none after the last: a, b, c gives "a、b、c".
                string filenames = "";
                for (int i = 0; i < names.Count; i++)
                {
                    filenames += names[i];
                    if (i == names.Count-1)
                    {
                        break;
                    }
                    else
                    {
                        filenames += "、";
                    }
                }
                DialogResult result = MessageBox.Show(Resources.String180 + "\r\n" + filenames + "\r\n" + Resources.String178, Resources.String10, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // No stops here; Yes goes on to exportBmp.
                if (result == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }

            frm.exportBmp(strfile);
        }

        /// <summary>
        /// Same flow as tsmiExportBmp_Click for .emf files, ending in exportEmf.
        /// </summary>
        private void tsmiExportEmf_Click(object sender, EventArgs e)
        {
            if (!Verification())
            {
                MessageBox.Show(Resources.String176, Resources.String10, MessageBoxButtons.OK);
                return;
            }
            CSWTFrmPrint frm = new CSWTFrmPrint(_controller);

            String fileName = Path.GetFileNameWithoutExtension(_curOpenFileName);
            saveFileDialog1.FileName = fileName;
            saveFileDialog1.Filter = Resources.String179;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            { return; }

            string strfile = saveFileDialog1.FileName;
            // Only the exact lowercase ".emf" is removed, four characters, as in the bitmap
            // export.
            if (Path.GetExtension(strfile) == ".emf")
            {
                strfile = strfile.Substring(0, strfile.Length - 4);
            }

            //判断是否覆盖已存在的emf文件
            string[] files = Directory.GetFiles(Path.GetDirectoryName(strfile), "*.emf");
            List<string> names = new List<string>();
            foreach (string file in files)
            {
                if (file.IndexOf(strfile) > -1)
                {
                    names.Add(Path.GetFileName(file));
                }
            }
            if (names.Count > 0)
            {
                string filenames = "";
                for (int i = 0; i < names.Count; i++)
                {
                    filenames += names[i];
                    if (i == names.Count - 1)
                    {
                        break;
                    }
                    else
                    {
                        filenames += "、";
                    }
                }
                DialogResult result = MessageBox.Show(Resources.String180 + "\r\n" + filenames + "\r\n" + Resources.String178,"提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }

            frm.exportEmf(strfile);
        }

        /// <summary>
        /// The CAD, Excel and Word exports skip the folder scan; the save dialog's own overwrite
        /// prompt is the only check, and the full chosen path goes to the export method unchanged.
        /// </summary>
        private void menuIExportCAD_Click(object sender, EventArgs e)
        {
            if (!Verification())
            {
                MessageBox.Show(Resources.String176, Resources.String10, MessageBoxButtons.OK);
                return;
            }
            CSWTFrmPrint frm = new CSWTFrmPrint(_controller);

            String fileName = Path.GetFileNameWithoutExtension(_curOpenFileName);
            saveFileDialog1.FileName = fileName;
            saveFileDialog1.Filter = Resources.String181;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            { return; }

            string strfile = saveFileDialog1.FileName;
            frm.exportCAD(strfile);
        }

        /// <summary>
        /// Excel export: the dialog path goes straight to exportExcel.
        /// </summary>
        private void tsmiExportExcel_Click(object sender, EventArgs e)
        {
            if (!Verification())
            {
                MessageBox.Show(Resources.String176, Resources.String10, MessageBoxButtons.OK);
                return;
            }
            CSWTFrmPrint frm = new CSWTFrmPrint(_controller);

            String fileName = Path.GetFileNameWithoutExtension(_curOpenFileName);
            saveFileDialog1.FileName = fileName;
            saveFileDialog1.Filter = Resources.String182;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            { return; }

            string strfile = saveFileDialog1.FileName;
            frm.exportExcel(strfile);
        }

        /// <summary>
        /// Bound to menuIExportWord; calls exportWord with the chosen path.
        /// </summary>
        private void tsmiExportWord_Click(object sender, EventArgs e)
        {
            if (!Verification())
            {
                MessageBox.Show(Resources.String176, Resources.String10, MessageBoxButtons.OK);
                return;
            }
            CSWTFrmPrint frm = new CSWTFrmPrint(_controller);

            String fileName = Path.GetFileNameWithoutExtension(_curOpenFileName);
            saveFileDialog1.FileName = fileName;
            saveFileDialog1.Filter = Resources.String183;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            { return; }

            string strfile = saveFileDialog1.FileName;
            frm.exportWord(strfile);
        }      

        /// <summary>
        /// Bound to menuIExportWord1 and calls the same exportWord as tsmiExportWord_Click.
        /// </summary>
        private void tsmiExportWord1_Click(object sender, EventArgs e)
        {
            if (!Verification())
            {
                MessageBox.Show(Resources.String176, Resources.String10, MessageBoxButtons.OK);
                return;
            }
            CSWTFrmPrint frm = new CSWTFrmPrint(_controller);

            String fileName = Path.GetFileNameWithoutExtension(_curOpenFileName);
            saveFileDialog1.FileName = fileName;
            saveFileDialog1.Filter = Resources.String183;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            { return; }

            string strfile = saveFileDialog1.FileName;
            frm.exportWord(strfile);
        }      

        /// <summary>
        /// Bound to menuIExportWord2 and calls exportWord1, a different method from the two
        /// handlers above.
        /// </summary>
        private void tsmiExportWord2_Click(object sender, EventArgs e)
        {
            if (!Verification())
            {
                MessageBox.Show(Resources.String176, Resources.String10, MessageBoxButtons.OK);
                return;
            }
            CSWTFrmPrint frm = new CSWTFrmPrint(_controller);

            String fileName = Path.GetFileNameWithoutExtension(_curOpenFileName);
            saveFileDialog1.FileName = fileName;
            saveFileDialog1.Filter = Resources.String183;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            { return; }

            string strfile = saveFileDialog1.FileName;
            frm.exportWord1(strfile);
        }      

        /// <summary>
        /// Application.Exit raises FormClosing, so the save prompt in QUADANORMain_FormClosing
        /// still runs.
        /// </summary>
        private void tsmiExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// The edit handlers below share one order: check that data is loaded, SaveOperate to
        /// record an undo snapshot, enabledCancel so the undo switch turns on, then the edit, then
        /// a redraw. This handler passes false to MoveLeft; tsmiAllMoveLeft_Click passes true.
        /// </summary>
        private void tsmiCurMoveLeft_Click(object sender, EventArgs e)
        {
            // The constructor's loadFile always assigns _controller, so only the data needs
            // checking.
            if (_controller.SwtData == null)
            { return; }

            // The snapshot must come before the change, or undo would restore the already moved
            // state.
            _controller.SaveOperate();
            enabledCancel();
            _controller.MoveLeft(false);

            // The point view is refreshed whole; the list view only partly, through
            // RefreshPartWave(false).
            swtPointWave.Refresh();
            swtListWave.RefreshPartWave(false);
        }

        /// <summary>
        /// Same as tsmiCurMoveLeft_Click with MoveLeft(true).
        /// </summary>
        private void tsmiAllMoveLeft_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            _controller.SaveOperate();
            enabledCancel();
            _controller.MoveLeft(true);

            swtPointWave.Refresh();
            swtListWave.RefreshPartWave(false);
        }

        /// <summary>
        /// Right-hand counterpart of tsmiCurMoveLeft_Click, passing false; the toolbar button is
        /// wired here too.
        /// </summary>
        private void tsmiCurMoveRight_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            _controller.SaveOperate();
            enabledCancel();
            _controller.MoveRight(false);

            swtPointWave.Refresh();
            swtListWave.RefreshPartWave(false);
        }

        /// <summary>
        /// Same as tsmiCurMoveRight_Click with MoveRight(true).
        /// </summary>
        private void tsmiAllMoveRight_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            _controller.SaveOperate();
            enabledCancel();
            _controller.MoveRight(true);

            swtPointWave.Refresh();
            swtListWave.RefreshPartWave(false);
        }

        /// <summary>
        /// Upward shift, passing false; tsmiAllMoveUp_Click passes true.
        /// </summary>
        private void tsmiCurMoveUp_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            _controller.SaveOperate();
            enabledCancel();
            _controller.MoveUp(false);

            swtPointWave.Refresh();
            swtListWave.RefreshPartWave(false);
        }

        private void tsmiAllMoveUp_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            _controller.SaveOperate();
            enabledCancel();
            _controller.MoveUp(true);

            swtPointWave.Refresh();
            swtListWave.RefreshPartWave(false);
        }

        /// <summary>
        /// Downward shift, passing false; tsmiAllMoveDown_Click passes true.
        /// </summary>
        private void tsmiCurMoveDown_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            _controller.SaveOperate();
            enabledCancel();
            _controller.MoveDown(false);

            swtPointWave.Refresh();
            swtListWave.RefreshPartWave(false);
        }

        private void tsmiAllMoveDown_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            _controller.SaveOperate();
            enabledCancel();
            _controller.MoveDown(true);

            swtPointWave.Refresh();
            swtListWave.RefreshPartWave(false);
        }

        /// <summary>
        /// The dialog opens at the current point time, and a snapshot is taken only after it is
        /// confirmed, so cancelling leaves the undo history unchanged. The m_Index it returns is
        /// what ClearWaveFront receives.
        /// </summary>
        private void tsmiClearFront_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            // The same resource text fills both of the first two arguments.
            CSWTFrmCleanWave frmClear = new CSWTFrmCleanWave(Resources.String160, Resources.String160, _controller, _controller.CurPointTime);
            if (frmClear.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            { return; }

            _controller.SaveOperate();
            _controller.ClearWaveFront(frmClear.m_Index);
            enabledCancel();

            swtPointWave.Refresh();
            swtListWave.RefreshPartWave(false);
        }

        /// <summary>
        /// Mirror of tsmiClearFront_Click using String161 and ClearWaveBehind.
        /// </summary>
        private void tsmiClearBehind_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            CSWTFrmCleanWave frmClear = new CSWTFrmCleanWave(Resources.String161, Resources.String161, _controller, _controller.CurPointTime);
            if (frmClear.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            { return; }

            _controller.SaveOperate();
            _controller.ClearWaveBehind(frmClear.m_Index);
            enabledCancel();

            swtPointWave.Refresh();
            swtListWave.RefreshPartWave(false);
        }

        /// <summary>
        /// Expand and Compress call RePaint on both wave views rather than Refresh.
        /// </summary>
        private void tsmiExpand_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            _controller.SaveOperate();
            enabledCancel();
            _controller.Expand();

            swtPointWave.RePaint();
            swtListWave.RePaint();
        }

        private void tsmiCompress_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            _controller.SaveOperate();
            enabledCancel();
            _controller.Compress();

            swtPointWave.RePaint();
            swtListWave.RePaint();
        }

        private void tsmiUndo_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }
            // The axis is read before undo because a restored snapshot may hold another one; the
            // three views are redrawn here only when it is unchanged, and refreshBasicInfo then
            // checks the radio button for whatever axis is current.
            int curdir = _controller.CurDirection;
            _controller.UndoOperate();
            enabledCancel();
            // A snapshot can restore PointWaveType, so the spectrum check mark is recomputed; 1
            // means checked.
            tsmiSpectrum.Checked = _controller.PointWaveType == 1;
            if (curdir == _controller.CurDirection)
            {
                swtListWave.Refresh();
                swtPointWave.RePaint();
                swtVelocityWave.RePaint(0);
            }

            refreshBasicInfo();
        }

        /// <summary>
        /// Mirror of tsmiUndo_Click using RedoOperate.
        /// </summary>
        private void tsmiRedo_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            int curdir = _controller.CurDirection;

            _controller.RedoOperate();
            enabledCancel();
            tsmiSpectrum.Checked = _controller.PointWaveType == 1;
            if (_controller.CurDirection == curdir)
            {
                swtListWave.Refresh();
                swtPointWave.RePaint();
                swtVelocityWave.RePaint(0);
            }

            refreshBasicInfo();
        }

        /// <summary>
        /// Copying changes no wave data, so no snapshot or undo update is made.
        /// </summary>
        private void tsmiCopy_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            _controller.CopyPoint();
        }

        /// <summary>
        /// Paste changes data, so it is snapshotted first; the velocity view is refreshed along
        /// with the two wave views.
        /// </summary>
        private void tsmiPaste_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            _controller.SaveOperate();
            _controller.PastePoint();
            enabledCancel();

            swtListWave.RefreshPartWave(false);
            swtPointWave.Refresh();
            swtVelocityWave.Refresh();
        }

        private void tsmiSmooth_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            _controller.SaveOperate();
            _controller.Smooth();
            enabledCancel();

            swtPointWave.Refresh();
            swtListWave.RefreshPartWave(false);
        }

        private void tsmiInsertPointUp_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            // The snapshot and enabledCancel come before InsertPoint(1), so when the insert
            // returns false and String143 is shown, the undo entry is already recorded.
            _controller.SaveOperate();
            enabledCancel();

            if (!_controller.InsertPoint(1))
            {
                MessageBox.Show(Resources.String143, Resources.String10, MessageBoxButtons.OK);
                return;
            }

            // Inserting changes the point count, so the velocity view and data table are redrawn
            // and _lastPointSeSpeed is recomputed for the last index, PointsCount - 1.
            swtVelocityWave.RePaint(0);
            swtDataTable.RePaint();

            swtPointWave.Refresh();
            swtListWave.Refresh();

            _lastPointSeSpeed = swtPointWave.calPointSeSpeed(_controller.PointsCount - 1);
            refreshBasicInfo();
        }

        /// <summary>
        /// Bound to the menu item and the toolbar insert button; passes 0 where
        /// tsmiInsertPointUp_Click passes 1.
        /// </summary>
        private void tsmiInsertPointDown_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            _controller.SaveOperate();
            _controller.InsertPoint(0);
            enabledCancel();
            swtVelocityWave.RePaint(0);
            swtDataTable.RePaint();

            swtPointWave.Refresh();
            swtListWave.Refresh();

            _lastPointSeSpeed = swtPointWave.calPointSeSpeed(_controller.PointsCount - 1);
            refreshBasicInfo();
        }

        /// <summary>
        /// After DeletePoint, PointsCount - 1 names the new last point for the speed label;
        /// refreshBasicInfo also reads the last point, so at least one point must remain.
        /// </summary>
        private void tsmiDeletePoint_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            _controller.SaveOperate();
            _controller.DeletePoint();
            enabledCancel();
            swtVelocityWave.RePaint(0);
            swtDataTable.RePaint();

            swtPointWave.Refresh();
            swtListWave.RePaint();

            _lastPointSeSpeed = swtPointWave.calPointSeSpeed(_controller.PointsCount - 1);
            refreshBasicInfo();
        }

        /// <summary>
        /// Recovery(true) here; tsmiRecoveryAllPoint_Click uses Recovery(false) and refreshes the
        /// whole list view instead of part of it.
        /// </summary>
        private void tsmiRecoveryCurPoint_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            _controller.SaveOperate();
            _controller.Recovery(true);
            enabledCancel();
            swtPointWave.Refresh();
            swtListWave.RefreshPartWave(false);
        }

        private void tsmiRecoveryAllPoint_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            _controller.SaveOperate();
            _controller.Recovery(false);
            enabledCancel();
            swtPointWave.Refresh();
            swtListWave.Refresh();
            
        }

        /// <summary>
        /// Pushes an undo snapshot before the dialog, whether or not it is confirmed. The
        /// controller goes in as an object by ref, and setIATime hands the dialog the list view's
        /// per-pixel value; on OK both wave views are refreshed.
        /// </summary>
        private void tsmiViewCfg_Click(object sender, EventArgs e)
        {
            Object ctrl = _controller;
            _controller.SaveOperate();
            enabledCancel();
            SWTFrmSysConfig frmCfg = new SWTFrmSysConfig(ref ctrl);
            frmCfg.setIATime(swtListWave.getPerPixel);
            if (frmCfg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                swtListWave.Refresh();
                swtPointWave.Refresh();
            }
        }

        /// <summary>
        /// Lowers ListWavePageCount by one but not below 1: 3 becomes 2, while 1 stays 1 and no
        /// refresh happens.
        /// </summary>
        private void tsmiListExpand_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            _controller.SaveOperate();
            enabledCancel();

            if (_controller.SysConfig.ListWavePageCount > 1)
            {
                --_controller.SysConfig.ListWavePageCount;
                swtListWave.Refresh();
            }
        }

        /// <summary>
        /// Raises ListWavePageCount by one up to PointsCount: with 12 points, 11 becomes 12 and 12
        /// stays 12. The list view is refreshed in either case.
        /// </summary>
        private void tsmiListCompress_Click(object sender, EventArgs e)
        {
            if (_controller.SwtData == null)
            { return; }

            _controller.SaveOperate();
            enabledCancel();

            if (_controller.SysConfig.ListWavePageCount < _controller.PointsCount)
            {
                ++_controller.SysConfig.ListWavePageCount;
            }
            swtListWave.Refresh();
        }

        /// <summary>
        /// The check mark is the state: checked hides the velocity panel, unchecked shows it.
        /// histogramPanel_CloseClick clears the mark when the panel's own close icon is used.
        /// </summary>
        private void tsmiShowVelocity_Click(object sender, EventArgs e)
        {
            if (tsmiShowVelocity.Checked)
            {
                histogramPanel.Hide();
                tsmiShowVelocity.Checked = false;
            }
            else
            {
                histogramPanel.Show();
                tsmiShowVelocity.Checked = true;
            }
        }

        /// <summary>
        /// The menu text holds the state: while it equals String184 the list view is showing, and a
        /// click swaps in the data table, changes the menu and toolbar texts and checks the toolbar
        /// button. Any other text switches back.
        /// </summary>
        private void tsmiShowDataTable_Click(object sender, EventArgs e)
        {
            if (tsmiShowDataTable.Text.Trim() == Resources.String184)
            {
                tsmiShowDataTable.Text = Resources.String185;
                swtDataTable.Show();
                swtListWave.Hide();
                tsbVelocity2Data.Text = Resources.String186;
                tsbVelocity2Data.CheckState = CheckState.Checked;
            }
            else
            {
                tsmiShowDataTable.Text = Resources.String184;
                swtDataTable.Hide();
                swtListWave.Show();
                tsbVelocity2Data.Text = Resources.String187;
                tsbVelocity2Data.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Flag and check mark are flipped separately; they stay equal because both start true in
        /// the designer and checkedShowTsmi copies the flags back after velocity view clicks.
        /// RePaint(1) is then called on the velocity view.
        /// </summary>
        private void tsmiShowSoil_Click(object sender, EventArgs e)
        {
            swtVelocityWave.ShowSoil = !swtVelocityWave.ShowSoil;
            tsmiShowSoil.Checked = !tsmiShowSoil.Checked;
            swtVelocityWave.RePaint(1);
        }

        /// <summary>
        /// Same pattern as tsmiShowSoil_Click for the depth-speed flag.
        /// </summary>
        private void tsmiShowDepthSpeed_Click(object sender, EventArgs e)
        {
            swtVelocityWave.ShowDepthSpeed = !swtVelocityWave.ShowDepthSpeed;
            tsmiShowDepthSpeed.Checked = !tsmiShowDepthSpeed.Checked;
            swtVelocityWave.RePaint(1);
        }

        /// <summary>
        /// Same pattern as tsmiShowSoil_Click for the depth-time flag.
        /// </summary>
        private void tsmiShowDepthTime_Click(object sender, EventArgs e)
        {
            swtVelocityWave.ShowDepthTime = !swtVelocityWave.ShowDepthTime;
            tsmiShowDepthTime.Checked = !tsmiShowDepthTime.Checked;
            swtVelocityWave.RePaint(1);
        }

        /// <summary>
        /// The check mark drives the toolbar's visibility.
        /// </summary>
        private void tsmiShowTool_Click(object sender, EventArgs e)
        {
            tsmiShowTool.Checked = !tsmiShowTool.Checked;
            toolBar.Visible = tsmiShowTool.Checked;
        }

        /// <summary>
        /// Panel visibility and the check mark are flipped independently.
        /// </summary>
        private void tsmiShowInfo_Click(object sender, EventArgs e)
        {
            ExplorePanel.Visible = !ExplorePanel.Visible;
            tsmiShowInfo.Checked = !tsmiShowInfo.Checked;
        }

        private void tsmiFilter_Click(object sender, EventArgs e)
        {
            // The snapshot follows the dialog, so a cancelled dialog leaves no undo entry. Filter
            // type 1 runs a low-pass at m_lowPassFreq, 2 a high-pass at m_highPassFreq, any other
            // value both, low-pass first.
            SWTFrmFilter frmFilter = new SWTFrmFilter();
            if (frmFilter.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            { return; }

            _controller.SaveOperate();

            if (frmFilter.m_filterType == 1)
            {
                // The second argument is true for the low-pass call and false for the high-pass
                // call; the third is true here and false in tsmiAllFilter_Click.
                _controller.Filter(frmFilter.m_lowPassFreq, true, true);
            }
            else if (frmFilter.m_filterType == 2)
            {
                _controller.Filter(frmFilter.m_highPassFreq, false, true);
            }
            else
            {
                _controller.Filter(frmFilter.m_lowPassFreq, true, true);
                _controller.Filter(frmFilter.m_highPassFreq, false, true);
            }
            enabledCancel();
            swtListWave.RefreshPartWave(false);
            swtPointWave.Refresh();
        }

        /// <summary>
        /// Same as tsmiFilter_Click with false as the last Filter argument, followed by a full
        /// refresh of the list view.
        /// </summary>
        private void tsmiAllFilter_Click(object sender, EventArgs e)
        {
            SWTFrmFilter frmFilter = new SWTFrmFilter();
            if (frmFilter.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            { return; }

            _controller.SaveOperate();

            if (frmFilter.m_filterType == 1)
            {
                _controller.Filter(frmFilter.m_lowPassFreq, true, false);
            }
            else if (frmFilter.m_filterType == 2)
            {
                _controller.Filter(frmFilter.m_highPassFreq, false, false);
            }
            else
            {
                _controller.Filter(frmFilter.m_lowPassFreq, true, false);
                _controller.Filter(frmFilter.m_highPassFreq, false, false);
            }
            enabledCancel();
            swtListWave.Refresh();
            swtPointWave.Refresh();
        }

        /// <summary>
        /// Toggles PointWaveType: 1 becomes 0 and any other value becomes 1. The toolbar button and
        /// the menu item are both set from the new value; the F key also lands here.
        /// </summary>
        private void tsmiSpectrum_Click(object sender, EventArgs e)
        {
            _controller.SaveOperate();
            enabledCancel();
            _controller.PointWaveType = _controller.PointWaveType == 1 ? 0 : 1;
            tsbSpectrum.CheckState = _controller.PointWaveType == 1 ? CheckState.Checked : CheckState.Unchecked;
            tsmiSpectrum.Checked = _controller.PointWaveType == 1 ? true : false;
            swtPointWave.Refresh();
        }

        /// <summary>
        /// The snapshot is taken before the dialog, so a cancelled edit still leaves an undo entry.
        /// </summary>
        private void tsmiEditHoleArg_Click(object sender, EventArgs e)
        {
            CSWTFrmEditHoleInfo frmEdit = new CSWTFrmEditHoleInfo(_controller);
            _controller.SaveOperate();
            enabledCancel();
            if (frmEdit.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            { return; }

            //更新桩的深度
            _controller.CalPointsAdjTime();

            swtDataTable.RePaint();
            swtVelocityWave.Refresh();
            refreshBasicInfo();
        }

        /// <summary>
        /// The dialog is seeded with the current point's depth, the sample interval and the point's
        /// delay; on OK only interval and delay are written back. The snapshot follows the dialog,
        /// so cancel records nothing.
        /// </summary>
        private void tsmiEditPointArg_Click(object sender, EventArgs e)
        {
            SWTFrmPointEdit frmEdit = new SWTFrmPointEdit(_controller.CurPointDepth, _controller.SampleInteval, _controller.CurPointDelay);
            if (frmEdit.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            { return; }
            _controller.SaveOperate();
            enabledCancel();
            _controller.SampleInteval = frmEdit.m_sampleInterval;
            _controller.CurPointDelay = frmEdit.m_sampleDelay;

            swtPointWave.RePaint();
            swtListWave.RePaint();
            swtDataTable.RePaint();
            swtVelocityWave.Refresh();
        }

        /// <summary>
        /// The dialog result is not read; the snapshot comes before it opens, and the views and
        /// labels are refreshed after it closes in every case.
        /// </summary>
        private void tsmiEditSoilArg_Click(object sender, EventArgs e)
        {
            Object ctr = _controller;
            SWTFrmSoilEdit frmEdit = new SWTFrmSoilEdit(ref ctr);
            _controller.SaveOperate();
            frmEdit.ShowDialog();
            enabledCancel();
            swtVelocityWave.Refresh();

            swtDataTable.RePaint();
            refreshBasicInfo();
        }

        /// <summary>
        /// Flips the check mark and copies it into _controller.AutoCal, so the menu mark and the
        /// controller flag match after each click.
        /// </summary>
        private void tsmiAutoCalSoilVelocity_Click(object sender, EventArgs e)
        {
            if (tsmiAutoCalSoilVelocity.Checked)
            {
                tsmiAutoCalSoilVelocity.Checked = false;
            }
            else
            {
                tsmiAutoCalSoilVelocity.Checked = true;
            }

            _controller.AutoCal = tsmiAutoCalSoilVelocity.Checked;
        }

        /// <summary>
        /// The point wave control is passed by ref along with the controller. On OK the dialog's
        /// depth, speed and land type go into the soil data and isCustomed is set to true.
        /// </summary>
        private void tsmiCalSpeed_Click(object sender, EventArgs e)
        {
            Object ctr = _controller;
            SWTFrmSeSpeed frmSpeed = new SWTFrmSeSpeed(ref ctr, ref swtPointWave);
            if (frmSpeed.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            // The snapshot is taken before the new soil values are written, so undo restores
            // the earlier ones.
            _controller.SaveOperate();
            enabledCancel();
            _controller.SwtData.Soils.SeDepth = frmSpeed.m_SeDepth;
            _controller.SwtData.Soils.SeSpeed = frmSpeed.m_SeSpeed;
            _controller.SwtData.Soils.LandType = frmSpeed.m_LandType;
            _controller.SwtData.Soils.isCustomed = true;
            refreshBasicInfo();
        }

        /// <summary>
        /// Shows the about dialog modally.
        /// </summary>
        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            CSWTFrmHelp help = new CSWTFrmHelp();
            help.ShowDialog();
        }
        private void tsmiHelpContent_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Hands a fixed web address to Process.Start, which opens it with the shell's default
        /// handler.
        /// </summary>
        private void tsmiVisitWebsite_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.swt-vendor.example");
        }

        /// <summary>
        /// Hides the info panel when its own close icon is clicked.
        /// </summary>
        private void ExplorePanel_CloseClick(object sender, EventArgs e)
        {
            ExplorePanel.Hide();
        }

        /// <summary>
        /// Keeps the menu check mark in step with the panel when it is closed from its caption.
        /// </summary>
        private void histogramPanel_CloseClick(object sender, EventArgs e)
        {
            histogramPanel.Hide();
            tsmiShowVelocity.Checked = false;
        }

        private void swtVelocityWave_WaveClickEvent(object sender, SWTVelocityWave.WaveClickEventArgs e)
        {
            // When the velocity view reports a layering change (mayCancel 1), the land type is
            // recomputed and the undo switches refreshed.
            if (e.mayCancel == 1) //分层有变化
            {
                _controller.SwtData.CalLandType();
            }

            if (e.mayCancel == 1)
            {
                enabledCancel();
            }

            // Every click then refreshes the other views and the info panel, and checkedShowTsmi
            // copies the view's display flags back into the menu.
            swtPointWave.Refresh();
            swtListWave.RefreshPartWave(true);
            swtDataTable.RePaint();
            refreshBasicInfo();

            checkedShowTsmi();
        }

        /// <summary>
        /// mayCancel codes from the point view: 1 only refreshes the undo and redo switches, 2 runs
        /// the form's undo and 3 its redo, so the control's own buttons and the menus share one
        /// history.
        /// </summary>
        private void swtPointWave_WaveClickEvent(object sender, SWTPointWave.WaveClickEventArgs e)
        {
            if (e.mayCancel == 1)
            {
                enabledCancel();
            }
            else if (e.mayCancel == 2)
            {
                tsmiUndo_Click(null, null);
            }
            else if (e.mayCancel == 3)
            {
                tsmiRedo_Click(null, null);
            }

            swtListWave.RefreshPartWave(false);
            swtVelocityWave.RePaint(0);
            swtDataTable.RePaint();

            // Here the speed label takes LowestPointSeSpeed from the controller instead of
            // recomputing it from the last point.
            _lastPointSeSpeed = _controller.LowestPointSeSpeed;
            refreshBasicInfo();
        }

        /// <summary>
        /// Passes the point view's mouse x position to the list view's partial refresh; leaving the
        /// point view sends the fixed value -2f instead.
        /// </summary>
        private void swtPointWave_WaveMouseMoveEvent(object sender, SWTPointWave.WaveMouseMoveEventArgs e)
        {
            swtListWave.RefreshPartWave(swtPointWave.MouseCurXPos);
        }

        private void swtPointWave_WaveMouseleaveEvent(object sender, SWTPointWave.WaveMouseLeaveEventArgs e)
        {
            swtListWave.RefreshPartWave(-2f);
        }

        /// <summary>
        /// The reverse link: the list view's mouse x goes to the point view's RefreshGraphPartEx,
        /// followed by a full Refresh.
        /// </summary>
        private void swtListWave_WaveMouseMoveEvent(object sender, SWTListWave.WaveMouseMoveEventArgs e)
        {
            swtPointWave.RefreshGraphPartEx(swtListWave.MouseCurXPos);
            swtPointWave.Refresh();
        }

        private void swtListWave_WaveClickEvent(object sender, SWTListWave.WaveClickEventArgs e)
        {
            // enable 1 switches the point view's right picture box on and 2 switches it off; any
            // other value leaves it as it is.
            if (e.enable == 1)
            {
                swtPointWave.EnablePictureBoxRight(); //时程波和速度波联动
            }
            else if (e.enable == 2)
            {
                swtPointWave.DisablePictureBoxRight();
            }

            // mayCancel uses the same codes as in swtPointWave_WaveClickEvent. The point view then
            // gets both RePaint and Refresh.
            if (e.mayCancel == 1)
            {
                enabledCancel();
            }
            else if (e.mayCancel == 2)
            {
                tsmiUndo_Click(null, null);
            }
            else if (e.mayCancel == 3)
            {
                tsmiRedo_Click(null, null);
            }

            swtPointWave.RePaint();
            swtPointWave.Refresh();
            swtVelocityWave.RePaint(1);
            swtDataTable.RePaint();
            refreshBasicInfo();
        }

        /// <summary>
        /// When the table's selected row changes, the point and velocity views and the labels are
        /// redrawn; the list view is not touched.
        /// </summary>
        private void swtDataTable_SelectRowChangedEvent(object sender, SWTDataTable.SelectRowChangedEventArgs e)
        {
            swtPointWave.RePaint();
            swtPointWave.Refresh();
            swtVelocityWave.RePaint(2);
            refreshBasicInfo();
        }

        /// <summary>
        /// Speed for the info panel, shown by refreshBasicInfo with no decimals. It is recalculated
        /// from the last point after loads, inserts and deletes, and taken from LowestPointSeSpeed
        /// after point view clicks.
        /// </summary>
        private float _lastPointSeSpeed;
        private void radXYZ_CheckedChanged(object sender, EventArgs e)
        {
            // Tag may be an int after Load, a string from the designer, or null on the X button
            // before Load; Convert.ToInt32 gives 0, 1 or 2 in every case. CheckedChanged fires
            // both for the button being checked and for the one losing its check, and the test
            // skips any call whose tag already equals CurDirection.
            int direction = Convert.ToInt32(((RadioButton)sender).Tag);
            if (_controller.CurDirection == direction)
            {
                return;
            }
            changeDirection(direction);
        }

        /// <summary>
        /// The snapshot and undo refresh happen before the dialog, whatever the user does in it;
        /// the labels are rebuilt after it closes.
        /// </summary>
        private void btnEditPrjInfo_Click(object sender, EventArgs e)
        {
            Object ctrl = _controller;
            CSWTFrmEditPrjInfo editPrjInfo = new CSWTFrmEditPrjInfo(ref ctrl);
            _controller.SaveOperate();
            enabledCancel();
            editPrjInfo.ShowDialog();
            refreshBasicInfo();
        }

        /// <summary>
        /// Builds a fresh controller for the path and resets every view to it. With no data,
        /// editing, viewing and saving are disabled and the method stops before any code that reads
        /// SwtData; otherwise the controls are enabled, the path is recorded as most recent, and
        /// the info panel and title are rebuilt.
        /// </summary>
        private void loadFile(String filename)
        {
            _controller = new CSWTController(filename);
            Object ctrl = _controller;
            // The correction flag is set on both wave controls before they are Reset.
            swtListWave.setIsCorrectZeroFlow(_isCorrectZeroFlow);
            swtPointWave.setIsCorrectZeroFlow(_isCorrectZeroFlow);

            swtListWave.Reset(ref ctrl);
            swtPointWave.Reset(ref ctrl);
            swtVelocityWave.Reset(ref ctrl);
            swtDataTable.Reset(ref ctrl);

            if (_controller.SwtData == null)
            {
                // The recent-file update is skipped here, so the path of a file that gives no data
                // is never added to the recent list.
                enableMenu(false);
                toolBar.Enabled = false;
                pointPanel.Enabled = false;
                tsmiSplitFile.Visible = false;
                return;
            }
            // EFileType.SWT.ToString() is "SWT", and the upper-cased path is tested for that
            // ending: "D:\a\hole.swt" shows the split item, "hole.swmx" hides it.
            if (filename.ToUpper().EndsWith(EFileType.SWT.ToString()))  // SWT等格式的文件才显示分段存储菜单 
            {
                tsmiSplitFile.Visible = true;
            }
            else
            {
                tsmiSplitFile.Visible = false;
            }

            enableMenu(true);
            toolBar.Enabled = true;
            pointPanel.Enabled = true;
            // Starts on the X axis; refreshBasicInfo below checks the button for the controller's
            // own CurDirection.
            radDirectionX.Checked = true;

            // The list is kept newest first, in memory as in the file, so the path goes to the
            // front and the reload keeps that order.
            _openFileList.Insert(0, filename);
            // Writes the deduplicated, capped list to disk and then reads it back, which rebuilds
            // the menu.
            updateRecentFileList();
            loadRecentFileList();

            // Sets the undo and redo switches from the new controller's counts.
            enabledCancel();

            // The speed label is computed from the last point, index PointsCount - 1.
            _lastPointSeSpeed = swtPointWave.calPointSeSpeed(_controller.PointsCount - 1);
            refreshBasicInfo();

            this.Text = _mainWndText + " - " + Path.GetFileName(filename);
        }

        /// <summary>
        /// Turns every data-dependent menu, button and view on or off together; the File menu's
        /// open, recent, cloud and exit items are not touched here, and loadFile handles the split
        /// item and the toolbar.
        /// </summary>
        private void enableMenu(bool enabled)
        {
            tsmiEdit.Enabled = enabled;
            tsmiView.Enabled = enabled;
            tsmiAnalyse.Enabled = enabled;
            btnEditPrjInfo.Enabled = enabled;
            tsmiExport.Enabled = enabled;
            ExplorePanel.Enabled = enabled;
            tsmiSave.Enabled = enabled;
            tsmiSaveAs.Enabled = enabled;
            tsmiPrintSetup.Enabled = enabled;
            tsmiPrintView.Enabled = enabled;
            tsmiPrint.Enabled = enabled;
            swtListWave.Enabled = enabled;
            swtPointWave.Enabled = enabled;
            swtVelocityWave.Enabled = enabled;
            swtDataTable.Enabled = enabled;
        }

        private void refreshBasicInfo()
        {
            // Rewrites the caption, axis buttons, current point figures and project labels.
            // SwtData and the last point are read without checks, so callers need loaded data with
            // at least one point. The caption uses no decimals: depth 12.6 gives "（H：13 m）".
            pointPanel.Text = Resources.String188 + string.Format("（H：{0:F0} m）", _controller.CurPointDepth);
            // Setting Checked here can raise radXYZ_CheckedChanged; for the button whose tag
            // equals CurDirection that handler returns at once.
            switch (_controller.CurDirection)
            {
                case 0:
                    radDirectionX.Checked = true;
                    break;
                case 1:
                    radDirectionY.Checked = true;
                    break;
                case 2:
                    radDirectionZ.Checked = true;
                    break;
            }
            refreshCurPointInfo();

            updateHoleInfo();
            lblPrjName.Text = _controller.SwtData.Config.JobInfo.PrjName;
            lblTestCom.Text = _controller.SwtData.Config.JobInfo.TestCompany;
            lblTester.Text = _controller.SwtData.Config.JobInfo.Tester;
            lblTestTime.Text = _controller.SwtData.Config.JobInfo.TestTime;
            lblHoleNo.Text = _controller.SwtData.Config.HoleInfo.HoleNum;
            lblLandType.Text = _controller.SwtData.Soils.LandType;
            // TestType 1 joins String189 and String190 with " + "; any other value shows String189
            // alone.
            lbTestType.Text = _controller.SwtData.Config.TestType == 1 ? Resources.String189 + " + " + Resources.String190 : Resources.String189;
            lbSspeed.Text = string.Format("{0:F0}m/s",_lastPointSeSpeed);
        }

        /// <summary>
        /// Depth, time and speed get two decimals: a depth of 3.456 shows "3.46 m".
        /// </summary>
        private void refreshCurPointInfo()
        {
            String str = String.Format("{0:F2} m", _controller.CurPointDepth);
            lblPointDepth.Text = str;
            str = String.Format("{0:F2} ms", _controller.CurPointTime);
            lblPointTs.Text = str;
            str = String.Format("{0:F2} m/s", _controller.CurPointSpeed);
            lblPointVelocity.Text = str;
        }

        /// <summary>
        /// Raises the hole depth to the last point's depth when the hole is shallower and never
        /// lowers it: hole 20 with last point at 22.5 becomes 22.5, hole 30 stays 30.
        /// </summary>
        private void updateHoleInfo()
        {
            if (_controller.SwtData.Config.HoleInfo.Depth < _controller.SwtData.Points[_controller.PointsCount - 1].Depth)
            {
                _controller.SwtData.Config.HoleInfo.Depth = _controller.SwtData.Points[_controller.PointsCount - 1].Depth;
            }
        }

        /// <summary>
        /// Rebuilds both _openFileList and the recent-files submenu from disk.
        /// FileMode.OpenOrCreate creates an empty file when none exists, so a first run ends with
        /// an empty list; blank lines are dropped.
        /// </summary>
        private void loadRecentFileList()
        {
            _openFileList.Clear();
            Stream stream = new FileStream(AppDomain.CurrentDomain.BaseDirectory + _recentFilesFile, FileMode.OpenOrCreate);
            StreamReader sr = new StreamReader(stream);
            String line = sr.ReadLine();
            while (line != null)
            {
                if (line.Length != 0)
                {
                    _openFileList.Add(line);
                }
                line = sr.ReadLine();
            }

            tsmiRecentFiles.DropDownItems.Clear();
            for (int i = 0; i < _openFileList.Count; ++i)
            {
                // Paths whose files are gone stay in _openFileList but get no menu item. Each
                // item's Text and Name are the bare file name; openRecentFile matches on Text and
                // removes by Name.
                FileInfo f = new FileInfo(_openFileList[i]);
                if (File.Exists(f.FullName))
                {
                    ToolStripMenuItem tsmi = new ToolStripMenuItem();
                    tsmi.Click += new EventHandler(openRecentFile);
                    tsmi.Text = f.Name;
                    tsmi.Name = f.Name;
                    tsmiRecentFiles.DropDownItems.Add(tsmi);
                }
            }
            sr.Close();
            stream.Close();
        }

        private void openRecentFile(Object sender, EventArgs e)
        {
            // The clicked item's text is a file name without its folder.
            String fileName = ((ToolStripMenuItem)sender).Text;
            for (int i = 0; i < _openFileList.Count; ++i)
            {
                // Matching compares the displayed name with each entry's file name, and the list
                // is ordered newest first. If two folders hold files with the same name, the newer
                // entry is the one opened.
                if (Path.GetFileName(_openFileList[i]) == fileName)
                {
                    // A vanished file is dropped from memory and from the menu; the text file
                    // keeps it until the next updateRecentFileList rewrites it.
                    if (!File.Exists(_openFileList[i]))
                    {
                        MessageBox.Show(Resources.String191, Resources.String10, MessageBoxButtons.OK);
                        _openFileList.RemoveAt(i);
                        tsmiRecentFiles.DropDownItems.RemoveByKey(fileName);
                        return;
                    }
                    // From here the flow matches tsmiOpen_Click: path set, loadFile, status text.
                    _curOpenFileName = _openFileList[i];
                    loadFile(_curOpenFileName);

                    statusBarInfo.Text = Resources.String172 + _curOpenFileName;
                    return;
                }
            }
        }

        private void updateRecentFileList()
        {
            // Writes the deduplicated list back to the recent-files text file; called from
            // loadFile and from FormClosing.
            int recordCount = 0;
            String path;
            List<String> lstFiles = new List<String>();
            // Walks _openFileList from the front, newest first. It keeps up to 5 distinct paths,
            // and later duplicates of a path are dropped. For example, c, a, b, a becomes c, a, b.
            for (int i = 1; i <= _openFileList.Count; ++i)
            {
                path = _openFileList[i - 1];
                // The count is checked at the top of each pass, so reaching a sixth distinct path
                // ends the loop.
                if (recordCount == 5)
                {
                    break;
                }
                int j;
                for (j = 0; j < recordCount; ++j)
                {
                    // Exact string equality, so one file reached through paths that differ in
                    // letter case is kept twice.
                    if (lstFiles[j] == path)
                    {
                        break;
                    }
                }
                if (j == recordCount)
                {
                    lstFiles.Add(path);
                    ++recordCount;
                }
            }

            // An empty list leaves the existing file untouched.
            if (recordCount == 0)
            {
                return;
            }

            // The old file is deleted first, because OpenOrCreate alone would keep its tail when
            // the new content is shorter; then one path per line is written, in list order.
            File.Delete(AppDomain.CurrentDomain.BaseDirectory + _recentFilesFile);
            Stream stream = new FileStream(AppDomain.CurrentDomain.BaseDirectory + _recentFilesFile, FileMode.OpenOrCreate);
            StreamWriter sw = new StreamWriter(stream);

            for (int i = 1; i <= lstFiles.Count; ++i)
            {
                sw.WriteLine(lstFiles[i - 1]);
            }
            sw.Close();
            stream.Close();
        }

        private void enabledCancel()
        {
            // Each switch is on only when a controller exists and its undo (or redo) count is
            // above zero; the same state goes to both wave controls and the Edit menu.
            bool enabled;
            if (_controller == null || _controller.GetUndoOpCnt() == 0)
            { enabled = false; }
            else
            { enabled = true; }

            swtListWave.EnabledCancel(enabled);
            swtPointWave.EnableCancel(enabled);
            tsmiUndo.Enabled = enabled;

            if (_controller == null || _controller.GetRedoOpCnt() == 0)
            { enabled = false; }
            else
            { enabled = true; }
            swtPointWave.EnableYes(enabled);
            swtListWave.EnabledYes(enabled);
            tsmiRedo.Enabled = enabled;
        }

        /// <summary>
        /// Copies the velocity view's three display flags into the View menu check marks.
        /// </summary>
        private void checkedShowTsmi()
        {
            tsmiShowDepthSpeed.Checked = swtVelocityWave.ShowDepthSpeed;
            tsmiShowDepthTime.Checked = swtVelocityWave.ShowDepthTime;
            tsmiShowSoil.Checked = swtVelocityWave.ShowSoil;
        }

        /// <summary>
        /// True when data is loaded; the export handlers show String176 or String202 when it is
        /// false, the others return silently.
        /// </summary>
        private bool Verification()
        {
            if (_controller.SwtData == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Runs before the focused control handles the key, so these shortcuts work whichever view
        /// has focus. Keys are matched against the full keyData including modifiers, so Shift+Left
        /// and Left are separate cases and Ctrl+B matches none of them. Every case falls through to
        /// base.ProcessCmdKey, whose result is returned.
        /// </summary>
        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Without data no shortcut applies.
            if (_controller == null || _controller.SwtData == null)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            switch (keyData)
            {
                #region
                case (Keys.Up):
                    // Moves to the previous point but not below index 0; the list view is then
                    // told about the key with code 0.
                    if (_controller.CurPointIndex > 0)
                    {
                        _controller.CurPointIndex--;
                    }

                    swtListWave.ListWave_DownUpLeftRightKey(0);// 0：Up,1:Down,2:Left,3:Right

                    swtPointWave.RePaint();
                    pointPanel.Text = Resources.String188 + string.Format("（H：{0:F2} m）", _controller.CurPointDepth);
                    swtVelocityWave.RePaint(0);
                    swtDataTable.RePaint();
                    refreshBasicInfo();
                    break;
                case (Keys.Down):
                    // Moves to the next point but not past the last index, Points.Count - 1.
                    if (_controller.CurPointIndex < (_controller.SwtData.Points.Count - 1))
                    {
                        _controller.CurPointIndex++;
                    }
                    swtListWave.ListWave_DownUpLeftRightKey(1);

                    swtPointWave.RePaint();
                    pointPanel.Text = Resources.String188 + string.Format("（H：{0:F2} m）", _controller.CurPointDepth);
                    swtVelocityWave.RePaint(0);
                    swtDataTable.RePaint();
                    refreshBasicInfo();
                    break;
                case (Keys.Left):
                    // Left and Right leave CurPointIndex alone here; the list view handles them
                    // with codes 2 and 3 and the other views are redrawn after.
                    swtListWave.ListWave_DownUpLeftRightKey(2);

                    swtPointWave.RePaint();
                    swtVelocityWave.RePaint(0);
                    swtDataTable.RePaint();
                    refreshBasicInfo();
                    break;
                case (Keys.Right):

                    swtListWave.ListWave_DownUpLeftRightKey(3);

                    swtPointWave.RePaint();
                    swtVelocityWave.RePaint(0);
                    swtDataTable.RePaint();
                    refreshBasicInfo();
                    break;
                    #endregion
                    #region
                case (Keys.Shift | Keys.Left):
                    // Shift+Left and Shift+Right step the soil speed by -1 or +1 through the
                    // velocity view, then the land type is recomputed; no undo snapshot is taken
                    // for these keys.
                    swtVelocityWave.ChangeSoilSpeed(-1);
                    _controller.SwtData.CalLandType();
                    refreshBasicInfo();
                    break;
                case (Keys.Shift | Keys.Right):
                    swtVelocityWave.ChangeSoilSpeed(1);
                    _controller.SwtData.CalLandType();
                    refreshBasicInfo();
                    break;
                case (Keys.NumPad1):
                    // NumPad1 calls VelocityChanged(0) and NumPad0 VelocityChanged(1); both then
                    // redraw the point, list and table views.
                    swtVelocityWave.VelocityChanged(0);
                    swtPointWave.RePaint();
                    swtListWave.RefreshPartWave(false);
                    swtDataTable.RePaint();
                    refreshBasicInfo();
                    break;
                case (Keys.NumPad0):
                    swtVelocityWave.VelocityChanged(1);
                    swtPointWave.RePaint();
                    swtListWave.RefreshPartWave(false);
                    swtDataTable.RePaint();
                    refreshBasicInfo();
                    break;
                    #endregion
                    #region
                case (Keys.Tab):
                    // Tab cycles X to Y to Z and back to X, then calls radXYZ_CheckedChanged
                    // directly with the newly checked button.
                    RadioButton item = null;
                    if (radDirectionX.Checked)
                    {
                        radDirectionY.Checked = true;
                        item = radDirectionY;
                    }
                    else if (radDirectionY.Checked)
                    {
                        radDirectionZ.Checked = true;
                        item = radDirectionZ;
                    }
                    else if (radDirectionZ.Checked)
                    {
                        radDirectionX.Checked = true;
                        item = radDirectionX;
                    }
                    radXYZ_CheckedChanged(item, null);
                    break;
                case (Keys.B):
                    // Single letters without modifiers run the same handlers as the menus: B
                    // filter, F spectrum, H hole, P point, S soil, A speed.
                    tsmiFilter_Click(null, null);
                    break;
                case (Keys.F):
                    tsmiSpectrum_Click(null, null);
                    break;
                case (Keys.H):
                    tsmiEditHoleArg_Click(null, null);
                    break;
                case (Keys.P):
                    tsmiEditPointArg_Click(null, null);
                    break;
                case (Keys.S):
                    tsmiEditSoilArg_Click(null, null);
                    break;
                case (Keys.A):
                    tsmiCalSpeed_Click(null, null);
                    break;
                case (Keys.F1):
                    tsmiHelpContent_Click(null, null);
                    break;
                    #endregion
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }


        private void statusBarInfo_Click(object sender, EventArgs e)
        {
            //当鼠标点击Status时，查找该文件路径，并且打开
            string strFilePath = statusBarInfo.Text.ToString();
            int iStartIndex = strFilePath.IndexOf("：") + 1;
            int iEndIndex = strFilePath.LastIndexOf("\\") + 1;
            string strDestFilePath = strFilePath.Substring(iStartIndex, iEndIndex - iStartIndex);
            System.Diagnostics.Process.Start("Explorer.exe", strDestFilePath);
        }

        /// <summary>
        /// Bound to menuIExportWord3 and calls exportWord2; the missing-data message here is
        /// String202.
        /// </summary>
        private void menuIExportWord3_Click(object sender, EventArgs e)
        {
            if (!Verification())
            {
                MessageBox.Show(Resources.String202, Resources.String10, MessageBoxButtons.OK);
                return;
            }
            CSWTFrmPrint frm = new CSWTFrmPrint(_controller);

            String fileName = Path.GetFileNameWithoutExtension(_curOpenFileName);
            saveFileDialog1.FileName = fileName;
            saveFileDialog1.Filter = Resources.String183;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            { return; }

            string strfile = saveFileDialog1.FileName;
            frm.exportWord2(strfile);
        }

        /// <summary>
        /// Bound to menuExportWord1 and calls exportWord4, with String202 as the missing-data
        /// message.
        /// </summary>
        private void menuExportWord1_Click(object sender, EventArgs e)
        {
            if (!Verification())
            {
                MessageBox.Show(Resources.String202, Resources.String10, MessageBoxButtons.OK);
                return;
            }
            CSWTFrmPrint frm = new CSWTFrmPrint(_controller);

            String fileName = Path.GetFileNameWithoutExtension(_curOpenFileName);
            saveFileDialog1.FileName = fileName;
            saveFileDialog1.Filter = Resources.String183;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            { return; }

            string strfile = saveFileDialog1.FileName;
            frm.exportWord4(strfile);
        } 

        private void tsmiSplitFile_Click(object sender, EventArgs e)
        {
            // The flag makes bgwSaveStatus_RunWorkerCompleted use the split messages, and it is
            // cleared there. The menu item is visible only when loadFile sees a path ending in
            // SWT.
            _isSplitFile = true;
            toolStripSpace.Text = Resources.String200;
            statusProgressBar.Visible = true;
            toolStripSpace.Visible = true;
            int iprocess;
            // Same step counts as saving: 20 on success, 3 on failure.
            if (_controller.SplitSaveFile(_curOpenFileName))
            {
                iprocess = 20;
            }
            else
            {
                iprocess = 3;
            }

            if (!bgwSaveStatus.IsBusy)
            {
                bgwSaveStatus.RunWorkerAsync(iprocess);
            }

        }

        /// <summary>
        /// Shows the sample information dialog over the controller, modally.
        /// </summary>
        private void tsmiSampInfor_Click(object sender, EventArgs e)
        {
            CSWTFrmSampleInfo sampleInfo = new CSWTFrmSampleInfo(_controller);
            sampleInfo.ShowDialog();
        }

        private void tsmiShowZeroflowoff_Click(object sender, EventArgs e)
        {
            // Removes the mean from every channel of every point: for each point and each of the 9
            // data arrays, the mean of samples 1 to SampleLen - 1 is subtracted from those
            // samples, and sample 0 is left as it is. SampleLen 5 with samples 1 to 4 at 2, 4, 6,
            // 8 gives mean 5 and new values -3, -1, 1, 3. The snapshot comes first so the step can
            // be undone.
            _controller.SaveOperate();
            enabledCancel();
            float average;
            for (int i = 0; i < _controller.SwtData.Points.Count; i++)
            {
                for (int j = 0; j < 9; j++)
                {
                    average = 0;
                    for (int k = 1; k < _controller.SampleLen; k++)
                    {
                        // Each term is divided before adding, which gives the same mean as
                        // dividing the sum; with SampleLen 1 neither inner loop runs.
                        average += _controller.SwtData.Points[i].Data[j][k] / (_controller.SampleLen - 1);
                    }
                    for (int m = 1; m < _controller.SampleLen; m++)
                    {
                        _controller.SwtData.Points[i].Data[j][m] -= average;
                    }
                }
            }
            // The flag is kept for later files and sent to the wave controls, and all four views
            // are Reset so they read the changed data.
            _isCorrectZeroFlow = true;

            swtListWave.setIsCorrectZeroFlow(true);
            swtPointWave.setIsCorrectZeroFlow(true);

            Object ctrl = _controller;
            swtListWave.Reset(ref ctrl);
            swtPointWave.Reset(ref ctrl);
            swtVelocityWave.Reset(ref ctrl);
            swtDataTable.Reset(ref ctrl);
        }

        private void tsmiChinese_Click(object sender, EventArgs e)
        {
            // Does nothing when Chinese is already set; otherwise the choice is saved and the
            // program restarts, because the UI culture is read only in the constructor.
            if (Properties.Settings.Default.DefaultLanguage == "zh-CN")
            { return; }
            Properties.Settings.Default.DefaultLanguage = "zh-CN";
            Properties.Settings.Default.Save();
            Application.Exit();
            Application.Restart();
        }

        private void tsmiEnglish_Click(object sender, EventArgs e)
        {
            // Same as tsmiChinese_Click with "en".
            if (Properties.Settings.Default.DefaultLanguage == "en")
            { return; }
            Properties.Settings.Default.DefaultLanguage = "en";
            Properties.Settings.Default.Save();
            Application.Exit();
            Application.Restart();
        }

        private void tsmVersionUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks ServiceAPI for the newest version and compares it with the running
                // assembly's version string; when VersionComparison returns true String203 is
                // shown, otherwise a dialog presents the returned version. A null answer shows
                // String204, and any exception ends the handler with no message.
                SoftVersion softVersion = ServiceAPI.GetNewestVersion();
                if (softVersion != null)
                {
                    if (QUADANORGlobal.VersionComparison(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(), softVersion.Version.Trim()))
                    {
                        MessageBox.Show(Resources.String203);
                    }
                    else
                    {
                        SollaRioVersion frm = new SollaRioVersion(softVersion);
                        frm.ShowDialog();
                    }
                }
                else
                {
                    MessageBox.Show(Resources.String204);
                }
            }
            catch (Exception)
            {

            }
        }

        private void lb21_Click(object sender, EventArgs e)
        {

        }

        //打开云中心
        private void tsmiOpenCloud_Click(object sender, EventArgs e)
        {
            // Only a non-empty DevNo from the modal dialog is stored, in _swtArgs, and written
            // through a CSwtConfig opened at CSwtGlobal.ConfigPath.
            QUADANORFrmCloud frm = new QUADANORFrmCloud();
            frm.ShowDialog();
            if (!string.IsNullOrEmpty(frm.DevNo))
            {
                _swtArgs.CloudDevNo = frm.DevNo;
                //保存修改
                CSwtConfig swtConfig = new CSwtConfig(CSwtGlobal.ConfigPath);
                swtConfig.SaveSysArgs(_swtArgs);
            }
        }

    }
}
