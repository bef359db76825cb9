using NLog;
using System;
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// frmSettings - Options > Design Settings: the database in use (open an existing one or create
    /// a new one, through frmMain as File > Open and File > New do), the units, the engineer's
    /// name, the default report document type and the licence file folder. OK saves settings.xml.
    /// </summary>
    public partial class frmSettings : Form
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        #region Constructor
        public frmSettings()
        {
            InitializeComponent();
            //add the TORDERIO icon to the titlebar
            this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;
            cboDocType.Items.AddRange(Array.ConvertAll(CTxTextControlDocTypes.AllTypes, t => (object)t));
        }
        #endregion

        /// <summary>
        /// Fills the controls from the current settings.
        /// </summary>
        public void LoadData()
        {
            txtDBPath.Text = CSettings.Get.DBPath;
            cboUnits.SelectedIndex = (int)CSettings.Get.Units;
            txtEngineerName.Text = CSettings.Get.EngineerName;
            cboDocType.SelectedIndex = CSettings.Get.DefaultDocType.Index;
            txtLicensePath.Text = CSettings.Get.TORDERIO_LicensePath;
        }

        #region database
        private void cmdOpenDatabase_Click(object sender, EventArgs e)
        {
            ChangeDatabase(OpeningMode.Open);
        }

        private void cmdNewDatabase_Click(object sender, EventArgs e)
        {
            ChangeDatabase(OpeningMode.New);
        }

        /// <summary>
        /// The database is switched at once (and stored in the settings) by frmMain, which asks for
        /// the file, creates or opens it and reloads the trees.
        /// </summary>
        private void ChangeDatabase(OpeningMode mode)
        {
            frmMain main = CSystemState.MainForm;
            if (main.EvaluateDatabaseOpenResult(main.OpenDatabase(null, mode)))
                main.ReloadDataFromDatabase();
            txtDBPath.Text = CSettings.Get.DBPath;
        }
        #endregion

        private void cmdBrowseLicensePath_Click(object sender, EventArgs e)
        {
            fbdLicensePath.SelectedPath = txtLicensePath.Text;
            if (fbdLicensePath.ShowDialog(this) == DialogResult.OK)
                txtLicensePath.Text = fbdLicensePath.SelectedPath;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            CSettings.Get.Units = (MeasurementUnits)cboUnits.SelectedIndex;
            CSettings.Get.EngineerName = txtEngineerName.Text.Trim();
            CSettings.Get.DefaultDocType = CTxTextControlDocTypes.AllTypes[cboDocType.SelectedIndex];
            CSettings.Get.TORDERIO_LicensePath = txtLicensePath.Text.Trim();
            if (!CSettings.Get.Save())
            {
                MessageBox.Show(this, "The settings could not be saved to " + CSettingsManager.FilePath, "Design Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            logger.Info("Design settings saved");
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
