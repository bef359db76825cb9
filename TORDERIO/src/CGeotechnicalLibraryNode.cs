/*
 * Wraps a CGeotechnical object as a tree node, handing it plus an optional name and context menu
 * to the CFADDataTreeNode base, and reads it back through a typed property.
 */
namespace TORDERIO
{
    internal class CGeotechnicalLibraryNode : CFADDataTreeNode
    {
        public CGeotechnicalLibraryNode(CGeotechnical geotechnical) : base(geotechnical)
        { }

        public CGeotechnicalLibraryNode(CGeotechnical geotechnical, string name) : base(geotechnical, name)
        { }

        public CGeotechnicalLibraryNode(CGeotechnical geotechnical, string name, System.Windows.Forms.ContextMenuStrip menuStrip) : base(geotechnical, name, menuStrip)
        { }

        public CGeotechnical Geotechnical
        {
            get
            {
                // The explicit cast throws if the base field holds anything other than a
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
