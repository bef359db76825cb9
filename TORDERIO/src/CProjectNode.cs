using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// Tree node holding one CProject; the project is kept in the base field m_TORDERIODataSelection.
    /// </summary>
    public class CProjectNode : CFADDataTreeNode
    {
        public CProjectNode(CProject project) : base(project) 
        {
            
        }
        public CProjectNode(CProject project, string name) : base(project, name)
        {

        }
        public CProjectNode(CProject project, string name, ContextMenuStrip menuStrip) : base(project, name, menuStrip)
        {

        }
        public CProject Project
        {
            // Casts the shared base field, so it throws InvalidCastException if something else was
            // stored there.
            get { return (CProject)this.m_TORDERIODataSelection; }
            set { this.m_TORDERIODataSelection = value; }
        }

    }
}
