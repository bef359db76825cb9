/*
 * Backs a reusable dialog that creates, clones or edits one foundation record (name, pole type,
 * shaft diameter, stickup and depth) for the IFADDataSectionForms workflow. The caller hands a
 * record to LoadData, which copies it into the controls through UpdateControls in English base
 * units. Showing the form converts those controls to the system units and attaches validation.
 * Edits set the record's DirtyFlag, and OK confirms any pole-type change against case
 * associations, validates, writes the controls back with UnloadControls, unlinks cases and raises
 * the static add or update event. The form is hidden rather than disposed, so each use begins with
 * LoadData, which resets the per-use state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using TORDERIO.Validation;



namespace TORDERIO
{
    /// <summary>
    /// frmFoundation -is a form that's used for entering and editing foundation information
    /// </summary>
    public partial class frmFoundation : System.Windows.Forms.Form, IFADDataSectionForms
    {
        #region member variables
        /// <summary>
        /// The record being edited; controls are written into it only by UnloadControls when OK
        /// passes validation.
        /// </summary>
        private CFoundation m_Foundation;
        /// <summary>
        /// True for a blank or cloned record; it picks the add event over the update event and lets
        /// GetData return null for an untouched new record.
        /// </summary>
        private bool m_NewFoundation;
        // Cases that an OK confirmed to unlink for a pole type change; a later OK that passes
        // validation unlinks them.
        private List<CCase> m_CasesToDisassociate;
        /// <summary>
        /// Set by setCurrentCase and cleared back to 0 by FinishedWithForm.
        /// </summary>
        private long m_UpdatingCaseId = 0L;
        /// <summary>
        /// The ID of the loaded record, used by IsNameUsed so the record is not reported as a
        /// duplicate of its own name.
        /// </summary>
        private long m_ID;

        private MeasurementUnits m_CurrentUnits = MeasurementUnits.English;

        

        #endregion

        #region events

        /// <summary>
        /// Static events: every subscriber hears saves from any instance, and receives the edited
        /// record itself after UnloadControls has written it.
        /// </summary>
        public delegate void AddFoundationEventHandler(CFoundation AddFoundationEventData);
        public static event AddFoundationEventHandler AddFoundationEvent;
        public delegate void UpdateFoundationEventHandler(CFoundation UpdateFoundationEventData);
        public static event UpdateFoundationEventHandler UpdateFoundationEvent;

        #endregion

        #region Constructor

        public frmFoundation()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //add the TORDERIO icon to the titlebar
            this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;

            // Pairs each control with the handler rerun for it; rdoDrilled is listed with both the
            // diameter and stickup checks because the pole type changes the diameter message
            // wording and whether stickup is checked at all.
            this.validationList = new ValidationMethodList(
                new ValidationMethodInfo(this.rdoDrilled, new ValidationHandler(ValidateDiameter)),
                new ValidationMethodInfo(this.rdoDrilled, new ValidationHandler(ValidateStickup)),
                new ValidationMethodInfo(this.txtFoundationName, new ValidationHandler(ValidateName)),
                new ValidationMethodInfo(this.tucDiameter, new ValidationHandler(ValidateDiameter)),
                new ValidationMethodInfo(this.tucStickup, new ValidationHandler(ValidateStickup)));
        }
        /// <summary>
        /// Raised only from cmdOk_Click after a successful validation and write-back, for a new or
        /// cloned record.
        /// </summary>
        private void RaiseAddFoundationEvent(){
            if (AddFoundationEvent != null)
            {
                AddFoundationEvent(m_Foundation);
            }
        }
        /// <summary>
        /// Raised only from cmdOk_Click for an existing record after it was written back.
        /// </summary>
        private void RaiseUpdateFoundationEvent(){
            if (UpdateFoundationEvent!=null){
                UpdateFoundationEvent(m_Foundation);
            }
        }
        #endregion

        #region interface implementation

        public void setCurrentCase(long caseId)
        {
            this.m_UpdatingCaseId = caseId;
        }
        public void LoadData(CFADDataSection Foundation)
        {
            // Edits the given record in place; a null section starts a blank record.
            LoadData(Foundation, false);
        }

        /// <summary>
        /// Three modes: null builds a blank record, cloneFoundation edits a copy so the original is
        /// untouched until the add event, and otherwise the caller's record is edited directly. New
        /// and cloned records start dirty so OK saves them even if nothing is typed.
        /// </summary>
        public void LoadData(CFADDataSection Foundation, bool cloneFoundation)
        {
            m_CasesToDisassociate = null;
            if (Foundation == null)
            {
                m_Foundation = new CFoundation(false);
                m_NewFoundation = true;
                m_Foundation.DirtyFlag = true;
            } else if(cloneFoundation){
                m_Foundation = ((CFoundation)Foundation).Clone();
                m_NewFoundation = true;
                m_Foundation.DirtyFlag = true;
            } else {
                m_Foundation = (CFoundation)Foundation;
                m_NewFoundation = false;
            }
            // The TextChanged and CheckedChanged handlers fired while filling controls all set
            // DirtyFlag, so the flag is captured before and restored after to keep an unedited
            // record clean.
            bool oldDirtyFlag = m_Foundation.DirtyFlag;  //updating controls sets the dirty flag - so we have to work around it
            this.UpdateControls(m_Foundation, true);
            m_Foundation.DirtyFlag = oldDirtyFlag;      
        }

        /// <summary>
        /// Checking a radio button fires rdoButtonChanged, which marks the record dirty when one is
        /// loaded; call after LoadData if that matters. The radio buttons are re-enabled in
        /// FormClosing.
        /// </summary>
        public void setPoleType(PoleType poleType, bool disablePoleTypeRadioButtons)
        {
            //force the proper pole type for this structure
            if (poleType == PoleType.DirectEmbeddedPole)
            {
                this.rdoDirectEmbedded.Checked = true;
            } else {
                this.rdoDrilled.Checked = true;
            }
            this.rdoDirectEmbedded.Enabled = !disablePoleTypeRadioButtons;
            this.rdoDrilled.Enabled = !disablePoleTypeRadioButtons;            
        }

        public CFADDataSection GetData()
        {
            // A clone is dirty from LoadData, so it is always returned; only a blank record left
            // untouched yields null.
            if (!m_Foundation.DirtyFlag && m_NewFoundation) return null; //return no foundation data when opening the form, then hitting cancel
            return m_Foundation;
        }

        /// <summary>
        /// Does nothing unless updateWritableFields is true. The record stores lengths in English
        /// base units, so they go in through ValueEnglish and the converter controls display them
        /// in the current units.
        /// </summary>
        public void UpdateControls(CFADDataSection DataSection, bool updateWritableFields)
        {
            if (updateWritableFields==true)
            {
                CFoundation Foundation = (CFoundation)DataSection;

                m_CurrentUnits = CSystemState.Units;

                m_ID = Foundation.FoundationID;
                this.txtFoundationName.Text = Foundation.FoundationName;

                this.tucDiameter.ValueEnglish = Foundation.DiameterOfShaft;
                this.tucStickup.ValueEnglish = Foundation.AboveGround;
                this.tucDepth.ValueEnglish = Foundation.DepthOfEmbedment;

                if (Foundation.FoundationPoleType == PoleType.DirectEmbeddedPole)
                {
                    this.rdoDirectEmbedded.Checked = true;
                } else {
                    this.rdoDrilled.Checked = true;
                }
            }
        }


        /// <summary>
        /// Writes controls back in English base units whatever units are displayed; depth is
        /// written even though its control is hidden.
        /// </summary>
        public void UnloadControls(CFADDataSection DataSection)
        {

            CFoundation Foundation = (CFoundation)DataSection;

            Foundation.FoundationName = this.txtFoundationName.Text.Trim();
            
            //store diameter of pole, stickup, and depth in base english units, regardless
            //of current units.  Convert these items back to user units when displaying the
            //foundation data sheet.

            Foundation.DiameterOfShaft = this.tucDiameter.ValueEnglish;
            Foundation.AboveGround = this.tucStickup.ValueEnglish;

            Foundation.DiameterOfShaft = this.tucDiameter.ValueEnglish;
            Foundation.DepthOfEmbedment = this.tucDepth.ValueEnglish;

            // Any state other than Direct Embedded checked is stored as a drilled shaft.
            if (this.rdoDirectEmbedded.Checked == true)
            {
                Foundation.FoundationPoleType = PoleType.DirectEmbeddedPole;
            } else {
                Foundation.FoundationPoleType = PoleType.DrilledShaft;
            }
        }

        public void Init()
        {

        }
        

        /// <summary>
        /// Works from the form's controls: TouchAll then ExecuteAll runs every registered handler,
        /// each adding or removing its messages, and the answer is whether the display still holds
        /// anything needing attention.
        /// </summary>
        public bool ValidateData(CFADDataSection DataSection)
        {
            this.validationList.TouchAll();
            this.validationList.ExecuteAll(new EventArgs());
            return !this.validationDisplay.RequiresUserAttention();
        }

        public void FinishedWithForm(){
            this.m_UpdatingCaseId = 0L;
            Hide();
            //don't dispose/destroy the form as it will get reused
        }

        /// <summary>
        /// Exact, case-sensitive name match over the whole collection, skipping the record with
        /// this form's m_ID. For example, editing ID 5 named "F1" does not clash with itself, but
        /// another record named "F1" does, while "f1" does not.
        /// </summary>
        private bool IsNameUsed(string Name)
        {
            bool nameIsUsed = false;
            foreach (KeyValuePair<long, CFoundation> foundationKeyVal in CSystemState.FoundationCollection)
            {
                CFoundation newFoundation = foundationKeyVal.Value;

                if (Name == newFoundation.FoundationName && m_ID != newFoundation.FoundationID)
                {
                    nameIsUsed = true;
                    break;
                }
            }
            return nameIsUsed;
        }
        #endregion

        #region button click handlers


        private void cmdOk_Click(object sender, System.EventArgs e)
        {
            // An untouched record closes with OK and no write-back, validation or event.
            if (m_Foundation != null && m_Foundation.DirtyFlag == true)
            {
                bool proceed = false;
                // Compares the selected radio button with the pole type still stored in the
                // record, which is unchanged until UnloadControls runs, so this detects a
                // pole-type change made in this session.
                if (this.rdoDirectEmbedded.Checked && m_Foundation.FoundationPoleType == PoleType.DrilledShaft 
                    || this.rdoDrilled.Checked && m_Foundation.FoundationPoleType == PoleType.DirectEmbeddedPole)
                {
                    //ask the user to confirm if they are changing pole types, which will break foundation-to-case associations
                    proceed = m_Foundation.CheckForMultipleAssociations("Changing the pole type will disassociate this Foundation from the following (locked*) cases:");
                    if (proceed)
                    {
                        //collect the associated cases; they are disassociated once the data validates
                        m_CasesToDisassociate = m_Foundation.GetAssociatedCases();
                    }
                } else {
                    // Without a pole-type change the user is still asked via
                    // CheckForMultipleAssociations, and declining leaves the form open with
                    // nothing changed.
                    proceed = m_Foundation.CheckForMultipleAssociations();
                }

                if (proceed)
                {
                    // On a failed validation the form stays open so the fields can be corrected, and
                    // m_Foundation is written only once they validate.
                    if (ValidateData(m_Foundation))
                    {
                        // Runs after validation so an invalid entry never reaches the record.
                        UnloadControls(m_Foundation);
                        //remove foundation association from associated cases
                        if (m_CasesToDisassociate != null)
                        {
                            // Each case collected when the pole-type change was confirmed loses
                            // its foundation and is saved through CDatabase.UpdateCase.
                            foreach (CCase theCase in m_CasesToDisassociate){
                                theCase.Foundation = null;
                                CDatabase.UpdateCase(theCase);
                            }
                        }
                        if (m_NewFoundation == false)
                        {
                            RaiseUpdateFoundationEvent();
                        }
                        else
                        {
                            RaiseAddFoundationEvent();
                        }
                        FinishedWithForm();
                        // DialogResult is set after FinishedWithForm; VisibleChanged resets it to
                        // None on the next showing.
                        this.DialogResult = DialogResult.OK;
                    }
                }
            } else {
                FinishedWithForm();
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Only the first row of imported data is used, and it needs at least four columns in
            // the order given by DataFormat.
            frmImportTypeSelector importSelector = new frmImportTypeSelector();
            importSelector.DataFormat = "[Name],[Drilled Shaft|Direct Embedded Pole],[Diameter],[Stick Up]";

            if (importSelector.ShowDialog(this) == DialogResult.OK)
            {
                List<List<string>> data = importSelector.GetData(true);
                if (data.Count > 0 && data[0].Count >= 4)
                {
                    List<string> row = data[0];
                    this.txtFoundationName.Text = row[0];
                    // Any second-column text other than "Drilled Shaft", compared
                    // case-insensitively, selects Direct Embedded.
                    if(string.Equals("Drilled Shaft", row[1], StringComparison.OrdinalIgnoreCase))
                    {
                        this.rdoDrilled.Checked = true;
                    }
                    else
                    {
                        this.rdoDirectEmbedded.Checked = true;
                    }
                    // Values go in through Value rather than ValueEnglish; an entry that does not
                    // parse is then reported by ValidateDiameter's NaN check or by
                    // ValidateStickup's.
                    tucDiameter.Value = CUtil.TryParseDouble(row[2]);
                    tucStickup.Value = CUtil.TryParseDouble(row[3]);
                    // Reruns every check at once so imported values show their messages without
                    // waiting for each field to be edited.
                    validationList.ExecuteAll(new EventArgs());
                }
                else
                {
                    MessageBox.Show(this, "Data failed to import", "Invalid Format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                
            }
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            // Control edits are never written back on cancel; only OK calls UnloadControls.
            FinishedWithForm();
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion



        private void txtFoundationName_TextChanged(object sender, System.EventArgs e)
        {
            // These four handlers are why LoadData saves and restores DirtyFlag around
            // UpdateControls.
            m_Foundation.DirtyFlag = true;
        }

        private void txtDiameter_TextChanged(object sender, System.EventArgs e)
        {
            m_Foundation.DirtyFlag = true;
        }

        private void txtStickup_TextChanged(object sender, System.EventArgs e)
        {
            m_Foundation.DirtyFlag = true;
        }

        private void txtDepth_TextChanged(object sender, System.EventArgs e)
        {
            m_Foundation.DirtyFlag = true;
        }

        private void frmFoundation_Load(object sender, System.EventArgs e)
        {

        }

        private void lblStickup_Click(object sender, System.EventArgs e)
        {

        }

        private void frmFoundation_VisibleChanged(object sender, System.EventArgs e)
        {
            // Runs on both show and hide because the form is reused instead of recreated.
            CSystemState.CenterForm(this);
            if (this.Visible){
                this.DialogResult = DialogResult.None;//cancel out of a previously-left dialog result state
                // Setting SelectedIndex also fires cboUnitType_SelectedIndexChanged, which
                // converts the controls a second time to the same units.
                if (CSystemState.Units == MeasurementUnits.English)
                {
                    UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.English);
                    this.cboUnitType.SelectedIndex = 0;
                } else if (CSystemState.Units == MeasurementUnits.Metric)
                {
                    UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.Metric);
                    this.cboUnitType.SelectedIndex = 1;
                }
                // Validation is attached only while visible and reset with the display cleared, so
                // messages from the last use do not carry over.
                this.validationList.AttachAll();
                this.validationList.ResetAll();
                this.validationDisplay.Clear();
            } else {
                // Detached on hide so handlers stop running against a form that is not in use.
                this.validationList.DetatchAll();
                CSystemState.removeFormFromTopMostList(this);
            }
        }

        private void cboUnitType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Chooses units by the item's text: "Metric" picks metric and any other item English.
            MeasurementUnits newUnits = cboUnitType.SelectedItem.ToString() == "Metric" ? MeasurementUnits.Metric : MeasurementUnits.English;
            UnitConverter.ConvertAllConvertableControls(this, newUnits);
             
        }

        /// <summary>
        /// Wired to both radio buttons, so one toggle fires it twice, once for the button losing
        /// the check and once for the one gaining it; the second run leaves the layout matching the
        /// checked button.
        /// </summary>
        private void rdoButtonChanged(object sender, System.EventArgs e)
        {
            if (m_Foundation != null) m_Foundation.DirtyFlag = true;
            if (this.rdoDrilled.Checked==true)
            {
                this.lblDiameter.Text = "Diameter of Drilled Shaft:";
                this.lblStickup.Visible = true;
                this.tucStickup.Visible = true;
                this.lblGroundUnits.Visible = true;
            } else {
                // A direct embedded pole has no stickup, so its field, label and units are hidden
                // and ValidateStickup skips it.
                this.lblDiameter.Text = "Outside Base Diameter of Pole:";
                this.lblStickup.Visible = false;
                this.tucStickup.Visible = false;
                this.lblGroundUnits.Visible = false;
            }
        }

        private void frmFoundation_Activated(object sender, System.EventArgs e)
        {
            // Registers with CSystemState only when TopMost; the hide branch of VisibleChanged
            // removes it again.
            if (this.TopMost)
            {
                CSystemState.addFormToTopMostList(this);
            }
        }

        private void frmFoundation_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Undoes the lock that setPoleType may have applied, so the next use starts with both
            // pole types selectable.
            this.rdoDrilled.Enabled = true;
            this.rdoDirectEmbedded.Enabled = true;
        }

        #region Field Validation Subroutines
        /// <summary>
        /// Checks run in order and only the first failure is reported, all as blockers: empty,
        /// non-alphanumeric, a duplicate of another record, then the literal "Unnamed". Passing all
        /// of them removes the name group.
        /// </summary>
        private void ValidateName(object sender, EventArgs e, ValidationMethodInfo info)
        {
            if (txtFoundationName.Text == "")
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_FoundationName, "Required", ValidationSeverity.Blocker,
                    new FieldReference("Foundation name", this.txtFoundationName), " is required."));
            }
            else if (!CSystemState.IsAlphanumeric(txtFoundationName.Text))
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_FoundationName, "Invalid", ValidationSeverity.Blocker,
                    new FieldReference("Foundation name", this.txtFoundationName), " contains illegal non-alphanumeric characters."));
            }
            else if (IsNameUsed(txtFoundationName.Text) == true)
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_FoundationName, "Duplicate", ValidationSeverity.Blocker,
                    new FieldReference("Foundation name", this.txtFoundationName), " is already used. Please select another."));
            }
            else if (this.txtFoundationName.Text == "Unnamed")
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_FoundationName, "Unchanged", ValidationSeverity.Blocker,
                   "Please give the ", new FieldReference("foundation a new name", this.txtFoundationName)));
            }
            else
            {
                validationDisplay.RemoveMessage(ValidationGroup_FoundationName);
            }
        }
        private void ValidateDiameter(object sender, EventArgs e, ValidationMethodInfo info)
        {
            // The suffix keeps drilled-shaft and pole messages under different IDs within the one
            // diameter group.
            string fieldName = rdoDrilled.Checked ? "Diameter of drilled shaft" : "Outside base diameter of pole";
            string suffix = rdoDrilled.Checked ? "A" : "B";
            // An unparsable value blocks, while one outside the range only warns.
            if (double.IsNaN(tucDiameter.Value))
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroupDiameter, "NaN-" + suffix, ValidationSeverity.Blocker,
                    new FieldReference(fieldName, tucDiameter), " is not a valid number"));
            }
            else if (tucDiameter.GetValueEnglish(2) <= 0.0 || tucDiameter.GetValueEnglish(2) > 15.0)
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroupDiameter, "Range-" + suffix, ValidationSeverity.Warning,
                    new FieldReference(fieldName, tucDiameter), " should be greater than 0 and less than or equal to ", new UnitConvertingString(15.0, tucDiameter)));
            }
            else
            {
                validationDisplay.RemoveMessage(ValidationGroupDiameter);
            }
        }
        private void ValidateStickup(object sender, EventArgs e, ValidationMethodInfo info)
        {
            // Stickup matters only for a drilled shaft, so any stickup message is cleared for a
            // direct embedded pole.
            if (rdoDrilled.Checked == false)
            {
                validationDisplay.RemoveMessage(StickupValidationGroup);
            }
            else
            {
                if (double.IsNaN(tucStickup.Value))
                {
                    validationDisplay.AddMessage(new ValidationMessage(StickupValidationGroup, "NaN", ValidationSeverity.Blocker,
                        new FieldReference("Stickup", tucStickup), " is not a valid number"));
                }
                else if (tucStickup.GetValueEnglish(2) < 0.0 || tucStickup.GetValueEnglish(2) > 10.0)
                {
                    validationDisplay.AddMessage(new ValidationMessage(StickupValidationGroup, "Range", ValidationSeverity.Warning,
                        new FieldReference("Stickup", tucStickup), new UnitConditionalString(" should be between 0 and 10 feet.", " should be between 0 and 3.04 meters.")));
                }
                else
                {
                    validationDisplay.RemoveMessage(StickupValidationGroup);
                }
            }

        }
        #endregion

    }

    #region validation definitions
    partial class frmFoundation
    {
        /// <summary>
        /// Group keys under which each validator adds its messages and which RemoveMessage clears
        /// once the field passes.
        /// </summary>
        const string ValidationGroup_FoundationName = "01_FoudationName";
        const string ValidationGroupDiameter = "02_Diameter";
        const string StickupValidationGroup = "03_StickupValidationGroup";
        /// <summary>
        /// Built once in the constructor and attached, reset and detached as the reused form is
        /// shown and hidden.
        /// </summary>
        private readonly ValidationMethodList validationList;
    }
    #endregion
}
