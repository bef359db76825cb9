using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace TORDERIO
{
	/// <summary>
	/// frmLoadLayer displays a single load for a proposed shaft
	/// </summary>
	public partial class frmLoadLayer : Form
	{
		#region Class constructor and members

		private CLoadLayer m_Layer;			//the load layer data being edited
		private bool m_NewLayer;			//true if this form is being used to create a new layer
		private CLoad m_Load;				//the Load data being edited
		private bool m_ChangingUnits;		//used to prevent repeated text changed events
		private bool m_FormInvalid;			//True if invalid data in form
		private frmLoadBase m_LoadWindow;	//parent form
		private OleDbTransaction m_dbTransaction;

		readonly ValidationMethodList validationList;

		/// <summary>
		/// Each validator posts at most one message under its own group key, and RemoveMessage
		/// clears that group once the field passes.
		/// </summary>
		const string ValidationGroup_LoadName = "01_ValidationGroup_LoadName";
		const string ValidationGroup_ShearLoad = "02_ValidationGroup_ShearLoad";
		const string ValidationGroup_Moment = "03_ValidationGroup_Moment";
		const string ValidationGroup_AxialLoad = "04_ValidationGroup_AxialLoad";

		/// <summary>
		/// Constructor
		/// </summary>
		public frmLoadLayer(frmLoadBase loadWindow)
		{
			m_LoadWindow = loadWindow;

			//needed for windows forms designer
			InitializeComponent();

			//set the form icon
			Icon = Properties.Resources.TORDERIO_Icon;

			//select English units by default
			cboUnitType.SelectedIndex = 0;

			validationList = new ValidationMethodList
			(
				new ValidationMethodInfo(txtMName, ValidateLayerType),
				new ValidationMethodInfo(tucMShear, ValidateShearLoad),
				new ValidationMethodInfo(tucMMoment, ValidateMoment),
				new ValidationMethodInfo(tucMAxial, ValidateAxialLoad)
			);

			validationList.AttachAll();
		}

		#endregion

		#region Loading and unloading

		/// <summary>
		/// Loads the data into the form.  If NewLayer is true, the displayed layer is new and modifiable, 
		/// but not yet added to the Load container.
		/// </summary>
		/// <param name="Load"></param>
		/// <param name="LayerIndex"></param>
		/// <param name="NewLayer"></param>
		public void LoadData(CLoad Load, int LayerIndex, bool NewLayer, OleDbTransaction transaction)
		{
			//save the load
			m_Load = Load;
			m_dbTransaction = transaction;

			//get the layer object
			if (NewLayer)
			{
				//create the new layer
				m_Layer = new CLoadLayer(Load, false);
				//initialize the load number to LayerIndex+1. the form is for editing, so its top layer+1, 
				//but the layer has not been added to the load collection yet
				m_Layer.LoadNumber = LayerIndex + 1;
				//remember that this is a new layer
				m_NewLayer = true;
				// A new layer starts dirty so that OK always saves and adds it, even if no field
				// is edited afterwards.
				m_Layer.DirtyFlag = true;
			}
			else
			{
				//use the indexed layer
				m_Layer = Load[LayerIndex];
				m_NewLayer = false;
			}

			//save dirty flag
			bool fDirtyFlag = m_Layer.DirtyFlag;

			//Update the controls with the loaded data
			UpdateControls(m_Layer);

			//restore the dirty flag
			m_Layer.DirtyFlag = fDirtyFlag;
		}

		/// <summary>
		/// Load the data in the load layer into the controls. 
		/// </summary>
		/// <param name="Layer"></param>
		public void UpdateControls(CLoadLayer Layer)
		{
			// Setting these texts fires textChanged, which marks the layer dirty. LoadData saves
			// the dirty flag before this call and restores it afterwards, so only user edits count
			// as changes.
			txtMLoadNo.Text = Layer.LoadNumber.ToString();
			txtMName.Text = Layer.Name;
			tucMShear.ValueEnglish = Layer.ShearLoad;
			tucMMoment.ValueEnglish = Layer.Moment;
			tucMAxial.ValueEnglish = Layer.AxialLoad;
		}

		public void UnloadControls()
		{
			string strName = txtMName.Text.Trim();
			// The name is cut to 50 characters, matching txtMName.MaxLength and the text of the
			// "TooLong" warning.
			strName = (strName.Length > 50) ? strName.Substring(0, 50) : strName;
			m_Layer.Name = strName;

			// The values are always stored in English units (kips, kip-ft), whatever units are on
			// display.
			m_Layer.ShearLoad = tucMShear.ValueEnglish;
			m_Layer.Moment = tucMMoment.ValueEnglish;
			m_Layer.AxialLoad = tucMAxial.ValueEnglish;
		}

		#endregion

		#region Validation
		
		/// <summary>
		/// Validates the data
		/// </summary>
		/// <returns></returns>
		public bool ValidateData()
		{
			validationList.TouchAll();
			validationList.ExecuteAll(new EventArgs());

			return !validationDisplay.RequiresUserAttention();
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Nothing currently here
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void label1_Click(object sender, EventArgs e)
		{
		
		}

		/// <summary>
		/// Nothing happening here.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
		{
		
		}

		/// <summary>
		/// Sets a few things for both the Cancel and OK events
		/// </summary>
		void FinishedWithForm()
		{
			//clear the invalid data flag
			m_FormInvalid = false;
			Close();
		}

		/// <summary>
		/// Do what is necessary if the user hits Cancel.
		/// Just close the form, without doing anything.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmdCancel_Click(System.Object sender, System.EventArgs e)
		{
			//clear the invalid data flag, since we aren't using this data
			m_FormInvalid = false;
			DialogResult = DialogResult.Cancel;
			Close();
		}
		
		/// <summary>
		/// Do what is necessary if the user hits OK
		/// Save the data, then close the form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmdOk_Click(System.Object sender, System.EventArgs e)
		{
			//only do anything if the layer has been changed
			if (m_Layer.DirtyFlag)
			{
				// DialogResult is set only once the data is valid: Mono closes a modal dialog as
				// soon as it is set, so a wrong value would close the dialog and drop the input.
				// LoadNumber is 1-based, so the layer is stored at index LoadNumber - 1. A new
				// layer takes LayerIndex + 1 from LoadData.
				if (ValidateData())
				{
					//clear the invalid data flag
					m_FormInvalid = false;
					//save the new data
					UnloadControls();
					//save the indexed layer in the load data
					m_Load[m_Layer.LoadNumber - 1] = m_Layer;
					//if this is a new layer, cause the add load layer event in the
					//parent form, so the main display gets updated
					if (m_NewLayer)
					{
						m_LoadWindow.RaiseAddLoadLayerEvent(m_Layer);
					}
					else
					{
						//elsewise, cause the update load layer event in the
						//parent form, so the main display gets updated
						m_LoadWindow.RaiseUpdateLoadLayerEvent(m_Layer);
					}
					DialogResult = DialogResult.OK;
					FinishedWithForm();
				}
				else
				{
					//we've got invalid data on the form, so don't exit
					m_FormInvalid = true;
				}
			}
			else
			{
				//The form was not changed, so just close the form
				DialogResult = DialogResult.Cancel;
				// An unchanged form returns Cancel and raises no event, so the parent does not
				// refresh.
				FinishedWithForm();
			}
		}

        private void btnImport_Click(object sender, EventArgs e)
        {
            frmImportTypeSelector frm = new frmImportTypeSelector();
            frm.DataFormat = "[Layer Name],[Shear Load],[Moment],[Axial Load]";
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                var contents = frm.GetData(true);
                // At least four columns are needed. Only the first row is used, and any columns
                // after the fourth are ignored.
                if (contents.Count > 0 && contents[0].Count > 3)
                {
                    var values = contents[0];
                    txtMName.Text = values[0];
                    // Numbers are assigned through Value, not through ValueEnglish as in
                    // UpdateControls.
                    tucMShear.Value = CUtil.TryParseDouble(values[1]);
                    tucMMoment.Value = CUtil.TryParseDouble(values[2]);
                    tucMAxial.Value = CUtil.TryParseDouble(values[3]);
                    // Validation runs right after import so problems in the imported row show at
                    // once.
                    validationList.ExecuteAll(new EventArgs());
                }
                else
                    MessageBox.Show(this, "Data failed to import", "Invalid Format", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets the Dirty flag, to indicate the data has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textChanged(object sender, EventArgs e)
        {
			// Text rewritten by a unit switch is not an edit. Skipping it keeps the dirty flag and
			// the minus-sign stripping out of conversions.
			if (!m_ChangingUnits)
			{
				//only do this if the text change is from retyping information, and not because
				//the units were switched
				m_Layer.DirtyFlag = true;   //information has changed

				//restrict the user to only type in positive numbers
				var tb = (sender as TextBox);
				const char negativeChar = '-';
				// The name box shares this handler, so a leading '-' is stripped from the name
				// too. Once the text starts with '-', every '-' in it is removed, not only the
				// first.
				if (tb.Text.Length > 0 && tb.Text[0] == negativeChar)
				{
					int location = tb.SelectionStart;
					tb.Text = tb.Text.Replace("-", "");
					// The caret moves back one for the removed sign. For example, "-12" with the
					// caret at 1 becomes "12" with the caret at 0. Math.Max keeps a caret that was
					// at 0 from going negative.
					tb.SelectionStart = Math.Max(0, location - 1);
				}
			}
		}

		/// <summary>
		/// Do what is necessary when the form becomes visible
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmLoadLayer_VisibleChanged(object sender, EventArgs e)
		{
			CSystemState.CenterForm(this);

			// Load Units
			if (this.Visible)
			{
				if (CSystemState.Units == MeasurementUnits.English)
				{
					UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.English);
					cboUnitType.SelectedIndex = 0;
				}
				else if (CSystemState.Units == MeasurementUnits.Metric)
				{
					UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.Metric);
					cboUnitType.SelectedIndex = 1;
				}

				// Each show re-attaches the validators and clears old messages. The next check
				// then starts empty in the system's current units.
				validationList.AttachAll();
				validationList.ResetAll();
				validationDisplay.Clear();
			}
			else
			{
				// The form can be shown again. Validators are detached while it is hidden, so
				// LoadData filling the fields posts no messages. The fields are returned to
				// English units for that reuse.
				validationList.DetatchAll();
				UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.English);
				cboUnitType.SelectedIndex = 0;

				// Reset top most so next form shows up on top
				CSystemState.removeFormFromTopMostList(this);
			}
		}

		/// <summary>
		/// Do what is necessary when the unit selection is changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboUnitType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This handler first runs from the constructor, before m_Layer exists. Converting the
			// fields fires textChanged, and this flag keeps that handler from touching m_Layer or
			// setting the dirty flag.
			m_ChangingUnits = true;

			if (cboUnitType.SelectedItem.ToString() == "Metric")
			{
				UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.Metric);
			}
			else
			{
				UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.English);
			}

			m_ChangingUnits = false;
		}

		/// <summary>
		/// A top-most form is registered while active and removed again when hidden, so the next
		/// form shows on top.
		/// </summary>
		private void frmLoadLayer_Activated(object sender, EventArgs e)
		{
			if (TopMost)
			{
				CSystemState.addFormToTopMostList(this);
			}
		}

		private void frmLoadLayer_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Every path that really closes the form clears m_FormInvalid first. Otherwise a
			// failed OK would also block Cancel.
			e.Cancel = m_FormInvalid;
		}

		#endregion

		#region Validation methods
		
		/// <summary>
		/// Only the first failing check is reported. A name over 50 characters therefore skips the
		/// alphanumeric and duplicate checks. The group's message is removed only when every check
		/// passes.
		/// </summary>
		private void ValidateLayerType(object sender, EventArgs args, ValidationMethodInfo validationInfo)
		{
			if (txtMName.Text.Length == 0)
			{
				validationDisplay.AddMessage(new Validation.ValidationMessage(ValidationGroup_LoadName, "Required", Validation.ValidationSeverity.Blocker, new Validation.FieldReference("Name", txtMName), " is missing"));
				return;
			}
			
			if(txtMName.Text.Length > 50)
			{
				validationDisplay.AddMessage(new Validation.ValidationMessage(ValidationGroup_LoadName, "TooLong", Validation.ValidationSeverity.Warning, new Validation.FieldReference("Name", txtMName), " is longer than 50 characters. Value will be cut to :" + txtMName.Text.Substring(0, 50) + " ..."));
				return;
			}

			if (!CSystemState.IsAlphanumeric(txtMName.Text))
			{
				validationDisplay.AddMessage(new Validation.ValidationMessage(ValidationGroup_LoadName, "IllegalChar", Validation.ValidationSeverity.Blocker, new Validation.FieldReference("Name", txtMName), " contains illegal non-alphanumeric characters"));
				return;
			}

			if(m_Load.HasLayerWithName(txtMName.Text, m_Layer))
			{
				validationDisplay.AddMessage(new Validation.ValidationMessage(ValidationGroup_LoadName, "Duplicate", Validation.ValidationSeverity.Blocker, new Validation.FieldReference("Name", txtMName), " is already in use.  Please use a unique name for each layer."));
				return;
			}

			validationDisplay.RemoveMessage(ValidationGroup_LoadName);
		}

		private void ValidateShearLoad(object sender, EventArgs args, ValidationMethodInfo validationInfo)
		{
			//check valid, check range: 0 - 300 KNU
			if (double.IsNaN(tucMShear.ValueEnglish))
			{
				validationDisplay.AddMessage(new Validation.ValidationMessage(ValidationGroup_ShearLoad, "Required", Validation.ValidationSeverity.Blocker, new Validation.FieldReference("Shear Load", tucMShear), " is not a valid number"));
				return;
			}

			// Limits are compared on the English value, so 0 and 300 are in kips.
			// UnitConvertingString shows the limit in the current display units. A non-positive
			// value blocks saving, while a value above 300 only warns.
			if (tucMShear.GetValueEnglish(2) <= 0)
			{
				validationDisplay.AddMessage(new Validation.ValidationMessage(ValidationGroup_ShearLoad, "Positive", Validation.ValidationSeverity.Blocker, new Validation.FieldReference("Shear Load", tucMShear), " must be greater than 0 ", new Validation.UnitConvertingString(0, tucMShear)));
				return;
			}

			if (tucMShear.GetValueEnglish(2) > 300)
			{
				validationDisplay.AddMessage(new Validation.ValidationMessage(ValidationGroup_ShearLoad, "RangeWarning", Validation.ValidationSeverity.Warning, new Validation.FieldReference("Shear Load", tucMShear), " should be less than ", new Validation.UnitConvertingString(300, tucMShear)));
				return;
			}

			validationDisplay.RemoveMessage(ValidationGroup_ShearLoad);
		}

		private void ValidateMoment(object sender, EventArgs args, ValidationMethodInfo validationInfo)
		{
			//check valid, check range: 0 - 30000 KNU
			if (double.IsNaN(tucMMoment.ValueEnglish))
			{
				validationDisplay.AddMessage(new Validation.ValidationMessage(ValidationGroup_Moment, "Required", Validation.ValidationSeverity.Blocker, new Validation.FieldReference("Moment", tucMMoment), " is not a valid number"));
				return;
			}

			// The limits are in kip-ft here: 0 blocks saving and 30000 only warns.
			if (tucMMoment.GetValueEnglish(2) <= 0)
			{
				validationDisplay.AddMessage(new Validation.ValidationMessage(ValidationGroup_Moment, "Positive", Validation.ValidationSeverity.Blocker, new Validation.FieldReference("Moment", tucMMoment), " must be greater than ", new Validation.UnitConvertingString(0, tucMMoment)));
				return;
			}

			if (tucMMoment.GetValueEnglish(2) > 30000)
			{
				validationDisplay.AddMessage(new Validation.ValidationMessage(ValidationGroup_Moment, "RangeWarning", Validation.ValidationSeverity.Warning, new Validation.FieldReference("Moment", tucMMoment), " should be less than ", new Validation.UnitConvertingString(30000, tucMMoment)));
				return;
			}

			validationDisplay.RemoveMessage(ValidationGroup_Moment);
		}

		private void ValidateAxialLoad(object sender, EventArgs args, ValidationMethodInfo validationInfo)
		{
			//check valid, check range: 0 - 250 KNU
			if(double.IsNaN(tucMAxial.ValueEnglish))
			{
				validationDisplay.AddMessage(new Validation.ValidationMessage(ValidationGroup_AxialLoad, "Required", Validation.ValidationSeverity.Blocker, new Validation.FieldReference("Axial Load", tucMAxial), " is not a valid number"));
				return;
			}

			// The limits are in kips here: 0 blocks saving and 250 only warns.
			if(tucMAxial.GetValueEnglish(2) <= 0)
			{
				validationDisplay.AddMessage(new Validation.ValidationMessage(ValidationGroup_AxialLoad, "Positive", Validation.ValidationSeverity.Blocker, new Validation.FieldReference("Axial Load", tucMAxial), " must be greater than ", new Validation.UnitConvertingString(0, tucMAxial)));
				return;
			}

			if(tucMAxial.GetValueEnglish(2) > 250)
			{
				validationDisplay.AddMessage(new Validation.ValidationMessage(ValidationGroup_AxialLoad, "RangeWarning", Validation.ValidationSeverity.Warning, new Validation.FieldReference("Axial Load", tucMAxial), " should be less than ", new Validation.UnitConvertingString(250, tucMAxial)));
				return;
			}

			validationDisplay.RemoveMessage(ValidationGroup_AxialLoad);
		}
		#endregion
	}
}
