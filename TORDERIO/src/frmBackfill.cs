/*
 * Edits one backfill data section in a modal dialog. LoadData picks the CBackfill to work on (a
 * new, cloned or live object) and UpdateControls copies it into the controls. On Ok the controls
 * are validated, UnloadControls writes them back, and a static add or update event hands the
 * object to subscribers. Showing or hiding the form attaches or detaches the validators and
 * applies the system units, and control change handlers set DirtyFlag unless m_UpdatingForm is
 * set. For concrete, combo boxes can pick a formula for shear strength and deformation modulus.
 * The model stores that choice as the negated combo index, and the displayed number is read back
 * from the model's numeric properties.
 */
#region USINGS

using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

using TORDERIO.Validation;
using TORDERIO.Properties;
using System.Drawing;
using System.Linq;
using System.Data;

#endregion USINGS

namespace TORDERIO
{
    /// <summary>
    /// Implements IFADDataSectionForms, so a caller can drive this form through LoadData, GetData,
    /// UpdateControls, UnloadControls, ValidateData and FinishedWithForm.
    /// </summary>
    public class frmBackfill : Form, IFADDataSectionForms
    {
        #region "Private Variables"

        /// <summary>
        /// The section being edited. Depending on LoadData it is the caller's own object or a fresh
        /// or cloned one; control values reach it only through UnloadControls, apart from DirtyFlag
        /// and the brief swaps in the combo handlers.
        /// </summary>
        private CBackfill m_Backfill;
        /// <summary>
        /// True when m_Backfill was created or cloned here. It selects the add event instead of
        /// update on Ok, makes GetData return null for an untouched new section, and enables the
        /// duplicate-name check in IsNameUsed.
        /// </summary>
        private bool m_NewBackfill;
        /// <summary>
        /// Case id stored by setCurrentCase; FinishedWithForm resets it to 0.
        /// </summary>
        private long m_UpdatingCaseId;
        /// <summary>
        /// Guard read by the change handlers: while true they neither set DirtyFlag nor run the
        /// combo logic. The combo handlers set it while they write computed values into the value
        /// boxes.
        /// </summary>
        private bool m_UpdatingForm;

        /// <summary>
        /// Units in force when the controls were last filled from data; UpdateControls copies it
        /// from CSystemState.Units.
        /// </summary>
        private MeasurementUnits m_CurrentUnits = MeasurementUnits.English;
        #endregion

        #region "Validation"

        /// <summary>
        /// Pairs controls with validators. One validator can appear against several controls, for
        /// example ValidateTotalUnitWeight against both radio buttons and tucTotalUnitWeight, so
        /// changing the material can re-check a value that itself did not change.
        /// </summary>
        private ValidationMethodList validationList;

        /// <summary>
        /// Group keys under which each validator adds and removes its own message in
        /// validationDisplay; a validator only removes its own group, so the checks never clear
        /// each other's messages.
        /// </summary>
        const string ValidationGroup_BackfillName = "01_BackfillName";
        const string ValidationGroupAnnulusThickness = "02_AnnulusThickness";
        const string ValidationGroupTotalUnitWeight = "03_TotalUnitWeight";
        const string ValidationGroupShearStrength = "04_ShearStrength";
        const string ValidationGroupDeformationModulus = "05_DeformationModulus";
        const string ValidationGroupFrictionAngle = "06_FrictionAngle";
        const string ValidationGroup_CohesionFriction = "07_ValidationGroup_Cohesion/Friction";

        /// <summary>
        /// InitializeComponent has to run before the validation list is built, because the list
        /// captures the control instances it creates.
        /// </summary>
        public frmBackfill()
        {
            InitializeComponent();

            
            // Override icon with TORDERIO icon
                Icon = Properties.Resources.TORDERIO_Icon;

            // Validation
            validationList = new ValidationMethodList(
                new ValidationMethodInfo(txtBackfillName, new ValidationHandler(ValidateName)),

                new ValidationMethodInfo(tucAnnulus, new ValidationHandler(ValidateAnnulusThickness)),

                new ValidationMethodInfo(rdoConcrete, new ValidationHandler(ValidateTotalUnitWeight)),
                new ValidationMethodInfo(rdoSoil, new ValidationHandler(ValidateTotalUnitWeight)),
                new ValidationMethodInfo(tucTotalUnitWeight, new ValidationHandler(ValidateTotalUnitWeight)),

                new ValidationMethodInfo(rdoConcrete, new ValidationHandler(ValidateShearStrength)),
                new ValidationMethodInfo(rdoSoil, new ValidationHandler(ValidateShearStrength)),
                new ValidationMethodInfo(tucShearStrength, new ValidationHandler(ValidateShearStrength)),
                new ValidationMethodInfo(tucConcreteStrength, new ValidationHandler(ValidateShearStrength)),

                new ValidationMethodInfo(rdoConcrete, new ValidationHandler(ValidateDeformationModulus)),
                new ValidationMethodInfo(rdoSoil, new ValidationHandler(ValidateDeformationModulus)),
                new ValidationMethodInfo(tucPressuremeter, new ValidationHandler(ValidateDeformationModulus)),

                new ValidationMethodInfo(rdoConcrete, new ValidationHandler(ValidateFrictionAngle)),
                new ValidationMethodInfo(rdoSoil, new ValidationHandler(ValidateFrictionAngle)),
                new ValidationMethodInfo(tucFrictionAngle, new ValidationHandler(ValidateFrictionAngle)),

                new ValidationMethodInfo(tucFrictionAngle, new ValidationHandler(ValidateCohesionFriction)),
                new ValidationMethodInfo(tucShearStrength, new ValidationHandler(ValidateCohesionFriction))
                );
        }
        #endregion Validation

        #region "Events"

        /// <summary>
        /// Static events: subscribers receive the edited CBackfill from whichever form instance
        /// raises them. The add event fires for a new or cloned section, the update event for an
        /// existing one.
        /// </summary>
        public delegate void AddBackfillEventHandler(CBackfill AddBackfillEventData);
        public static event AddBackfillEventHandler AddBackfillEvent;

        public delegate void UpdateBackfillEventHandler(CBackfill UpdateBackfillEventData);
        public static event UpdateBackfillEventHandler UpdateBackfillEvent;

        /// <summary>
        /// The delegate is copied to a local before the null check, so a subscriber removed between
        /// the check and the call cannot leave a null delegate to invoke.
        /// </summary>
        private void RaiseAddBackfillEvent()
        {
            AddBackfillEventHandler handlers = AddBackfillEvent;
            if (handlers != null)
                handlers(m_Backfill);
        }

        private void RaiseUpdateBackfillEvent()
        {
            UpdateBackfillEventHandler handlers = UpdateBackfillEvent;
            if (handlers != null)
                handlers(m_Backfill);
        }

        #endregion

        #region "Functions & Methods"

        /// <summary>
        /// Implementation of the Interface function
        /// </summary>
        /// <remarks></remarks>		
        public void LoadData(CFADDataSection Backfill)
        {
            // Interface entry point: edits the passed section in place, or starts a new one when
            // it is null, without cloning.
            LoadData(Backfill, false);
        }

        /// <summary>
        /// Initializes the form by making a copy of the Backfill that is passed in
        /// </summary>
        /// <param name="Backfill"></param>
        /// <param name="cloneBackfill">make a copy to modify for a the new case</param>
        /// <remarks></remarks>		
        public void LoadData(CFADDataSection Backfill, bool cloneBackfill)
        {
            // create new data section
            if (Backfill == null)
            {
                // Null input starts a blank CBackfill marked dirty, so GetData will return it even
                // if nothing is typed.
                m_Backfill = new CBackfill(false);
                m_NewBackfill = true;
                m_Backfill.DirtyFlag = true;
            }
            // clone data section for a new window
            else if (cloneBackfill)
            {
                // The clone gives the new case its own object. DirtyFlag is set so the copy counts
                // as a change and is returned by GetData even if the user edits nothing.
                m_Backfill = ((CBackfill)Backfill).Clone();
                m_NewBackfill = true;
                m_Backfill.DirtyFlag = true;
            }
            else
            {                
                // No copy is made, so UnloadControls writes straight into the caller's object.
                m_Backfill = (CBackfill)Backfill;
                m_NewBackfill = false;
            }

            // Filling the controls raises their change handlers, which set DirtyFlag. Saving and
            // restoring it keeps loading from counting as an edit; for example, an existing
            // section that arrives with false still has false afterwards.
            bool dirtyFlag = m_Backfill.DirtyFlag;
            
            UpdateControls(m_Backfill, true);

            m_Backfill.DirtyFlag = dirtyFlag;
        }

        /// <summary>
        /// Implementation of the Interface function
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>		
        public CFADDataSection GetData()
        {
            // don't allow unchanged data sections be returned
            if (!m_Backfill.DirtyFlag && m_NewBackfill)
                return null;
            // Existing sections are always returned. A new section is returned only once dirty; an
            // untouched one yields null above, so the caller can tell that nothing was entered.
            return m_Backfill;
        }

