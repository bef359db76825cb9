/*
 * Tests that drive the shared main window and its project, structure and case forms as a user
 * would. They fill text boxes, call the forms' private click handlers through TestProgram's
 * reflection helpers, and then reopen the same database file with TestProgram.Start to check both
 * the stored rows and the rebuilt project tree. Ok, Select and Node combine into
 * NewProjectStructureCase, which builds the project, structure and case chain most tests start
 * from. Because TestProgram keeps a single frmMain for the whole run, each test opens its own
 * database file, and Dispose resets the active node afterwards.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TORDERIO;
using TORDERIO.Database;
using Xunit;
using static TORDERIO.Tests.TestProgram;

namespace TORDERIO.Tests
{
    /// <summary>
    /// Projects, structures and cases through their forms' OK handlers and the main window's event
    /// handlers; library links on a case; the project tree.
    /// </summary>
    public class ProjectTreeTests : IDisposable
    {
        /// <summary>The main window is shared: leave no case node selected for the next test.</summary>
        public void Dispose()
        {
            // Nodes[0] is the top node, the one the project nodes hang under (the tests index
            // projects as its children), so activating it drops any project, structure or case
            // selection left by this test.
            Call(CSystemState.MainForm, "setActiveNode", CSystemState.MainForm.treeProjects.Nodes[0]);
        }

        /// <summary>
        /// Takes pairs of text box name and text; an odd count throws at i + 1. With no pairs it
        /// only presses OK, which is how the tests save choices made on other controls.
        /// </summary>
        private static void Ok(Form form, params string[] textBoxesAndValues)
        {
            for (int i = 0; i < textBoxesAndValues.Length; i += 2)
                Get<TextBox>(form, textBoxesAndValues[i]).Text = textBoxesAndValues[i + 1];
            // The form itself is passed as sender, not its OK button.
            Call(form, "cmdOk_Click", form, EventArgs.Empty);
        }

        /// <summary>Selects a node as a click on it does (frmMain.setActiveNode).</summary>
        private static void Select(frmMain main, TreeNode node)
        {
            // The tree's selection is set as well as the active node, because later steps read
            // treeProjects.SelectedNode back, for example in the first test's final checks.
            main.treeProjects.SelectedNode = node;
            Call(main, "setActiveNode", node);
        }

        private static TreeNode Node(TreeNodeCollection nodes, string text)
        {
            // Returns the first node with that exact text, or null when there is none; a null
            // passed on to .Nodes throws.
            return nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == text);
        }

        /// <summary>A new project, structure and case made through the forms; returns the case.</summary>
        private static CCase NewProjectStructureCase(frmMain main, string suffix)
        {
            // LoadData(null) puts the project form in new-project mode, so OK adds a row rather
            // than editing one.
            main.dlgProjects.LoadData(null);
            Ok(main.dlgProjects, "txtProjectName", "Project " + suffix, "txtEngineer", "Engineer");
            CProject project = CSystemState.getProjectByName("Project " + suffix);
            // The new project node is selected before the structure form runs, as it would be from
            // a click on it in the tree.
            Select(main, Node(main.treeProjects.Nodes[0].Nodes, project.ProjectName));

            main.dlgStructure.LoadData(null);
            main.dlgStructure.ParentProject = project;
            Ok(main.dlgStructure, "txtStructureName", "Structure " + suffix, "txtDescription", "Pole line");
            // Single() requires the fresh project to hold exactly one structure, the one just
            // made.
            CStructure structure = project.Structures.Single();
            Select(main, Node(Node(main.treeProjects.Nodes[0].Nodes, project.ProjectName).Nodes, structure.StructureName));

            // Passing a structure to LoadData sets the case form up for a new case under it; the
            // later test that builds Case G relies on the same call.
            main.dlgCase.Init();
            main.dlgCase.LoadData(structure);
            main.dlgCase.ParentStructure = structure;
            // The checked box is what the first test reads back as LockLibraries after reopening.
            Get<CheckBox>(main.dlgCase, "chkLockLibraries").Checked = true;
            Ok(main.dlgCase, "txtCaseName", "Case " + suffix, "txtCaseDescription", "Tangent");
            // Returns null if the case form refused to save, which is what the first test's
            // NotNull check catches.
            return CSystemState.getCaseByName("Case " + suffix);
        }

        [Fact]
        public void Project_structure_and_case_from_their_forms_are_stored_and_shown_for_the_active_tool_only()
        {
            string path = TestProgram.NewPath("tree");
            frmMain main = TestProgram.Start(CToolControl.ToolName.MFAD, path);
            Assert.NotNull(NewProjectStructureCase(main, "A"));
            // The database file is reopened under the other tool: the project row is shared, but
            // the structure made under MFAD must not appear under it.
            TestProgram.Start(CToolControl.ToolName.HFAD, path);
            Select(main, main.treeProjects.Nodes[0].Nodes[0]);
            Assert.Empty(main.treeProjects.Nodes[0].Nodes[0].Nodes);
            main.dlgStructure.LoadData(null);
            main.dlgStructure.ParentProject = CSystemState.getProjectByName("Project A");
            // The same structure name is accepted here because it belongs to the other tool, so
            // the project ends up with one structure per tool.
            Ok(main.dlgStructure, "txtStructureName", "Structure A", "txtDescription", "Other tool");
            Assert.Single(main.treeProjects.Nodes[0].Nodes[0].Nodes);

            // Back under MFAD, the tree shows only MFAD's structure, while the project's
            // Structures still counts both tools' structures (2).
            TestProgram.Start(CToolControl.ToolName.MFAD, path);
            CCase stored = CSystemState.getCaseByName("Case A");
            Assert.True(stored.LockLibraries);
            Assert.Equal("Tangent", stored.Description);
            Assert.Equal("Engineer", CSystemState.getProjectByName("Project A").Engineer);
            TreeNode project = Node(main.treeProjects.Nodes[0].Nodes, "Project A");
            Assert.Equal(new[] { "Structure A" }, project.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("Case A", project.Nodes[0].Nodes[0].Text);
            Assert.Equal(2, CSystemState.getProjectByName("Project A").Structures.Count());
            project.Expand();
            main.treeProjects.SelectedNode = project.Nodes[0];
            // Updating a structure rebuilds the tree, so a new project node is expected; the
            // expanded state and the selected structure must survive the rebuild.
            CDatabase.UpdateStructure(((CStructureNode)project.Nodes[0]).Structure);
            Assert.NotSame(project, Node(main.treeProjects.Nodes[0].Nodes, "Project A"));
            Assert.Equal(2, CSystemState.ProjectMapCollection.Count); // one row a structure after the reload
            Assert.True(Node(main.treeProjects.Nodes[0].Nodes, "Project A").IsExpanded);
            Assert.Equal("Structure A", main.treeProjects.SelectedNode.Text);

            Select(main, main.treeProjects.SelectedNode.Nodes[0]);
            // Setting the active case fills all three status labels from the case and the
            // structure and project above it.
            Call(main, "setActiveCaseMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("Case A", main.StatusLblCase.Text);
            Assert.Equal("Structure A", main.StatusLblStructure.Text);
            Assert.Equal("Project A", main.StatusLblProject.Text);
        }

        [Fact]
        public void Edits_change_the_rows_and_deleting_a_project_removes_its_structures_and_cases()
        {
            string path = TestProgram.NewPath("edit");
            frmMain main = TestProgram.Start(CToolControl.ToolName.MFAD, path);
            CCase c = NewProjectStructureCase(main, "B");
            CStructure s = CSystemState.getStructureByCase(c);
            CProject p = CSystemState.getProjectByStructure(s);
            main.dlgProjects.LoadData(p);
            Ok(main.dlgProjects, "txtProjectName", "Project B2");
            main.dlgStructure.LoadData(s);
            main.dlgStructure.ParentProject = p;
            Ok(main.dlgStructure, "txtStructureName", "Structure B2");
            main.dlgCase.LoadData(c);
            main.dlgCase.ParentStructure = s;
            Ok(main.dlgCase, "txtCaseName", "Case B2");
            // A second structure with no cases is added, so that deleting the project later must
            // also remove a case-less structure.
            main.dlgStructure.LoadData(null);
            main.dlgStructure.ParentProject = p;
            Ok(main.dlgStructure, "txtStructureName", "Empty", "txtDescription", "No cases");

            TestProgram.Start(CToolControl.ToolName.MFAD, path);
            TreeNode project = Node(main.treeProjects.Nodes[0].Nodes, "Project B2");
            Assert.Equal("Structure B2", project.Nodes[0].Text);
            Assert.Equal("Case B2", project.Nodes[0].Nodes[0].Text);

            CStructure structure = ((CStructureNode)project.Nodes[0]).Structure;
            Select(main, project.Nodes[0].Nodes[0]);
            // Deletes the case on the selected node; both the in-memory Cases list and the case's
            // tree node must be gone.
            Call(main, "RaiseDeleteCaseEvent");
            Assert.Empty(structure.Cases);
            Assert.Empty(Node(main.treeProjects.Nodes[0].Nodes, "Project B2").Nodes[0].Nodes);
            NewProjectStructureCase(main, "C");
            // LoadData with Case C's structure adds a second case, Case C2, to that structure.
            main.dlgCase.LoadData(CSystemState.getStructureByCase(CSystemState.getCaseByName("Case C")));
            Ok(main.dlgCase, "txtCaseName", "Case C2", "txtCaseDescription", "Angle");
            // These delete calls act on whatever node the case form left active; the final
            // assertions need project C removed, along with its structure and both its cases.
            Call(main, "RaiseDeleteStructureEvent");
            Call(main, "RaiseDeleteProjectEvent");
            NewProjectStructureCase(main, "D");
            Call(main, "RaiseDeleteProjectEvent");
            // Project B2 is selected explicitly, since deleting D left some other node active; its
            // two structures go with it.
            Select(main, Node(main.treeProjects.Nodes[0].Nodes, "Project B2"));
            Call(main, "RaiseDeleteProjectEvent");

            // After reopening the file, no project, structure or case rows may remain.
            TestProgram.Start(CToolControl.ToolName.MFAD, path);
            Assert.Empty(main.treeProjects.Nodes[0].Nodes);
            Assert.Empty(CSystemState.ProjectCollection);
            Assert.Empty(CSystemState.StructureCollection);
            Assert.Empty(CSystemState.CaseCollection);
        }

        [Fact]
        public void A_picked_foundation_is_stored_on_the_case_copied_by_a_clone_and_cleared_by_remove()
        {
            string path = TestProgram.NewPath("assign");
            frmMain main = TestProgram.Start(CToolControl.ToolName.MFAD, path);
            CCase c = NewProjectStructureCase(main, "E");
            main.dlgCase.LoadData(c);
            // Choosing the drilled shaft option sets the case's pole type to DrilledShaft, which
            // the filter below and the clone check later rely on.
            Get<RadioButton>(main.dlgCase, "rdoDrilled").Checked = true;
            Ok(main.dlgCase);
            CFoundation shaft = new CFoundation(false) { FoundationName = "Shaft", FoundationPoleType = PoleType.DrilledShaft };
            CDatabase.AddFoundation(shaft, true);
            CDatabase.AddFoundation(new CFoundation(false) { FoundationName = "Pole", FoundationPoleType = PoleType.DirectEmbeddedPole }, true);

            using (frmSelectFoundation dlg = new frmSelectFoundation())
            {
                // The picker is filtered by the case's pole type, so only the drilled-shaft
                // foundation, Shaft, is listed.
                dlg.setPoleTypeFilter(c.DirectEmbedded);
                dlg.Show();
                ListBox items = Get<ListBox>(dlg, "lstItems");
                Assert.Equal(new[] { "Shaft" }, items.Items.Cast<CFoundation>().Select(f => f.FoundationName));
                items.SelectedIndex = 0;
                Call(dlg, "cmdOk_Click", dlg, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                // as frmMain.assignFoundationToolStripMenuItem_Click does after OK
                c.Foundation = dlg.SelectedFoundation;
                CDatabase.UpdateCase(c);
            }
            // The path runs root, project, structure, case; the case's first child is its
            // foundation node.
            TreeNode caseNode = main.treeProjects.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
            Assert.Equal("Shaft", caseNode.Nodes[0].Text);
            // The library tree lists every foundation in the order added, unfiltered.
            Assert.Equal(new[] { "Shaft", "Pole" }, main.treeLibraries.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            // A click on the selected foundation, as a double click's first one, keeps the case the
            // editor is opened for, also when the other tree's selection was active in between.
            var leftClick = new TreeNodeMouseClickEventArgs(caseNode.Nodes[0], MouseButtons.Left, 1, 0, 0);
            Select(main, caseNode.Nodes[0]);
            // A first click on the foundation node records which case owns it; the second click
            // must keep that case and Shaft even after the library tree's selection moved to Pole.
            Call(main, "treeProjects_NodeMouseClick", null, leftClick);
            Assert.Equal(c.CaseID, Get<long>(main, "m_CaseIDForLibraryNodeSelectedInProjectTree"));
            main.treeLibraries.SelectedNode = main.treeLibraries.Nodes[0].Nodes[1];
            Call(main, "treeProjects_NodeMouseClick", null, leftClick);
            Assert.Equal(new object[] { c.CaseID, "Shaft" }, new object[] { Get<long>(main, "m_CaseIDForLibraryNodeSelectedInProjectTree"), Get<CFoundation>(main, "m_SelectedFoundation").FoundationName });
            Select(main, caseNode);
            // With a drilled-shaft foundation assigned, opening the case's menu disables backfill
            // and enables concrete.
            Call(main, "contextMenuCaseNode_Opening", null, new System.ComponentModel.CancelEventArgs());
            Assert.False(Get<ToolStripMenuItem>(main, "assignBackfillToolStripMenuItem").Enabled);
            Assert.True(Get<ToolStripMenuItem>(main, "assignConcreteToolStripMenuItem").Enabled);

            // Loading the case this way turns OK into a clone, which is saved as "Copy of Case E"
            // with the same foundation and pole type.
            main.dlgCase.LoadData(c, true, false);
            Ok(main.dlgCase);
            // The remove handler must clear the foundation on Case E only; the clone keeps Shaft's
            // ID, which is checked after the reopen.
            Call(main, "foundationToolStripMenuItem_Click", null, EventArgs.Empty);

            TestProgram.Start(CToolControl.ToolName.MFAD, path);
            CCase clone = CSystemState.getCaseByName("Copy of Case E");
            Assert.Equal(shaft.FoundationID, clone.FoundationID);
            Assert.Equal(PoleType.DrilledShaft, clone.DirectEmbedded);
            Assert.Equal(0, CSystemState.getCaseByName("Case E").FoundationID);
            // The structure now holds Case E and its copy.
            Assert.Equal(2, main.treeProjects.Nodes[0].Nodes[0].Nodes[0].Nodes.Count);

            // Cancel closes the case form and gives the window behind it back, unedited and edited
            // (should a save prompt come, a second timer answers No).
            foreach (string description in new[] { null, "Edited" })
            {
                // The first timer (200 ms) optionally edits the description and then presses
                // Cancel; the second (500 ms) answers No to any other modal window, such as a save
                // prompt, so ShowDialog can return.
                main.dlgCase.LoadData(CSystemState.getCaseByName("Case E"));
                using (Form behind = new Form())
                using (Timer click = new Timer { Interval = 200 })
                using (Timer answer = new Timer { Interval = 500 })
                {
                    click.Tick += (s, e) =>
                    {
                        click.Stop();
                        if (description != null) Get<TextBox>(main.dlgCase, "txtCaseDescription").Text = description;
                        Get<Button>(main.dlgCase, "cmdCancel").PerformClick();
                    };
                    answer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f != main.dlgCase).ToList()) f.DialogResult = DialogResult.No; };
                    behind.Show();
                    click.Start();
                    answer.Start();
                    Assert.Equal(DialogResult.Cancel, main.dlgCase.ShowDialog(behind));
                    // Closing the case form must re-enable the owner window it was shown over.
                    Assert.True(behind.Enabled);
                }
            }
            // The edited pass was answered No, so the stored description stays as first saved.
            Assert.Equal("Tangent", CSystemState.getCaseByName("Case E").Description);

            // Get From Library on a new case saves the case first, so the pick lands in its row and
            // not in the default case's, whose copy every new case starts from.
            CConcrete mix = new CConcrete(false) { Name = "Mix" };
            CDatabase.AddConcrete(mix, true);
            CStructureNode structureNode = (CStructureNode)main.treeProjects.Nodes[0].Nodes[0].Nodes[0];
            Select(main, structureNode);
            main.dlgCase.LoadData(structureNode.Structure);
            main.dlgCase.ParentStructure = structureNode.Structure;
            Get<TextBox>(main.dlgCase, "txtCaseName").Text = "Case G";
            Get<TextBox>(main.dlgCase, "txtCaseDescription").Text = "New";
            // The concrete picker is answered by selecting Mix and pressing its OK inside the
            // modal loop that ClosingBoxes watches.
            ClosingBoxes(() => Call(main.dlgCase, "cmdLoadConcrete_Click", null, EventArgs.Empty), picker =>
            {
                Get<ListBox>(picker, "lstItems").SelectedItem = mix;
                Call(picker, "cmdOk_Click", picker, EventArgs.Empty);
            });
            Ok(main.dlgCase);
            TestProgram.Start(CToolControl.ToolName.MFAD, path);
            Assert.Equal(mix.ConcreteID, CSystemState.getCaseByName("Case G").ConcreteID);
            // The pick must land on Case G's row; DefaultCaseData's ConcreteID staying 0 shows the
            // default case was not written.
            Assert.Equal(0, CSystemState.DefaultCaseData.ConcreteID);
        }

        [Fact]
        public void Duplicate_and_illegal_names_are_refused_with_their_message()
        {
            // With no path given, Start opens a fresh file named after the tool.
            frmMain main = TestProgram.Start(CToolControl.ToolName.MFAD);
            CCase c = NewProjectStructureCase(main, "F");
            CStructure s = CSystemState.getStructureByCase(c);
            CProject p = CSystemState.getProjectByStructure(s);

            main.dlgProjects.LoadData(null);
            Assert.Equal("Project name is already used. Please select another.", main.dlgProjects.GetValidationError(new CProject(false) { ProjectName = "Project F", Engineer = "E" }));
            main.dlgProjects.LoadData(p);
            // A project checked against itself is not a duplicate of its own name.
            Assert.Null(main.dlgProjects.GetValidationError(p));
            Assert.Equal("Engineer name contains illegal non-alphanumeric characters.", main.dlgProjects.GetValidationError(new CProject(false) { ProjectName = "G", Engineer = "A/B" }));

            main.dlgStructure.LoadData(null);
            main.dlgStructure.ParentProject = p;
            Assert.Equal("Structure name is already used in this project. Please select another.", main.dlgStructure.GetValidationError(new CStructure(false) { StructureName = "Structure F" }));
            Assert.Equal("Structure name contains illegal non-alphanumeric characters.", main.dlgStructure.GetValidationError(new CStructure(false) { StructureName = "S;1" }));
            main.dlgStructure.ParentProject = new CProject(false);
            // Structure names must be unique only within their project, so the same name passes
            // under a new project.
            Assert.Null(main.dlgStructure.GetValidationError(new CStructure(false) { StructureName = "Structure F" }));
        }
    }
}
