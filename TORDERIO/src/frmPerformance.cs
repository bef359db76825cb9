/*
 * Edits one performance-criteria record: a name plus total and nonrecoverable deflection and
 * rotation values, stored in English units. The host calls LoadData, which may clone the record,
 * and then shows the form. Showing the form sets the display units and attaches the validation
 * checks, and hiding it detaches them. On OK the checks post blockers or warnings into
 * validationDisplay under per-check group keys. If none blocks, UnloadControls copies the fields
 * into m_Performance and a static Add or Update event fires, chosen by m_NewPerformance. The
 * TextChanged handlers set DirtyFlag, and that flag decides whether OK validates at all and what
 * GetData returns.
 */
#nullable disable

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TORDERIO.Properties;
using TORDERIO.Validation;

namespace TORDERIO;

/// <summary>
/// The form is hidden rather than closed after use, so one instance and its validation list serve
/// many edits, and every show must reset the state left by the last one.
/// </summary>
public class frmPerformance : Form, IFADDataSectionForms
{
    #region legacy variables/enums

    /// <summary>
    /// The record being edited: a fresh one, a clone, or the caller's own object, depending on how
    /// LoadData was called; both events and GetData hand out this reference.
    /// </summary>
    private CPerformance m_Performance;
    /// <summary>
    /// True for a null or cloned input. It picks the Add event over Update, turns on the
    /// duplicate-name check, and is the condition under which GetData can return null.
    /// </summary>
    private bool m_NewPerformance;
    private long m_UpdatingCaseId;

    /// <summary>
    /// Built once in the constructor and attached or detached each time the form is shown or
    /// hidden; each entry pairs a control with the check that reruns for it.
    /// </summary>
    private readonly ValidationMethodList validationList;

    /// <summary>
    /// Each check adds and removes only its own group key, so clearing one check never erases
    /// another check's message.
    /// </summary>
    private const string ValidationGroup_Name = "00_ValidationGroupName";

    /// <summary>
    /// ValidateTotal posts both its Required blocker and its OnlyNeedOne warning under this one
    /// key, so a single RemoveMessage clears whichever of them is showing.
    /// </summary>
    private const string ValidationGroup_Total = "10_ValidationGroup_Total";
    private const string ValidationGroup_TotalDeflection = "11_ValidationGroup_TotalDeflection";
    private const string ValidationGroup_TotalRotation = "12_ValidationGroup_TotalRotation";

    /// <summary>
    /// Shared in the same way by the Required and OnlyNeedOne messages of ValidateNR.
    /// </summary>
    private const string ValidationGroup_NR = "20_ValidationGroup_NR";
    private const string ValidationGroup_NRDisplacement = "21_ValidationGroup_NRDisplacement";
    private const string ValidationGroup_NRRotation = "22_ValidationGroup_NRRotation";

    public frmPerformance()
    {
        // This must run before the validation list is built, because the list captures the control
        // fields, which are still null until the designer code creates them.
        InitializeComponent();

        this.Icon = Resources.TORDERIO_Icon;

        // Each total and nonrecoverable field is registered twice: once for the pair check shared
        // with its partner field, so editing either one reruns it, and once for its own range
        // check.
        validationList = new ValidationMethodList(new[]
        {
            new ValidationMethodInfo(txtPerformanceName, ValidateName),

            new ValidationMethodInfo(tucTotalDeflection, ValidateTotal),
            new ValidationMethodInfo(tucRotation, ValidateTotal),
            new ValidationMethodInfo(tucTotalDeflection, ValidateTotalDeflection),
            new ValidationMethodInfo(tucRotation, ValidateTotalRotation),

            new ValidationMethodInfo(tucNRDeflection, ValidateNR),
            new ValidationMethodInfo(tucNRRotation, ValidateNR),
            new ValidationMethodInfo(tucNRDeflection,ValidateNRDisplacement),
            new ValidationMethodInfo(tucNRRotation,ValidateNRRotation),
        });
    }

    #endregion
    #region Delegates and Events

    /// <summary>
    /// These events are static, so handlers receive criteria from every instance and are held until
    /// they unsubscribe.
    /// </summary>
    public delegate void AddPerformanceEventHandler(CPerformance AddPerformanceEventData);
    //Delegate sub

    public static event AddPerformanceEventHandler AddPerformanceEvent;

    public delegate void UpdatePerformanceEventHandler(CPerformance UpdatePerformanceEventData);
    //Delegate sub

    public static event UpdatePerformanceEventHandler UpdatePerformanceEvent;

    /// <summary>
    /// Handlers receive m_Performance itself, so cmdOk_Click unloads the controls into it before
    /// raising either event.
    /// </summary>
    private void RaiseAddPerformanceEvent()
    {
        // Raise the event in a thread-safe manner using the ?. operator.
        var eventName = AddPerformanceEvent;
        eventName?.Invoke(m_Performance);
    }

