/*
 * Progress dialog that, once shown, runs Worker on a background thread while an optional WinForms
 * timer advances the progress bar by one step per tick up to a movable ceiling. The worker updates
 * the labels and the position through setters that marshal onto the UI thread, and it closes the
 * dialog by setting DialogResult, which is marshalled the same way. The Cancel button aborts the
 * worker thread, and Threadexception is a property the worker can fill and the caller can read
 * after ShowDialog.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 処理中の進行状況を表示するダイアログ。表示すると Worker を別スレッドで実行し、
    /// Worker が DialogResult を設定すると閉じる。キャンセルで Worker のスレッドを中断する。
    /// </summary>
    public class DialogProgress1 : Form
    {
        #region フィールド

        private readonly Label labelFileName = new Label();
        private readonly Label labelCopySize = new Label();
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly Button buttonCancel = new Button();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private Thread workerThread;
        /// <summary>
        /// This is the ceiling for the timer's automatic advance. It starts at 100, the default
        /// ProgressBar maximum, so unless it is lowered the bar can creep all the way to full.
        /// </summary>
        private int nextStopPosition = 100;

        #endregion

        public DialogProgress1()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            // With the control box off there is no close button, so the dialog is closed through
            // DialogResult.
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(400, 130);
            this.labelFileName.SetBounds(12, 10, 376, 36);
            this.labelCopySize.SetBounds(12, 48, 376, 18);
            this.progressBar.SetBounds(12, 68, 376, 20);
            this.buttonCancel.SetBounds(300, 96, 88, 26);
            this.buttonCancel.Text = "キャンセル";
            // Cancel only aborts the worker thread and does not close the dialog itself, because
            // the button has no DialogResult.
            this.buttonCancel.Click += (sender_, e_) => this.workerThread?.Abort();
            this.Controls.AddRange(new Control[] { this.labelFileName, this.labelCopySize, this.progressBar, this.buttonCancel });
            this.timer.Tick += (sender_, e_) =>
            {
                // The bar advances one step per tick until it reaches nextStopPosition. Keep that
                // value within the bar's Maximum, because Value throws outside its range.
                if (this.progressBar.Value < this.nextStopPosition)
                {
                    this.progressBar.Value++;
                }
            };
        }

        #region プロパティ

        /// <summary>
        /// 実行する処理（引数は常に null）
        /// </summary>
        public Action<object> Worker { get; set; }

        /// <summary>
        /// 処理中に起きた例外（呼出し側が ShowDialog の後で投げ直す）
        /// </summary>
        public LambdaException Threadexception { get; set; }

        /// <summary>
        /// 進行状況を自動で進める間隔（ミリ秒）。0 なら自動で進めない。
        /// </summary>
        public int AutoProgress { get; set; }

        /// <summary>
        /// 結果。Worker のスレッドから設定してもよく、設定するとダイアログが閉じる。
        /// </summary>
        public new DialogResult DialogResult
        {
            get { return base.DialogResult; }
            // Routed through OnUiThread so the worker thread can set it, and setting it on a modal
            // form closes the form.
            set { this.OnUiThread(() => base.DialogResult = value); }
        }

        #endregion

        #region 表示の更新（どのスレッドからでも呼べる）

        /// <summary>
        /// 自動で進める進行状況の上限
        /// </summary>
        public void SetNextStopPosition(int position_)
        {
            // A plain field write with no marshalling; the timer reads it on the UI thread at the
            // next tick.
            this.nextStopPosition = position_;
        }

        public void SetFileName(string text_)
        {
            this.OnUiThread(() => this.labelFileName.Text = text_);
        }

        public void SetCopySize(string text_)
        {
            this.OnUiThread(() => this.labelCopySize.Text = text_);
        }

        public void SetPosition(int position_)
        {
            // The position is clamped to the bar's range, so out-of-range values do not throw.
            this.OnUiThread(() => this.progressBar.Value = Math.Max(this.progressBar.Minimum, Math.Min(this.progressBar.Maximum, position_)));
        }

        private void OnUiThread(Action action_)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling worker thread until the UI thread has run the action.
                this.Invoke(action_);
            }
            else
            {
                action_();
            }
        }

        #endregion

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (this.AutoProgress > 0)
            {
                // The timer starts before the worker, so automatic progress covers the whole job;
                // AutoProgress of 0 or below leaves the timer off.
                this.timer.Interval = this.AutoProgress;
                this.timer.Start();
            }
            // As a background thread it does not keep the process alive. Worker is always called
            // with null, and a null Worker ends the thread at once.
            this.workerThread = new Thread(() => this.Worker?.Invoke(null)) { IsBackground = true };
            this.workerThread.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The timer is stopped on close so that ticks no longer touch the bar after the dialog
            // has ended.
            this.timer.Stop();
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer is disposed here because it is not in a components container.
                this.timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
