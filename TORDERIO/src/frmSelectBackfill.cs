/*
 * Offers every library backfill to the shared picker and returns the choice as a CBackfill.
 */
using System.Collections.Generic;

namespace TORDERIO
{
    /// <summary>
    /// frmSelectBackfill - Picks a backfill from the library.
    /// </summary>
    public partial class frmSelectBackfill : frmSelectLibraryItem
    {
        public frmSelectBackfill()
        {
            InitializeComponent();
        }

        public CBackfill SelectedBackfill
        {
            // Selected is only set to a backfill, here or from the list, so the cast holds; null
            // stays null.
            get { return (CBackfill)Selected; }
            set { Selected = value; }
        }

        protected override IEnumerable<CFADDataSection> GetItems()
        {
            return CSystemState.BackfillCollection.Values;
        }
    }
}
