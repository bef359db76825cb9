/*
 * Two tree node classes with identical code each hold a CBackfill in the inherited
 * m_TORDERIODataSelection field. Each exposes it as a typed Backfill property, and each
 * constructor passes its arguments unchanged to the matching CFADDataTreeNode constructor.
 */
using System.Windows.Forms;
using System.Text;using NLog;

namespace TORDERIO
{
	/// <exclude/>
	public class CBackfillLibraryNode : CFADDataTreeNode
	{
		public CBackfillLibraryNode(CBackfill backfill) : base(backfill) { }
		public CBackfillLibraryNode(CBackfill backfill, string name) : base(backfill, name) { }
		public CBackfillLibraryNode(CBackfill backfill, string name, ContextMenuStrip menuStrip) : base(backfill, name, menuStrip) { }

		public CBackfill Backfill
		{
			get
			{
				// A null field returns null, but the cast throws if the field holds an object that
				// is not a CBackfill.
				return (CBackfill)m_TORDERIODataSelection;
			}

			set
			{
				// Writes the same base field that the constructors fill, so the node's selection
				// changes along with it.
				m_TORDERIODataSelection = value;
			}
		}

	}

	/// <exclude/>
	public class CBackfillNode : CFADDataTreeNode
	{
		public CBackfillNode(CBackfill backfill) : base(backfill) { }
		public CBackfillNode(CBackfill backfill, string name) : base(backfill, name) { }
		public CBackfillNode(CBackfill backfill, string name, ContextMenuStrip menuStrip) : base(backfill, name, menuStrip) { }

		public CBackfill Backfill
		{
			get
			{
				// Same cast as the library node: a null field returns null, and any non-CBackfill
				// object throws.
				return (CBackfill)m_TORDERIODataSelection;
			}

			set
			{
				m_TORDERIODataSelection = value;
			}
		}

	}

}
