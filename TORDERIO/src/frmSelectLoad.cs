using System.Collections.Generic;
using System.Linq;

namespace TORDERIO
{
    /// <summary>
    /// frmSelectLoad - Picks an applied load from the library; as in the library tree, only
    /// loads of the active tool are listed.
    /// </summary>
    public partial class frmSelectLoad : frmSelectLibraryItem
    {
        public frmSelectLoad()
        {
            InitializeComponent();
        }

        public CLoad SelectedLoad
        {
            get { return (CLoad)Selected; }
            set { Selected = value; }
        }

        protected override IEnumerable<CFADDataSection> GetItems()
        {
            return CSystemState.LoadCollection.Values.Where(l => l.Version == CToolControl.ActiveTool);
        }
    }
}
