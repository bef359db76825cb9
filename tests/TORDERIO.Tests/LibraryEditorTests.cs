/*
 * Drives each library editor that frmMain holds (foundation, geotechnical with its layer editor,
 * performance, backfill and concrete) without a user. It sets the text of named controls, calls
 * the private OK handler by name, and then reopens the file with Reopen to read the stored rows
 * from CSystemState. The helpers Type, English, Shown, Ok, CancelAfterRefusedOk, Messages and
 * Import wrap TestProgram's Get, Call, Click and ClosingBoxes. Values typed in metric units come
 * back in English units after reopening; for example, 1.2192 m is stored as 4.0 ft. Each refused
 * OK is followed by Cancel and a check that the record kept its old values.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TORDERIO;
using Xunit;
using static TORDERIO.Tests.TestProgram;

namespace TORDERIO.Tests
{
    /// <summary>
    /// The library editors as frmMain joins them: LoadData, the controls, the editor's OK handler, its
    /// add/update events to frmMain and CDatabase; the rows are read back by reopening the file.
    /// </summary>
    public class LibraryEditorTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this runs before every test; the setting
        /// is global and stays at zero afterwards.
        /// </summary>
        public LibraryEditorTests()
        {
            // A new message holds OK only for the time a user needs to see it; a test reads it at once.
            TORDERIO.Properties.Settings.Default["MinValidationDisplayTime"] = TimeSpan.Zero;
        }

        private static void Type(Form f, string control, string text) { Get<Control>(f, control).Text = text; }

        /// <summary>
        /// ValueEnglish gives the value in English units whichever unit system the combo shows, so
        /// 1.2192 typed in metric reads 4.0.
        /// </summary>
        private static double English(Form f, string control) { return Get<TextBoxUnitConverter>(f, control).ValueEnglish; }

        /// <summary>The value in the units the editor shows, as an import row gives it.</summary>
        private static double Shown(Form f, string control) { return Get<TextBoxUnitConverter>(f, control).Value; }

        private static bool Ok(Form f)
        {
            // Resetting first means a DialogResult of OK left over from an earlier press cannot
            // make a refused OK look accepted.
            f.DialogResult = DialogResult.None; // as showing the reused editor does
            // The handler is called directly with the form as sender, so the editor never has to
            // be shown.
            Call(f, "cmdOk_Click", f, EventArgs.Empty);
            return f.DialogResult == DialogResult.OK;
        }

        /// <summary>Types the text, presses OK, which must refuse it, then Cancel.</summary>
        private static void CancelAfterRefusedOk(Form f, string control, string text)
        {
            Type(f, control, text);
            Assert.False(Ok(f));
            Click(f, "cmdCancel");
        }

        private static string Messages(Form f)
        {
            // The messages are joined into one string so Contains can search them, and a failing
            // assert prints every message.
            return string.Join(" | ", Get<ValidationMessageList>(f, "validationDisplay").Select(m => m.Value.ToText()));
        }

        /// <summary>The editor's Import button, with the text typed into the import window and its Ok pressed;
        /// false when the editor then says the data failed to import.</summary>
        private static bool Import(Form f, string text)
        {
            // ClosingBoxes runs the click and hands each box that appears to the handler; the
            // import fails when what it collects contains "Invalid Format".
            return !ClosingBoxes(() => Click(f, "btnImport"), box =>
            {
                // Only the import type selector gets the text and its Ok; any other box is closed
                // so the click can finish.
                if (box is frmImportTypeSelector)
                {
                    Type(box, "txtData", text);
                    Get<Button>(box, "cmdOk").PerformClick();
                }
                else
                    box.Close();
            }).Contains("Invalid Format");
        }

        /// <summary>
        /// Starting the program again on the path reloads every stored row into CSystemState and
        /// returns the frmMain whose editors the test then reuses.
        /// </summary>
        private static frmMain Reopen(string path) { return TestProgram.Start(CToolControl.ToolName.MFAD, path); }

        [Fact]
        public void Foundation_added_updated_in_english_units_and_duplicate_name_blocked()
        {
            string path = TestProgram.NewPath("foundation");
            frmFoundation dlg = Reopen(path).dlgFoundation;
            dlg.LoadData(null);
            dlg.setPoleType(PoleType.INVALID, false);
            Type(dlg, "txtFoundationName", "F1");
            Get<RadioButton>(dlg, "rdoDrilled").Checked = true;
            Get<ComboBox>(dlg, "cboUnitType").SelectedIndex = 1; // Metric
            // 1.2192 m is exactly 4 ft and 0.3048 m is exactly 1 ft, which the stored values are
            // checked against below.
            Type(dlg, "tucDiameter", "1.2192");
            Type(dlg, "tucStickup", "0.3048");
            // Messages is passed as the assertion text, so a refused OK reports why it was
            // refused.
            Assert.True(Ok(dlg), Messages(dlg));

            Reopen(path);
            CFoundation f = CSystemState.FoundationCollection.Values.Single();
            // Rounding to six places absorbs the error of the metric-to-English conversion.
            Assert.Equal(new object[] { "F1", PoleType.DrilledShaft, 4.0, 1.0 },
                new object[] { f.FoundationName, f.FoundationPoleType, Math.Round(f.DiameterOfShaft, 6), Math.Round(f.AboveGround, 6) });
            dlg.LoadData(f);
            Assert.Equal(4.0, English(dlg, "tucDiameter"), 6);
            // Index 0 switches back to English units, so the 2 typed next is 2 ft and is stored
            // exactly.
            Get<ComboBox>(dlg, "cboUnitType").SelectedIndex = 0;
            Type(dlg, "tucStickup", "2");
            Assert.True(Ok(dlg), Messages(dlg));

            Reopen(path);
            f = CSystemState.FoundationCollection.Values.Single();
            Assert.Equal(2.0, f.AboveGround);
            // A refused OK, then Cancel, leaves the foundation as it was.
            dlg.LoadData(f);
            // "x" is not a number, so OK is refused; Cancel then must leave the loaded
            // foundation's stored stickup at 2.0.
            CancelAfterRefusedOk(dlg, "tucStickup", "x");
            Assert.Equal(2.0, f.AboveGround);
            dlg.LoadData(null);
            Type(dlg, "txtFoundationName", "F1");
            // A valid diameter is typed, and the assert below checks that the refusal carries the
            // duplicate-name message.
            Type(dlg, "tucDiameter", "3");
            Assert.False(Ok(dlg));
            Assert.Contains("Foundation name is already used", Messages(dlg));
        }

        [Fact]
        public void Geotechnical_layers_commit_with_OK_roll_back_with_Cancel_and_rock_above_soil_is_blocked()
        {
            string path = TestProgram.NewPath("geotechnical");
            frmGeotechnical dlg = Reopen(path).dlgGeotechnical;
            dlg.LoadData(null);
            Type(dlg, "txtGeotechnicalName", "G1");
            Type(dlg, "tucDepthToWater", "5");
            Get<CheckBox>(dlg, "chkNominalValues").Checked = true;
            Call(dlg, "UpdateGeoBeforeLayer"); // what Add layer does before it opens the layer editor
            // GetData returns the record the editor holds, and the layer editor writes its layers
            // into that object.
            CGeotechnical geo = (CGeotechnical)dlg.GetData();
            // 3.048 m is 10 ft, the bottom of the soil layer; the values follow the field order in
            // AddLayer.
            Assert.True(AddLayer(dlg, geo, 0, LayerTypes.Soil, "3.048", "18", "10", "30", "0", "0")); // metric: 10 ft
            // A rock layer in slot 1 whose bottom, 2 m, is above the 3.048 m soil bottom is
            // refused with the rock-above-soil message.
            Assert.False(AddLayer(dlg, geo, 1, LayerTypes.Rock, "2", "22", "1000", "0", "100", "150"));
            // At 4 m, which is 13.123 ft after rounding, the rock lies below the soil and is
            // saved.
            Assert.True(AddLayer(dlg, geo, 1, LayerTypes.Rock, "4", "22", "1000", "0", "100", "150"));
            dlg.UpdateControls(geo, false);
            Assert.True(Ok(dlg), Messages(dlg));

            Reopen(path);
            CGeotechnical g = CSystemState.GeotechnicalCollection.Values.Single();
            // DepthToWater was typed as 5 and is stored as 5.0, and the checked nominal-values box
            // is stored as 1.
            Assert.Equal(new object[] { "G1", 5.0, 1, 10.0, LayerTypes.Soil, 13.123 },
                new object[] { g.Name, g.DepthToWater, g.NominalProperties, Math.Round(g.Layers[0].DepthToBottomOfLayer, 6), g.Layers[0].LayerType, Math.Round(g.Layers[1].DepthToBottomOfLayer, 3) });
            dlg.LoadData(g);
            Assert.Equal(2, Get<DataGridView>(dlg, "gridGeotechnical").Rows.Count);
            // The soil layer edited into a shallower rock layer is not held back by its own stored entry.
            Assert.True(AddLayer(dlg, g, 0, LayerTypes.Rock, "3", "22", "1000", "0", "100", "150"));
            // A depth that is no number, OK clicked in the shown layer editor: it stays open with its message.
            using (frmGeotechnicalLayers lay = new frmGeotechnicalLayers())
            {
                // Slot 2 is empty, so true opens it as a new layer; the owner's transaction is
                // passed so the layer's write commits or rolls back with the owner.
                Call(lay, "LoadData", g, 2, true, Get<object>(dlg, "m_dbTransaction"));
                Type(lay, "tucDepth", "4a");
                // OkKeepsOpen shows the editor, presses its OK and returns true when the editor is
                // still open afterwards.
                Assert.True(OkKeepsOpen(() => lay.ShowDialog()));
                Assert.Contains("Depth to bottom is not a valid number", Messages(lay));
            }
            // A third layer at 9 m is saved inside the owner's transaction, and the Cancel below
            // must roll it back.
            Assert.True(AddLayer(dlg, g, 2, LayerTypes.Rock, "9", "22", "1000", "0", "100", "150"));
            // Cancel clicked in the shown editor rolls back once.
            CancelShown(dlg);

            dlg = Reopen(path).dlgGeotechnical;
            // After reopening, slot 2 is empty, which shows the rollback happened.
            Assert.Null(CSystemState.GeotechnicalCollection.Values.Single().Layers[2]);
            // A new record whose layer editor Add layer opened and that was cancelled there is still kept by OK.
            dlg.LoadData(null);
            Type(dlg, "txtGeotechnicalName", "G2");
            Type(dlg, "tucDepthToWater", "5");
            Call(dlg, "UpdateGeoBeforeLayer");
            // OK keeps the new record G2 even though it has no layers.
            Assert.True(Ok(dlg), Messages(dlg));
            Reopen(path);
            Assert.NotNull(CSystemState.getGeotechnicalByName("G2"));
        }

        /// <summary>The layer editor as Add layer (or Edit, for a slot that holds a layer) opens it, in metric
        /// units; true when OK saved the layer.</summary>
        private static bool AddLayer(frmGeotechnical owner, CGeotechnical geo, int index, LayerTypes type, params string[] metric)
        {
            using (frmGeotechnicalLayers lay = new frmGeotechnicalLayers())
            {
                // An empty slot is opened as a new layer and a filled slot as an edit, both in the
                // owner's transaction.
                Call(lay, "LoadData", geo, index, geo.Layers[index] == null, Get<object>(owner, "m_dbTransaction"));
                Get<ComboBox>(lay, "cboUnitType").SelectedIndex = 1;
                // The combo index is taken to equal the LayerTypes value.
                Get<ComboBox>(lay, "cboLayerType").SelectedIndex = (int)type;
                // The params values must follow this order: depth, weight, pressuremeter,
                // friction, strength and rock strength; fewer than six throws an index error.
                string[] fields = { "tucDepth", "tucWeight", "tucPressuremeter", "tucFriction", "tucStrength", "tucRockStrength" };
                for (int i = 0; i < fields.Length; i++)
                    Type(lay, fields[i], metric[i]);
                Call(lay, "cmdOk_Click", lay, EventArgs.Empty);
                bool saved = lay.DialogResult == DialogResult.OK;
                // Any refusal other than rock above soil fails the test here instead of being
                // returned as false.
                if (!saved)
                    Assert.Contains("Rock layers cannot be above soil layers", Messages(lay));
                return saved;
            }
        }

        [Fact]
        public void Performance_added_updated_in_english_units_and_duplicate_name_blocked()
        {
            string path = TestProgram.NewPath("performance");
            frmPerformance dlg = Reopen(path).dlgPerformance;
            dlg.LoadData(null);
            Type(dlg, "txtPerformanceName", "P1");
            Get<ComboBox>(dlg, "cboUnitType").SelectedIndex = 1;
            // 50.8 mm is 2 in and 12.7 mm is 0.5 in; the two rotations are stored as typed.
            Type(dlg, "tucTotalDeflection", "50.8");
            Type(dlg, "tucRotation", "1");
            Type(dlg, "tucNRDeflection", "12.7");
            Type(dlg, "tucNRRotation", "0.25");
            Assert.True(Ok(dlg), Messages(dlg));

            Reopen(path);
            CPerformance p = CSystemState.PerformanceCollection.Values.Single();
            Assert.Equal(new object[] { "P1", 2.0, 1.0, 0.5, 0.25 }, new object[] { p.Name, Math.Round(p.TotalDeflection, 6),
                p.TotalRotation, Math.Round(p.NonrecoverableDeflection, 6), p.NonrecoverableRotation });
            dlg.LoadData(p);
            Type(dlg, "tucTotalDeflection", "3");
            Assert.True(Ok(dlg), Messages(dlg));

            Reopen(path);
            p = CSystemState.PerformanceCollection.Values.Single();
            // LoadData shows English units here, so the 3 typed is stored unchanged.
            Assert.Equal(3.0, p.TotalDeflection);
            // A refused OK, then Cancel, leaves the criteria as they were.
            dlg.LoadData(p);
            // The changed total deflection of 9 is discarded together with the refused empty name
            // when Cancel is pressed.
            Type(dlg, "tucTotalDeflection", "9");
            CancelAfterRefusedOk(dlg, "txtPerformanceName", "");
            Assert.Equal(new object[] { "P1", 3.0 }, new object[] { p.Name, p.TotalDeflection });
            dlg.LoadData(null);
            Type(dlg, "txtPerformanceName", "P1");
            Assert.False(Ok(dlg));
            Assert.Contains("Performance criteria name is already in use", Messages(dlg));
        }

        [Fact]
        public void Backfill_soil_in_english_units_concrete_by_correlation_and_invalid_annulus_blocked()
        {
            string path = TestProgram.NewPath("backfill");
            frmMain main = Reopen(path);
            frmBackfill dlg = main.dlgBackfill;
            dlg.LoadData(null);
            Type(dlg, "txtBackfillName", "B1");
            Get<RadioButton>(dlg, "rdoSoil").Checked = true;
            Get<ComboBox>(dlg, "cboUnitType").SelectedIndex = 1;
            // 0.1524 m is 0.5 ft, and 10 MPa, about 1450 psi, comes back as 1.45 after rounding to
            // two places.
            Type(dlg, "tucAnnulus", "0.1524");
            Type(dlg, "tucTotalUnitWeight", "20");
            Type(dlg, "tucShearStrength", "0");
            Type(dlg, "tucPressuremeter", "10"); // MPa
            Type(dlg, "tucFrictionAngle", "30");
            Assert.True(Ok(dlg), Messages(dlg));

            // Concrete backfill whose strength and modulus come from the concrete strength; the
            // correlation combos count only while shown.
            dlg.LoadData(null);
            dlg.Show();
            Type(dlg, "txtBackfillName", "B2");
            Get<RadioButton>(dlg, "rdoConcrete").Checked = true;
            Type(dlg, "tucAnnulus", "0.5");
            Type(dlg, "tucTotalUnitWeight", "150");
            Type(dlg, "tucConcreteStrength", "4000");
            // Index 1 in both combos derives the shear strength and the modulus from the 4000
            // concrete strength, and the modulus is read back as a positive number.
            Get<ComboBox>(dlg, "cBoxUndrainedShearStrength").SelectedIndex = 1;
            Get<ComboBox>(dlg, "cboxDeformationModulus").SelectedIndex = 1;
            double derivedModulus = English(dlg, "tucPressuremeter");
            Assert.True(derivedModulus > 0);
            Assert.True(Ok(dlg), Messages(dlg));

            Reopen(path);
            CBackfill soil = CSystemState.BackfillCollection.Values.Single(b => b.BackfillName == "B1");
            CBackfill concrete = CSystemState.BackfillCollection.Values.Single(b => b.BackfillName == "B2");
            // For the concrete backfill both derived values are stored as -1.0, while the concrete
            // strength is kept as 4000.0.
            Assert.Equal(new object[] { true, 0.5, 30.0, 1.45, -1.0, -1.0, 4000.0 }, new object[] { soil.BackfillSoil, Math.Round(soil.AnnulusThickness, 6),
                soil.FrictionAngle, Math.Round(soil.Pressuremeter, 2), concrete.ShearStrength, concrete.Pressuremeter, concrete.ConcreteStrength });
            dlg.LoadData(concrete);
            // Loading the concrete backfill selects the correlation again and recomputes the same
            // modulus from the stored concrete strength.
            Assert.Equal(1, Get<ComboBox>(dlg, "cboxDeformationModulus").SelectedIndex);
            Assert.Equal(derivedModulus, English(dlg, "tucPressuremeter"), 6);
            // A refused OK, then Cancel, leaves the backfill as it was.
            double annulus = concrete.AnnulusThickness;
            CancelAfterRefusedOk(dlg, "tucAnnulus", "x");
            Assert.Equal(annulus, concrete.AnnulusThickness);

            dlg.LoadData(null);
            // The editor is shown again because the correlation combos count only while it is
            // shown.
            dlg.Show();
            Type(dlg, "txtBackfillName", "B3");
            Type(dlg, "tucAnnulus", "x");
            Assert.False(Ok(dlg));
            Assert.Contains("Annulus thickness is not a valid number", Messages(dlg));
            dlg.Hide();
        }

        [Fact]
        public void Concrete_added_in_english_units_default_concrete_kept_and_reserved_name_blocked()
        {
            string path = TestProgram.NewPath("concrete");
            frmConcrete dlg = Reopen(path).dlgConcrete;
            dlg.LoadData(null);
            Type(dlg, "txtConcreteName", "C1");
            Get<ComboBox>(dlg, "cboUnitType").SelectedIndex = 1;
            // 27.579 MPa is about 4 ksi and 76.2 mm is 3 in, which are the stored 4.0 and 3.0
            // checked below.
            Type(dlg, "tucConcrete", "27.579");
            Type(dlg, "tucCover", "76.2");
            Type(dlg, "cboBarMultiple", "2");
            Get<RadioButton>(dlg, "rdoConcreteShearStressACIMethod").Checked = true;
            Assert.True(Ok(dlg), Messages(dlg));

            dlg.LoadData(null);
            Get<ComboBox>(dlg, "cboUnitType").SelectedIndex = 0;
            Type(dlg, "tucCover", "2.5");
            // The save-default handler keeps the 2.5 in cover as the default concrete without
            // adding a library entry, so the collection still holds one row.
            Call(dlg, "cmdSaveDefaultConcrete_Click", dlg, EventArgs.Empty);

            Reopen(path);
            CConcrete c = CSystemState.ConcreteCollection.Values.Single();
            Assert.Equal(new object[] { "C1", 4.0, 3.0, 2, CConcrete.ShearStress.ACI }, new object[] { c.Name, Math.Round(c.ConcreteStrength, 3),
                Math.Round(c.Cover, 6), c.BarMultiple, c.ShearStressMethod });
            Assert.Equal(2.5, CSystemState.DefaultConcreteData.Cover);
            // A tie steel strength alone, then a rename alone, are saved by OK; a refused OK, then
            // Cancel, leaves the entry as it was.
            dlg.LoadData(c);
            // Only the tie steel strength changes here, and the rename below changes only the
            // name; both must be saved by OK.
            Type(dlg, "tucTieSteel", "50");
            Assert.True(Ok(dlg), Messages(dlg));
            Reopen(path);
            c = CSystemState.ConcreteCollection.Values.Single();
            dlg.LoadData(c);
            Type(dlg, "txtConcreteName", "C2");
            Assert.True(Ok(dlg), Messages(dlg));
            dlg.LoadData(c);
            CancelAfterRefusedOk(dlg, "tucCover", "x");
            // The refused "x" and the Cancel leave the cover at 3.0.
            Assert.Equal(3.0, Math.Round(c.Cover, 6));
            Reopen(path);
            c = CSystemState.ConcreteCollection.Values.Single();
            Assert.Equal(new object[] { "C2", 50.0 }, new object[] { c.Name, c.TieSteelStrength });
            dlg.LoadData(null);
            // A new record starts from the saved default, so its cover shows 2.5.
            Assert.Equal(2.5, English(dlg, "tucCover"));
            Type(dlg, "txtConcreteName", "(default)");
            Assert.False(Ok(dlg));
            Assert.Contains("\"(default)\" is a reserved concrete name", Messages(dlg));
        }

        [Fact]
        public void Import_rows_fill_each_editor_and_malformed_rows_are_refused()
        {
            string path = TestProgram.NewPath("import");
            frmMain main = Reopen(path);

            main.dlgFoundation.LoadData(null);
            // A foundation row holds a name, a pole type, a diameter and a stickup; the row with
            // three fields is refused.
            Assert.True(Import(main.dlgFoundation, "F2,Direct Embedded Pole,2.5,1"));
            Assert.False(Import(main.dlgFoundation, "F3,Drilled Shaft,3"));
            Assert.Equal("F2", Get<TextBox>(main.dlgFoundation, "txtFoundationName").Text);
            Assert.True(Get<RadioButton>(main.dlgFoundation, "rdoDirectEmbedded").Checked);
            Assert.Equal(2.5, Shown(main.dlgFoundation, "tucDiameter"));
            // A minus, imported in either unit system, is dropped from the value in both.
            ComboBox units = Get<ComboBox>(main.dlgFoundation, "cboUnitType");
            // The diameter -2.5 is stored as 2.5 ft, which shows as 0.762 m in metric; -0.762
            // imported in metric gives 2.5 ft again.
            Assert.True(Import(main.dlgFoundation, "F2,Direct Embedded Pole,-2.5,1"));
            units.SelectedIndex = 1;
            Assert.Equal(0.762, Shown(main.dlgFoundation, "tucDiameter"), 6);
            Assert.True(Import(main.dlgFoundation, "F2,Direct Embedded Pole,-0.762,1"));
            units.SelectedIndex = 0;
            Assert.Equal(2.5, Shown(main.dlgFoundation, "tucDiameter"), 6);

            main.dlgPerformance.LoadData(null);
            // Fields split by tabs are accepted as well as fields split by commas.
            Assert.True(Import(main.dlgPerformance, "P2\t2\t1\t0.5\t0.25"));
            Assert.False(Import(main.dlgPerformance, "P3,2"));
            Assert.Equal(0.25, Shown(main.dlgPerformance, "tucNRRotation"));

            // One value per line, as the format lists them; the empty line is the unused concrete strength.
            main.dlgBackfill.LoadData(null);
            // The last two values set the pressuremeter to 2 and the friction angle to 30.
            Assert.True(Import(main.dlgBackfill, "B2\nSoil\n0.5\n120\n1\n\n2\n30"));
            Assert.False(Import(main.dlgBackfill, "B3\nSoil"));
            Assert.Equal(new object[] { "B2", true, 2.0, 30.0 }, new object[] { Get<TextBox>(main.dlgBackfill, "txtBackfillName").Text,
                Get<RadioButton>(main.dlgBackfill, "rdoSoil").Checked, Shown(main.dlgBackfill, "tucPressuremeter"), Shown(main.dlgBackfill, "tucFrictionAngle") });

            main.dlgConcrete.LoadData(null);
            // The thirteen fields set the name, the longitudinal bar "8", the ACI method, the
            // combo index 2 and the last value, 1.2.
            Assert.True(Import(main.dlgConcrete, "C2,4,60,60,3,8,4,2,FALSE,0,0,ACI,1.2"));
            Assert.False(Import(main.dlgConcrete, "C3,4"));
            Assert.Equal(new object[] { "C2", "8", true, 2, "1.2" }, new object[] { Get<TextBox>(main.dlgConcrete, "txtConcreteName").Text,
                Get<ComboBox>(main.dlgConcrete, "cboLong").SelectedItem.ToString(), Get<RadioButton>(main.dlgConcrete, "rdoConcreteShearStressACIMethod").Checked,
                Get<ComboBox>(main.dlgConcrete, "cBoxMinimumReinforcementRatio").SelectedIndex, Get<TextBox>(main.dlgConcrete, "txtMinimumLongitudinalReinforcement").Text });

            using (frmGeotechnicalLayers lay = new frmGeotechnicalLayers())
            {
                // The editor runs on its own on a new record, with slot 0 new and no transaction.
                lay.LoadData(new CGeotechnical(false), 0, true, null);
                // The seventh value, 10, is the rock strength.
                Assert.True(Import(lay, "Rock,30,150,500,0,5,10"));
                Assert.False(Import(lay, "Rock,30"));
                Assert.Equal((int)LayerTypes.Rock, Get<ComboBox>(lay, "cboLayerType").SelectedIndex);
                Assert.Equal(10.0, Shown(lay, "tucRockStrength"));
            }

            // Name, depth to water, then layer rows up to the first row short of the seven values.
            main.dlgGeotechnical.LoadData(null);
            // Layers are read up to the first row with fewer than seven values, so the last row is
            // dropped and slot 2 stays null.
            Import(main.dlgGeotechnical, "G2\n6\nSoil,10,120,1,30,0,0\nRock,25,150,500,0,5,10\nSoil,30,120,1");
            // Import only fills the controls; this OK writes the record and its two layers to the
            // file.
            Assert.True(Ok(main.dlgGeotechnical), Messages(main.dlgGeotechnical));
            Reopen(path);
            CGeotechnical g = CSystemState.GeotechnicalCollection.Values.Single();
            Assert.Equal(new object[] { "G2", 6.0, 10.0, 25.0, null }, new object[] { g.Name, g.DepthToWater,
                g.Layers[0].DepthToBottomOfLayer, g.Layers[1].DepthToBottomOfLayer, g.Layers[2] });
        }
    }
}
