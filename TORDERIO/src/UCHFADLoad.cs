/*
 * Provides a user control that edits the top-of-shaft loads for four load cases (maximum uplift,
 * maximum compression, maximum moment under uplift and maximum moment under compression). Each
 * case is a name plus axial, shear and moment values held in unit-converting text boxes.
 * UpdateControls copies a CLoad into the boxes and UpdateLoad copies the boxes back, both in
 * English units, while ExecuteDataImport fills the boxes from four consecutive importer rows.
 * Every edit is mapped through ControlToLayerMap so that Changed, NameChanged and ValueChanged can
 * report which load layer was touched. The validators registered in the constructor post or clear
 * messages on ValidationDisplay, which must be assigned before any of them runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TORDERIO.Validation;
using System.Drawing;

namespace TORDERIO {
	public partial class UCHFADLoad : UserControl {
		/// <summary>
		/// Uniform padding of 3 on every side; the layout code below positions the table from the
		/// table's own Margin instead.
		/// </summary>
		private Padding tablePadding = new Padding(3);

		// This array allows us to easily go through all fields on the form
		// using a double-nested for-each loop if we need to do so for some
		// reason (i.e. clearing all fields/setting read-only)
		private TextBox[,] allFields;

		// This array allows us to easily go through all the name/unit fields
		// on the form using a double-nested for-each loop if we need to do so.
		private TextBox[,] nameFields;

		// This array allows us to easily go through all the load value
		// fields on the form using a double-nested for-each loop if we need
		// to do so. (i.e. assigning a number format)
		private TextBoxUnitConverter[, ] valueFields;

		/// <summary>
		/// This dictionary maps controls on the form to the load layer that
		/// they control so that we can do UI <-> load layer mapping when the
		/// user changes a control.
		/// </summary>
		private Dictionary<TextBox, CLoad.HFADLayers> ControlToLayerMap;

		/// <summary>
		/// Pairs each control with the method that checks it; the list is filled once in the
		/// constructor and handed out through ValidationMethods. A control can appear more than
		/// once, because each cross-field check is registered against both of the fields it
		/// compares.
		/// </summary>
		private List<ValidationMethodInfo> validationMethods;

		/// <summary>
		/// This event fires any time that a field on the load panel changes.
		/// It passes through the underlying TextBox, a reference to this
		/// form, and the layer that was changed.
		/// </summary>
		public event FieldChanged Changed;
		/// <summary>
		/// This event fires any time that the name of a load layer changes
		/// It passes through the underlying TextBox, a reference to this
		/// form, and the loader layer that was changed.
		/// </summary>
		public event NameFieldChanged NameChanged;
		/// <summary>
		/// This event fires any time that the value of a load layer changes,
		/// It passes through the underlying TextBox, a reference to this
		/// form, and the loader layer that was changed.
		/// </summary>
		public event ValueFieldChanged ValueChanged;

		/// <summary>
		/// Signature for Changed, which both name and value edits raise; sender is typed as TextBox
		/// because the TextBoxUnitConverter value boxes are assignable to it.
		/// </summary>
		public delegate void FieldChanged(TextBox sender, UCHFADLoad parent,
			CLoad.HFADLayers layer);
		/// <summary>
		/// Same shape as FieldChanged, but raised only for the four name boxes, just before
		/// Changed.
		/// </summary>
		public delegate void NameFieldChanged(TextBox sender, UCHFADLoad parent,
			CLoad.HFADLayers layer);
		/// <summary>
		/// Value edits pass the TextBoxUnitConverter itself, so a handler can read Value or
		/// ValueEnglish without casting.
		/// </summary>
		public delegate void ValueFieldChanged(TextBoxUnitConverter sender,
			UCHFADLoad parent, CLoad.HFADLayers layer);

		/// <summary>
		/// Builds the lookup tables over the designer's controls, attaches the change handlers and
		/// registers the validators, in that order.
		/// </summary>
		public UCHFADLoad() {
			// Must run first: every table below stores references to controls created here, and a
			// null key in ControlToLayerMap would throw ArgumentNullException.
			InitializeComponent();

			// Sixteen entries, four per layer: the name box plus the three value boxes of one
			// table row. All four boxes in a row map to the same layer, so the Max and Asso
			// prefixes describe a value's role within its row, not its layer; e.g.
			// tucAssoAxialUplift belongs to MaxMomentUplift. Adding the same control twice would
			// throw ArgumentException here.
			ControlToLayerMap = new Dictionary<TextBox, CLoad.HFADLayers>() {
				{ this.txtAxialUpliftName, CLoad.HFADLayers.MaxAxialUplift },
				{ this.tucMaxAxialUplift, CLoad.HFADLayers.MaxAxialUplift },
				{ this.tucAssoShearUplift, CLoad.HFADLayers.MaxAxialUplift },
				{ this.tucAssoMomentUplift, CLoad.HFADLayers.MaxAxialUplift },

				{ this.txtAxialCompressionName,
					CLoad.HFADLayers.MaxAxialCompression },
				{ this.tucMaxAxialCompression,
					CLoad.HFADLayers.MaxAxialCompression },
				{ this.tucAssoShearCompression,
					CLoad.HFADLayers.MaxAxialCompression },
				{ this.tucAssoMomentCompression,
					CLoad.HFADLayers.MaxAxialCompression },

				{ this.txtMomentUpliftName,
					CLoad.HFADLayers.MaxMomentUplift },
				{ this.tucMaxMomentUplift,
					CLoad.HFADLayers.MaxMomentUplift },
				{ this.tucMaxShearUplift,
					CLoad.HFADLayers.MaxMomentUplift },
				{ this.tucAssoAxialUplift,
					CLoad.HFADLayers.MaxMomentUplift },

				{ this.txtMomentCompressionName,
					CLoad.HFADLayers.MaxMomentCompression },
				{ this.tucMaxMomentCompression,
					CLoad.HFADLayers.MaxMomentCompression},
				{ this.tucMaxShearCompression,
					CLoad.HFADLayers.MaxMomentCompression },
				{ this.tucAssoAxialCompression,
					CLoad.HFADLayers.MaxMomentCompression},
			};

			// Four rows of four, one row per load case. The ReadOnly setter uses it to flip every
			// box at once; foreach over a rectangular array visits every element, so row order
			// does not matter there.
			allFields = new TextBox[,] {
				{
					this.tucMaxAxialUplift,
					this.tucAssoShearUplift,
					this.tucAssoMomentUplift,
					this.txtAxialUpliftName
				},
				{
					this.tucMaxAxialCompression,
					this.tucAssoShearCompression,
					this.tucAssoMomentCompression,
					this.txtAxialCompressionName
				},
				{
					this.tucAssoAxialUplift,
					this.tucMaxShearUplift,
					this.tucMaxMomentUplift,
					this.txtMomentUpliftName
				},
				{
					this.tucAssoAxialCompression,
					this.tucMaxShearCompression,
					this.tucMaxMomentCompression,
					this.txtMomentCompressionName
				}
			};

			// A 4x1 array, so the name boxes can be walked with the same foreach pattern as the
			// other tables; it is used for the TextChanged wiring and for font updates.
			nameFields = new TextBox[,] {
				{ this.txtAxialUpliftName },
				{ this.txtAxialCompressionName },
				{ this.txtMomentUpliftName },
				{ this.txtMomentCompressionName },
			};

			// The twelve unit-converting boxes, one row per load case; the Units, NumberFormat and
			// font code push a value to each of them. The column order in the last two rows
			// differs from allFields, which has no effect because every use iterates all elements.
			valueFields = new TextBoxUnitConverter[, ] {
				{
					this.tucMaxAxialUplift,
					this.tucAssoShearUplift,
					this.tucAssoMomentUplift,
				},
				{
					this.tucMaxAxialCompression,
					this.tucAssoShearCompression,
					this.tucAssoMomentCompression,
				},
				{
					this.tucMaxMomentUplift,
					this.tucMaxShearUplift,
					this.tucAssoAxialUplift,
				},
				{
					this.tucMaxMomentCompression,
					this.tucMaxShearCompression,
					this.tucAssoAxialCompression,
				},
			};

			// Handlers are attached only after InitializeComponent, so the NaN values the designer
			// assigns raise none of this control's events; every box subscribed here is a key in
			// ControlToLayerMap, which the handlers look up.
			foreach (TextBox field in nameFields)
				field.TextChanged += nameFieldChanged;
			// Value boxes report through their own ValueChanged event rather than TextChanged, and
			// feed ValueChanged and then Changed.
			foreach (TextBoxUnitConverter field in valueFields)
				field.ValueChanged += valueFieldChanged;

			// Keeps the child fonts in step when the control's font changes through the base
			// property, for example by inheriting it from the parent, and not only through the
			// Font override.
			this.FontChanged += UCTFADLoad_FontChanged;

			//Initialize the validation logic
			validationMethods = new List<ValidationMethodInfo>() {
				//Axial Uplift Name
				new ValidationMethodInfo(this.tucMaxAxialUplift,
					this.ValidateMaxAxialUplift),
				new ValidationMethodInfo(this.tucAssoShearUplift,
					this.ValidateAssoShearUplift),
				new ValidationMethodInfo(this.tucAssoMomentUplift,
					this.ValidateAssoMomentUplift),
				new ValidationMethodInfo(this.txtAxialUpliftName,
					this.ValidateAxialUpliftName),

				//Axial Compression Name
				new ValidationMethodInfo(this.tucMaxAxialCompression,
					this.ValidateMaxAxialCompression),
				new ValidationMethodInfo(this.tucAssoShearCompression,
					this.ValidateAssoShearCompression),
				new ValidationMethodInfo(this.tucAssoMomentCompression,
					this.ValidateAssoMomentCompression),
				new ValidationMethodInfo(this.txtAxialCompressionName,
					this.ValidateAxialCompressionName),

				//Moment Uplift Name
				new ValidationMethodInfo(this.tucAssoAxialUplift,
					this.ValidateAssoAxialUplift),
				new ValidationMethodInfo(this.tucMaxShearUplift,
					this.ValidateMaxShearUplift),
				new ValidationMethodInfo(this.tucMaxMomentUplift,
					this.ValidateMaxMomentUplift),
				new ValidationMethodInfo(this.txtMomentUpliftName,
					this.ValidateShearUpliftName),

				//Moment Compression Name
				new ValidationMethodInfo(this.tucAssoAxialCompression,
					this.ValidateAssoAxialCompression),
				new ValidationMethodInfo(this.tucMaxShearCompression,
					this.ValidateMaxShearCompression),
				new ValidationMethodInfo(this.tucMaxMomentCompression,
					this.ValidateMaxMomentCompression),
				new ValidationMethodInfo(this.txtMomentCompressionName,
					this.ValidateShearCompressionName),

				//Axial Uplift
				new ValidationMethodInfo(this.tucMaxAxialUplift,
					this.ValidateAxialUplift),
				new ValidationMethodInfo(this.tucAssoAxialUplift,
					this.ValidateAxialUplift),
				//Axial Compression
				new ValidationMethodInfo(this.tucMaxAxialCompression,
					this.ValidateAxialCompression),
				new ValidationMethodInfo(this.tucAssoAxialCompression,
					this.ValidateAxialCompression),
				//Moment Uplift
				new ValidationMethodInfo(this.tucMaxMomentUplift,
					this.ValidateMomentUplift),
				new ValidationMethodInfo(this.tucAssoMomentUplift,
					this.ValidateMomentUplift),
				//Moment Compression
				new ValidationMethodInfo(this.tucMaxMomentCompression,
					this.ValidateMomentCompression),
				new ValidationMethodInfo(this.tucAssoMomentCompression,
					this.ValidateMomentCompression),
			};
		}

		private void UCTFADLoad_FontChanged(object sender, EventArgs e) {
			// The Font override also calls UpdateFonts, so one change made through the Font
			// property may apply the fonts twice; the second pass only repeats the same
			// assignments.
			UpdateFonts();
		}

		/// <summary>
		/// Exposes the registrations built in the constructor. Nothing in this class invokes the
		/// validators, so whatever consumes this list decides when they run and which
		/// ValidationMethodInfo they receive. The cross-field validators dereference that info's
		/// Parent, so Parent must be non-null when they are called.
		/// </summary>
		public IEnumerable<ValidationMethodInfo> ValidationMethods {
			get { return validationMethods; }
		}

		/// <summary>
		/// These are the keys under which each validator posts and later removes its message. The
		/// two-digit prefix groups the keys by table row (1x to 4x) and by column. The 6x keys
		/// belong to the cross-field checks.
		/// </summary>
		const string ValidationGroup_AxialUpliftName = "11_ValidationGroupAxialUpliftName";
		const string ValidationGroup_AssoShearUplift = "12_ValidationGroupAssoShearUplift";
		const string ValidationGroup_AssoMomentUplift = "13_ValidationGroupAssoMomentUplift";
		const string ValidationGroup_MaxAxialUplift = "14_ValidationGroupMaxAxialUplift";

		const string ValidationGroup_AxialCompressionName = "21_ValidationGroupAxialCompressionName";
		const string ValidationGroup_AssoShearCompression = "22_ValidationGroupAssoShearCompression";
		const string ValidationGroup_AssoMomentCompression = "23_ValidationGroupAssoMomentCompression";
		const string ValidationGroup_MaxAxialCompression = "24_ValidationGroupMaxAxialCompression";

		/// <summary>
		/// Keys for the moment-under-uplift row, whose name box is txtMomentUpliftName.
		/// </summary>
		const string ValidationGroup_MomentUpliftName = "31_ValidationGroupMomentUpliftName";
		const string ValidationGroup_MaxShearUplift = "32_ValidationGroupMaxShearUplift";
		const string ValidationGroup_MaxMomentUplift = "33_ValidationGroupMaxMomentUplift";
		const string ValidationGroup_AssoAxialUplift = "34_ValidationGroupAssoAxialUplift";

		/// <summary>
		/// Key for the moment-under-compression name box, posted and cleared by
		/// ValidateShearCompressionName.
		/// </summary>
		const string ValidationGroup_ShearMomentName = "41_ValidationGroupShearMomentName";
		const string ValidationGroup_MaxShearCompression = "42_ValidationGroupMaxShearCompression";
		const string ValidationGroup_MaxMomentCompression = "43_ValidationGroupMaxMomentCompression";
		const string ValidationGroup_AssoAxialCompression = "44_ValidationGroupAssoAxialCompression";

		/// <summary>
		/// Keys for the four comparisons between a maximum and its associated value; each
		/// comparison clears its key whenever it does not apply.
		/// </summary>
		const string ValidationGroup_AxialUplift = "61_ValidationGroup_AxialUplift";
		const string ValidationGroup_AxialCompression = "62_ValidationGroup_AxialCompression";

		const string ValidationGroup_MomentUplift = "63_ValidationGroup_MomentUplift";
		const string ValidationGroup_MomentCompression = "64_ValidationGroup_MomentCompression";

		/// <summary>
		/// Bit flags, one per cross-field check, so they can be combined with or: AxialUplift |
		/// MomentUplift is 0x05, and AllValid is 0x0F, with all four bits set.
		/// </summary>
		public enum ValidationMask {
			None = 0,

			AxialUplift = 0x01,
			AxialCompression = 0x02,

			MomentUplift = 0x04,
			MomentCompression = 0x08,

			AllValid = AxialUplift | AxialCompression | MomentUplift | MomentCompression,
		}

		/// <summary>
		/// This function updates the on-screen controls based on the
		/// given load.
		/// </summary>
		/// <param name="load">
		/// The load to transfer into the user controls
		/// </param>
		public void UpdateControls(CLoad load, bool updateWritableFields) {
			// With false the call does nothing at all, so the boxes keep whatever they hold.
			if (!updateWritableFields)
				return;

			// Each of the four blocks copies one layer into one table row through the layer-keyed
			// indexer. The values go into ValueEnglish, so the stored load is read as English
			// units whatever unit the boxes display.
			if ((load != null) && (load[CLoad.HFADLayers.MaxAxialUplift] != null)) {
				// Setting Text on a name box raises TextChanged when the text differs, which sends
				// NameChanged and Changed for this layer.
				txtAxialUpliftName.Text = load[CLoad.HFADLayers.MaxAxialUplift].Name;
				tucMaxAxialUplift.ValueEnglish = load[CLoad.HFADLayers.MaxAxialUplift].AxialLoad;
				tucAssoShearUplift.ValueEnglish = load[CLoad.HFADLayers.MaxAxialUplift].ShearLoad;
				tucAssoMomentUplift.ValueEnglish = load[CLoad.HFADLayers.MaxAxialUplift].Moment;
			} else {
				// A null load or a missing layer blanks the row: an empty name and NaN in each
				// value box. The single-field validators later report these as Required.
				txtAxialUpliftName.Text = "";
				tucMaxAxialUplift.ValueEnglish = double.NaN;
				tucAssoShearUplift.ValueEnglish = double.NaN;
				tucAssoMomentUplift.ValueEnglish = double.NaN;
			}

			// Maximum-compression row: the axial value is the defining maximum, and shear and
			// moment are the associated values.
			if ((load != null) && (load[CLoad.HFADLayers.MaxAxialCompression] != null)) {
				txtAxialCompressionName.Text = load[CLoad.HFADLayers.MaxAxialCompression].Name;
				tucMaxAxialCompression.ValueEnglish = load[CLoad.HFADLayers.MaxAxialCompression].AxialLoad;
				tucAssoShearCompression.ValueEnglish = load[CLoad.HFADLayers.MaxAxialCompression].ShearLoad;
				tucAssoMomentCompression.ValueEnglish = load[CLoad.HFADLayers.MaxAxialCompression].Moment;
			} else {
				txtAxialCompressionName.Text = "";
				tucMaxAxialCompression.ValueEnglish = double.NaN;
				tucAssoShearCompression.ValueEnglish = double.NaN;
				tucAssoMomentCompression.ValueEnglish = double.NaN;
			}

			// For the moment rows, the moment box holds the maximum and the axial box holds the
			// associated value, the reverse of the axial rows above; the layer fields read are the
			// same three.
			if ((load != null) && (load[CLoad.HFADLayers.MaxMomentUplift] != null)) {
				txtMomentUpliftName.Text = load[CLoad.HFADLayers.MaxMomentUplift].Name;
				tucMaxMomentUplift.ValueEnglish = load[CLoad.HFADLayers.MaxMomentUplift].Moment;
				tucMaxShearUplift.ValueEnglish = load[CLoad.HFADLayers.MaxMomentUplift].ShearLoad;
				tucAssoAxialUplift.ValueEnglish = load[CLoad.HFADLayers.MaxMomentUplift].AxialLoad;
			} else {
				txtMomentUpliftName.Text = "";
				tucMaxMomentUplift.ValueEnglish = double.NaN;
				tucMaxShearUplift.ValueEnglish = double.NaN;
				tucAssoAxialUplift.ValueEnglish = double.NaN;
			}

			// Moment-under-compression row, filled the same way as the moment-under-uplift row.
			if ((load != null) && (load[CLoad.HFADLayers.MaxMomentCompression] != null)) {
				txtMomentCompressionName.Text = load[CLoad.HFADLayers.MaxMomentCompression].Name;
				tucMaxMomentCompression.ValueEnglish = load[CLoad.HFADLayers.MaxMomentCompression].Moment;
				tucMaxShearCompression.ValueEnglish = load[CLoad.HFADLayers.MaxMomentCompression].ShearLoad;
				tucAssoAxialCompression.ValueEnglish = load[CLoad.HFADLayers.MaxMomentCompression].AxialLoad;
			} else {
				txtMomentCompressionName.Text = "";
				tucMaxMomentCompression.ValueEnglish = double.NaN;
				tucMaxShearCompression.ValueEnglish = double.NaN;
				tucAssoAxialCompression.ValueEnglish = double.NaN;
			}
		}

		/// <summary>
		/// Writes the four table rows back into load through its integer indexer, creating layers
		/// that are missing and nulling every slot from 4 to 9, so after the call only slots 0 to 3
		/// can hold layers. load must not be null; the first indexer access would throw
		/// NullReferenceException.
		/// </summary>
		public void UpdateLoad(CLoad load) {
			// Fixed bound of 10: slots 0 to 3 get the rows in the order axial uplift, axial
			// compression, moment uplift, moment compression, and slots 4 to 9 fall to the default
			// branch.
			for (int i = 0; i < 10; i++) {
				switch(i) {
					case 0:
						// An existing layer is reused and only its four fields are overwritten; a
						// new one is built with the owning load and false.
						if (load[i] == null)
							load[i] = new CLoadLayer(load, false);
						load[i].Name = txtAxialUpliftName.Text;
						// ValueEnglish keeps the stored numbers in English units whatever the
						// display unit; no check is made here, so a NaN left in a box is stored
						// unchanged.
						load[i].AxialLoad = tucMaxAxialUplift.ValueEnglish;
						load[i].ShearLoad = tucAssoShearUplift.ValueEnglish;
						load[i].Moment = tucAssoMomentUplift.ValueEnglish;
						break;
					case 1:
						if (load[i] == null)
							load[i] = new CLoadLayer(load, false);
						load[i].Name = txtAxialCompressionName.Text;
						load[i].AxialLoad = tucMaxAxialCompression.ValueEnglish;
						load[i].ShearLoad = tucAssoShearCompression.ValueEnglish;
						load[i].Moment = tucAssoMomentCompression.ValueEnglish;
						break;
					case 2:
						if (load[i] == null)
							load[i] = new CLoadLayer(load, false);
						load[i].Name = txtMomentUpliftName.Text;
						// Moment rows assign the moment first, but the order of the three
						// assignments has no effect on the result.
						load[i].Moment = tucMaxMomentUplift.ValueEnglish;
						load[i].ShearLoad = tucMaxShearUplift.ValueEnglish;
						load[i].AxialLoad = tucAssoAxialUplift.ValueEnglish;
						break;
					case 3:
						if (load[i] == null)
							load[i] = new CLoadLayer(load, false);
						load[i].Name = txtMomentCompressionName.Text;
						load[i].Moment = tucMaxMomentCompression.ValueEnglish;
						load[i].ShearLoad = tucMaxShearCompression.ValueEnglish;
						load[i].AxialLoad = tucAssoAxialCompression.ValueEnglish;
						break;
					default:
						// Any layer in slots 4 to 9 is dropped, so a load holding more than four
						// layers keeps only the first four after this call.
						load[i] = null;
						break;
				}
			}
		}

		/// <summary>
		/// Describes the four comma-separated rows that ExecuteDataImport expects, one per table
		/// row in order, with columns in the same order as on screen: case name, shear, moment,
		/// axial.
		/// </summary>
		public string GetDataImportFormat() {
			return
				"[Load Case],[Shear Load],[Moment],[Axial Load]" + "\r\n" +
				"[Load Case],[Shear Load],[Moment],[Axial Load]" + "\r\n" +
				"[Load Case],[Shear Load],[Moment],[Axial Load]" + "\r\n" +
				"[Load Case],[Shear Load],[Moment],[Axial Load]";
		}

		/// <summary>
		/// Reads four consecutive rows starting at startRow (e.g. startRow 5 reads rows 5, 6, 7 and
		/// 8) in the table's row order, using columns 0 to 3 as listed by GetDataImportFormat.
		/// There is no path that returns false.
		/// </summary>
		public bool ExecuteDataImport(frmImportTypeSelector importer, int startRow) {
			// A null name cell keeps the current name; the value cells go to
			// CUtil.SetValueFromString as they are.
			txtAxialUpliftName.Text = importer[startRow, 0] ?? txtAxialUpliftName.Text;
			CUtil.SetValueFromString(tucAssoShearUplift, importer[startRow, 1]);
			CUtil.SetValueFromString(tucAssoMomentUplift, importer[startRow, 2]);
			CUtil.SetValueFromString(tucMaxAxialUplift, importer[startRow, 3]);

			// Advance one row per load case; four rows are consumed in total.
			startRow++;

			txtAxialCompressionName.Text = importer[startRow, 0] ?? txtAxialCompressionName.Text;
			CUtil.SetValueFromString(tucAssoShearCompression, importer[startRow, 1]);
			CUtil.SetValueFromString(tucAssoMomentCompression, importer[startRow, 2]);
			CUtil.SetValueFromString(tucMaxAxialCompression, importer[startRow, 3]);

			startRow++;

			// For the moment rows, the moment column feeds the maximum moment box and the axial
			// column feeds the associated axial box.
			txtMomentUpliftName.Text = importer[startRow, 0] ?? txtMomentUpliftName.Text;
			CUtil.SetValueFromString(tucMaxShearUplift, importer[startRow, 1]);
			CUtil.SetValueFromString(tucMaxMomentUplift, importer[startRow, 2]);
			CUtil.SetValueFromString(tucAssoAxialUplift, importer[startRow, 3]);

			startRow++;

			// Last row: moment under compression, read with the same column mapping as the
			// moment-under-uplift row.
			txtMomentCompressionName.Text = importer[startRow, 0] ?? txtMomentCompressionName.Text;
			CUtil.SetValueFromString(tucMaxShearCompression, importer[startRow, 1]);
			CUtil.SetValueFromString(tucMaxMomentCompression, importer[startRow, 2]);
			CUtil.SetValueFromString(tucAssoAxialCompression, importer[startRow, 3]);

			return true;
		}

		/// <summary>
		/// The designer default matches the boxes' initial state. The getter samples only the first
		/// name box, which agrees with the others as long as ReadOnly is changed only through this
		/// setter.
		/// </summary>
		[DefaultValue(false)]
		public bool ReadOnly {
			get { return this.txtAxialUpliftName.ReadOnly; }
			// Walks all sixteen boxes in allFields, name boxes and value boxes alike.
			set {
				// Nested for-each loop to get all fields on the form
				// and set their read-only status
				foreach (TextBox field in this.allFields)
					field.ReadOnly = value;
			}
		}

		/// <summary>
		/// The getter reads one box, while the setter applies the unit to all twelve value boxes,
		/// so after a set they all share the same unit.
		/// </summary>
		[DefaultValue(MeasurementUnits.English)]
		public MeasurementUnits Units {
			get { return this.tucMaxAxialUplift.CurrentUnitType; }
			set {
				// Nested for-each loop to get all load fields on the form
				// and update their measurement units
				foreach (TextBoxUnitConverter field in valueFields)
					field.CurrentUnitType = value;
			}
		}

		/// <summary>
		/// Target of every validator's AddMessage and RemoveMessage; it stays null until assigned,
		/// and any validator run before then throws NullReferenceException.
		/// </summary>
		public ValidationMessageList ValidationDisplay { get; set; }

		/// <summary>
		/// Same pattern as Units: the getter reads one value box and the setter writes all twelve;
		/// the name boxes are unaffected.
		/// </summary>
		public string NumberFormat {
			get { return tucMaxAxialUplift.NumberFormat; }
			set {
				foreach (TextBoxUnitConverter field in valueFields)
					field.NumberFormat = value;
			}
		}

		#region Layout

		/// <summary>
		/// Fills the control with the table, inset by the table's own Margin. With a Width of 811
		/// and a Margin of 4 on every side, the table is placed at (4, 4) and is 803 wide; a Height
		/// of 261 gives 253.
		/// </summary>
		protected void UpdateTableLocationsAndSizes() {
			this.tlpLoad.Left = this.tlpLoad.Margin.Left;
			this.tlpLoad.Top = this.tlpLoad.Margin.Top;
			this.tlpLoad.Width = this.Width - this.tlpLoad.Margin.Horizontal;
			this.tlpLoad.Height = this.Height - this.tlpLoad.Margin.Vertical;

			// Replaces the opaque Control background that the designer gives two of these labels,
			// so all four row headings show the background behind them.
			lblMaxAxialUplift.BackColor = Color.Transparent;
			lblMaxAxialCompression.BackColor = Color.Transparent;
			lblMaxMomentUplift.BackColor = Color.Transparent;
			lblMaxMomentCompression.BackColor = Color.Transparent;
		}

		/// <summary>
		/// The null check matters: InitializeComponent sets this.Font, which goes through the
		/// override below before the constructor has built valueFields and nameFields.
		/// </summary>
		protected void UpdateFonts() {
			if ((valueFields != null) && (nameFields != null)) {
				// The value and name boxes take the control's font explicitly; the labels are left
				// alone here.
				foreach (TextBoxUnitConverter tf in valueFields)
					tf.Font = this.Font;
				foreach (TextBox tf in nameFields)
					tf.Font = this.Font;
			}
		}

		/// <summary>
		/// Overridden so that a font assigned in code or by the designer reaches every entry box at
		/// once.
		/// </summary>
		public override Font Font {
			get { return base.Font; }
			set {
				base.Font = value;

				UpdateFonts();
			}
		}

		#endregion

		#region Helper Properties

		// Axial Uplift
		public double MaxAxialUplift {
			// These helper properties read and write Value, the number in the box's current unit,
			// unlike UpdateControls and UpdateLoad, which use ValueEnglish.
			get { return tucMaxAxialUplift.Value; }
			set { tucMaxAxialUplift.Value = value; }
		}
		public double AssoShearUplift {
			get { return tucAssoShearUplift.Value; }
			set { tucAssoShearUplift.Value = value; }
		}
		public double AssoMomentUplift {
			get { return tucAssoMomentUplift.Value; }
			set { tucAssoMomentUplift.Value = value; }
		}
		public string AxialUpliftName {
			get { return txtAxialUpliftName.Text; }
			set { txtAxialUpliftName.Text = value; }
		}

		// Axial Compression
		public double MaxAxialCompression {
			get { return tucMaxAxialCompression.Value; }
			set { tucMaxAxialCompression.Value = value; }
		}
		public double AssoShearCompression {
			get { return tucAssoShearCompression.Value; }
			set { tucAssoShearCompression.Value = value; }
		}
		public double AssoMomentCompression {
			get { return tucAssoMomentCompression.Value; }
			set { tucAssoMomentCompression.Value = value; }
		}
		public string AxialCompressionName {
			get { return txtAxialCompressionName.Text; }
			set { txtAxialCompressionName.Text = value; }
		}

		// Moment Uplift
		public double AssoAxialUplift {
			// Moment-under-uplift row: the axial value here is the associated one, not a maximum.
			get { return tucAssoAxialUplift.Value; }
			set { tucAssoAxialUplift.Value = value; }
		}
		public double MaxShearUplift {
			get { return tucMaxShearUplift.Value; }
			set { tucMaxShearUplift.Value = value; }
		}
		public double MaxMomentUplift {
			get { return tucMaxMomentUplift.Value; }
			set { tucMaxMomentUplift.Value = value; }
		}
		/// <summary>
		/// Backed by the name box of the moment-under-uplift row.
		/// </summary>
		public string ShearUpliftName {
			get { return txtMomentUpliftName.Text; }
			set { txtMomentUpliftName.Text = value; }
		}

		// Moment Compression
		public double AssoAxialCompression {
			// Moment-under-compression row: the axial value here is the associated one.
			get { return tucAssoAxialCompression.Value; }
			set { tucAssoAxialCompression.Value = value; }
		}
		public double MaxShearCompression {
			get { return tucMaxShearCompression.Value; }
			set { tucMaxShearCompression.Value = value; }
		}
		public double MaxMomentCompression {
			get { return tucMaxMomentCompression.Value; }
			set { tucMaxMomentCompression.Value = value; }
		}
		/// <summary>
		/// Backed by the name box of the moment-under-compression row.
		/// </summary>
		public string ShearCompressionName {
			get { return txtMomentCompressionName.Text; }
			set { txtMomentCompressionName.Text = value; }
		}

		#endregion

		#region Events

		private void UCTFADLoad_Resize(object sender, EventArgs e) {
			// Re-lays out the table on every resize; the designer wires this handler to Resize.
			this.UpdateTableLocationsAndSizes();
		}

		/// <summary>
		/// Handles TextChanged from the four name boxes.
		/// </summary>
		private void nameFieldChanged(object sender, EventArgs e) {
			// Sanity check
			if ((sender as TextBox) == null)
				return;

			// NameChanged fires before Changed. Each fires only if it has subscribers, and the
			// layer comes from ControlToLayerMap, which holds every box this handler is attached
			// to.
			if (NameChanged != null)
				NameChanged(sender as TextBox, this,
					ControlToLayerMap[sender as TextBox]);

			if (Changed != null)
				Changed(sender as TextBox, this,
					ControlToLayerMap[sender as TextBox]);
		}

		/// <summary>
		/// Handles ValueChanged from the twelve value boxes.
		/// </summary>
		private void valueFieldChanged(object sender, EventArgs e) {
			// Sanity check
			if ((sender as TextBox) == null)
				return;
			// TextBoxUnitConverter is assignable to TextBox, so this second check is the narrower
			// one.
			if ((sender as TextBoxUnitConverter) == null)
				return;

			// ValueChanged goes out before Changed, and both carry the same layer.
			if (ValueChanged != null)
				ValueChanged(sender as TextBoxUnitConverter, this,
					ControlToLayerMap[sender as TextBox]);

			if (Changed != null)
				Changed(sender as TextBox, this,
					ControlToLayerMap[sender as TextBox]);
		}

		#endregion

		#region Validation Logic

		/// <summary>
		/// Checks the maximum-uplift case name. An empty name posts a Required blocker; otherwise
		/// text that CSystemState.IsAlphanumeric rejects posts IllegalChar. Only a non-empty
		/// alphanumeric name clears the group.
		/// </summary>
		private void ValidateAxialUpliftName(object sender, EventArgs args,
				ValidationMethodInfo validationInfo) {
			///Required fields/state
			if (txtAxialUpliftName.Text.Length == 0) {
				ValidationDisplay.AddMessage(new ValidationMessage(
					ValidationGroup_AxialUpliftName,
					"Required",
					ValidationSeverity.Blocker,
					"The ", new FieldReference("maximum uplift with associated shear load name", txtAxialUpliftName), " is missing"));
				// Returning here keeps the IllegalChar check from also running on an empty name;
				// both outcomes post under the same group key.
				return;
			}

			if (!CSystemState.IsAlphanumeric(txtAxialUpliftName.Text)) {
				ValidationDisplay.AddMessage(new ValidationMessage(
					ValidationGroup_AxialUpliftName,
					"IllegalChar",
					ValidationSeverity.Blocker,
					"The ", new FieldReference("maximum uplift with associated shear load name", txtAxialUpliftName), " contains illegal non-alphanumeric characters"));
				return;
			}

			// Reached only when both checks pass.
			ValidationDisplay.RemoveMessage(ValidationGroup_AxialUpliftName);
		}

		/// <summary>
		/// Same ladder as the other value validators, tested on ValueEnglish so the limits are in
		/// English units whatever the display unit. NaN posts Required, zero or less posts Positive
		/// as a Blocker, and above 500 posts RangeWarning as a Warning; anything else clears the
		/// group. E.g. 0 blocks, 600 warns and 250 clears.
		/// </summary>
		private void ValidateAssoShearUplift(object sender, EventArgs args,
				ValidationMethodInfo validationInfo) {
			///Required fields/state
			if (double.IsNaN(tucAssoShearUplift.ValueEnglish))
				ValidationDisplay.AddMessage(new ValidationMessage(
					ValidationGroup_AssoShearUplift,
					"Required",
					ValidationSeverity.Blocker,
					new FieldReference("Maximum Uplift with Associated Shear : Shear Load", tucAssoShearUplift), " is not a valid number"));
			else {
				// NaN is handled first because every comparison with NaN is false, so a NaN would
				// otherwise fall through to RemoveMessage.
				if (tucAssoShearUplift.ValueEnglish <= 0d)
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_AssoShearUplift,
						"Positive",
						ValidationSeverity.Blocker,
						new FieldReference("Associated uplift shear load", tucAssoShearUplift), "  must be greater than ", new UnitConvertingString(0.0, tucAssoShearUplift)));
				else if (tucAssoShearUplift.ValueEnglish > 500d)
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_AssoShearUplift, "RangeWarning",
						ValidationSeverity.Warning,
						new FieldReference("Associated uplift shear load", tucAssoShearUplift), "  should be less than ", new UnitConvertingString(500.0, tucAssoShearUplift)));
				else
					ValidationDisplay.RemoveMessage(ValidationGroup_AssoShearUplift);
			}
		}

		/// <summary>
		/// Moment limits are a hundred times the force limits: above 50000 warns, e.g. 60000 warns
		/// while 40000 clears.
		/// </summary>
		private void ValidateAssoMomentUplift(object sender, EventArgs args,
				ValidationMethodInfo validationInfo) {
			///Required fields/state
			if (double.IsNaN(tucAssoMomentUplift.ValueEnglish))
				ValidationDisplay.AddMessage(new ValidationMessage(
					ValidationGroup_AssoMomentUplift,
					"Required",
					ValidationSeverity.Blocker,
					new FieldReference("Maximum Uplift with Associated Shear : Moment Load", tucAssoMomentUplift), " is not a valid number"));
			else {
				if (tucAssoMomentUplift.ValueEnglish <= 0d)
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_AssoMomentUplift, "Positive",
						ValidationSeverity.Blocker,
						new FieldReference("Associated uplift moment load", tucAssoMomentUplift), "  must be greater than ", new UnitConvertingString(0.0, tucAssoMomentUplift)));
				else if (tucAssoMomentUplift.ValueEnglish > 50000d)
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_AssoMomentUplift, "RangeWarning",
						ValidationSeverity.Warning,
						new FieldReference("Associated uplift moment load", tucAssoMomentUplift), "  should be less than ", new UnitConvertingString(50000.0, tucAssoMomentUplift)));
				else
					ValidationDisplay.RemoveMessage(ValidationGroup_AssoMomentUplift);
			}
		}

		/// <summary>
		/// Checks the defining axial value of the maximum-uplift row against the force limit of
		/// 500.
		/// </summary>
		private void ValidateMaxAxialUplift(object sender, EventArgs args,
				ValidationMethodInfo validationInfo) {
			///Required fields/state
			if (double.IsNaN(tucMaxAxialUplift.ValueEnglish))
				ValidationDisplay.AddMessage(new ValidationMessage(
					ValidationGroup_MaxAxialUplift,
					"Required",
					ValidationSeverity.Blocker,
					new FieldReference("Maximum Uplift with Associated Shear : Axial Load", tucMaxAxialUplift), " is not a valid number"));
			else {
				if (tucMaxAxialUplift.ValueEnglish <= 0d)
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_MaxAxialUplift, "Positive",
						ValidationSeverity.Blocker,
						new FieldReference("Max uplift axial load", tucMaxAxialUplift), "  must be greater than ", new UnitConvertingString(0.0, tucMaxAxialUplift)));
				else if (tucMaxAxialUplift.ValueEnglish > 500.0)
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_MaxAxialUplift, "RangeWarning",
						ValidationSeverity.Warning,
						new FieldReference("Max uplift axial load", tucMaxAxialUplift), "  should be less than ", new UnitConvertingString(500.0, tucMaxAxialUplift)));
				else
					ValidationDisplay.RemoveMessage(ValidationGroup_MaxAxialUplift);
			}
		}

		/// <summary>
		/// Same name checks as ValidateAxialUpliftName, written as nested if/else instead of early
		/// returns; each input gives the same outcome.
		/// </summary>
		private void ValidateAxialCompressionName(object sender, EventArgs args,
				ValidationMethodInfo validationInfo) {
			///Required fields/state
			if (txtAxialCompressionName.Text.Length == 0) {
				ValidationDisplay.AddMessage(new ValidationMessage(
					ValidationGroup_AxialCompressionName,
					"Required",
					ValidationSeverity.Blocker,
					"The ", new FieldReference("maximum Compression with associated shear load name",
					txtAxialCompressionName),
					" is missing"));
			} else {
				if (!CSystemState.IsAlphanumeric(txtAxialCompressionName.Text)) {
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_AxialCompressionName,
						"IllegalChar",
						ValidationSeverity.Blocker,
						"The ", new FieldReference("maximum Compression with associated shear load name", txtAxialCompressionName), " contains illegal non-alphanumeric characters"));
				} else {
					ValidationDisplay.RemoveMessage(ValidationGroup_AxialCompressionName);
				}
			}
		}

		/// <summary>
		/// Shear in the maximum-compression row: it must be positive, and a value above 500 in
		/// English units warns.
		/// </summary>
		private void ValidateAssoShearCompression(object sender, EventArgs args,
				ValidationMethodInfo validationInfo) {
			///Required fields/state
			if (double.IsNaN(tucAssoShearCompression.ValueEnglish)) {
				ValidationDisplay.AddMessage(new ValidationMessage(
					ValidationGroup_AssoShearCompression,
					"Required",
					ValidationSeverity.Blocker,
					new FieldReference("Maximum Compression with Associated Shear : Shear Load", tucAssoShearCompression), " is not a valid number"));
			} else {
				if (tucAssoShearCompression.ValueEnglish <= 0d) {
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_AssoShearCompression,
						"Positive",
						ValidationSeverity.Blocker,
						new FieldReference("Associated compression shear load", tucAssoShearCompression), "  must be greater than ", new UnitConvertingString(0d, tucAssoShearCompression)));
				} else if (tucAssoShearCompression.ValueEnglish > 500d) {
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_AssoShearCompression,
						"RangeWarning",
						ValidationSeverity.Warning,
						new FieldReference("Associated compression shear load", tucAssoShearCompression), "  should be less than ", new UnitConvertingString(500d, tucAssoShearCompression)));
				} else {
					ValidationDisplay.RemoveMessage(ValidationGroup_AssoShearCompression);
				}
			}
		}

		/// <summary>
		/// Moment in the maximum-compression row, with a warning threshold of 50000.
		/// </summary>
		private void ValidateAssoMomentCompression(object sender, EventArgs args,
				ValidationMethodInfo validationInfo) {
			///Required fields/state
			if (double.IsNaN(tucAssoMomentCompression.ValueEnglish)) {
				ValidationDisplay.AddMessage(new ValidationMessage(
					ValidationGroup_AssoMomentCompression,
					"Required",
					ValidationSeverity.Blocker,
					new FieldReference("Maximum Compression with Associated Shear : Moment Load", tucAssoMomentCompression), " is not a valid number"));
			} else {
				if (tucAssoMomentCompression.ValueEnglish <= 0d) {
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_AssoMomentCompression,
						"Positive",
						ValidationSeverity.Blocker,
						new FieldReference("Associated compression moment", tucAssoMomentCompression), "  must be greater than ", new UnitConvertingString(0d, tucAssoMomentCompression)));
				} else if (tucAssoMomentCompression.ValueEnglish > 50000d) {
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_AssoMomentCompression,
						"RangeWarning",
						ValidationSeverity.Warning,
						new FieldReference("Associated compression moment", tucAssoMomentCompression), "  should be less than ", new UnitConvertingString(50000d, tucAssoMomentCompression)));
				} else {
					ValidationDisplay.RemoveMessage(ValidationGroup_AssoMomentCompression);
				}
			}
		}

		/// <summary>
		/// Defining axial value of the maximum-compression row, with a warning threshold of 500.
		/// </summary>
		private void ValidateMaxAxialCompression(object sender, EventArgs args,
				ValidationMethodInfo validationInfo) {
			///Required fields/state
			if (double.IsNaN(tucMaxAxialCompression.ValueEnglish)) {
				ValidationDisplay.AddMessage(new ValidationMessage(
					ValidationGroup_MaxAxialCompression,
					"Required",
					ValidationSeverity.Blocker,
					new FieldReference("Maximum Compression with Associated Shear : Axial Load", tucMaxAxialCompression), " is not a valid number"));
			} else {
				if (tucMaxAxialCompression.ValueEnglish <= 0d) {
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_MaxAxialCompression,
						"Positive",
						ValidationSeverity.Blocker,
						new FieldReference("Max compression axial load", tucMaxAxialCompression), "  must be greater than ", new UnitConvertingString(0d, tucMaxAxialCompression)));
				} else if (tucMaxAxialCompression.ValueEnglish > 500d) {
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_MaxAxialCompression,
						"RangeWarning",
						ValidationSeverity.Warning,
						new FieldReference("Max compression axial load", tucMaxAxialCompression), "  should be less than ", new UnitConvertingString(500d, tucMaxAxialCompression)));
				} else {
					ValidationDisplay.RemoveMessage(ValidationGroup_MaxAxialCompression);
				}
			}
		}

		/// <summary>
		/// Checks txtMomentUpliftName and posts under the MomentUpliftName group key.
		/// </summary>
		private void ValidateShearUpliftName(object sender, EventArgs args,
				ValidationMethodInfo validationInfo) {
			///Required fields/state
			if (txtMomentUpliftName.Text.Length == 0) {
				ValidationDisplay.AddMessage(new ValidationMessage(
					ValidationGroup_MomentUpliftName,
					"Required",
					ValidationSeverity.Blocker,
					"The ", new FieldReference("maximum uplift with associated shear load name",
					txtMomentUpliftName), " is missing"));
			} else {
				if (!CSystemState.IsAlphanumeric(txtMomentUpliftName.Text)) {
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_MomentUpliftName,
						"IllegalChar",
						ValidationSeverity.Blocker,
						"The ", new FieldReference("maximum uplift with associated shear load name", txtMomentUpliftName), " contains illegal non-alphanumeric characters"));
				} else {
					ValidationDisplay.RemoveMessage(ValidationGroup_MomentUpliftName);
				}
			}
		}

		/// <summary>
		/// Shear of the moment-under-uplift row, with force limits.
		/// </summary>
		private void ValidateMaxShearUplift(object sender, EventArgs args,
				ValidationMethodInfo validationInfo) {
			///Required fields/state
			if (double.IsNaN(tucMaxShearUplift.ValueEnglish)) {
				ValidationDisplay.AddMessage(new ValidationMessage(
					ValidationGroup_MaxShearUplift,
					"Required",
					ValidationSeverity.Blocker,
					new FieldReference("Maximum Uplift with Associated Shear : Shear Load", tucMaxShearUplift), " is not a valid number"));
			} else {
				if (tucMaxShearUplift.ValueEnglish <= 0d) {
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_MaxShearUplift,
						"Positive",
						ValidationSeverity.Blocker,
						new FieldReference("Max uplift shear load", tucMaxShearUplift), "  must be greater than ", new UnitConvertingString(0d, tucMaxShearUplift)));
				} else if (tucMaxShearUplift.ValueEnglish > 500d) {
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_MaxShearUplift,
						"RangeWarning",
						ValidationSeverity.Warning,
						new FieldReference("Max uplift shear load", tucMaxShearUplift), "  should be less than ", new UnitConvertingString(500d, tucMaxShearUplift)));
				} else {
					ValidationDisplay.RemoveMessage(ValidationGroup_MaxShearUplift);
				}
			}
		}

		/// <summary>
		/// Defining moment of the moment-under-uplift row, with a warning threshold of 50000.
		/// </summary>
		private void ValidateMaxMomentUplift(object sender, EventArgs args,
				ValidationMethodInfo validationInfo) {
			///Required fields/state
			if (double.IsNaN(tucMaxMomentUplift.ValueEnglish)) {
				ValidationDisplay.AddMessage(new ValidationMessage(
					ValidationGroup_MaxMomentUplift,
					"Required",
					ValidationSeverity.Blocker,
					new FieldReference("Maximum Uplift with Associated Shear : Moment Load", tucMaxMomentUplift), " is not a valid number"));
			} else {
				if (tucMaxMomentUplift.ValueEnglish <= 0d) {
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_MaxMomentUplift,
						"Positive",
						ValidationSeverity.Blocker,
						new FieldReference("Max uplift moment load", tucMaxMomentUplift), "  must be greater than ", new UnitConvertingString(0d, tucMaxMomentUplift)));
				} else if (tucMaxMomentUplift.ValueEnglish > 50000d) {
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_MaxMomentUplift,
						"RangeWarning",
						ValidationSeverity.Warning,
						new FieldReference("Max uplift moment load", tucMaxMomentUplift), "  should be less than ", new UnitConvertingString(50000d, tucMaxMomentUplift)));
				} else {
					ValidationDisplay.RemoveMessage(ValidationGroup_MaxMomentUplift);
				}
			}
		}

		/// <summary>
		/// Associated axial value of the moment-under-uplift row, checked against the force limit
		/// of 500.
		/// </summary>
		private void ValidateAssoAxialUplift(object sender, EventArgs args,
				ValidationMethodInfo validationInfo) {
			///Required fields/state
			if (double.IsNaN(tucAssoAxialUplift.ValueEnglish)) {
				ValidationDisplay.AddMessage(new ValidationMessage(
					ValidationGroup_AssoAxialUplift,
					"Required",
					ValidationSeverity.Blocker,
					new FieldReference("Associated uplift axial load", tucAssoAxialUplift), " is not a valid number"));
			} else {
				if (tucAssoAxialUplift.ValueEnglish <= 0d) {
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_AssoAxialUplift,
						"Positive",
						ValidationSeverity.Blocker,
						new FieldReference("Associated uplift axial load", tucAssoAxialUplift), "  must be greater than ", new UnitConvertingString(0d, tucAssoAxialUplift)));
				} else if (tucAssoAxialUplift.ValueEnglish > 500d) {
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_AssoAxialUplift,
						"RangeWarning",
						ValidationSeverity.Warning,
						new FieldReference("Associated uplift axial load", tucAssoAxialUplift), "  should be less than ", new UnitConvertingString(500d, tucAssoAxialUplift)));
				} else {
					ValidationDisplay.RemoveMessage(ValidationGroup_AssoAxialUplift);
				}
			}
		}

		/// <summary>
		/// Checks txtMomentCompressionName; its group key is ValidationGroup_ShearMomentName.
		/// </summary>
		private void ValidateShearCompressionName(object sender, EventArgs args,
				ValidationMethodInfo validationInfo) {
			///Required fields/state
			if (txtMomentCompressionName.Text.Length == 0) {
				ValidationDisplay.AddMessage(new ValidationMessage(
					ValidationGroup_ShearMomentName,
					"Required",
					ValidationSeverity.Blocker,
					"The ", new FieldReference("maximum Compression with associated shear load name",
					txtMomentCompressionName),
					" is missing"));
			} else {
				if (!CSystemState.IsAlphanumeric(txtMomentCompressionName.Text)) {
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_ShearMomentName,
						"IllegalChar",
						ValidationSeverity.Blocker,
						"The ", new FieldReference("maximum Compression with associated shear load name", txtMomentCompressionName), " contains illegal non-alphanumeric characters"));
				} else {
					ValidationDisplay.RemoveMessage(ValidationGroup_ShearMomentName);
				}
			}
		}

		/// <summary>
		/// Shear of the moment-under-compression row, with a warning threshold of 500.
		/// </summary>
		private void ValidateMaxShearCompression(object sender, EventArgs args,
				ValidationMethodInfo validationInfo) {
			///Required fields/state
			if (double.IsNaN(tucMaxShearCompression.ValueEnglish)) {
				ValidationDisplay.AddMessage(new ValidationMessage(
					ValidationGroup_MaxShearCompression,
					"Required",
					ValidationSeverity.Blocker,
					new FieldReference("Maximum Compression with Associated Shear : Shear Load", tucMaxShearCompression), " is not a valid number"));
			} else {
				if (tucMaxShearCompression.ValueEnglish <= 0d) {
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_MaxShearCompression,
						"Positive",
						ValidationSeverity.Blocker,
						new FieldReference("Max compression shear load", tucMaxShearCompression), "  must be greater than ", new UnitConvertingString(0d, tucMaxShearCompression)));
				} else if (tucMaxShearCompression.ValueEnglish > 500d) {
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_MaxShearCompression,
						"RangeWarning",
						ValidationSeverity.Warning,
						new FieldReference("Max compression shear load", tucMaxShearCompression), "  should be less than ", new UnitConvertingString(500d, tucMaxShearCompression)));
				} else {
					ValidationDisplay.RemoveMessage(ValidationGroup_MaxShearCompression);
				}
			}
		}

		/// <summary>
		/// Defining moment of the moment-under-compression row.
		/// </summary>
		private void ValidateMaxMomentCompression(object sender, EventArgs args,
				ValidationMethodInfo validationInfo) {
			///Required fields/state
			if (double.IsNaN(tucMaxMomentCompression.ValueEnglish)) {
				ValidationDisplay.AddMessage(new ValidationMessage(
					ValidationGroup_MaxMomentCompression,
					"Required",
					ValidationSeverity.Blocker,
					new FieldReference("Maximum Compression with Associated Shear : Moment Load", tucMaxMomentCompression), " is not a valid number"));
			} else {
				// As in the other value checks, a value of zero or below here is posted as a
				// Blocker.
				if (tucMaxMomentCompression.ValueEnglish <= 0d) {
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_MaxMomentCompression,
						"Positive",
						ValidationSeverity.Blocker,
						new FieldReference("Max compression moment load", tucMaxMomentCompression), "  must be greater than ", new UnitConvertingString(0d, tucMaxMomentCompression)));
				} else if (tucMaxMomentCompression.ValueEnglish > 50000d) {
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_MaxMomentCompression,
						"RangeWarning",
						ValidationSeverity.Warning,
						new FieldReference("Max compression moment load", tucMaxMomentCompression), "  should be less than ", new UnitConvertingString(50000d, tucMaxMomentCompression)));
				} else {
					ValidationDisplay.RemoveMessage(ValidationGroup_MaxMomentCompression);
				}
			}
		}

		/// <summary>
		/// Associated axial value of the moment-under-compression row, with a warning threshold of
		/// 500.
		/// </summary>
		private void ValidateAssoAxialCompression(object sender, EventArgs args,
				ValidationMethodInfo validationInfo) {
			///Required fields/state
			if (double.IsNaN(tucAssoAxialCompression.ValueEnglish)) {
				ValidationDisplay.AddMessage(new ValidationMessage(
					ValidationGroup_AssoAxialCompression,
					"Required",
					ValidationSeverity.Blocker,
					new FieldReference("Maximum Compression with Associated Shear : Shear Load", tucAssoAxialCompression), " is not a valid number"));
			} else {
				if (tucAssoAxialCompression.ValueEnglish <= 0d) {
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_AssoAxialCompression,
						"Positive",
						ValidationSeverity.Blocker,
						new FieldReference("Associated compression axial load", tucAssoAxialCompression),
						"  must be greater than ",
						new UnitConvertingString(0d, tucAssoAxialCompression)));
				} else if (tucAssoAxialCompression.ValueEnglish > 500d) {
					ValidationDisplay.AddMessage(new ValidationMessage(
						ValidationGroup_AssoAxialCompression,
						"RangeWarning",
						ValidationSeverity.Warning,
						new FieldReference("Associated compression axial load", tucAssoAxialCompression), "  should be less than ", new UnitConvertingString(500d, tucAssoAxialCompression)));
				} else {
					ValidationDisplay.RemoveMessage(ValidationGroup_AssoAxialCompression);
				}
			}
		}

		/// <summary>
		/// Cross-field check registered on both tucMaxAxialUplift and tucAssoAxialUplift. Once
		/// Parent reports all dependencies touched, it posts an Error when both values are positive
		/// numbers and the maximum is below the associated value. E.g. 100 against 150 posts, while
		/// 150 against 150 or 200 against 150 clears.
		/// </summary>
		private void ValidateAxialUplift(object sender, EventArgs args,
				ValidationMethodInfo validationInfo) {
			// Until every dependency has been touched, the comparison is skipped and any old
			// message removed, so a half-filled pair shows no error.
			if (validationInfo.Parent.AllDependenciesTouched(validationInfo)) {
				// The maximum uplift must not be less than the associated uplift.
				if (!double.IsNaN(tucMaxAxialUplift.Value) && !double.IsNaN(tucAssoAxialUplift.Value)) { //Perform if no nulls are around
					// NaN and non-positive values are left to the single-field validators, and the
					// final RemoveMessage clears this group in that case. Value is compared rather
					// than ValueEnglish, which stays consistent because both boxes share a unit
					// when it is set through Units.
					if ((tucMaxAxialUplift.Value > 0) && (tucAssoAxialUplift.Value > 0)) //Perform if no negatives
						if (tucMaxAxialUplift.Value < tucAssoAxialUplift.Value) { //These are greater than zero
							//Post Error.
							ValidationDisplay.AddMessage(new ValidationMessage(
								ValidationGroup_AxialUplift,
								"Required",
								ValidationSeverity.Error,
								"The ", new FieldReference("maximum applied uplift", tucMaxAxialUplift),
								" must be greater than or equal to the ",
								new FieldReference("associated uplift load", tucAssoAxialUplift),
								" for the maximum shear under uplift"));
							// Returns so that the RemoveMessage below does not undo the error just
							// posted.
							return;
						} else {
							ValidationDisplay.RemoveMessage(ValidationGroup_AxialUplift);
							return;
						}
				}
			}
			// Shared exit for every skipped case: not all dependencies touched, a NaN, or a
			// non-positive value.
			ValidationDisplay.RemoveMessage(ValidationGroup_AxialUplift);
		}

		/// <summary>
		/// Same rule for the compression pair tucMaxAxialCompression and tucAssoAxialCompression,
		/// posting under ValidationGroup_AxialCompression.
		/// </summary>
		private void ValidateAxialCompression(object sender, EventArgs args,
				ValidationMethodInfo validationInfo) {
			if (validationInfo.Parent.AllDependenciesTouched(validationInfo)) {
				// The maximum compression must not be less than the associated compression.
				if (!double.IsNaN(tucMaxAxialCompression.Value) && !double.IsNaN(tucAssoAxialCompression.Value)) { //Perform if no nulls are around
					if ((tucMaxAxialCompression.Value > 0) && (tucAssoAxialCompression.Value > 0)) //Perform if no negatives
						if (tucMaxAxialCompression.Value < tucAssoAxialCompression.Value) { // These are greater than zero.
							//Post Error.
							ValidationDisplay.AddMessage(new ValidationMessage(
								ValidationGroup_AxialCompression,
								"Required",
								ValidationSeverity.Error,
								"The ", new FieldReference("maximum applied compression",
								tucMaxAxialCompression),
								" must be greater than or equal to the ",
								new FieldReference("associated compression load",
								tucAssoAxialCompression),
								" for the maximum shear under compression"));
							// Returns so that the error stays posted.
							return;
						} else {
							ValidationDisplay.RemoveMessage(ValidationGroup_AxialCompression);
							return;
						}
				}
			}
			// Clears the group when the comparison did not run.
			ValidationDisplay.RemoveMessage(ValidationGroup_AxialCompression);
		}

		/// <summary>
		/// Moment pair under uplift: tucMaxMomentUplift must be at least tucAssoMomentUplift. E.g.
		/// 3000 against 2500 clears, while 2000 against 2500 posts an Error.
		/// </summary>
		private void ValidateMomentUplift(object sender, EventArgs args,
				ValidationMethodInfo validationInfo) {
			if (validationInfo.Parent.AllDependenciesTouched(validationInfo)) {
				// The maximum moment under uplift must not be less than the associated moment.
				if (!double.IsNaN(tucMaxMomentUplift.Value) && !double.IsNaN(tucAssoMomentUplift.Value)) { //Perform if no nulls are around
					// Both moments must be positive for the comparison to run; otherwise the
					// single-field checks report them and this group is cleared below.
					if ((tucMaxMomentUplift.Value > 0) && (tucAssoMomentUplift.Value > 0)) //Perform if no negatives
						if (tucMaxMomentUplift.Value < tucAssoMomentUplift.Value) {
							//Post Error.
							ValidationDisplay.AddMessage(new ValidationMessage(
								ValidationGroup_MomentUplift,
								"Required",
								ValidationSeverity.Error,
								"The ", new FieldReference("maximum moment under uplift", tucMaxMomentUplift),
								" must be greater than or equal to the ",
								new FieldReference("associated moment", tucAssoMomentUplift),
								" under maximum uplift"));
							return;
						} else {
							ValidationDisplay.RemoveMessage(ValidationGroup_MomentUplift);
							return;
						}
				}
			}
			ValidationDisplay.RemoveMessage(ValidationGroup_MomentUplift);
		}

		/// <summary>
		/// Moment pair under compression, with the same skip and clear rules as the other three
		/// cross-field checks.
		/// </summary>
		private void ValidateMomentCompression(object sender, EventArgs args,
				ValidationMethodInfo validationInfo) {
			if (validationInfo.Parent.AllDependenciesTouched(validationInfo)) {
				// The maximum moment under compression must not be less than the associated moment.
				if (!double.IsNaN(tucMaxMomentCompression.Value) && !double.IsNaN(tucAssoMomentCompression.Value)) { //Perform if no nulls are around
					if ((tucMaxMomentCompression.Value > 0) && (tucAssoMomentCompression.Value > 0)) //Perform if no negatives
						if (tucMaxMomentCompression.Value < tucAssoMomentCompression.Value) {
							//Post Error.
							ValidationDisplay.AddMessage(new ValidationMessage(
								ValidationGroup_MomentCompression,
								"Required",
								ValidationSeverity.Error,
								"The ", new FieldReference("maximum moment under compression",
								tucMaxMomentCompression),
								" must be greater than or equal to the ",
								new FieldReference("associated moment", tucAssoMomentCompression),
								" under maximum compression"));
							// Returns so that the error stays posted.
							return;
						} else {
							ValidationDisplay.RemoveMessage(ValidationGroup_MomentCompression);
							return;
						}
				}
			}
			// Clears the group when the comparison did not run.
			ValidationDisplay.RemoveMessage(ValidationGroup_MomentCompression);
		}

		#endregion
	}
}
