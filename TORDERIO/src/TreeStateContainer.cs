using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

/// <remarks>
/// Usage:
/// 1.) Fill treeview with nodes (i.e. on startup or call loadTree method)
/// 1.) Save current tree state (call storeTreeState method)
/// 2.) Clear treeview: tree.Nodes.Clear();
/// 3.) Refill tree
/// 4.) Load saved tree state (call loadTreeState method)
/// </remarks>

namespace TORDERIO
{
    /// <summary>
    /// Node states are keyed by node Text at each level. Sibling nodes with the same text share a
    /// single saved state, and the last one stored wins.
    /// </summary>
    public class TreeStateContainer
    {
        // Constants for scrollbar functions
        private const int SCROLL_BAR_HORZ = 0;
        private const int SCROLL_BAR_VERT = 1;
        private const int WM_VSCROLL = 0x0115;
        /// <summary>
        /// The vertical scroll message takes the position in the high word and this code in the low
        /// word. For example, position 5 gives 0x50004.
        /// </summary>
        private const int SB_THUMBPOSITION = 4;

        // Different methods of dealing with nodes that were collapsed when the
        // treeState was saved.
        public enum NewNodeHandlingMethod
        {
            /// <summary>
            /// The values are powers of two so they can be combined with |. Nothing is 1, not 0, so
            /// it still sets a bit but matches none of the checks.
            /// </summary>
            Nothing = 1, ExpandParent = 2, MakeSelected = 4, EnsureVisable = 8, CollapseOld = 16
        }

        // Internal "node" object
        private class TreeNodeState
        {
            /// <summary>
            /// Child states share the container so that the "first new node handled" flags stay
            /// global across the whole tree.
            /// </summary>
            private TreeStateContainer parent;
            // Determines if node is expanded
            private bool expanded;
            // Create new TreeStateContainer
            private Dictionary<string, TreeNodeState> children = new Dictionary<string, TreeNodeState>();

            private bool selected;

            public TreeNodeState(TreeStateContainer Parent)
            {
                parent = Parent;
                expanded = false;
            }

            // Used to update previously saved states
            public void storeTreeStates(TreeStateContainer Parent, TreeNode treeNode)
            {
                parent = Parent;
                expanded = treeNode.IsExpanded;
                selected = treeNode.IsSelected;

                // Walks the whole subtree, including collapsed branches, so their inner expansion
                // survives a reload.
                foreach (TreeNode child in treeNode.Nodes)
                {
                    TreeNodeState newNodeState = new TreeNodeState(parent);
                    newNodeState.storeTreeStates(parent, child);
                    children[child.Text] = newNodeState;
                }
            }

            public bool loadTreeStates(TreeNode treeNode, NewNodeHandlingMethod newNodeMethod)
            {
                bool hasExpanded = false;
                // The state is applied before the children are visited, so an ExpandParent below
                // can still reopen a branch that was saved as collapsed.
                if (expanded) treeNode.Expand();
                else treeNode.Collapse();

                if (selected) treeNode.TreeView.SelectedNode = treeNode;

                foreach (TreeNode child in treeNode.Nodes)
                {
                    // A child with no saved state counts as a new node, and only then are the
                    // new-node options applied.
                    if (children.ContainsKey(child.Text))
                    {
                        hasExpanded |= children[child.Text].loadTreeStates(child, newNodeMethod);
                    }
                    else if (enableAutoExpand)
                    {
                        if ((newNodeMethod & NewNodeHandlingMethod.ExpandParent) == NewNodeHandlingMethod.ExpandParent)
                            treeNode.Expand();

                        // Only the first new node found across the whole load is selected.
                        if ((((newNodeMethod & NewNodeHandlingMethod.MakeSelected)
                                    == NewNodeHandlingMethod.MakeSelected)
                                && !parent.NewNodeSelectedHandled))
                        {
                            treeNode.TreeView.SelectedNode = child;
                            parent.NewNodeSelectedHandled = true;
                        }

                        if ((((newNodeMethod & NewNodeHandlingMethod.EnsureVisable)
                                    == NewNodeHandlingMethod.EnsureVisable)
                                && !parent.NewNodeEnsureVisableHandled))
                        {
                            child.EnsureVisible();
                            // Reported upward so that the saved scroll position does not undo the
                            // scroll made by EnsureVisible.
                            hasExpanded = true;
                            parent.NewNodeEnsureVisableHandled = true;
                        }

                    }
                }

                return hasExpanded;
            }
        }

