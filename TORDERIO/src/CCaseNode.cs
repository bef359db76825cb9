/*
 * Tree node that carries a CCase, passing it to the base class when built and returning it through
 * the typed Case property.
 */
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// Case node for the tree
    /// </summary>
    class CCaseNode : CFADDataTreeNode
    {
        public CCaseNode(CCase Case)
            : base(Case)
        {

        }

        public CCaseNode(CCase Case, string name)
            : base(Case, name)
        {
        }

        public CCaseNode(CCase Case, string name, ContextMenuStrip menuStrip)
            : base(Case, name, menuStrip)
        {
        }

        #region Properties
        /// <summary>
        /// case
        /// </summary>
        public CCase Case
        {
            // The case is stored in the base selection field, so this cast throws
            // InvalidCastException if that field holds anything other than a CCase or null.
            get { return (CCase)m_TORDERIODataSelection; }
            set { m_TORDERIODataSelection = value; }
        }
        #endregion Properties


    }
}
