/*
 * Gives a CFADDataTreeNode typed access to its report: every constructor hands the report to the
 * base, and the Report property reads and writes that same base field through a cast.
 */
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// Tree node holding one CReport in the base field m_TORDERIODataSelection.
    /// </summary>
    public class CReportNode : CFADDataTreeNode
    {
        public CReportNode(CReport report) : base(report)
        {

        }
        public CReportNode(CReport report, string name) : base(report, name)
        {

        }
        public CReportNode(CReport report, string name, ContextMenuStrip menuStrip) : base(report, name, menuStrip)
        {

        }
        public CReport Report
        {
            // A null field passes the cast and yields null.
            get { return (CReport)this.m_TORDERIODataSelection; }
            set { this.m_TORDERIODataSelection = value; }
        }

    }
}
