using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// frmSelectLibraryItem - base of the "Get From Library" / "Assign" pickers. It lists the
    /// library items a subclass supplies, preselects the current one and returns the chosen one
    /// with DialogResult.OK.
    /// </summary>
    public abstract partial class frmSelectLibraryItem : System.Windows.Forms.Form
    {
        private CFADDataSection m_Selected;

        public frmSelectLibraryItem()
        {
            InitializeComponent();
            //add the TORDERIO icon to the titlebar
            this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;
        }

        /// <summary>
        /// The library items to offer; the list is read each time the form is shown.
        /// </summary>
        protected abstract IEnumerable<CFADDataSection> GetItems();

        /// <summary>
        /// Set before ShowDialog to preselect that item; after OK it holds the chosen item.
        /// </summary>
        protected CFADDataSection Selected
        {
            get { return m_Selected; }
            set { m_Selected = value; }
        }

        private void frmSelectLibraryItem_Load(object sender, EventArgs e)
        {
            lstItems.Items.Clear();
            foreach (CFADDataSection item in GetItems().OrderBy(i => i.Name))
            {
                lstItems.Items.Add(item);
            }
            // The current item is found by its ID, so a copy of it is preselected as well.
            foreach (CFADDataSection item in lstItems.Items)
            {
                if (m_Selected != null && item.UID == m_Selected.UID)
                {
                    lstItems.SelectedItem = item;
                    break;
                }
            }
            cmdOk.Enabled = lstItems.SelectedItem != null;
        }

        private void lstItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmdOk.Enabled = lstItems.SelectedItem != null;
        }

        private void lstItems_DoubleClick(object sender, EventArgs e)
        {
            if (lstItems.SelectedItem != null)
            {
                cmdOk_Click(sender, e);
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            m_Selected = (CFADDataSection)lstItems.SelectedItem;
            this.DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