        /// <summary>
        /// Implementation of the Interface function
        /// </summary>
        /// <param name="DataSection"></param>
        /// <remarks></remarks>		
        public void UpdateControls(CFADDataSection DataSection, bool updateWritableFields)
        {
            // Information that needs to be written to the screen
            if (updateWritableFields)
            {
                // Nothing happens when updateWritableFields is false. The cast requires a
                // CBackfill and throws for any other CFADDataSection.
                CBackfill BackfillGet = (CBackfill)DataSection;

                // Records the system units at load time.
                m_CurrentUnits = CSystemState.Units;

                // Checking one radio button unchecks the other in the same group box, and
                // rdoConcrete's CheckedChanged runs only if its state actually flips.
                if (BackfillGet.BackfillSoil)
                    rdoSoil.Checked = true;
                else
                    rdoConcrete.Checked = true;

                txtBackfillName.Text = BackfillGet.BackfillName;
                // The model side always goes through ValueEnglish, both here and in
                // UnloadControls, so stored values stay in one unit set whatever the control
                // displays.
                tucAnnulus.ValueEnglish = BackfillGet.AnnulusThickness;
                tucTotalUnitWeight.ValueEnglish = BackfillGet.TotalUnitWeight;
                tucConcreteStrength.ValueEnglish = BackfillGet.ConcreteStrength;
                // The numeric property is shown rather than Pressuremeter, because Pressuremeter
                // may hold a formula code instead of a value.
                tucPressuremeter.ValueEnglish = BackfillGet.Pressuremeter_NumericValue;
                // A negative Pressuremeter is a formula code: the negated combo index. Zero, a
                // positive value or NaN selects item 0 (custom). Example: -1 prints as "-1",
                // parses to -1, and its absolute value 1 selects item 1.
                cboxDeformationModulus.SelectedItem = (BackfillGet.Pressuremeter >= 0 || Double.IsNaN(BackfillGet.Pressuremeter)) ? cboxDeformationModulus.Items[0] : cboxDeformationModulus.Items[Math.Abs(int.Parse(BackfillGet.Pressuremeter.ToString()))];
                // Concrete gets 0 because its friction angle box is hidden; soil shows the stored
                // angle.
                tucFrictionAngle.Value = (rdoConcrete.Checked) ? 0 : BackfillGet.FrictionAngle;
                tucShearStrength.ValueEnglish = BackfillGet.ShearStrength_NumericValue;
                // Same encoding as the deformation modulus: ShearStrength of -2 selects item 2,
                // and any non-negative value or NaN selects item 0.
                cBoxUndrainedShearStrength.SelectedItem = (BackfillGet.ShearStrength >= 0 || Double.IsNaN(BackfillGet.ShearStrength)) ? cBoxUndrainedShearStrength.Items[0] : cBoxUndrainedShearStrength.Items[Math.Abs(int.Parse(BackfillGet.ShearStrength.ToString()))];
                // Called directly because assigning Checked its current value raises no event, yet
                // visibility and value refresh must run on every load. It also sets DirtyFlag,
                // which LoadData restores afterwards.
                rdoConcrete_CheckedChanged(null, null);
            }
        }
        
        /// <summary>
        /// Implementation of the Interface function
        /// </summary>
        /// <param name="DataSection"></param>
        /// <remarks></remarks>		
        public void UnloadControls(CFADDataSection DataSection)
        {
            // Update structure in case it needs to be returned
            CBackfill BackfillGet = (CBackfill)DataSection;

            // The name is trimmed before storing, so leading or trailing spaces never reach the
            // model.
            BackfillGet.BackfillName = txtBackfillName.Text.Trim();

            BackfillGet.BackfillSoil = rdoSoil.Checked;

            BackfillGet.AnnulusThickness = tucAnnulus.ValueEnglish;
            BackfillGet.TotalUnitWeight = tucTotalUnitWeight.ValueEnglish;
            BackfillGet.FrictionAngle = tucFrictionAngle.ValueEnglish;
            // A formula choice is stored as the negated index only while the combo box is visible,
            // which rdoConcrete_CheckedChanged ties to concrete; otherwise the typed value is
            // stored. Example: concrete with item 2 stores -2, and soil stores the box value.
            BackfillGet.ShearStrength = (cBoxUndrainedShearStrength.SelectedIndex > 0 && cBoxUndrainedShearStrength.Visible) ? -(cBoxUndrainedShearStrength.SelectedIndex) : tucShearStrength.ValueEnglish;
            BackfillGet.ConcreteStrength = tucConcreteStrength.ValueEnglish;
            // Same rule for deformation modulus: concrete with item 1 stores -1; soil or item 0
            // stores the typed value.
            BackfillGet.Pressuremeter = (cboxDeformationModulus.SelectedIndex > 0 && cboxDeformationModulus.Visible) ? -(cboxDeformationModulus.SelectedIndex) : tucPressuremeter.ValueEnglish;
        }

        /// <summary>
        /// For the TFAD tool the soil placement note is hidden; for any other tool it keeps its
        /// designer visibility.
        /// </summary>
        public void Init()
        {
            if (CToolControl.ActiveTool == CToolControl.ToolName.TFAD)
            {
                lblBackfillSoilMessage.Visible = false;
            }
        }

        /// <summary>
        /// Implementation of the Interface function
        /// </summary>
        /// <param name="DataSection"></param>
        /// <returns></returns>
        /// <remarks></remarks>		
        public bool ValidateData(CFADDataSection DataSection)
        {
            // TouchAll makes validators that skip untouched fields (total unit weight, shear
            // strength, deformation modulus, friction angle) check every field before the result
            // is read.
            validationList.TouchAll();
            validationList.ExecuteAll(new EventArgs());

            // The result comes from the message list, so whether a warning alone blocks Ok is
            // decided by validationDisplay.RequiresUserAttention.
            return !validationDisplay.RequiresUserAttention();
        }

        /// <summary>
        /// Implementation of the Interface function
        /// </summary>
        /// <remarks></remarks>		
        public void FinishedWithForm()
        {
            // Hide keeps the instance instead of closing it. Hiding raises
            // frmBackfill_VisibleChanged, which detaches the validators and removes the form from
            // the top-most list.
            m_UpdatingCaseId = 0;

            this.Hide();
        }
        /// <summary>
        /// Check whether user specified name is already used
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool IsNameUsed(string Name)
        {
            // Always false for an existing section, because only new or cloned sections are
            // compared against CSystemState.BackfillCollection. The comparison uses ==, so it is
            // exact and case-sensitive; a clone keeps its source's name and is reported until
            // renamed.
            bool folderExists = false;

            if (m_NewBackfill)
            {
                foreach (KeyValuePair<long, CBackfill> SysDir in CSystemState.BackfillCollection)
                {
                    if (Name == SysDir.Value.BackfillName)
                    {
                        folderExists = true;
                        break;
                    }
                }
            }
            return folderExists;
        }
        #endregion

        #region "Event Handlers"

        /// <summary>
        /// Occurs when the Ok button is clicked; syncs values and returns</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>		
        private void cmdOk_Click(object sender, EventArgs e)
        {
            // Update and set save flags
            if (m_Backfill.DirtyFlag) 
            {
                // CheckForMultipleAssociations is the first gate. When it returns false nothing is
                // validated or saved and the dialog stays open.
                if (m_Backfill.CheckForMultipleAssociations())
                {
                    // The model is written only once the controls validate. When validation fails,
                    // m_Backfill keeps its values and the form stays open.
                    if (ValidateData(m_Backfill))
                    { 
                        // Controls are written into m_Backfill only after validation passes. The
                        // matching event then hands the object to subscribers before the form
                        // hides.
                        UnloadControls(m_Backfill);
                        if (m_NewBackfill)
                            RaiseAddBackfillEvent();
                        else
                            RaiseUpdateBackfillEvent();

                        FinishedWithForm();
                        // Setting DialogResult ends a ShowDialog call with OK.
                        DialogResult = DialogResult.OK;
                    }
                }
                
            } 
            else
            {
                // Nothing changed: close with OK, without validating, writing back or raising
                // events.
                FinishedWithForm();
                DialogResult = DialogResult.OK;
            }
        }
        /// <summary>
        /// Import button - opens a popup window for importing soil backfill profile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // The format text shows the user the expected field order, which the code below reads
            // by index 0 to 7.
            frmImportTypeSelector form = new frmImportTypeSelector();
            form.DataFormat = "[Name]\r\n" +
                               "[Concrete|Soil]\r\n" +
                               "[Annulus Thickness]\r\n" +
                               "[Total Unit Weight]\r\n" +
                               "[Undrained Shear Strength]/[Effective Shear Strength]\r\n" +
                               "[Concrete Strength]\r\n" +
                               "[Deformation Modulus]\r\n" +
                               "[Friction Angle]";

