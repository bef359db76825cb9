/*
 * Drives the load editors end to end: each test opens a load dialog after a TestProgram start,
 * fills its controls by name, presses OK, then restarts on the same database to read the saved
 * load back. Open and Ok repeat what the main form does around its dialogs but show them modeless.
 * EditCase does the same for the per-case dialog, then marks the load dirty and refreshes the
 * grid. MFAD loads hold any number of cases, while the HFAD and TFAD loads here hold four
 * governing cases. The import tests write XML, CSV or XLSX reaction tables with WriteFile and feed
 * them to ImportFile. CSystemState.LoadCollection is the shared state every check reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using TORDERIO;
using Xunit;
using static TORDERIO.Tests.TestProgram;

namespace TORDERIO.Tests
{
    public class LoadTests
    {
        /// <summary>As frmMain's NewLoad/OpenLoad/CloneLoad, shown modeless instead of ShowDialog.</summary>
        private static void Open(frmLoadBase dlg, CLoad load, bool clone)
        {
            // Data is loaded before showing, as in the main form; a null load starts a new one,
            // and clone true saves a copy.
            dlg.LoadData(load, clone);
            dlg.Show();
            Application.DoEvents();
        }

        private static void Ok(frmLoadBase dlg)
        {
            // The OK handler is called directly; on success it must set DialogResult to OK and
            // hide the form.
            Call(dlg, "cmdOk_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Assert.False(dlg.Visible);
        }

        private static CLoad Reopen(CToolControl.ToolName tool, string path, string name)
        {
            // Starting again on the same path rebuilds LoadCollection from the database, so the
            // load found proves the save; Single fails on no match or on several.
            TestProgram.Start(tool, path);
            return CSystemState.LoadCollection.Values.Single(l => l.Name == name);
        }

        /// <summary>What frmLoad.cmdAdd_Click/cmdEdit_Click do around frmLoadLayer's ShowDialog.</summary>
        private static void EditCase(frmLoad dlg, int index, bool add, string name, double shear, double moment, double axial)
        {
            // GetData returns the dialog's working load, which the case dialog edits within the
            // dialog's open transaction.
            CLoad load = (CLoad)dlg.GetData();
            using (frmLoadLayer layer = new frmLoadLayer(dlg))
            {
                // index is the case slot; when adding it is the next free slot, e.g. 0, 1, 2 for
                // three new cases.
                Call(layer, "LoadData", load, index, add, Get(dlg, "m_dbTransaction"));
                Get<TextBox>(layer, "txtMName").Text = name;
                Get<TextBoxUnitConverter>(layer, "tucMShear").Value = shear;
                Get<TextBoxUnitConverter>(layer, "tucMMoment").Value = moment;
                Get<TextBoxUnitConverter>(layer, "tucMAxial").Value = axial;
                Call(layer, "cmdOk_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, layer.DialogResult);
            }
            // Marking the load dirty and redrawing the grid is what makes frmLoad's OK save the
            // changed cases.
            load.DirtyFlag = true;
            dlg.UpdateControls(load, false);
        }

        private static IEnumerable<string> Texts(TreeNodeCollection nodes)
        {
            // Flattens the tree depth-first, each node's text before its children's, so a name at
            // any level is found.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n.Text }.Concat(Texts(n.Nodes)));
        }

        private static void AssertCase(CLoadLayer layer, string name, double shear, double moment, double axial)
        {
            Assert.Equal(name, layer.Name);
            // Values are compared to six decimal places.
            Assert.Equal(shear, layer.ShearLoad, 6);
            Assert.Equal(moment, layer.Moment, 6);
            Assert.Equal(axial, layer.AxialLoad, 6);
        }

        [Fact]
        public void Mfad_load_with_several_cases_is_saved_edited_and_a_case_deleted()
        {
            string path = TestProgram.NewPath("mfadload");
            frmMain main = TestProgram.Start(CToolControl.ToolName.MFAD, path);
            frmLoad dlg = (frmLoad)main.dlgLoad;
            Open(dlg, null, false);
            Get<TextBox>(dlg, "txtLoadName").Text = "Line A";
            EditCase(dlg, 0, true, "Wind", 10, 200, 40);
            EditCase(dlg, 1, true, "Ice", 12, 150, 60);
            EditCase(dlg, 2, true, "Broken", 22, 420, 45);
            Ok(dlg);
            // The new load's name must appear somewhere in the library tree.
            Assert.Contains("Line A", Texts(main.treeLibraries.Nodes));

            CLoad load = Reopen(CToolControl.ToolName.MFAD, path, "Line A");
            Assert.Equal(3, load.LayerCount);
            AssertCase(load[0], "Wind", 10, 200, 40);
            AssertCase(load[2], "Broken", 22, 420, 45);

            // Open: edit the second case, delete the first; the rest move down one slot.
            dlg = (frmLoad)main.dlgLoad;
            Open(dlg, load, false);
            EditCase(dlg, 1, false, "Ice2", 13, 160, 61);
            // The cell at column 1, row 0 selects the first case; after the delete, the cases at
            // slots 1 and 2 move to 0 and 1.
            Get<DataGridView>(dlg, "gridLoad").CurrentCell = Get<DataGridView>(dlg, "gridLoad")[1, 0];
            Call(dlg, "cmdDelete_Click", null, EventArgs.Empty);
            Ok(dlg);

            load = Reopen(CToolControl.ToolName.MFAD, path, "Line A");
            Assert.Equal(2, load.LayerCount);
            AssertCase(load[0], "Ice2", 13, 160, 61);
            AssertCase(load[1], "Broken", 22, 420, 45);

            // Delete, behind frmMain.DeleteLoad's question.
            Set(main, "m_SelectedLoad", load);
            Call(main, "RaiseDeleteLoadEvent");
            TestProgram.Start(CToolControl.ToolName.MFAD, path);
            Assert.Empty(CSystemState.LoadCollection);
        }

        [Fact]
        public void New_mfad_load_dropped_after_adding_a_case_leaves_nothing_behind()
        {
            string path = TestProgram.NewPath("mfaddrop");
            frmLoad dlg = (frmLoad)TestProgram.Start(CToolControl.ToolName.MFAD, path).dlgLoad;
            Open(dlg, null, false);
            Get<TextBox>(dlg, "txtLoadName").Text = "Line D";
            EditCase(dlg, 0, true, "Wind", 10, 200, 40);

            // A shear that is no number, OK clicked in the shown case dialog: it stays open with its message.
            using (frmLoadLayer layer = new frmLoadLayer(dlg))
            {
                // Slot 1 is opened for adding, after Wind at slot 0.
                Call(layer, "LoadData", dlg.GetData(), 1, true, Get(dlg, "m_dbTransaction"));
                Get<TextBox>(layer, "txtMName").Text = "Ice";
                Get<TextBoxUnitConverter>(layer, "tucMShear").Text = "abc";
                // OkKeepsOpen must report that pressing OK in the modal dialog left it open.
                Assert.True(OkKeepsOpen(() => layer.ShowDialog(dlg)));
                Assert.Contains("Shear Load is not a valid number", Get<ValidationMessageList>(layer, "validationDisplay").Select(m => m.Value.ToText()));
            }

            // What cmdCancel_Click does once its question is answered Yes.
            dlg.FinishedWithForm();
            Assert.Empty(CSystemState.LoadCollection);
            TestProgram.Start(CToolControl.ToolName.MFAD, path);
            Assert.Empty(CSystemState.LoadCollection);
        }

        [Theory]
        [InlineData(CToolControl.ToolName.HFAD)]
        [InlineData(CToolControl.ToolName.TFAD)]
        public void Hfad_and_tfad_loads_round_trip_through_the_editor(CToolControl.ToolName tool)
        {
            bool hfad = tool == CToolControl.ToolName.HFAD;
            string path = TestProgram.NewPath(tool + "load");
            frmTLoad dlg = (frmTLoad)TestProgram.Start(tool, path).dlgLoad;
            Open(dlg, null, false);
            Get<TextBox>(dlg, "txtLoadName").Text = "Line B";
            object uc = Get(dlg, hfad ? "hfadLoadControl" : "tfadLoadControl");
            // Each governing case gets a name, its maximum and its associated value: axial uplift,
            // axial compression, shear uplift, shear compression; moments are set only for HFAD.
            Set(uc, "AxialUpliftName", "Wind1"); Set(uc, "MaxAxialUplift", 40.0); Set(uc, "AssoShearUplift", 10.0);
            Set(uc, "AxialCompressionName", "Ice1"); Set(uc, "MaxAxialCompression", 60.0); Set(uc, "AssoShearCompression", 12.0);
            Set(uc, "ShearUpliftName", "Wind2"); Set(uc, "AssoAxialUplift", 25.0); Set(uc, "MaxShearUplift", 18.0);
            Set(uc, "ShearCompressionName", "Ice2"); Set(uc, "AssoAxialCompression", 45.0); Set(uc, "MaxShearCompression", 22.0);
            if (hfad)
            {
                Set(uc, "AssoMomentUplift", 200.0); Set(uc, "AssoMomentCompression", 150.0);
                Set(uc, "MaxMomentUplift", 350.0); Set(uc, "MaxMomentCompression", 420.0);
            }
            Ok(dlg);

            CLoad load = Reopen(tool, path, "Line B");
            Assert.Equal(4, load.LayerCount);
            Assert.Equal(tool, load.Version);
            // Cases are saved in that order; the first two keep the associated shear and the last
            // two the maximum shear, e.g. Wind2 reads back shear 18 and axial 25, and TFAD moments
            // read back as 0.
            AssertCase(load[0], "Wind1", 10, hfad ? 200 : 0, 40);
            AssertCase(load[1], "Ice1", 12, hfad ? 150 : 0, 60);
            AssertCase(load[2], "Wind2", 18, hfad ? 350 : 0, 25);
            AssertCase(load[3], "Ice2", 22, hfad ? 420 : 0, 45);

            // Cancel on the unchanged load, clicked in the shown editor: one rollback.
            dlg = (frmTLoad)CSystemState.MainForm.dlgLoad;
            dlg.LoadData(load, false);
            // Cancel is pressed in the shown editor; the unchanged load must survive it.
            CancelShown(dlg);

            // Clone: saved as a new load with its own copy of the cases.
            Open(dlg, load, true);
            Ok(dlg);
            // The clone is saved under the name Copy of Line B as a second load, with all four
            // cases.
            CLoad copy = Reopen(tool, path, "Copy of Line B");
            Assert.Equal(2, CSystemState.LoadCollection.Count);
            AssertCase(copy[3], "Ice2", 22, hfad ? 420 : 0, 45);
        }

        // Four cases: negative axial is uplift. In kips and kip-ft.
        private static readonly object[][] Cases =
        {
            new object[] { "Wind1", -40.0, 10.0, 200.0 },
            new object[] { "Wind2", -25.0, 18.0, 350.0 },
            new object[] { "Ice1", 60.0, 12.0, 150.0 },
            new object[] { "Ice2", 45.0, 22.0, 420.0 },
        };

        /// <summary>
        /// Header row for CSV and XLSX; ReactionRow places each case's values in this column order.
        /// </summary>
        private static readonly string[] Header = { "Load Case", "Joint Label", "Long. Force (kips)", "Vert. Force (kips)", "Shear Force (kips)", "Tran. Force (kips)", "Long. Moment (ft-k)", "Tran. Moment (ft-k)", "Bending Moment (ft-k)", "Torsion (ft-k)" };

        private static object[] ReactionRow(object[] c)
        {
            // Case name, joint, then filler numbers, except vertical force, shear and bending
            // moment at indexes 3, 4 and 8; e.g. Wind1 gives Wind1, Base, 1, -40, 10, 2, 3, 4,
            // 200, 5.
            return new object[] { c[0], "Base", 1.0, c[1], c[2], 2.0, 3.0, 4.0, c[3], 5.0 };
        }

        private static string WriteFile(string ext, string badValue)
        {
            // A random six-character part keeps the names of files written by different tests
            // apart.
            string file = Path.Combine(TestProgram.Folder, "loads-" + Guid.NewGuid().ToString("N").Substring(0, 6) + ext);
            object[][] rows = Cases.Select(ReactionRow).ToArray();
            // badValue replaces Wind2's vertical force (row 1, column 3) so that parsing fails.
            if (badValue != null) rows[1][3] = badValue;

            if (ext == ".xml")
            {
                // Each XML row holds only the load case, vertical force, shear and bending moment,
                // and the creator title carries a load name.
                File.WriteAllText(file, "<?xml version=\"1.0\"?><pls><creator title=\"Line C\"/><table>" + string.Concat(rows.Select(r =>
                    "<summary_of_joint_support_reactions_for_all_load_cases><load_case>" + r[0] + "</load_case>" +
                    "<vert_force units=\"kips\">" + r[3] + "</vert_force><shear_force units=\"kips\">" + r[4] + "</shear_force>" +
                    "<bending_moment units=\"ft-k\">" + r[8] + "</bending_moment></summary_of_joint_support_reactions_for_all_load_cases>")) + "</table></pls>");
            }
            else if (ext == ".csv")
            {
                // A title line and a blank line come before the header.
                File.WriteAllLines(file, new[] { "Summary of Joint Support Reactions For All Load Cases", "", string.Join(",", Header) }
                    .Concat(rows.Select(r => string.Join(",", r))));
            }
            else
            {
                // One sheet named Reactions: a title row, the header, then one row per case, with
                // numbers as numeric cells and text as inline strings.
                using (SpreadsheetDocument doc = SpreadsheetDocument.Create(file, SpreadsheetDocumentType.Workbook))
                {
                    WorkbookPart wb = doc.AddWorkbookPart();
                    wb.Workbook = new Workbook();
                    WorksheetPart ws = wb.AddNewPart<WorksheetPart>();
                    SheetData data = new SheetData();
                    ws.Worksheet = new Worksheet(data);
                    foreach (object[] r in new[] { new object[] { "Joint support reactions" }, Header.Cast<object>().ToArray() }.Concat(rows))
                        data.AppendChild(new DocumentFormat.OpenXml.Spreadsheet.Row(r.Select(v => v is double
                            ? new Cell { CellValue = new CellValue((double)v) }
                            : new Cell { DataType = CellValues.InlineString, InlineString = new InlineString(new Text(v.ToString())) })));
                    // The sheet is registered in the workbook under the worksheet part's
                    // relationship id.
                    wb.Workbook.AppendChild(new Sheets(new Sheet { Id = wb.GetIdOfPart(ws), SheetId = 1, Name = "Reactions" }));
                }
            }
            return file;
        }

        [Theory]
        [InlineData(".xml", CToolControl.ToolName.HFAD)]
        [InlineData(".csv", CToolControl.ToolName.TFAD)]
        [InlineData(".xlsx", CToolControl.ToolName.HFAD)]
        public void Imported_file_fills_the_governing_cases(string ext, CToolControl.ToolName tool)
        {
            bool hfad = tool == CToolControl.ToolName.HFAD;
            frmTLoad dlg = (frmTLoad)TestProgram.Start(tool).dlgLoad;
            Open(dlg, null, false);
            dlg.ImportFile(WriteFile(ext, null));

            object uc = Get(dlg, hfad ? "hfadLoadControl" : "tfadLoadControl");
            Func<string, object> v = name => Get(uc, name);
            // Wind1 at -40 is the largest uplift and Ice1 at 60 the largest compression; uplift is
            // held as a positive 40, with that case's shear as the associated value.
            Assert.Equal(new object[] { "Wind1", 40.0, 10.0, "Ice1", 60.0, 12.0 },
                new[] { v("AxialUpliftName"), v("MaxAxialUplift"), v("AssoShearUplift"), v("AxialCompressionName"), v("MaxAxialCompression"), v("AssoShearCompression") });
            // The maximum moment (HFAD) or shear (TFAD) under uplift and compression.
            Assert.Equal(new object[] { "Wind2", 25.0, 18.0, "Ice2", 45.0, 22.0 },
                new[] { v("ShearUpliftName"), v("AssoAxialUplift"), v("MaxShearUplift"), v("ShearCompressionName"), v("AssoAxialCompression"), v("MaxShearCompression") });
            // By moment, the HFAD governing cases are Wind2 (350) and Ice2 (420); the axial cases
            // carry 200 and 150 as associated moments.
            if (hfad)
                Assert.Equal(new object[] { 200.0, 150.0, 350.0, 420.0 },
                    new[] { v("AssoMomentUplift"), v("AssoMomentCompression"), v("MaxMomentUplift"), v("MaxMomentCompression") });
            TextBox name = (TextBox)Get(dlg, "txtLoadName");
            // Only the XML carries a name, from its creator title; CSV and XLSX imports leave
            // Unnamed.
            Assert.Equal(ext == ".xml" ? "Line C" : "Unnamed", name.Text);

            name.Text = "Line C";
            Ok(dlg);
            // All four imported cases must be saved as layers.
            Assert.Equal(4, CSystemState.LoadCollection.Values.Single(l => l.Name == "Line C").LayerCount);
        }

        [Theory]
        [InlineData(".csv", typeof(InvalidDataException))]
        [InlineData(".xml", typeof(FormatException))]
        public void File_with_a_value_that_is_not_a_number_is_refused(string ext, Type error)
        {
            frmTLoad dlg = (frmTLoad)TestProgram.Start(CToolControl.ToolName.HFAD).dlgLoad;
            Open(dlg, null, false);

            // btnImport_Click shows this exception's message under "Could Not Import Data".
            Assert.IsType(error, Record.Exception(() => dlg.ImportFile(WriteFile(ext, "n/a"))));
            // After the failed import, the uplift name must still be empty, so no field was
            // filled.
            Assert.Equal("", Get<UCHFADLoad>(dlg, "hfadLoadControl").AxialUpliftName);
            // The unsaved new load is dropped.
            dlg.FinishedWithForm();
        }
    }
}
