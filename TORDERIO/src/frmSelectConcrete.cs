/*
 * Feeds all concretes in the library to the shared picker and gives back the chosen one typed as
 * CConcrete.
 */
using System.Collections.Generic;

namespace TORDERIO
{
    /// <summary>
    /// frmSelectConcrete - Picks a concrete from the library.
    /// </summary>
    public partial class frmSelectConcrete : frmSelectLibraryItem
    {
        public frmSelectConcrete()
        {
            InitializeComponent();
        }

        public CConcrete SelectedConcrete
        {
            // Only concretes reach Selected, through this setter or the list, so the cast
            // succeeds; with nothing chosen it returns null.
            get { return (CConcrete)Selected; }
            set { Selected = value; }
        }

        protected override IEnumerable<CFADDataSection> GetItems()
        {
            return CSystemState.ConcreteCollection.Values;
        }
    }
}