            if (form.ShowDialog(this) == DialogResult.OK)
            {
                // Rows come back as lists of strings, and only the first row is used.
                var data = form.GetData(true);

                // Use the first row of the imported data
                if (data.Count > 0 && data[0].Count >= 8)
                {
                    // A first row with fewer than eight fields, or no rows at all, shows the error
                    // message below instead.
                    List<string> values = data[0];
                    txtBackfillName.Text = values[0];

                    // Material text is matched case-insensitively; any other text leaves the
                    // current radio choice as it is.
                    if (string.Equals("Soil", values[1], System.StringComparison.OrdinalIgnoreCase))
                    {
                        rdoSoil.Checked = true;
                    }
                    else if (string.Equals("Concrete", values[1], System.StringComparison.OrdinalIgnoreCase))
                    {
                        rdoConcrete.Checked = true;
                    }

                    // Imported numbers are set through Value, in the units currently displayed,
                    // unlike UpdateControls, which writes ValueEnglish.
                    tucAnnulus.Value = CUtil.TryParseDouble(values[2]);
                    tucTotalUnitWeight.Value = CUtil.TryParseDouble(values[3]);
                    tucShearStrength.Value = CUtil.TryParseDouble(values[4]);

                    // Field 5 is read only when the shear strength just imported is not valid;
                    // otherwise concrete strength keeps its current value.
                    if (!tucShearStrength.isValid())
                    {
                        tucConcreteStrength.Value = CUtil.TryParseDouble(values[5]);
                    }
                    // With concrete selected, field 6 is skipped and the deformation modulus box
                    // keeps its value.
                    if (!rdoConcrete.Checked)
                    {
                        tucPressuremeter.Value = CUtil.TryParseDouble(values[6]);
                    }
                    tucFrictionAngle.Value = CUtil.TryParseDouble(values[7]);

                    // Runs the validators without TouchAll, so fields not yet touched stay
                    // unreported.
                    validationList.ExecuteAll(new EventArgs());
                }
                else
                {
                    MessageBox.Show(this, "Data failed to import", "Invalid Format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }
        /// <summary>
        /// Occurs when the Cancel button is clicked; simply returns
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>		
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Closes without UnloadControls, so values typed into the form never reach m_Backfill.
            FinishedWithForm();
            DialogResult = DialogResult.Cancel;
        }

        private void txtBackfillName_TextChanged(object sender, EventArgs e)
        {
            // Unlike the other change handlers, this one ignores m_UpdatingForm, so every name
            // change, including one made during loading, sets DirtyFlag.
            m_Backfill.DirtyFlag = true;
        }

        /// <summary> Sets the current case identifier, so that units can be changed automatically
        /// Make sure that you only change units after this function is run
        /// </summary>
        /// <param name="caseId">The case identifier.</param>
        public void setCurrentCase(long caseId)
        {
            // Only stores the id here.
            m_UpdatingCaseId = caseId;
        }

        /// <summary>
        /// Occurs when the form visibility changes; resets controls if shown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>		
        private void frmBackfill_VisibleChanged(System.Object sender, System.EventArgs e)
        {
            // Centering runs on both show and hide.
            CSystemState.CenterForm(this);

            if (this.Visible)
            {
                // set up form
                DialogResult = System.Windows.Forms.DialogResult.None;

                // set units
                if (CSystemState.Units == MeasurementUnits.English)
                {
                    // Each showing converts every convertible control to the system units. Setting
                    // cboUnitType raises its SelectedIndexChanged when the index changes, which
                    // converts again to the same units and refreshes the images.
                    UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.English);
                    cboUnitType.SelectedIndex = 0;

                }
                else if (CSystemState.Units == MeasurementUnits.Metric)
                {
                    UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.Metric);
                    cboUnitType.SelectedIndex = 1;
                }

                // Images must follow the current unit choice and enabled state.
                ConfigureEquationInformation();

                // Attach, reset, then clear, so each showing starts with no stale messages from an
                // earlier edit.
                validationList.AttachAll();
                validationList.ResetAll();
                validationDisplay.Clear();
            }
            else
            {
                // clean up form
                validationList.DetatchAll();
                // Detaching on hide stops validators from firing while the form is hidden.
                CSystemState.removeFormFromTopMostList(this);
            }
        }

        private void cboUnitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the item text "Metric" selects metric; any other item means English.
            MeasurementUnits CurrentUnits = (cboUnitType.SelectedItem.ToString() == "Metric") ? MeasurementUnits.Metric : MeasurementUnits.English;

            // update controls on this form and all items added to this form
            UnitConverter.ConvertAllConvertableControls(this, CurrentUnits);

            // update equation form
            ConfigureEquationInformation();
        }

        #endregion

        private void frmBackfill_Activated(object sender, EventArgs e)
        {
            // A top-most form is registered on every activation; the hide branch of
            // frmBackfill_VisibleChanged removes it.
            if (this.TopMost == true)
            {
                CSystemState.addFormToTopMostList(this);
            }
        }

        #region "Controls"

        #region "Main Backfill Form"

