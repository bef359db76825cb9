using System;
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// frmImportRename - asks for a new name for an item of an XML import whose name collides.
    /// The name is accepted only when the importer finds it valid (length, no collision, legal
    /// characters).
    /// </summary>
    public partial class frmImportRename : System.Windows.Forms.Form
    {
        private frmXMLImporter m_Importer;
        private ImportTreeNode m_Node;
        private string m_Value;

        public frmImportRename()
        {
            InitializeComponent();
            //add the TORDERIO icon to the titlebar
            this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;
        }

        /// <summary>
        /// Shows the suggested name under the prompt; OK is accepted only with a valid name, which
        /// is then in Value.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, frmXMLImporter importer, ImportTreeNode node, string suggestion, string prompt)
        {
            m_Importer = importer;
            m_Node = node;
            m_Value = null;
            this.lblPrompt.Text = prompt;
            this.txtName.Text = suggestion;
            this.txtName.SelectAll();
            return ShowDialog(owner);
        }

        /// <summary>
        /// The accepted new name (null until OK).
        /// </summary>
        public string Value
        {
            get { return m_Value; }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            string name = this.txtName.Text.Trim();
            string error = name == "" ? "Please enter a name." : m_Importer.IsRenameValid(name, m_Node);
            if (error != null)
            {
                MessageBox.Show(this, error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.txtName.Focus();
                return;
            }
            m_Value = name;
            this.DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