    /// <summary>
    /// For an existing record m_Performance is the caller's own object, so handlers see an object
    /// that has already been changed in place.
    /// </summary>
    private void RaiseUpdatePerformanceEvent()
    {
        // Raise the event in a thread-safe manner using the ?. operator.
        var eventName = UpdatePerformanceEvent;
        eventName?.Invoke(m_Performance);
    }
    #endregion

    #region IFADDataSectionForms

    /// <summary>
    /// Passes false, so a non-null section is edited in place rather than copied.
    /// </summary>
    public void LoadData(CFADDataSection Performance)
    {
        //Sets the local performance to Data
        //The second parameter is false because we dont want to clone

        LoadData(Performance, false);
    }

    /// <summary>
    /// Three cases. A null section gives a fresh record, a clone gives a copy treated as new, and
    /// anything else is the caller's object, kept as existing with its DirtyFlag unchanged. The
    /// cast throws if a non-null section is not a CPerformance.
    /// </summary>
    public void LoadData(CFADDataSection Performance, bool clonePerformance)
    {
        //Has the parameter Performance been set yet?
        if (Performance == null)
        {
            m_Performance = new CPerformance(false);
            m_NewPerformance = true;
            // Starting dirty makes OK run validation and raise Add, instead of taking the early
            // close path reserved for unedited records.
            m_Performance.DirtyFlag = true;
        }
        else if (clonePerformance)
        {
            // A clone is treated as new, so its name is checked for duplicates and OK raises the
            // Add event rather than Update.
            m_Performance = ((CPerformance)Performance).Clone();
            m_NewPerformance = true;
            m_Performance.DirtyFlag = true;
        }
        else
        {
            // Edits go straight into the caller's object, not a copy.
            m_Performance = (CPerformance)Performance;
            m_NewPerformance = false;
        }

        // Setting the controls fires their TextChanged handlers, which mark the section dirty.
        // Saving and restoring the flag keeps a plain load from making an untouched existing
        // record look edited.
        var temporaryDirtyFlagValue = m_Performance.DirtyFlag;
        // True is passed so all five fields are written from the record.
        UpdateControls(m_Performance, true);
        m_Performance.DirtyFlag = temporaryDirtyFlagValue;
    }

    /// <summary>
    /// For an existing record the reference is returned whether or not it was edited.
    /// </summary>
    public CFADDataSection GetData()
    {
        // A new section that was never marked dirty yields null, so the caller has nothing to
        // save.
        if (!m_Performance.DirtyFlag && m_NewPerformance)
            return null;
        return m_Performance;
    }

    /// <summary>
    /// With updateWritableFields false nothing is changed. The cast throws if the section is not a
    /// CPerformance.
    /// </summary>
    public void UpdateControls(CFADDataSection DataSection, bool updateWritableFields)
    {
        if (updateWritableFields)
        {
            var p = (CPerformance)DataSection;
            txtPerformanceName.Text = p.Name;
            // The stored values are always English; each control converts them for display.
            tucTotalDeflection.ValueEnglish = p.TotalDeflection;
            tucRotation.ValueEnglish = p.TotalRotation;
            tucNRDeflection.ValueEnglish = p.NonrecoverableDeflection;
            tucNRRotation.ValueEnglish = p.NonrecoverableRotation;
        }
    }

    /// <summary>
    /// All five values are overwritten from the controls each time, whether or not each field was
    /// edited.
    /// </summary>
    public void UnloadControls(CFADDataSection DataSection)
    {
        var p = (CPerformance)DataSection;

        // The stored name is trimmed, while ValidateName checks the untrimmed text.
        p.Name = txtPerformanceName.Text.Trim();
        // Values are read back in English units whatever units are displayed.
        p.TotalDeflection = tucTotalDeflection.ValueEnglish;
        p.TotalRotation = tucRotation.ValueEnglish;
        p.NonrecoverableDeflection = tucNRDeflection.ValueEnglish;
        p.NonrecoverableRotation = tucNRRotation.ValueEnglish;
    }

    /// <summary>
    /// SelectedIndexChanged fires only if the index actually changes, so calling this when English
    /// is already selected does not reconvert the controls.
    /// </summary>
    public void Init()
    {
        cboUnitType.SelectedIndex = 0;
    }

    /// <summary>
    /// The DataSection argument is not read. The result depends only on the controls and on the
    /// messages the checks leave in validationDisplay.
    /// </summary>
    public bool ValidateData(CFADDataSection DataSection)
    {
        // Touching every field first lets AllDependenciesTouched pass, so the "Required" blockers
        // appear on OK even for fields the user never edited.
        validationList.TouchAll();
        validationList.ExecuteAll(new EventArgs());

        return !validationDisplay.RequiresUserAttention();
    }

    /// <summary>
    /// Shared by the OK and Cancel paths, so both clear the case id and hide the form the same way.
    /// </summary>
    public void FinishedWithForm()
    {
        // The form is hidden, not closed, so this instance is reused. Hide raises VisibleChanged,
        // which detaches validation.
        m_UpdatingCaseId = 0;
        Hide();
    }

