/*
 * Gives a CFADDataTreeNode typed access to its structure: constructors hand the structure to the
 * base, and Structure reads and writes that base field.
 */
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// Tree node holding one CStructure in the base field m_TORDERIODataSelection.
    /// </summary>
    public class CStructureNode : CFADDataTreeNode
    {
        public CStructureNode(CStructure structure) : base(structure) 
        {
            
        }
        public CStructureNode(CStructure structure, string name) : base(structure, name)
        {

        }
        public CStructureNode(CStructure structure, string name, ContextMenuStrip menuStrip) : base(structure, name, menuStrip)
        {

        }
        public CStructure Structure
        {
            // Throws InvalidCastException if the base field holds an object that is not a
            // CStructure; a null field yields null.
            get { return (CStructure)this.m_TORDERIODataSelection; }
            set { this.m_TORDERIODataSelection = value; }
        }

    }
}