        // Holods all nodes states
        private Dictionary<string, TreeNodeState> nodes = new Dictionary<string, TreeNodeState>();

        public TreeStateContainer() {}

        /// <summary>
        /// Entries are added or replaced by key but never cleared, so nodes removed since an
        /// earlier store keep their old state.
        /// </summary>
        public void storeTreeState(TreeView tree)
        {
            // Store scroll bar position
            try
            {
                // Scroll failures are only logged, so node states are still stored.
                horizontalScrollBarPosition = GetScrollPos((int)tree.Handle, SCROLL_BAR_HORZ);
                verticalScrollBarPosition = GetScrollPos((int)tree.Handle, SCROLL_BAR_VERT);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Source + "\n" + ex.StackTrace);
            }

            // Store nodes
            foreach (TreeNode node in tree.Nodes)
            {
                TreeNodeState newNodeState = new TreeNodeState(this);
                newNodeState.storeTreeStates(this, node);
                nodes[node.Text] = newNodeState;
            }
        }

        public void loadTreeState(TreeView tree)
        {
            // Only this overload resets the handled flags. Callers of the other overload must
            // reset them, or new nodes will not be selected or shown again.
            NewNodeSelectedHandled = false;
            NewNodeEnsureVisableHandled = false;
            loadTreeState(tree, NewNodeHandlingMethod.Nothing);
        }

        public void loadTreeState(TreeView tree, NewNodeHandlingMethod newNodeMethod)
        {
            bool hasExpanded = false;

            // Load node states from stored info
            foreach (TreeNode node in tree.Nodes)
            {
                // Skip items that are not in the tree
                if (nodes.ContainsKey(node.Text))
                {
                    hasExpanded |= nodes[node.Text].loadTreeStates(node, newNodeMethod);
                }
            }

            // Restore scroll bar positions
            try
            {
                // NOTE SetScrollPos without subsequent PostMessageA call 
                // does not have exact same effect. Do not remove PostMessageA!
                if (!hasExpanded)
                {
                    SetScrollPos((int)tree.Handle, SCROLL_BAR_HORZ, horizontalScrollBarPosition, false);
                    PostMessageA((int)tree.Handle, WM_VSCROLL, SB_THUMBPOSITION + (0x10000 * horizontalScrollBarPosition), 0);

                    SetScrollPos((int)tree.Handle, SCROLL_BAR_VERT, verticalScrollBarPosition, false);
                    PostMessageA((int)tree.Handle, WM_VSCROLL, SB_THUMBPOSITION + (0x10000 * verticalScrollBarPosition), 0);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Source + "\n" + ex.StackTrace);
            }
        }

        private int verticalScrollBarPosition;
        private int horizontalScrollBarPosition;

        // External func. defs for controlling scroll bars
        [DllImport("user32.dll")]
        private static extern int GetScrollPos(int hWnd, int nBar);
        [DllImport("user32.dll")]
        private static extern void SetScrollPos(int hWnd, int nBar, int pos, bool redraw);
        [DllImport("user32.dll")]
        private static extern bool PostMessageA(int hWnd, int nBar, int wParam, int lParam);

        // Indicates if the first node to be automatically 
        // SELECTEDhas been selected yet.
        public bool NewNodeSelectedHandled
        {
            get;
            set;
        }

        // Indicates if the first node to be automatically 
        // ENSURE_VISABLE has been visablized yet.
        public bool NewNodeEnsureVisableHandled
        {
            get;
            set;
        }

        /// <summary>
        /// This is static, so the setting applies to every container in the process.
        /// </summary>
        private static bool enableAutoExpand = true;
        /// <summary>
        /// If true, new nodes are automatically expanded, selected and visalized. (See NewNodeHandlingMethod)
        /// </summary>
        public static bool EnableAutoExpand
        {
            get { return enableAutoExpand; }
            set { enableAutoExpand = value; }
        }
    }
}
