/*
 * Edits one geotechnical layer in a modal dialog. LoadData takes either an existing layer from
 * CGeotechnical.Layers or a new blank one, and UpdateControls puts its English values into
 * unit-converting text boxes. The user then edits in English or Metric units, or imports one row
 * of values. On OK with changes, the validators in validationList post or clear messages in
 * validationDisplay, and ValidateData's result comes from that display. UnloadControls then copies
 * the controls back into the layer, the layer is stored in its Layers slot, and a static Add or
 * Update event is raised with the transaction that LoadData received. LoadData must run before the
 * dialog is shown, since the handlers and validators read m_Layer and m_Geotechnical.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using NLog;
using TORDERIO.Validation;
using TORDERIO.Properties;

namespace TORDERIO{
  /// <summary>
  /// Modal dialog form. Its designer code hooks the input controls' TextChanged to textChanged, and
  /// hooks the OK, Cancel, Import, unit and visibility handlers.
  /// </summary>
  public class frmGeotechnicalLayers : System.Windows.Forms.Form{
    #region Events

    /// <summary>
    /// Subscribers receive the dialog's m_Layer after UnloadControls has filled it, plus the
    /// transaction that LoadData stored. This event is raised only when the dialog was opened for a
    /// new layer.
    /// </summary>
    public delegate void AddGeotechnicalLayerEventHandler(CGeotechnicalLayer AddGeotechnicalLayerEventData, OleDbTransaction transaction);
    /// <summary>
    /// The events are static, so every instance of this dialog raises to the same subscribers.
    /// Handlers stay attached after a dialog is closed.
    /// </summary>
    public static event AddGeotechnicalLayerEventHandler AddGeotechnicalLayerEvent;

    /// <summary>
    /// Same signature as the add handler. RaiseUpdateGeotechnicalLayerEvent raises it in place of
    /// the add event when LoadData was called with NewLayer false.
    /// </summary>
    public delegate void UpdateGeotechnicalLayerEventHandler(CGeotechnicalLayer UpdateGeotechnicalLayerEventData, OleDbTransaction transaction);
    public static event UpdateGeotechnicalLayerEventHandler UpdateGeotechnicalLayerEvent;

    #endregion

    #region Member Variables

    /// <summary>
    /// The layer being edited, set by LoadData. UnloadControls writes its values only on a
    /// successful OK, while textChanged sets its DirtyFlag on every user edit.
    /// </summary>
    private CGeotechnicalLayer m_Layer;
    /// <summary>
    /// Chooses which static event cmdOk_Click raises: add for true, update for false.
    /// </summary>
    private bool m_NewLayer;

    /// <summary>
    /// Owner of the layer list. ValidateDepth scans its Layers for depth ordering, and cmdOk_Click
    /// writes the edited layer back into it.
    /// </summary>
    private CGeotechnical m_Geotechnical;

    /// <summary>
    /// True only while cboUnitType_SelectedIndexChanged converts the controls.
    /// </summary>
    private bool m_ChangingUnits;

    /// <summary>
    /// Set when OK fails validation. FormClosing cancels every close while it stays true.
    /// </summary>
    private bool m_FormInvalid;

    /// <summary>
    /// Stored by LoadData and passed unchanged to whichever layer event cmdOk_Click raises.
    /// </summary>
    private OleDbTransaction m_dbTransaction;

    /// <summary>
    /// Built once in the constructor. VisibleChanged attaches and detaches it, and ValidateData and
    /// btnImport_Click run it.
    /// </summary>
    private readonly ValidationMethodList validationList;

    #endregion

    #region Window Forms Code

    /// <summary>
    /// This constructor is the one that the form seems to always use... 
    /// With no special parameters.
    /// </summary>
    public frmGeotechnicalLayers(){
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // Selecting English raises cboUnitType_SelectedIndexChanged, which sets m_ChangingUnits
      // around its conversion. Any TextChanged it causes is therefore ignored by textChanged,
      // which matters here because m_Layer is still null.
      this.cboUnitType.SelectedIndex = 0;
      Icon = Resources.TORDERIO_Icon;
      // Each entry ties one control to one validator. A validator that reads several fields is
      // listed once per field, so it reruns when any of them changes.
      validationList = new ValidationMethodList(new ValidationMethodInfo[]{
        new ValidationMethodInfo(cboLayerType, ValidateLayerType),

        new ValidationMethodInfo(tucDepth, ValidateDepth),

        new ValidationMethodInfo(tucWeight, ValidateTotalUnitWeight),

        new ValidationMethodInfo(tucPressuremeter, ValidateDeformationModulus),

        new ValidationMethodInfo(tucFriction, ValidateFrictionAngle),

        new ValidationMethodInfo(tucStrength, ValidateUndrainedShearStrength),

        new ValidationMethodInfo(tucRockStrength, ValidateRockConcreteBondStrength),

        new ValidationMethodInfo(cboLayerType, ValidateLayerSpecific),
        new ValidationMethodInfo(tucRockStrength, ValidateLayerSpecific),
        new ValidationMethodInfo(tucFriction, ValidateLayerSpecific),
        new ValidationMethodInfo(tucStrength, ValidateLayerSpecific),

        new ValidationMethodInfo(tucPressuremeter, ValidateStrengthParameters0),
        new ValidationMethodInfo(tucFriction, ValidateStrengthParameters0),
        new ValidationMethodInfo(tucStrength, ValidateStrengthParameters0),
      });
    }

    #endregion

    #region Methods

    /// <summary>
    /// This method is used to open the window.  
    /// </summary>
    /// <param name="Geotechnical">CGeotechnical object that is filled with parameters from the window.</param>
    /// <param name="LayerIndex">Index of the layer that is going to be open, so that we can retrieve the parameters properly.</param>
    /// <param name="NewLayer">Is true if this is a new layer, false if this is an old one that is being opened to view. </param>
    public void LoadData(CGeotechnical Geotechnical, int LayerIndex, Boolean NewLayer, OleDbTransaction transaction){
      // Kept for the rest of the dialog's life: cmdOk_Click writes into its Layers and
      // ValidateDepth compares against it.
      this.m_Geotechnical = Geotechnical;

      if (NewLayer){
        // Create a blank layer

        m_Layer = new CGeotechnicalLayer(false);
        // Ties the blank layer to the owning record before any event hands it to subscribers.
        m_Layer.GeotechnicalID = m_Geotechnical.GeotechnicalID;
        // LayerNo is 1-based. LayerIndex 0 gives LayerNo 1, and cmdOk_Click later uses LayerNo - 1
        // as the slot to store into.
        m_Layer.LayerNo = LayerIndex + 1;
        m_NewLayer = true;
        // A new layer starts dirty, so OK saves it even if no field is edited.
        m_Layer.DirtyFlag = true;
      }
      else{
        // An existing layer keeps its own LayerNo, which decides the slot it is written back to on
        // OK.
        m_Layer = Geotechnical.Layers[LayerIndex];
        m_NewLayer = false;
      }
      //It is the only way to avoid setting the 
      //DirtyFlag incorrectly
      bool tempDirty = m_Layer.DirtyFlag;
      // Filling the controls raises textChanged, which would mark the layer dirty. With the flag
      // restored, an existing layer opened and closed without edits still has DirtyFlag false, so
      // OK saves nothing and raises no event.
      UpdateControls(m_Layer);
      m_Layer.DirtyFlag = tempDirty;
      // Stored last; it is only read when OK raises an event.
      this.m_dbTransaction = transaction;
    }

    /// <summary>
    /// This method loads the controls with the data from a layer
    /// </summary>
    public void UpdateControls(CGeotechnicalLayer Layer){

      // Shown read-only, so the layer number cannot be edited here.
      this.txtLayerNo.Text = Layer.LayerNo.ToString();

      // Any LayerTypes value other than Soil or Rock is shown as Unassigned.
      switch (Layer.LayerType){
        case LayerTypes.Unassigned:
          cboLayerType.Text = "Unassigned";
          break;
        case LayerTypes.Soil:
          cboLayerType.Text = "Soil";
          break;
        case LayerTypes.Rock:
          cboLayerType.Text = "Rock";
          break;
        default:
          cboLayerType.Text = "Unassigned";
          break;

      }
      // Values go in through ValueEnglish, the same properties UnloadControls reads back, so
      // stored layers stay in English units whatever the current display unit.
      tucDepth.ValueEnglish = Layer.DepthToBottomOfLayer;
      tucWeight.ValueEnglish = Layer.TotalWeight;
      tucPressuremeter.ValueEnglish = Layer.Pressure;
      tucFriction.ValueEnglish = Layer.FrictionAngle;
      tucStrength.ValueEnglish = Layer.ShearStrength;
      tucRockStrength.ValueEnglish = Layer.RockShearStrength;
    }

    /// <summary>
    /// This method unloads the controls to their default type (English)
    /// and saves all the information in the controls to the layer.
    /// </summary>
    public void UnloadControls(){

      //Convert all controls to default for saving (the engine always works in english)
      UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.English);

      // The cast assumes the combo items "Unassigned", "Soil" and "Rock" sit in the same order as
      // the LayerTypes values. No selection (-1) falls to the default and is stored as Unassigned.
      switch ((LayerTypes)cboLayerType.SelectedIndex){
        case LayerTypes.Soil:
          m_Layer.LayerType = LayerTypes.Soil;
          break;
        case LayerTypes.Rock:
          m_Layer.LayerType = LayerTypes.Rock;
          break;
        default:
          m_Layer.LayerType = LayerTypes.Unassigned;
          break;
      }

      // Each assignment reads ValueEnglish after the conversion above, mirroring the fields
      // UpdateControls filled.
      m_Layer.DepthToBottomOfLayer = tucDepth.ValueEnglish;
      m_Layer.TotalWeight = tucWeight.ValueEnglish;
      m_Layer.Pressure = tucPressuremeter.ValueEnglish;
      m_Layer.ShearStrength = tucStrength.ValueEnglish;
      m_Layer.RockShearStrength = tucRockStrength.ValueEnglish;
      m_Layer.FrictionAngle = tucFriction.ValueEnglish;
    }

    /// <summary>
    /// This method validates that the data in the window is valid.
    /// If it is valid we return true, otherwise false
    /// </summary>
    public Boolean ValidateData(){
      // Touching every field first lets validators that wait for touched dependencies run before
      // the result is judged.
      validationList.TouchAll();
      // No extra message lists are passed, so every validator result lands in validationDisplay
      // alone.
      validationList.ExecuteAll(EventArgs.Empty, new ValidationMessageList[0]);
      // The result comes from validationDisplay only. Which message severities count as needing
      // attention is decided by ValidationMessageList, not here.
      return !validationDisplay.RequiresUserAttention();
    }

    /// <summary>
    /// This method raises the event to inform the Main form that it needs to save the data
    /// for a new layer
    /// </summary>
    public void RaiseAddGeotechnicalLayerEvent(OleDbTransaction transaction){
      // Raised only if there are subscribers. The handler receives this dialog's m_Layer and the
      // given transaction.
      if (AddGeotechnicalLayerEvent != null) AddGeotechnicalLayerEvent(m_Layer, transaction);
    }

    /// <summary>
    /// This method raises the event to inform the Main form that it needs to update the data
    /// for a layer
    /// </summary>
    public void RaiseUpdateGeotechnicalLayerEvent(OleDbTransaction transaction){
      // Same pattern as the add event, for a layer that already existed when LoadData ran.
      if (UpdateGeotechnicalLayerEvent != null) UpdateGeotechnicalLayerEvent(m_Layer, transaction);
    }

    #endregion

    #region Event Handlers

    private System.Windows.Forms.Button cmdCancel;
    private System.Windows.Forms.Button cmdOk;
    private System.Windows.Forms.ComboBox cboUnitType;
    private System.Windows.Forms.GroupBox groupBox1;

    /// <summary>
    /// The designer also gives cmdCancel DialogResult.Cancel, and the form lists it as
    /// CancelButton, so Escape reaches this handler too.
    /// </summary>
    private void cmdCancel_Click(object sender, System.EventArgs e){
      DialogResult = DialogResult.Cancel;
      // The invalid flag is cleared so a Cancel after a failed OK is not blocked by FormClosing.
      m_FormInvalid = false;
      // The layer fields are not unloaded and no event is raised, so edits in the controls are
      // dropped.
      FinishedWithForm();
    }

    /// <summary>
    /// Only a dirty layer is validated. One that is new, edited or imported must pass ValidateData
    /// before anything is written or raised.
    /// </summary>
    private void cmdOk_Click(object sender, System.EventArgs e){

      // DialogResult is set only once the data is valid: Mono closes a modal dialog as soon as it
      // is set, so a wrong value would close the dialog and drop the layer.
      if (m_Layer.DirtyFlag == true){      //If any of the data is dirty (i.e. the user has edited anything

        //validate that the data is valid in the window.
        if (ValidateData()){
          // UnloadControls switches every unit control to English before reading ValueEnglish, so
          // the layer is stored in English whatever units were on screen.
          UnloadControls();
          // Cleared before the events are raised, so the close that follows is not held by
          // FormClosing.
          m_FormInvalid = false;
          // LayerNo is 1-based and LayerIndex 0-based: LayerIndex 2 gives LayerNo 3, which writes
          // back to slot 2, the slot that LoadData read or the new layer's place.
          m_Geotechnical.Layers[m_Layer.LayerNo - 1] = m_Layer;

          // Chooses the event from how LoadData was called, not from whether the slot was empty.
          if (m_NewLayer == true){
            RaiseAddGeotechnicalLayerEvent(m_dbTransaction);
          }
          else{
            RaiseUpdateGeotechnicalLayerEvent(m_dbTransaction);
          }

          // Set only after the layer is stored and subscribers have run.
          DialogResult = DialogResult.OK;
          FinishedWithForm();
          m_FormInvalid = false;

        }
        else{
          // The dialog stays open with the validation messages shown. The user can fix the fields
          // and press OK again, or Cancel.
          m_FormInvalid = true;
        }
      }
      else{
        // Nothing was edited, so the layer and its list entry are left untouched and no event is
        // raised.
        DialogResult = DialogResult.OK;
        FinishedWithForm();
      }
    }

    private TableLayoutPanel tableLayout;
    private TextBoxUnitConverter tucPressuremeter;
    private System.Windows.Forms.Label lblPressuremeterUnits;
    private TextBoxUnitConverter tucWeight;
    private System.Windows.Forms.Label lblWeightUnits;
    private System.Windows.Forms.ComboBox cboLayerType;
    private System.Windows.Forms.TextBox txtLayerNo;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label lblDepthUnits;
    private TextBoxUnitConverter tucDepth;
    private System.Windows.Forms.Label lblStrengthUnits;
    private TextBoxUnitConverter tucStrength;
    private System.Windows.Forms.Label lblAngleUnits;
    private System.Windows.Forms.Label lblRockStrength;
    private TextBoxUnitConverter tucRockStrength;
    private TextBoxUnitConverter tucFriction;

    /// <summary>
    /// Both the message store and its on-screen view. Each validator adds or removes its own group
    /// key there, and ValidateData asks it whether the user must act.
    /// </summary>
    private ValidationMessageList validationDisplay;

    private void label7_Click(object sender, System.EventArgs e){
    }

    /// <summary>
    /// Hooked to TextChanged on all six value boxes and to both SelectedIndexChanged and
    /// TextChanged of cboLayerType, so any edit marks the layer dirty.
    /// </summary>
    private void textChanged(object sender, System.EventArgs e){
      if (!m_ChangingUnits){
        m_Layer.DirtyFlag = true;
        // Soil layers take no bond strength, so it is forced to 0 and the field is locked. This
        // runs on every edit of any field, not only when the type changes, and a non-soil type
        // unlocks the field.
        if (cboLayerType.SelectedIndex == (int)LayerTypes.Soil){
          // Writing 0 through ValueEnglish can raise TextChanged again and re-enter this handler.
          // The soil branch then only repeats the same assignment.
          tucRockStrength.ValueEnglish = 0;
          tucRockStrength.Enabled = false;
        }
        else if (cboLayerType.SelectedIndex == (int)LayerTypes.Rock){
          // Rock re-enables the bond strength field but keeps whatever value it had, including the
          // 0 set while the type was Soil.
          tucRockStrength.Enabled = true;
        }
        else{// Layer combo box has invalid/null value
          tucRockStrength.Enabled = true;
        }
      }
    }

    /// <summary>
    /// Runs on both show and hide. Centering happens on each change, before the branch.
    /// </summary>
    private void frmGeotechnicalLayers_VisibleChanged(object sender, System.EventArgs e){
      CSystemState.CenterForm(this);
      if (this.Visible == true){
        // The dialog opens in the program-wide unit setting from CSystemState. The combo index is
        // set to match, 0 for English and 1 for Metric; any other setting leaves the controls and
        // the combo as they are.
        if (CSystemState.Units == MeasurementUnits.English){
          UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.English);
          this.cboUnitType.SelectedIndex = 0;
        }
        else if (CSystemState.Units == MeasurementUnits.Metric){
          UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.Metric);
          this.cboUnitType.SelectedIndex = 1;
        }
        // Validators are attached only while the dialog is visible and detached on hide, and each
        // showing starts with reset validators and an empty message list.
        validationList.AttachAll();
        validationList.ResetAll();
        validationDisplay.Clear();
      }
      else{
        // Detaching on hide stops the validators from reacting to control changes while the dialog
        // is not visible.
        validationList.DetatchAll();
        // Mirrors the Activated handler, which adds a TopMost form to the same list.
        CSystemState.removeFormFromTopMostList(this);
      }
    }

    private void cboUnitType_SelectedIndexChanged(object sender, System.EventArgs e){

      // While units are converted, the resulting TextChanged events must not mark the layer dirty
      // or reset the bond strength. textChanged checks this flag.
      m_ChangingUnits = true;

      // Compares the item text. Only "Metric" converts to metric; any other item, here only
      // "English", converts to English.
      if (cboUnitType.SelectedItem.ToString() == "Metric"){
        UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.Metric);
      }
      else{
        UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.English);
      }
      // Cleared right after the conversion, so the next user edit marks the layer dirty again.
      m_ChangingUnits = false;
    }

    private void frmGeotechnicalLayers_Activated(object sender, System.EventArgs e){
      // Only a form shown as TopMost is added to the list, and it is removed again when hidden.
      if (this.TopMost){
        // Added on each activation while TopMost; how repeats are handled is up to CSystemState.
        CSystemState.addFormToTopMostList(this);
      }
    }

    #endregion

    private void frmGeotechnicalLayers_FormClosing(object sender, FormClosingEventArgs e){
      // Cancelling the close keeps the dialog open after a failed OK. Every path that means to
      // close must clear m_FormInvalid first, as FinishedWithForm and the Cancel handler do.
      e.Cancel = m_FormInvalid;
    }


    /// <summary>
    /// Group key for this validator: AddMessage posts under it and RemoveMessage clears by it, so
    /// each validator keeps a single message slot.
    /// </summary>
    const string ValidationGroup_LayerType = "00_ValidationGroup_LayerType";
    void ValidateLayerType(object sender, EventArgs args, ValidationMethodInfo validationInfo){
      // Only index 1 (Soil) and 2 (Rock) pass. Unassigned (0) and no selection (-1) are blockers.
      if (cboLayerType.SelectedIndex < 1 || cboLayerType.SelectedIndex > 2){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_LayerType,
          "Required",
          ValidationSeverity.Blocker,
          "Please enter a valid", new FieldReference("Layer Type", cboLayerType)));
      }
      else{
        validationDisplay.RemoveMessage(ValidationGroup_LayerType);
      }
    }

    const string ValidationGroup_Depth = "01_ValidationGroup_Depth";
    /// <summary>
    /// The range checks read Value, while the sequence check below compares ValueEnglish against
    /// the other layers' stored English depths.
    /// </summary>
    void ValidateDepth(object sender, EventArgs args, ValidationMethodInfo validationInfo){
      if (double.IsNaN(tucDepth.Value)){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_Depth,
          "NaN",
          ValidationSeverity.Blocker,
          new FieldReference("Depth to bottom", tucDepth), " is not a valid number"));
      }
      else if (tucDepth.Value < 0){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_Depth,
          "Negative",
          ValidationSeverity.Blocker,
          new FieldReference("Depth to bottom", tucDepth), " of layer must be greater than zero"));
      }
      else if (tucDepth.Value > 100){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_Depth,
          "Negative",
          ValidationSeverity.Blocker,
          new FieldReference("Depth to bottom", tucDepth), " of layer must be greater than zero"));
      }
      else{
        validationDisplay.RemoveMessage(ValidationGroup_Depth);
      }

      // The sequence check runs only for a numeric depth. With NaN, the message from an earlier
      // check is neither added nor removed.
      if (!double.IsNaN(tucDepth.Value)){
        // Separate key, so an ordering problem and a range problem can be shown at the same time.
        const string ValidationGroup_DepthSequence = "02_ValidationGroup_DepthSequence";
        // Uses the same index-to-LayerTypes cast as UnloadControls. Unassigned or no selection
        // matches neither branch, so any sequence message is removed.
        var layerTypeIndex = (LayerTypes)cboLayerType.SelectedIndex;
        // The depth is the bottom of the layer, so rock must not end shallower than any soil, and
        // soil must not end deeper than any rock. For example, with a soil layer ending at 20, a
        // rock layer ending at 15 is blocked. Null entries in Layers and the layer being edited
        // are skipped.
        if (layerTypeIndex == LayerTypes.Rock
          && m_Geotechnical.Layers.Any(l => l != null && l != m_Layer && l.LayerType == LayerTypes.Soil && l.DepthToBottomOfLayer > tucDepth.ValueEnglish)){
          validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_DepthSequence,
            "RockLowDepth",
            ValidationSeverity.Blocker,
            new FieldReference("Rock layers", cboLayerType), " cannot be ", new FieldReference("above", tucDepth), " soil layers"));
        }
        else if (layerTypeIndex == LayerTypes.Soil
          && m_Geotechnical.Layers.Any(l => l != null && l != m_Layer && l.LayerType == LayerTypes.Rock && l.DepthToBottomOfLayer < tucDepth.ValueEnglish)){
          validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_DepthSequence,
            "RockLowDepth",
            ValidationSeverity.Blocker,
            new FieldReference("Soil layers", cboLayerType), " cannot be ", new FieldReference("below", tucDepth), " rock layers"));
        }
        else {
          validationDisplay.RemoveMessage(ValidationGroup_DepthSequence);
        }
      }
    }

    const string ValidationGroup_TotalUnitWeight = "03_ValidationGroup_TotalUnitWeight";
    /// <summary>
    /// Checks run in order, so a negative weight gets the blocker rather than the low warning. For
    /// example, -5 is blocked, 50 gets MoistWarning, 170 gets MaxWarning, and 62.4 to 160 inclusive
    /// clears the group.
    /// </summary>
    void ValidateTotalUnitWeight(object sender, EventArgs args, ValidationMethodInfo validationInfo){
      if (double.IsNaN(tucWeight.Value)){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_TotalUnitWeight,
          "NaN",
          ValidationSeverity.Blocker,
          new FieldReference("Total unit weight", tucWeight), " is not a valid number"));
      }
      else if (tucWeight.Value < 0){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_TotalUnitWeight,
          "Negative",
          ValidationSeverity.Blocker,
          new FieldReference("Total unit weight", tucWeight), " must be greater than zero"));
      }
      else if (tucWeight.Value < 62.4){
        // Below 62.4 is only a warning, so it does not stop OK on its own. The message describes
        // how the value is treated rather than rejecting it.
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_TotalUnitWeight,
          "MoistWarning",
          ValidationSeverity.Warning,
          new FieldReference("Total unit weight", tucWeight), " is moist unit weight of soil or rock. TORDERIO Tools will adjust for submerged unit weight based on the depth of the water table."));
      }
      else if (tucWeight.Value > 160.0){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_TotalUnitWeight,
          "MaxWarning",
          ValidationSeverity.Warning,
          new FieldReference("Total unit weight", tucWeight), " should be at most ", new UnitConvertingString(160, tucWeight)));
      }
      else{
        validationDisplay.RemoveMessage(ValidationGroup_TotalUnitWeight);
      }
    }

    const string ValidationGroup_DeformationModulus = "04_ValidationGroup_DeformationModulus";
    /// <summary>
    /// NaN and negative values are blockers. Values above 1800 only warn, and 0 to 1800 inclusive
    /// clears the message.
    /// </summary>
    void ValidateDeformationModulus(object sender, EventArgs args, ValidationMethodInfo validationInfo){
      if (double.IsNaN(tucPressuremeter.Value)){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_DeformationModulus,
          "NaN",
          ValidationSeverity.Blocker,
          new FieldReference("Deformation modulus", tucPressuremeter), " is not a valid number"));
      }
      else if (tucPressuremeter.Value < 0){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_DeformationModulus,
          "Negative",
          ValidationSeverity.Blocker,
          new FieldReference("Deformation modulus", tucPressuremeter), " must be greater than zero"));
      }
      else if (tucPressuremeter.Value > 1800){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_DeformationModulus,
          "MaxWarning",
          ValidationSeverity.Warning,
          new FieldReference("Deformation modulus", tucPressuremeter), " should be at most ", new UnitConvertingString(1800, tucPressuremeter)));
      }
      else{
        validationDisplay.RemoveMessage(ValidationGroup_DeformationModulus);
      }
    }

    const string ValidationGroup_FrictionAngle = "05_ValidationGroup_FrictionAngle";
    /// <summary>
    /// The limit text is fixed at 50 deg with no unit conversion, since the designer gives this
    /// control deg in both unit systems.
    /// </summary>
    void ValidateFrictionAngle(object sender, EventArgs args, ValidationMethodInfo validationInfo){
      if (double.IsNaN(tucFriction.Value)){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_FrictionAngle,
          "NaN",
          ValidationSeverity.Blocker,
          new FieldReference("Friction angle", tucFriction), " is not a valid number"));
      }
      else if (tucFriction.Value < 0){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_FrictionAngle,
          "Negative",
          ValidationSeverity.Blocker,
          new FieldReference("Friction angle", tucFriction), " must be greater than zero"));
      }
      else if (tucFriction.Value > 50){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_FrictionAngle,
          "MaxWarning",
          ValidationSeverity.Warning,
          new FieldReference("Friction angle", tucFriction), " should be at most 50 deg"));
      }
      else{
        validationDisplay.RemoveMessage(ValidationGroup_FrictionAngle);
      }
    }

    const string ValidationGroup_UndrainedShearStrength = "06_ValidationGroup_UndrainedShearStrength";
    /// <summary>
    /// Same pattern with a warning limit of 6. For example, 8 warns and 4 clears the group.
    /// </summary>
    void ValidateUndrainedShearStrength(object sender, EventArgs args, ValidationMethodInfo validationInfo){
      if (double.IsNaN(tucStrength.Value)){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_UndrainedShearStrength,
          "NaN",
          ValidationSeverity.Blocker,
          new FieldReference("Undrained shear strength of rock cohesion", tucStrength), " is not a valid number"));
      }
      else if (tucStrength.Value < 0){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_UndrainedShearStrength,
          "Negative",
          ValidationSeverity.Blocker,
          new FieldReference("Undrained shear strength of rock cohesion", tucStrength), " must be greater than zero"));
      }
      else if (tucStrength.Value > 6){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_UndrainedShearStrength,
          "MaxWarning",
          ValidationSeverity.Warning,
          new FieldReference("Undrained shear strength of rock cohesion", tucStrength), " should be at most ", new UnitConvertingString(6, tucStrength)));
      }
      else{
        validationDisplay.RemoveMessage(ValidationGroup_UndrainedShearStrength);
      }
    }

    const string ValidationGroup_RockConcreteBondStrength = "06_ValidationGroup_RockConcreteBondStrength";
    /// <summary>
    /// Its key shares the 06 prefix with two others, but the full strings differ, so the three
    /// groups stay separate. Above 25 only warns.
    /// </summary>
    void ValidateRockConcreteBondStrength(object sender, EventArgs args, ValidationMethodInfo validationInfo){
      if (double.IsNaN(tucRockStrength.Value)){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_RockConcreteBondStrength,
          "NaN",
          ValidationSeverity.Blocker,
          new FieldReference("Rock / concrete bond strength", tucRockStrength), " is not a valid number"));
      }
      else if (tucRockStrength.Value < 0){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_RockConcreteBondStrength,
          "Negative",
          ValidationSeverity.Blocker,
          new FieldReference("Rock / concrete bond strength", tucRockStrength), " must be greater than zero"));
      }
      else if (tucRockStrength.Value > 25){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_RockConcreteBondStrength,
          "MaxWarning",
          ValidationSeverity.Warning,
          new FieldReference("Rock / concrete bond strength", tucRockStrength), " should be at most ", new UnitConvertingString(25, tucRockStrength)));
      }
      else{
        validationDisplay.RemoveMessage(ValidationGroup_RockConcreteBondStrength);
      }
    }

    const string ValidationGroup_LayerSpecific = "06_ValidationGroup_LayerSpecific";
    /// <summary>
    /// Registered on four controls so it reruns when the type, bond strength, friction or shear
    /// strength changes. The rock check takes precedence over the soil check.
    /// </summary>
    void ValidateLayerSpecific(object sender, EventArgs args, ValidationMethodInfo validationInfo){
      var layerTypeIndex = (LayerTypes)cboLayerType.SelectedIndex;
      // A NaN bond strength makes Math.Abs(NaN) < 0.01 false, so this warning appears only for a
      // number near zero, not for an empty field.
      if (layerTypeIndex == LayerTypes.Rock && Math.Abs(tucRockStrength.Value) < 0.01){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_LayerSpecific,
          "RockWarning",
          ValidationSeverity.Warning,
          new FieldReference("Rock / concrete bond strength", tucRockStrength), " should be greater than 0 for ", new FieldReference("rock layers", cboLayerType)));
      }
      else if (layerTypeIndex == LayerTypes.Soil && tucStrength.Value > 0 && !double.IsNaN(tucFriction.Value) && tucFriction.Value > 0){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_LayerSpecific,
          "SolidWarning",
          ValidationSeverity.Warning,
          "The use of the provided geotechnical parameter correlations requires the design to assume a soil layer is either cohesive (requires an ",
          new FieldReference("Undrained Shear Strength", tucStrength), " and ", new FieldReference("Friction Angle", tucFriction), " = 0) or a granular soil (requires a ", new FieldReference("Friction Angle", tucFriction), " and ", new FieldReference("Undrained Shear Strength", tucStrength), " = 0).  If using lab results, a ",
          new FieldReference("Friction Angle", tucFriction), " and an ",
          new FieldReference("Undrained Shear Strength", tucStrength), " may be appropriate."));
      }
      else{
        validationDisplay.RemoveMessage(ValidationGroup_LayerSpecific);
      }
    }

    const string ValidationGroup_StrengthParameters0 = "07_ValidationGroup_StrengthParameters0";
    /// <summary>
    /// Both warnings post under the same key, so at most one is shown. For example, values of 0, 0
    /// and 0 give the first message, while 500, 0.05 and 0 give the second. The second branch does
    /// not look at the deformation modulus.
    /// </summary>
    void ValidateStrengthParameters0(object sender, EventArgs args, ValidationMethodInfo validationInfo){
      // Both branches wait until every control this method is registered with has been touched, so
      // the warning does not appear while the user is still filling the row. TouchAll in
      // ValidateData marks them all touched.
      if (validationInfo.Parent.AllDependenciesTouched(validationInfo)
        && !double.IsNaN(tucPressuremeter.Value)
        && !double.IsNaN(tucFriction.Value)
        && !double.IsNaN(tucStrength.Value)
        && tucPressuremeter.Value <= 0
        && tucFriction.Value <= 0
        && tucStrength.Value <= 0){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_StrengthParameters0,
          "All0",
          ValidationSeverity.Warning,
          "Strength properties are 0 (",
          new FieldReference("Deformation Modulus", tucPressuremeter), ", ", new FieldReference("Friction Angle", tucFriction), ", and ", new FieldReference("Undrained Shear Strength or Rock Cohesion", tucStrength), ")"));
      }
      else if (validationInfo.Parent.AllDependenciesTouched(validationInfo)
        && !double.IsNaN(tucFriction.Value)
        && !double.IsNaN(tucStrength.Value)
        && tucFriction.Value <= 0.1
        && tucStrength.Value <= 0.1){
        validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_StrengthParameters0,
          "All0",
          ValidationSeverity.Warning,
          "Strength properties are too low: (",
          new FieldReference("Friction Angle", tucFriction), ", and ", new FieldReference("Undrained Shear Strength or Rock Cohesion", tucStrength), "). Possible numerical instability in TORDERIO results."));
      }
      else {
        validationDisplay.RemoveMessage(ValidationGroup_StrengthParameters0);
      }
    }

    /// <summary>
    /// Container handed to each TextBoxUnitConverter in InitializeComponent and disposed by Dispose
    /// below.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing){
      // Only a disposing call releases the container. Base disposal always runs afterwards.
      if (disposing){
        if (components != null){
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    private System.Windows.Forms.Button btnImport;

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent(){
      this.components = new System.ComponentModel.Container();
      this.cmdCancel = new System.Windows.Forms.Button();
      this.cmdOk = new System.Windows.Forms.Button();
      this.cboUnitType = new System.Windows.Forms.ComboBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.tableLayout = new System.Windows.Forms.TableLayoutPanel();
      this.lblPressuremeterUnits = new System.Windows.Forms.Label();
      this.lblWeightUnits = new System.Windows.Forms.Label();
      this.cboLayerType = new System.Windows.Forms.ComboBox();
      this.txtLayerNo = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.lblDepthUnits = new System.Windows.Forms.Label();
      this.lblStrengthUnits = new System.Windows.Forms.Label();
      this.lblAngleUnits = new System.Windows.Forms.Label();
      this.lblRockStrength = new System.Windows.Forms.Label();
      this.btnImport = new System.Windows.Forms.Button();
      this.validationDisplay = new TORDERIO.ValidationMessageList();
      this.tucPressuremeter = new TORDERIO.TextBoxUnitConverter(this.components);
      this.tucWeight = new TORDERIO.TextBoxUnitConverter(this.components);
      this.tucDepth = new TORDERIO.TextBoxUnitConverter(this.components);
      this.tucStrength = new TORDERIO.TextBoxUnitConverter(this.components);
      this.tucRockStrength = new TORDERIO.TextBoxUnitConverter(this.components);
      this.tucFriction = new TORDERIO.TextBoxUnitConverter(this.components);
      this.groupBox1.SuspendLayout();
      this.tableLayout.SuspendLayout();
      this.SuspendLayout();
      // 
      // cmdCancel
      // 
      this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cmdCancel.Location = new System.Drawing.Point(882, 139);
      this.cmdCancel.Margin = new System.Windows.Forms.Padding(4);
      this.cmdCancel.Name = "cmdCancel";
      this.cmdCancel.Size = new System.Drawing.Size(75, 23);
      this.cmdCancel.TabIndex = 11;
      this.cmdCancel.Text = "Cancel";
      this.cmdCancel.UseVisualStyleBackColor = true;
      this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
      // 
      // cmdOk
      // 
      this.cmdOk.Location = new System.Drawing.Point(800, 139);
      this.cmdOk.Name = "cmdOk";
      this.cmdOk.Size = new System.Drawing.Size(75, 23);
      this.cmdOk.TabIndex = 10;
      this.cmdOk.Text = "Ok";
      this.cmdOk.UseVisualStyleBackColor = true;
      this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
      // 
      // cboUnitType
      // 
      this.cboUnitType.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.cboUnitType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.cboUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboUnitType.FormattingEnabled = true;
      this.cboUnitType.Items.AddRange(new object[] {
            "English",
            "Metric"});
      this.cboUnitType.Location = new System.Drawing.Point(6, 21);
      this.cboUnitType.Name = "cboUnitType";
      this.cboUnitType.Size = new System.Drawing.Size(125, 24);
      this.cboUnitType.TabIndex = 9;
      this.cboUnitType.TabStop = false;
      this.cboUnitType.SelectedIndexChanged += new System.EventHandler(this.cboUnitType_SelectedIndexChanged);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.cboUnitType);
      this.groupBox1.Location = new System.Drawing.Point(457, 118);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(137, 52);
      this.groupBox1.TabIndex = 9;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Units";
      // 
      // tableLayout
      // 
      this.tableLayout.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
      this.tableLayout.ColumnCount = 8;
      this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.25641F));
      this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.82051F));
      this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.82051F));
      this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.82051F));
      this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.82051F));
      this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.722222F));
      this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.59829F));
      this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.71368F));
      this.tableLayout.Controls.Add(this.tucPressuremeter, 4, 1);
      this.tableLayout.Controls.Add(this.tucWeight, 3, 1);
      this.tableLayout.Controls.Add(this.cboLayerType, 1, 1);
      this.tableLayout.Controls.Add(this.txtLayerNo, 0, 1);
      this.tableLayout.Controls.Add(this.lblPressuremeterUnits, 4, 0);
      this.tableLayout.Controls.Add(this.lblWeightUnits, 3, 0);
      this.tableLayout.Controls.Add(this.label5, 0, 0);
      this.tableLayout.Controls.Add(this.label6, 1, 0);
      this.tableLayout.Controls.Add(this.lblDepthUnits, 2, 0);
      this.tableLayout.Controls.Add(this.tucDepth, 2, 1);
      this.tableLayout.Controls.Add(this.lblStrengthUnits, 6, 0);
      this.tableLayout.Controls.Add(this.tucStrength, 6, 1);
      this.tableLayout.Controls.Add(this.lblAngleUnits, 5, 0);
      this.tableLayout.Controls.Add(this.lblRockStrength, 7, 0);
      this.tableLayout.Controls.Add(this.tucRockStrength, 7, 1);
      this.tableLayout.Controls.Add(this.tucFriction, 5, 1);
      this.tableLayout.Location = new System.Drawing.Point(24, 12);
      this.tableLayout.Name = "tableLayout";
      this.tableLayout.RowCount = 2;
      this.tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayout.Size = new System.Drawing.Size(938, 100);
      this.tableLayout.TabIndex = 36;
      // 
      // lblPressuremeterUnits
      // 
      this.lblPressuremeterUnits.Location = new System.Drawing.Point(461, 2);
      this.lblPressuremeterUnits.Name = "lblPressuremeterUnits";
      this.lblPressuremeterUnits.Size = new System.Drawing.Size(109, 55);
      this.lblPressuremeterUnits.TabIndex = 0;
      this.lblPressuremeterUnits.Text = "Deformation Modulus [ksi]:";
      this.lblPressuremeterUnits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblWeightUnits
      // 
      this.lblWeightUnits.Location = new System.Drawing.Point(341, 2);
      this.lblWeightUnits.Name = "lblWeightUnits";
      this.lblWeightUnits.Size = new System.Drawing.Size(109, 55);
      this.lblWeightUnits.TabIndex = 0;
      this.lblWeightUnits.Text = "Total Unit Weight [pcf]:";
      this.lblWeightUnits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // cboLayerType
      // 
      this.cboLayerType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
      this.cboLayerType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.cboLayerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboLayerType.FormattingEnabled = true;
      this.cboLayerType.Items.AddRange(new object[] {
            "Unassigned",
            "Soil",
            "Rock"});
      this.cboLayerType.Location = new System.Drawing.Point(101, 71);
      this.cboLayerType.Name = "cboLayerType";
      this.cboLayerType.Size = new System.Drawing.Size(112, 24);
      this.cboLayerType.TabIndex = 2;
      this.cboLayerType.SelectedIndexChanged += new System.EventHandler(this.textChanged);
      this.cboLayerType.TextChanged += new System.EventHandler(this.textChanged);
      // 
      // txtLayerNo
      // 
      this.txtLayerNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
      this.txtLayerNo.Location = new System.Drawing.Point(5, 71);
      this.txtLayerNo.Name = "txtLayerNo";
      this.txtLayerNo.ReadOnly = true;
      this.txtLayerNo.Size = new System.Drawing.Size(88, 22);
      this.txtLayerNo.TabIndex = 1;
      this.txtLayerNo.TabStop = false;
      this.txtLayerNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(5, 2);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(71, 55);
      this.label5.TabIndex = 0;
      this.label5.Text = "Layer Number:";
      this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label6
      // 
      this.label6.Location = new System.Drawing.Point(101, 2);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(110, 61);
      this.label6.TabIndex = 0;
      this.label6.Text = "Layer Type:";
      this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblDepthUnits
      // 
      this.lblDepthUnits.Location = new System.Drawing.Point(221, 2);
      this.lblDepthUnits.Name = "lblDepthUnits";
      this.lblDepthUnits.Size = new System.Drawing.Size(109, 64);
      this.lblDepthUnits.TabIndex = 0;
      this.lblDepthUnits.Text = "Depth to Bottom of Layer [ft]:";
      this.lblDepthUnits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblStrengthUnits
      // 
      this.lblStrengthUnits.Location = new System.Drawing.Point(672, 2);
      this.lblStrengthUnits.Name = "lblStrengthUnits";
      this.lblStrengthUnits.Size = new System.Drawing.Size(138, 64);
      this.lblStrengthUnits.TabIndex = 0;
      this.lblStrengthUnits.Text = "Undrained Shear Strength or Rock Cohesion [ksf]:";
      this.lblStrengthUnits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblAngleUnits
      // 
      this.lblAngleUnits.Location = new System.Drawing.Point(581, 2);
      this.lblAngleUnits.Name = "lblAngleUnits";
      this.lblAngleUnits.Size = new System.Drawing.Size(83, 55);
      this.lblAngleUnits.TabIndex = 6;
      this.lblAngleUnits.Text = "Friction Angle [deg]";
      this.lblAngleUnits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblRockStrength
      // 
      this.lblRockStrength.Location = new System.Drawing.Point(818, 2);
      this.lblRockStrength.Name = "lblRockStrength";
      this.lblRockStrength.Size = new System.Drawing.Size(109, 64);
      this.lblRockStrength.TabIndex = 7;
      this.lblRockStrength.Text = "Rock / Concrete Bond Strength [ksf]:";
      this.lblRockStrength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // btnImport
      // 
      this.btnImport.Location = new System.Drawing.Point(24, 139);
      this.btnImport.Name = "btnImport";
      this.btnImport.Size = new System.Drawing.Size(75, 23);
      this.btnImport.TabIndex = 38;
      this.btnImport.Text = "Import";
      this.btnImport.UseVisualStyleBackColor = true;
      this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
      // 
      // validationDisplay
      // 
      this.validationDisplay.AllowWebBrowserDrop = false;
      this.validationDisplay.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.validationDisplay.IsWebBrowserContextMenuEnabled = false;
      this.validationDisplay.Location = new System.Drawing.Point(0, 176);
      this.validationDisplay.MinimumSize = new System.Drawing.Size(20, 20);
      this.validationDisplay.Name = "validationDisplay";
      this.validationDisplay.Size = new System.Drawing.Size(974, 95);
      this.validationDisplay.TabIndex = 37;
      // 
      // tucPressuremeter
      // 
      this.tucPressuremeter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
      this.tucPressuremeter.AssociatedUnitLabel = this.lblPressuremeterUnits;
      this.tucPressuremeter.CurrentUnitType = TORDERIO.MeasurementUnits.English;
      this.tucPressuremeter.ForcePositive = true;
      this.tucPressuremeter.Location = new System.Drawing.Point(461, 71);
      this.tucPressuremeter.Name = "tucPressuremeter";
      this.tucPressuremeter.NumberFormat = "";
      this.tucPressuremeter.Size = new System.Drawing.Size(112, 22);
      this.tucPressuremeter.TabIndex = 5;
      this.tucPressuremeter.UnitFormat = "Deformation Modulus [<UNITS>]:";
      this.tucPressuremeter.UnitsEnglish = "ksi";
      this.tucPressuremeter.UnitsMetric = "MPa";
      this.tucPressuremeter.Value = double.NaN;
      this.tucPressuremeter.ValueEnglish = double.NaN;
      this.tucPressuremeter.ValueMetric = double.NaN;
      this.tucPressuremeter.TextChanged += new System.EventHandler(this.textChanged);
      // 
      // tucWeight
      // 
      this.tucWeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
      this.tucWeight.AssociatedUnitLabel = this.lblWeightUnits;
      this.tucWeight.CurrentUnitType = TORDERIO.MeasurementUnits.English;
      this.tucWeight.ForcePositive = true;
      this.tucWeight.Location = new System.Drawing.Point(341, 71);
      this.tucWeight.Name = "tucWeight";
      this.tucWeight.NumberFormat = "";
      this.tucWeight.Size = new System.Drawing.Size(112, 22);
      this.tucWeight.TabIndex = 4;
      this.tucWeight.UnitFormat = "Total Unit Weight [<UNITS>]:";
      this.tucWeight.UnitsEnglish = "pcf";
      this.tucWeight.UnitsMetric = "kN/m^3";
      this.tucWeight.Value = double.NaN;
      this.tucWeight.ValueEnglish = double.NaN;
      this.tucWeight.ValueMetric = double.NaN;
      this.tucWeight.TextChanged += new System.EventHandler(this.textChanged);
      // 
      // tucDepth
      // 
      this.tucDepth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
      this.tucDepth.AssociatedUnitLabel = this.lblDepthUnits;
      this.tucDepth.CurrentUnitType = TORDERIO.MeasurementUnits.English;
      this.tucDepth.ForcePositive = true;
      this.tucDepth.Location = new System.Drawing.Point(221, 71);
      this.tucDepth.Name = "tucDepth";
      this.tucDepth.NumberFormat = "";
      this.tucDepth.Size = new System.Drawing.Size(112, 22);
      this.tucDepth.TabIndex = 3;
      this.tucDepth.UnitFormat = "Depth to Bottom of Layer [<UNITS>]:";
      this.tucDepth.UnitsEnglish = "ft";
      this.tucDepth.UnitsMetric = "m";
      this.tucDepth.Value = double.NaN;
      this.tucDepth.ValueEnglish = double.NaN;
      this.tucDepth.ValueMetric = double.NaN;
      this.tucDepth.TextChanged += new System.EventHandler(this.textChanged);
      // 
      // tucStrength
      // 
      this.tucStrength.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
      this.tucStrength.AssociatedUnitLabel = this.lblStrengthUnits;
      this.tucStrength.CurrentUnitType = TORDERIO.MeasurementUnits.English;
      this.tucStrength.ForcePositive = true;
      this.tucStrength.Location = new System.Drawing.Point(672, 71);
      this.tucStrength.Name = "tucStrength";
      this.tucStrength.NumberFormat = "";
      this.tucStrength.Size = new System.Drawing.Size(138, 22);
      this.tucStrength.TabIndex = 7;
      this.tucStrength.UnitFormat = "Undrained Shear Strength or Rock Cohesion [<UNITS>]:";
      this.tucStrength.UnitsEnglish = "ksf";
      this.tucStrength.UnitsMetric = "kPa";
      this.tucStrength.Value = double.NaN;
      this.tucStrength.ValueEnglish = double.NaN;
      this.tucStrength.ValueMetric = double.NaN;
      this.tucStrength.TextChanged += new System.EventHandler(this.textChanged);
      // 
      // tucRockStrength
      // 
      this.tucRockStrength.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
      this.tucRockStrength.AssociatedUnitLabel = this.lblRockStrength;
      this.tucRockStrength.CurrentUnitType = TORDERIO.MeasurementUnits.English;
      this.tucRockStrength.ForcePositive = true;
      this.tucRockStrength.Location = new System.Drawing.Point(818, 71);
      this.tucRockStrength.Name = "tucRockStrength";
      this.tucRockStrength.NumberFormat = "";
      this.tucRockStrength.Size = new System.Drawing.Size(115, 22);
      this.tucRockStrength.TabIndex = 8;
      this.tucRockStrength.UnitFormat = "Rock / Concrete Bond Strength [<UNITS>]:";
      this.tucRockStrength.UnitsEnglish = "ksf";
      this.tucRockStrength.UnitsMetric = "kPa";
      this.tucRockStrength.Value = double.NaN;
      this.tucRockStrength.ValueEnglish = double.NaN;
      this.tucRockStrength.ValueMetric = double.NaN;
      this.tucRockStrength.TextChanged += new System.EventHandler(this.textChanged);
      // 
      // tucFriction
      // 
      this.tucFriction.AssociatedUnitLabel = null;
      this.tucFriction.CurrentUnitType = TORDERIO.MeasurementUnits.English;
      this.tucFriction.ForcePositive = true;
      this.tucFriction.Location = new System.Drawing.Point(581, 71);
      this.tucFriction.Name = "tucFriction";
      this.tucFriction.NumberFormat = "";
      this.tucFriction.Size = new System.Drawing.Size(83, 22);
      this.tucFriction.TabIndex = 6;
      this.tucFriction.UnitFormat = "Friction Angle [<UNITS>]";
      this.tucFriction.UnitsEnglish = "deg";
      this.tucFriction.UnitsMetric = "deg";
      this.tucFriction.Value = double.NaN;
      this.tucFriction.ValueEnglish = double.NaN;
      this.tucFriction.ValueMetric = double.NaN;
      this.tucFriction.TextChanged += new System.EventHandler(this.textChanged);
      // 
      // frmGeotechnicalLayers
      // 
      this.AcceptButton = this.cmdOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.cmdCancel;
      this.ClientSize = new System.Drawing.Size(974, 271);
      this.ControlBox = false;
      this.Controls.Add(this.btnImport);
      this.Controls.Add(this.validationDisplay);
      this.Controls.Add(this.tableLayout);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.cmdOk);
      this.Controls.Add(this.cmdCancel);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmGeotechnicalLayers";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Geotechnical Layers";
      this.Activated += new System.EventHandler(this.frmGeotechnicalLayers_Activated);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGeotechnicalLayers_FormClosing);
      this.VisibleChanged += new System.EventHandler(this.frmGeotechnicalLayers_VisibleChanged);
      this.groupBox1.ResumeLayout(false);
      this.tableLayout.ResumeLayout(false);
      this.tableLayout.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Fills the controls from one row of delimited input in the order shown in DataFormat. The
    /// layer itself changes only when OK succeeds afterwards.
    /// </summary>
    private void btnImport_Click(object sender, EventArgs e){
      frmImportTypeSelector import = new frmImportTypeSelector();
      import.DataFormat = @"[Soil|Rock],[Depth],[Total Unit Weight],[Deformation Modulus],[Friction Angle],[Shear Strength],[Bond Strength]";
      // Cancelling the import dialog leaves every field unchanged and shows no error.
      if (import.ShowDialog(this) == DialogResult.OK){
        List<List<string>> data = import.GetData(true);
        // Only the first row is used, and it needs at least seven columns so that rowData[6]
        // exists. Extra rows and columns are ignored.
        if (data.Count > 0 && data[0].Count >= 7){
          List<string> rowData = data[0];

          // Type text other than "soil" or "rock" in any case becomes Unassigned, which
          // ValidateLayerType then blocks.
          if (string.Equals("soil", rowData[0], StringComparison.OrdinalIgnoreCase)){
            // The type is set before the values, so the textChanged calls raised by the value
            // assignments already see the new type. For a soil row, setting the bond strength
            // below runs textChanged, which forces it back to 0.
            cboLayerType.SelectedIndex = (int)LayerTypes.Soil;
          } else if (string.Equals("rock", rowData[0], StringComparison.OrdinalIgnoreCase)) {
            cboLayerType.SelectedIndex = (int)LayerTypes.Rock;
          } else {
            cboLayerType.SelectedIndex = (int)LayerTypes.Unassigned;
          }

          // Values are assigned through Value, whereas UpdateControls uses ValueEnglish. Each
          // assignment raises textChanged and marks the layer dirty, so OK will validate and save
          // the imported row.
          tucDepth.Value = CUtil.TryParseDouble(rowData[1]);
          tucWeight.Value = CUtil.TryParseDouble(rowData[2]);
          tucPressuremeter.Value = CUtil.TryParseDouble(rowData[3]);
          tucFriction.Value = CUtil.TryParseDouble(rowData[4]);
          tucStrength.Value = CUtil.TryParseDouble(rowData[5]);
          tucRockStrength.Value = CUtil.TryParseDouble(rowData[6]);

          // Validators run directly here so messages for the imported values appear at once.
          validationList.ExecuteAll(EventArgs.Empty, new ValidationMessageList[0]);
        } else {
          // Shown for an empty result or a first row with fewer than seven columns, and no field
          // is changed.
          MessageBox.Show(this, @"Data failed to import", @"Invalid Format", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    /// <summary>
    /// Clears the invalid flag and closes the form.
    /// </summary>
    private void FinishedWithForm(){
      // This is cleared before Close so that an earlier failed validation cannot block this close
      // through FormClosing.
      m_FormInvalid = false;
      // Close raises FormClosing, which sees the flag cleared above and lets the dialog close.
      this.Close();
    }
  }
}