        /// <summary>
        /// Runs when concrete is checked or unchecked, and directly from UpdateControls, so it
        /// handles both materials; picking soil reaches here because concrete unchecks.
        /// </summary>
        private void rdoConcrete_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_UpdatingForm)
                m_Backfill.DirtyFlag = true;

            // Turn on/off concrete & friction angle controls
            lblFrictionAngle.Visible = !rdoConcrete.Checked;
            // Friction angle controls are shown only for soil.
            tucFrictionAngle.Visible = !rdoConcrete.Checked;
            lblFrictionAngleUnits.Visible = !rdoConcrete.Checked;

            lblConcreteStrength.Visible = rdoConcrete.Checked;
            tucConcreteStrength.Visible = rdoConcrete.Checked;
            lblConcreteStrenghtUnits.Visible = rdoConcrete.Checked;

            // For soil, fixed labels replace the formula combo boxes, so soil values are always
            // typed; for concrete, the combo boxes take the labels' place.
            lblUndrainedShearStrength.Visible = !rdoConcrete.Checked;
            cBoxUndrainedShearStrength.Visible = rdoConcrete.Checked;
            lblDeformationModulus.Visible = !rdoConcrete.Checked;
            cboxDeformationModulus.Visible = rdoConcrete.Checked;

            // Reset values for Shear strength and others
            if (rdoConcrete.Checked)
            {
                // Concrete has no friction angle.
                tucFrictionAngle.Value = 0;

                //Store the current displayed value for later and set the pressuremeter value from the underlying data (converted to the right units)
                tucPressuremeter.Tag = tucPressuremeter.ValueEnglish;
                // The shown value is kept in Tag, then replaced with the value from m_Backfill, so
                // switching material replaces an unsaved edit in this box with the stored value.
                tucPressuremeter.ValueEnglish = m_Backfill.Pressuremeter_NumericValue;

                // The box is disabled while a formula (index above 0) is chosen.
                tucPressuremeter.Enabled = (cboxDeformationModulus.SelectedIndex > 0) ? false : true;

                //Set the shear strength from the underlying data (converted to the right units)
                tucShearStrength.ValueEnglish = m_Backfill.ShearStrength_NumericValue;

                // Same rule for shear strength: indexes 1 and 2 disable typing.
                tucShearStrength.Enabled = (cBoxUndrainedShearStrength.SelectedIndex > 0) ? false : true;
            }
            else
            {
                //Set the friction angle from the underlying data
                tucFrictionAngle.ValueEnglish = m_Backfill.FrictionAngle;

                //Store the current displayed value for restoration and set the pressuremeter value
                //from the underlying data (converted to the right units)
                tucPressuremeter.Tag = tucPressuremeter.ValueEnglish;
                tucPressuremeter.ValueEnglish = m_Backfill.Pressuremeter_NumericValue;

                //Set the shear strength from the underlying data (converted to the right units)
                tucShearStrength.ValueEnglish = m_Backfill.ShearStrength_NumericValue;
                // Soil always allows typed values, since the formula combo boxes are hidden.
                tucPressuremeter.Enabled = true;
                tucShearStrength.Enabled = true;
            }

            // Refreshes the equation images for the new enabled state.
            ConfigureEquationInformation();
        }

        /// <summary>
        /// Only marks the section dirty. Layout is handled by rdoConcrete_CheckedChanged, which
        /// fires whenever soil is picked.
        /// </summary>
        private void rdoSoil_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_UpdatingForm)
                m_Backfill.DirtyFlag = true;
        }

        private void tucConcreteStrength_TextChanged(object sender, EventArgs e)
        {
            if (!m_UpdatingForm)
                m_Backfill.DirtyFlag = true;
        }

        /// <summary>
        /// A new valid, finite concrete strength recomputes both formula values by replaying the
        /// two combo handlers. Those handlers return at once while m_UpdatingForm is set.
        /// </summary>
        private void tucConcreteStrength_ValueChanged(object sender, System.EventArgs e)
        {
            if (!m_UpdatingForm && rdoConcrete.Checked && tucConcreteStrength.IsValidAndFinite)
            {
                cboxDeformationModulus_SelectedIndexChanged(sender, e);
                cBoxUndrainedShearStrength_SelectedIndexChanged(sender, e);
            }
        }
        
        /// <summary>
        /// This and the following TextChanged handlers only set DirtyFlag, and skip it while
        /// m_UpdatingForm is set by the combo handlers.
        /// </summary>
        private void txtAnnulus_TextChanged(object sender, EventArgs e)
        {
            if (!m_UpdatingForm)
                m_Backfill.DirtyFlag = true;
        }

        private void txtTotalUnitWeight_TextChanged(object sender, EventArgs e)
        {
            if (!m_UpdatingForm)
                m_Backfill.DirtyFlag = true;            
        }

        private void txtPressuremeter_TextChanged(object sender, EventArgs e)
        {
            if (!m_UpdatingForm)
                m_Backfill.DirtyFlag = true;
        }

        private void txtFrictionAngle_TextChanged(object sender, EventArgs e)
        {
            if (!m_UpdatingForm)
                m_Backfill.DirtyFlag = true;
        }

        private void txtShearStrength_TextChanged(object sender, EventArgs e)
        {
            if (!m_UpdatingForm)
                m_Backfill.DirtyFlag = true;
        }

        private void tucFrictionAngle_TextChanged(object sender, EventArgs e)
        {
            if (!m_UpdatingForm)
                m_Backfill.DirtyFlag = true;
        }

        #endregion

        #region "Validation"

        /// <summary>
        /// Checks run in order and only the first failure is reported: empty, non-alphanumeric,
        /// duplicate, then the literal "Unnamed". Example: an empty name reports only "Required",
        /// and a name that passes all four clears the group.
        /// </summary>
        private void ValidateName(object sender, EventArgs e, ValidationMethodInfo info)
        {
            //validates that the backfill name is not blank
            if (txtBackfillName.Text == "")
            {
                this.validationDisplay.AddMessage(new ValidationMessage(
                        ValidationGroup_BackfillName, "Required", ValidationSeverity.Blocker, new FieldReference("Backfill name", txtBackfillName), " is required."));
            }
            else if (!CSystemState.IsAlphanumeric(txtBackfillName.Text))
            {
                this.validationDisplay.AddMessage(new ValidationMessage(
                    ValidationGroup_BackfillName, "Invalid", ValidationSeverity.Blocker, new FieldReference("Backfill name", txtBackfillName), " contains illegal non-alphanumeric characters."));
            }
            else if (IsNameUsed(txtBackfillName.Text))
            {
                this.validationDisplay.AddMessage(new ValidationMessage(
                        ValidationGroup_BackfillName, "Duplicate", ValidationSeverity.Blocker, new FieldReference("Backfill name", txtBackfillName), " is already used. Please select another."));
            }
            else if (txtBackfillName.Text == "Unnamed")
            {
                this.validationDisplay.AddMessage(new ValidationMessage(
                        ValidationGroup_BackfillName, "Unchanged", ValidationSeverity.Blocker, "Please give the ", new FieldReference("backfill a new name", txtBackfillName)));
            }
            else
            {
                this.validationDisplay.RemoveMessage(ValidationGroup_BackfillName);
            }
        }

        /// <summary>
        /// NaN blocks. The English value is in feet per the designer units, so the 0.5 to 2 ft
        /// range matches the 6 to 24 in shown to the user. Out of range is only a warning.
        /// </summary>
        private void ValidateAnnulusThickness(object sender, EventArgs e, ValidationMethodInfo info)
        {
            //validates the Annulus Thickness textbox
            if (Double.IsNaN(tucAnnulus.Value))
            {
                this.validationDisplay.AddMessage(new ValidationMessage(
                        ValidationGroupAnnulusThickness, "NaN", ValidationSeverity.Blocker, new FieldReference("Annulus thickness", tucAnnulus), " is not a valid number"));
            }

            else if (tucAnnulus.GetValueEnglish(2) < 0.5 || tucAnnulus.GetValueEnglish(2) > 2)
            {
                this.validationDisplay.AddMessage(new ValidationMessage(
                        ValidationGroupAnnulusThickness, "Range", ValidationSeverity.Warning, new FieldReference("Annulus thickness", tucAnnulus), " should be should be between ", new UnitConvertingString("{0:0,0.##}", 6.0, "in", "cm"), " and ", new UnitConvertingString(24.0, "in", "cm")));
            }
            else
            {
                this.validationDisplay.RemoveMessage(ValidationGroupAnnulusThickness);
            }
        }

        /// <summary>
        /// An untouched field clears its message until TouchAll in ValidateData marks it. The range
        /// depends on material: concrete 140 to 160 pcf, soil above 0 up to 160 pcf; the -C or -S
        /// suffix separates the two wordings.
        /// </summary>
        private void ValidateTotalUnitWeight(object sender, EventArgs e, ValidationMethodInfo info)
        {
            string validationLabel = (rdoConcrete.Checked) ? "C" : "S";

            if (!validationList.IsTouched(tucTotalUnitWeight))
            {
                validationDisplay.RemoveMessage(ValidationGroupTotalUnitWeight);
            }
            else if (Double.IsNaN(tucTotalUnitWeight.Value))
            {
                this.validationDisplay.AddMessage(new ValidationMessage(
                        ValidationGroupTotalUnitWeight, "NaN", ValidationSeverity.Blocker, new FieldReference("Total unit weigth", tucTotalUnitWeight), " is not a valid number"));
            }
            else if (rdoConcrete.Checked && (tucTotalUnitWeight.GetValueEnglish(2) < 140 || tucTotalUnitWeight.GetValueEnglish(2) > 160))
            {
                this.validationDisplay.AddMessage(new ValidationMessage(
                        ValidationGroupTotalUnitWeight, "Range-" + validationLabel, ValidationSeverity.Warning, new FieldReference("Total unit weigth", tucTotalUnitWeight), " should be between ", new UnitConvertingString(140.0, tucTotalUnitWeight), " and ", new UnitConvertingString(160.0, tucTotalUnitWeight)));
            }
            else if (rdoSoil.Checked && (tucTotalUnitWeight.GetValueEnglish(2) <= 0 || tucTotalUnitWeight.GetValueEnglish(2) > 160))
            {
                this.validationDisplay.AddMessage(new ValidationMessage(
                        ValidationGroupTotalUnitWeight, "Range-" + validationLabel, ValidationSeverity.Warning, new FieldReference("Total unit weigth", tucTotalUnitWeight), " should be greater than 0 and less than or equal to ", new UnitConvertingString(160.0, tucTotalUnitWeight)));
            }
            else
            {
                this.validationDisplay.RemoveMessage(ValidationGroupTotalUnitWeight);
            }
        }

        /// <summary>
        /// NaN blocks, with a label that depends on material. Concrete with a formula chosen but no
        /// valid concrete strength blocks, because no value can be computed. Soil warns when the
        /// English value lies outside 0 to 6.
        /// </summary>
        private void ValidateShearStrength(object sender, EventArgs e, ValidationMethodInfo info)
        {
            if (!validationList.IsTouched(tucShearStrength))
            {
                validationDisplay.RemoveMessage(ValidationGroupShearStrength);
            }
            else if (Double.IsNaN(tucShearStrength.Value))
            {
                if (rdoConcrete.Checked)
                    this.validationDisplay.AddMessage(new ValidationMessage(
                            ValidationGroupShearStrength, "NaN-C", ValidationSeverity.Blocker, new FieldReference("Effective shear strength", tucShearStrength), " is not a valid number"));
                else
                    this.validationDisplay.AddMessage(new ValidationMessage(
                            ValidationGroupShearStrength, "NaN-S", ValidationSeverity.Blocker, new FieldReference("Undrained shear strength", tucShearStrength), " is not a valid number"));
            }
            else if (rdoConcrete.Checked && Double.IsNaN(tucConcreteStrength.Value) && cBoxUndrainedShearStrength.SelectedIndex > 0)
            {
                this.validationDisplay.AddMessage(new ValidationMessage(
                        ValidationGroupShearStrength, "NaN-C", ValidationSeverity.Blocker, new FieldReference("Effective shear strength", tucShearStrength), " cannot be calculated because ", new FieldReference("concrete strength", tucConcreteStrength), " is not a valid number"));
            }
            else if (rdoSoil.Checked && (tucShearStrength.GetValueEnglish(2) < 0 || tucShearStrength.GetValueEnglish(2) > 6))
            {
                this.validationDisplay.AddMessage(new ValidationMessage(
                        ValidationGroupShearStrength, "Range", ValidationSeverity.Warning, new FieldReference("Shear strength", tucShearStrength), " should be between 0 and ", new UnitConvertingString(15.0, tucShearStrength)));
            }
            else
            {
                this.validationDisplay.RemoveMessage(ValidationGroupShearStrength);
            }
        }

        /// <summary>
        /// NaN blocks. Concrete with the formula chosen and an invalid concrete strength blocks.
        /// Soil warns unless the English value is above 0 and at most 15.
        /// </summary>
        private void ValidateDeformationModulus(object sender, EventArgs e, ValidationMethodInfo info)
        {
            if (!validationList.IsTouched(tucPressuremeter))
            {
                validationDisplay.RemoveMessage(ValidationGroupDeformationModulus);
            }
            else if (Double.IsNaN(tucPressuremeter.Value))
            {
                this.validationDisplay.AddMessage(new ValidationMessage(
                        ValidationGroupDeformationModulus, "NaN", ValidationSeverity.Blocker, new FieldReference("Deformation modulus", tucPressuremeter), " is not a valid number"));
            }
            else if (rdoConcrete.Checked && Double.IsNaN(tucConcreteStrength.Value) && cboxDeformationModulus.SelectedIndex > 0)
            {
                this.validationDisplay.AddMessage(new ValidationMessage(
                        ValidationGroupDeformationModulus, "NaNConcrete", ValidationSeverity.Blocker, new FieldReference("Deformation modulus", tucPressuremeter), " cannot be calculated because ", new FieldReference("concrete strength", tucConcreteStrength), " is not a valid number"));
            }
            else if (rdoSoil.Checked && (tucPressuremeter.GetValueEnglish(2) <= 0 || tucPressuremeter.GetValueEnglish(2) > 15))
            {
                this.validationDisplay.AddMessage(new ValidationMessage(
                        ValidationGroupDeformationModulus, "Range", ValidationSeverity.Warning, new FieldReference("Deformation modulus", tucPressuremeter), " should be greater than 0 and less than or equal to ", new UnitConvertingString(15.0, tucPressuremeter)));
            }
            else
            {
                this.validationDisplay.RemoveMessage(ValidationGroupDeformationModulus);
            }
        }

        /// <summary>
        /// Only soil is checked; for concrete the message is removed, since the box is hidden and
        /// set to 0. Outside 0 to 50 warns, and exactly 0 gives a separate warning.
        /// </summary>
        private void ValidateFrictionAngle(object sender, EventArgs e, ValidationMethodInfo info)
        {
            if (!rdoSoil.Checked || !validationList.IsTouched(tucFrictionAngle))
            {
                validationDisplay.RemoveMessage(ValidationGroupFrictionAngle);
            }
            else if (Double.IsNaN(tucFrictionAngle.Value))
            {
                //validates the Friction Angle textbox
                this.validationDisplay.AddMessage(new ValidationMessage(
                        ValidationGroupFrictionAngle, "NaN", ValidationSeverity.Blocker, new FieldReference("Friction angle", tucFrictionAngle), " is not a valid number"));
            }
            else if (tucFrictionAngle.ValueEnglish < 0 || tucFrictionAngle.ValueEnglish > 50)
            {
                //validates the Friction Angle textbox
                this.validationDisplay.AddMessage(new ValidationMessage(
                        ValidationGroupFrictionAngle, "Range", ValidationSeverity.Warning, new FieldReference("Friction angle", tucFrictionAngle), " should be between 0 and 50deg"));
            }
            else if (tucFrictionAngle.ValueEnglish == 0)
            {
                //validates the Friction Angle textbox
                this.validationDisplay.AddMessage(new ValidationMessage(
                        ValidationGroupFrictionAngle, "Null_Value", ValidationSeverity.Warning, "The direct embedment model was calibrated with frictional materials and should have a friction component (i.e. friction larger than zero) in: ", new FieldReference("Friction angle", tucFrictionAngle)));
            }
            else
            {
                this.validationDisplay.RemoveMessage(ValidationGroupFrictionAngle);
            }
        }
        
        /// <summary>
        /// Runs without the touched check, for soil only. It warns when shear strength and friction
        /// angle are both positive; a NaN compares false with &gt; 0, so it never triggers.
        /// Example: 1.0 and 30 warns, while 1.0 and 0 clears.
        /// </summary>
        private void ValidateCohesionFriction(object sender, System.EventArgs args, ValidationMethodInfo validationInfo)
        {
            if (!rdoConcrete.Checked && tucShearStrength.Value > 0 && !Double.IsNaN(tucFrictionAngle.Value) && tucFrictionAngle.Value > 0)
            {
                validationDisplay.AddMessage(new ValidationMessage(
                        ValidationGroup_CohesionFriction, "SolidWarning", ValidationSeverity.Warning, "The use of the provided geotechnical parameter correlations requires the design to assume a soil layer is either cohesive (requires an ", new FieldReference("Undrained Shear Strength", tucShearStrength), " and ", new FieldReference("Friction Angle", tucFrictionAngle), " = 0) or a granular soil (requires a ", new FieldReference("Friction Angle", tucFrictionAngle), " and ", new FieldReference("Undrained Shear Strength", tucShearStrength), " = 0).  If using lab results, a ", new FieldReference("Friction Angle", tucFrictionAngle), " and an ", new FieldReference("Undrained Shear Strength", tucShearStrength), " may be appropriate.")
                        );

            }
            else
            {
                validationDisplay.RemoveMessage(ValidationGroup_CohesionFriction);
            }
        }


        #endregion


        /// <summary>
        /// Returns while m_UpdatingForm is set, which also stops re-entry when this handler writes
        /// tucShearStrength below.
        /// </summary>
        private void cBoxUndrainedShearStrength_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_UpdatingForm)
            {
                m_Backfill.DirtyFlag = true;
                // Index 0 (custom) enables typing; indexes 1 and 2 disable it.
                tucShearStrength.Enabled = (cBoxUndrainedShearStrength.SelectedIndex > 0) ? false : true;
                ConfigureEquationInformation();

                // With a valid concrete strength, the shown concrete strength and choice are put
                // into m_Backfill and ShearStrength_NumericValue is read. The saved fields are
                // then put back, so the model is unchanged until Ok.
                if (tucConcreteStrength.IsValidAndFinite)
                {
                    m_UpdatingForm = true;
                    double tempConcreteStrength = m_Backfill.ConcreteStrength;
                    double tempShearStrength = m_Backfill.ShearStrength;

                    //Set up the underlying model data with the displayed values of concrete strength
                    //and ongoing concrete model value
                    m_Backfill.ConcreteStrength = tucConcreteStrength.ValueEnglish;
                    // Same encoding as UnloadControls: visible item 2 gives -2, item 0 gives the
                    // typed value.
                    m_Backfill.ShearStrength = (cBoxUndrainedShearStrength.SelectedIndex > 0 && cBoxUndrainedShearStrength.Visible) ? -(cBoxUndrainedShearStrength.SelectedIndex) : tucShearStrength.ValueEnglish;
                    
                    //Store the modified shear strength value after the concrete modulus updates and set to the new selected one
                    tucShearStrength.ValueEnglish = m_Backfill.ShearStrength_NumericValue;

                    //Restore the original case values
                    m_Backfill.ConcreteStrength = tempConcreteStrength;
                    // Restoring both fields undoes the temporary change, so Cancel leaves the
                    // model as loaded.
                    m_Backfill.ShearStrength = tempShearStrength;
                    m_UpdatingForm = false;
                }
                else
                {
                    // Without a valid concrete strength the box shows 0, whatever item is chosen.
                    tucShearStrength.ValueEnglish = 0;
                }
            }
        }
        /// <summary>
        /// Mirrors the shear handler, but only index 1 counts as a formula, matching the two-item
        /// list.
        /// </summary>
        private void cboxDeformationModulus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_UpdatingForm)
            {
                m_Backfill.DirtyFlag = true;
                // Only the formula item disables typing.
                tucPressuremeter.Enabled = (cboxDeformationModulus.SelectedIndex == 1) ? false : true;
                ConfigureEquationInformation();

                if (tucConcreteStrength.IsValidAndFinite)
                {
                    m_UpdatingForm = true;
                    double tempConcreteStrength = m_Backfill.ConcreteStrength;
                    double tempPressuremeter = m_Backfill.Pressuremeter;

                    //Set up the underlying model data with the displayed values of concrete strength
                    //and ongoing concrete model value
                    m_Backfill.ConcreteStrength = tucConcreteStrength.ValueEnglish;
                    // Visible item 1 gives -1, and anything else the typed value.
                    m_Backfill.Pressuremeter = (cboxDeformationModulus.SelectedIndex == 1 && cboxDeformationModulus.Visible) ? -1 : tucPressuremeter.ValueEnglish;

                    //Store the modified pressuremeter value after the concrete modulus updates and set to the new selected one
                    tucPressuremeter.ValueEnglish = m_Backfill.Pressuremeter_NumericValue;

                    //Restore the original case values
                    m_Backfill.ConcreteStrength = tempConcreteStrength;
                    // Restores the saved values so nothing is kept before Ok.
                    m_Backfill.Pressuremeter = tempPressuremeter;
                    m_UpdatingForm = false;
                }
                else
                {
                    tucPressuremeter.ValueEnglish = 0;
                }
            }
        }
        /// <summary>
        /// An equation image appears only beside a disabled value box, that is, when a formula is
        /// chosen. cboUnitType index 0 picks the English images, and any other index the metric
        /// ones.
        /// </summary>
        private void ConfigureEquationInformation()
        {
            const int englishIndex = 0;
            var defImage = (cboUnitType.SelectedIndex == englishIndex) ? Properties.Resources.DeformationModulus_English : Properties.Resources.DeformationModulus_Metric;
            pBox_DeformationEquation.Image = (!tucPressuremeter.Enabled) ? defImage : null;

            var shearImage = (cboUnitType.SelectedIndex == englishIndex) ? ShearStrenghtImageEnglishUnit(cBoxUndrainedShearStrength.SelectedIndex) : ShearStrenghtImageMetricUnit(cBoxUndrainedShearStrength.SelectedIndex);
            pBoxShearStrength.Image = (!tucShearStrength.Enabled) ? shearImage : null;

        }
        /// <summary>
        /// Indexes 1 and 2 have images; index 0 (custom) or -1 (no selection) gives null, leaving
        /// the picture box empty.
        /// </summary>
        private Image ShearStrenghtImageEnglishUnit(int SelectedIndex)
        {
            switch (SelectedIndex)
            {
                case 1:
                    return Properties.Resources.ShearStrength_English;
                case 2:
                    return Properties.Resources.Shear_Strength_Mohr_English_And_Metric;
                default:
                    return null;
            }
        }
        /// <summary>
        /// Metric counterpart; index 2 uses the same image as in English.
        /// </summary>
        private Image ShearStrenghtImageMetricUnit(int SelectedIndex)
        {
            switch (SelectedIndex)
            {
                case 1:
                    return Properties.Resources.ShearStrength_Metric;
                case 2:
                    return Properties.Resources.Shear_Strength_Mohr_English_And_Metric;
                default:
                    return null;
            }
        }

        #endregion

        #region "Designer"

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Docked message list that the validators fill and ValidateData reads.
        /// </summary>
        private ValidationMessageList validationDisplay;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cboUnitType;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Label lblBackfillSoilMessage;
        private System.Windows.Forms.Label lblConcreteStrenghtUnits;
        private System.Windows.Forms.Label lblConcreteStrength;
        private System.Windows.Forms.Label lblShearUnits;
        private System.Windows.Forms.Label lblFrictionAngleUnits;
        private System.Windows.Forms.Label lblFrictionAngle;
        private System.Windows.Forms.Label lblPressuremeterUnits;
        private System.Windows.Forms.Label lblWeightUnits;
        private System.Windows.Forms.Label lblAnnulusUnits;
        private System.Windows.Forms.Label lblTotalUnitWeight;
        private System.Windows.Forms.Label lblAnnulusThickness;
        private System.Windows.Forms.GroupBox grpBackfillMaterial;
        private System.Windows.Forms.RadioButton rdoSoil;
        private System.Windows.Forms.RadioButton rdoConcrete;
        private TextBoxUnitConverter tucConcreteStrength;
        private TextBoxUnitConverter tucShearStrength;
        private TextBoxUnitConverter tucPressuremeter;
        private TextBoxUnitConverter tucTotalUnitWeight;
        private TextBoxUnitConverter tucAnnulus;
        private System.Windows.Forms.TextBox txtBackfillName;
        private System.Windows.Forms.Label label1;
        private TextBoxUnitConverter tucFrictionAngle;
        private System.Windows.Forms.Button btnImport;
        /// <summary>
        /// Items: index 0 custom, index 1 formula; this order is what the -1 code in Pressuremeter
        /// refers to.
        /// </summary>
        private System.Windows.Forms.ComboBox cboxDeformationModulus;
        /// <summary>
        /// Items: index 0 custom, indexes 1 and 2 formulas, stored as -1 and -2 in ShearStrength.
        /// </summary>
        private System.Windows.Forms.ComboBox cBoxUndrainedShearStrength;
        private System.Windows.Forms.Label lblUndrainedShearStrength;
        private System.Windows.Forms.Label lblDeformationModulus;
        private System.Windows.Forms.PictureBox pBox_DeformationEquation;
        private System.Windows.Forms.PictureBox pBoxShearStrength;

        /// <summary>
        /// Disposes the component container when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires the click, change, activation and visibility handlers
        /// above. The value boxes start at NaN and rdoSoil starts checked, so a form shown before
        /// LoadData has soil selected and NaN values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBackfill));
            this.cmdCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboUnitType = new System.Windows.Forms.ComboBox();
            this.cmdOk = new System.Windows.Forms.Button();
            this.lblBackfillSoilMessage = new System.Windows.Forms.Label();
            this.lblConcreteStrenghtUnits = new System.Windows.Forms.Label();
            this.lblConcreteStrength = new System.Windows.Forms.Label();
            this.lblShearUnits = new System.Windows.Forms.Label();
            this.lblFrictionAngleUnits = new System.Windows.Forms.Label();
            this.lblFrictionAngle = new System.Windows.Forms.Label();
            this.lblPressuremeterUnits = new System.Windows.Forms.Label();
            this.lblWeightUnits = new System.Windows.Forms.Label();
            this.lblAnnulusUnits = new System.Windows.Forms.Label();
            this.lblTotalUnitWeight = new System.Windows.Forms.Label();
            this.lblAnnulusThickness = new System.Windows.Forms.Label();
            this.grpBackfillMaterial = new System.Windows.Forms.GroupBox();
            this.rdoSoil = new System.Windows.Forms.RadioButton();
            this.rdoConcrete = new System.Windows.Forms.RadioButton();
            this.txtBackfillName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tucConcreteStrength = new TextBoxUnitConverter(this.components);
            this.tucShearStrength = new TextBoxUnitConverter(this.components);
            this.tucPressuremeter = new TextBoxUnitConverter(this.components);
            this.tucTotalUnitWeight = new TextBoxUnitConverter(this.components);
            this.tucAnnulus = new TextBoxUnitConverter(this.components);
            this.validationDisplay = new ValidationMessageList();
            this.tucFrictionAngle = new TextBoxUnitConverter(this.components);
            this.btnImport = new System.Windows.Forms.Button();
            this.cboxDeformationModulus = new System.Windows.Forms.ComboBox();
            this.cBoxUndrainedShearStrength = new System.Windows.Forms.ComboBox();
            this.lblUndrainedShearStrength = new System.Windows.Forms.Label();
            this.lblDeformationModulus = new System.Windows.Forms.Label();
            this.pBox_DeformationEquation = new System.Windows.Forms.PictureBox();
            this.pBoxShearStrength = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            this.grpBackfillMaterial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_DeformationEquation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxShearStrength)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancel.Location = new System.Drawing.Point(642, 335);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(84, 23);
            this.cmdCancel.TabIndex = 140;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboUnitType);
            this.groupBox1.Location = new System.Drawing.Point(162, 314);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(137, 52);
            this.groupBox1.TabIndex = 110;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Units";
            // 
            // cboUnitType
            // 
            this.cboUnitType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnitType.FormattingEnabled = true;
            this.cboUnitType.Items.AddRange(new object[] {
            "English",
            "Metric"});
            this.cboUnitType.Location = new System.Drawing.Point(6, 21);
            this.cboUnitType.Name = "cboUnitType";
            this.cboUnitType.Size = new System.Drawing.Size(125, 24);
            this.cboUnitType.TabIndex = 120;
            this.cboUnitType.TabStop = false;
            this.cboUnitType.SelectedIndexChanged += new System.EventHandler(this.cboUnitType_SelectedIndexChanged);
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdOk.Location = new System.Drawing.Point(500, 335);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(84, 23);
            this.cmdOk.TabIndex = 130;
            this.cmdOk.Text = "Ok";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // lblBackfillSoilMessage
            // 
            this.lblBackfillSoilMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBackfillSoilMessage.Location = new System.Drawing.Point(80, 90);
            this.lblBackfillSoilMessage.Name = "lblBackfillSoilMessage";
            this.lblBackfillSoilMessage.Size = new System.Drawing.Size(581, 42);
            this.lblBackfillSoilMessage.TabIndex = 43;
            this.lblBackfillSoilMessage.Text = "For soil backfill, TORDERIO Tools assumes the material is properly placed and well-compacted.";
            this.lblBackfillSoilMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblConcreteStrenghtUnits
            // 
            this.lblConcreteStrenghtUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConcreteStrenghtUnits.AutoSize = true;
            this.lblConcreteStrenghtUnits.Location = new System.Drawing.Point(558, 200);
            this.lblConcreteStrenghtUnits.Name = "lblConcreteStrenghtUnits";
            this.lblConcreteStrenghtUnits.Size = new System.Drawing.Size(39, 16);
            this.lblConcreteStrenghtUnits.TabIndex = 42;
            this.lblConcreteStrenghtUnits.Text = "[psi]";
            this.lblConcreteStrenghtUnits.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblConcreteStrength
            // 
            this.lblConcreteStrength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConcreteStrength.Location = new System.Drawing.Point(190, 200);
            this.lblConcreteStrength.Name = "lblConcreteStrength";
            this.lblConcreteStrength.Size = new System.Drawing.Size(190, 16);
            this.lblConcreteStrength.TabIndex = 40;
            this.lblConcreteStrength.Text = "Concrete Strength (f'c):";
            this.lblConcreteStrength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShearUnits
            // 
            this.lblShearUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblShearUnits.AutoSize = true;
            this.lblShearUnits.Location = new System.Drawing.Point(559, 259);
            this.lblShearUnits.Name = "lblShearUnits";
            this.lblShearUnits.Size = new System.Drawing.Size(38, 16);
            this.lblShearUnits.TabIndex = 39;
            this.lblShearUnits.Text = "[ksf]";
            this.lblShearUnits.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblFrictionAngleUnits
            // 
            this.lblFrictionAngleUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFrictionAngleUnits.AutoSize = true;
            this.lblFrictionAngleUnits.Location = new System.Drawing.Point(558, 295);
            this.lblFrictionAngleUnits.Name = "lblFrictionAngleUnits";
            this.lblFrictionAngleUnits.Size = new System.Drawing.Size(45, 16);
            this.lblFrictionAngleUnits.TabIndex = 37;
            this.lblFrictionAngleUnits.Text = "[deg]";
            this.lblFrictionAngleUnits.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblFrictionAngle
            // 
            this.lblFrictionAngle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFrictionAngle.Location = new System.Drawing.Point(206, 295);
            this.lblFrictionAngle.Name = "lblFrictionAngle";
            this.lblFrictionAngle.Size = new System.Drawing.Size(190, 16);
            this.lblFrictionAngle.TabIndex = 31;
            this.lblFrictionAngle.Text = "Friction Angle:";
            this.lblFrictionAngle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPressuremeterUnits
            // 
            this.lblPressuremeterUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPressuremeterUnits.AutoSize = true;
            this.lblPressuremeterUnits.Location = new System.Drawing.Point(558, 231);
            this.lblPressuremeterUnits.Name = "lblPressuremeterUnits";
            this.lblPressuremeterUnits.Size = new System.Drawing.Size(38, 16);
            this.lblPressuremeterUnits.TabIndex = 30;
            this.lblPressuremeterUnits.Text = "[ksi]";
            this.lblPressuremeterUnits.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblWeightUnits
            // 
            this.lblWeightUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWeightUnits.AutoSize = true;
            this.lblWeightUnits.Location = new System.Drawing.Point(559, 169);
            this.lblWeightUnits.Name = "lblWeightUnits";
            this.lblWeightUnits.Size = new System.Drawing.Size(39, 16);
            this.lblWeightUnits.TabIndex = 29;
            this.lblWeightUnits.Text = "[pcf]";
            this.lblWeightUnits.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAnnulusUnits
            // 
            this.lblAnnulusUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAnnulusUnits.AutoSize = true;
            this.lblAnnulusUnits.Location = new System.Drawing.Point(558, 138);
            this.lblAnnulusUnits.Name = "lblAnnulusUnits";
            this.lblAnnulusUnits.Size = new System.Drawing.Size(26, 16);
            this.lblAnnulusUnits.TabIndex = 28;
            this.lblAnnulusUnits.Text = "[ft]";
            this.lblAnnulusUnits.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTotalUnitWeight
            // 
            this.lblTotalUnitWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalUnitWeight.Location = new System.Drawing.Point(221, 169);
            this.lblTotalUnitWeight.Name = "lblTotalUnitWeight";
            this.lblTotalUnitWeight.Size = new System.Drawing.Size(159, 19);
            this.lblTotalUnitWeight.TabIndex = 26;
            this.lblTotalUnitWeight.Text = "Total Unit Weight:";
            this.lblTotalUnitWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAnnulusThickness
            // 
            this.lblAnnulusThickness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAnnulusThickness.Location = new System.Drawing.Point(221, 137);
            this.lblAnnulusThickness.Name = "lblAnnulusThickness";
            this.lblAnnulusThickness.Size = new System.Drawing.Size(159, 19);
            this.lblAnnulusThickness.TabIndex = 25;
            this.lblAnnulusThickness.Text = "Annulus Thickness:";
            this.lblAnnulusThickness.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpBackfillMaterial
            // 
            this.grpBackfillMaterial.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.grpBackfillMaterial.Controls.Add(this.rdoSoil);
            this.grpBackfillMaterial.Controls.Add(this.rdoConcrete);
            this.grpBackfillMaterial.Location = new System.Drawing.Point(283, 39);
            this.grpBackfillMaterial.Name = "grpBackfillMaterial";
            this.grpBackfillMaterial.Size = new System.Drawing.Size(175, 48);
            this.grpBackfillMaterial.TabIndex = 20;
            this.grpBackfillMaterial.TabStop = false;
            this.grpBackfillMaterial.Text = "Backfill Material:";
            // 
            // rdoSoil
            // 
            this.rdoSoil.AutoSize = true;
            this.rdoSoil.Checked = true;
            this.rdoSoil.Location = new System.Drawing.Point(109, 20);
            this.rdoSoil.Name = "rdoSoil";
            this.rdoSoil.Size = new System.Drawing.Size(53, 20);
            this.rdoSoil.TabIndex = 40;
            this.rdoSoil.TabStop = true;
            this.rdoSoil.Text = "Soil";
            this.rdoSoil.UseVisualStyleBackColor = true;
            this.rdoSoil.CheckedChanged += new System.EventHandler(this.rdoSoil_CheckedChanged);
            // 
            // rdoConcrete
            // 
            this.rdoConcrete.AutoSize = true;
            this.rdoConcrete.Location = new System.Drawing.Point(15, 20);
            this.rdoConcrete.Name = "rdoConcrete";
            this.rdoConcrete.Size = new System.Drawing.Size(88, 20);
            this.rdoConcrete.TabIndex = 30;
            this.rdoConcrete.Text = "Concrete";
            this.rdoConcrete.UseVisualStyleBackColor = true;
            this.rdoConcrete.CheckedChanged += new System.EventHandler(this.rdoConcrete_CheckedChanged);
            // 
            // txtBackfillName
            // 
            this.txtBackfillName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtBackfillName.Location = new System.Drawing.Point(302, 11);
            this.txtBackfillName.MaxLength = 50;
            this.txtBackfillName.Name = "txtBackfillName";
            this.txtBackfillName.Size = new System.Drawing.Size(250, 22);
            this.txtBackfillName.TabIndex = 10;
            this.txtBackfillName.TextChanged += new System.EventHandler(this.txtBackfillName_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(188, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 16);
            this.label1.TabIndex = 44;
            this.label1.Text = "Backfill Name:";
            // 
            // tucConcreteStrength
            // 
            this.tucConcreteStrength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tucConcreteStrength.AssociatedUnitLabel = this.lblConcreteStrenghtUnits;
            this.tucConcreteStrength.CurrentUnitType = MeasurementUnits.English;
            this.tucConcreteStrength.ForcePositive = true;
            this.tucConcreteStrength.Location = new System.Drawing.Point(402, 200);
            this.tucConcreteStrength.Name = "tucConcreteStrength";
            this.tucConcreteStrength.NumberFormat = "{0:F1}";
            this.tucConcreteStrength.Size = new System.Drawing.Size(150, 22);
            this.tucConcreteStrength.TabIndex = 80;
            this.tucConcreteStrength.UnitFormat = "[<UNITS>]";
            this.tucConcreteStrength.UnitsEnglish = "psi";
            this.tucConcreteStrength.UnitsMetric = "kPa";
            this.tucConcreteStrength.Value = double.NaN;
            this.tucConcreteStrength.ValueEnglish = double.NaN;
            this.tucConcreteStrength.ValueMetric = double.NaN;
            this.tucConcreteStrength.ValueChanged += new System.EventHandler(this.tucConcreteStrength_ValueChanged);
            this.tucConcreteStrength.TextChanged += new System.EventHandler(this.tucConcreteStrength_TextChanged);
            // 
            // tucShearStrength
            // 
            this.tucShearStrength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tucShearStrength.AssociatedUnitLabel = this.lblShearUnits;
            this.tucShearStrength.CurrentUnitType = MeasurementUnits.English;
            this.tucShearStrength.ForcePositive = true;
            this.tucShearStrength.Location = new System.Drawing.Point(402, 259);
            this.tucShearStrength.Name = "tucShearStrength";
            this.tucShearStrength.NumberFormat = "{0:F1}";
            this.tucShearStrength.Size = new System.Drawing.Size(150, 22);
            this.tucShearStrength.TabIndex = 70;
            this.tucShearStrength.UnitFormat = "[<UNITS>]";
            this.tucShearStrength.UnitsEnglish = "ksf";
            this.tucShearStrength.UnitsMetric = "kPa";
            this.tucShearStrength.Value = double.NaN;
            this.tucShearStrength.ValueEnglish = double.NaN;
            this.tucShearStrength.ValueMetric = double.NaN;
            this.tucShearStrength.TextChanged += new System.EventHandler(this.txtShearStrength_TextChanged);
            // 
            // tucPressuremeter
            // 
            this.tucPressuremeter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tucPressuremeter.AssociatedUnitLabel = this.lblPressuremeterUnits;
            this.tucPressuremeter.CurrentUnitType = MeasurementUnits.English;
            this.tucPressuremeter.ForcePositive = true;
            this.tucPressuremeter.Location = new System.Drawing.Point(402, 228);
            this.tucPressuremeter.Name = "tucPressuremeter";
            this.tucPressuremeter.NumberFormat = "{0:F1}";
            this.tucPressuremeter.Size = new System.Drawing.Size(150, 22);
            this.tucPressuremeter.TabIndex = 90;
            this.tucPressuremeter.UnitFormat = "[<UNITS>]";
            this.tucPressuremeter.UnitsEnglish = "ksi";
            this.tucPressuremeter.UnitsMetric = "MPa";
            this.tucPressuremeter.Value = double.NaN;
            this.tucPressuremeter.ValueEnglish = double.NaN;
            this.tucPressuremeter.ValueMetric = double.NaN;
            this.tucPressuremeter.TextChanged += new System.EventHandler(this.txtPressuremeter_TextChanged);
            // 
            // tucTotalUnitWeight
            // 
            this.tucTotalUnitWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tucTotalUnitWeight.AssociatedUnitLabel = this.lblWeightUnits;
            this.tucTotalUnitWeight.CurrentUnitType = MeasurementUnits.English;
            this.tucTotalUnitWeight.ForcePositive = true;
            this.tucTotalUnitWeight.Location = new System.Drawing.Point(402, 166);
            this.tucTotalUnitWeight.Name = "tucTotalUnitWeight";
            this.tucTotalUnitWeight.NumberFormat = "{0:F1}";
            this.tucTotalUnitWeight.Size = new System.Drawing.Size(150, 22);
            this.tucTotalUnitWeight.TabIndex = 60;
            this.tucTotalUnitWeight.UnitFormat = "[<UNITS>]";
            this.tucTotalUnitWeight.UnitsEnglish = "pcf";
            this.tucTotalUnitWeight.UnitsMetric = "kN/m^3";
            this.tucTotalUnitWeight.Value = double.NaN;
            this.tucTotalUnitWeight.ValueEnglish = double.NaN;
            this.tucTotalUnitWeight.ValueMetric = double.NaN;
            this.tucTotalUnitWeight.TextChanged += new System.EventHandler(this.txtTotalUnitWeight_TextChanged);
            // 
            // tucAnnulus
            // 
            this.tucAnnulus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAnnulus.AssociatedUnitLabel = this.lblAnnulusUnits;
            this.tucAnnulus.CurrentUnitType = MeasurementUnits.English;
            this.tucAnnulus.ForcePositive = true;
            this.tucAnnulus.Location = new System.Drawing.Point(402, 135);
            this.tucAnnulus.Name = "tucAnnulus";
            this.tucAnnulus.NumberFormat = "{0:F2}";
            this.tucAnnulus.Size = new System.Drawing.Size(150, 22);
            this.tucAnnulus.TabIndex = 50;
            this.tucAnnulus.UnitFormat = "[<UNITS>]";
            this.tucAnnulus.UnitsEnglish = "ft";
            this.tucAnnulus.UnitsMetric = "m";
            this.tucAnnulus.Value = double.NaN;
            this.tucAnnulus.ValueEnglish = double.NaN;
            this.tucAnnulus.ValueMetric = double.NaN;
            this.tucAnnulus.TextChanged += new System.EventHandler(this.txtAnnulus_TextChanged);
            // 
            // validationDisplay
            // 
            this.validationDisplay.AllowWebBrowserDrop = false;
            this.validationDisplay.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.validationDisplay.IsWebBrowserContextMenuEnabled = false;
            this.validationDisplay.Location = new System.Drawing.Point(0, 372);
            this.validationDisplay.MinimumSize = new System.Drawing.Size(20, 20);
            this.validationDisplay.Name = "validationDisplay";
            this.validationDisplay.Size = new System.Drawing.Size(740, 129);
            this.validationDisplay.TabIndex = 22;
            // 
            // tucFrictionAngle
            // 
            this.tucFrictionAngle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tucFrictionAngle.AssociatedUnitLabel = this.lblFrictionAngleUnits;
            this.tucFrictionAngle.CurrentUnitType = MeasurementUnits.English;
            this.tucFrictionAngle.ForcePositive = true;
            this.tucFrictionAngle.Location = new System.Drawing.Point(402, 292);
            this.tucFrictionAngle.Name = "tucFrictionAngle";
            this.tucFrictionAngle.NumberFormat = "";
            this.tucFrictionAngle.Size = new System.Drawing.Size(150, 22);
            this.tucFrictionAngle.TabIndex = 100;
            this.tucFrictionAngle.UnitFormat = "[<UNITS>]";
            this.tucFrictionAngle.UnitsEnglish = "deg";
            this.tucFrictionAngle.UnitsMetric = "deg";
            this.tucFrictionAngle.Value = double.NaN;
            this.tucFrictionAngle.ValueEnglish = double.NaN;
            this.tucFrictionAngle.ValueMetric = double.NaN;
            this.tucFrictionAngle.TextChanged += new System.EventHandler(this.tucFrictionAngle_TextChanged);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(30, 335);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 141;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // cboxDeformationModulus
            // 
            this.cboxDeformationModulus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboxDeformationModulus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxDeformationModulus.FormattingEnabled = true;
            this.cboxDeformationModulus.Items.AddRange(new object[] {
            "                             Deformation Modulus [Custom]:",
            "      Deformation Modulus [ACI 318.14, 19.2.2.1.b]:"});
            this.cboxDeformationModulus.Location = new System.Drawing.Point(30, 231);
            this.cboxDeformationModulus.Name = "cboxDeformationModulus";
            this.cboxDeformationModulus.Size = new System.Drawing.Size(366, 24);
            this.cboxDeformationModulus.TabIndex = 142;
            this.cboxDeformationModulus.SelectedIndexChanged += new System.EventHandler(this.cboxDeformationModulus_SelectedIndexChanged);
            // 
            // cBoxUndrainedShearStrength
            // 
            this.cBoxUndrainedShearStrength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cBoxUndrainedShearStrength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxUndrainedShearStrength.FormattingEnabled = true;
            this.cBoxUndrainedShearStrength.Items.AddRange(new object[] {
            "                           Effective Shear Strength [Custom]:",
            "  Effective Shear Strength [Gardner & Poon, 1976]:",
            "                                       TORDERIO Method (Mohr Circle):"});
            this.cBoxUndrainedShearStrength.Location = new System.Drawing.Point(30, 259);
            this.cBoxUndrainedShearStrength.Name = "cBoxUndrainedShearStrength";
            this.cBoxUndrainedShearStrength.Size = new System.Drawing.Size(366, 24);
            this.cBoxUndrainedShearStrength.TabIndex = 143;
            this.cBoxUndrainedShearStrength.SelectedIndexChanged += new System.EventHandler(this.cBoxUndrainedShearStrength_SelectedIndexChanged);
            // 
            // lblUndrainedShearStrength
            // 
            this.lblUndrainedShearStrength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUndrainedShearStrength.AutoSize = true;
            this.lblUndrainedShearStrength.Location = new System.Drawing.Point(190, 259);
            this.lblUndrainedShearStrength.Name = "lblUndrainedShearStrength";
            this.lblUndrainedShearStrength.Size = new System.Drawing.Size(190, 16);
            this.lblUndrainedShearStrength.TabIndex = 144;
            this.lblUndrainedShearStrength.Text = "Undrained Shear Strength:";
            // 
            // lblDeformationModulus
            // 
            this.lblDeformationModulus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDeformationModulus.AutoSize = true;
            this.lblDeformationModulus.Location = new System.Drawing.Point(222, 231);
            this.lblDeformationModulus.Name = "lblDeformationModulus";
            this.lblDeformationModulus.Size = new System.Drawing.Size(158, 16);
            this.lblDeformationModulus.TabIndex = 145;
            this.lblDeformationModulus.Text = "Deformation Modulus:";
            // 
            // pBox_DeformationEquation
            // 
            this.pBox_DeformationEquation.Image = ((System.Drawing.Image)(resources.GetObject("pBox_DeformationEquation.Image")));
            this.pBox_DeformationEquation.InitialImage = null;
            this.pBox_DeformationEquation.Location = new System.Drawing.Point(615, 231);
            this.pBox_DeformationEquation.Name = "pBox_DeformationEquation";
            this.pBox_DeformationEquation.Size = new System.Drawing.Size(98, 24);
            this.pBox_DeformationEquation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pBox_DeformationEquation.TabIndex = 147;
            this.pBox_DeformationEquation.TabStop = false;
            // 
            // pBoxShearStrength
            // 
            this.pBoxShearStrength.Image = Properties.Resources.Shear_Strength_Mohr_English_And_Metric;
            this.pBoxShearStrength.Location = new System.Drawing.Point(615, 259);
            this.pBoxShearStrength.Name = "pBoxShearStrength";
            this.pBoxShearStrength.Size = new System.Drawing.Size(111, 51);
            this.pBoxShearStrength.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pBoxShearStrength.TabIndex = 148;
            this.pBoxShearStrength.TabStop = false;
            // 
            // frmBackfill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 501);
            this.ControlBox = false;
            this.Controls.Add(this.pBoxShearStrength);
            this.Controls.Add(this.pBox_DeformationEquation);
            this.Controls.Add(this.lblDeformationModulus);
            this.Controls.Add(this.lblUndrainedShearStrength);
            this.Controls.Add(this.cBoxUndrainedShearStrength);
            this.Controls.Add(this.cboxDeformationModulus);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.tucFrictionAngle);
            this.Controls.Add(this.txtBackfillName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblBackfillSoilMessage);
            this.Controls.Add(this.lblConcreteStrenghtUnits);
            this.Controls.Add(this.lblConcreteStrength);
            this.Controls.Add(this.lblShearUnits);
            this.Controls.Add(this.lblFrictionAngleUnits);
            this.Controls.Add(this.lblFrictionAngle);
            this.Controls.Add(this.lblPressuremeterUnits);
            this.Controls.Add(this.lblWeightUnits);
            this.Controls.Add(this.lblAnnulusUnits);
            this.Controls.Add(this.lblTotalUnitWeight);
            this.Controls.Add(this.lblAnnulusThickness);
            this.Controls.Add(this.grpBackfillMaterial);
            this.Controls.Add(this.tucConcreteStrength);
            this.Controls.Add(this.tucShearStrength);
            this.Controls.Add(this.tucPressuremeter);
            this.Controls.Add(this.tucTotalUnitWeight);
            this.Controls.Add(this.tucAnnulus);
            this.Controls.Add(this.validationDisplay);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdOk);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBackfill";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Backfill Data";
            this.Activated += new System.EventHandler(this.frmBackfill_Activated);
            this.VisibleChanged += new System.EventHandler(this.frmBackfill_VisibleChanged);
            this.groupBox1.ResumeLayout(false);
            this.grpBackfillMaterial.ResumeLayout(false);
            this.grpBackfillMaterial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_DeformationEquation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxShearStrength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
