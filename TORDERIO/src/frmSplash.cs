using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// Notice shown once a tool is set up when this build is a beta release.
    /// </summary>
    public partial class frmSplash : Form
    {
        public frmSplash()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.TORDERIO_Icon;
            lblVersion.Text = "Version " + CSystemState.GetVersionString(4) + " (beta)";
        }
    }
}
