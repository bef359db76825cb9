/*
 * Tree node holding a CLoad: its constructors pass the load, optional name and context menu to
 * CFADDataTreeNode, and Load reads it back.
 */
using System.Windows.Forms;

namespace TORDERIO
{
    internal class CLoadLibraryNode : TORDERIO.CFADDataTreeNode
    {
        public CLoadLibraryNode(CLoad load)
            : base(load)
        {
            // intentionally blank
        }
        public CLoadLibraryNode(CLoad load, string name) :
            base(load, name)
        {
            // intentionally blank
        }
        public CLoadLibraryNode(CLoad load, string name, ContextMenuStrip menuStrip) :
            base(load, name, menuStrip)
        {
            // intentionally blank
        }
        public CLoad Load
        {
            // Casts the base field back to CLoad; a null field yields null, while an object of
            // another type throws.
            get { return (CLoad)m_TORDERIODataSelection; }
            set { m_TORDERIODataSelection = value; }
        }
    }
}
