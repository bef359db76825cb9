/*
 * Public tree node bound to a CLoad, built through the matching CFADDataTreeNode constructors,
 * with Load giving typed access to the base selection field.
 */
using System.Windows.Forms;

namespace TORDERIO
{
    public class CLoadNode : CFADDataTreeNode
    {
        public CLoadNode(CLoad load)
            : base(load)
        {
            // intentionally blank
        }
        public CLoadNode(CLoad load, string name) :
            base(load, name)
        {
            // intentionally blank
        }
        public CLoadNode(CLoad load, string name, ContextMenuStrip menuStrip) :
            base(load, name, menuStrip)
        {
            // intentionally blank
        }

        public CLoad Load
        {
            get { return (CLoad)m_TORDERIODataSelection; }
            // Stores the load in the base selection field, which the getter casts back to CLoad.
            set { m_TORDERIODataSelection = value; }
        }
    }
}
