/*
 * A tree node that carries a COutputData. The constructors hand it to the CFADDataTreeNode base,
 * and OutputData reads and writes it through the base field m_TORDERIODataSelection.
 */
using System.Windows.Forms;
using TORDERIO;

namespace TORDERIO
{
    public class COutputDataNode : CFADDataTreeNode
    {
        public COutputDataNode(COutputData output) : base(output)
        {
        }

        public COutputDataNode(COutputData output, string name) : base(output, name)
        {
        }

        public COutputDataNode(COutputData output, string name, ContextMenuStrip menuStrip) : base(output, name, menuStrip)
        {
        }

        public COutputData OutputData
        {
            // If the shared field holds an object that is not a COutputData, this cast throws
            // InvalidCastException; a null field returns null.
            get { return (COutputData)m_TORDERIODataSelection; }
            set { m_TORDERIODataSelection = (COutputData)value; }
        }
    }
}
