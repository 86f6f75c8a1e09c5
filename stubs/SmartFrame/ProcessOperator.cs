// Stand-in for SmartFrame.UI.Core.ProcessOperator: runs a piece of work on a BackgroundWorker while a small
// progress form shows a message, then raises BackgroundWorkerCompleted with BackGroundExceptionEventArgs.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SmartFrame.UI.Core
{
    /// <summary>Result of the background work: BackGroundException is null when it succeeded.</summary>
    public class BackGroundExceptionEventArgs : EventArgs
    {
        public BackGroundExceptionEventArgs(Exception backGroundException)
        {
            BackGroundException = backGroundException;
        }

        public Exception BackGroundException { get; private set; }
    }

    public class ProcessOperator
    {
        /// <summary>The progress form (message and a running bar); the caller may host it (TopLevel = false).</summary>
        public Form _processForm;
        private readonly System.Windows.Forms.Label _lblMessage;
        private readonly ProgressBar _bar;
        private BackgroundWorker _worker;

        /// <summary>The work to run off the UI thread.</summary>
        public EventHandler BackgroundWork;

        /// <summary>Raised on the starting thread when the work has ended; the args are BackGroundExceptionEventArgs.</summary>
        public event EventHandler BackgroundWorkerCompleted;

        public ProcessOperator()
        {
            _processForm = new Form();
            _processForm.FormBorderStyle = FormBorderStyle.None;
            _processForm.ShowInTaskbar = false;
            _processForm.StartPosition = FormStartPosition.CenterScreen;
            _processForm.Size = new Size(548, 86);
            _processForm.BackColor = SystemColors.Control;
            _lblMessage = new System.Windows.Forms.Label();
            _lblMessage.Dock = DockStyle.Top;
            _lblMessage.Height = 40;
            _lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            _bar = new ProgressBar();
            _bar.Dock = DockStyle.Top;
            _bar.Height = 20;
            _bar.Style = ProgressBarStyle.Marquee;
            _bar.MarqueeAnimationSpeed = 50;
            _processForm.Controls.Add(_bar);
            _processForm.Controls.Add(_lblMessage);
        }

        /// <summary>The message the progress form shows.</summary>
        public string MessageInfo
        {
            get { return _lblMessage.Text; }
            set { _lblMessage.Text = value; }
        }

        /// <summary>True while the work runs.</summary>
        public bool IsBusy { get { return _worker != null && _worker.IsBusy; } }

        /// <summary>Runs BackgroundWork on a BackgroundWorker; BackgroundWorkerCompleted follows.</summary>
        public void Start()
        {
            if (IsBusy) throw new InvalidOperationException("后台任务正在运行。");
            _worker = new BackgroundWorker();
            _worker.DoWork += (s, e) =>
            {
                var work = BackgroundWork;
                if (work != null) work(this, EventArgs.Empty);
            };
            _worker.RunWorkerCompleted += (s, e) =>
            {
                var done = BackgroundWorkerCompleted;
                if (done != null) done(this, new BackGroundExceptionEventArgs(e.Error));
            };
            _worker.RunWorkerAsync();
        }
    }
}
