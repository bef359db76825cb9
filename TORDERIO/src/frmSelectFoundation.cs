using System.Collections.Generic;
using System.Linq;

namespace TORDERIO
{
    /// <summary>
    /// frmSelectFoundation - Picks a foundation from the library, optionally only those of one
    /// pole type.
    /// </summary>
    public partial class frmSelectFoundation : frmSelectLibraryItem
    {
        private PoleType m_PoleTypeFilter = PoleType.INVALID;

        public frmSelectFoundation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists only foundations of this pole type; INVALID (a case without a pole type) lists
        /// them all.
        /// </summary>
        public void setPoleTypeFilter(PoleType poleType)
        {
            m_PoleTypeFilter = poleType;
        }

        public CFoundation SelectedFoundation
        {
            get { return (CFoundation)Selected; }
            set { Selected = value; }
        }

        protected override IEnumerable<CFADDataSection> GetItems()
        {
            return CSystemState.FoundationCollection.Values.Where(f => m_PoleTypeFilter == PoleType.INVALID || f.FoundationPoleType == m_PoleTypeFilter);
        }
    }
}
