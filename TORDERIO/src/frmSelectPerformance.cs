/*
 * Lists every performance entry in the library in the shared picker and returns the pick as a
 * CPerformance.
 */
using System.Collections.Generic;

namespace TORDERIO
{
    /// <summary>
    /// frmSelectPerformance - Picks a performance from the library.
    /// </summary>
    public partial class frmSelectPerformance : frmSelectLibraryItem
    {
        public frmSelectPerformance()
        {
            InitializeComponent();
        }

        public CPerformance SelectedPerformance
        {
            get { return (CPerformance)Selected; }
            set { Selected = value; }
        }

        protected override IEnumerable<CFADDataSection> GetItems()
        {
            // Unlike the load and foundation pickers, no filter applies: the whole collection is
            // offered, sorted by name in the base form.
            return CSystemState.PerformanceCollection.Values;
        }
    }
}
