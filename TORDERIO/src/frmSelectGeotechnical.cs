/*
 * Fills the shared picker with every geotechnical entry in the library and returns the one picked
 * as a CGeotechnical.
 */
using System.Collections.Generic;

namespace TORDERIO
{
    /// <summary>
    /// frmSelectGeotechnical - Picks a geotechnical from the library.
    /// </summary>
    public partial class frmSelectGeotechnical : frmSelectLibraryItem
    {
        public frmSelectGeotechnical()
        {
            InitializeComponent();
        }

        public CGeotechnical SelectedGeotechnical
        {
            // Selected only ever receives a geotechnical entry, from this setter or the list, so
            // the cast succeeds; null passes through.
            get { return (CGeotechnical)Selected; }
            set { Selected = value; }
        }

        protected override IEnumerable<CFADDataSection> GetItems()
        {
            return CSystemState.GeotechnicalCollection.Values;
        }
    }
}
