/*
 * Edits a single concrete entry through unit-converting text boxes, bar combos and option
 * controls, and every control change sets the entry's DirtyFlag. A ValidationMethodList pairs each
 * input control with one or more rule methods. Each rule posts or clears one message under its
 * group key in validationDisplay, and OK on a changed entry goes ahead only when that display
 * reports nothing that needs attention. Strengths and cover move between the entry and the
 * controls through ValueEnglish, and the rules compare through GetValueEnglish. The form is hidden
 * rather than closed and then reused: each time it is shown it converts to the system units, then
 * reattaches and reruns its rules; each time it is hidden it detaches them. Import and Save as
 * Default are side paths that fill the controls from a text row or copy them into the shared
 * default entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TORDERIO.Validation;
using TORDERIO.Properties;

namespace TORDERIO
{
    /// <summary>
    /// This is the dialog for one concrete entry. LoadData fills it, UnloadControls copies it back,
    /// and OK raises an add or update event.
    /// </summary>
    public class frmConcrete : System.Windows.Forms.Form, IFADDataSectionForms
    {
        #region Fields
        /// <summary>
        /// After LoadData this holds the caller's own object, a clone of it, a clone of the saved
        /// default, or a new entry. The change handlers set its DirtyFlag, cmdOk_Click writes the
        /// controls into it, and GetData and both events hand out this same object.
        /// </summary>
        [Description("The underlying data that is being edited")]
        private CConcrete m_Concrete;

        /// <summary>
        /// LoadData sets this to true for a blank or cloned entry and false for an entry edited in
        /// place. It makes cmdOk_Click raise AddConcreteEvent rather than UpdateConcreteEvent, and
        /// it turns on the duplicate-name search in IsNameUsed.
        /// </summary>
        [Description("True if m_Concrete is a new, unsaved concrete entry")]
        private bool m_NewConcrete;

        [Description("The ID of the case being edited; this is the proper context for unit conversions")]
        private long m_UpdatingCaseId;

        [Description("Whether UpdateControls is executing")]
        private bool m_UpdatingForm = false;

        /// <summary>
        /// Built once in the constructor and never replaced; the form only attaches, suspends,
        /// resumes and detaches it as it loads, shows and hides.
        /// </summary>
        [Description("List of all of the validation rules")]
        private readonly ValidationMethodList validationList;
        #endregion
        #region Events
        /// <summary>
        /// The event is static, so subscribers receive additions from every instance of this form.
        /// </summary>
        [Description("Occurs when a new concrete is created")]
        public static event AddConcreteEventHandler AddConcreteEvent;
        /// <summary>
        /// Handlers receive m_Concrete itself, the object the form went on editing.
        /// </summary>
        public delegate void AddConcreteEventHandler(CConcrete AddConcreteEventData);

        /// <summary>
        /// Raised instead of AddConcreteEvent when LoadData took the entry without copying it.
        /// </summary>
        [Description("Occurs when an existing concrete is changed")]
        public static event UpdateConcreteEventHandler UpdateConcreteEvent;
        public delegate void UpdateConcreteEventHandler(CConcrete UpdateConcreteEventData);

        /// <summary>
        /// Each rule reports under one group key. AddMessage and RemoveMessage both use that key,
        /// so each group shows at most one message at a time.
        /// </summary>
        private const string ValidationGroup_ConcreteName = "01_ConcreteName";
        private const string ValidationGroup_ConcreteStrength = "02_ValidationGroupConcreteStrength";
        private const string ValidationGroup_LongitudinalSteelYieldStrength = "03_ValidationGroup_LongitudinalSteelYieldStrength";
        private const string ValidationGroup_TieSteelYieldStrength = "04_ValidationGroup_TieSteelYieldStrength";
        private const string ValidationGroup_Cover = "05_ValidationGroup_Cover";
        private const string ValidationGroup_LongBars = "06_ValidationGroup_LongBars";
        private const string ValidationGroup_TieBars = "07_ValidationGroup_TieBars";
        private const string ValidationGroup_Bars = "08_ValidationGroup_Bars";
        private const string ValidationGroup_BarMultiple = "09_ValidationGroup_BarMultiple";
        private const string ValidationGroup_ConcreteShearStress = "10_ValidationGroup_ConcreteShearStress";
        private const string ValidationGroup_FullLengthAnchorBar = "11_ValidationGroup_FullLengthAnchorBar";
        private const string ValidationGroup_CalculateEstimatedFoundationDiamter = "12_ValidationGroup_ConfigureFormForFullLengthAnchorBoltOption";
        private const string ValidationGroup_CheckCustomMinimumReinforcementRatio = "13_ValidationGroup_CheckCustomMinimumReinforcementRatio";

        #endregion
        #region Methods

        #region Constructors
        /// <summary>
        /// InitializeComponent has to run first, because each ValidationMethodInfo below is given a
        /// control field that stays null until the designer code creates it. Entry 30 is the only
        /// rule with no null-control entry, so CheckCustomMinimumReinforcementRatio is paired only
        /// with its text box.
        /// </summary>
        public frmConcrete()
            : base()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            //Use the resource files to load the form icon
            this.Icon = Resources.TORDERIO_Icon;

            // Each rule is listed once without a control and once for every control whose change
            // should rerun it. Rules that depend on two inputs are listed under both controls. For
            // example, ValidateBarSizes appears under both cboLong and cboTie.
            validationList = new ValidationMethodList(
                //1 - 2
                new ValidationMethodInfo(null, this.ValidateName),
                new ValidationMethodInfo(this.txtConcreteName, this.ValidateName),

                //3 - 4
                new ValidationMethodInfo(null, this.ValidateConcreteStrength),
                new ValidationMethodInfo(this.tucConcrete, this.ValidateConcreteStrength),

                //5 - 6
                new ValidationMethodInfo(null, this.ValidateLongitudinalSteelYieldStrength),
                new ValidationMethodInfo(this.tucLongSteel, this.ValidateLongitudinalSteelYieldStrength),

                //7 - 8 
                new ValidationMethodInfo(null, this.ValidateTieSteelYieldStrength),
                new ValidationMethodInfo(this.tucTieSteel, this.ValidateTieSteelYieldStrength),

                //9 - 11
                new ValidationMethodInfo(null, this.ValidateCover),
                new ValidationMethodInfo(this.tucCover, this.ValidateCover),
                new ValidationMethodInfo(this.chkFullLengthAnchorBolt, this.ValidateCover),
                
                //12 - 13
                new ValidationMethodInfo(null, this.ValidateLongBarSizes),
                new ValidationMethodInfo(this.cboLong, this.ValidateLongBarSizes),

                //14 - 15
                new ValidationMethodInfo(null, this.ValidateBarSizes),
                new ValidationMethodInfo(this.cboLong, this.ValidateBarSizes),

                //16 - 18
                new ValidationMethodInfo(null, this.ValidateTieBarSizes),
                new ValidationMethodInfo(this.cboTie, this.ValidateTieBarSizes),
                new ValidationMethodInfo(this.cboTie, this.ValidateBarSizes),

                //19 - 21
                new ValidationMethodInfo(null, this.ValidateBarMultiple),
                new ValidationMethodInfo(this.cboBarMultiple, this.ValidateBarMultiple),
                new ValidationMethodInfo(this.chkFullLengthAnchorBolt, this.ValidateBarMultiple),
                
                //22 - 24 
                new ValidationMethodInfo(null, this.ValidateConcreteShearStress),
                new ValidationMethodInfo(this.rdoConcreteShearStressACIMethod, this.ValidateConcreteShearStress),
                new ValidationMethodInfo(this.rdoConcreteShearStressTORDERIOMethod, this.ValidateConcreteShearStress),

                //25 - 27 
                new ValidationMethodInfo(null, this.FullLengthAnchorBar),
                new ValidationMethodInfo(this.cboLong, this.FullLengthAnchorBar),
                new ValidationMethodInfo(chkFullLengthAnchorBolt, FullLengthAnchorBar),

                //28 - 29
                new ValidationMethodInfo(null, ConfigureFormForFullLengthAnchorBoltOption),
                new ValidationMethodInfo(this.chkFullLengthAnchorBolt, ConfigureFormForFullLengthAnchorBoltOption),

                // 30
                new ValidationMethodInfo(this.txtMinimumLongitudinalReinforcement, CheckCustomMinimumReinforcementRatio)

                );
            // The rules are attached here, detached whenever the form is hidden, and attached
            // again each time it is shown.
            validationList.AttachAll();
        }
        #endregion
        #region Event Raising

        /// <summary>
        /// Called only from cmdOk_Click, after ValidateData passed and UnloadControls filled
        /// m_Concrete.
        /// </summary>
        private void RaiseAddConcreteEvent()
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot cause a null call.
            var e = AddConcreteEvent;

            if (e != null) e(m_Concrete);
        }

        /// <summary>
        /// Same pattern as RaiseAddConcreteEvent. cmdOk_Click calls this one for an entry that
        /// LoadData took without copying.
        /// </summary>
        private void RaiseUpdateConcreteEvent()
        {
            var e = UpdateConcreteEvent;

            if (e != null) e(m_Concrete);
        }
        #endregion

        #region IFADDataSectionForms

        /// <summary>Provides child forms with opportunity to load data and update UI accordingly</summary>
        /// <param name="Concrete">Underlying data to display in child form</param>
        public void LoadData(CFADDataSection Concrete)
        {
            // With cloneConcrete false, a non-null section is edited in place rather than copied.
            LoadData(Concrete, false);
        }

        /// <summary>Provides child forms with opportunity to load data and update UI accordingly</summary>
        /// <param name="Concrete">Underlying data to display in child form</param>
        /// <param name="cloneConcrete">True if the supplied concrete is a template to be replaced with a copy</param>
        public void LoadData(CFADDataSection Concrete, bool cloneConcrete)
        {
            // With no concrete given, the form edits a copy of the saved default, or a new blank
            // entry if none exists. It is named "Unnamed", and ValidateName blocks that name, so
            // the user must rename it before OK succeeds.
            if (Concrete == null)
            {
                // The shared default entry is read first. cmdSaveDefaultConcrete_Click writes into
                // this same object.
                this.m_Concrete = CSystemState.DefaultConcreteData;
                // Cloning means typing in this dialog never changes
                // CSystemState.DefaultConcreteData itself.
                this.m_Concrete = this.m_Concrete == null ? new CConcrete(false) : this.m_Concrete.Clone();
                m_Concrete.ConcreteName = "Unnamed";
                m_NewConcrete = true;
                m_Concrete.DirtyFlag = true;
            }
            else if (cloneConcrete)
            {
                // A template is copied so the source entry is never changed. The copy counts as
                // new and dirty, so OK raises AddConcreteEvent for it.
                this.m_Concrete = ((CConcrete)Concrete).Clone();
                m_NewConcrete = true;
                m_Concrete.DirtyFlag = true;
            }
            else
            {
                // No copy is made, so UnloadControls in cmdOk_Click writes straight into the
                // object the caller passed. Cancel leaves that object's values untouched because
                // it copies nothing back.
                this.m_Concrete = (CConcrete)Concrete;
                m_NewConcrete = false;
            }
            // Filling the controls raises their change handlers, and those set DirtyFlag. The flag
            // is saved here and restored afterwards, so loading alone never makes the entry look
            // edited.
            var oldIsDirty = m_Concrete.DirtyFlag;
            this.UpdateControls(this.m_Concrete, true);
            this.m_Concrete.DirtyFlag = oldIsDirty;
        }

        /// <summary>Provides the child form an opportunity to return new data</summary>
        /// <returns>The data that has been reconstructed to reflect user inputs</returns>
        public CFADDataSection GetData()
        {
            // Returns null when nothing changed. A null result means there is nothing to save.
            if (!m_Concrete.DirtyFlag) return null;
            // The same m_Concrete reference is returned, so the caller gets the object that
            // cmdOk_Click filled.
            return m_Concrete;
        }

        /// <summary>Provides the child form an opportunity to set its own controls' states</summary>
        /// <param name="DataSection">The data to use to set controls</param>
        /// <param name="updateWritableFields">Whether read-only text fields should be updated; typically assumed true to avoid loops</param>
        public void UpdateControls(CFADDataSection DataSection, bool updateWritableFields)
        {
            // The designer fills these lists with plain strings; here they are replaced by
            // CConcreteBar objects sorted by Sequence. This must happen before SelectedItem is set
            // below, because a CConcreteBar only matches an item of the same kind.
            cboTie.Items.Clear();
            // Only bars flagged TieBar are offered, in ascending Sequence. Clearing the list also
            // drops the current selection, and only the updateWritableFields branch selects a bar
            // again.
            cboTie.Items.AddRange(
                    CConcreteBar.Bars
                        .Where(b => b.TieBar)
                        .OrderBy(b => b.Sequence)
                        .ToArray()
                );
            cboLong.Items.Clear();
            // Longitudinal choices are filtered separately by LongitudinalBar, so a bar can appear
            // in both lists or in only one of them.
            cboLong.Items.AddRange(
                    CConcreteBar.Bars
                        .Where(b => b.LongitudinalBar)
                        .OrderBy(b => b.Sequence)
                        .ToArray()
                );
            // When updateWritableFields is false, only the bar lists are rebuilt and the rules
            // rerun. DataSection is not even cast then, and none of its values reach the controls.
            if (updateWritableFields)
            {
                var c = (CConcrete)DataSection;
                // Rules are suspended while several controls change at once, so they do not run
                // against a half-filled form. They run once afterwards through ExecuteUnbound.
                validationList.SuspendAll();
                // Each assignment below raises that control's change handler, which sets DirtyFlag
                // on m_Concrete. When LoadData is the caller, it restores the flag afterwards.
                this.txtConcreteName.Text = c.Name;
                this.tucConcrete.ValueEnglish = c.ConcreteStrength;
                this.tucLongSteel.ValueEnglish = c.LongitudinalSteelStrength;
                this.tucTieSteel.ValueEnglish = c.TieSteelStrength;
                this.tucCover.ValueEnglish = c.Cover;
                this.cboLong.SelectedItem = c.LongBar;
                this.cboTie.SelectedItem = c.TieBar;
                // For example, BarMultiple 2 becomes "2", which ValidateBarMultiple accepts
                // because it matches a designer item exactly. A stored 12 would show "12" and be
                // reported as a missing selection.
                this.cboBarMultiple.Text = c.BarMultiple.ToString();
                this.chkFullLengthAnchorBolt.Checked = c.FullLengthAnchorBar;
                this.tucAnchorBoltCircleDiameter.ValueEnglish = c.AnchorBoltCircleDiameter;
                this.txtNumberAnchorBolt.Text = c.NAnchorBolts.ToString();
                // Both radios are set from the one stored value, so an UNKNOWN method leaves both
                // unchecked, and ValidateConcreteShearStress then reports that no method is
                // chosen.
                this.rdoConcreteShearStressTORDERIOMethod.Checked = c.ShearStressMethod == CConcrete.ShearStress.TORDERIOMethod;
                this.rdoConcreteShearStressACIMethod.Checked = c.ShearStressMethod == CConcrete.ShearStress.ACI;
                // The enum is 1-based and the combo is 0-based, so enum value 1 selects index 0
                // and value 3 selects Custom. An enum value outside 1..3 gives an index the
                // ComboBox rejects, and index -1 would also fail when Items is read on the next
                // line.
                this.cBoxMinimumReinforcementRatio.SelectedIndex = (int)c.MinLongitudinalSteelRatioMethod_Enum-1;
                // Assigning the item already found at SelectedIndex leaves the selection as it is.
                this.cBoxMinimumReinforcementRatio.SelectedItem = cBoxMinimumReinforcementRatio.Items[cBoxMinimumReinforcementRatio.SelectedIndex];
                // For the two named methods, the percent box keeps whatever text it had and stays
                // hidden through SettingUpMinimumReinforcementLongitudinalRatio.
                if (cBoxMinimumReinforcementRatio.SelectedIndex == 2)
                {
                    // Shows the stored fraction as a percent, the inverse of UnloadControls. For
                    // example, 0.012 is shown as "1.2".
                    this.txtMinimumLongitudinalReinforcement.Text = (c.MinLongitudinalSteelRatioMethod * 100).ToString();
                }
                // This sits inside the same branch as SuspendAll, so every suspension is paired
                // with a resume.
                validationList.ResumeAll();
            }
            // This runs whether or not updateWritableFields was set, so the messages reflect the
            // controls as they now stand.
            validationList.ExecuteUnbound(new EventArgs(), validationDisplay);
            // The full length anchor bolt shouldn't be offered as an option for temporary design
            if (CToolControl.ActiveTool == CToolControl.ToolName.TFAD)
            {
                FullLenghtAnchorBoltsControlVisibles(false);
                // The box is cleared as well as hidden, so under TFAD UnloadControls stores
                // FullLengthAnchorBar as false whatever the entry held before.
                chkFullLengthAnchorBolt.Checked = false;
                chkFullLengthAnchorBolt.Enabled = false;
            }
            else
            {
                // Only the checkbox is re-enabled here. Whether the anchor bolt fields show is
                // left to ConfigureFormForFullLengthAnchorBoltOption, which follows the checkbox.
                chkFullLengthAnchorBolt.Enabled = true;
            }
        }

        /// <summary>Provides the child form an opportunity to extract data from its controls</summary>
        /// <param name="DataSection">The underlying data to update with user inputs</param>
        public void UnloadControls(CFADDataSection DataSection)
        {
            int newMultiple;
            // Nothing here validates the values. cmdOk_Click runs ValidateData before calling
            // this, and cmdSaveDefaultConcrete_Click does not.
            var c = (CConcrete)DataSection;

            c.Name = this.txtConcreteName.Text;
            // Strengths and cover are read back through ValueEnglish, matching the ValueEnglish
            // writes in UpdateControls.
            c.ConcreteStrength = tucConcrete.ValueEnglish;
            c.Cover = tucCover.ValueEnglish;
            c.LongitudinalSteelStrength = tucLongSteel.ValueEnglish;
            c.TieSteelStrength = tucTieSteel.ValueEnglish;
            // The as cast yields null when no bar is selected, and that null is stored. In
            // cmdOk_Click, ValidateLongBarSizes has already reported a missing bar as a blocker.
            c.LongBar = cboLong.SelectedItem as CConcreteBar;
            c.TieBar = cboTie.SelectedItem as CConcreteBar;
            c.FullLengthAnchorBar = chkFullLengthAnchorBolt.Checked;
            // The diameter is copied even while the anchor bolt option is off and its fields are
            // hidden.
            c.AnchorBoltCircleDiameter = tucAnchorBoltCircleDiameter.ValueEnglish;
            // A bar multiple that cannot be parsed is stored as 1 rather than rejected.
            if (int.TryParse(cboBarMultiple.Text, out newMultiple))
                c.BarMultiple = newMultiple;
            else
                c.BarMultiple = 1;
            // An empty or non-numeric anchor bolt count is stored as 0 rather than rejected. This
            // applies even when those controls are hidden.
            c.NAnchorBolts = int.TryParse(txtNumberAnchorBolt.Text, out int nAnchorBolts) ? nAnchorBolts : 0;
            // UNKNOWN remains only when neither radio button is checked.
            // ValidateConcreteShearStress reports that case as a blocker.
            c.ShearStressMethod = CConcrete.ShearStress.UNKNOWN;
            if (rdoConcreteShearStressTORDERIOMethod.Checked)
                c.ShearStressMethod = CConcrete.ShearStress.TORDERIOMethod;
            else if (rdoConcreteShearStressACIMethod.Checked)
                c.ShearStressMethod = CConcrete.ShearStress.ACI;
            // The ratio field holds two kinds of value. A negative number names a method: index 0
            // (0.5% minimum) stores -1 and index 1 (ACI column) stores -2. A non-negative number
            // is a custom ratio entered in percent and stored as a fraction, so "1.2" is stored as
            // 0.012. Custom text that is not a number is stored as NaN, and
            // CheckCustomMinimumReinforcementRatio reports it.
            c.MinLongitudinalSteelRatioMethod = cBoxMinimumReinforcementRatio.SelectedIndex != 2 ? (cBoxMinimumReinforcementRatio.SelectedIndex+1)*(-1) :CUtil.TryParseDouble(txtMinimumLongitudinalReinforcement.Text)/100;


        }

        /// <summary>Provides the child form an opportunity to set things up after all controls have been created for the host dialog window</summary>
        public void Init()
        {

        }

        /// <summary>Provides the child form an opportunity to validate any data that might not be dependent on unloaded controls</summary>
        /// <param name="DataSection">The underlying data to validate</param>
        public bool ValidateData(CFADDataSection DataSection)
        {
            // The result depends only on what validationDisplay holds after every rule has run.
            // Warnings pass; it returns false only when RequiresUserAttention reports otherwise.
            validationList.TouchAll();
            validationList.ExecuteAll(new EventArgs(), new ValidationMessageList[0]);

            return !validationDisplay.RequiresUserAttention();
        }

        /// <summary>Provides the child form an opportunity to clean up prior to the form closing</summary>
        public void FinishedWithForm()
        {
            // The form hides instead of closing. This raises VisibleChanged, which detaches the
            // rules, and the instance can be shown again later.
            this.Hide();
        }

        #endregion
        #region Private Procedures

        /// <summary>Checks the uniqueness of a prospective concrete name</summary>
        /// <param name="Name">Name to check</param>
        private bool IsNameUsed(string Name)
        {
            bool Result = false;

            // Names are checked only for new entries, so an existing entry keeps its own name
            // without matching itself. The comparison is case-sensitive, so "Mix1" and "mix1" do
            // not collide.
            if (m_NewConcrete)
            {
                // The dictionary's long keys are ignored. Each entry's ConcreteName is compared,
                // and the loop stops at the first match.
                foreach (KeyValuePair<long, CConcrete> ConcreteEntry in CSystemState.ConcreteCollection)
                {
                    if (Name == ConcreteEntry.Value.ConcreteName)
                    {
                        Result = true;
                        break;
                    }
                }
            }

            return Result;
        }

        #endregion

        #region Protected Procedures

        /// <summary>
        /// toolTip1 is created in InitializeComponent with components as its container, so
        /// disposing components here also releases the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #endregion
        #region Event Handlers
        private void txtCover_TextChanged(object sender, EventArgs e)
        {
            // m_Concrete is null until the first LoadData, so changes made before then are not
            // tracked.
            if (m_Concrete != null) m_Concrete.DirtyFlag = true;
        }

        /// <summary>
        /// Wired to txtConcreteName.TextChanged. ValidateName is rerun separately, through the pair
        /// registered in validationList.
        /// </summary>
        private void txtConcreteName_TextChanged(object sender, EventArgs e)
        {
            if (m_Concrete != null) m_Concrete.DirtyFlag = true;
        }

        /// <summary>
        /// Shared by tucLongSteel and tucTieSteel, because both TextChanged events point here.
        /// </summary>
        private void txtSteel_TextChanged(object sender, EventArgs e)
        {
            if (m_Concrete != null) m_Concrete.DirtyFlag = true;
        }

        private void txtConcrete_TextChanged(object sender, EventArgs e)
        {
            if (m_Concrete != null) m_Concrete.DirtyFlag = true;
        }

        private void cboTie_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_Concrete != null) m_Concrete.DirtyFlag = true;
        }

        /// <summary>
        /// This is also raised when ValidateLongBarSizes resolves typed text to a different item,
        /// so that step marks the entry dirty as well.
        /// </summary>
        private void cboLong_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_Concrete != null) m_Concrete.DirtyFlag = true;
        }

        /// <summary>
        /// Wired to cboBarMultiple.TextChanged rather than SelectedIndexChanged, so typed text
        /// marks the entry dirty too. So does the "1" forced by
        /// Default_BarMultiple_Accoording_FullLengthAnchorBoltOption.
        /// </summary>
        private void cboBarMultiple_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_Concrete != null) m_Concrete.DirtyFlag = true;
        }

        /// <summary>
        /// This only marks the entry dirty. The cover, bar multiple, anchor bar and layout rules
        /// paired with chkFullLengthAnchorBolt are reached through validationList.
        /// </summary>
        private void chkFullLengthAnchorBolt_CheckedChanged(object sender, EventArgs e)
        {
            if (m_Concrete != null) m_Concrete.DirtyFlag = true;
        }

        private void tucAnchorBoltCircleDiameter_TextChanged(object sender, EventArgs e)
        {
            if (m_Concrete != null) m_Concrete.DirtyFlag = true;
        }

        private void txtMinimumLongitudinalReinforcement_TextChanged(object sender, EventArgs e)
        {
            if (m_Concrete != null) m_Concrete.DirtyFlag = true;
        }

        /// <summary>
        /// Wired to cBoxMinimumReinforcementRatio.SelectedIndexChanged, so it runs when
        /// UpdateControls or btnImport_Click set the index, as well as when the user picks one.
        /// </summary>
        private void SettingUpMinimumReinforcementLongitudinalRatio(object sender, EventArgs e)
        {
            // Indices 0 and 1 show a picture of the method's rule. Index 2 shows the percent text
            // box in the same place. Index -1, meaning no selection, changes nothing.
            switch (cBoxMinimumReinforcementRatio.SelectedIndex)
            {
                case 0:
                    pBoxMinimumLongitudinalRatio.Image = Resources.MinLongitudinalSteelRatio_TORDERIOMethod;
                    pBoxMinimumLongitudinalRatio.Visible = true;
                    txtMinimumLongitudinalReinforcement.Visible = false;
                    lblMinimumReinforcementRatioUnit.Visible = false;
                    m_Concrete.DirtyFlag = true;
                    break;
                case 1:
                    pBoxMinimumLongitudinalRatio.Image = Resources.MinLongitudinalSteelRatio_ACIMethod;
                    pBoxMinimumLongitudinalRatio.Visible = true;
                    txtMinimumLongitudinalReinforcement.Visible = false;
                    lblMinimumReinforcementRatioUnit.Visible = false;
                    m_Concrete.DirtyFlag = true;
                    break;
                // The text box's Visible flag set here is what
                // CheckCustomMinimumReinforcementRatio tests before it looks at the percent.
                case 2:
                    pBoxMinimumLongitudinalRatio.Visible = false;
                    txtMinimumLongitudinalReinforcement.Visible = true;
                    lblMinimumReinforcementRatioUnit.Visible = true;
                    m_Concrete.DirtyFlag = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Both radio buttons' CheckedChanged events point here. Switching from one button to the
        /// other raises it twice, once for each button.
        /// </summary>
        private void radioSelectionChanged(object sender, EventArgs e)
        {
            if (m_Concrete != null) m_Concrete.DirtyFlag = true;
        }

        private void txtNumberAnchorBolt_TextChanged(object sender, EventArgs e)
        {
            if (m_Concrete != null) m_Concrete.DirtyFlag = true;
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            // When the entry is dirty, the rules check the controls, and only values that pass are
            // copied into m_Concrete. If validation fails, m_Concrete keeps its values and the
            // dialog stays open. If CheckForMultipleAssociations returns false, nothing is copied
            // and the dialog stays open.
            if (m_Concrete.DirtyFlag)
            {
                if (m_Concrete.CheckForMultipleAssociations())
                {
                    // The rules read the controls, not m_Concrete, so validation must finish
                    // before UnloadControls copies anything into the entry.
                    if (ValidateData(m_Concrete))
                    {
                        UnloadControls(m_Concrete);
                        // An entry created or cloned in LoadData raises the add event. An entry
                        // loaded directly raises the update event.
                        if (m_NewConcrete)
                            RaiseAddConcreteEvent();
                        else
                            RaiseUpdateConcreteEvent();

                        // The form is hidden before DialogResult is set, so VisibleChanged has
                        // already detached the rules.
                        FinishedWithForm();
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            else
            {
                // An unchanged entry closes with OK without running any rule or raising an event,
                // and GetData then returns null.
                FinishedWithForm();
                this.DialogResult = DialogResult.OK;
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Clearing the flag makes GetData return null, so edits made before Cancel are not
            // saved.
            m_Concrete.DirtyFlag = false;
            FinishedWithForm();
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            var selector = new frmImportTypeSelector();
            // DataFormat lists the expected fields, one per line, in the same order in which the
            // row is read below.
            selector.DataFormat = "[Name]\r\n" +
                "[Concrete Strength]\r\n" +
                "[Longitudinal Steel Yield Strength]\r\n" +
                "[Tie Steel Yield Strength]\r\n" +
                "[Cover]\r\n" +
                "[Longitudinal Bar Size No.]\r\n" +
                "[Tie Bar Size No.]\r\n" +
                "[Long Bar Multiple]\r\n" +
                "[TRUE|FALSE] (Full Length Anchor Bolt Option)\r\n" +
                "[Anchor Bolt Circle Diameter]\r\n" +
                "[Number of Anchor Bolts]\r\n" +
                "[TORDERIO|ACI] (Concrete Shear Stress Method)\r\n" +
                "[TORDERIO|ACI|Value(%)] (Minimum Longitudinal Reinforcement Ratio)";
            if (selector.ShowDialog(this) == DialogResult.OK)
            {
                var readData = selector.GetData(true);
                // Only the first row is used, and it needs at least 13 fields, in the order of
                // DataFormat above. Extra fields are ignored. A shorter row imports nothing and
                // shows an error.
                if (readData.Count > 0 && readData[0].Count >= 13)
                {
                    var d = readData[0];
                    // The name is taken as it is. ValidateName judges it when ExecuteAll runs at
                    // the end.
                    this.txtConcreteName.Text = d[0];
                    // Imported numbers are assigned to Value, whereas UpdateControls assigns
                    // ValueEnglish. Unparseable text goes through CUtil.TryParseDouble.
                    this.tucConcrete.Value = CUtil.TryParseDouble(d[1]);
                    this.tucLongSteel.Value = CUtil.TryParseDouble(d[2]);
                    this.tucTieSteel.Value = CUtil.TryParseDouble(d[3]);
                    this.tucCover.Value = CUtil.TryParseDouble(d[4]);
                    // A bar name that GetByName does not resolve leaves SelectedItem unmatched,
                    // and ValidateLongBarSizes then reports a blocker.
                    this.cboLong.SelectedItem = CConcreteBar.GetByName(d[5]);
                    this.cboTie.SelectedItem = CConcreteBar.GetByName(d[6]);
                    // The anchor bolt option is set before the bar multiple. Whenever
                    // ValidateBarMultiple runs with the option checked, it resets the multiple to
                    // "1", replacing the imported value.
                    this.chkFullLengthAnchorBolt.Checked = CUtil.TryParseBool(d[8], false);
                    this.cboBarMultiple.Text = d[7];
                    this.tucAnchorBoltCircleDiameter.Value = CUtil.TryParseDouble(d[9]);
                    // The count stays as text here. UnloadControls later stores text that is not
                    // an int as 0.
                    this.txtNumberAnchorBolt.Text = d[10];
                    // Shear method text other than TORDERIO or ACI (ignoring case) leaves the current
                    // radio selection unchanged.
                    if (String.Equals("TORDERIO", d[11], StringComparison.OrdinalIgnoreCase))
                        this.rdoConcreteShearStressTORDERIOMethod.Checked = true;
                    else if (String.Equals("ACI", d[11], StringComparison.OrdinalIgnoreCase))
                        this.rdoConcreteShearStressACIMethod.Checked = true;

                    // The two ratio methods are matched ignoring case. Any other text is read as a
                    // custom percent.
                    if (String.Equals("TORDERIO", d[12], StringComparison.OrdinalIgnoreCase))
                    {
                        this.cBoxMinimumReinforcementRatio.SelectedIndex = 0;
                        this.cBoxMinimumReinforcementRatio.SelectedItem = cBoxMinimumReinforcementRatio.Items[cBoxMinimumReinforcementRatio.SelectedIndex];
                    }
                    else if (String.Equals("ACI", d[12], StringComparison.OrdinalIgnoreCase))
                    {
                        this.cBoxMinimumReinforcementRatio.SelectedIndex = 1;
                        this.cBoxMinimumReinforcementRatio.SelectedItem = cBoxMinimumReinforcementRatio.Items[cBoxMinimumReinforcementRatio.SelectedIndex];
                    }
                    else
                    {
                        this.cBoxMinimumReinforcementRatio.SelectedIndex = 2;
                        this.cBoxMinimumReinforcementRatio.SelectedItem = cBoxMinimumReinforcementRatio.Items[cBoxMinimumReinforcementRatio.SelectedIndex];
                        var Min_Lon_Steel_Ratio = 0.0;
                        // Text such as "1.2%" or "abc" fails double.TryParse, which leaves 0. The
                        // box then shows "0", and CheckCustomMinimumReinforcementRatio warns that
                        // this is below 0.5.
                        double.TryParse(d[12].Trim(), out Min_Lon_Steel_Ratio);
                        this.txtMinimumLongitudinalReinforcement.Text = Min_Lon_Steel_Ratio.ToString();
                    }
                    // Runs every rule once, because the import changed many controls together.
                    validationList.ExecuteAll(new EventArgs(), new ValidationMessageList[0]);
                }
                else
                    MessageBox.Show(this, "Data failed to import", "Invalid Format", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion
        #region Unique Methods

        /// <summary>
        /// Stores the case id in m_UpdatingCaseId and does nothing more.
        /// </summary>
        public void setCurrentCase(long caseId)
        {
            m_UpdatingCaseId = caseId;
        }

        private void frmConcrete_VisibleChanged(object sender, EventArgs e)
        {
            // Centering runs both when the form is shown and when it is hidden.
            CSystemState.CenterForm(this);

            // When the form is shown, the controls are converted to the current system units, and
            // the units combo is set to match. The rules are reattached because hiding the form
            // detached them. Old messages are cleared and all rules are run fresh.
            if (Visible)
            {
                // A unit setting other than English or Metric matches neither branch. The controls
                // and cboUnitType are left as they were, but the rules are still reattached and
                // run.
                if (CSystemState.Units == MeasurementUnits.English)
                {
                    UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.English);
                    // Changing SelectedIndex raises cboUnitType_SelectedIndexChanged, which
                    // converts the controls to the same units again. If the index is already 0, no
                    // event fires.
                    cboUnitType.SelectedIndex = 0;
                }
                else if (CSystemState.Units == MeasurementUnits.Metric)
                {
                    UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.Metric);
                    cboUnitType.SelectedIndex = 1;
                }
                this.validationList.AttachAll();
                this.validationList.ResetAll();
                this.validationDisplay.Clear();
                this.validationList.TouchAll();
                this.validationList.ExecuteUnbound(new EventArgs(), validationDisplay);
            }
            else
            {
                // A hidden form detaches its rules so they do not run while the form is not
                // visible.
                this.validationList.DetatchAll();
                // Undoes frmConcrete_Activated, which adds the form to the top-most list only
                // while TopMost is set.
                CSystemState.removeFormFromTopMostList(this);
            }
        }

        private void cboUnitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any item other than "Metric" is treated as English.
            var ut = (cboUnitType.SelectedItem.ToString() == "Metric") ? MeasurementUnits.Metric : MeasurementUnits.English;
            // Only this form's controls are converted; CSystemState.Units is left alone. The next
            // time the form is shown, VisibleChanged switches the controls back to the system
            // units.
            UnitConverter.ConvertAllConvertableControls(this, ut);
        }

        private void frmConcrete_Activated(object sender, EventArgs e)
        {
            if (this.TopMost)
            {
                CSystemState.addFormToTopMostList(this);
            }
        }

        private void cmdSaveDefaultConcrete_Click(object sender, EventArgs e)
        {
            // The first save creates the default entry. UnloadControls then copies every control
            // into it, and the name is set back to the reserved "(default)" by which the database
            // load finds it again. No validation rule runs before SaveToDatabase.
            var c = CSystemState.DefaultConcreteData;
            if (c == null)
            {
                c = new CConcrete(false);
                c.Name = "(default)";
                CSystemState.DefaultConcreteData = c;
            }

            UnloadControls(c);
            c.Name = "(default)";
            // The saved object is the one LoadData clones for each blank entry, so later blank
            // entries start from these values.
            c.SaveToDatabase();
        }
        #endregion
        #region IValidatingForm - Validation methods

        private void ValidateName(object sender, EventArgs e, ValidationMethodInfo info)
        {
            #region Empty Check
            // The name checks run in this order, and only the first failure is reported, because
            // each one returns. The group's message is removed only when all checks pass.
            if (this.txtConcreteName.Text == "")
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_ConcreteName, "Required", ValidationSeverity.Blocker,
                                new FieldReference("Concrete name", this.txtConcreteName), " is required."));
                return;
            }
            #endregion
            #region Containing invalid characters
            // The character rule comes from CSystemState.IsAlphanumeric.
            if (!CSystemState.IsAlphanumeric(this.txtConcreteName.Text))
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_ConcreteName, "Invalid", ValidationSeverity.Blocker,
                                new FieldReference("Concrete name", this.txtConcreteName), " contains illegal non-alphanumeric characters."));
                return;
            }
            #endregion
            #region Duplicate Check
            if (IsNameUsed(this.txtConcreteName.Text))
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_ConcreteName, "Duplicate", ValidationSeverity.Blocker,
                                new FieldReference("Concrete name", this.txtConcreteName), " is already used. Please select another."));
                return;
            }
            #endregion
            #region Unnamed Check

            // "Unnamed" is the placeholder given to new entries in LoadData. It is refused,
            // ignoring case, so every saved entry gets a real name.
            if (string.Equals(this.txtConcreteName.Text, "Unnamed", StringComparison.OrdinalIgnoreCase))
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_ConcreteName, "Unchanged", ValidationSeverity.Blocker,
                                "Please give the ", new FieldReference("concrete a new name", this.txtConcreteName)));
                return;
            }
            #endregion

            #region Default is reserved
            // "(default)" is the name given to the default entry by cmdSaveDefaultConcrete_Click.
            // It is refused, ignoring case, for user entries.
            if (string.Equals(this.txtConcreteName.Text, "(default)", StringComparison.OrdinalIgnoreCase))
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_ConcreteName, "Reserved", ValidationSeverity.Blocker,
                                "\"(default)\" is a reserved ", new FieldReference("concrete", this.txtConcreteName), " name"));
                return;
            }
            #endregion
            validationDisplay.RemoveMessage(ValidationGroup_ConcreteName);
        }
        private void ValidateConcreteStrength(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            #region Empty Check
            // NaN is tested on Value, the number as it stands in the box. The thresholds below use
            // GetValueEnglish.
            if (double.IsNaN(this.tucConcrete.Value))
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_ConcreteStrength, "NaN", ValidationSeverity.Blocker,
                    new FieldReference("Concrete strength", this.tucConcrete), " is not a valid number"));
                return;
            }
            #endregion
            #region TinyCheck
            // Limits are compared in English units (ksi) whatever unit the form shows. Below 1.25
            // is an error, from 1.25 to below 2.5 is a warning, and above 5.0 is a warning.
            if (this.tucConcrete.GetValueEnglish(2) < 1.25)
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_ConcreteStrength, "LowError", ValidationSeverity.Error,
                    "The ", new FieldReference("concrete strength", this.tucConcrete), "  must be at least ", new UnitConvertingString(1.25, this.tucConcrete)));
                return;
            }
            if (this.tucConcrete.GetValueEnglish(2) < 2.5)
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_ConcreteStrength, "LowWarning", ValidationSeverity.Warning,
                    "The ", new FieldReference("concrete strength", this.tucConcrete), "  should be at least ", new UnitConvertingString(2.5, this.tucConcrete)));
                return;
            }
            #endregion
            #region TooBigCheck
            if (this.tucConcrete.GetValueEnglish(2) > 5.0)
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_ConcreteStrength, "HighWarning", ValidationSeverity.Warning,
                    "The ", new FieldReference("concrete strength", this.tucConcrete), "  should be at most ", new UnitConvertingString(5.0, this.tucConcrete)));
                return;
            }
            #endregion
            // This is reached only for values from 2.5 to 5.0 inclusive. For example, 4.0 clears
            // the group, 2.0 ends at LowWarning, 6.0 at HighWarning and 1.0 at LowError.
            validationDisplay.RemoveMessage(ValidationGroup_ConcreteStrength);
        }
        private void ValidateLongitudinalSteelYieldStrength(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            #region Empty Check
            if (double.IsNaN(this.tucLongSteel.Value))
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_LongitudinalSteelYieldStrength, "NaN", ValidationSeverity.Blocker,
                    new FieldReference("Longitudinal steel yield strength", this.tucLongSteel), " is not a valid number"));
                return;
            }
            #endregion
            #region TinyCheck
            // Compared in ksi: below 20 is an error, from 20 to below 40 is a warning, and above
            // 80 is a warning.
            if (this.tucLongSteel.GetValueEnglish(2) < 20.0)
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_LongitudinalSteelYieldStrength, "LowError"
                    , ValidationSeverity.Error,
                    "The ", new FieldReference("longitudinal steel yield strength", this.tucLongSteel), "  must be at least ", new UnitConvertingString(20.0, this.tucLongSteel)));
                return;
            }
            if (this.tucLongSteel.GetValueEnglish(2) < 40.0)
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_LongitudinalSteelYieldStrength, "LowWarning"
                    , ValidationSeverity.Warning,
                    "The ", new FieldReference("longitudinal steel yield strength", this.tucLongSteel), "  should be at least ", new UnitConvertingString(40.0, this.tucLongSteel)));
                return;
            }
            #endregion
            #region TooBigCheck
            if (this.tucLongSteel.GetValueEnglish(2) > 80.0)
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_LongitudinalSteelYieldStrength, "HighWarning"
                    , ValidationSeverity.Warning,
                    "The ", new FieldReference("longitudinal steel yield strength", this.tucLongSteel), "  must be at most ", new UnitConvertingString(80.0, this.tucLongSteel)));
                return;
            }
            #endregion
            // This is reached only for values from 40 to 80 inclusive. For example, 60 clears the
            // group, 30 ends at LowWarning, 90 at HighWarning and 15 at LowError.
            validationDisplay.RemoveMessage(ValidationGroup_LongitudinalSteelYieldStrength);
        }
        private void ValidateTieSteelYieldStrength(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            #region Empty Check
            if (double.IsNaN(this.tucTieSteel.Value))
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_TieSteelYieldStrength, "NaN", ValidationSeverity.Blocker,
                    new FieldReference("Tie steel yield strength", this.tucTieSteel), " is not a valid number"));
                return;
            }
            #endregion
            #region Consistency Suggestion
            // This is an exact comparison in ksi, so any value other than 60 exactly, such as
            // 60.5, gets the warning.
            if (this.tucTieSteel.GetValueEnglish(2) != 60)
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_TieSteelYieldStrength, "NonDefault", ValidationSeverity.Warning,
                    "The industry standard is ", new UnitConvertingString(60.0, this.tucTieSteel), " for ", new FieldReference("tie steel yield strength", this.tucTieSteel)));
                return;
            }
            #endregion
            validationDisplay.RemoveMessage(ValidationGroup_TieSteelYieldStrength);
        }
        /// <summary>
        /// There are no early returns here, so the cover label is updated even when the value is
        /// not a number.
        /// </summary>
        private void ValidateCover(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            #region Empty Check
            if (double.IsNaN(this.tucCover.Value))
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_Cover, "NaN", ValidationSeverity.Blocker,
                    new FieldReference("Cover", this.tucCover), " is not a valid number"));
            }
            #endregion
            #region TooSmallSuggestion
            else if (this.tucCover.GetValueEnglish(2) < 3.0)
            {
                // For example, a cover of 2.0 in lands here; exactly 3.0 does not.
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_Cover, "LowWarning", ValidationSeverity.Warning,
                    "Verify Concrete ", new FieldReference("Cover", this.tucCover), " Thickness"));
            }
            #endregion
            #region TooBigSuggestion
            else if (this.tucCover.GetValueEnglish(2) > 8.0)
            {
                // For example, 9.0 in lands here; exactly 8.0 does not.
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_Cover, "HighWarning", ValidationSeverity.Warning,
                    "Verify Concrete ", new FieldReference("Cover", this.tucCover), " Thickness"));
            }
            #endregion
            else
            {
                // By default no warnings are triggered
                validationDisplay.RemoveMessage(ValidationGroup_Cover);
            }

            // chkFullLengthAnchorBolt is one of this rule's triggers, which is how toggling the
            // option relabels the cover field.
            CoverDefinition(chkFullLengthAnchorBolt.Checked);
        }
        private void ValidateLongBarSizes(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            #region Input Check
            // The selection is re-resolved from the typed text, so typing a bar name selects that
            // bar. Text that matches no item's Name exactly yields null, which is reported as a
            // blocker.
            this.cboLong.SelectedItem = this.cboLong.Items.Cast<CConcreteBar>().Where(item => item.Name == this.cboLong.Text).FirstOrDefault();
            var bar = this.cboLong.SelectedItem as CConcreteBar;
            if (bar == null)
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_LongBars, "Required", ValidationSeverity.Blocker,
                    "A ", new FieldReference("longitudinal bar", this.cboLong), " selection is required"));
                return;
            }
            #endregion
            #region SmallSizeSuggest
            // The 18J warning applies only under TFAD.
            if (CToolControl.ActiveTool == CToolControl.ToolName.TFAD && CConcreteBar.Bar18J.Equals(bar))
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_LongBars, "NonStandard", ValidationSeverity.Warning,
                    "Industry practice doesn't recommends 18J ", new FieldReference("bars", this.cboLong), " for axially loaded foundation  "));

                return; //Early exit, nothing more to do
            }
            #endregion
            validationDisplay.RemoveMessage(ValidationGroup_LongBars);
            
        }
        private void ValidateTieBarSizes(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            #region Input Check
            // Same resolution as for cboLong, with the same need for CConcreteBar items. Typing a
            // tie bar's exact Name selects it.
            this.cboTie.SelectedItem = this.cboTie.Items.Cast<CConcreteBar>().Where(item => item.Name == this.cboTie.Text).FirstOrDefault();
            var bar = this.cboTie.SelectedItem as CConcreteBar;
            if (bar == null)
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_TieBars, "Required", ValidationSeverity.Blocker,
                    "A ", new FieldReference("tie bar", this.cboTie), " selection is required"));
                return;
            }
            #endregion
            #region LargeSizeSuggest
            // A tie bar of No. 10 or larger is only a warning, not a blocker.
            if (bar.Value >= 10)
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_TieBars, "MaxValue", ValidationSeverity.Warning,
                    "For constructability ", new FieldReference("tie bar size", this.cboTie), " should be less than No. 10."));

                return; //Early exit, nothing more to do
            }
            #endregion
            // For example, a No. 9 tie clears the group, and a No. 10 ends at the MaxValue
            // warning.
            validationDisplay.RemoveMessage(ValidationGroup_TieBars);
        }
        private void ValidateBarSizes(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            // Reads SelectedItem as ValidateLongBarSizes and ValidateTieBarSizes left it. Both
            // come before this rule under cboLong and cboTie in the constructor's list.
            var longBar = this.cboLong.SelectedItem as CConcreteBar;
            var tieBar = this.cboTie.SelectedItem as CConcreteBar;
            #region SizeRatio
            // This runs only when both bars are selected. For example, a No. 11 longitudinal bar
            // with a No. 3 tie is an error, while a No. 10 longitudinal bar with a No. 3 tie
            // passes.
            if (longBar != null && tieBar != null && longBar.Value > 10 && tieBar.Value < 4)
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_Bars, "Ratio", ValidationSeverity.Error,
                    "The ", new FieldReference("tie bar size", this.cboTie), "  must be No. 4 or greater when the "
                    , new FieldReference("longitudinal bar", this.cboLong), " is larger than No. 10.  ACI 318 Section 7.10.5.1 requires all "
                    , new FieldReference("longitudinal bars", this.cboLong), " in compression larger than No. 10 to have a minimum of No. 4 "
                    , new FieldReference("ties", this.cboTie), "."));
                return;
            }
            #endregion
            // Also reached when either bar is missing. A missing bar is reported under its own
            // group instead.
            validationDisplay.RemoveMessage(ValidationGroup_Bars);
        }

        private void ValidateBarMultiple(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            #region Input Check
            // The text must exactly match one of the list items "1" through "9". For example, "10"
            // or " 2" is reported as missing.
            if (!this.cboBarMultiple.Items.Contains(this.cboBarMultiple.Text))
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_BarMultiple, "Required", ValidationSeverity.Blocker,
                    "A ", new FieldReference("Bar multiple", this.cboBarMultiple), " selection is required"));
            }
            else
            {
                if (!int.TryParse(this.cboBarMultiple.Text, out _))
                {
                    validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_BarMultiple, "NaN", ValidationSeverity.Blocker,
                       new FieldReference("Bar multiple", this.cboBarMultiple), " is not a valid number"));
                }
                else
                {
                    validationDisplay.RemoveMessage(ValidationGroup_BarMultiple);
                }
            }
            #endregion
            //Modify Bar multiple according to FullLengthAnchorBolt option
            Default_BarMultiple_Accoording_FullLengthAnchorBoltOption(chkFullLengthAnchorBolt.Checked);
        }
        private void ValidateConcreteShearStress(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            #region Selection Check
            if (!this.rdoConcreteShearStressACIMethod.Checked && !this.rdoConcreteShearStressTORDERIOMethod.Checked)
            {
                // groupBox2 is named in the message because neither radio button alone is the
                // missing input.
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_ConcreteShearStress, "Required", ValidationSeverity.Blocker,
                    "A ", new FieldReference("Concrete Shear Stress", this.groupBox2), "  method selection is required."));
                return;
            }
            #endregion
            validationDisplay.RemoveMessage(ValidationGroup_ConcreteShearStress);
        }
        private void FullLengthAnchorBar(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            // Warn when full length anchor bolts are combined with a bar other than 18J
            var selectedLongBar = cboLong.SelectedItem as CConcreteBar;
            // The warning also appears when the option is checked and no long bar is selected,
            // because Equals is called with null.
            if (chkFullLengthAnchorBolt.Checked && !CConcreteBar.Bar18J.Equals(selectedLongBar))
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_FullLengthAnchorBar, "NonStandard", ValidationSeverity.Warning,
                    "Industry practice recommends 18J ", new FieldReference("bars", cboLong),
                    ".  Please verify with manufacturer of ",
                    new FieldReference("full length anchor bolts", chkFullLengthAnchorBolt), "."));
                return;
            }
            // Remove incompatible combination warning
            validationDisplay.RemoveMessage(ValidationGroup_FullLengthAnchorBar);
        }
        private void ConfigureFormForFullLengthAnchorBoltOption(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            // Registered in validationList like a rule, but it posts no message. It only shows or
            // hides the anchor bolt fields to match the checkbox.
            FullLenghtAnchorBoltsControlVisibles(chkFullLengthAnchorBolt.Checked);
        }
        private void CheckCustomMinimumReinforcementRatio(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            // Check custom input when it is visible
            if (txtMinimumLongitudinalReinforcement.Visible)
            {
                // Check non numeric input
                double input = 0;
                // double.TryParse is used directly here, whereas UnloadControls reads the same
                // text through CUtil.TryParseDouble.
                if (!double.TryParse(txtMinimumLongitudinalReinforcement.Text, out input))
                {
                    validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_CheckCustomMinimumReinforcementRatio, "NaN", ValidationSeverity.Blocker,
                      new FieldReference("Minimum Longitudinal Reinforcement", txtMinimumLongitudinalReinforcement), " is not a valid number"));
                }
                // Check unsual values ( <0.5% )
                else if (input >= 0.0 && input < 0.5)
                {
                    // For example, 0.3 lands here as a warning. An input of -1 skips this branch
                    // and falls to Negative, 9 falls to TooLarge, and 1.2 clears the group.
                    validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_CheckCustomMinimumReinforcementRatio, "Minimum", ValidationSeverity.Warning,
                      new FieldReference("Minimum Longitudinal Reinforcement", txtMinimumLongitudinalReinforcement), " might be too low (i.e. smaller than 0.5%). It is recommended to review this value"));
                }
                // Check negative number entry
                else if (input < 0.0)
                {
                    validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_CheckCustomMinimumReinforcementRatio, "Negative", ValidationSeverity.Blocker,
                      new FieldReference("Minimum Longitudinal Reinforcement", txtMinimumLongitudinalReinforcement), " must be a positive number"));
                }

                // Check TooLarge (i.e. >8%)
                else if (input > 8)
                {
                    validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_CheckCustomMinimumReinforcementRatio, "TooLarge", ValidationSeverity.Blocker,
                      new FieldReference("Minimum Longitudinal Reinforcement", txtMinimumLongitudinalReinforcement), " larger than 8%. This is the maximum longitudinal reinfocement prescribed in ACI 318.14, 10.6.1.1 "));
                }
                else
                {
                    // Reached for values from 0.5 to 8 inclusive.
                    validationDisplay.RemoveMessage(ValidationGroup_CheckCustomMinimumReinforcementRatio);
                }
            }

        }
        /// <summary>
        /// These controls are shown only with full length anchor bolts. They are hidden under TFAD.
        /// </summary>
        private void FullLenghtAnchorBoltsControlVisibles(bool Visible)
        {
            // One chained assignment gives the same flag to the diameter box, the bolt count box,
            // their two labels and the diameter unit label.
            tucAnchorBoltCircleDiameter.Visible =
            txtNumberAnchorBolt.Visible =
            label11.Visible = 
            label9.Visible =
            lblAnchorBoltCircleDiameterUnits.Visible =
            Visible;
        }
        /// <summary>
        /// The label is moved left when its text becomes longer, so its right edge stays beside the
        /// cover field.
        /// </summary>
        private void CoverDefinition(bool IsFullLengthAnchorBoltOptionActivated)
        {
            if (IsFullLengthAnchorBoltOptionActivated)
            {
                // Text and position are set together. The designer starts the label as "Minimum
                // Cover:" at x 172, and the plain "Cover:" sits 65 pixels further right, at x 237.
                label5.Text = "Minimum Cover:";
                label5.Location = new System.Drawing.Point(172, 127);
            }
            else
            {
                label5.Text = "Cover:";
                label5.Location = new System.Drawing.Point(237, 127);
            }
        }
        private void Default_BarMultiple_Accoording_FullLengthAnchorBoltOption(bool IsFullLengthAnchorBoltOptionActivated)
        {
            // The combo is enabled again when the option is turned off, but its value stays what
            // it was, for example the "1" forced earlier.
            cboBarMultiple.Enabled = !IsFullLengthAnchorBoltOptionActivated;
            if (IsFullLengthAnchorBoltOptionActivated)
            {
                // Setting Text to "1" raises cboBarMultiple's TextChanged, which marks the entry
                // dirty.
                cboBarMultiple.Text = "1";
                cboBarMultiple.SelectedItem = "1";
            }
        }

        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// CoverDefinition switches this label's text and position with the anchor bolt option.
        /// </summary>
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// The designer fills this combo and cboTie with strings. UpdateControls replaces them with
        /// CConcreteBar objects, which the bar rules and UnloadControls expect.
        /// </summary>
        private System.Windows.Forms.ComboBox cboLong;
        private System.Windows.Forms.ComboBox cboTie;
        /// <summary>
        /// This is the form's AcceptButton, so pressing Enter runs cmdOk_Click.
        /// </summary>
        private System.Windows.Forms.Button cmdOk;
        /// <summary>
        /// This is the form's CancelButton and has DialogResult Cancel, so pressing Escape runs
        /// cmdCancel_Click too.
        /// </summary>
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Label lblConcreteUnits;
        private System.Windows.Forms.Label lblLongSteelUnits;
        private System.Windows.Forms.Label lblCoverUnits;
        /// <summary>
        /// A DropDownList with English at index 0 and Metric at index 1, the indices
        /// frmConcrete_VisibleChanged selects.
        /// </summary>
        private System.Windows.Forms.ComboBox cboUnitType;
        /// <summary>
        /// The designer sets Value, ValueEnglish and ValueMetric of each TextBoxUnitConverter to
        /// NaN, so any field LoadData has not filled fails the NaN checks.
        /// </summary>
        private TextBoxUnitConverter tucConcrete;
        private TextBoxUnitConverter tucLongSteel;
        private TextBoxUnitConverter tucCover;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdoConcreteShearStressACIMethod;
        /// <summary>
        /// Checked by default in the designer; UpdateControls then sets it from the entry's stored
        /// method.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoConcreteShearStressTORDERIOMethod;
        private System.Windows.Forms.Button cmdSaveDefaultConcrete;
        /// <summary>
        /// Docked at the bottom of the form. Every rule posts to it and clears from it, and
        /// ValidateData asks it whether anything needs attention.
        /// </summary>
        private ValidationMessageList validationDisplay;
        /// <summary>
        /// Holds items "1" through "9" in the default editable style, so any text can be typed, and
        /// ValidateBarMultiple checks it against the items.
        /// </summary>
        private System.Windows.Forms.ComboBox cboBarMultiple;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// MaxLength 50 limits typed names only. Text set by code, as in btnImport_Click, is not
        /// cut to that length.
        /// </summary>
        private System.Windows.Forms.TextBox txtConcreteName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.CheckBox chkFullLengthAnchorBolt;
        private System.Windows.Forms.Label lblAnchorBoltCircleDiameterUnits;
        private TextBoxUnitConverter tucAnchorBoltCircleDiameter;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblTieSteelUnits;
        private TextBoxUnitConverter tucTieSteel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtNumberAnchorBolt;
        /// <summary>
        /// A DropDownList, so its index is always one of the three designer items or -1.
        /// </summary>
        private System.Windows.Forms.ComboBox cBoxMinimumReinforcementRatio;
        private System.Windows.Forms.TextBox txtMinimumLongitudinalReinforcement;
        /// <summary>
        /// Placed at nearly the same spot as txtMinimumLongitudinalReinforcement.
        /// SettingUpMinimumReinforcementLongitudinalRatio shows one of the two at a time.
        /// </summary>
        private System.Windows.Forms.PictureBox pBoxMinimumLongitudinalRatio;
        private System.Windows.Forms.Label lblMinimumReinforcementRatioUnit;

        [Description("Teh English or Metric unit control.")]
        private MeasurementUnits m_CurrentUnits = MeasurementUnits.English;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cboLong = new System.Windows.Forms.ComboBox();
            this.cboTie = new System.Windows.Forms.ComboBox();
            this.lblConcreteUnits = new System.Windows.Forms.Label();
            this.lblLongSteelUnits = new System.Windows.Forms.Label();
            this.lblCoverUnits = new System.Windows.Forms.Label();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cboUnitType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoConcreteShearStressACIMethod = new System.Windows.Forms.RadioButton();
            this.rdoConcreteShearStressTORDERIOMethod = new System.Windows.Forms.RadioButton();
            this.cmdSaveDefaultConcrete = new System.Windows.Forms.Button();
            this.cboBarMultiple = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtConcreteName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnImport = new System.Windows.Forms.Button();
            this.chkFullLengthAnchorBolt = new System.Windows.Forms.CheckBox();
            this.lblAnchorBoltCircleDiameterUnits = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblMinimumReinforcementRatioUnit = new System.Windows.Forms.Label();
            this.cBoxMinimumReinforcementRatio = new System.Windows.Forms.ComboBox();
            this.pBoxMinimumLongitudinalRatio = new System.Windows.Forms.PictureBox();
            this.txtMinimumLongitudinalReinforcement = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblTieSteelUnits = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tucTieSteel = new TextBoxUnitConverter(this.components);
            this.tucLongSteel = new TextBoxUnitConverter(this.components);
            this.tucAnchorBoltCircleDiameter = new TextBoxUnitConverter(this.components);
            this.validationDisplay = new ValidationMessageList();
            this.tucCover = new TextBoxUnitConverter(this.components);
            this.tucConcrete = new TextBoxUnitConverter(this.components);
            this.txtNumberAnchorBolt = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxMinimumLongitudinalRatio)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(155, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(135, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Concrete Strength:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(53, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(237, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "Longitudinal Steel Yield Strength:";
            this.toolTip1.SetToolTip(this.label4, "Steel Yield Strength is used for both longitudinal and shear steel design");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(172, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(117, 16);
            this.label5.TabIndex = 6;
            this.label5.Text = "Minimum Cover:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(104, 157);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(186, 16);
            this.label6.TabIndex = 7;
            this.label6.Text = "Longitudinal Bar Size No.:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(165, 187);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(125, 16);
            this.label7.TabIndex = 8;
            this.label7.Text = "Tie Bar Size No.:";
            // 
            // cboLong
            // 
            this.cboLong.FormattingEnabled = true;
            this.cboLong.Items.AddRange(new object[] {
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "14",
            "18"});
            this.cboLong.Location = new System.Drawing.Point(296, 154);
            this.cboLong.Name = "cboLong";
            this.cboLong.Size = new System.Drawing.Size(121, 24);
            this.cboLong.TabIndex = 6;
            this.cboLong.SelectedIndexChanged += new System.EventHandler(this.cboLong_SelectedIndexChanged);
            // 
            // cboTie
            // 
            this.cboTie.FormattingEnabled = true;
            this.cboTie.Items.AddRange(new object[] {
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "14",
            "18"});
            this.cboTie.Location = new System.Drawing.Point(296, 184);
            this.cboTie.Name = "cboTie";
            this.cboTie.Size = new System.Drawing.Size(121, 24);
            this.cboTie.TabIndex = 7;
            this.cboTie.SelectedIndexChanged += new System.EventHandler(this.cboTie_SelectedIndexChanged);
            // 
            // lblConcreteUnits
            // 
            this.lblConcreteUnits.AutoSize = true;
            this.lblConcreteUnits.Location = new System.Drawing.Point(423, 43);
            this.lblConcreteUnits.Name = "lblConcreteUnits";
            this.lblConcreteUnits.Size = new System.Drawing.Size(28, 16);
            this.lblConcreteUnits.TabIndex = 18;
            this.lblConcreteUnits.Text = "ksi";
            // 
            // lblLongSteelUnits
            // 
            this.lblLongSteelUnits.AutoSize = true;
            this.lblLongSteelUnits.Location = new System.Drawing.Point(423, 71);
            this.lblLongSteelUnits.Name = "lblLongSteelUnits";
            this.lblLongSteelUnits.Size = new System.Drawing.Size(28, 16);
            this.lblLongSteelUnits.TabIndex = 19;
            this.lblLongSteelUnits.Text = "ksi";
            this.toolTip1.SetToolTip(this.lblLongSteelUnits, "Steel Yield Strength is used for both longitudinal and shear steel design");
            // 
            // lblCoverUnits
            // 
            this.lblCoverUnits.AutoSize = true;
            this.lblCoverUnits.Location = new System.Drawing.Point(423, 127);
            this.lblCoverUnits.Name = "lblCoverUnits";
            this.lblCoverUnits.Size = new System.Drawing.Size(20, 16);
            this.lblCoverUnits.TabIndex = 20;
            this.lblCoverUnits.Text = "in";
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(285, 485);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 16;
            this.cmdOk.Text = "Ok";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(404, 485);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 17;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cboUnitType
            // 
            this.cboUnitType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnitType.FormattingEnabled = true;
            this.cboUnitType.Items.AddRange(new object[] {
            "English",
            "Metric"});
            this.cboUnitType.Location = new System.Drawing.Point(9, 21);
            this.cboUnitType.Name = "cboUnitType";
            this.cboUnitType.Size = new System.Drawing.Size(112, 24);
            this.cboUnitType.TabIndex = 6;
            this.cboUnitType.TabStop = false;
            this.cboUnitType.SelectedIndexChanged += new System.EventHandler(this.cboUnitType_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboUnitType);
            this.groupBox1.Location = new System.Drawing.Point(130, 485);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(137, 52);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Units";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox2.Controls.Add(this.rdoConcreteShearStressACIMethod);
            this.groupBox2.Controls.Add(this.rdoConcreteShearStressTORDERIOMethod);
            this.groupBox2.Location = new System.Drawing.Point(136, 323);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(224, 75);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Concrete Shear Stress";
            // 
            // rdoConcreteShearStressACIMethod
            // 
            this.rdoConcreteShearStressACIMethod.Image = global::TORDERIO.Properties.Resources.ACIMethodEq;
            this.rdoConcreteShearStressACIMethod.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdoConcreteShearStressACIMethod.Location = new System.Drawing.Point(10, 41);
            this.rdoConcreteShearStressACIMethod.Name = "rdoConcreteShearStressACIMethod";
            this.rdoConcreteShearStressACIMethod.Size = new System.Drawing.Size(205, 28);
            this.rdoConcreteShearStressACIMethod.TabIndex = 2;
            this.rdoConcreteShearStressACIMethod.Text = "ACI";
            this.rdoConcreteShearStressACIMethod.UseVisualStyleBackColor = true;
            this.rdoConcreteShearStressACIMethod.CheckedChanged += new System.EventHandler(this.radioSelectionChanged);
            // 
            // rdoConcreteShearStressTORDERIOMethod
            // 
            this.rdoConcreteShearStressTORDERIOMethod.Checked = true;
            this.rdoConcreteShearStressTORDERIOMethod.Image = global::TORDERIO.Properties.Resources.TORDERIOMethodEq;
            this.rdoConcreteShearStressTORDERIOMethod.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdoConcreteShearStressTORDERIOMethod.Location = new System.Drawing.Point(10, 15);
            this.rdoConcreteShearStressTORDERIOMethod.Name = "rdoConcreteShearStressTORDERIOMethod";
            this.rdoConcreteShearStressTORDERIOMethod.Size = new System.Drawing.Size(205, 28);
            this.rdoConcreteShearStressTORDERIOMethod.TabIndex = 1;
            this.rdoConcreteShearStressTORDERIOMethod.TabStop = true;
            this.rdoConcreteShearStressTORDERIOMethod.Text = "TORDERIO Method";
            this.rdoConcreteShearStressTORDERIOMethod.UseVisualStyleBackColor = true;
            this.rdoConcreteShearStressTORDERIOMethod.CheckedChanged += new System.EventHandler(this.radioSelectionChanged);
            // 
            // cmdSaveDefaultConcrete
            // 
            this.cmdSaveDefaultConcrete.Location = new System.Drawing.Point(285, 514);
            this.cmdSaveDefaultConcrete.Name = "cmdSaveDefaultConcrete";
            this.cmdSaveDefaultConcrete.Size = new System.Drawing.Size(194, 23);
            this.cmdSaveDefaultConcrete.TabIndex = 18;
            this.cmdSaveDefaultConcrete.Text = "Save as Default Concrete";
            this.cmdSaveDefaultConcrete.UseVisualStyleBackColor = true;
            this.cmdSaveDefaultConcrete.Click += new System.EventHandler(this.cmdSaveDefaultConcrete_Click);
            // 
            // cboBarMultiple
            // 
            this.cboBarMultiple.FormattingEnabled = true;
            this.cboBarMultiple.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cboBarMultiple.Location = new System.Drawing.Point(296, 214);
            this.cboBarMultiple.Name = "cboBarMultiple";
            this.cboBarMultiple.Size = new System.Drawing.Size(121, 24);
            this.cboBarMultiple.TabIndex = 8;
            this.cboBarMultiple.TextChanged += new System.EventHandler(this.cboBarMultiple_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(108, 217);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(182, 16);
            this.label1.TabIndex = 24;
            this.label1.Text = "Longitudinal Bar Multiple:";
            // 
            // txtConcreteName
            // 
            this.txtConcreteName.Location = new System.Drawing.Point(296, 12);
            this.txtConcreteName.MaxLength = 50;
            this.txtConcreteName.Name = "txtConcreteName";
            this.txtConcreteName.Size = new System.Drawing.Size(183, 22);
            this.txtConcreteName.TabIndex = 1;
            this.txtConcreteName.TextChanged += new System.EventHandler(this.txtConcreteName_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(171, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 16);
            this.label2.TabIndex = 46;
            this.label2.Text = "Concrete Name:";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(37, 507);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 14;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // chkFullLengthAnchorBolt
            // 
            this.chkFullLengthAnchorBolt.AutoSize = true;
            this.chkFullLengthAnchorBolt.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkFullLengthAnchorBolt.Location = new System.Drawing.Point(125, 244);
            this.chkFullLengthAnchorBolt.Name = "chkFullLengthAnchorBolt";
            this.chkFullLengthAnchorBolt.Size = new System.Drawing.Size(185, 20);
            this.chkFullLengthAnchorBolt.TabIndex = 9;
            this.chkFullLengthAnchorBolt.Text = "Full Length Anchor Bolt";
            this.chkFullLengthAnchorBolt.UseVisualStyleBackColor = true;
            this.chkFullLengthAnchorBolt.CheckedChanged += new System.EventHandler(this.chkFullLengthAnchorBolt_CheckedChanged);
            // 
            // lblAnchorBoltCircleDiameterUnits
            // 
            this.lblAnchorBoltCircleDiameterUnits.AutoSize = true;
            this.lblAnchorBoltCircleDiameterUnits.Location = new System.Drawing.Point(423, 273);
            this.lblAnchorBoltCircleDiameterUnits.Name = "lblAnchorBoltCircleDiameterUnits";
            this.lblAnchorBoltCircleDiameterUnits.Size = new System.Drawing.Size(20, 16);
            this.lblAnchorBoltCircleDiameterUnits.TabIndex = 51;
            this.lblAnchorBoltCircleDiameterUnits.Text = "in";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(97, 273);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(193, 16);
            this.label9.TabIndex = 50;
            this.label9.Text = "Anchor bolt circle diameter";
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(108, 301);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(170, 16);
            this.label11.TabIndex = 53;
            this.label11.Text = "Number of Anchor Bolts";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox3.Controls.Add(this.lblMinimumReinforcementRatioUnit);
            this.groupBox3.Controls.Add(this.cBoxMinimumReinforcementRatio);
            this.groupBox3.Controls.Add(this.txtMinimumLongitudinalReinforcement);
            this.groupBox3.Controls.Add(this.pBoxMinimumLongitudinalRatio);
            this.groupBox3.Location = new System.Drawing.Point(12, 404);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(473, 75);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Minimum Longitudinal Reinforcement Ratio";
            // 
            // lblMinimumReinforcementRatioUnit
            // 
            this.lblMinimumReinforcementRatioUnit.AutoSize = true;
            this.lblMinimumReinforcementRatioUnit.Location = new System.Drawing.Point(442, 33);
            this.lblMinimumReinforcementRatioUnit.Name = "lblMinimumReinforcementRatioUnit";
            this.lblMinimumReinforcementRatioUnit.Size = new System.Drawing.Size(21, 16);
            this.lblMinimumReinforcementRatioUnit.TabIndex = 3;
            this.lblMinimumReinforcementRatioUnit.Text = "%";
            // 
            // cBoxMinimumReinforcementRatio
            // 
            this.cBoxMinimumReinforcementRatio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxMinimumReinforcementRatio.FormattingEnabled = true;
            this.cBoxMinimumReinforcementRatio.Items.AddRange(new object[] {
            "0.5% Minimum Longitudinal Steel",
            "                       ACI Column Method",
            "                                              Custom"});
            this.cBoxMinimumReinforcementRatio.Location = new System.Drawing.Point(6, 33);
            this.cBoxMinimumReinforcementRatio.Name = "cBoxMinimumReinforcementRatio";
            this.cBoxMinimumReinforcementRatio.Size = new System.Drawing.Size(260, 24);
            this.cBoxMinimumReinforcementRatio.TabIndex = 0;
            this.cBoxMinimumReinforcementRatio.SelectedIndexChanged += new System.EventHandler(this.SettingUpMinimumReinforcementLongitudinalRatio);
            // 
            // pBoxMinimumLongitudinalRatio
            // 
            this.pBoxMinimumLongitudinalRatio.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pBoxMinimumLongitudinalRatio.Image = global::TORDERIO.Properties.Resources.MinLongitudinalSteelRatio_ACIMethod;
            this.pBoxMinimumLongitudinalRatio.Location = new System.Drawing.Point(285, 33);
            this.pBoxMinimumLongitudinalRatio.Name = "pBoxMinimumLongitudinalRatio";
            this.pBoxMinimumLongitudinalRatio.Size = new System.Drawing.Size(154, 22);
            this.pBoxMinimumLongitudinalRatio.TabIndex = 2;
            this.pBoxMinimumLongitudinalRatio.TabStop = false;
            // 
            // txtMinimumLongitudinalReinforcement
            // 
            this.txtMinimumLongitudinalReinforcement.Location = new System.Drawing.Point(284, 33);
            this.txtMinimumLongitudinalReinforcement.Name = "txtMinimumLongitudinalReinforcement";
            this.txtMinimumLongitudinalReinforcement.Size = new System.Drawing.Size(147, 22);
            this.txtMinimumLongitudinalReinforcement.TabIndex = 1;
            this.txtMinimumLongitudinalReinforcement.TextChanged += new System.EventHandler(this.txtMinimumLongitudinalReinforcement_TextChanged);
            //
            // lblTieSteelUnits
            //
            this.lblTieSteelUnits.AutoSize = true;
            this.lblTieSteelUnits.Location = new System.Drawing.Point(423, 99);
            this.lblTieSteelUnits.Name = "lblTieSteelUnits";
            this.lblTieSteelUnits.Size = new System.Drawing.Size(28, 16);
            this.lblTieSteelUnits.TabIndex = 69;
            this.lblTieSteelUnits.Text = "ksi";
            this.toolTip1.SetToolTip(this.lblTieSteelUnits, "Steel Yield Strength is used for both longitudinal and shear steel design");
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(114, 99);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(176, 16);
            this.label10.TabIndex = 68;
            this.label10.Text = "Tie Steel Yield Strength:";
            this.toolTip1.SetToolTip(this.label10, "Steel Yield Strength is used for both longitudinal and shear steel design");
            // 
            // tucTieSteel
            // 
            this.tucTieSteel.AssociatedUnitLabel = this.lblTieSteelUnits;
            this.tucTieSteel.CurrentUnitType = MeasurementUnits.English;
            this.tucTieSteel.ForcePositive = true;
            this.tucTieSteel.Location = new System.Drawing.Point(296, 96);
            this.tucTieSteel.Name = "tucTieSteel";
            this.tucTieSteel.NumberFormat = "";
            this.tucTieSteel.Size = new System.Drawing.Size(121, 22);
            this.tucTieSteel.TabIndex = 4;
            this.toolTip1.SetToolTip(this.tucTieSteel, "Steel Yield Strength is used for both longitudinal and shear steel design");
            this.tucTieSteel.UnitFormat = "<UNITS>";
            this.tucTieSteel.UnitsEnglish = "ksi";
            this.tucTieSteel.UnitsMetric = "MPa";
            this.tucTieSteel.Value = double.NaN;
            this.tucTieSteel.ValueEnglish = double.NaN;
            this.tucTieSteel.ValueMetric = double.NaN;
            this.tucTieSteel.TextChanged += new System.EventHandler(this.txtSteel_TextChanged);
            // 
            // tucLongSteel
            // 
            this.tucLongSteel.AssociatedUnitLabel = this.lblLongSteelUnits;
            this.tucLongSteel.CurrentUnitType = MeasurementUnits.English;
            this.tucLongSteel.ForcePositive = true;
            this.tucLongSteel.Location = new System.Drawing.Point(296, 68);
            this.tucLongSteel.Name = "tucLongSteel";
            this.tucLongSteel.NumberFormat = "";
            this.tucLongSteel.Size = new System.Drawing.Size(121, 22);
            this.tucLongSteel.TabIndex = 3;
            this.toolTip1.SetToolTip(this.tucLongSteel, "Steel Yield Strength is used for both longitudinal and shear steel design");
            this.tucLongSteel.UnitFormat = "<UNITS>";
            this.tucLongSteel.UnitsEnglish = "ksi";
            this.tucLongSteel.UnitsMetric = "MPa";
            this.tucLongSteel.Value = double.NaN;
            this.tucLongSteel.ValueEnglish = double.NaN;
            this.tucLongSteel.ValueMetric = double.NaN;
            this.tucLongSteel.TextChanged += new System.EventHandler(this.txtSteel_TextChanged);
            // 
            // tucAnchorBoltCircleDiameter
            // 
            this.tucAnchorBoltCircleDiameter.AssociatedUnitLabel = this.lblAnchorBoltCircleDiameterUnits;
            this.tucAnchorBoltCircleDiameter.CurrentUnitType = MeasurementUnits.English;
            this.tucAnchorBoltCircleDiameter.ForcePositive = true;
            this.tucAnchorBoltCircleDiameter.Location = new System.Drawing.Point(296, 270);
            this.tucAnchorBoltCircleDiameter.Name = "tucAnchorBoltCircleDiameter";
            this.tucAnchorBoltCircleDiameter.NumberFormat = "";
            this.tucAnchorBoltCircleDiameter.ShowValueWhenDisabled = false;
            this.tucAnchorBoltCircleDiameter.Size = new System.Drawing.Size(121, 22);
            this.tucAnchorBoltCircleDiameter.TabIndex = 10;
            this.tucAnchorBoltCircleDiameter.UnitFormat = "<UNITS>";
            this.tucAnchorBoltCircleDiameter.UnitsEnglish = "in";
            this.tucAnchorBoltCircleDiameter.UnitsMetric = "cm";
            this.tucAnchorBoltCircleDiameter.Value = double.NaN;
            this.tucAnchorBoltCircleDiameter.ValueEnglish = double.NaN;
            this.tucAnchorBoltCircleDiameter.ValueMetric = double.NaN;
            this.tucAnchorBoltCircleDiameter.TextChanged += new System.EventHandler(this.tucAnchorBoltCircleDiameter_TextChanged);
            // 
            // validationDisplay
            // 
            this.validationDisplay.AllowWebBrowserDrop = false;
            this.validationDisplay.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.validationDisplay.IsWebBrowserContextMenuEnabled = false;
            this.validationDisplay.Location = new System.Drawing.Point(0, 548);
            this.validationDisplay.MinimumSize = new System.Drawing.Size(20, 20);
            this.validationDisplay.Name = "validationDisplay";
            this.validationDisplay.Size = new System.Drawing.Size(497, 107);
            this.validationDisplay.TabIndex = 22;
            // 
            // tucCover
            // 
            this.tucCover.AssociatedUnitLabel = this.lblCoverUnits;
            this.tucCover.CurrentUnitType = MeasurementUnits.English;
            this.tucCover.ForcePositive = true;
            this.tucCover.Location = new System.Drawing.Point(296, 124);
            this.tucCover.Name = "tucCover";
            this.tucCover.NumberFormat = "";
            this.tucCover.Size = new System.Drawing.Size(121, 22);
            this.tucCover.TabIndex = 5;
            this.tucCover.UnitFormat = "<UNITS>";
            this.tucCover.UnitsEnglish = "in";
            this.tucCover.UnitsMetric = "mm";
            this.tucCover.Value = double.NaN;
            this.tucCover.ValueEnglish = double.NaN;
            this.tucCover.ValueMetric = double.NaN;
            this.tucCover.TextChanged += new System.EventHandler(this.txtCover_TextChanged);
            // 
            // tucConcrete
            // 
            this.tucConcrete.AssociatedUnitLabel = this.lblConcreteUnits;
            this.tucConcrete.CurrentUnitType = MeasurementUnits.English;
            this.tucConcrete.ForcePositive = true;
            this.tucConcrete.Location = new System.Drawing.Point(296, 40);
            this.tucConcrete.Name = "tucConcrete";
            this.tucConcrete.NumberFormat = "";
            this.tucConcrete.Size = new System.Drawing.Size(121, 22);
            this.tucConcrete.TabIndex = 2;
            this.tucConcrete.UnitFormat = "<UNITS>";
            this.tucConcrete.UnitsEnglish = "ksi";
            this.tucConcrete.UnitsMetric = "MPa";
            this.tucConcrete.Value = double.NaN;
            this.tucConcrete.ValueEnglish = double.NaN;
            this.tucConcrete.ValueMetric = double.NaN;
            this.tucConcrete.TextChanged += new System.EventHandler(this.txtConcrete_TextChanged);
            // 
            // txtNumberAnchorBolt
            // 
            this.txtNumberAnchorBolt.Location = new System.Drawing.Point(296, 301);
            this.txtNumberAnchorBolt.Name = "txtNumberAnchorBolt";
            this.txtNumberAnchorBolt.Size = new System.Drawing.Size(121, 22);
            this.txtNumberAnchorBolt.TabIndex = 70;
            this.txtNumberAnchorBolt.TextChanged += new System.EventHandler(this.txtNumberAnchorBolt_TextChanged);
            // 
            // frmConcrete
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(497, 655);
            this.ControlBox = false;
            this.Controls.Add(this.txtNumberAnchorBolt);
            this.Controls.Add(this.lblTieSteelUnits);
            this.Controls.Add(this.tucTieSteel);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lblAnchorBoltCircleDiameterUnits);
            this.Controls.Add(this.tucAnchorBoltCircleDiameter);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.chkFullLengthAnchorBolt);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.txtConcreteName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboBarMultiple);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.validationDisplay);
            this.Controls.Add(this.cmdSaveDefaultConcrete);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblCoverUnits);
            this.Controls.Add(this.lblLongSteelUnits);
            this.Controls.Add(this.lblConcreteUnits);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.tucCover);
            this.Controls.Add(this.tucLongSteel);
            this.Controls.Add(this.tucConcrete);
            this.Controls.Add(this.cboTie);
            this.Controls.Add(this.cboLong);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConcrete";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Concrete Design";
            this.Activated += new System.EventHandler(this.frmConcrete_Activated);
            this.VisibleChanged += new System.EventHandler(this.frmConcrete_VisibleChanged);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxMinimumLongitudinalRatio)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
