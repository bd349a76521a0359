/*
 * Shows a dialog that downloads an update archive, reports its progress, then hands the archive to
 * an extractor. The constructor points the FilesDownloader at the URL and file name from
 * VersionDetector and saves into the application's startup folder. Loading the form starts the
 * download and a 30 ms timer that copies the downloader's progress fraction into the bar and
 * label. When the downloader raises its finish event, OnDownloadFinish queues UpdateButton and
 * then CloseIt onto the UI thread. CloseIt closes the dialog, then either launches Uncompress.exe
 * elevated on the archive or tells the user the automatic update failed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using DevComponents.DotNetBar;

using LordaRo;

namespace MovieEditorLauncher
{
    public class Download : Office2007Form
    {
        /// <summary>
        /// SetFun, UpdateButton and CloseIt are all queued through this one-float signature;
        /// CloseIt ignores the value it is given.
        /// </summary>
        public delegate void MyInvoke(float fprecent);
        bool m_isDownloadCompleted = false;
        /// <summary>
        /// The constructor replaces this default with VersionDetector.DownloadFileName, and
        /// DecompressionFile passes it to the extractor.
        /// </summary>
        string m_fileName = "MovieEditor.rar";
        LordaRo.FilesDownloader m_fileDownloader = new LordaRo.FilesDownloader();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label downloadLabel;
        private System.Windows.Forms.Timer timer1;

        public Download()
        {
            InitializeComponent();

            m_fileName = VersionDetector.DownloadFileName;
            m_fileDownloader.downloadUrl = VersionDetector.DownloadUrl;
            m_fileDownloader.downloadedFile = System.Windows.Forms.Application.StartupPath + "/"+ m_fileName;
            // The finish handler is attached before Load calls StartDownload, so the finish event
            // cannot be missed.
            m_fileDownloader.DownloadFinishEvent+=new LordaRo.FilesDownloader.DownloadFinish(OnDownloadFinish);

        }

        private void Download_Load(object sender, EventArgs e)
        {
            downloadLabel.Text = "正在下载中......";
            m_fileDownloader.StartDownload();
            // The timer is started after the download, and its 30 ms ticks are the main route by
            // which progress reaches the screen.
            timer1.Enabled = true;
        }


        void Download_Paint(object sender, PaintEventArgs e)
        {
            // A repaint also resyncs the bar from the downloader's 0..1 fraction.
            progressBar1.Value = (int)(m_fileDownloader._downloadProgress * progressBar1.Maximum);
        }


        private void SetFun(float fPrecent)
        {
            // With a Maximum of 100, a fraction of 0.456 gives a bar value of 45 and a label of 45
            // %.
            progressBar1.Value = (int)(progressBar1.Maximum * fPrecent);
            downloadLabel.Text = string.Format("下载进度：{0} % ", (int)(fPrecent * 100));
        }

        public void InvokeProgress(float fPrecent)
        {
            MyInvoke mi = new MyInvoke(SetFun);

            // BeginInvoke returns at once and runs SetFun later on the UI thread, so a worker
            // thread can call this without waiting.
            this.BeginInvoke(mi, fPrecent);  //请确保和主线程操作的是不同的资源，否则可能引起冲突
        }

        public void SetProgress(float fPrecent)
        {
            // Values above 1 are clamped so the bar is never set past its Maximum; negative values
            // are not clamped.
            if (fPrecent > 1)
            {
                fPrecent = 1;
            }

            if (this.progressBar1.InvokeRequired)
            {
                Action<float> actionDelegate = (x) => {
                    this.progressBar1.Value = (int)(progressBar1.Maximum * x);
                };

                // Invoke blocks the calling thread until the UI thread has set the bar.
                this.progressBar1.Invoke(actionDelegate, fPrecent);
            }
            else
            {
                this.progressBar1.Value = (int)(progressBar1.Maximum * fPrecent);
            }

            if (this.downloadLabel.InvokeRequired==true)
            {
                Action<float> actionDelegate = (x) => {
                    string strLabel = string.Format("下载进度：{0} % ", (int)(x * 100));
                    this.downloadLabel.Text = strLabel;
                };
                this.downloadLabel.Invoke(actionDelegate, fPrecent);

            }
            else
            {
                downloadLabel.Text = string.Format("下载进度：{0} % ", (int)(fPrecent * 100));
            }

        }

        private void UpdateButton(float fPrecent)
        {

            // OnDownloadFinish passes only 1 or -1, so this test separates success (1) from
            // failure (-1); the final branch handles ordinary fractions.
            if (fPrecent > 0.9999)
            {
                // Stopping the timer keeps its next tick from overwriting the completion text with
                // a plain percentage.
                timer1.Enabled = false;
                downloadLabel.Text = "下载完成！正在更新...";
                progressBar1.Value = progressBar1.Maximum;
            }
            else if (fPrecent < 0)
            {
                downloadLabel.Text = "连接服务器失败，正在重新连接！";
            }
            else
            {
                progressBar1.Value = (int)(progressBar1.Maximum * fPrecent);
                downloadLabel.Text = string.Format("下载进度：{0} % ", (int)(fPrecent * 100));
            }
        }

        void OnDownloadFinish(object sender, DownloadEventArgs e)
        {
            m_isDownloadCompleted = e.downloadType == DownloadType.completed ? true : false;

            // The -1 on failure is what routes UpdateButton to its reconnect message.
            float prec = m_isDownloadCompleted ? 1:-1;

            MyInvoke mi0 = new MyInvoke(UpdateButton);
            // Both calls are queued on the same UI thread, so UpdateButton's final state is
            // applied before CloseIt closes the form.
            this.BeginInvoke(mi0, prec);  //请确保和主线程操作的是不同的资源，否则可能引起冲突

            MyInvoke mi1 = new MyInvoke(CloseIt);
            this.BeginInvoke(mi1, 0);  //请确保和主线程操作的是不同的资源，否则可能引起冲突
        }

        private void DecompressionFile()
        {
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.UseShellExecute = true;
            psi.FileName = System.Windows.Forms.Application.StartupPath + "\\Uncompress.exe";
            psi.Arguments = m_fileName;
            // The runas verb asks Windows to start the extractor elevated, which can show a
            // consent prompt.
            psi.Verb = "runas";
            if (System.IO.File.Exists(psi.FileName))
            {
                try
                {
                    Process.Start(psi);
                }
                catch (Win32Exception)
                {
                    // The elevation prompt was declined; the extractor did not start.
                    return;
                }
                // The launcher exits only after the extractor has started; it stays running if the
                // prompt is declined or the extractor is missing.
                System.Windows.Forms.Application.Exit();
            }
            else
            {
                MessageBox.Show(psi.FileName+" 不存在!!");
            }
        }

        private void CloseIt(float fPrecent)
        {
            this.Close();
            if (m_isDownloadCompleted)
            {
                // Extraction runs only when the finish event reported DownloadType.completed; any
                // other result shows the failure message.
                DecompressionFile();
            }
            else
            {
                MessageBox.Show("噢噢~~~！！请到官网下载最新版本！", "自动更新失败！");
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The label and bar both read the downloader's fraction; 0.5 shows 50 %.
            this.downloadLabel.Text = string.Format("下载进度：{0} % ", (int)(m_fileDownloader._downloadProgress * 100));
            progressBar1.Value = (int)(m_fileDownloader._downloadProgress * progressBar1.Maximum);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Download));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.downloadLabel = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // downloadLabel
            // 
            resources.ApplyResources(this.downloadLabel, "downloadLabel");
            this.downloadLabel.ForeColor = System.Drawing.Color.Silver;
            this.downloadLabel.Name = "downloadLabel";
            // 
            // timer1
            // 
            this.timer1.Interval = 30;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Download
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.downloadLabel);
            this.Controls.Add(this.progressBar1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Download";
            this.Load += new System.EventHandler(this.Download_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Download_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