    #endregion

    //Takes the database filename and searches for collision within the same database
    private bool IsNameUsed(string Name)
    {
        // Scans every value in the global collection, so the cost grows with the number of stored
        // records. Example: a new record named "Beam" matches an entry "Beam" but not "beam".
        var IsUsed = false;
        // Only new sections are checked, since an existing one would always match its own entry.
        // The == comparison is case-sensitive.
        if (m_NewPerformance)
        {
            var PerfCollection = CSystemState.PerformanceCollection;
            foreach (var MyPerf in PerfCollection.Values)
                if (Name == MyPerf.Name)
                {
                    IsUsed = true;
                    break;
                }
        }

        return IsUsed;
    }

    #region Event Handlers

    /// <summary>
    /// There are three outcomes. An unedited record closes with OK. A failed association check or
    /// failed validation leaves the form open with no result set. A valid edit is unloaded,
    /// announced by event and closed.
    /// </summary>
    private void cmdOk_Click(object sender, EventArgs e)
    {
        // With no edits, OK closes without validating or raising any event.
        if (!m_Performance.DirtyFlag)
        {
            FinishedWithForm();
            DialogResult = DialogResult.OK;
        }
        else if (m_Performance.CheckForMultipleAssociations())
        {
            // The rules read the form, so the values reach m_Performance only once they validate,
            // and a refused OK followed by Cancel leaves the caller's object as it was.
            if (ValidateData(m_Performance))
            {
                UnloadControls(m_Performance); //Pulls the information off the form and into the class object.
                //Need to check if this is a new or updated performance
                if (m_NewPerformance)
                    RaiseAddPerformanceEvent();
                else
                    RaiseUpdatePerformanceEvent();

                FinishedWithForm();
                DialogResult = DialogResult.OK;
            }
        }
    }

    /// <summary>
    /// The format string is handed to the selector as the column layout it describes to the user;
    /// the same order is read back by index below.
    /// </summary>
    private void btnImport_Click(object sender, EventArgs e)
    {
        const string dataFormat =
            "[Name],[Total Deflection],[Total Rotation],[NR Deflection],[NR Rotation]";
        var importFrm = new frmImportTypeSelector { DataFormat = dataFormat };
        if (importFrm.ShowDialog(this) == DialogResult.OK)
        {
            // get just the FIRST data row (not including the header, hence the true)
            var result = importFrm.GetData(true);
            // Only the first data row is used. It needs at least five columns, and any extra
            // columns are ignored.
            if ((result.Count > 0) && (result[0].Count >= 5))
            {
                var newRow = result[0];
                // Assigning the fields fires their TextChanged handlers, which mark the record
                // dirty, so a later OK validates and saves the imported values.
                txtPerformanceName.Text = newRow[0];
                // Unlike UpdateControls, this assigns Value rather than ValueEnglish.
                tucTotalDeflection.Value = CUtil.TryParseDouble(newRow[1]);
                tucRotation.Value = CUtil.TryParseDouble(newRow[2]);
                tucNRDeflection.Value = CUtil.TryParseDouble(newRow[3]);
                tucNRRotation.Value = CUtil.TryParseDouble(newRow[4]);

                // No TouchAll here, so the "Required" blockers still depend on which fields the
                // user has touched.
                validationList.ExecuteAll(new EventArgs());

                return;
            }

            // Also shown when the import returned no rows.
            MessageBox.Show(this, "Data failed to import", "Invalid Format", MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// The designer also gives this button DialogResult.Cancel and makes it the form's
    /// CancelButton, so Escape takes this path too.
    /// </summary>
    private void cmdCancel_Click(object sender, EventArgs e)
    {
        FinishedWithForm();
        // Controls are never unloaded here, so the data section keeps the values it had before.
        DialogResult = DialogResult.Cancel;
    }

    private void txtPerformanceName_TextChanged(object sender, EventArgs e)
    {
        // TextChanged can arrive before LoadData has assigned a performance, hence the null check.
        if (m_Performance != null)
            m_Performance.DirtyFlag = true; //This just flags the datasection as dirty
    }

    /// <summary>
    /// Each value field has its own handler with this same body. A new field counts as an edit only
    /// if a handler like this is wired to it in InitializeComponent.
    /// </summary>
    private void txtTotalDeflection_TextChanged(object sender, EventArgs e)
    {
        if (m_Performance != null)
            m_Performance.DirtyFlag = true;
    }

    private void txtRotation_TextChanged(object sender, EventArgs e)
    {
        if (m_Performance != null)
            m_Performance.DirtyFlag = true;
    }

    private void txtNRDeflection_TextChanged(object sender, EventArgs e)
    {
        if (m_Performance != null)
            m_Performance.DirtyFlag = true;
    }

    private void txtNRRotation_TextChanged(object sender, EventArgs e)
    {
        if (m_Performance != null)
            m_Performance.DirtyFlag = true;
    }

    public void setCurrentCase(long caseId)
    {
        m_UpdatingCaseId = caseId;
    }

    /// <summary>
    /// CenterForm runs on both show and hide.
    /// </summary>
    private void frmPerformance_VisibleChanged(object sender, EventArgs e)
    {
        CSystemState.CenterForm(this);
        if (Visible)
        {
            // The form is hidden and reused, so a DialogResult left over from the last use would
            // otherwise close it again at once.
            DialogResult = DialogResult.None;

            // Each time the form is shown, the display follows the global unit setting.
            if (CSystemState.Units == MeasurementUnits.English)
            {
                // The controls are converted before the index is set. The SelectedIndexChanged
                // that follows, if the index changed, converts to the same units again.
                UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.English);
                cboUnitType.SelectedIndex = 0;
            }
            else if (CSystemState.Units == MeasurementUnits.Metric)
            {
                UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.Metric);
                cboUnitType.SelectedIndex = 1;
            }

            // Attach, reset and clear together, so messages and touched state from the last use do
            // not carry over.
            validationList.AttachAll();
            validationList.ResetAll();
            validationDisplay.Clear();
        }
        else
        {
            // Switching back to English on hide means the next show starts from the English state.
            // Setting SelectedIndex also fires cboUnitType_SelectedIndexChanged.
            validationList.DetatchAll();

            // restore previous unit display
            UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.English);
            cboUnitType.SelectedIndex = 0;
            // Undoes the registration made in frmPerformance_Activated, so a hidden form does not
            // stay in the topmost list.
            CSystemState.removeFormFromTopMostList(this);
        }
    }

