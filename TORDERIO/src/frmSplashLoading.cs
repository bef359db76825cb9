using System;
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// Window shown while the program starts and while a tool opens. It lives on the UI thread;
    /// Status may be set from any thread and is painted at once, even while the UI thread is busy.
    /// </summary>
    public partial class frmSplashLoading : Form
    {
        /// <summary>
        /// The splash on screen, or null when none is shown.
        /// </summary>
        public static frmSplashLoading _splash;

        public frmSplashLoading()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.TORDERIO_Icon;
        }

        /// <summary>
        /// Shows _splash, creating it first when there is none.
        /// </summary>
        public static void ShowSplash()
        {
            if (_splash == null || _splash.IsDisposed)
                _splash = new frmSplashLoading();
            _splash.Show();
            _splash.Refresh();
        }

        /// <summary>
        /// Removes the splash; the next ShowSplash creates a new one. Disposed rather than closed:
        /// Mono ignores Close on a form that an open modal dialog has disabled.
        /// </summary>
        public static void HideSplash()
        {
            frmSplashLoading splash = _splash;
            if (splash == null || splash.IsDisposed)
                return;
            if (splash.InvokeRequired)
            {
                splash.Invoke(new Action(HideSplash));
                return;
            }
            _splash = null;
            splash.Dispose();
        }

        public static string Status
        {
            set
            {
                frmSplashLoading splash = _splash;
                if (splash == null || splash.IsDisposed)
                    return;
                if (splash.InvokeRequired)
                    splash.BeginInvoke(new Action(() => splash.ShowStatus(value)));
                else
                    splash.ShowStatus(value);
            }
        }

        private void ShowStatus(string status)
        {
            lblStatus.Text = status;
            // Painted here and now: the UI thread may be too busy to handle paint messages.
            Refresh();
            foreach (Control control in Controls)
                control.Refresh();
        }
    }
}
