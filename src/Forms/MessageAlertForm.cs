using System;
using System.Windows.Forms;

namespace BreadDesktop.Forms
{
    /// <summary>
    /// A small top-most notice at the bottom right that closes itself after the given time.
    /// </summary>
    public partial class MessageAlertForm : Form
    {
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public MessageAlertForm(string message, int milliseconds)
        {
            InitializeComponent();
            this.messageLb.Text = message;
            this.closeTimer.Interval = milliseconds;
        }

        private void MessageAlertForm_Load(object sender, EventArgs e)
        {
            var workingArea = Screen.PrimaryScreen.WorkingArea;
            this.Left = workingArea.Right - this.Width - 10;
            this.Top = workingArea.Bottom - this.Height - 10;
            this.closeTimer.Start();
        }

        private void closeTimer_Tick(object sender, EventArgs e)
        {
            this.closeTimer.Stop();
            this.Close();
        }

        /// <summary>
        /// Shown top-most without taking the focus, as RingForm.showOnTop.
        /// </summary>
        public void showOnTop()
        {
            RingForm.SetWindowPos(this.Handle, RingForm.HWND.TOPMOST, 0, 0, 0, 0, RingForm.SWP.NOSIZE | RingForm.SWP.NOMOVE | RingForm.SWP.NOACTIVATE);
            this.Show();
        }
    }
}