    /// <summary>
    /// Fires both for user choice and for the SelectedIndex assignments in Init and in
    /// frmPerformance_VisibleChanged.
    /// </summary>
    private void cboUnitType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // This compares the item text, so renaming the "Metric" item in the designer changes which
        // branch runs.
        if (cboUnitType.SelectedItem.ToString() == "Metric")
            UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.Metric);
        else
            UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.English);
    }

    /// <summary>
    /// Activated fires each time the form gains focus, so this can run several times during one
    /// show.
    /// </summary>
    private void frmPerformance_Activated(object sender, EventArgs e)
    {
        // Only topmost instances are registered. They are removed again when the form is hidden.
        if (TopMost) CSystemState.addFormToTopMostList(this);
    }

    #endregion

    #region Validation

    /// <summary>
    /// Checks run in a fixed order: empty, the literal "Unnamed", illegal characters, then
    /// duplicates. The first failure posts its blocker and returns, so at most one name message
    /// shows. Unlike the pair checks, the empty case does not wait for AllDependenciesTouched.
    /// </summary>
    private void ValidateName(object sender, EventArgs args, ValidationMethodInfo validationInfo)
    {
        if (txtPerformanceName.Text.Length == 0)
        {
            validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_Name, "Required",
                ValidationSeverity.Blocker,
                new FieldReference("Name", txtPerformanceName), " is missing"));
            return;
        }

        // This match is exact and case-sensitive.
        if (string.Equals("Unnamed", txtPerformanceName.Text, StringComparison.Ordinal))
        {
            validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_Name, "Unnamed",
                ValidationSeverity.Blocker,
                "Please enter a unique file  ", new FieldReference("name", txtPerformanceName)));
            return;
        }

        if (!CSystemState.IsAlphanumeric(txtPerformanceName.Text))
        {
            validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_Name, "IllegalChar",
                ValidationSeverity.Blocker,
                "Performance criteria ", new FieldReference("name", txtPerformanceName),
                " contains illegal non-alphanumeric characters"));
            return;
        }

        // The untrimmed text is compared with stored names, which UnloadControls trims. For
        // example, "Beam " typed for a new record does not match a stored "Beam".
        if (IsNameUsed(txtPerformanceName.Text))
        {
            validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_Name, "Duplicate",
                ValidationSeverity.Blocker,
                "Performance criteria ", new FieldReference("name", txtPerformanceName),
                " is already in use.  Please enter a unique file name."));
            return;
        }

        validationDisplay.RemoveMessage(ValidationGroup_Name);
    }

    /// <summary>
    /// There are four cases. Both fields invalid and both touched gives a blocker. Both invalid but
    /// not yet touched clears the group. Both valid gives a warning only. Exactly one valid, for
    /// example deflection 1.5 with rotation left empty, clears the group.
    /// </summary>
    private void ValidateTotal(object sender, EventArgs args, ValidationMethodInfo validationInfo)
    {
        if (!tucTotalDeflection.isValid() && !tucRotation.isValid())
        {
            // Until both fields have been touched this falls through and clears the group, so the
            // blocker does not show while the user is still filling the pair.
            if (validationInfo.Parent.AllDependenciesTouched(validationInfo))
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_Total, "Required",
                    ValidationSeverity.Blocker,
                    new FieldReference("Total Deflection", tucTotalDeflection), " and ",
                    new FieldReference("Total Rotation", tucRotation),
                    " are not a valid numbers."));
                return;
            }
        }
        else if (tucTotalDeflection.isValid() && tucRotation.isValid())
        {
            validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_Total, "OnlyNeedOne",
                ValidationSeverity.Warning,
                "Only a ", new FieldReference("deflection", tucTotalDeflection), " or a ",
                new FieldReference("rotation", tucRotation),
                " criteria is required for Total Performance verification. Check compatibility of ",
                new FieldReference("rotation", tucRotation), " and ",
                new FieldReference("deflection", tucTotalDeflection),
                " performance criteria if using both criteria. See User's Guide for additional information."));
            return;
        }

        validationDisplay.RemoveMessage(ValidationGroup_Total);
    }

    /// <summary>
    /// The range test is done in English units, while UnitConvertingString shows the limit of 24 in
    /// the units the field currently displays. Example: an English value of 25 posts the warning,
    /// and 24 itself does not.
    /// </summary>
    private void ValidateTotalDeflection(object sender, EventArgs args, ValidationMethodInfo validationInfo)
    {
        if (tucTotalDeflection.isValid())
            if (tucTotalDeflection.GetValueEnglish(2) < 0 || tucTotalDeflection.GetValueEnglish(2) > 24)
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_TotalDeflection,
                    "DeflectionRangeWarning", ValidationSeverity.Warning,
                    new FieldReference("Total Deflection", tucTotalDeflection), " should be between 0 and ",
                    new UnitConvertingString(24, tucTotalDeflection)));
                return;
            }

        validationDisplay.RemoveMessage(ValidationGroup_TotalDeflection);
    }

    /// <summary>
    /// Rotation shows degrees in both unit systems, so this check reads ValueEnglish directly and
    /// the limit text is fixed at "24 deg".
    /// </summary>
    private void ValidateTotalRotation(object sender, EventArgs args, ValidationMethodInfo validationInfo)
    {
        if (tucRotation.isValid())
            if (tucRotation.ValueEnglish < 0 || tucRotation.ValueEnglish > 24)
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_TotalRotation,
                    "RotationRangeWarning", ValidationSeverity.Warning,
                    new FieldReference("Total Rotation", tucRotation), " should be between 0 and 24 deg"));
                return;
            }

        validationDisplay.RemoveMessage(ValidationGroup_TotalRotation);
    }


    /// <summary>
    /// Mirrors ValidateTotal for the nonrecoverable pair and uses the same four cases, reported
    /// under ValidationGroup_NR.
    /// </summary>
    private void ValidateNR(object sender, EventArgs args, ValidationMethodInfo validationInfo)
    {
        if (!tucNRDeflection.isValid() && !tucNRRotation.isValid())
        {
            if (validationInfo.Parent.AllDependenciesTouched(validationInfo))
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_NR, "Required",
                    ValidationSeverity.Blocker,
                    new FieldReference("Nonrecoverable Deflection", tucNRDeflection), " and ",
                    new FieldReference("Nonrecoverable Rotation", tucNRRotation),
                    " are not a valid numbers"));
                return;
            }
        }
        else if (tucNRDeflection.isValid() && tucNRRotation.isValid())
        {
            validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_NR, "OnlyNeedOne",
                ValidationSeverity.Warning,
                "Only a ", new FieldReference("deflection", tucNRDeflection), " or a ",
                new FieldReference("rotation", tucNRRotation),
                " criteria is required for Nonrecoverable Performance verification. Check compatibility of ",
                new FieldReference("rotation", tucNRRotation), " and ",
                new FieldReference("deflection", tucNRDeflection),
                " performance criteria if using both criteria. See User's Guide for additional information."));
            return;
        }

        validationDisplay.RemoveMessage(ValidationGroup_NR);
    }

    /// <summary>
    /// Mirrors ValidateTotalDeflection for the nonrecoverable deflection field, with the same
    /// English-unit bounds of 0 and 24.
    /// </summary>
    private void ValidateNRDisplacement(object sender, EventArgs args, ValidationMethodInfo validationInfo)
    {
        if (tucNRDeflection.isValid())
            if (tucNRDeflection.GetValueEnglish(2) < 0 || tucNRDeflection.GetValueEnglish(2) > 24)
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_NRDisplacement,
                    "DeflectionRangeWarning", ValidationSeverity.Warning,
                    new FieldReference("Nonrecoverable Deflection", tucNRDeflection), " should be between 0 and ",
                    new UnitConvertingString(24, tucNRDeflection)));
                return;
            }

        validationDisplay.RemoveMessage(ValidationGroup_NRDisplacement);
    }

    /// <summary>
    /// Mirrors ValidateTotalRotation for the nonrecoverable rotation field.
    /// </summary>
    private void ValidateNRRotation(object sender, EventArgs args, ValidationMethodInfo validationInfo)
    {
        if (tucNRRotation.isValid())
            if (tucNRRotation.ValueEnglish < 0 || tucNRRotation.ValueEnglish > 24)
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_NRRotation,
                    "RotationRangeWarning", ValidationSeverity.Warning,
                    new FieldReference("Nonrecoverable Rotation", tucNRRotation), " should be between 0 and 24 deg"));
                return;
            }

        validationDisplay.RemoveMessage(ValidationGroup_NRRotation);
    }

    #endregion

    #region Visual Studio generated code

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
            if (components != null)
                components.Dispose();
        base.Dispose(disposing);
    }


    #region Windows Form Designer generated code

    /// <summary>
    ///     Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private Label label1;
    private TextBox txtPerformanceName;
    private Label label2;
    private Label label4;
    private Label label5;
    /// <summary>
    /// Each of the four value fields is a TextBoxUnitConverter. The designer ties it to a units
    /// label and starts its values at NaN.
    /// </summary>
    private TextBoxUnitConverter tucTotalDeflection;
    private TextBoxUnitConverter tucNRDeflection;
    private Button cmdCancel;
    private Button cmdOk;
    private Label lblNRRotationUnits;
    private Label lblDeflectionUnits;
    private Label lblNRDeflectionUnits;
    private GroupBox groupBox1;
    private ComboBox cboUnitType;
    /// <summary>
    /// Every check writes to and clears its messages in this list. ValidateData asks it whether
    /// anything still requires attention.
    /// </summary>
    private ValidationMessageList validationDisplay;
    private TextBoxUnitConverter tucNRRotation;
    private GroupBox groupBox2;
    private GroupBox groupBox3;
    private Label label3;
    private Label lblRotationUnits;
    private TextBoxUnitConverter tucRotation;
    private Button btnImport;

    /// <summary>
    ///     Required method for Designer support - do not modify
    ///     the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.label1 = new System.Windows.Forms.Label();
        this.txtPerformanceName = new System.Windows.Forms.TextBox();
        this.label2 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.lblDeflectionUnits = new System.Windows.Forms.Label();
        this.lblNRDeflectionUnits = new System.Windows.Forms.Label();
        this.cmdCancel = new System.Windows.Forms.Button();
        this.cmdOk = new System.Windows.Forms.Button();
        this.lblNRRotationUnits = new System.Windows.Forms.Label();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.cboUnitType = new System.Windows.Forms.ComboBox();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.label3 = new System.Windows.Forms.Label();
        this.lblRotationUnits = new System.Windows.Forms.Label();
        this.tucRotation = new TextBoxUnitConverter(this.components);
        this.tucTotalDeflection = new TextBoxUnitConverter(this.components);
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.tucNRRotation = new TextBoxUnitConverter(this.components);
        this.tucNRDeflection = new TextBoxUnitConverter(this.components);
        this.validationDisplay = new ValidationMessageList();
        this.btnImport = new System.Windows.Forms.Button();
        this.groupBox1.SuspendLayout();
        this.groupBox2.SuspendLayout();
        this.groupBox3.SuspendLayout();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(21, 20);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(229, 16);
        this.label1.TabIndex = 0;
        this.label1.Text = "Performance Criteria File Name:";
        // 
        // txtPerformanceName
        // 
        this.txtPerformanceName.Location = new System.Drawing.Point(256, 17);
        this.txtPerformanceName.MaxLength = 50;
        this.txtPerformanceName.Name = "txtPerformanceName";
        this.txtPerformanceName.Size = new System.Drawing.Size(250, 22);
        this.txtPerformanceName.TabIndex = 1;
        this.txtPerformanceName.TextChanged += new System.EventHandler(this.txtPerformanceName_TextChanged);
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(72, 25);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(82, 16);
        this.label2.TabIndex = 2;
        this.label2.Text = "Deflection:";
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(72, 24);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(82, 16);
        this.label4.TabIndex = 4;
        this.label4.Text = "Deflection:";
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Location = new System.Drawing.Point(84, 58);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(70, 16);
        this.label5.TabIndex = 5;
        this.label5.Text = "Rotation:";
        // 
        // lblDeflectionUnits
        // 
        this.lblDeflectionUnits.AutoSize = true;
        this.lblDeflectionUnits.Location = new System.Drawing.Point(316, 25);
        this.lblDeflectionUnits.Name = "lblDeflectionUnits";
        this.lblDeflectionUnits.Size = new System.Drawing.Size(30, 16);
        this.lblDeflectionUnits.TabIndex = 14;
        this.lblDeflectionUnits.Text = "[in]";
        // 
        // lblNRDeflectionUnits
        // 
        this.lblNRDeflectionUnits.AutoSize = true;
        this.lblNRDeflectionUnits.Location = new System.Drawing.Point(316, 24);
        this.lblNRDeflectionUnits.Name = "lblNRDeflectionUnits";
        this.lblNRDeflectionUnits.Size = new System.Drawing.Size(30, 16);
        this.lblNRDeflectionUnits.TabIndex = 15;
        this.lblNRDeflectionUnits.Text = "[in]";
        // 
        // cmdCancel
        // 
        this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cmdCancel.Location = new System.Drawing.Point(447, 254);
        this.cmdCancel.Name = "cmdCancel";
        this.cmdCancel.Size = new System.Drawing.Size(75, 23);
        this.cmdCancel.TabIndex = 9;
        this.cmdCancel.Text = "Cancel";
        this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
        this.cmdCancel.UseVisualStyleBackColor = true;
        // 
        // cmdOk
        // 
        this.cmdOk.Location = new System.Drawing.Point(321, 254);
        this.cmdOk.Name = "cmdOk";
        this.cmdOk.Size = new System.Drawing.Size(75, 23);
        this.cmdOk.TabIndex = 8;
        this.cmdOk.Text = "Ok";
        this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
        this.cmdOk.UseVisualStyleBackColor = true;
        // 
        // lblNRRotationUnits
        // 
        this.lblNRRotationUnits.AutoSize = true;
        this.lblNRRotationUnits.Location = new System.Drawing.Point(316, 58);
        this.lblNRRotationUnits.Name = "lblNRRotationUnits";
        this.lblNRRotationUnits.Size = new System.Drawing.Size(45, 16);
        this.lblNRRotationUnits.TabIndex = 13;
        this.lblNRRotationUnits.Text = "[deg]";
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.cboUnitType);
        this.groupBox1.Location = new System.Drawing.Point(141, 233);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(137, 52);
        this.groupBox1.TabIndex = 6;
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
        this.cboUnitType.Size = new System.Drawing.Size(124, 24);
        this.cboUnitType.TabIndex = 31;
        this.cboUnitType.TabStop = false;
        this.cboUnitType.SelectedIndexChanged += new System.EventHandler(this.cboUnitType_SelectedIndexChanged);
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.label3);
        this.groupBox2.Controls.Add(this.lblRotationUnits);
        this.groupBox2.Controls.Add(this.tucRotation);
        this.groupBox2.Controls.Add(this.label2);
        this.groupBox2.Controls.Add(this.tucTotalDeflection);
        this.groupBox2.Controls.Add(this.lblDeflectionUnits);
        this.groupBox2.Location = new System.Drawing.Point(82, 48);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(370, 84);
        this.groupBox2.TabIndex = 2;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "Total";
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(84, 59);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(70, 16);
        this.label3.TabIndex = 16;
        this.label3.Text = "Rotation:";
        // 
        // lblRotationUnits
        // 
        this.lblRotationUnits.AutoSize = true;
        this.lblRotationUnits.Location = new System.Drawing.Point(316, 59);
        this.lblRotationUnits.Name = "lblRotationUnits";
        this.lblRotationUnits.Size = new System.Drawing.Size(45, 16);
        this.lblRotationUnits.TabIndex = 17;
        this.lblRotationUnits.Text = "[deg]";
        // 
        // tucRotation
        // 
        this.tucRotation.AssociatedUnitLabel = this.lblRotationUnits;
        this.tucRotation.CurrentUnitType = TORDERIO.MeasurementUnits.English;
        this.tucRotation.ForcePositive = true;
        this.tucRotation.Location = new System.Drawing.Point(160, 56);
        this.tucRotation.Name = "tucRotation";
        this.tucRotation.NumberFormat = "";
        this.tucRotation.Size = new System.Drawing.Size(150, 22);
        this.tucRotation.TabIndex = 4;
        this.tucRotation.UnitFormat = "[<UNITS>]";
        this.tucRotation.UnitsEnglish = "deg";
        this.tucRotation.UnitsMetric = "deg";
        this.tucRotation.Value = double.NaN;
        this.tucRotation.ValueEnglish = double.NaN;
        this.tucRotation.ValueMetric = double.NaN;
        this.tucRotation.TextChanged += new System.EventHandler(this.txtRotation_TextChanged);
        // 
        // tucTotalDeflection
        // 
        this.tucTotalDeflection.AssociatedUnitLabel = this.lblDeflectionUnits;
        this.tucTotalDeflection.CurrentUnitType = TORDERIO.MeasurementUnits.English;
        this.tucTotalDeflection.ForcePositive = true;
        this.tucTotalDeflection.Location = new System.Drawing.Point(160, 22);
        this.tucTotalDeflection.Name = "tucTotalDeflection";
        this.tucTotalDeflection.NumberFormat = "";
        this.tucTotalDeflection.Size = new System.Drawing.Size(150, 22);
        this.tucTotalDeflection.TabIndex = 3;
        this.tucTotalDeflection.UnitFormat = "[<UNITS>]";
        this.tucTotalDeflection.UnitsEnglish = "in";
        this.tucTotalDeflection.UnitsMetric = "mm";
        this.tucTotalDeflection.Value = double.NaN;
        this.tucTotalDeflection.ValueEnglish = double.NaN;
        this.tucTotalDeflection.ValueMetric = double.NaN;
        this.tucTotalDeflection.TextChanged += new System.EventHandler(this.txtTotalDeflection_TextChanged);
        // 
        // groupBox3
        // 
        this.groupBox3.Controls.Add(this.tucNRRotation);
        this.groupBox3.Controls.Add(this.label5);
        this.groupBox3.Controls.Add(this.lblNRRotationUnits);
        this.groupBox3.Controls.Add(this.label4);
        this.groupBox3.Controls.Add(this.tucNRDeflection);
        this.groupBox3.Controls.Add(this.lblNRDeflectionUnits);
        this.groupBox3.Location = new System.Drawing.Point(82, 138);
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.Size = new System.Drawing.Size(370, 89);
        this.groupBox3.TabIndex = 5;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = "Nonrecoverable";
        // 
        // tucNRRotation
        // 
        this.tucNRRotation.AssociatedUnitLabel = this.lblNRRotationUnits;
        this.tucNRRotation.CurrentUnitType = TORDERIO.MeasurementUnits.English;
        this.tucNRRotation.ForcePositive = true;
        this.tucNRRotation.Location = new System.Drawing.Point(160, 55);
        this.tucNRRotation.Name = "tucNRRotation";
        this.tucNRRotation.NumberFormat = "";
        this.tucNRRotation.Size = new System.Drawing.Size(150, 22);
        this.tucNRRotation.TabIndex = 7;
        this.tucNRRotation.UnitFormat = "[<UNITS>]";
        this.tucNRRotation.UnitsEnglish = "deg";
        this.tucNRRotation.UnitsMetric = "deg";
        this.tucNRRotation.Value = double.NaN;
        this.tucNRRotation.ValueEnglish = double.NaN;
        this.tucNRRotation.ValueMetric = double.NaN;
        this.tucNRRotation.TextChanged += new System.EventHandler(this.txtNRRotation_TextChanged);
        // 
        // tucNRDeflection
        // 
        this.tucNRDeflection.AssociatedUnitLabel = this.lblNRDeflectionUnits;
        this.tucNRDeflection.CurrentUnitType = TORDERIO.MeasurementUnits.English;
        this.tucNRDeflection.ForcePositive = true;
        this.tucNRDeflection.Location = new System.Drawing.Point(160, 21);
        this.tucNRDeflection.Name = "tucNRDeflection";
        this.tucNRDeflection.NumberFormat = "";
        this.tucNRDeflection.Size = new System.Drawing.Size(150, 22);
        this.tucNRDeflection.TabIndex = 6;
        this.tucNRDeflection.UnitFormat = "[<UNITS>]";
        this.tucNRDeflection.UnitsEnglish = "in";
        this.tucNRDeflection.UnitsMetric = "mm";
        this.tucNRDeflection.Value = double.NaN;
        this.tucNRDeflection.ValueEnglish = double.NaN;
        this.tucNRDeflection.ValueMetric = double.NaN;
        this.tucNRDeflection.TextChanged += new System.EventHandler(this.txtNRDeflection_TextChanged);
        // 
        // validationDisplay
        // 
        this.validationDisplay.AllowWebBrowserDrop = false;
        this.validationDisplay.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.validationDisplay.IsWebBrowserContextMenuEnabled = false;
        this.validationDisplay.Location = new System.Drawing.Point(0, 291);
        this.validationDisplay.MinimumSize = new System.Drawing.Size(20, 20);
        this.validationDisplay.Name = "validationDisplay";
        this.validationDisplay.Size = new System.Drawing.Size(534, 131);
        this.validationDisplay.TabIndex = 16;
        // 
        // btnImport
        // 
        this.btnImport.Location = new System.Drawing.Point(24, 254);
        this.btnImport.Name = "btnImport";
        this.btnImport.Size = new System.Drawing.Size(75, 23);
        this.btnImport.TabIndex = 40;
        this.btnImport.Text = "Import";
        this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
        this.btnImport.UseVisualStyleBackColor = true;
        // 
        // frmPerformance
        // 
        this.AcceptButton = this.cmdOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cmdCancel;
        this.ClientSize = new System.Drawing.Size(534, 422);
        this.Controls.Add(this.btnImport);
        this.Controls.Add(this.groupBox3);
        this.Controls.Add(this.groupBox2);
        this.Controls.Add(this.validationDisplay);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.cmdOk);
        this.Controls.Add(this.cmdCancel);
        this.Controls.Add(this.txtPerformanceName);
        this.Controls.Add(this.label1);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Margin = new System.Windows.Forms.Padding(4);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmPerformance";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Performance Criteria Data";
        this.Activated += new System.EventHandler(this.frmPerformance_Activated);
        this.VisibleChanged += new System.EventHandler(this.frmPerformance_VisibleChanged);
        this.groupBox1.ResumeLayout(false);
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
    #endregion
}
