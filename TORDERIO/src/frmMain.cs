/*
 * Main window of the program: a project tree and a library tree, the menus that act on their
 * nodes, and the start-up sequence. Selecting a node runs setActiveNode, which fills the
 * m_Selected* fields for that node and for each of its ancestors. The Open, New and Clone methods
 * load one of the shared editor dialogs with those fields and show it modally. The form reacts to
 * the editors' static add and update events by writing through CDatabase or refreshing tree nodes.
 * At start-up, frmMain_Load logs in to the license, checks for updates and asks for a tool.
 * frmMain_Shown then opens the database and builds the trees, and tmrLicenseCheck rechecks the
 * license for as long as the form runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Aladdin.HASP;
using com.garravan.Client.Sample;
using NLog;

namespace TORDERIO
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Each delete delegate receives the object being deleted. The matching RaiseDelete method
        /// passes the m_Selected field of that kind, so the selection has to be current before the
        /// event is raised.
        /// </summary>
        public delegate void DeleteProjectEventHandler(CProject DeleteProjectEventData);
        public delegate void DeleteStructureEventHandler(CStructure DeleteStructureEventData);
        public delegate void DeleteCaseEventHandler(CCase DeleteCaseEventData);
        public delegate void DeleteFoundationEventHandler(CFoundation DeleteFoundationEventData);
        public delegate void DeleteGeotechnicalEventHandler(CGeotechnical DeleteGeotechnicalEventData);
        public delegate void DeleteLoadEventHandler(CLoad DeleteLoadEventData);
        public delegate void DeletePerformanceEventHandler(CPerformance DeletePerformanceEventData);
        public delegate void DeleteBackfillEventHandler(CBackfill DeleteBackfillEventData);
        public delegate void DeleteConcreteEventHandler(CConcrete DeleteConcreteEventData);
        /// <summary>
        /// One logger for the class. It records start-up license status, the database paths tried,
        /// and exceptions that OpenDatabase, SaveDatabase and CopyDatabase turn into UpdateResult
        /// codes.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The editor dialogs are created once and reused for every open. Each use calls LoadData
        /// before ShowDialog, so the previous item's values are replaced rather than kept.
        /// </summary>
        public frmVersionSelection dlgVersionSelection = new frmVersionSelection();
        public frmCase dlgCase = new frmCase();
        public frmFoundation dlgFoundation = new frmFoundation();
        public frmGeotechnical dlgGeotechnical = new frmGeotechnical();
        /// <summary>
        /// dlgLoad stays null until SetupFormForSelectedTool creates frmLoad or frmTLoad for the
        /// active tool. CloseCurrentWindow checks it for null before touching it.
        /// </summary>
        public frmLoadBase dlgLoad;  //Cannot assign Load to default, it depends on subclass
        public frmPerformance dlgPerformance = new frmPerformance();
        public frmBackfill dlgBackfill = new frmBackfill();
        public frmConcrete dlgConcrete = new frmConcrete();
        public frmProjects dlgProjects = new frmProjects();
        public frmStructure dlgStructure = new frmStructure();

        /// <summary>
        /// setActiveNode keeps these data fields current. It walks from the root down to the
        /// clicked node, so selecting a foundation under a case also sets the project, structure
        /// and case fields. A field of one kind keeps its last value while a node of another kind
        /// is selected.
        /// </summary>
        private CProject m_SelectedProject;
        private CStructure m_SelectedStructure;
        private CCase m_SelectedCase;
        private CFoundation m_SelectedFoundation;
        private CGeotechnical m_SelectedGeotechnical;
        private CLoad m_SelectedLoad;
        private CPerformance m_SelectedPerformance;
        private CBackfill m_SelectedBackfill;
        private CConcrete m_SelectedConcrete;
        private COutputData m_SelectedOutputData;
        private CReport m_SelectedReport;
        /// <summary>
        /// Ends up holding the node passed to the outermost setActiveNode call, because the
        /// ancestors are visited first and the clicked node is assigned last. The Add event
        /// handlers test whether it is a case node to decide where a new library item goes.
        /// </summary>
        private TreeNode m_SelectedNode;
        private CProjectNode m_SelectedProjectNode;
        private CStructureNode m_SelectedStructureNode;
        private CCaseNode m_SelectedCaseNode;
        private CFoundationNode m_SelectedFoundationNode;
        private CGeotechnicalNode m_SelectedGeotechnicalNode;
        private CLoadNode m_SelectedLoadNode;
        private CPerformanceNode m_SelectedPerformanceNode;
        private CBackfillNode m_SelectedBackfillNode;
        private CConcreteNode m_SelectedConcreteNode;
        private COutputDataNode m_SelectedOutputDataNode;
        private CReportNode m_SelectedReportNode;
        /// <summary>
        /// Library-tree node fields. setActiveNode nulls the project-tree node field of the same
        /// kind when one of these is chosen, and nulls this one when a node of the same kind under
        /// a case is chosen. So at most one of each pair is set, and the update handlers write the
        /// edited object into whichever one it is.
        /// </summary>
        private CFoundationLibraryNode m_SelectedFoundationLibraryNode;
        private CGeotechnicalLibraryNode m_SelectedGeotechnicalLibraryNode;
        private CLoadLibraryNode m_SelectedLoadLibraryNode;
        private CPerformanceLibraryNode m_SelectedPerformanceLibraryNode;
        private CBackfillLibraryNode m_SelectedBackfillLibraryNode;
        private CConcreteLibraryNode m_SelectedConcreteLibraryNode;
        /// <summary>
        /// Set first in frmMain_FormClosing. ReloadDataFromDatabase checks it and skips rebuilding
        /// the trees once closing has begun.
        /// </summary>
        private bool formClosing = false;
        /// <summary>
        /// Mirrors the last SetEnableAnalysis argument. EvaluateDatabaseOpenResult clears it at
        /// entry, so the analysis menus stay enabled only when that call reaches its success
        /// branch.
        /// </summary>
        private bool InputDataAnalysisEnabled = false;

	/// <summary>
	/// Quiet period used by databaseUpdateMonitor_Changed. A file change within this many seconds
	/// of CDatabase.LastDBUpdateTime does not trigger a reload.
	/// </summary>
	double m_DBUpdateTimeWindowInSeconds = 20.0;

        /// <summary>
        /// Static delete events, raised by the RaiseDelete methods after the user confirms.
        /// AddDataListeners subscribes this form's OnDelete handlers. Because the events are
        /// static, each subscription adds a handler for the whole process.
        /// </summary>
        public static event DeleteProjectEventHandler DeleteProjectEvent;
        public static event DeleteStructureEventHandler DeleteStructureEvent;
        public static event DeleteCaseEventHandler DeleteCaseEvent;
        public static event DeleteFoundationEventHandler DeleteFoundationEvent;
        public static event DeleteGeotechnicalEventHandler DeleteGeotechnicalEvent;
        public static event DeleteLoadEventHandler DeleteLoadEvent;
        public static event DeletePerformanceEventHandler DeletePerformanceEvent;
        public static event DeleteBackfillEventHandler DeleteBackfillEvent;
        public static event DeleteConcreteEventHandler DeleteConcreteEvent;
        /// <summary>
        /// Signalled by myProc_Exited when the external license installer ends. installHASP blocks
        /// on it with WaitOne. As an AutoResetEvent, each Set releases one wait and then resets, so
        /// a later install waits again.
        /// </summary>
        AutoResetEvent haspInstallComplete = new AutoResetEvent(false);

        /// <summary>
        /// Registers this instance as CSystemState.MainForm right after the controls exist. Other
        /// code reaches the main form through that static, including this form's own dlgFoundation
        /// calls. The icon set here replaces the one loaded from the form resources in
        /// InitializeComponent.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            CSystemState.MainForm = this;

            this.Icon = global::TORDERIO.Properties.Resources.TORDERIO_Icon;
        }

        /// <summary>
        /// Closes any visible editor and clears the active classes. It then opens the project
        /// dialog with no project (LoadData(null)), which the dialog treats as a new entry.
        /// </summary>
        private void NewProject()
        {
            CloseCurrentWindow();

            CSystemState.ResetActiveClasses();

            dlgProjects.LoadData(null);
            dlgProjects.ShowDialog(this);
        }

        /// <summary>
        /// Unlike NewProject, this leaves the active classes as they are and loads the project that
        /// setActiveNode last stored.
        /// </summary>
        private void OpenProject()
        {
            CloseCurrentWindow();
            
            dlgProjects.LoadData(m_SelectedProject);
            dlgProjects.ShowDialog(this);
        }

        private void ImportProject()
        {
        }

        private void ExportProject()
        {
        }

        private void SaveAsProject()
        {
        }

        /// <summary>
        /// The confirmation box is owned by the top-most open form so it appears above any open
        /// dialog. Only Yes raises the event; the subscribers of DeleteProjectEvent do any
        /// deleting.
        /// </summary>
        private void DeleteProject()
        {
            var result = MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "Are you sure you want to permanently delete this project?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                RaiseDeleteProjectEvent();
            }
        }

        /// <summary>
        /// ParentProject is set after LoadData(null) and before ShowDialog, so the dialog knows
        /// which project a saved structure belongs to.
        /// </summary>
        private void NewStructure()
        {
            CloseCurrentWindow();
            CSystemState.ResetActiveClasses();
            
            dlgStructure.LoadData(null);
            dlgStructure.ParentProject = m_SelectedProject;
            dlgStructure.ShowDialog(this);
        }

        /// <summary>
        /// Reopens the selected structure. ParentProject comes from m_SelectedProject, which
        /// setActiveNode filled from the structure node's ancestor.
        /// </summary>
        private void OpenStructure()
        {
            CloseCurrentWindow();

            dlgStructure.LoadData(m_SelectedStructure);
            dlgStructure.ParentProject = m_SelectedProject;
            dlgStructure.ShowDialog(this);
        }

        private void ImportStructure()
        {
        }

        private void ExportStructure()
        {
        }

        private void SaveAsStructure()
        {
        }

        private void DeleteStructure()
        {
            var result = MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "Are you sure you want to permanently delete this structure?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                RaiseDeleteStructureEvent();
            }
        }

        /// <summary>
        /// The selected structure is passed both to LoadData and as ParentStructure.
        /// m_SelectedStructure must already be set by a selection under a structure.
        /// </summary>
        private void NewCase()
        {
            CloseCurrentWindow();
            CSystemState.ResetActiveClasses();
            
            dlgCase.LoadData(m_SelectedStructure);
            dlgCase.ParentStructure = m_SelectedStructure;
            dlgCase.ShowDialog(this);
        }

        /// <summary>
        /// Opens the case editor without asking for a particular tab.
        /// </summary>
        private DialogResult OpenCase()
        {
            return OpenCase(null);
        }

        /// <summary>
        /// SetTab runs before LoadData so the editor opens on the tab named by toTab, or its
        /// default when toTab is null. The DialogResult is returned so
        /// analysisToolStripMenuItem_Click can show the analysis again after an OK.
        /// </summary>
        private DialogResult OpenCase(Type toTab)
        {
            CloseCurrentWindow();
            dlgCase.SetTab(toTab);
            dlgCase.LoadData(m_SelectedCase);
            dlgCase.ParentStructure = m_SelectedStructure;
            return dlgCase.ShowDialog(this);
        }

        /// <summary>
        /// LoadData with the clone flag set makes the editor build a copy of the selected case.
        /// deepClone is passed through to choose how far the copy goes.
        /// </summary>
        private void CloneCase(bool deepClone)
        {
            CloseCurrentWindow();
            dlgCase.LoadData(m_SelectedCase, true, deepClone);
            dlgCase.ParentStructure = m_SelectedStructure;
            dlgCase.ShowDialog(this);
        }

        private void ImportCase()
        {
        }

        private void ExportCase()
        {
        }

        private void DeleteCase()
        {
            var result = MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "Are you sure you want to permanently delete this case?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                RaiseDeleteCaseEvent();
            }
        }

        /// <summary>
        /// setPoleType is called with true before the dialog and with false after it returns, both
        /// using the selected case's DirectEmbedded value. m_SelectedCase is dereferenced, so a
        /// case must already be selected.
        /// </summary>
        private void NewFoundation()
        {
            CloseCurrentWindow();

            dlgFoundation.LoadData((CFADDataSection)null);
            CSystemState.MainForm.dlgFoundation.setPoleType(m_SelectedCase.DirectEmbedded, true);

            dlgFoundation.ShowDialog(this);
            CSystemState.MainForm.dlgFoundation.setPoleType(m_SelectedCase.DirectEmbedded, false);
            
        }

        /// <summary>
        /// The case ID is nonzero only when the foundation was picked under a case in the project
        /// tree. That makes setPoleType's second argument true there and false from the library
        /// tree. Example: a foundation under case 7 gives setCurrentCase(7) and true; the same
        /// foundation in the library tree gives 0 and false.
        /// </summary>
        private void OpenFoundation()
        {
            CloseCurrentWindow();

            dlgFoundation.setCurrentCase(m_CaseIDForLibraryNodeSelectedInProjectTree);
            dlgFoundation.setPoleType(m_SelectedFoundation.FoundationPoleType, m_CaseIDForLibraryNodeSelectedInProjectTree > 0);
            dlgFoundation.LoadData(m_SelectedFoundation, false);
            dlgFoundation.ShowDialog(this);
        }

        /// <summary>
        /// LoadData with the clone flag true makes the editor start a copy of the selected
        /// foundation. The pole type comes from the source foundation, with the flag false.
        /// </summary>
        private void CloneFoundation()
        {
            CloseCurrentWindow();

            dlgFoundation.LoadData(m_SelectedFoundation, true);
            dlgFoundation.setPoleType(m_SelectedFoundation.FoundationPoleType, false);
            dlgFoundation.ShowDialog(this);
        }

        private void ImportFoundation()
        {
        }

        private void ExportFoundation()
        {
        }

        private void SaveAsFoundation()
        {
        }

        /// <summary>
        /// After Yes, the delete event is raised only when a foundation is selected and its
        /// CheckForMultipleAssociations call returns true; otherwise nothing further happens here.
        /// The same test guards the other library deletes below.
        /// </summary>
        private void DeleteFoundation()
        {
            var result = MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "Are you sure you want to permanently delete this foundation?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                if (m_SelectedFoundation != null && m_SelectedFoundation.CheckForMultipleAssociations()) RaiseDeleteFoundationEvent();

                
            }
        }

        /// <summary>
        /// The cast to CFADDataSection selects the LoadData overload that takes the base section
        /// type when null is passed.
        /// </summary>
        private void NewGeotechnical()
        {
            CloseCurrentWindow();

            dlgGeotechnical.LoadData((CFADDataSection)null);
            dlgGeotechnical.ShowDialog(this);
        }

        /// <summary>
        /// Hands the editor the case ID that setActiveNode recorded, which is zero when the item
        /// came from the library tree, and loads the selected geotechnical item without the clone
        /// flag.
        /// </summary>
        private void OpenGeotechnical()
        {
            CloseCurrentWindow();

            dlgGeotechnical.setCurrentCase(m_CaseIDForLibraryNodeSelectedInProjectTree);
            dlgGeotechnical.LoadData(m_SelectedGeotechnical, false);
            dlgGeotechnical.ShowDialog(this);
        }

        private void CloneGeotechnical()
        {
            CloseCurrentWindow();

            dlgGeotechnical.LoadData(m_SelectedGeotechnical, true);
            dlgGeotechnical.ShowDialog(this);
        }

        private void ImportGeotechnical()
        {
        }

        private void ExportGeotechnical()
        {
        }

        private void SaveAsGeotechnical()
        {
        }

        private void DeleteGeotechnical()
        {
            var result = MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "Are you sure you want to permanently delete this geotechnical parameter library?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                if (m_SelectedGeotechnical != null && m_SelectedGeotechnical.CheckForMultipleAssociations()) RaiseDeleteGeotechnicalEvent();
            }
        }

        /// <summary>
        /// Uses the tool-specific dlgLoad, so it can only run after SetupFormForSelectedTool has
        /// created that dialog.
        /// </summary>
        private void NewLoad()
        {
            CloseCurrentWindow();

            dlgLoad.LoadData((CFADDataSection)null);
            dlgLoad.ShowDialog(this);
        }

        /// <summary>
        /// Same pattern as OpenGeotechnical, through whichever load editor the active tool created.
        /// </summary>
        private void OpenLoad()
        {
            CloseCurrentWindow();

            dlgLoad.setCurrentCase(m_CaseIDForLibraryNodeSelectedInProjectTree);
            dlgLoad.LoadData(m_SelectedLoad, false);
            dlgLoad.ShowDialog(this);
        }

        private void CloneLoad()
        {
            CloseCurrentWindow();

            dlgLoad.LoadData(m_SelectedLoad,true);
            dlgLoad.ShowDialog(this);
        }

        private void ImportLoad()
        {
        }

        private void ExportLoad()
        {
        }

        private void SaveAsLoad()
        {
        }

        private void DeleteLoad()
        {
            var result = MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "Are you sure you want to permanently delete this applied activeLoad?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                if (m_SelectedLoad != null && m_SelectedLoad.CheckForMultipleAssociations()) RaiseDeleteLoadEvent();

            }
        }

        /// <summary>
        /// Opens the performance editor empty through LoadData(null), with no case ID set.
        /// </summary>
        private void NewPerformance()
        {
            CloseCurrentWindow();

            dlgPerformance.LoadData(null);
            dlgPerformance.ShowDialog(this);
        }

        private void OpenPerformance()
        {
            CloseCurrentWindow();

            dlgPerformance.setCurrentCase(m_CaseIDForLibraryNodeSelectedInProjectTree);
            dlgPerformance.LoadData(m_SelectedPerformance, false);
            dlgPerformance.ShowDialog(this);
        }

        private void ClonePerformance()
        {
            CloseCurrentWindow();

            dlgPerformance.LoadData(m_SelectedPerformance.Clone(), true);
            dlgPerformance.ShowDialog(this);
        }

        private void ImportPerformance()
        {
        }

        private void ExportPerformance()
        {
        }

        private void SaveAsPerformance()
        {
        }

        private void DeletePerformance()
        {
            var result = MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "Are you sure you want to permanently delete this performance criteria?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                if (m_SelectedPerformance != null && m_SelectedPerformance.CheckForMultipleAssociations()) RaiseDeletePerformanceEvent();

            }
        }

        private void NewBackfill()
        {
            CloseCurrentWindow();

            dlgBackfill.LoadData(null);
            dlgBackfill.ShowDialog(this);
        }

        /// <summary>
        /// Passes the case context before LoadData so the backfill editor knows whether it was
        /// opened under a case.
        /// </summary>
        private void OpenBackfill()
        {
            CloseCurrentWindow();

            dlgBackfill.setCurrentCase(m_CaseIDForLibraryNodeSelectedInProjectTree);
            dlgBackfill.LoadData(m_SelectedBackfill, false);
            dlgBackfill.ShowDialog(this);
        }

        private void CloneBackfill()
        {
            CloseCurrentWindow();

            dlgBackfill.LoadData(m_SelectedBackfill, true);
            dlgBackfill.ShowDialog(this);
        }

        private void ImportBackfill()
        {
        }

        private void ExportBackfill()
        {
        }

        private void SaveAsBackfill()
        {
        }

        private void DeleteBackfill()
        {
            var result = MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "Are you sure you want to permanently delete this backfill?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                if (m_SelectedBackfill != null && m_SelectedBackfill.CheckForMultipleAssociations()) RaiseDeleteBackfillEvent();
            }
        }

        /// <summary>
        /// The second argument is the same clone flag that OpenConcrete and CloneConcrete pass,
        /// here false for a new, empty item.
        /// </summary>
        private void NewConcrete()
        {
            CloseCurrentWindow();
            dlgConcrete.LoadData((CFADDataSection)null, false);
            dlgConcrete.ShowDialog(this);
        }

        private void OpenConcrete()
        {
            CloseCurrentWindow();
            dlgConcrete.setCurrentCase(m_CaseIDForLibraryNodeSelectedInProjectTree);
            dlgConcrete.LoadData(m_SelectedConcrete, false);
            dlgConcrete.ShowDialog(this);
        }

        private void CloneConcrete()
        {
            CloseCurrentWindow();

            dlgConcrete.LoadData(m_SelectedConcrete, true);
            dlgConcrete.ShowDialog(this);
        }

        private void ImportConcrete()
        {
        }

        private void ExportConcrete()
        {
        }

        private void SaveAsConcrete()
        {
        }

        private void DeleteConcrete()
        {
            var result =
                MessageBox.Show(CSystemState.getLastOpenTopMostForm(),
                    "Are you sure you want to permanently delete this concrete?", "Warning", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                if (m_SelectedConcrete != null && m_SelectedConcrete.CheckForMultipleAssociations())
                    RaiseDeleteConcreteEvent();
            }
        }

        private void NewOutputData()
        {
        }

        /// <summary>
        /// setActiveNode has already walked up from the output node, so m_SelectedCaseNode is the
        /// case that owns this output when the shortcut runs.
        /// </summary>
        private void OpenOutputData()
        {
            // Output data is shown by the analysis of the case it belongs to.
            setActiveRunAnalysisCaseMenuItem_Click(this, EventArgs.Empty);
        }

        private void ImportOutputData()
        {
        }

        private void ExportOutputData()
        {
        }

        private void SaveAsOutputData()
        {
        }

        /// <summary>
        /// Output data has no delete event. After Yes, and only if an output node has been
        /// selected, CDatabase deletes it directly.
        /// </summary>
        private void DeleteOutputData()
        {
            var result = MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "Are you sure you want to permanently delete this output data?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes && m_SelectedOutputData != null)
                CDatabase.DeleteOutputData(m_SelectedOutputData);
        }

        private void NewReport()
        {
        }

        /// <summary>
        /// Creates a new modeless report window each time, owned by this form, so several reports
        /// can be open together. The title and body are copied from the selected report.
        /// </summary>
        private void OpenReport()
        {
            frmReport dlgReport = new frmReport();
            dlgReport.Text = m_SelectedReport.Name;
            dlgReport.docReport.Text = m_SelectedReport.Report;
            dlgReport.Show(this);
        }

        private void ImportReport()
        {
        }

        private void ExportReport()
        {
        }

        private void SaveAsReport()
        {
        }

        /// <summary>
        /// m_SelectedCase is passed by ref, so CDatabase.DeleteReport can replace the form's case
        /// reference with the updated case.
        /// </summary>
        private void DeleteReport()
        {
            var result = MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "Are you sure you want to permanently delete this report?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes && m_SelectedReport != null)
                CDatabase.DeleteReport(ref m_SelectedCase, m_SelectedReport);
        }

        /// <summary>
        /// Calls FinishedWithForm on each shared editor that is still visible before another is
        /// reused. The load editor is checked for null first because it only exists after tool
        /// setup.
        /// </summary>
        private void CloseCurrentWindow()
        {
            if (dlgCase.Visible)
            {
                dlgCase.FinishedWithForm();
            }
            if (dlgFoundation.Visible)
            {
                dlgFoundation.FinishedWithForm();
            }
            if (dlgGeotechnical.Visible)
            {
                dlgGeotechnical.FinishedWithForm();
            }
            if (dlgLoad!=null && dlgLoad.Visible)
            {
                dlgLoad.FinishedWithForm();
            }
            if (dlgPerformance.Visible)
            {
                dlgPerformance.FinishedWithForm();
            }
            if (dlgProjects.Visible)
            {
                dlgProjects.FinishedWithForm();
            }
            if (dlgStructure.Visible)
            {
                dlgStructure.FinishedWithForm();
            }
        }

        /// <summary>
        /// Shortens status strip text to fit the form width. It walks the items left to right,
        /// keeping a running total of margins and measured text widths. The first item that crosses
        /// the usable width gets trailing characters replaced by "...", and its full text is kept
        /// in Tag. On the next resize a Tag holding text restores the full text before measuring,
        /// so labels grow back when the form widens.
        /// </summary>
        public void adjustStatusBarTextForFormWidth()
        {
            //ideally, we would remove the items from right to left so that the form doesn't flicker during the resize.  however statusBar does not allow for forward or backwards enumeration or removal via enumeration.
            ToolStripItemCollection list = this.statusMain.Items;
            // Running width of every item handled so far, margins included.
            int itemsStatusWidth = 0;
            // Usable width is the strip width minus the grip margin. Another 15 pixels are
            // reserved when the sizing grip shows.
            int statusStripWidth = statusMain.Width - statusMain.GripMargin.Horizontal;
            if (statusMain.SizingGrip == true)
                statusStripWidth = statusStripWidth - 15; //if we don't remove the grip set it as a margin so our text isn't partially behind the grip
            // One Graphics object measures every string in this pass, so all widths use the same
            // device settings.
            Graphics g = this.CreateGraphics();

            foreach (ToolStripItem item in list) //iterate forwards through the statusbar items
            {
                // Stop before any item whose left edge already lies past the usable width. Its
                // text would not show, so it is left alone.
                itemsStatusWidth = itemsStatusWidth + item.Margin.Left; //add the left margin to our length total
                                                                        //exit if we've exceeded the width of the form -- we don't want to update the text that won't be visible
                if (itemsStatusWidth > statusStripWidth)
                    break;
                // Tag set means the item was shortened on an earlier pass. Its full text is
                // restored so the measurement below uses the real length.
                if (item.Tag != null) //restore the original text so we can adjust it as the form is resized
                {
                    item.Text = (String)item.Tag;
                    item.Tag = null;
                }
                //add the current items text length to our running total
                itemsStatusWidth = itemsStatusWidth + (int)Math.Ceiling(g.MeasureString(item.Text, item.Font).Width);

                // This item ends past the right edge, so it is shortened to fit.
                if (itemsStatusWidth > statusStripWidth) //active item is partially clipped so update it
                {
                    // The room left for this item is usable width plus its full text width, minus
                    // the running total and its right margin. Example: usable 400, total 450 after
                    // a 100-pixel text, right margin 2: 400 + 100 - 450 - 2 = 48 pixels for the
                    // shortened text with its ellipsis.
                    string origString = item.Text; //store the original string
                    string modifiedString = origString + "..."; //add the ellipsis to the end of the string
                                                                //we are going to remove a chracter from the string and then calculate the new string with the ellipsis's width
                                                                //clippedSize contains the width of the original item text
                    float clippedSize = g.MeasureString(origString, item.Font).Width;
                    //clipped width contains the part of the desired status bar widht that is - the part used by the items added previously - 
                    //the part of the current items text which will remain visible
                    int clippedWidth = (statusStripWidth + (int)Math.Ceiling(clippedSize)) - itemsStatusWidth - item.Margin.Right;
                    // Drops one character at a time until the text with "..." fits the room left,
                    // or only "..." remains.
                    while (true) //modify the string until the ellipsis reaches the edge
                    {
                        float curStringWidth = g.MeasureString(modifiedString, item.Font).Width; //store the current string width
                        if (curStringWidth <= clippedWidth) //the ellipsis has reached the edge, stop
                            break;
                        // A length of 3 means only the ellipsis is left, so the loop stops even if
                        // that still does not fit.
                        if (modifiedString.Length == 3) //dont remove the ellipsis
                            break;
                        // Removing at Length - 4 takes the last character before the
                        // three-character ellipsis. Example: "Project..." (length 10) loses index
                        // 6 and becomes "Projec...".
                        modifiedString = modifiedString.Remove(modifiedString.Length - 4, 1); //remove one charater from the string , using -4 rather than -1 to account for the ellipsis
                        curStringWidth = g.MeasureString(modifiedString, item.Font).Width;//store the new string width
                    }

                    //our string is now sized to it's maximum width, assign it and then store the original in the tag so we can restore the string if required
                    item.Text = modifiedString;
                    // The Tag holds the full text until a later pass restores it.
                    item.Tag = origString;
                }
                // The right margin is added after the text, so the next item's check starts from
                // this item's true right edge.
                itemsStatusWidth = itemsStatusWidth + item.Margin.Right; //add the items right margin to our running stripwidth
            }
        }

        private void runAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Application.Exit raises FormClosing on open forms, so frmMain_FormClosing still closes
        /// the database and explorers.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAbout dlgAbout = new frmAbout();
            dlgAbout.ShowDialog(this);
        }

        private void contextMenuMain_Opening(object sender, CancelEventArgs e)
        {
        }

        #region install drivers and license

        /// <summary>
        /// This method will attempt to install the hasp drivers as well as the license.  It will retrun true if these
        /// things are installed or be false otherwise.  If false normally the program is shutdown.
        /// </summary>
        /// <param name="messagePrefix">A message to show the user (e.g. License Expired)</param>
        /// <returns>true if the license has install correctly</returns>
        public bool installHASP(string messagePrefix)
        {
            // The splash is hidden first so the question box below is not covered by it.
            TORDERIO.frmSplashLoading.HideSplash();
            bool result;
            try
            {
                // The installer is named haspdinst plus the major version plus .exe in the
                // start-up folder. For major version 5 that is haspdinst5.exe. The user must
                // answer Yes before anything runs.
                if (MessageBox.Show(this, messagePrefix + "Would you like to install the license drivers for TORDERIO Tools " + CSystemState.MajorVersion.ToString() + "?"
                        + "\n\nThis is a one time process that requires administrator privileges and may take a few minutes to complete."
                        + "\n\nNOTE: Please make sure all virus protection is turned off during this process.",
                        "Install Licensing Drivers and Trial?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // A missing installer raises FileNotFoundException, which the first catch
                    // below turns into a reinstall message and a false result.
                    if (!System.IO.File.Exists(Application.StartupPath + "\\haspdinst" + CSystemState.MajorVersion.ToString() + ".exe"))
                    {
                        throw new FileNotFoundException(Application.StartupPath + "\\haspdinst" + CSystemState.MajorVersion.ToString() + ".exe could not be found.");
                    }
                    // The installer runs with fixed arguments, no console window, and the runas
                    // verb, which asks the shell for elevation.
                    ProcessStartInfo info = new ProcessStartInfo();
                    info.Arguments = "-i -kp";
                    info.CreateNoWindow = true;

                    info.FileName = Application.StartupPath + "\\haspdinst" + CSystemState.MajorVersion.ToString() + ".exe";
                    info.Verb = "runas";

                    // Exited is hooked right after start, and EnableRaisingEvents is set so the
                    // Process object raises it.
                    Process myProc = Process.Start(info);
                    myProc.EnableRaisingEvents = true;
                    myProc.Exited += new EventHandler(myProc_Exited);
                    // This blocks the UI thread until the installer ends. With no
                    // SynchronizingObject set, Process raises Exited on a thread-pool thread, so
                    // myProc_Exited can signal while this thread waits.
                    haspInstallComplete.WaitOne();
                    // A nonzero exit code becomes an exception, which the general catch turns into
                    // an error box and a false result.
                    if (ExitCode != 0)
                    {
                        throw new Exception("Could not install the license.");
                    }
                    result = true;
                }
                else
                {
                    // A No answer returns false without a message, and the caller decides whether
                    // loading continues.
                    result = false;
                }
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show(this, "Could not install license or drivers.  A file is missing\nPlease reinstall TORDERIO Tools.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                result = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Could not install license or drivers required to run TORDERIO Tools.\n" + ex.Message,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Holds the exit code of the last installer process that ended; myProc_Exited sets it
        /// before signalling haspInstallComplete.
        /// </summary>
        int ExitCode = 0;
        /// <summary>
        /// Runs on a thread-pool thread. It records the exit code before Set, so the waiting thread
        /// reads the code for the run that just ended.
        /// </summary>
        void myProc_Exited(object sender, EventArgs e)
        {
            var p = (Process)sender;
            ExitCode = p.ExitCode;
            haspInstallComplete.Set();
        }

        private bool uninstallHASP(string errorMessage)
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.Arguments = "-fr -nomsg -kp";
            info.CreateNoWindow = true;
            info.FileName = Application.StartupPath + "\\haspdinst" + CSystemState.MajorVersion.ToString() + ".exe";
            info.Verb = "runas";
            Process myProc = Process.Start(info);
            myProc.EnableRaisingEvents = true;
            myProc.Exited += new EventHandler(myProc_Exited);
            if (errorMessage != null)
            {
                MessageBox.Show(this, errorMessage,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            haspInstallComplete.WaitOne();

            return true;
        }
        #endregion


        /// <summary>
        /// Connects to the software and hardware key licenses, installs the license drivers if required,
        /// checks for updates and asks the user which tool to run
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Steps run in order: software license reload, HASP login with an optional driver
            // install and retry, license details, update check, then tool selection. Any exception
            // shows its message and calls Application.Exit.
            try
            {
                frmSplashLoading.Status = "Connecting to Software-based License";
                frmSplashLoading.Status = "Searching and connecting to Software key License.";
                // Reloads the software license with the splash form passed along and no tool
                // requested yet.
                CToolControl.ReloadLicense(false, frmSplashLoading._splash, CToolControl.ToolName.INVALID);

                frmSplashLoading.Status = "Searching and connecting to Hardware key License.";

                bool keepLoading = true;
                // Login stores the HASP status and the logged-in handle in CToolControl's static
                // fields, which the rest of start-up and frmMain_FormClosed read.
                CToolControl.status = CToolControl.Login(out CToolControl.loggedinHasp);
                logger.Trace("Loading Form frMain");
                logger.Trace("First log HASP in status : " + CToolControl.status.ToString());

                // LocalCommErr leads to the driver install offer. After a successful install the
                // login is tried once more. A declined or failed install clears keepLoading but
                // still goes on to the update check and tool selection.
                if (CToolControl.status == HaspStatus.LocalCommErr)
                {
                    logger.Trace("No HASP license or license drivers were found.  ");
                    if (installHASP("No HASP license or license drivers were found.  "))
                    {
                        CToolControl.status = CToolControl.Login(out CToolControl.loggedinHasp);

                        logger.Trace("Second HASP log in status : " + CToolControl.status.ToString() + " after installing drivers");
                    }
                    else
                    {
                        keepLoading = false;
                    }
                }
                else if (CToolControl.status == HaspStatus.FeatureNotFound)
                {
                    // A FeatureNotFound status also offers the install and retries the login.
                    // Declining here calls Application.Exit instead of clearing keepLoading.
                    logger.Trace("A different version's license was found.  ");
                    if (installHASP("A different version's license was found.  "))
                    {
                        CToolControl.status = CToolControl.Login(out CToolControl.loggedinHasp);
                        logger.Trace("Second log in status : " + CToolControl.status.ToString() + " after installing drivers");
                    }
                    else
                    {
                        Application.Exit();
                    }
                }
                else if (CToolControl.status != HaspStatus.StatusOk)
                {
                    // Any other status besides StatusOk skips loading license details but does not
                    // stop start-up.
                    logger.Trace("No HardKey uploaded");
                    keepLoading = false;
                }

                // License details load only after a usable login. When UpdateAllKeysFromNetwork
                // reports a change, the details are loaded again with true.
                if (keepLoading)
                {


                    frmSplashLoading.Status = "Loading Hardware key License Information";
                    CToolControl.LoadLicenseInfo(false);
                    if (CToolControl.UpdateAllKeysFromNetwork(false))
                    {
                        frmSplashLoading.Status = "Reloading Hardware key License Information";
                        CToolControl.LoadLicenseInfo(true);
                    }
                }

                // RunNow means the update installer has started, so Load returns before the tool
                // selection dialog appears.
                if (CheckForUpdates(false) == CDownloadManager.UpdateResult.RunNow)
                {
                    return;
                }

                frmSplashLoading.Status = "Opening";
                // Cancelling tool selection kills the process at once, so FormClosing and
                // FormClosed handlers do not run.
                if (dlgVersionSelection.ShowDialog(this) == DialogResult.Cancel)
                {
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
                else
                {
                    // Here setup runs with requiresDatabase false. frmMain_Shown runs it again
                    // with true after Load, and that second call opens the database.
                    SetupFormForSelectedTool(false);
                    // Subscriptions are added only here, once per successful load.
                    AddDataListeners();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }

        /// <summary>
        /// Open mode reports a missing file instead of creating it. The trees are rebuilt only when
        /// the result is judged usable.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (EvaluateDatabaseOpenResult(OpenDatabase(null, OpeningMode.Open))) ReloadDataFromDatabase();
        }

        /// <summary>
        /// Save As copies the current file and switches to the copy. Nothing is reloaded
        /// afterwards, because the copy holds the same data.
        /// </summary>
        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EvaluateDatabaseOpenResult(CopyDatabase(null));
        }

        /// <summary>
        /// Rebuilds the Recent submenu from the saved database history. Captions are numbered from
        /// 1 using the current item count, so the third entry reads "3) " plus the short path. The
        /// full path stays in Tag for RecentFileMenuItemClick, and the submenu is disabled when the
        /// history is empty.
        /// </summary>
        public void SetupRecentDatabaseMenu()
        {
            recentToolStripMenuItem.DropDownItems.Clear();
            var databases = CSettings.Get.GetDatabaseHistory();
            foreach (var db in databases)
            {
                string caption = String.Format("{0}) {1}", recentToolStripMenuItem.DropDownItems.Count + 1, CUtil.GetShortPathName(db));
                var item = new ToolStripMenuItem(caption, null, RecentFileMenuItemClick);
                item.Tag = db; //put the path name in the tag
                recentToolStripMenuItem.DropDownItems.Add(item);
            }
            if (recentToolStripMenuItem.DropDownItems.Count > 0) recentToolStripMenuItem.Enabled = true;
            else recentToolStripMenuItem.Enabled = false;
        }

        public void RecentFileMenuItemClick(object sender, EventArgs e)
        {
            string path = (string)((ToolStripMenuItem)sender).Tag;
            // A stored path with invalid path characters is ignored without a message.
            if (path.IndexOfAny(Path.GetInvalidPathChars()) < 0)
            {
                // Called with the default Open_New mode, so a recent path whose file no longer
                // exists is created as a new database rather than reported missing.
                if (EvaluateDatabaseOpenResult(OpenDatabase(path)))
                    ReloadDataFromDatabase();
            }
        }

        /// <summary>
        /// Opens the database in the specified path, or ask user for a path if none is specified.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="Mode">Indicates whether we are creating a new database or only trying to Open.</param>
        public Database.UpdateResult OpenDatabase(string path, OpeningMode Mode = OpeningMode.Open_New)
        {
            try
            {
                // The dialog starts at the saved path only when that path has no invalid
                // characters; otherwise it opens with an empty name.
                bool pathIsValid = (CSettings.Get.DBPath.IndexOfAny(Path.GetInvalidPathChars()) < 0);
                ofdDatabaseSelection.FileName = "";
                if (pathIsValid)
                    ofdDatabaseSelection.FileName = CSettings.Get.DBPath;

                logger.Info("Searching database in :" + CSettings.Get.DBPath);

                switch (Mode)
                {
                    case OpeningMode.Open_New:
                        ofdDatabaseSelection.Title = "Open or Create Database";
                        break;

                    case OpeningMode.Open:
                        ofdDatabaseSelection.Title = "Open";
                        break;

                    case OpeningMode.New:
                        ofdDatabaseSelection.Title = "New";
                        break;
                    default:
                        // An unknown mode throws here, and the general catch below turns it into
                        // an UpdateResult.
                        throw new ArgumentOutOfRangeException("Mode",string.Format("Unsupported Opening mode: {0}", Mode));
                }


                // A non-empty path skips the dialog entirely. With no path, Cancel in the dialog
                // falls through to NoDatabaseSelected.
                if (string.IsNullOrEmpty(path) == false || ofdDatabaseSelection.ShowDialog(this) == DialogResult.OK)
                {
                    if (string.IsNullOrEmpty(path))
                    {
                        path = ofdDatabaseSelection.FileName;
                        logger.Info("Opening database from user: "+path);
                    }
                    else
                    {
                        logger.Info("Opening database from parameter: " + path);
                    }
                    // The extension check ignores case, so "site.FADT" is kept as is, while
                    // "C:\data\site" becomes "C:\data\site.fadt".
                    if (!path.EndsWith(".fadt", StringComparison.OrdinalIgnoreCase)) path += ".fadt";

                    // New mode with an existing file asks before overwriting. Open and Open_New
                    // use the existing file as it is. A missing file is an error only in Open
                    // mode; New and Open_New create it below.
                    if (File.Exists(path))
                    {
                        if (Mode == OpeningMode.New)
                        {
                            var result = MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "Database already exist. Do you want to overwrite it?", "Database already exist", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                            if (result == DialogResult.No)
                            {
                                return Database.UpdateResult.NoDatabaseSelected;
                            }
                            else if (result == DialogResult.Yes)
                            {
                                // The current connection is closed before the file is deleted, so
                                // the delete is not blocked by an open handle and Create below
                                // starts from nothing.
                                CDatabase.Close();
                                System.IO.File.Delete(path);
                                logger.Info("Overwriting existing database: " + path);
                            }
                        }
                        else
                        {
                            logger.Info("Opening existing database: " + path);
                        }

                    }
                    else if (Mode == OpeningMode.Open)
                    {
                        // Only Open mode stops here. The other modes go on to create the file.
                        MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "Database doesn't exist", "Database doesn't exist", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return Database.UpdateResult.FileNotFound;
                    }

                    // The settings switch to the new path before the open is tried, so they point
                    // at it even if opening fails later.
                    CSettings.Get.DBPath = path;
                    CDatabase.Close();

                    // Create runs only when the file is missing. If it returns false, the result
                    // is FileNotFound.
                    if (File.Exists(path) || CDatabase.Create(path))
                    {
                        CSettings.Get.AddDatabaseToRecentList(path);
                        SetupRecentDatabaseMenu();
                        

                        // The active case and both trees are cleared before the new file is
                        // opened, so no selection from the previous database survives.
                        // CDatabase.Open's result is returned unchanged.
                        DeactivateCurrentCase();
                        ClearData();

                        return CDatabase.Open();
                    }
                    return Database.UpdateResult.FileNotFound;
                }

                return Database.UpdateResult.NoDatabaseSelected;
            }
            catch (TORDERIO.Database.DatabaseLockException ex)
            {
                // A lock held by another session maps to DatabaseLocked, and
                // EvaluateDatabaseOpenResult explains it to the user.
                return Database.UpdateResult.DatabaseLocked;
            }
            catch (TORDERIO.Database.TORDERIODatabaseException ex)
            {
                // Database errors carry their own UpdateResult, which is passed straight through.
                return ex.UpdateResult;
            }
            catch (System.IO.FileNotFoundException ex)
            {
                return Database.UpdateResult.FileNotFound;
            }
            catch (Exception ex)
            {
                // Other exceptions are logged. One specific HResult maps to ProviderNotRegister
                // and everything else to UnknownException.
                logger.Error(ex.ToString());
                if(ex.HResult==-2146233079)
                    return Database.UpdateResult.ProviderNotRegister;
                else
                    return Database.UpdateResult.UnknownException;
            }
        }

        /// <summary>
        /// Always asks for the target in a save dialog, so the path argument is replaced by the
        /// user's choice. An existing file there is deleted, a new database is created and opened,
        /// the lock is released, and the explorer contents are written into it with
        /// CProjectExplorer.SaveDataToFile.
        /// </summary>
        public Database.UpdateResult SaveDatabase(string path)
        {
            SaveFileDialog sfdDatabase = new SaveFileDialog();
            sfdDatabase.Filter = "TORDERIO Database|*.fadt";
            sfdDatabase.Title = "Save as";

            try
            {
                bool pathIsValid = (CSettings.Get.DBPath.IndexOfAny(Path.GetInvalidPathChars()) < 0);
                sfdDatabase.FileName = "";
                if (pathIsValid)
                    sfdDatabase.FileName = CSettings.Get.DBPath;

                logger.Info("Searching database in :" + CSettings.Get.DBPath);


                if (sfdDatabase.ShowDialog(this) == DialogResult.OK)
                { 

                    path = sfdDatabase.FileName;
                    logger.Info("Saving to database from user: " + path);
                    CSettings.Get.DBPath = path;
                    CDatabase.Close();
                    // An existing file at the target is removed first so Create makes an empty
                    // database there.
                    if (File.Exists(path))
                    {
                        logger.Info("Database already at this location: " + path);
                        logger.Info("Deleting to create the new one");
                        System.IO.File.Delete(path);
                    }

                    if (CDatabase.Create(path))
                    {
                        CSettings.Get.AddDatabaseToRecentList(path);
                        SetupRecentDatabaseMenu();

                        var result = CDatabase.Open();
                        // The lock is released after Open and before the explorer data is saved
                        // into the new file.
                        Database.DatabaseLocker.ReleaseLock(null);
                        CProjectExplorer.SaveDataToFile();
                        return result;
                    }
                    return Database.UpdateResult.FileNotFound;
                }

                return Database.UpdateResult.NoDatabaseSelected;
            }
            catch (TORDERIO.Database.DatabaseLockException ex)
            {
                return Database.UpdateResult.DatabaseLocked;
            }
            catch (TORDERIO.Database.TORDERIODatabaseException ex)
            {
                return ex.UpdateResult;
            }
            catch (System.IO.FileNotFoundException ex)
            {
                return Database.UpdateResult.FileNotFound;
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                return Database.UpdateResult.UnknownException;
            }
        }

        /// <summary>
        /// Copies the current database file to the given path, or to one the user chooses when it is
        /// empty, and switches DBPath and the open connection to the copy.
        /// </summary>
        public Database.UpdateResult CopyDatabase(string path)
        {
            // The current path is read before the dialog can change anything.
            var currentPath = CSettings.Get.DBPath;
            // Returned unchanged when nothing is copied. That happens when the current path is
            // empty or the chosen path is the same file.
            Database.UpdateResult mode = Database.UpdateResult.UpToDate;
            SaveFileDialog sfdDatabase = new SaveFileDialog();
            sfdDatabase.Filter = "TORDERIO Database|*.fadt";
            sfdDatabase.Title = "Save as";
            try
            {
                bool pathIsValid = (CSettings.Get.DBPath.IndexOfAny(Path.GetInvalidPathChars()) < 0);
                sfdDatabase.FileName = "";
                if (pathIsValid)
                    sfdDatabase.FileName = CSettings.Get.DBPath;

                logger.Info("Searching database in :" + CSettings.Get.DBPath);


                // A non-empty path skips the dialog. Cancel in the dialog gives
                // NoDatabaseSelected.
                if (!string.IsNullOrEmpty(path) || sfdDatabase.ShowDialog(this) == DialogResult.OK)
                {
                    if (string.IsNullOrEmpty(path))
                        path = sfdDatabase.FileName;
                    logger.Info("Saving to database from user: " + path);
                    // The comparison ignores case, so "C:\A.fadt" and "c:\a.fadt" count as the
                    // same file and nothing is copied.
                    if (!string.IsNullOrEmpty(currentPath)
                        && !currentPath.Equals(path, StringComparison.OrdinalIgnoreCase))
                    {
                        // source and target path are different and valid
                        if (System.IO.File.Exists(currentPath))
                        {
                            // The connection is closed before copying so the source file is not
                            // held open. File.Copy with true overwrites any file at the target.
                            CDatabase.Close();

                            System.IO.File.Copy(currentPath, path, true);
                            logger.Info("Copying database from " + currentPath + " to " + path);

                            // The settings, recent list and menu switch to the copy only after it
                            // is written. The copy is then opened and its result returned.
                            CSettings.Get.DBPath = path;
                            CSettings.Get.AddDatabaseToRecentList(path);
                            SetupRecentDatabaseMenu();

                            mode = CDatabase.Open();
                        }
                        else
                        {
                            logger.Error("Current database file does not exist: " + currentPath);
                            // A missing source returns FileNotFound before the connection is
                            // closed, so the current database stays as it was.
                            return Database.UpdateResult.FileNotFound;
                        }
                    }
                }
                else
                {
                    mode = Database.UpdateResult.NoDatabaseSelected;
                }
                return mode;
            }
            catch (TORDERIO.Database.DatabaseLockException ex)
            {
                return Database.UpdateResult.DatabaseLocked;
            }
            catch (TORDERIO.Database.TORDERIODatabaseException ex)
            {
                return ex.UpdateResult;
            }
            catch (System.IO.FileNotFoundException ex)
            {
                return Database.UpdateResult.FileNotFound;
            }
            catch (Exception ex)
            {
                var result = Database.UpdateResult.UnknownException;
                logger.Error(ex.ToString());
                return result;
            }
        }

        /// <summary>
        /// Turns an UpdateResult into a yes or no for the callers, showing messages along the way.
        /// Internally returnVal true means failure, and the method returns the negation, so true
        /// means the database can be used. Only the default branch enables the analysis menus.
        /// NoDatabaseSelected, and UnknownException answered with No or Cancel, also return true
        /// but leave those menus disabled.
        /// </summary>
        public bool EvaluateDatabaseOpenResult(Database.UpdateResult databaseVersionStatus)
        {
            bool returnVal = false;
            // Cleared first so the check after the switch disables the analysis menus unless this
            // call enabled them.
            InputDataAnalysisEnabled = false;
            switch (databaseVersionStatus)
            {
                case Database.UpdateResult.CurrentSchemaNewer:
                    MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "The current database is from a newer version of TORDERIO Tools.  Please update TORDERIO Tools or select another database.",
                        "Database Invalid", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    returnVal = true;
                    break;
                case Database.UpdateResult.UpdateCanceled:
                    MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "The database must be updated to run with this version of TORDERIO Tools.  Please revert to the old version of TORDERIO Tools or select another database to use.",
                        "Database Invalid", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    returnVal = true;
                    break;
                case Database.UpdateResult.UpdateFailed:
                    MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "The database failed to update so it cannot run with this version of TORDERIO Tools.  Please contact customer support for help.  You can revert to the old version of TORDERIO Tools or select another database.",
                        "Database Invalid", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    returnVal = true;
                    break;
                case Database.UpdateResult.FileNotFound:
                    if (string.IsNullOrEmpty(CSettings.Get.DBPath))
                    {
                        MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "No existing database was found.\nPlease click OK to be directed to the Design Settings where you can select an existing database or create a new one.",
                        "Database Not Set", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "The database file could not be found.\nPlease select an existing database or create a new one",
                              "Database Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    returnVal = true;
                    break;
                case Database.UpdateResult.DatabaseLocked:
                    {
                        string user;
                        string date;
                        string errorMessage;
                        returnVal = true;
                        // GetLockInfo fills in the user and date of the lock holder when it can
                        // read them.
                        if (Database.DatabaseLocker.GetLockInfo(null, out user, out date))
                        {
                            // A lock held under the current Windows user name offers OK or Cancel.
                            // OK clears returnVal, so the caller goes on and no second message
                            // appears.
                            if (Environment.UserName == user)
                            {
                                errorMessage = "Database locked by yourself. Check that there is no other instance of TORDERIO open and then click OK";

                                var dialogResult = MessageBox.Show(CSystemState.getLastOpenTopMostForm(), errorMessage, "Database Locked", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                                if (DialogResult.Cancel == dialogResult)
                                {
                                    returnVal = true;
                                }
                                else if (DialogResult.OK == dialogResult)
                                {
                                    returnVal = false;
                                }
                                else
                                {
                                    returnVal = true;
                                }
                                
                            }
                            // Built for every readable lock, but shown below only when returnVal
                            // is still true.
                            errorMessage = string.Format("The database file is locked by {0} on {1}.\nPlease select another database or create a new one", user, date);
                        }
                        else
                        {
                            errorMessage = "The database file is locked.\nPlease select another database or create a new one";
                        }
                        // Shows the locked message only when the lock stops the open.
                        if (returnVal == true)
                        {
                            MessageBox.Show(CSystemState.getLastOpenTopMostForm(), errorMessage, "Database Locked", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            returnVal = true;
                        }
                    }
                    
                    break;
                case Database.UpdateResult.NoDatabaseSelected:
                    // The user backed out of a dialog. No message is shown, and the method returns
                    // true with analysis disabled.
                    returnVal = false;
                    break;
                case Database.UpdateResult.ProviderNotRegister:
                    string msg = "Access runtime library is not installed.\n\n  - Verify that TORDERIO architecture matches Office's archicture \n    (e.g., 32 or 64 bits)\n  - Download the access driver from TORDERIO TOOLS website, \n     Download Session";

                    MessageBox.Show(CSystemState.getLastOpenTopMostForm(), msg,
                                "Access Provider not Registered", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    returnVal = true;
                    break;
                case Database.UpdateResult.UnknownException:
                    var result = MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "An unknown error occured while validating the database version.  If this database is for an old version of TORDERIO Tools, it may not run correctly.  Please contact customer support for help.\n\nWould you like to select another database?" +
                        "\nYes: Select a new database" + "\nNo: Ignore the error and continue to use the current database", "Database Invalid", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error);
                    // Yes means "choose another database" and counts as failure. No or Cancel keep
                    // the current database, with analysis still disabled.
                    if (result == DialogResult.Yes)
                    {
                        returnVal = true;
                    }
                    break;
                // None and any result not listed above, such as an up-to-date schema, count as
                // success and enable analysis.
                case Database.UpdateResult.None:
                default:
                    returnVal = false;
                    SetEnableAnalysis(true);
                    break;
            }

            // Disables the analysis menus whenever this call did not enable them.
            if (!InputDataAnalysisEnabled)
            {
                SetEnableAnalysis(false);
            }

            return !returnVal;
        }
        #region Splash Screen
        /// <summary>
        /// Prepares the form for the active tool: starts the license timer, sets the logo, logs out
        /// other tools and clears the active IDs. When requiresDatabase is set and no connection
        /// exists, it opens a database and closes the form if that fails. It then probes for Excel
        /// and Word, rebuilds both trees, creates the tool's load editor, initialises the editors
        /// and sets the title. It runs from Load, from Shown and after a tool switch.
        /// </summary>
        public void SetupFormForSelectedTool(bool requiresDatabase)
        {
            // From here on tmrLicenseCheck_Tick rechecks the license on every tick.
            tmrLicenseCheck.Enabled = true;
            // The unlock-trial item shows only while no active license is set.
            tsmiUnlockDemo.Visible = (CToolControl.ActiveLicense == null);

            // A tool other than these three keeps whatever logo is already shown.
            if (CToolControl.ActiveTool == CToolControl.ToolName.MFAD)
                imgLogoImage.Image = TORDERIO.Properties.Resources.MFAD_Logo;
            else if (CToolControl.ActiveTool == CToolControl.ToolName.HFAD)
                imgLogoImage.Image = TORDERIO.Properties.Resources.HFAD_Logo;
            else if (CToolControl.ActiveTool == CToolControl.ToolName.TFAD)
                imgLogoImage.Image = TORDERIO.Properties.Resources.TFAD_Logo;

            CToolControl.logoutAllBut(CToolControl.ActiveTool);
            TORDERIO.frmSplash dlgSplash = new frmSplash();

            // Clearing the active IDs means no case from before the tool switch stays active.
            CSystemState.ActiveProjectID = 0;
            CSystemState.ActiveStructureID = 0;
            CSystemState.ActiveCaseID = 0;
            CSystemState.ActiveFoundationID = 0;
            CSystemState.ActiveGeotechnicalID = 0;
            CSystemState.ActiveLoadID = 0;
            CSystemState.ActivePerformanceID = 0;
            CSystemState.ActiveOutputDataID = 0;
            CSystemState.ActiveReportID = 0;

            CSystemState.MainForm = this;
            // The database is opened only when the caller asks and no connection exists yet. If
            // the result is judged unusable, the main form closes and setup stops.
            if (CDatabase.dbConnTORDERIO == null & requiresDatabase)
            {
                var opeingresult = OpenDatabase(null);
                if (!EvaluateDatabaseOpenResult(opeingresult))
                {
                    this.Close();
                    return;
                }
            }

            // Test if Excel is installed on machine
            try
            {
                // TestExcel throws when Excel cannot be used. Any exception sets the flag false,
                // and the failure is only logged.
                CSystemState.TestExcel();

                CSystemState.ExcelInstalled = true;
                logger.Trace("Excel is installed");
            }
            catch
            {
                CSystemState.ExcelInstalled = false;
                logger.Warn("Excel is not installed");
            }

            // Test if Word is installed on machine
            try
            {
                CSystemState.TestWord();
                CSystemState.WordInstalled = true;
                logger.Trace("Word is installed");
            }
            catch
            {
                CSystemState.WordInstalled = false;
                logger.Warn("Word is not installed");
            }
            
            // Rebuilds both trees from the current data, which may be the newly opened database.
            CProjectExplorer.Init(true, TreeStateContainer.NewNodeHandlingMethod.Nothing);
            CLibraryExplorer.Init(TreeStateContainer.NewNodeHandlingMethod.Nothing);

            // HFAD & TFAD Hide Performance Criteria
            if (CToolControl.ActiveTool == CToolControl.ToolName.HFAD || CToolControl.ActiveTool == CToolControl.ToolName.TFAD)
            {
                // These items are set on every call, hidden for HFAD and TFAD and shown otherwise,
                // because the tool can change between calls.
                performanceCriteriaToolStripMenuItem.Visible = false;
                assignPerformanceToolStripMenuItem.Visible = false;
                NewPerformanceMenuItem.Visible = false;
            }
            else
            {
                performanceCriteriaToolStripMenuItem.Visible = true;
                assignPerformanceToolStripMenuItem.Visible = true;
                NewPerformanceMenuItem.Visible = true;
            }
            
            // Only create after CToolControl.ActiveTool is set
            switch (CToolControl.ActiveTool)
            {
                // A new load editor is created on every call, replacing the one from the previous
                // tool. HFAD and TFAD share frmTLoad, and any other tool gets frmLoad.
                case CToolControl.ToolName.MFAD:
                    dlgLoad = new TORDERIO.frmLoad();
                    break;
                case CToolControl.ToolName.HFAD:
                    dlgLoad = new TORDERIO.frmTLoad();
                    break;
                case CToolControl.ToolName.TFAD:
                    dlgLoad = new TORDERIO.frmTLoad();
                    break;
                default:
                    dlgLoad = new TORDERIO.frmLoad();
                    break;
            }
            // Each shared editor is initialised for the current tool. dlgLoad's Init runs after
            // the switch above has created it.
            dlgCase.Init();
            dlgFoundation.Init();
            dlgGeotechnical.Init();
            dlgLoad.Init();
            dlgPerformance.Init();
            dlgProjects.Init();
            dlgStructure.Init();

            // The splash dialog created above is shown only for beta releases.
            if (CSystemState.IsBetaRelease)
            {
                dlgSplash.ShowDialog(this);
            }

            // The title reads tool name, " v", a three-part version string, then the process
            // bitness in brackets, such as "(64 bits)".
            string bitCheck = (Environment.Is64BitProcess) ? "64" : "32";
            this.Text = CToolControl.ActiveToolName + " v" + CSystemState.GetVersionString(3) + " (" + bitCheck + " bits)";
        }
        #endregion

        /// <summary>
        /// Connects this form to the editors' static add and update events and to its own static
        /// delete events. Static events keep this form referenced for as long as the process runs,
        /// and each extra call would add a second handler.
        /// </summary>
        public void AddDataListeners()
        {
            frmProjects.AddProjectEvent += OnAddProjectEvent;
            frmProjects.UpdateProjectEvent += OnUpdateProjectEvent;
            DeleteProjectEvent += OnDeleteProjectEvent;
            frmStructure.AddStructureEvent += OnAddStructureEvent;
            frmStructure.UpdateStructureEvent += OnUpdateStructureEvent;
            DeleteStructureEvent += OnDeleteStructureEvent;
            frmCase.AddCaseEvent += OnAddCaseEvent;
            frmCase.UpdateCaseEvent += OnUpdateCaseEvent;
            DeleteCaseEvent += OnDeleteCaseEvent;
            frmFoundation.AddFoundationEvent += OnAddFoundationEvent;
            frmFoundation.UpdateFoundationEvent += OnUpdateFoundationEvent;
            frmGeotechnical.AddGeotechnicalEvent += OnAddGeotechnicalEvent;
            frmGeotechnical.UpdateGeotechnicalEvent += OnUpdateGeotechnicalEvent;
            DeleteGeotechnicalEvent += OnDeleteGeotechnicalEvent;
            frmLoadBase.AddLoadEvent += OnAddLoadEvent;
            frmLoadBase.UpdateLoadEvent += OnUpdateLoadEvent;
            DeleteLoadEvent += OnDeleteLoadEvent;
            frmPerformance.AddPerformanceEvent += OnAddPerformanceEvent;
            frmPerformance.UpdatePerformanceEvent += OnUpdatePerformanceEvent;
            DeletePerformanceEvent += OnDeletePerformanceEvent;
            frmBackfill.AddBackfillEvent += OnAddBackfillEvent;
            frmBackfill.UpdateBackfillEvent += OnUpdateBackfillEvent;
            DeleteBackfillEvent += OnDeleteBackfillEvent;
            frmConcrete.AddConcreteEvent += OnAddConcreteEvent;
            frmConcrete.UpdateConcreteEvent += OnUpdateConcreteEvent;
            DeleteConcreteEvent += OnDeleteConcreteEvent;
        }

        #region Manual Version Check

        public CDownloadManager.UpdateResult CheckForUpdates(bool forceCheck)
        {
            //Check for new updates and download if available
            System.Version upgradeVersion = new System.Version(0, 0, 0, 0);

            if (CUpdater.IsUpdateAvailable(forceCheck, ref upgradeVersion))
            {
                //get version number to see if the user used the x on the alert to skip the version
                if ((CSettings.Get.IgnoredVersion == null || upgradeVersion > CSettings.Get.IgnoredVersion) | forceCheck)
                {
                    // The download dialog opens when no version is ignored, when the offered
                    // version is newer than the ignored one, or when forceCheck is set. Example:
                    // ignored 2.1 and offered 2.1 opens nothing unless forced.
                    string downloadURL = CUpdater.GetURLOfInstall(upgradeVersion);
                    TORDERIO.frmSplashLoading.HideSplash();
                    TORDERIO.frmDownloadManager dlgDownload = new frmDownloadManager(downloadURL);
                    dlgDownload.UpgradeVersion = upgradeVersion;
                    frmDownloadOptions.DownloadType downloadType = dlgDownload.ShowDialog(this,upgradeVersion);

                    // RunNow means the installer was started. A reminder choice gives Ignored, and
                    // any other choice RunLater.
                    if(dlgDownload.StartedInstall)
                        return CDownloadManager.UpdateResult.RunNow;
                    else if (downloadType == frmDownloadOptions.DownloadType.Reminder)
                        return CDownloadManager.UpdateResult.Ignored;
                    else
                        return CDownloadManager.UpdateResult.RunLater;
                }
            }

            // With no prompt shown, a dead connection reports UnableToConnect; otherwise there is
            // no update.
            if (!CUpdater.IsConnectionAlive)
            {
                return CDownloadManager.UpdateResult.UnableToConnect;
            }

            return CDownloadManager.UpdateResult.NoUpdate;
        }
        #endregion

        /// <summary>
        /// formClosing is set before closing so reloads during shutdown are skipped. The database
        /// and both explorers are then closed in that order.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            formClosing = true;
            CDatabase.Close();
            CProjectExplorer.Close();
            CLibraryExplorer.Close();
        }

        private void menuitemNewProject_Click(object sender, EventArgs e)
        {
            frmProjects dlgProjects = new frmProjects();
            dlgProjects.ShowDialog(this);
        }

        /// <summary>
        /// A new settings dialog is created each time, and LoadData fills it before it is shown.
        /// </summary>
        private void designSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSettings dlgSettings = new frmSettings();
            dlgSettings.LoadData();
            dlgSettings.ShowDialog(this);
        }
        #region tree events
        /// <summary>
        /// Both trees feed the same setActiveNode and m_Selected fields, so whichever tree was
        /// selected last decides what the menus act on.
        /// </summary>
        private void treeProjects_AfterSelect(object sender, TreeViewEventArgs e)
        {
            setActiveNode(this.treeProjects.SelectedNode);
        }

        private void treeLibraries_AfterSelect(object sender, TreeViewEventArgs e)
        {
            setActiveNode(this.treeLibraries.SelectedNode);
        }

        private void treeProjects_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Right:
                    // A right click selects the node first so its context menu acts on it. Setting
                    // SelectedNode raises AfterSelect, which also calls setActiveNode; the
                    // explicit call here repeats it.
                    this.treeProjects.SelectedNode = e.Node;
                    this.setActiveNode(this.treeProjects.SelectedNode);
                    break;
                case MouseButtons.Left:
                    // No AfterSelect comes for the node already selected in this tree, though a
                    // selection in the other tree may have taken its place as the active node.
                    if (e.Node == this.treeProjects.SelectedNode) this.setActiveNode(e.Node);
                    break;
                case MouseButtons.None:
                case MouseButtons.Middle:
                case MouseButtons.XButton1:
                case MouseButtons.XButton2:
                default:
                    break;
            }
        }

        private void treeProjects_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a second left click within the double-click time sets the flag. The
            // BeforeExpand and BeforeCollapse handlers read it to cancel the expand or collapse
            // that the double click would cause.
            if (e.Button == System.Windows.Forms.MouseButtons.Left &&
                e.Clicks == 2)
            {
                //This is a double click
                DblClick = true;
            }
            else
            {
                //This is some other kind of click
                DblClick = false;
            }
        }
                
        private void treeProjects_NodeBeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            //Prevent double clicking on a node from expanding
            //the tree view.
            if (e.Action == System.Windows.Forms.TreeViewAction.Expand)
            {
                // The flag is consumed by the first expand it cancels, so a later plain expand
                // goes through.
                e.Cancel = DblClick;
                DblClick = false;
            }
        }

        private void treeProjects_NodeBeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            //Prevent double clicking on a node from collapsing              
            //the tree view.
            if (e.Action == System.Windows.Forms.TreeViewAction.Collapse)
            {
                // Same consume-once rule as BeforeExpand, for the collapse that a double click
                // would cause.
                e.Cancel = DblClick;
                DblClick = false;
            }
        }

        /// <summary>
        /// Set by treeProjects_MouseDown and cleared by whichever of the expand or collapse
        /// handlers runs next.
        /// </summary>
        bool DblClick = false;

        private void treeProjects_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Double-clicking a case selects it, makes it active and opens the analysis for
                // it.
                if (e.Node is CCaseNode)
                {
                    this.treeProjects.SelectedNode = e.Node;
                    this.setActiveNode(this.treeProjects.SelectedNode);
                    setActiveCaseMenuItem_Click(sender, e);
                    analysisToolStripMenuItem_Click(sender, e);
                }
                else
                {
                    // Other nodes run the first item of their context menu, when the node allows
                    // it and has a menu with items. For a node carrying contextMenuFoundationNode
                    // that item is openFoundationMenuItem.
                    CFADDataTreeNode node = e.Node as CFADDataTreeNode;
                    if (node != null && node.DefaultDoubleClickAction
                        && node.ContextMenuStrip != null && node.ContextMenuStrip.Items.Count > 0)
                    {
                        node.ContextMenuStrip.Items[0].PerformClick();
                    }
                }
            }
        }

        private void treeLibraries_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                CFADDataTreeNode node = e.Node as CFADDataTreeNode;
                if (node != null && node.DefaultDoubleClickAction
                    && node.ContextMenuStrip != null && node.ContextMenuStrip.Items.Count > 0)
                {
                    node.ContextMenuStrip.Items[0].PerformClick();
                }
            }
        }

        private void setActiveNode(TreeNode selectedNode)
        {
            // The case ID is zeroed at the start of every call, the recursive ones included. Only
            // the last call, for the clicked node, can leave it set.
            m_CaseIDForLibraryNodeSelectedInProjectTree = 0;
            // Ancestors are handled first. For root, project, structure, case, then foundation,
            // the fields are filled in that order and m_SelectedNode ends as the foundation node.
            if (selectedNode.Parent != null)
            {
                this.setActiveNode(selectedNode.Parent);
            }
            m_SelectedNode = (TreeNode)selectedNode;

            if (m_SelectedNode is CProjectNode)
            {
                m_SelectedProjectNode = (CProjectNode)m_SelectedNode;
                m_SelectedProject = m_SelectedProjectNode.Project;
            }
            else if (m_SelectedNode is CStructureNode)
            {
                m_SelectedStructureNode = (CStructureNode)m_SelectedNode;
                m_SelectedStructure = m_SelectedStructureNode.Structure;
            }
            else if (m_SelectedNode is CCaseNode)
            {
                m_SelectedCaseNode = (CCaseNode)m_SelectedNode;
                m_SelectedCase = m_SelectedCaseNode.Case;
            }
            else if (m_SelectedNode is CFoundationNode)
            {
                m_SelectedFoundationLibraryNode = null;
                m_SelectedFoundationNode = (CFoundationNode)m_SelectedNode;
                m_SelectedFoundation = m_SelectedFoundationNode.Foundation;
                // A library item in the project tree takes its case ID from the parent node. The
                // cast requires these nodes to sit directly under a CCaseNode.
                m_CaseIDForLibraryNodeSelectedInProjectTree = ((CCaseNode)m_SelectedNode.Parent).Case.CaseID;
                // Remove unlinks the item from its case, so it is shown only when the item was
                // reached through a case.
                removeFoundationMenuItem.Visible = true;
            }
            else if (m_SelectedNode is CGeotechnicalNode)
            {
                m_SelectedGeotechnicalLibraryNode = null;
                m_SelectedGeotechnicalNode = (CGeotechnicalNode)m_SelectedNode;
                m_SelectedGeotechnical = m_SelectedGeotechnicalNode.Geotechnical;
                m_CaseIDForLibraryNodeSelectedInProjectTree = ((CCaseNode)m_SelectedNode.Parent).Case.CaseID;
                removeGeotechnicalMenuItem.Visible = true;
            }
            else if (m_SelectedNode is CLoadNode)
            {
                m_SelectedLoadLibraryNode = null;
                m_SelectedLoadNode = (CLoadNode)m_SelectedNode;
                m_SelectedLoad = m_SelectedLoadNode.Load;
                m_CaseIDForLibraryNodeSelectedInProjectTree = ((CCaseNode)m_SelectedNode.Parent).Case.CaseID;
                removeLoadMenuItem.Visible = true;
            }
            else if (m_SelectedNode is CPerformanceNode)
            {
                m_SelectedPerformanceLibraryNode = null;
                m_SelectedPerformanceNode = (CPerformanceNode)m_SelectedNode;
                m_SelectedPerformance = m_SelectedPerformanceNode.Performance;
                m_CaseIDForLibraryNodeSelectedInProjectTree = ((CCaseNode)m_SelectedNode.Parent).Case.CaseID;
                removePerformanceMenuItem.Visible = true;
            }
            else if (m_SelectedNode is CBackfillNode)
            {
                m_SelectedBackfillLibraryNode = null;
                m_SelectedBackfillNode = (CBackfillNode)m_SelectedNode;
                m_SelectedBackfill = m_SelectedBackfillNode.Backfill;
                m_CaseIDForLibraryNodeSelectedInProjectTree = ((CCaseNode) m_SelectedNode.Parent).Case.CaseID;
                removeBackfillMenuItem.Visible = true;
            }
            else if (m_SelectedNode is CConcreteNode)
            {
                m_SelectedConcreteLibraryNode = null;
                m_SelectedConcreteNode = (CConcreteNode)m_SelectedNode;
                m_SelectedConcrete = m_SelectedConcreteNode.Concrete;
                m_CaseIDForLibraryNodeSelectedInProjectTree = ((CCaseNode)m_SelectedNode.Parent).Case.CaseID;
                removeConcreteMenuItem.Visible = true;
            }
            else if (m_SelectedNode is COutputDataNode)
            {
                m_SelectedOutputDataNode = (COutputDataNode)m_SelectedNode;
                m_SelectedOutputData = m_SelectedOutputDataNode.OutputData;
            }
            else if (m_SelectedNode is CReportNode)
            {
                m_SelectedReportNode = (CReportNode)m_SelectedNode;
                m_SelectedReport = m_SelectedReportNode.Report;
            }
            else if (m_SelectedNode is CFoundationLibraryNode)
            {
                // Choosing the library copy clears the project-tree node of the same kind.
                // OnUpdateFoundationEvent then refreshes only the library node.
                m_SelectedFoundationNode = null;
                m_SelectedFoundationLibraryNode = (CFoundationLibraryNode)m_SelectedNode;
                m_SelectedFoundation = m_SelectedFoundationLibraryNode.Foundation;
                // A library-tree item has no case to be unlinked from, so Remove is hidden.
                removeFoundationMenuItem.Visible = false;
            }
            else if (m_SelectedNode is CGeotechnicalLibraryNode)
            {
                m_SelectedGeotechnicalNode = null;
                m_SelectedGeotechnicalLibraryNode = (CGeotechnicalLibraryNode)m_SelectedNode;
                m_SelectedGeotechnical = m_SelectedGeotechnicalLibraryNode.Geotechnical;
                removeGeotechnicalMenuItem.Visible = false;
            }
            else if (m_SelectedNode is CLoadLibraryNode)
            {
                m_SelectedLoadNode = null;
                m_SelectedLoadLibraryNode = (CLoadLibraryNode)m_SelectedNode;
                m_SelectedLoad = m_SelectedLoadLibraryNode.Load;
                removeLoadMenuItem.Visible = false;
            }
            else if (m_SelectedNode is CPerformanceLibraryNode)
            {
                m_SelectedPerformanceNode = null;
                m_SelectedPerformanceLibraryNode = (CPerformanceLibraryNode)m_SelectedNode;
                m_SelectedPerformance = m_SelectedPerformanceLibraryNode.Performance;
                removePerformanceMenuItem.Visible = false;
            }
            else if (m_SelectedNode is CBackfillLibraryNode)
            {
                m_SelectedBackfillNode = null;
                m_SelectedBackfillLibraryNode = (CBackfillLibraryNode)m_SelectedNode;
                m_SelectedBackfill = m_SelectedBackfillLibraryNode.Backfill;
                removeBackfillMenuItem.Visible = false;
            }
            else if (m_SelectedNode is CConcreteLibraryNode)
            {
                m_SelectedConcreteNode = null;
                m_SelectedConcreteLibraryNode = (CConcreteLibraryNode)m_SelectedNode;
                m_SelectedConcrete = m_SelectedConcreteLibraryNode.Concrete;
                removeConcreteMenuItem.Visible = false;
            }
        }
        #endregion

        #region Menu Events

        private void newProjectMenuItem_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        private void importProjectMenuItem_Click(object sender, EventArgs e)
        {
            ImportProject();
        }

        private void newProjectMenuItem1_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        private void newStructureMenuItem_Click(object sender, EventArgs e)
        {
            NewStructure();
        }

        private void openProjectMenuItem_Click(object sender, EventArgs e)
        {
            OpenProject();
        }

        private void saveAsProjectMenuItem_Click(object sender, EventArgs e)
        {
            SaveAsProject();
        }

        private void importProjectMenuItem1_Click(object sender, EventArgs e)
        {
            ImportProject();
        }

        private void exportProjectMenuItem_Click(object sender, EventArgs e)
        {
            ExportProject();
        }

        private void deleteProjectMenuItem_Click(object sender, EventArgs e)
        {
            DeleteProject();
        }

        private void NewStructureMenuItem2_Click(object sender, EventArgs e)
        {
            NewStructure();
        }

        /// <summary>
        /// NewestCaseID is zeroed first, so a nonzero value afterwards means the dialog saved a new
        /// case. Example: the dialog saves case 42, so NewestCaseID is 42 and case 42 becomes
        /// active. GetActiveClasses is called for its effect on the active state, and its out
        /// values are not used.
        /// </summary>
        private void NewCaseMenuItem_Click(object sender, EventArgs e)
        {
            CSystemState.NewestCaseID = 0;
            NewCase();
            long caseID = CSystemState.NewestCaseID;
            if (caseID != 0)
            {
                CSystemState.ActiveCaseID = caseID;
                CProject project;
                CStructure structure;
                CCase caseObject;
                CFoundation foundation;
                CGeotechnical geotechnical;
                CLoad load;
                CPerformance performance;
                CBackfill backfill;
                CConcrete concrete;
                COutputData outputData;
                CReport report;
                CSystemState.GetActiveClasses(out project, out structure, out caseObject, out foundation, out geotechnical, out load, out performance, out backfill, out concrete, out outputData, out report);
            }
        }

        private void openStructureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenStructure();
        }

        private void saveAsStructureMenuItem_Click(object sender, EventArgs e)
        {
            SaveAsStructure();
        }

        private void importStructureMenuItem_Click(object sender, EventArgs e)
        {
            ImportStructure();
        }

        private void exportStructureMenuItem_Click(object sender, EventArgs e)
        {
            ExportStructure();
        }

        private void deleteStructureMenuItem_Click(object sender, EventArgs e)
        {
            DeleteStructure();
        }

        /// <summary>
        /// Same sequence as NewCaseMenuItem_Click, for the New, Case entry of the case node's menu.
        /// </summary>
        private void NewCaseMenuItem2_Click(object sender, EventArgs e)
        {
            CSystemState.NewestCaseID = 0;
            NewCase();
            long caseID = CSystemState.NewestCaseID;
            if (caseID != 0)
            {
                CSystemState.ActiveCaseID = caseID;
                CProject project;
                CStructure structure;
                CCase caseObject;
                CFoundation foundation;
                CGeotechnical geotechnical;
                CLoad load;
                CPerformance performance;
                CBackfill backfill;
                CConcrete concrete;
                COutputData outputData;
                CReport report;
                CSystemState.GetActiveClasses(out project, out structure, out caseObject, out foundation, out geotechnical, out load, out performance, out backfill, out concrete, out outputData, out report);
            }
        }

        /// <summary>
        /// Opens the foundation editor for the selected case, with its pole type and true.
        /// CheckIfFoundationWasAssigned then links whatever foundation was saved to that case.
        /// </summary>
        private void NewFoundationMenuItem_Click(object sender, EventArgs e)
        {
            dlgFoundation.LoadData(null);
            CSystemState.MainForm.dlgFoundation.setPoleType(m_SelectedCase.DirectEmbedded,true);
            dlgFoundation.ShowDialog(this);
            CheckIfFoundationWasAssigned();
        }

        /// <summary>
        /// The dialog's DialogResult stays set after ShowDialog returns. On OK, if the case's
        /// FoundationID differs from NewestFoundationID, the new foundation is looked up and
        /// linked, and the case is written. Example: case links 3, dialog saved 8, so the case is
        /// relinked to 8. Equal IDs write nothing.
        /// </summary>
        private void CheckIfFoundationWasAssigned()
        {
            if (dlgFoundation.DialogResult == DialogResult.OK)
            {
                if (m_SelectedCase.FoundationID != CSystemState.NewestFoundationID)
                {
                    m_SelectedCase.Foundation = CSystemState.FoundationCollection[CSystemState.NewestFoundationID];
                    m_SelectedCase.DirtyFlag = true;
                    CDatabase.UpdateCase(m_SelectedCase);
                }
            }
        }

        private void NewGeotechnicalMenuItem_Click(object sender, EventArgs e)
        {
            NewGeotechnical();
            CheckIfGeotechnicalWasAssigned();
        }

        /// <summary>
        /// Same rule for geotechnical data: link the newest geotechnical item on OK when the case's
        /// ID differs from it.
        /// </summary>
        private void CheckIfGeotechnicalWasAssigned()
        {
            if (dlgGeotechnical.DialogResult == DialogResult.OK)
            {
                if (m_SelectedCase.GeotechnicalID != CSystemState.NewestGeotechnicalID)
                {
                    m_SelectedCase.Geotechnical = CSystemState.GeotechnicalCollection[CSystemState.NewestGeotechnicalID];
                    m_SelectedCase.DirtyFlag = true;
                    CDatabase.UpdateCase(m_SelectedCase);
                }
            }
        }

        private void NewLoadMenuItem_Click(object sender, EventArgs e)
        {
            NewLoad();
            CheckIfLoadWasAssigned();
        }

        /// <summary>
        /// Same rule using the tool-specific load editor's DialogResult and the newest load ID.
        /// </summary>
        private void CheckIfLoadWasAssigned()
        {
            if (dlgLoad.DialogResult == DialogResult.OK)
            {
                if (m_SelectedCase.LoadID != CSystemState.NewestLoadID)
                {
                    m_SelectedCase.Load = CSystemState.LoadCollection[CSystemState.NewestLoadID];
                    m_SelectedCase.DirtyFlag = true;
                    CDatabase.UpdateCase(m_SelectedCase);
                }
            }
        }

        private void NewPerformanceMenuItem_Click(object sender, EventArgs e)
        {
            NewPerformance();
            CheckIfPerformanceWasAssigned();
        }

        /// <summary>
        /// Same rule for performance criteria.
        /// </summary>
        private void CheckIfPerformanceWasAssigned()
        {
            if (dlgPerformance.DialogResult == DialogResult.OK)
            {
                if (m_SelectedCase.PerformanceID != CSystemState.NewestPerformanceID)
                {
                    m_SelectedCase.Performance = CSystemState.PerformanceCollection[CSystemState.NewestPerformanceID];
                    m_SelectedCase.DirtyFlag = true;
                    CDatabase.UpdateCase(m_SelectedCase);
                }
            }
        }

        private void NewBackfillMenuItem_Click(object sender, EventArgs e)
        {
            NewBackfill();
            CheckIfBackfillWasAssigned();
        }

        /// <summary>
        /// Same rule for backfill.
        /// </summary>
        private void CheckIfBackfillWasAssigned()
        {
            if (dlgBackfill.DialogResult == DialogResult.OK)
            {
                if (m_SelectedCase.BackfillID != CSystemState.NewestBackfillID)
                {
                    m_SelectedCase.Backfill = CSystemState.BackfillCollection[CSystemState.NewestBackfillID];
                    m_SelectedCase.DirtyFlag = true;
                    CDatabase.UpdateCase(m_SelectedCase);
                }
            }
        }

        private void NewConcreteMenuItem_Click(object sender, EventArgs e)
        {
            NewConcrete();
            CheckIfConcreteWasAssigned();
        }

        /// <summary>
        /// Same rule for concrete.
        /// </summary>
        private void CheckIfConcreteWasAssigned()
        {
            if (dlgConcrete.DialogResult == DialogResult.OK)
            {
                if (m_SelectedCase.ConcreteID != CSystemState.NewestConcreteID)
                {
                    m_SelectedCase.Concrete = CSystemState.ConcreteCollection[CSystemState.NewestConcreteID];
                    m_SelectedCase.DirtyFlag = true;
                    CDatabase.UpdateCase(m_SelectedCase);
                }
            }
        }

        private void NewOutputDataMenuItem_Click(object sender, EventArgs e)
        {
            NewOutputData();
        }

        private void NewReportMenuItem_Click(object sender, EventArgs e)
        {
            NewReport();
        }

        private void openCaseMenuItem_Click(object sender, EventArgs e)
        {
            // The clicked case becomes active before the editor opens, and GetActiveClasses
            // refreshes the active state that the editor may read.
            CSystemState.ActiveCaseID = m_SelectedCaseNode.Case.CaseID;
            CProject project;
            CStructure structure;
            CCase caseObject;
            CFoundation foundation;
            CGeotechnical geotechnical;
            CLoad load;
            CPerformance performance;
            CBackfill backfill;
            CConcrete concrete;
            COutputData outputData;
            CReport report;
            CSystemState.GetActiveClasses(out project, out structure, out caseObject, out foundation, out geotechnical, out load, out performance, out backfill, out concrete, out outputData, out report);
            OpenCase();
        }

        private void cloneCaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloneCase(false);
        }

        private void deepCloneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The deep copy is asked for only when the case links a foundation, geotechnical, load
            // or performance item. After Yes, a case linking none of these gets a plain clone.
            bool isAssociatedWithLibraries = m_SelectedCase.FoundationID > 0 ||
                                             m_SelectedCase.GeotechnicalID > 0 ||
                                             m_SelectedCase.LoadID > 0 || m_SelectedCase.PerformanceID > 0;
            
            DialogResult result = MessageBox.Show(CSystemState.getLastOpenTopMostForm(),
                "This will also clone the associated Libraries." + 
                "\nWould you like to continue?", 
                "Deep Clone", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                CloneCase(isAssociatedWithLibraries);
            }
        }

        private void importCaseMenuItem_Click(object sender, EventArgs e)
        {
            ImportCase();
        }

        private void exportCaseMenuItem_Click(object sender, EventArgs e)
        {
            ExportCase();
        }

        private void deleteCaseMenuItem_Click(object sender, EventArgs e)
        {
            DeleteCase();
        }

        private void openFoundationMenuItem_Click(object sender, EventArgs e)
        {
            OpenFoundation();
        }

        private void cloneFoundationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloneFoundation();
        }

        private void removeFoundationMenuItem_Click(object sender, EventArgs e)
        {
            // Points the case node at the foundation's parent case, then reuses the case menu's
            // remove handler. That handler clears the link and leaves the foundation itself in
            // place.
            m_SelectedCaseNode = (CCaseNode)m_SelectedFoundationNode.Parent;
            foundationToolStripMenuItem_Click(sender, e);
        }

        private void saveAsFoundationMenuItem_Click(object sender, EventArgs e)
        {
            SaveAsFoundation();
        }

        private void importFoundationMenuItem_Click(object sender, EventArgs e)
        {
            ImportFoundation();
        }

        private void exportFoundationMenuItem_Click(object sender, EventArgs e)
        {
            ExportFoundation();
        }

        private void deleteFoundationMenuItem_Click(object sender, EventArgs e)
        {
            DeleteFoundation();
        }

        private void openGeotechnicalMenuItem_Click(object sender, EventArgs e)
        {
            OpenGeotechnical();
        }

        private void cloneGeotechnicalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloneGeotechnical();
        }

        private void removeGeotechnicalMenuItem_Click(object sender, EventArgs e)
        {
            // Same reuse of the case-menu remove handler for the geotechnical item's parent case.
            m_SelectedCaseNode = (CCaseNode)m_SelectedGeotechnicalNode.Parent;
            geotechnicalToolStripMenuItem_Click(sender, e);
        }

        private void saveAsGeotechnicalMenuItem_Click(object sender, EventArgs e)
        {
            SaveAsGeotechnical();
        }

        private void importGeotechnicalMenuItem1_Click(object sender, EventArgs e)
        {
            ImportGeotechnical();
        }

        private void exportGeotechnicalMenuItem_Click(object sender, EventArgs e)
        {
            ExportGeotechnical();
        }

        private void deleteGeotechnicalMenuItem_Click(object sender, EventArgs e)
        {
            DeleteGeotechnical();
        }

        private void openLoadMenuItem_Click(object sender, EventArgs e)
        {
            OpenLoad();
        }

        private void cloneAppliedLoadsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CloneLoad();
        }

        private void removeLoadMenuItem_Click(object sender, EventArgs e)
        {
            // Same reuse of the case-menu remove handler for the load's parent case.
            m_SelectedCaseNode = (CCaseNode)m_SelectedLoadNode.Parent;
            appliedLoadsToolStripMenuItem_Click(sender, e);
        }

        private void saveAsLoadMenuItem_Click(object sender, EventArgs e)
        {
            SaveAsLoad();
        }

        private void importLoadMenuItem_Click(object sender, EventArgs e)
        {
            ImportLoad();
        }

        private void exportLoadMenuItem_Click(object sender, EventArgs e)
        {
            ExportLoad();
        }

        private void deleteLoadMenuItem_Click(object sender, EventArgs e)
        {
            DeleteLoad();
        }

        private void openPerformanceMenuItem_Click(object sender, EventArgs e)
        {
            OpenPerformance();
        }

        private void clonePerformanceCriteriaToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Loads the selected performance with the clone flag set and shows the editor, without
            // first closing other editors.
            dlgPerformance.LoadData(m_SelectedPerformance, true);
            dlgPerformance.ShowDialog(this);
        }

        private void removePerformanceMenuItem_Click(object sender, EventArgs e)
        {
            // Same reuse of the case-menu remove handler for the performance item's parent case.
            m_SelectedCaseNode = (CCaseNode)m_SelectedPerformanceNode.Parent;
            performanceCriteriaToolStripMenuItem_Click(sender, e);
        }

        private void openBackfillMenuItem_Click(object sender, EventArgs e)
        {
            OpenBackfill();
        }

        private void cloneBackfillMenuItem_Click(object sender, EventArgs e)
        {
            CloneBackfill();
        }

        private void removeBackfillMenuItem_Click(object sender, EventArgs e)
        {
            // Same reuse of the case-menu remove handler for the backfill's parent case.
            m_SelectedCaseNode = (CCaseNode)m_SelectedBackfillNode.Parent;
            backfillToolStripMenuItem_Click(sender, e);
        }

        private void deleteBackfillMenuItem_Click(object sender, EventArgs e)
        {
            DeleteBackfill();
        }

        private void openConcreteMenuItem_Click(object sender, EventArgs e)
        {
            OpenConcrete();
        }

        private void cloneConcreteMenuItem_Click(object sender, EventArgs e)
        {
            CloneConcrete();
        }

        private void removeConcreteMenuItem_Click(object sender, EventArgs e)
        {
            // Same reuse of the case-menu remove handler for the concrete item's parent case.
            m_SelectedCaseNode = (CCaseNode)m_SelectedConcreteNode.Parent;
            concreteToolStripMenuItem_Click(sender, e);
        }

        private void deleteConcreteMenuItem_Click(object sender, EventArgs e)
        {
            DeleteConcrete();
        }

        private void saveAsPerformanceMenuItem_Click(object sender, EventArgs e)
        {
            SaveAsPerformance();
            
        }

        private void importPerformanceMenuItem_Click(object sender, EventArgs e)
        {
            ImportPerformance();
            
        }

        private void exportPerformanceMenuItem_Click(object sender, EventArgs e)
        {
            ExportPerformance();
            
        }

        private void deletePerformanceMenuItem_Click(object sender, EventArgs e)
        {
            DeletePerformance();
        }

        private void openOutputDataMenuItem_Click(object sender, EventArgs e)
        {
            OpenOutputData();
        }

        private void saveAsOutputDataMenuItem_Click(object sender, EventArgs e)
        {
            SaveAsOutputData();
        }

        private void importOutputDataMenuItem_Click(object sender, EventArgs e)
        {
            ImportOutputData();
        }

        private void exportOutputDataMenuItem_Click(object sender, EventArgs e)
        {
            ExportOutputData();
        }

        private void deleteOutputDataMenuItem_Click(object sender, EventArgs e)
        {
            DeleteOutputData();
        }

        private void openReportMenuItem_Click(object sender, EventArgs e)
        {
            OpenReport();
        }

        private void saveAsReportMenuItem_Click(object sender, EventArgs e)
        {
            SaveAsReport();
        }

        private void importReportMenuItem_Click(object sender, EventArgs e)
        {
            ImportReport();
        }

        private void exportReportMenuItem_Click(object sender, EventArgs e)
        {
            ExportReport();
        }

        private void deleteReportMenuItem_Click(object sender, EventArgs e)
        {
            DeleteReport();
        }

        private void newFoundationMenuItem1_Click(object sender, EventArgs e)
        {
            // Opened from the library root, there is no case, so the pole type is INVALID with the
            // flag false.
            dlgFoundation.LoadData(null);
            CSystemState.MainForm.dlgFoundation.setPoleType(PoleType.INVALID,false);
            dlgFoundation.ShowDialog(this);
        }

        private void newGeotechnicalMenuItem1_Click(object sender, EventArgs e)
        {
            NewGeotechnical();
        }

        private void importGeotechnicalMenuItem_Click(object sender, EventArgs e)
        {
            ImportGeotechnical();
        }

        private void newAppliedLoadsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewLoad();
        }

        private void importToolStripMenuItem13_Click(object sender, EventArgs e)
        {
            ImportLoad();
        }

        private void newPerformanceCriteriaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewPerformance();
        }

        private void newAppliedBackfillToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewBackfill();
        }

        private void newAppliedConcreteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewConcrete();
        }

        private void importToolStripMenuItem14_Click(object sender, EventArgs e)
        {
            ImportPerformance();
        }
        #endregion
        #region Event Handlers

        public void OnAddProjectEvent(CProject AddProjectEventData)
        {
        }

        /// <summary>
        /// The edited project is stored. When it is dirty it is also pushed into the selected
        /// project node so the tree shows the change. A project node must already be selected.
        /// </summary>
        public void OnUpdateProjectEvent(CProject UpdateProjectEventData)
        {
            m_SelectedProject = UpdateProjectEventData;
            if (m_SelectedProject.DirtyFlag)
            {
                m_SelectedProjectNode.Project = m_SelectedProject;
            }
        }

        public void OnDeleteProjectEvent(CProject DeleteProjectEventData)
        {
        }

        private void RaiseDeleteProjectEvent()
        {
            // The handler is copied to a local before the null test, so a handler removed in
            // between cannot make the call fail.
            DeleteProjectEventHandler handler = DeleteProjectEvent;
            if (handler != null) handler(m_SelectedProject);
        }


        public void OnAddStructureEvent(CStructure AddStructureEventData)
        {
            // New structures are added under the project selected when the dialog was opened. The
            // third argument is passed as true.
            CDatabase.AddStructure(m_SelectedProject, AddStructureEventData, true);
        }

        public void OnUpdateStructureEvent(CStructure UpdateStructureEventData)
        {
            // Same refresh as projects: a dirty structure is pushed into the selected structure
            // node.
            m_SelectedStructure = UpdateStructureEventData;
            if (m_SelectedStructure.DirtyFlag)
            {
                m_SelectedStructureNode.Structure = m_SelectedStructure;
            }
        }

        public void OnDeleteStructureEvent(CStructure DeleteStructureEventData)
        {
        }

        private void RaiseDeleteStructureEvent()
        {
            DeleteStructureEventHandler handler = DeleteStructureEvent;
            if (handler != null) handler(m_SelectedStructure);
        }
        public void OnAddCaseEvent(CCase AddCaseEventData)
        {
            // New cases are added under the structure that was selected when the dialog opened.
            CDatabase.AddCase(m_SelectedStructure, AddCaseEventData, true);
        }

        public void OnUpdateCaseEvent(CCase UpdateCaseEventData)
        {
            // The case node is checked for null as well as the dirty flag before it is refreshed.
            m_SelectedCase = UpdateCaseEventData;
            if (m_SelectedCase.DirtyFlag && m_SelectedCaseNode != null)
            {
                m_SelectedCaseNode.Case = m_SelectedCase;
            }
        }

        public void OnDeleteCaseEvent(CCase DeleteCaseEventData)
        {
        }

        private void RaiseDeleteCaseEvent()
        {
            DeleteCaseEventHandler handler = DeleteCaseEvent;
            if (handler != null) handler(m_SelectedCase);
        }

        public void OnAddFoundationEvent(CFoundation AddFoundationEventData)
        {
            // When the active node is a case node, the new foundation is added for that case. Any
            // other node, such as the library root, adds it as a standalone library item.
            m_SelectedFoundation = AddFoundationEventData;
            if (m_SelectedNode is CCaseNode) CDatabase.AddFoundation(m_SelectedCase, m_SelectedFoundation);
            else CDatabase.AddFoundation(m_SelectedFoundation, true);
        }

        public void OnUpdateFoundationEvent(CFoundation UpdateFoundationEventData)
        {
            // A dirty foundation is pushed into whichever node currently holds it: the one under a
            // case or the library one, which setActiveNode keeps from both being set.
            m_SelectedFoundation = UpdateFoundationEventData;
            if (m_SelectedFoundation.DirtyFlag)
            {
                if (m_SelectedFoundationNode != null)
                    m_SelectedFoundationNode.Foundation = m_SelectedFoundation;
                if (m_SelectedFoundationLibraryNode != null)
                    m_SelectedFoundationLibraryNode.Foundation = m_SelectedFoundation;
            }
        }

        private void RaiseDeleteFoundationEvent()
        {
            DeleteFoundationEventHandler handler = DeleteFoundationEvent;
            if (handler != null) handler(m_SelectedFoundation);
        }

        public void OnAddGeotechnicalEvent(CGeotechnical AddGeotechnicalEventData, OleDbTransaction transaction)
        {
            // Same case-or-library choice as foundations, with the editor's transaction passed on
            // to CDatabase.
            m_SelectedGeotechnical = AddGeotechnicalEventData;
            if (m_SelectedNode is CCaseNode) CDatabase.AddGeotechnical(m_SelectedCase, m_SelectedGeotechnical, transaction);
            else CDatabase.AddGeotechnical(m_SelectedGeotechnical, transaction, true);
        }

        public void OnUpdateGeotechnicalEvent(CGeotechnical UpdateGeotechnicalEventData, object transaction)
        {
            m_SelectedGeotechnical = UpdateGeotechnicalEventData;
            if (m_SelectedGeotechnical.DirtyFlag)
            {
                if (m_SelectedGeotechnicalNode != null)
                    m_SelectedGeotechnicalNode.Geotechnical = m_SelectedGeotechnical;
                if (m_SelectedGeotechnicalLibraryNode != null)
                    m_SelectedGeotechnicalLibraryNode.Geotechnical = m_SelectedGeotechnical;
            }
        }

        public void OnDeleteGeotechnicalEvent(CGeotechnical DeleteGeotechnicalEventData)
        {
        }

        private void RaiseDeleteGeotechnicalEvent()
        {
            DeleteGeotechnicalEventHandler handler = DeleteGeotechnicalEvent;
            if (handler != null) handler(m_SelectedGeotechnical);
        }

        public void OnAddLoadEvent(CLoad AddLoadEventData, OleDbTransaction transaction)
        {
            // Same case-or-library choice for loads, inside the caller's transaction.
            m_SelectedLoad = AddLoadEventData;
            if (m_SelectedNode is CCaseNode) CDatabase.AddLoad(m_SelectedCase, m_SelectedLoad, transaction);
            else CDatabase.AddLoad(m_SelectedLoad, transaction, true);
        }

        public void OnUpdateLoadEvent(CLoad UpdateLoadEventData, object transaction)
        {
            m_SelectedLoad = UpdateLoadEventData;
            if (m_SelectedLoad.DirtyFlag)
            {
                if (m_SelectedLoadNode != null)
                    m_SelectedLoadNode.Load = m_SelectedLoad;
                if (m_SelectedLoadLibraryNode != null)
                    m_SelectedLoadLibraryNode.Load = m_SelectedLoad;
            }
        }

        public void OnDeleteLoadEvent(CLoad DeleteLoadEventData)
        {
        }

        private void RaiseDeleteLoadEvent()
        {
            DeleteLoadEventHandler handler = DeleteLoadEvent;
            if (handler != null) handler(m_SelectedLoad);
        }

        public void OnAddPerformanceEvent(CPerformance AddPerformanceEventData)
        {
            // Same case-or-library choice for performance criteria.
            m_SelectedPerformance = AddPerformanceEventData;
            if (m_SelectedNode is CCaseNode) CDatabase.AddPerformance(m_SelectedCase, m_SelectedPerformance);
            else CDatabase.AddPerformance(m_SelectedPerformance,true);
        }

        public void OnUpdatePerformanceEvent(CPerformance UpdatePerformanceEventData)
        {
            m_SelectedPerformance = UpdatePerformanceEventData;
            if (m_SelectedPerformance.DirtyFlag)
            {
                if (m_SelectedPerformanceNode != null)
                    m_SelectedPerformanceNode.Performance = m_SelectedPerformance;
                if (m_SelectedPerformanceLibraryNode != null)
                    m_SelectedPerformanceLibraryNode.Performance = m_SelectedPerformance;
            }
        }

        public void OnDeletePerformanceEvent(CPerformance DeletePerformanceEventData)
        {
        }

        public void OnAddBackfillEvent(CBackfill AddBackfillEventData)
        {
            // Same case-or-library choice for backfill.
            m_SelectedBackfill = AddBackfillEventData;
            if (m_SelectedNode is CCaseNode) CDatabase.AddBackfill(m_SelectedCase, m_SelectedBackfill);
            else CDatabase.AddBackfill(m_SelectedBackfill, true);
        }

        public void OnUpdateBackfillEvent(CBackfill UpdateBackfillEventData)
        {
            m_SelectedBackfill = UpdateBackfillEventData;
            if (m_SelectedBackfill.DirtyFlag)
            {
                if (m_SelectedBackfillNode != null)
                    m_SelectedBackfillNode.Backfill = m_SelectedBackfill;
                if (m_SelectedBackfillLibraryNode != null)
                    m_SelectedBackfillLibraryNode.Backfill = m_SelectedBackfill;
            }
        }

        public void OnDeleteBackfillEvent(CBackfill DeleteBackfillEventData)
        {
        }

        public void OnAddConcreteEvent(CConcrete AddConcreteEventData)
        {
            // Same case-or-library choice for concrete.
            m_SelectedConcrete = AddConcreteEventData;
            if (m_SelectedNode is CCaseNode) CDatabase.AddConcrete(m_SelectedCase, m_SelectedConcrete);
            else CDatabase.AddConcrete(m_SelectedConcrete, true);
        }

        public void OnUpdateConcreteEvent(CConcrete UpdateConcreteEventData)
        {
            m_SelectedConcrete = UpdateConcreteEventData;
            if (m_SelectedConcrete.DirtyFlag)
            {
                if (m_SelectedConcreteNode != null)
                    m_SelectedConcreteNode.Concrete = m_SelectedConcrete;
                if (m_SelectedConcreteLibraryNode != null)
                    m_SelectedConcreteLibraryNode.Concrete = m_SelectedConcrete;
            }
        }

        public void OnDeleteConcreteEvent(CConcrete DeleteConcreteEventData)
        {
        }

        private void RaiseDeletePerformanceEvent()
        {
            DeletePerformanceEventHandler handler = DeletePerformanceEvent;
            if (handler != null) handler(m_SelectedPerformance);
        }

        private void RaiseDeleteBackfillEvent()
        {
            DeleteBackfillEventHandler handler = DeleteBackfillEvent;
            if (handler != null) handler(m_SelectedBackfill);
        }

        private void RaiseDeleteConcreteEvent()
        {
            DeleteConcreteEventHandler handler = DeleteConcreteEvent;
            if (handler != null) handler(m_SelectedConcrete);
        }

        #endregion

        /// <summary>
        /// Zeroed by setActiveNode and on a node click in the library tree, and set by setActiveNode
        /// only for a library item under a case node. The Open... methods pass it to the editor, and a
        /// positive value means the editor was opened for that case.
        /// </summary>
        private long m_CaseIDForLibraryNodeSelectedInProjectTree = 0;

        private void treeLibraries_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A click in the library tree always clears the case context, because library items
            // there belong to no case.
            m_CaseIDForLibraryNodeSelectedInProjectTree = 0;
            switch (e.Button)
            {
                case MouseButtons.Left:
                    // No AfterSelect comes for the node already selected in this tree, though a
                    // selection in the other tree may have taken its place as the active node.
                    if (e.Node == this.treeLibraries.SelectedNode) this.setActiveNode(e.Node);
                    break;
                case MouseButtons.Right:
                    // Same right-click handling as the project tree: select the node so its
                    // context menu acts on it.
                    this.treeLibraries.SelectedNode = e.Node;
                    this.setActiveNode(this.treeLibraries.SelectedNode);
                    break;
                case MouseButtons.None:
                case MouseButtons.Middle:
                case MouseButtons.XButton1:
                case MouseButtons.XButton2:
                default:
                    break;
            }
            
        }

        private void setActiveRunAnalysisCaseMenuItem_Click(object sender, EventArgs e)
        {
            // The case is made active first because the analysis reads the active case through
            // GetActiveClasses.
            setActiveCaseMenuItem_Click(sender, e);
            analysisToolStripMenuItem_Click(sender, e);
        }

        private void setActiveCaseMenuItem_Click(object sender, EventArgs e)
        {
            long activeCaseID;
            // When no case node has been chosen yet, the tree's current node is cast to a case
            // node. That cast requires it to be one.
            if (m_SelectedCaseNode != null)
                activeCaseID = this.m_SelectedCaseNode.Case.CaseID;
            else
                activeCaseID = ((CCaseNode)this.treeProjects.SelectedNode).Case.CaseID;
            CSystemState.ActiveCaseID = activeCaseID;
            CProject project;
            CStructure structure;
            CCase caseObject;
            CFoundation foundation;
            CGeotechnical geotechnical;
            CLoad load;
            CPerformance performance;
            CBackfill backfill;
            CConcrete concrete;
            COutputData outputData;
            CReport report;
            // Called to refresh the active state for the new case ID. The out values are not used
            // here.
            CSystemState.GetActiveClasses(out project, out structure, out caseObject, out foundation, out geotechnical, out load, out performance, out backfill, out concrete, out outputData, out report);
        }

        private void runToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens a new analysis window for the active tool and keeps showing it again after edits
        /// made from inside it. When the analysis asks for a case tab, the case editor opens on
        /// that tab. When it asks for a library item, the matching editor opens. An OK from either
        /// editor shows the analysis again; any other result ends the loop.
        /// </summary>
        private void analysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CProject project;
            CStructure structure;
            CCase caseObject;
            CFoundation foundation;
            CGeotechnical geotechnical;
            CLoad load;
            CPerformance performance;
            CBackfill backfill;
            CConcrete concrete;
            COutputData outputData;
            CReport report;

            CSystemState.GetActiveClasses(out project, out structure, out caseObject, out foundation, out geotechnical, out load, out performance, out backfill, out concrete, out outputData, out report);
            TORDERIO.frmAnalysis dlgAnalysis = null;
            switch (CToolControl.ActiveTool)
            {
                case CToolControl.ToolName.MFAD:
                    dlgAnalysis = new TORDERIO.frmMFADAnalysis();
                    break;
                case CToolControl.ToolName.HFAD:
                    dlgAnalysis = new TORDERIO.frmHFADAnalysis();
                    break;
                case CToolControl.ToolName.TFAD:
                    dlgAnalysis = new TORDERIO.frmTFADAnalysis();
                    break;
            }
            {
                bool continueLoop = true;
                while (continueLoop)
                {
                    // Both requests are cleared before each showing so a request from the previous
                    // pass is not acted on twice.
                    dlgAnalysis.OpenCaseWindow = null;
                    dlgAnalysis.OpenLibraryWindow = null;
                    dlgAnalysis.ShowDialog(this);
                    continueLoop = false;
                    Type caseTabType = dlgAnalysis.OpenCaseWindow;
                    CFADDataSection library = dlgAnalysis.OpenLibraryWindow;
                    if (caseTabType != null)
                    {
                        continueLoop = OpenCase(caseTabType) == DialogResult.OK;
                    }
                    else if (library != null)
                    {
                        DialogResult result = DialogResult.None;
                        IFADDataSectionForms libraryDialog;
                                             
                        // The editor is chosen by the runtime type of the requested item. An
                        // unrecognised type leaves it null.
                        if (library is CFoundation)
                            libraryDialog = dlgFoundation;
                        else if (library is CGeotechnical)
                            libraryDialog = dlgGeotechnical;
                        else if (library is CLoad)
                            libraryDialog = dlgLoad;
                        else if (library is CPerformance)
                            libraryDialog = dlgPerformance;
                        else if (library is CBackfill)
                            libraryDialog = dlgBackfill;
                        else if (library is CConcrete)
                            libraryDialog = dlgConcrete;
                        else
                            libraryDialog = null;

                        // Only an editor that is a Form can be shown. A null editor gets an
                        // OK/Cancel error box, and OK there also reopens the analysis.
                        if(libraryDialog is Form)
                        {
                            ((IFADDataSectionForms)libraryDialog).LoadData(library);
                            result = ((Form)libraryDialog).ShowDialog(this);
                        }
                        else
                        {
                            result = MessageBox.Show(this, "Failed to open library", "Error",
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                        }
                        // Only OK keeps the loop going.
                        continueLoop = result == DialogResult.OK;
                    }
                }
            }

        }

        private void reportsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void contentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TORDERIO.frmHelp dlgHelpContent = new TORDERIO.frmHelp();
            dlgHelpContent.ShowDialog(this);
        }

        private void advisorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TORDERIO.frmSupport dlgDesignAdvisor = new TORDERIO.frmSupport();
            dlgDesignAdvisor.ShowDialog(this);
        }

        private void foundationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes the case's foundation link, not the foundation itself. The clicked case is
            // made active, the active case object is fetched, its Foundation is set to null, and
            // the case is written. The other remove handlers below follow the same steps.
            CSystemState.ActiveCaseID = m_SelectedCaseNode.Case.CaseID;
            CProject project;
            CStructure structure;
            CCase caseObject;
            CFoundation foundation;
            CGeotechnical geotechnical;
            CLoad load;
            CPerformance performance;
            CBackfill backfill;
            CConcrete concrete;
            COutputData outputData;
            CReport report;
            CSystemState.GetActiveClasses(out project, out structure, out caseObject, out foundation, out geotechnical, out load, out performance, out backfill, out concrete, out outputData, out report);
            caseObject.Foundation = null;
            CDatabase.UpdateCase(caseObject);
        }

        private void geotechnicalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CSystemState.ActiveCaseID = m_SelectedCaseNode.Case.CaseID;
            CProject project;
            CStructure structure;
            CCase caseObject;
            CFoundation foundation;
            CGeotechnical geotechnical;
            CLoad load;
            CPerformance performance;
            CBackfill backfill;
            CConcrete concrete;
            COutputData outputData;
            CReport report;
            CSystemState.GetActiveClasses(out project, out structure, out caseObject, out foundation, out geotechnical, out load, out performance, out backfill, out concrete, out outputData, out report);
            caseObject.Geotechnical = null;
            CDatabase.UpdateCase(caseObject);
        }

        private void appliedLoadsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CSystemState.ActiveCaseID = m_SelectedCaseNode.Case.CaseID;
            CProject project;
            CStructure structure;
            CCase caseObject;
            CFoundation foundation;
            CGeotechnical geotechnical;
            CLoad load;
            CPerformance performance;
            CBackfill backfill;
            CConcrete concrete;
            COutputData outputData;
            CReport report;
            CSystemState.GetActiveClasses(out project, out structure, out caseObject, out foundation, out geotechnical, out load, out performance, out backfill, out concrete, out outputData, out report);
            caseObject.Load = null;
            CDatabase.UpdateCase(caseObject);
        }

        private void performanceCriteriaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CSystemState.ActiveCaseID = m_SelectedCaseNode.Case.CaseID;
            CProject project;
            CStructure structure;
            CCase caseObject;
            CFoundation foundation;
            CGeotechnical geotechnical;
            CLoad load;
            CPerformance performance;
            CBackfill backfill;
            CConcrete concrete;
            COutputData outputData;
            CReport report;
            CSystemState.GetActiveClasses(out project, out structure, out caseObject, out foundation, out geotechnical, out load, out performance, out backfill, out concrete, out outputData, out report);
            caseObject.Performance = null;
            CDatabase.UpdateCase(caseObject);
        }

        private void backfillToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CSystemState.ActiveCaseID = m_SelectedCaseNode.Case.CaseID;
            CProject project;
            CStructure structure;
            CCase caseObject;
            CFoundation foundation;
            CGeotechnical geotechnical;
            CLoad load;
            CPerformance performance;
            CBackfill backfill;
            CConcrete concrete;
            COutputData outputData;
            CReport report;
            CSystemState.GetActiveClasses(out project, out structure, out caseObject, out foundation, out geotechnical, out load, out performance, out backfill, out concrete, out outputData, out report);
            caseObject.Backfill = null;
            CDatabase.UpdateCase(caseObject);
        }

        private void concreteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CSystemState.ActiveCaseID = m_SelectedCaseNode.Case.CaseID;
            CProject project;
            CStructure structure;
            CCase caseObject;
            CFoundation foundation;
            CGeotechnical geotechnical;
            CLoad load;
            CPerformance performance;
            CBackfill backfill;
            CConcrete concrete;
            COutputData outputData;
            CReport report;
            CSystemState.GetActiveClasses(out project, out structure, out caseObject, out foundation, out geotechnical, out load, out performance, out backfill, out concrete, out outputData, out report);
            caseObject.Concrete = null;
            CDatabase.UpdateCase(caseObject);
        }
        
        private void frmMain_Resize(object sender, EventArgs e)
        {
            FormWindowState state = this.WindowState;
            // A maximised main form maps to Normal for the editors, while minimised passes
            // through, so the open editors minimise and restore with the main form.
            if (WindowState == FormWindowState.Maximized)
            {
                state = FormWindowState.Normal;
            }
            // Exceptions are swallowed here, which also covers dlgLoad still being null before
            // tool setup.
            try
            {
                if (dlgCase.Visible) dlgCase.WindowState = state;
                if (dlgFoundation.Visible) dlgFoundation.WindowState = state;
                if (dlgGeotechnical.Visible) dlgGeotechnical.WindowState = state;
                if (dlgLoad.Visible) dlgLoad.WindowState = state;
                if (dlgPerformance.Visible) dlgPerformance.WindowState = state;
                if (dlgProjects.Visible) dlgProjects.WindowState = state;
                if (dlgStructure.Visible) dlgStructure.WindowState = state;
            }
            catch { }

            // Status labels are refitted to the new width after every resize.
            adjustStatusBarTextForFormWidth();
        }

        private void databaseUpdateMonitor_Changed(object sender, FileSystemEventArgs e)
        {
            {
                // Reloads only when this program's last database write is older than the quiet
                // window. With a 20-second window, a change 12 seconds after our write is skipped
                // and one 25 seconds after is reloaded.
                if ((DateTime.Now - CDatabase.LastDBUpdateTime).TotalSeconds > m_DBUpdateTimeWindowInSeconds)
                {
                    ReloadDataFromDatabase();
                    Console.WriteLine("Reload From Database");
                }
                else
                {
                    Console.WriteLine("Skip DB Reload");

                }
            }
        }

        public void DeactivateCurrentCase()
        {
            // With no active case, GetActiveClasses writes straight into the m_Selected data
            // fields. The node fields are not changed.
            CSystemState.ActiveCaseID = 0;
            CSystemState.GetActiveClasses(out m_SelectedProject,
                out m_SelectedStructure,
                out m_SelectedCase,
                out m_SelectedFoundation,
                out m_SelectedGeotechnical,
                out m_SelectedLoad,
                out m_SelectedPerformance,
                out m_SelectedBackfill,
                out m_SelectedConcrete,
                out m_SelectedOutputData,
                out m_SelectedReport);
        }

        public void ReloadDataFromDatabase()
        {
            // Rebuilds both trees from the database unless the form is closing. An open load
            // editor is refreshed with the selected load.
            if (!formClosing)
            {
                CProjectExplorer.Init(true, TreeStateContainer.NewNodeHandlingMethod.Nothing);
                CLibraryExplorer.Init(TreeStateContainer.NewNodeHandlingMethod.Nothing);
                if (dlgLoad.Visible) dlgLoad.UpdateControls(m_SelectedLoad, true);
            }
            
        }

        public void ClearData()
        {
            // The project explorer's data is cleared before both trees are initialised again. The
            // project tree gets false here, where the other Init calls pass true.
            CProjectExplorer.ClearData();
            CProjectExplorer.Init(false, TreeStateContainer.NewNodeHandlingMethod.Nothing);
            CLibraryExplorer.Init(TreeStateContainer.NewNodeHandlingMethod.Nothing);
        }

        private void exportXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The exporter is given this form, and its trees are built before it is shown.
            frmXMLExporter exp = new frmXMLExporter(this);
            exp.buildTrees();
            exp.ShowDialog(this);
        }

        private void importXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The file dialog is owned by the top-most form. The trees are reloaded after the
            // import runs, since it changes the database.
            if(ofdXMLImport.ShowDialog(CSystemState.getLastOpenTopMostForm()) == DialogResult.OK)
            {
                frmXMLImporter inp = new frmXMLImporter(this);
                inp.Run(ofdXMLImport.FileName);
                ReloadDataFromDatabase();
            }
        }

        private void frmMain_Activated(object sender, EventArgs e)
        {
            // Only a TopMost main form joins the list of top-most forms. The loading splash is
            // hidden if it is still showing.
            if (TopMost)
                CSystemState.addFormToTopMostList(this);

            if (frmSplashLoading._splash != null && frmSplashLoading._splash.Visible)
                TORDERIO.frmSplashLoading.HideSplash();
        }

        private void frmMain_VisibleChanged(object sender, EventArgs e)
        {
            // A hidden main form is removed from the top-most list so message boxes are not owned
            // by it.
            if (!Visible)
                CSystemState.removeFormFromTopMostList(this);
        }

        private void assignFoundationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Preselects the case's current foundation only when its ID is a key in the
            // collection; otherwise nothing is preselected. The list is filtered to the case's
            // pole type. On OK the choice is linked, the case marked dirty and written.
            CCase caseObject = m_SelectedCaseNode.Case;
            CFoundation selectedFoundation = null;
            if (CSystemState.FoundationCollection.ContainsKey(caseObject.FoundationID))
            {
                selectedFoundation = CSystemState.FoundationCollection[caseObject.FoundationID];
            }

            frmSelectFoundation dlg = new frmSelectFoundation();
            dlg.setPoleTypeFilter(caseObject.DirectEmbedded);
            dlg.SelectedFoundation = selectedFoundation;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                caseObject.Foundation = dlg.SelectedFoundation;
                caseObject.DirtyFlag = true;
                CDatabase.UpdateCase(caseObject);
            }
        }

        private void assignGeotechnicalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same pick-and-link steps for geotechnical data, without a pole type filter.
            CCase caseObject = m_SelectedCaseNode.Case;
            CGeotechnical selectedLibrary = null;
            if (CSystemState.GeotechnicalCollection.ContainsKey(caseObject.GeotechnicalID))
            {
                selectedLibrary = CSystemState.GeotechnicalCollection[caseObject.GeotechnicalID];
            }

            frmSelectGeotechnical dlg = new frmSelectGeotechnical();
            dlg.SelectedGeotechnical = selectedLibrary;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                caseObject.Geotechnical = dlg.SelectedGeotechnical;
                caseObject.DirtyFlag = true;
                CDatabase.UpdateCase(caseObject);
            }
        }

        private void assignLoadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same pick-and-link steps for applied loads.
            CCase caseObject = m_SelectedCaseNode.Case;
            CLoad selectedLibrary = null;
            if (CSystemState.LoadCollection.ContainsKey(caseObject.LoadID))
            {
                selectedLibrary = CSystemState.LoadCollection[caseObject.LoadID];
            }

            frmSelectLoad dlg = new frmSelectLoad();
            dlg.SelectedLoad = selectedLibrary;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                caseObject.Load = dlg.SelectedLoad;
                caseObject.DirtyFlag = true;
                CDatabase.UpdateCase(caseObject);
            }
        }

        private void assignPerformanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same pick-and-link steps for performance criteria.
            CCase caseObject = m_SelectedCaseNode.Case;
            CPerformance selectedLibrary = null;
            if (CSystemState.PerformanceCollection.ContainsKey(caseObject.PerformanceID))
            {
                selectedLibrary = CSystemState.PerformanceCollection[caseObject.PerformanceID];
            }

            frmSelectPerformance dlg = new frmSelectPerformance();
            dlg.SelectedPerformance = selectedLibrary;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                caseObject.Performance = dlg.SelectedPerformance;
                caseObject.DirtyFlag = true;
                CDatabase.UpdateCase(caseObject);
            }
        }

        private void assignBackfillToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same pick-and-link steps for backfill.
            CCase caseObject = m_SelectedCaseNode.Case;
            CBackfill selectedLibrary = null;
            if (CSystemState.BackfillCollection.ContainsKey(caseObject.BackfillID))
            {
                selectedLibrary = CSystemState.BackfillCollection[caseObject.BackfillID];
            }

            frmSelectBackfill dlg = new frmSelectBackfill();
            dlg.SelectedBackfill = selectedLibrary;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                caseObject.Backfill = dlg.SelectedBackfill;
                caseObject.DirtyFlag = true;
                CDatabase.UpdateCase(caseObject);
            }
        }

        private void assignConcreteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same pick-and-link steps for concrete.
            CCase caseObject = m_SelectedCaseNode.Case;
            CConcrete selectedLibrary = null;
            if (CSystemState.ConcreteCollection.ContainsKey(caseObject.ConcreteID))
            {
                selectedLibrary = CSystemState.ConcreteCollection[caseObject.ConcreteID];
            }

            frmSelectConcrete dlg = new frmSelectConcrete();
            dlg.SelectedConcrete = selectedLibrary;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                caseObject.Concrete = dlg.SelectedConcrete;
                caseObject.DirtyFlag = true;
                CDatabase.UpdateCase(caseObject);
            }
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            // Shown comes after Load, so this second setup runs with the tool chosen and opens the
            // database.
            SetupFormForSelectedTool(true);
        }

        /// <summary>
        /// Set by the shutdown thread. From then on each tick only updates the countdown.
        /// </summary>
        bool goingToShutdown = false;
        /// <summary>
        /// Guards against a tick re-entering while the warning box is open. MessageBox runs its own
        /// message loop, which still delivers timer ticks.
        /// </summary>
        bool runningCheck = false;
        /// <summary>
        /// MaxValue until a shutdown is scheduled.
        /// </summary>
        DateTime shutdownTime = DateTime.MaxValue;

        private void tmrLicenseCheck_Tick(object sender, EventArgs e)
        {
            // The title shows whole seconds left, truncated. Example: 25.7 seconds left shows
            // "Closing in 25 seconds".
            if (goingToShutdown)
            {
                this.Text = CToolControl.ActiveToolName + " Closing in " +
                            ((int) (shutdownTime - DateTime.Now).TotalSeconds).ToString() + " seconds";
                return;
            }
            else if (runningCheck)
            {
                return;
            }
            

            // Marks the check as running so ticks during the message box below return at once.
            runningCheck = true;
            string message;

            // The thread is created on every tick but started only when the license fails.
            System.Threading.Thread closeTORDERIO = new System.Threading.Thread(DelayedValvaLioExit);

            // A tool that is no longer licensed gets a warning box, and a delayed exit starts on
            // the thread above.
            if (!CToolControl.isToolLicensed(LicenseConfiguration.Tool(CToolControl.ActiveToolName), false))
            {
                message = "License for " + CToolControl.ActiveToolName + " is not longer valid. ";
                MessageBox.Show(CSystemState.getLastOpenTopMostForm(), message +
                                "\n\nPlease make sure to save your changes.  " + CToolControl.ActiveTool +
                                " will close in " +
                                ((int)CSystemState.TimeAllotedForUserToSaveBeforeExit.TotalSeconds) +
                                " seconds.\n\nReview TORDERIO.log file for more details.  ",
                    CToolControl.ActiveTool + " Closing - " + DateTime.Now.ToString("MMM dd, yyyy h:mm:ss tt"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // The TimeSpan reaches DelayedValvaLioExit boxed through its object parameter. Any
                // other argument type makes that method return without exiting.
                closeTORDERIO.Start(CSystemState.TimeAllotedForUserToSaveBeforeExit); //wait a few seconds before closing program
                // After that the timer ticks every 100 ms so the countdown in the title stays
                // current, instead of the 10-second check interval set for it on the form.
                tmrLicenseCheck.Interval = 100; //then only have it tick to update the form title
            }

            // The database lock is checked on every tick, whatever the license result.
            Database.DatabaseLocker.ValidateLock(null);




            runningCheck = false;
        }

        private void DelayedValvaLioExit(object timeToDelay)
        {
            // Runs on its own thread. shutdownTime is set before goingToShutdown, so the first
            // countdown tick reads a real time. The thread then sleeps for the allotted span and
            // asks the application to exit.
            if(timeToDelay is TimeSpan)
            {
                shutdownTime = DateTime.Now + (TimeSpan)timeToDelay;
                goingToShutdown = true;
                Thread.Sleep((TimeSpan)timeToDelay);
                Application.Exit();
            }
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The HASP session is logged out when one exists, then every license is closed.
            if (CToolControl.loggedinHasp != null)
                CToolControl.loggedinHasp.Logout();
            CToolControl.CloseAllLicenses();
        }
        
        private void tsmiUnlockDemo_Click(object sender, EventArgs e)
        {
            frmDemoUnlocker dlg = new frmDemoUnlocker();
            dlg.ShowDialog(CSystemState.getLastOpenTopMostForm());
        }

        private void tsmCheckForUpdates_Click(object sender, EventArgs e)
        {
            // The updater connection is reset so a manual check tries the server again. RunNow
            // exits the program, since the installer has started.
            CUpdater.ResetConnection();
            switch(CheckForUpdates(true))
            {
                case CDownloadManager.UpdateResult.RunNow:
                    Application.Exit();
                    break;
                case CDownloadManager.UpdateResult.NoUpdate:
                    MessageBox.Show(this, "TORDERIO Tools is up to date (" + CSystemState.Version.ToString(3) + ")", "No Update",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case CDownloadManager.UpdateResult.UnableToConnect:
                    MessageBox.Show(this, "TORDERIO Tools was unable to connect to the server.  Please try again later", 
                        "No Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case CDownloadManager.UpdateResult.RunLater:
                case CDownloadManager.UpdateResult.Ignored:
                default:
                    //This is default handled by the download dialog
                    break;
            }
        }

        private void tsmViewLicenseInfo_Click(object sender, EventArgs e)
        {
            frmLicenseDetails dlg = new frmLicenseDetails();
            dlg.ShowDialog(CSystemState.getLastOpenTopMostForm());
        }

        private void pnlSplitter_Paint(object sender,PaintEventArgs e)
        {
            // Draws a grey line across the middle of the splitter. For a height of 6, the line is
            // at y = 3.
            var splitter = (Control)sender;

            Color c1 = Color.FromArgb(100, 100, 100);
            e.Graphics.DrawLine(new Pen(c1), 0,
                    (splitter.Height / 2), splitter.Width, (splitter.Height / 2));
        }

        private void switchToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Remembers the current tool, then reloads the licenses so the tool list is current.
            var prevActiveTool = CToolControl.ActiveTool;
            CToolControl.ReloadLicense(true, null, CToolControl.ToolName.INVALID);
            if (CToolControl.HasGarraVanLicenseInfoBeenLoaded())
                CToolControl.RefreshLicenseStatus(null, CToolControl.ToolName.INVALID);

            if (dlgVersionSelection.ShowDialog(this) == DialogResult.OK)
            {
                // A chosen tool gets full setup with a database.
                SetupFormForSelectedTool(true);
            }
            else
            {
                CToolControl.ActiveTool = prevActiveTool;
                // Cancel released every licence (frmVersionSelection_FormClosing); the current tool's is taken again.
                CToolControl.ReloadLicense(false, null, prevActiveTool);
                // The previous tool is restored and its license reloaded. Under the HASP vendor it
                // is also logged in again, which refills the active license and the HASP handle.
                if (CToolControl.m_Vendor == CToolControl.Vendor.HASP)
                    CToolControl.Login(CToolControl.GetLicenseCollection(prevActiveTool), out CToolControl.ActiveLicense, out CLicenseInfo.InvalidReasons reason, out CToolControl.loggedinHasp);
            }
        }

        /// <summary>
        /// With no case selected both menus stay enabled. Backfill is disabled only for
        /// DrilledShaft, and concrete is enabled only for DrilledShaft.
        /// </summary>
        private void contextMenuCaseNode_Opening(object sender, CancelEventArgs e)
        {
            // Example: a DrilledShaft case disables the backfill items and enables concrete. Any
            // other pole type does the reverse.
            bool enableBackfill = (m_SelectedCase == null ||
                 m_SelectedCase.DirectEmbedded != PoleType.DrilledShaft);
            NewBackfillMenuItem.Enabled = enableBackfill;
            assignBackfillToolStripMenuItem.Enabled = enableBackfill;
            backfillToolStripMenuItem.Enabled = enableBackfill;

            bool enableConcrete = (m_SelectedCase == null ||
                                   m_SelectedCase.DirectEmbedded == PoleType.DrilledShaft);


            NewConcreteMenuItem.Enabled = enableConcrete;
            assignConcreteToolStripMenuItem.Enabled = enableConcrete;
            concreteToolStripMenuItem.Enabled = enableConcrete;
        }

        private void ofdDatabaseSelection_HelpRequest(object sender, EventArgs e)
        {
            // Shown from the Help button of the database file dialog.
            MessageBox.Show(this,"Select an existing database to open or specify a new file to create a new database.",
                            "Help", MessageBoxButtons.OK, MessageBoxIcon.Question);
        }

        private void NewtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // New mode asks before overwriting an existing file. The trees are reloaded only when
            // the result is usable.
            if (EvaluateDatabaseOpenResult(OpenDatabase(null, OpeningMode.New))) ReloadDataFromDatabase();
        }

        /// <summary>
        /// Records the state for EvaluateDatabaseOpenResult's final check. It enables or disables
        /// Save As, Analysis, Design Settings and the New items on the project and library root
        /// menus together.
        /// </summary>
        private void SetEnableAnalysis(bool enableAnalysis)
        {
            InputDataAnalysisEnabled = enableAnalysis;
            SaveAsToolStripMenuItem.Enabled = enableAnalysis;
            analysisToolStripMenuItem.Enabled = enableAnalysis;
            designSettingsToolStripMenuItem.Enabled = enableAnalysis;
            newFoundationMenuItem1.Enabled = enableAnalysis;
            newAppliedConcreteToolStripMenuItem.Enabled = enableAnalysis;
            newAppliedBackfillToolStripMenuItem.Enabled = enableAnalysis;
            newAppliedLoadsToolStripMenuItem.Enabled = enableAnalysis;
            newProjectMenuItem.Enabled = enableAnalysis;
            newGeotechnicalMenuItem1.Enabled = enableAnalysis;
            newPerformanceCriteriaToolStripMenuItem.Enabled = enableAnalysis;
            newGeotechnicalMenuItem1.Enabled = enableAnalysis;
        }
    }
}
