/*
 * Tree node holding a CConcrete: each constructor hands it to CFADDataTreeNode, and Concrete reads
 * or replaces the inherited m_TORDERIODataSelection.
 */
namespace TORDERIO
{
    public class CConcreteNode : CFADDataTreeNode
    {
        public CConcreteNode(CConcrete concrete) : base(concrete)
        {
        }

        public CConcreteNode(CConcrete concrete, string name) : base(concrete, name)
        {
        }

        public CConcreteNode(CConcrete concrete, string name, System.Windows.Forms.ContextMenuStrip menuStrip) : base(concrete, name, menuStrip)
        {
        }

        public CConcrete Concrete
        {
            // The cast throws InvalidCastException if the selection holds something other than a
            // CConcrete.
            get => (CConcrete)m_TORDERIODataSelection;
            set => m_TORDERIODataSelection = value;
        }
    }
}
