/*
 * Shows the running assembly's version beside the server's version and downloads the server's file
 * into the program folder. Clicking Download starts an asynchronous WebClient download. Its
 * progress and completion events, and any exception at start, all go through setState, which
 * updates the label, the progress bar and the Download button. Closing the form cancels a download
 * that is still running.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace WelsaRia
{
    /// <summary>
    /// 软件更新：显示当前与最新版本，从更新服务器下载新版本文件到程序目录，
    /// 下载过程按 DownloadFileState 的各状态显示
    /// </summary>
    public partial class SollaRioVersion : Form
    {
        private ComponentResourceManager _resources = new ComponentResourceManager(typeof(SollaRioVersion));
        private SoftVersion _softVersion;
        /// <summary>
        /// A new client is created per click. START disables Download and only ERROR enables it
        /// again, so one download runs at a time.
        /// </summary>
        private WebClient _client;
        private string _saveFile;

        public SollaRioVersion(SoftVersion softVersion)
        {
            InitializeComponent();
            _softVersion = softVersion;
            lblCurVersion.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            lblNewVersion.Text = softVersion.Version;
            // Plain concatenation, so the file keeps its server name and lands in the program
            // folder.
            _saveFile = AppDomain.CurrentDomain.BaseDirectory + softVersion.FileName;
        }

        private void setState(DownloadFileState state, int percent, string info)
        {
            switch (state)
            {
                case DownloadFileState.START:
                    lblState.Text = _resources.GetString("strStart");
                    progressBar.Value = 0;
                    btnDownload.Enabled = false;
                    break;
                case DownloadFileState.DOWNLOADING:
                    lblState.Text = string.Format(_resources.GetString("strDownloading"), percent);
                    progressBar.Value = percent;
                    break;
                case DownloadFileState.END:
                    lblState.Text = string.Format(_resources.GetString("strEnd"), info);
                    // END leaves Download disabled, so the file is not fetched a second time.
                    progressBar.Value = 100;
                    break;
                case DownloadFileState.ERROR:
                    lblState.Text = string.Format(_resources.GetString("strError"), info);
                    btnDownload.Enabled = true;
                    break;
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            setState(DownloadFileState.START, 0, "");
            _client = new WebClient();
            // WebClient raises its events on the UI thread when the download is started from it,
            // so setState can touch the controls.
            _client.DownloadProgressChanged += (s, args) => setState(DownloadFileState.DOWNLOADING, args.ProgressPercentage, "");
            _client.DownloadFileCompleted += client_DownloadFileCompleted;
            try
            {
                _client.DownloadFileAsync(new Uri(new Uri(ServiceAPI.ServerUrl), _softVersion.FileName), _saveFile);
            }
            catch (Exception ex)
            {
                // Only errors at start land here, such as a malformed address; network failures
                // arrive in DownloadFileCompleted.
                setState(DownloadFileState.ERROR, 0, ex.Message);
            }
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Cancellation comes only from closing the form, so the controls are left alone.
            if (e.Cancelled)
            {
                return;
            }
            if (e.Error != null)
            {
                setState(DownloadFileState.ERROR, 0, e.Error.Message);
            }
            else
            {
                setState(DownloadFileState.END, 100, _saveFile);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SollaRioVersion_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 关闭时中止未完成的下载
            if (_client != null && _client.IsBusy)
            {
                _client.CancelAsync();
            }
        }
    }
}
