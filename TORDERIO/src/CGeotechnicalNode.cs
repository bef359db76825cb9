/*
 * Holds a CGeotechnical object as a tree node through the CFADDataTreeNode base constructors, with
 * an optional name and context menu, and returns it through a typed property.
 */
namespace TORDERIO
{
    internal class CGeotechnicalNode : CFADDataTreeNode
    {
        public CGeotechnicalNode(CGeotechnical geotechnical) : base(geotechnical)
        { }

        public CGeotechnicalNode(CGeotechnical geotechnical, string name) : base(geotechnical, name)
        { }

        public CGeotechnicalNode(CGeotechnical geotechnical, string name, System.Windows.Forms.ContextMenuStrip menuStrip) : base(geotechnical, name, menuStrip)
        { }

        public CGeotechnical Geotechnical
        {
            get
            {
                // The explicit cast fails at run time unless the stored base field is a
                // CGeotechnical or null.
                return (CGeotechnical)m_TORDERIODataSelection;
            }
            set
            {
                m_TORDERIODataSelection = value;
            }
        }
    }
}
