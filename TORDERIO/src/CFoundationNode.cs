/*
 * Tree node built like the library node: constructors forward the foundation, name and menu to
 * CFADDataTreeNode, and Foundation exposes the base selection field as a CFoundation.
 */
using System.Windows.Forms;

namespace TORDERIO
{
    public class CFoundationNode : CFADDataTreeNode
    {
        public CFoundationNode(CFoundation foundation) : base(foundation) { }

        public CFoundationNode(CFoundation foundation, string name) : base(foundation, name) { }

        public CFoundationNode(CFoundation foundation, string name, ContextMenuStrip menuStrip) : base(foundation, name, menuStrip) { }

        public CFoundation Foundation
        {
            get
            {
                return (CFoundation)m_TORDERIODataSelection;
            }
            set
            {
                // Null is accepted here, so the getter can later return null.
                m_TORDERIODataSelection = value;
            }
        }
    }
}
