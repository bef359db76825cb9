using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace TORDERIO
{
	#region CFADDataTreeNode

	/// <summary>
	/// Tree node that keeps its own list of data children apart from the visible TreeNode.Nodes, so
	/// a child can be hidden and later shown again at its old position.
	/// </summary>
	public class CFADDataTreeNode : TreeNode
	{
		#region Protected data members

		protected frmMain m_MainForm = null;
		protected CFADDataSection m_TORDERIODataSelection = null;
		private CFADDataTreeNodeCollection m_TORDERIODataNodes = new CFADDataTreeNodeCollection();
		private bool visible = true;
		private bool holdChecked;
		/// <summary>
		/// Child visibility saved when this node is hidden, restored when it is shown again.
		/// </summary>
		private Dictionary<CFADDataTreeNode, bool> holdChildVisibility = new Dictionary<CFADDataTreeNode, bool>(); 
		private bool holdExpanded;
		private CFADDataTreeNode m_TORDERIODataParent = null;
		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Constructor that takes in only the text for the node and not the
		/// data section. This constructor will call the base constructor
		/// to set its label to the string supplied but will not store a
		/// TORDERIO object for later retrieval.
		/// </summary>
		/// <param name="text">Value for tree node text</param>
		public CFADDataTreeNode(string text)
			: this((CFADDataSection)null, text)
		{
		}
		/// <summary>
		/// Constructor that takes in only the text for the node and not the
		/// data section. This constructor will call the base constructor
		/// to set its label to the string supplied but will not store a
		/// TORDERIO object for later retrieval.
		/// </summary>
		/// <param name="text">Value for tree node text</param>
		/// <param name="menuStrip">Context Menu Strip</param>
		public CFADDataTreeNode(string text, ContextMenuStrip menuStrip)
			: this((CFADDataSection)null, text, menuStrip)
		{
		}

		protected CFADDataTreeNode(CFADDataSection torderioDataSelection)
		{
			// The three handlers keep the visible Nodes and each child's data parent in step with
			// every change to TORDERIODataNodes.
			m_TORDERIODataNodes.AddedNode += new CFADDataTreeNodeCollection.ListChangedHandler(m_TORDERIODataNodes_AddedNode);
			m_TORDERIODataNodes.InsertedNode += m_TORDERIODataNodes_InsertedNode;
			m_TORDERIODataNodes.RemovedNode += m_TORDERIODataNodes_RemovedNode;

			m_MainForm = CSystemState.MainForm;
			m_TORDERIODataSelection = torderioDataSelection;
			holdChecked = Checked;
			holdExpanded = IsExpanded;
		}

		protected CFADDataTreeNode(CFADDataSection torderioDataSelection, string name)
			: this(torderioDataSelection)
		{
			NodeName = name;
		}

		/// <param name="torderioDataSelection"></param>
		/// <param name="name"></param>
		/// <param name="menuStrip">Context Menu Strip</param>
		protected CFADDataTreeNode(CFADDataSection torderioDataSelection, string name, ContextMenuStrip menuStrip): this(torderioDataSelection, name)
		{
			ContextMenuStrip = menuStrip;
		}
        #endregion

		public void OnDoubleClick()
		{
		}

		#region CFADDataTreeNodeCollection event handlers

		/// <summary>
		/// Only visible children go into the displayed tree; hidden ones are still kept in
		/// TORDERIODataNodes.
		/// </summary>
		private void m_TORDERIODataNodes_AddedNode(CFADDataTreeNode node)
		{
			if(node.Visible)
			{
				Nodes.Add(node);
			}
			SetTORDERIODataParentToThis(node);
		}
		/// <summary>
		/// Inserted nodes go through MakeNodeVisible, so their displayed index counts only the
		/// visible siblings ahead of them.
		/// </summary>
		private void m_TORDERIODataNodes_InsertedNode(CFADDataTreeNode node)
		{
			if(node.Visible)
			{
				MakeNodeVisible(node);
			}
			SetTORDERIODataParentToThis(node);
		}
		/// <summary>
		/// The node may be absent from Nodes if it was hidden, so the check keeps Remove from
		/// acting on a node that is not there.
		/// </summary>
		private void m_TORDERIODataNodes_RemovedNode(CFADDataTreeNode node)
		{
			if (Nodes.Contains(node))
			{
				Nodes.Remove(node);
			}
			node.m_TORDERIODataParent = null;
		}
		#endregion

		public CFADDataTreeNode Find(CFADDataSection dataSection)
		{
			return TORDERIODataNodes.Find(dataSection);
		}

		/// <summary>
		/// A node has one data parent at a time; re-adding it here first takes it out of its old
		/// parent's list, which fires that parent's RemovedNode.
		/// </summary>
		private void SetTORDERIODataParentToThis(CFADDataTreeNode node)
		{
			if (node.m_TORDERIODataParent != null)
			{
				node.m_TORDERIODataParent.TORDERIODataNodes.Remove(node);
			}
			node.m_TORDERIODataParent = this;
		}

		/// <summary>
		/// The displayed index is the count of visible siblings ahead of the node in TORDERIODataNodes.
		/// With children A (visible), B (hidden), C, the index for C is 1.
		/// </summary>
		protected void MakeNodeVisible(CFADDataTreeNode node)
		{
			//Find insert index
			int newIndex = 0;
			foreach (CFADDataTreeNode child in m_TORDERIODataNodes)
			{
				if (child == node)
				{
					break;
				}
				if (child.Visible)
				{
					newIndex += 1;
				}
			}
			//Insert the node
			Nodes.Insert(newIndex, node);
		}

		#region Public methods

		public void SetDataSection(CFADDataSection value)
		{
			m_TORDERIODataSelection = value;
		}
		#endregion

		#region Public properties

		public virtual CFADDataSection TORDERIODataSelection
		{
			get { return m_TORDERIODataSelection; }
		}
		public CFADDataTreeNode TORDERIODataParent
		{
			get{return m_TORDERIODataParent;}
		}
		/// <summary>
		/// Name and Text are kept equal, so Nodes lookups by key match the shown label.
		/// </summary>
		public string NodeName
		{
			get { return Name; }
			set
			{
				Name = value;
				Text = value;
			}
		}
		public bool Visible
		{
			get { return visible; }
			// Showing needs a data parent, since the node is reinserted through m_TORDERIODataParent; a
			// parentless node throws here.
			set
			{
				if (visible == value)
				{
					return;
				}
				visible = value;
				if(visible)
				{
					// The node is reinserted before its children are restored, so their
					// MakeNodeVisible calls act on a node that is already in the tree.
					m_TORDERIODataParent.MakeNodeVisible(this);
					Checked = holdChecked;
					foreach (var child in holdChildVisibility)
					{
						if (child.Key.TORDERIODataParent == this)
						{
							child.Key.Visible = child.Value;
						}
					}
					if (holdExpanded)
					{
						Expand();
					}
					else
					{
						Collapse(true);
					}
				}
				else
				{
					// Children are hidden first and their state saved, so showing this node again
					// brings back only those that were visible before.
					foreach (CFADDataTreeNode childNode in TORDERIODataNodes)
					{
						holdChildVisibility[childNode] = childNode.Visible;
						childNode.Visible = false;
					}
					// Checked and expanded state are saved before removal, since the node is
					// cleared on hide and set back on show.
					holdChecked = Checked;
					Checked = false;
					holdExpanded = IsExpanded;
					if (m_TORDERIODataParent.Nodes.Contains(this))
					{
						m_TORDERIODataParent.Nodes.Remove(this);
					}
				}
			}
		}

		public virtual bool DefaultDoubleClickAction
		{
			get { return true; }
		}

		public CFADDataTreeNodeCollection TORDERIODataNodes
		{
			get { return m_TORDERIODataNodes; }
		}
		#endregion
	}
	#endregion

	#region CFADDataTreeNodeCollection

	/// <summary>
	/// Ordered list of data tree nodes that raises an event after each add, insert or remove, so
	/// the owning node can update the displayed tree.
	/// </summary>
	public class CFADDataTreeNodeCollection : ICollection
	{
		#region Event stuff

		public delegate void ListChangedHandler(CFADDataTreeNode node);
		public event ListChangedHandler AddedNode;
		public event ListChangedHandler InsertedNode;
		public event ListChangedHandler RemovedNode;

		#endregion

		#region Member vars

		private List<CFADDataTreeNode> nodes = new List<CFADDataTreeNode>();

		#endregion

		#region Public methods

		public void Add(CFADDataTreeNode node)
		{
			nodes.Add(node);
			if(AddedNode != null)
			{
				AddedNode(node);
			}
		}

		public void Insert(int index, CFADDataTreeNode node)
		{
			nodes.Insert(index, node);
			if(InsertedNode != null)
			{
				InsertedNode(node);
			}
		}

		/// <summary>
		/// RemovedNode is raised only when the node was actually in the list.
		/// </summary>
		public bool Remove(CFADDataTreeNode node)
		{
			bool retVal = nodes.Remove(node);
			if (retVal)
			{
				if(RemovedNode != null)
				{
					RemovedNode(node);
				}
			}
			return retVal;
		}

		public void Clear()
		{
			// Iterates over a copy, since Remove changes the list while the loop runs.
			foreach (CFADDataTreeNode node in new List<CFADDataTreeNode>(nodes))
			{
				Remove(node);
			}
		}

		public bool Contains(CFADDataTreeNode node)
		{
			return nodes.Contains(node);
		}

		public List<CFADDataTreeNode>.Enumerator GetEnumerator()
		{
			return nodes.GetEnumerator();
		}
		#endregion

		#region Public properties
		public int Count
		{
			get{return nodes.Count;}
		}

		public CFADDataTreeNode this[int index]
		{
			get{return (CFADDataTreeNode)nodes[index];}
		}

		#endregion
		#region Find methods

		/// <summary>
		/// Depth-first search through this list and all descendants; returns the first node whose
		/// data section is the same reference, or null.
		/// </summary>
		public CFADDataTreeNode Find(CFADDataSection dataSection)
		{
			CFADDataTreeNode retVal = null;
			foreach(CFADDataTreeNode node in nodes)
			{
				if(node.TORDERIODataSelection == dataSection)
				{
					retVal = node;
				}
				else
				{
					retVal = node.TORDERIODataNodes.Find(dataSection);
				}
				if(retVal != null)
				{
					break;
				}
			}
			return retVal;
		}
		#endregion

		#region ICollection Members

		/// <summary>
		/// Copies item lX into array slot lX, so with index 2 items 0 and 1 are skipped and the
		/// copy stops at the shorter of the array and the list.
		/// </summary>
		public void CopyTo(Array array, int index)
		{
			for (int lX = index; lX < array.Length && lX < nodes.Count; lX ++)
			{
				array.SetValue(nodes[lX], lX);
			}
		}

		public bool IsSynchronized
		{
			get { return false; }
		}

		public object SyncRoot
		{
			get { return syncObject; }
		}

		private object syncObject = new object();

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return nodes.GetEnumerator();
		}

		#endregion
	}
	#endregion
}
