/*
 * Tree node that carries a CFoundation; each constructor passes the foundation, plus an optional
 * name and context menu, to CFADDataTreeNode, and Foundation reads and writes the base selection
 * field.
 */
using System.Windows.Forms;


namespace TORDERIO
{
    public class CFoundationLibraryNode : CFADDataTreeNode
    {

        public CFoundationLibraryNode(CFoundation foundation) : base(foundation) { }
        public CFoundationLibraryNode(CFoundation foundation, string name) : base(foundation, name) { }
        public CFoundationLibraryNode(CFoundation foundation, string name, ContextMenuStrip menuStrip) : base (foundation, name, menuStrip) { }

       public CFoundation Foundation
        {
            get
            {
                // A null field returns null; any other non-CFoundation value makes the cast throw.
                return (CFoundation)m_TORDERIODataSelection;
            }
            set
            {
                m_TORDERIODataSelection = value;
            }
        }
    }
}
