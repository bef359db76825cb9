/*
 * Rebuilds the library tree view from the in-memory collections in CSystemState: one root node per
 * library category, each with its own context menu, and one child node per stored item. The static
 * constructor subscribes to the database change event, so each database change triggers a full
 * rebuild through Init. Init captures the expand and selection state of the previous tree before
 * clearing it and restores that state after all roots are rebuilt. Close drops the cached form and
 * tree references, so the next Init starts with no saved state.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace TORDERIO
{
    static class CLibraryExplorer
    {
        static private frmMain m_MainForm;
        /// <summary>
        /// Null before the first Init and after Close; Init uses this to decide whether there is an
        /// old tree whose state can be captured.
        /// </summary>
        static private TreeView m_LibraryExplorer;

        static private TreeNode m_FoundationRoot;
        static private TreeNode m_GeotechRoot;
        static private TreeNode m_LoadRoot;
        static private TreeNode m_PerformanceRoot;
        static private TreeNode m_BackfillRoot;
        static private TreeNode m_ConcreteRoot;
        

        /// <summary>
        /// Runs once, before the class is first used. Close does not remove this subscription, so
        /// database changes after Close still rebuild the tree through Init.
        /// </summary>
        static CLibraryExplorer()
        {
            CDatabase.DatabaseChangedEvent += OnDatabaseChangedEvent;
        }

        public static void Init(TreeStateContainer.NewNodeHandlingMethod newNodeSelectionMethod)
        {
            TreeStateContainer treeState = new TreeStateContainer();
           
            // On the first call, or after Close, there is nothing to capture and treeState stays
            // empty. BeginUpdate suspends repainting during the rebuild and is paired with
            // EndUpdate at the end of Init.
            if (m_LibraryExplorer != null)
            {
                m_LibraryExplorer.BeginUpdate();
                treeState.storeTreeState(m_LibraryExplorer);
            }

            m_MainForm = CSystemState.MainForm;
            m_LibraryExplorer = m_MainForm.treeLibraries;
            // Every node object is recreated below, so expansion and selection cannot stay on the
            // old nodes and must be reapplied from treeState.
            m_LibraryExplorer.Nodes.Clear();
            m_LibraryExplorer.CheckBoxes = false;

            m_MainForm = CSystemState.MainForm;

            m_FoundationRoot = m_LibraryExplorer.Nodes.Add(CSystemState.LibraryCategories[(int)CSystemState.CategoryIndexes.FOUNDATION]);
            m_FoundationRoot.ContextMenuStrip = m_MainForm.contextMenuFoundationRootNode;

            foreach (KeyValuePair<long, CFoundation> kvp in CSystemState.FoundationCollection)
            {
                var newNode = new CFoundationLibraryNode(kvp.Value, kvp.Value.FoundationName, CSystemState.MainForm.contextMenuFoundationNode);
                m_FoundationRoot.Nodes.Add(newNode);
            }

            m_GeotechRoot = m_LibraryExplorer.Nodes.Add(CSystemState.LibraryCategories[(int)CSystemState.CategoryIndexes.GEOTECHNICAL]);
            m_GeotechRoot.ContextMenuStrip = m_MainForm.contextMenuGeotechnicalRootNode;

           
            foreach (KeyValuePair<long, CGeotechnical> kvp in CSystemState.GeotechnicalCollection)
            {
                var newNode = new CGeotechnicalLibraryNode(kvp.Value, kvp.Value.Name, CSystemState.MainForm.contextMenuGeotechnicalNode);
                m_GeotechRoot.Nodes.Add(newNode);
            }

            m_LoadRoot = m_LibraryExplorer.Nodes.Add(CSystemState.LibraryCategories[(int)CSystemState.CategoryIndexes.LOADING]);
            m_LoadRoot.ContextMenuStrip = m_MainForm.contextMenuLoadRootNode;

            // Only loads whose Version matches the active tool are listed. Loads for other tools
            // stay in the collection but get no node.
            foreach (KeyValuePair<long, CLoad> kvp in CSystemState.LoadCollection)
            {
                if (kvp.Value.Version == CToolControl.ActiveTool)
                {
                    var newNode = new CLoadLibraryNode(kvp.Value, kvp.Value.Name, CSystemState.MainForm.contextMenuLoadNode);
                    m_LoadRoot.Nodes.Add(newNode);
                }
            }

            // The performance category appears only under the MFAD tool. Under any other tool,
            // m_PerformanceRoot keeps whatever an earlier call assigned.
            if (CToolControl.ActiveTool == CToolControl.ToolName.MFAD)
            {
                m_PerformanceRoot = m_LibraryExplorer.Nodes.Add(CSystemState.LibraryCategories[(int)CSystemState.CategoryIndexes.PERFORMANCE]);
                m_PerformanceRoot.ContextMenuStrip = m_MainForm.contextMenuPerformanceRootNode;

                foreach (KeyValuePair<long, CPerformance> kvp in CSystemState.PerformanceCollection)
                {
                    var newNode = new CPerformanceLibraryNode(kvp.Value, kvp.Value.Name, CSystemState.MainForm.contextMenuPerformanceNode);
                    m_PerformanceRoot.Nodes.Add(newNode);
                }
            }


            m_BackfillRoot = m_LibraryExplorer.Nodes.Add(CSystemState.LibraryCategories[(int)CSystemState.CategoryIndexes.BACKFILL]);
            m_BackfillRoot.ContextMenuStrip = m_MainForm.contextMenuBackfillRootNode;

            foreach (KeyValuePair<long, CBackfill> kvp in CSystemState.BackfillCollection)
            {
                var newNode = new CBackfillLibraryNode(kvp.Value, kvp.Value.Name, CSystemState.MainForm.contextMenuBackfillNode);
                m_BackfillRoot.Nodes.Add(newNode);
            }

            m_ConcreteRoot = m_LibraryExplorer.Nodes.Add(CSystemState.LibraryCategories[(int)CSystemState.CategoryIndexes.CONCRETE]);
            m_ConcreteRoot.ContextMenuStrip = m_MainForm.contextMenuConcreteRootNode;

            foreach (KeyValuePair<long, CConcrete> kvp in CSystemState.ConcreteCollection)
            {
                var newNode = new CConcreteLibraryNode(kvp.Value, kvp.Value.Name, CSystemState.MainForm.contextMenuConcreteNode);
                m_ConcreteRoot.Nodes.Add(newNode);
            }

            // This runs only after every category is rebuilt, so saved state can be matched
            // against the complete tree. newNodeSelectionMethod decides what happens to nodes that
            // were not in the saved state.
            treeState.loadTreeState(m_LibraryExplorer, newNodeSelectionMethod);
            m_LibraryExplorer.EndUpdate();
        }

        public static void Close()
        {
            m_LibraryExplorer = null;
            m_MainForm = null;
        }

        /// <summary>
        /// When the tree has keyboard focus, a new node's parent is expanded, the new node is
        /// selected and the old ones are collapsed. Otherwise new nodes are left alone, so a change
        /// made elsewhere does not move the selection.
        /// </summary>
        public static void OnDatabaseChangedEvent()
        {
            if (CSystemState.MainForm.ActiveControl == CSystemState.MainForm.treeLibraries)
            {
                Init((TreeStateContainer.NewNodeHandlingMethod.ExpandParent |
                                                            TreeStateContainer.NewNodeHandlingMethod.MakeSelected |
                                                            TreeStateContainer.NewNodeHandlingMethod.CollapseOld));
            }
            else
            {
                Init(TreeStateContainer.NewNodeHandlingMethod.Nothing);
            }
        }

    }
}
