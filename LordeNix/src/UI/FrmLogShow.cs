/*
 * Runs a background job given as ILogFormThread: Load sets the title and starts the job, the job
 * writes lines through WriteLog from its own thread, and a timer polls IsFinished to enable the
 * close button. Closing is refused until the job reports finished.
 */
using System;
using System.Windows.Forms;
using LordeNix.Tools;

namespace LordeNix.UI
{
    /// <summary>
    /// 后台处理日志窗口：启动处理线程并显示其日志，处理完成后才能关闭
    /// </summary>
    public partial class FrmLogShow : Form
    {
        /// <summary>
        /// 后台处理
        /// </summary>
        private ILogFormThread _logFormThread = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="logFormThread">后台处理</param>
        public FrmLogShow(ILogFormThread logFormThread)
        {
            _logFormThread = logFormThread;
            InitializeComponent();
        }

        private void FrmLogShow_Load(object sender, EventArgs e)
        {
            this.Text = _logFormThread.GetName();
            // 未选择文件或线程未能启动时关闭窗口
            if (!_logFormThread.Start(this))
            {
                // Close is queued instead of called directly, so the Load handler completes first.
                this.BeginInvoke(new MethodInvoker(this.Close));
                return;
            }
            timerCheck.Start();
        }

        /// <summary>
        /// 写日志，可由后台线程调用
        /// </summary>
        /// <param name="log">日志</param>
        public void WriteLog(string log)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke posts the call to the UI thread without waiting, so the background
                // job is not held up by the window.
                this.BeginInvoke(new Action<string>(WriteLog), log);
                return;
            }
            // AppendText adds the line at the end and scrolls to it.
            textBoxLog.AppendText(log + Environment.NewLine);
        }

        private void timerCheck_Tick(object sender, EventArgs e)
        {
            if (_logFormThread.IsFinished())
            {
                timerCheck.Stop();
                btnClose.Enabled = true;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmLogShow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 处理未完成时不能关闭
            if (!_logFormThread.IsFinished())
            {
                // This also blocks the title-bar close button while the job runs.
                e.Cancel = true;
            }
        }
    }
}
