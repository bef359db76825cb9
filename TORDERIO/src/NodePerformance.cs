/*
 * Two tree node classes with the same shape, each holding a CPerformance in the base field
 * m_TORDERIODataSelection and exposing it as a typed Performance property. Because they are
 * separate types, code can tell them apart by type check even though both wrap the same data type.
 */
using System.Windows.Forms;

namespace TORDERIO
{
    public class CPerformanceLibraryNode : CFADDataTreeNode
    {
        public CPerformanceLibraryNode(CPerformance performance) : base(performance)
        {
        }

        public CPerformanceLibraryNode(CPerformance performance, string name) : base(performance, name)
        {
        }

        public CPerformanceLibraryNode(CPerformance performance, string name,
            ContextMenuStrip menuStrip) : base(performance, name, menuStrip)
        {
        }

        public CPerformance Performance
        {
            // A null field yields null, while any non-CPerformance object stored in it throws
            // InvalidCastException here.
            get { return (CPerformance)m_TORDERIODataSelection; }
            set { m_TORDERIODataSelection = value; }
        }
    }


    public class CPerformanceNode : CFADDataTreeNode
    {
        public CPerformanceNode(CPerformance performance) : base(performance)
        {
        }

        public CPerformanceNode(CPerformance performance, string name) : base(performance, name)
        {
        }

        public CPerformanceNode(CPerformance performance, string name,
            ContextMenuStrip menuStrip) : base(performance, name, menuStrip)
        {
        }

        public CPerformance Performance
        {
            // Same cast rule as CPerformanceLibraryNode: null passes through, and other types
            // throw.
            get { return (CPerformance)m_TORDERIODataSelection; }
            set { m_TORDERIODataSelection = value; }
        }
    }
}
