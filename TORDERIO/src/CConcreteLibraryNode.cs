namespace TORDERIO
{
    public class CConcreteLibraryNode : CFADDataTreeNode
    {
        public CConcreteLibraryNode(CConcrete concrete) : base(concrete)
        {
        }

        public CConcreteLibraryNode(CConcrete concrete, string name) : base(concrete, name)
        {
        }

        public CConcreteLibraryNode(CConcrete concrete, string name, System.Windows.Forms.ContextMenuStrip menuStrip) : base(concrete, name, menuStrip)
        {
        }

        public CConcrete Concrete
        {
            // The getter casts the base selection back to CConcrete, so anything else stored in
            // m_TORDERIODataSelection throws InvalidCastException here.
            get => (CConcrete)m_TORDERIODataSelection;
            set => m_TORDERIODataSelection = value;
        }
    }
}
