/*
 * These tests drive the XML export and import dialogs through the main form. A project holding one
 * item from each library is exported from one database, then imported into a database started
 * fresh, and the results are checked through a pipe-joined summary string and collection counts.
 * Export and Import each arm a WinForms Timer. Its tick runs on the UI thread while the modal
 * dialog pumps messages, works the dialog's controls, and closes or accepts it. Any exception
 * raised in the tick is stored and rethrown after the modal call returns. After creating data,
 * ReloadDataFromDatabase must be called before exporting or inspecting so that CSystemState
 * reflects the database.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TORDERIO;
using TORDERIO.Database;
using Xunit;
using static TORDERIO.Tests.TestProgram;

namespace TORDERIO.Tests
{
    /// <summary>File > Export XML... and File > Import XML...</summary>
    public class XmlExchangeTests
    {
        /// <summary>Project "Line 1" > "Tower 5" > case "Ruling" with one of each library item.</summary>
        private static void MakeProject(double depth, double water)
        {
            // The depth of embedment and the depth to water are parameters. Tests can then make
            // same-named items differ from the exported ones (12 against 14, 6 against 7) or leave
            // them unset as NaN.
            CFoundation f = new CFoundation(false) { FoundationName = "Shaft 3ft", FoundationPoleType = PoleType.DrilledShaft, DiameterOfShaft = 3, AboveGround = 1.5, DepthOfEmbedment = depth };
            f.SaveToDatabase();
            CGeotechnical g = new CGeotechnical(false) { Name = "Clay site", DepthToWater = water };
            // Replaces the profile's first layer instead of adding one.
            g.Layers[0] = new CGeotechnicalLayer(false) { LayerType = LayerTypes.Soil, DepthToBottomOfLayer = 30, TotalWeight = 110, Pressure = 2, FrictionAngle = 0, ShearStrength = 1.2, RockShearStrength = 0 };
            g.SaveToDatabase();
            // An MFAD load, so it stays visible under "Show MFAD Elements Only", unlike the HFAD
            // "Gusts" load.
            CLoad l = new CLoad(false) { Name = "Storm", Version = CToolControl.ToolName.MFAD };
            l[0] = new CLoadLayer(l, false) { Name = "Wind", AxialLoad = 10, ShearLoad = 20, Moment = 300 };
            l.SaveToDatabase();
            CPerformance p = new CPerformance(false) { Name = "Tight", TotalDeflection = 1, TotalRotation = 2, NonrecoverableDeflection = 0.5, NonrecoverableRotation = 1 };
            p.SaveToDatabase();
            CProject project = new CProject(false) { ProjectName = "Line 1", Engineer = "A. Smith", Comments = "XML" };
            // The project, the structure and then the case are added parent-first. The exporter's
            // tree walk in Export depends on this single nesting.
            CDatabase.AddProject(project);
            CStructure structure = new CStructure(false) { StructureName = "Tower 5", StructureType = CToolControl.ToolName.MFAD, Description = "tangent" };
            CDatabase.AddStructure(project, structure);
            CCase c = new CCase(false) { CaseName = "Ruling", Description = "span", Foundation = f, Geotechnical = g, Load = l, Performance = p };
            CDatabase.AddCase(structure, c);
        }

        /// <summary>
        /// File > Export XML...: in the exporter, checks the case (which checks its libraries) and the
        /// given library items shown, and generates the file as Generate does once a path is chosen.
        /// </summary>
        private static string Export(frmMain main, params string[] items)
        {
            // Takes a fresh path from NewPath and swaps the extension to .xml. The file is written
            // there directly, with no save dialog.
            string file = Path.ChangeExtension(TestProgram.NewPath("export"), ".xml");
            Exception error = null;
            frmXMLExporter exp = null;
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    // Polls each tick until a visible exporter exists. If none is shown yet, the
                    // tick returns and waits for the next one.
                    exp = Application.OpenForms.OfType<frmXMLExporter>().SingleOrDefault(f => f.Visible);
                    if (exp == null) return;
                    // Stops first so a slow export is not re-entered by later ticks.
                    timer.Stop();
                    try
                    {
                        // Takes the first child four levels down. With MakeProject's single
                        // project and structure, this is the "Ruling" case. The type assertion
                        // guards that assumption.
                        TreeNode caseNode = exp.treeProjects.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
                        Assert.IsType<CCaseNode>(caseNode);
                        caseNode.Checked = true;
                        foreach (TreeNode node in exp.treeLibraries.Nodes.Cast<TreeNode>().SelectMany(c => c.Nodes.Cast<TreeNode>()))
                            node.Checked |= items.Contains(node.Text);
                        Get<TextBox>(exp, "txtFilePath").Text = file;
                        // Calls GenerateDocument through the Call helper with English units, as
                        // Generate would once a path is chosen.
                        Call(exp, "GenerateDocument", MeasurementUnits.English);
                    }
                    catch (Exception e) { error = e; }
                    finally { exp.Close(); }
                };
                timer.Start();
                // PerformClick shows the exporter modally and returns only after the tick's
                // finally block closes it.
                Get<ToolStripMenuItem>(main, "exportXMLToolStripMenuItem").PerformClick();
            }
            exp?.Dispose();
            // Wraps the stored error so that it fails the test on the calling thread.
            if (error != null) throw new Exception("export failed", error);
            return file;
        }

        /// <summary>Runs the importer as File > Import XML... does; while it is shown, acts and accepts.</summary>
        private static void Import(frmMain main, string file, Action<frmXMLImporter> whileShown)
        {
            Exception error = null;
            // The importer is built directly with main as its owner instead of through the menu,
            // so the test holds the instance the tick works on.
            using (frmXMLImporter imp = new frmXMLImporter(main))
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    timer.Stop();
                    try
                    {
                        whileShown(imp);
                        Call(imp, "btnAccept_Click", imp, EventArgs.Empty);
                    }
                    catch (Exception e) { error = e; }
                    finally { if (imp.Visible) imp.DialogResult = DialogResult.OK; }
                };
                timer.Start();
                // Run blocks while the dialog is shown. An exception thrown by Run itself escapes
                // here, and the checks below are skipped.
                Assert.Equal(DialogResult.OK, imp.Run(file));
            }
            if (error != null) throw new Exception("import failed", error);
            // The import must leave the case comparison mode at CheckLibraryIDs.
            Assert.Equal(CaseEqualsModes.CheckLibraryIDs, CSystemState.CaseEqualsMode);
            // Reloads so that the imported rows appear in CSystemState.
            main.ReloadDataFromDatabase();
        }

        private static string Summary()
        {
            // Single throws unless exactly one case is named "Ruling", so Summary suits only
            // databases without a renamed copy.
            CCase c = CSystemState.CaseCollection.Values.Single(x => x.CaseName == "Ruling");
            CStructure s = CSystemState.getStructureByCase(c);
            CProject p = CSystemState.getProjectByStructure(s);
            return string.Join("|", p.ProjectName, p.Engineer, p.Comments, s.StructureName, s.StructureType, s.Description, c.Description,
                c.Foundation.Name, c.Foundation.FoundationPoleType, c.Foundation.DiameterOfShaft, c.Foundation.AboveGround, c.Foundation.DepthOfEmbedment,
                c.Geotechnical.Name, c.Geotechnical.DepthToWater, c.Geotechnical.Layers[0].TotalWeight, c.Geotechnical.Layers[0].ShearStrength,
                c.Load.Name, c.Load[0].Name, c.Load[0].Moment, c.Performance.Name, c.Performance.NonrecoverableDeflection);
        }

        /// <summary>A file exported from a database whose foundation IDs differ from a new one's.</summary>
        private static string ExportFromOtherDatabase(out frmMain main, params string[] items)
        {
            main = TestProgram.Start(CToolControl.ToolName.MFAD);
            // These two items are saved before MakeProject, so the project's library items get
            // different IDs than in a freshly started database.
            new CFoundation(false) { FoundationName = "Unused" }.SaveToDatabase();
            // Saved with the HFAD version, so the MFAD export leaves it out even when asked for.
            new CLoad(false) { Name = "Gusts", Version = CToolControl.ToolName.HFAD }.SaveToDatabase();
            MakeProject(12, 6);
            main.ReloadDataFromDatabase();
            return Export(main, items);
        }

        private static TreeNode Node(frmXMLImporter imp, string tree, int category, string text)
        {
            // category indexes the top-level nodes of the tree. Single throws when no child, or
            // more than one, has that text.
            return Get<TreeView>(imp, tree).Nodes[category].Nodes.Cast<TreeNode>().Single(n => n.Text == text);
        }

        [Fact]
        public void Exported_project_imports_into_a_new_database_with_the_same_data()
        {
            frmMain main;
            string file = ExportFromOtherDatabase(out main, "Unused", "Gusts");
            string before = Summary();

            XmlElement root = new XmlDocument() { InnerXml = File.ReadAllText(file) }.DocumentElement;
            Assert.Equal("torderio_tools", root.Name);
            Assert.Equal("English", root.GetAttribute("units"));
            Assert.Equal(CSystemState.Version.ToString(), root.GetAttribute("version"));
            Assert.DoesNotContain("Gusts", root.OuterXml); // HFAD load hidden by "Show MFAD Elements Only"

            // The returned form is discarded. The import runs through the same main form into the
            // new database.
            TestProgram.Start(CToolControl.ToolName.MFAD);
            int foundations = CSystemState.FoundationCollection.Count;
            Import(main, file, imp => { });

            Assert.Equal(before, Summary());
            // Two foundations are added: "Shaft 3ft" and the extra "Unused".
            Assert.Equal(foundations + 2, CSystemState.FoundationCollection.Count);
            Assert.NotNull(CSystemState.getFoundationByName("Unused"));
        }

        [Fact]
        public void Reimport_merges_exact_matches_and_renames_differing_items_with_a_number()
        {
            frmMain main;
            string file = ExportFromOtherDatabase(out main);
            int cases = CSystemState.CaseCollection.Count, foundations = CSystemState.FoundationCollection.Count;
            // Reimporting into the same database finds exact matches for every item, so the counts
            // do not change.
            Import(main, file, imp => { });
            Assert.Equal(cases, CSystemState.CaseCollection.Count);
            Assert.Equal(foundations, CSystemState.FoundationCollection.Count);

            TestProgram.Start(CToolControl.ToolName.MFAD);
            // Same names, but the depth of embedment is 14 against the file's 12. The foundation
            // differs while the profile (water 6) still matches.
            MakeProject(14, 6);
            main.ReloadDataFromDatabase();
            Import(main, file, imp => Assert.Equal("Shaft 3ft (2)", Node(imp, "treeImport", 1, "Shaft 3ft (2)").Text));

            Assert.Single(CSystemState.ProjectCollection.Values, p => p.ProjectName == "Line 1");
            CStructure tower = CSystemState.StructureCollection.Values.Single(s => s.StructureName == "Tower 5");
            // The case gets a numbered name because its foundation became "Shaft 3ft (2)". The
            // project and structure merge.
            Assert.Equal(new[] { "Ruling", "Ruling (2)" }, tower.Cases.Select(c => c.CaseName).OrderBy(n => n));
            CCase renamed = tower.Cases.Single(c => c.CaseName == "Ruling (2)");
            Assert.Equal("Shaft 3ft (2)", renamed.Foundation.Name);
            Assert.Equal(12, renamed.Foundation.DepthOfEmbedment);
            Assert.Equal(14, CSystemState.getFoundationByName("Shaft 3ft").DepthOfEmbedment);
            // The matching profile is reused as the same object rather than copied.
            Assert.Same(CSystemState.getGeotechnicalByName("Clay site"), renamed.Geotechnical);
            Assert.Single(CSystemState.LoadCollection.Values, l => l.Name == "Storm");

            // A foundation whose depth of embedment and a profile whose depth to water are unset (NaN) match themselves too.
            TestProgram.Start(CToolControl.ToolName.MFAD);
            // NaN never equals NaN in floating-point comparison, so this checks that unset values
            // still count as matches.
            MakeProject(double.NaN, double.NaN);
            main.ReloadDataFromDatabase();
            file = Export(main);
            cases = CSystemState.CaseCollection.Count;
            foundations = CSystemState.FoundationCollection.Count;
            Import(main, file, imp => { });
            Assert.Equal(cases, CSystemState.CaseCollection.Count);
            Assert.Equal(foundations, CSystemState.FoundationCollection.Count);
        }

        [Fact]
        public void Context_menu_overrides_keeps_and_renames_through_the_rename_dialog()
        {
            frmMain main;
            string file = ExportFromOtherDatabase(out main);
            TestProgram.Start(CToolControl.ToolName.MFAD);
            // Both the foundation (depth 14) and the profile (water 7) now differ from the file's.
            MakeProject(14, 7);
            main.ReloadDataFromDatabase();
            int foundations = CSystemState.FoundationCollection.Count, geotechnicals = CSystemState.GeotechnicalCollection.Count;

            Import(main, file, imp =>
            {
                TreeView current = Get<TreeView>(imp, "treeCurrent");
                current.SelectedNode = Node(imp, "treeCurrent", 1, "Shaft 3ft");
                // Per the final asserts, the existing "Shaft 3ft" object takes the file's depth of
                // 12 and no foundation is added.
                Get<ToolStripMenuItem>(imp, "excludeToolStripMenuItem").PerformClick();
                current.SelectedNode = Node(imp, "treeCurrent", 2, "Clay site");
                // Keeping the existing profile means water stays 7 and no profile is added.
                Get<ToolStripMenuItem>(imp, "keepToolStripMenuItem").PerformClick();

                TreeView import = Get<TreeView>(imp, "treeImport");
                import.SelectedNode = import.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
                Assert.Equal("Ruling (2)", import.SelectedNode.Text);
                // IsRenameValid returns the refusal message as a string.
                Assert.Equal("The name is already in use", imp.IsRenameValid("Ruling", (ImportTreeNode)import.SelectedNode));
                frmImportRename rename = null;
                // A second timer answers the modal rename dialog that the menu item opens.
                using (Timer answer = new Timer { Interval = 200 })
                {
                    answer.Tick += delegate
                    {
                        answer.Stop();
                        rename = Application.OpenForms.OfType<frmImportRename>().First();
                        Get<TextBox>(rename, "txtName").Text = "Ruling B";
                        Call(rename, "cmdOk_Click", rename, EventArgs.Empty);
                    };
                    answer.Start();
                    // Opens the rename dialog and blocks until cmdOk closes it.
                    Get<ToolStripMenuItem>(imp, "toolStripMenuItem1").PerformClick();
                }
                // Confirms the dialog both closed and was disposed after OK.
                Assert.True(rename.IsDisposed);
                Assert.Equal("Ruling B", import.SelectedNode.Text);
            });

            Assert.Equal(foundations, CSystemState.FoundationCollection.Count);
            Assert.Equal(geotechnicals, CSystemState.GeotechnicalCollection.Count);
            CCase renamed = CSystemState.CaseCollection.Values.Single(c => c.CaseName == "Ruling B");
            Assert.Equal(12, renamed.Foundation.DepthOfEmbedment);
            Assert.Equal(7, renamed.Geotechnical.DepthToWater);
            Assert.Same(CSystemState.getFoundationByName("Shaft 3ft"), renamed.Foundation);
        }

        [Fact]
        public void File_with_a_duplicate_id_is_refused_with_the_importers_message()
        {
            frmMain main;
            string file = ExportFromOtherDatabase(out main);
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlElement foundation = (XmlElement)doc.SelectSingleNode("//foundation[@id]");
            // Appends a deep clone of the element, giving two foundations with the same id
            // attribute.
            foundation.ParentNode.AppendChild(foundation.CloneNode(true));
            doc.Save(file);
            int foundations = CSystemState.FoundationCollection.Count;

            // Expects the importer's own exception type, not the "import failed" wrapper. It
            // escapes Run before the tick acts, so Import's trailing checks are skipped and
            // repeated below.
            Exception e = Assert.Throws<CXmlImporter.TORDERIOXmlException>(() => Import(main, file, imp => { }));
            Assert.Equal("Duplicate Foundation ID " + foundation.GetAttribute("id") + " in XML document", e.Message);
            Assert.Equal(CaseEqualsModes.CheckLibraryIDs, CSystemState.CaseEqualsMode);
            main.ReloadDataFromDatabase();
            // The refused file added no foundations.
            Assert.Equal(foundations, CSystemState.FoundationCollection.Count);
        }
    }
}
