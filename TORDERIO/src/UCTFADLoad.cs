/*
 * Builds a Windows Forms panel that edits four load cases, each with a name field and two
 * unit-converting value fields, one for the governing maximum and one for its associated value.
 * The constructor maps every field to its load-case layer, then hooks the field events to two
 * handlers that look up that layer and raise NameChanged or ValueChanged, followed by Changed.
 * UpdateControls copies a CLoad into the fields and UpdateLoad copies them back, both through
 * ValueEnglish, while ExecuteDataImport fills the fields from four consecutive importer rows. The
 * per-field and pair validators are collected in ValidationMethods and post or clear messages on
 * ValidationDisplay, which must be assigned first. ValidateFields and ValidateFieldRanges give two
 * separate bulk checks over the eight value fields.
 */
using System;
using System.ComponentModel;
using TORDERIO.Validation;
using System.Collections.Generic;
using System.Drawing;

namespace TORDERIO
{
    /// <summary>
    /// Edits four load cases, one per row. Each case has a name, a governing maximum and an
    /// associated value.
    /// </summary>
    public class UCTFADLoad : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Changed fires for any field, name or value, after the more specific event.
        /// </summary>
        public delegate void FieldChanged(System.Windows.Forms.TextBox sender, UCTFADLoad parent, CLoad.TFADLayers layer);
        /// <summary>
        /// The layer argument comes from ControlToLayerMap, so it names the row the field sits in,
        /// not the quantity it holds. Editing tucAssoAxialUplift, for example, reports
        /// MaxShearUplift, because that axial value belongs to the shear-under-uplift case.
        /// </summary>
        public event FieldChanged Changed;

        System.Windows.Forms.Padding tablePadding = new System.Windows.Forms.Padding(3);

        /// <summary>
        /// A 4-by-3 grid of all twelve editable fields, one row per case. It stays null until the
        /// constructor fills it after InitializeComponent, and only the ReadOnly setter reads it.
        /// </summary>
        private System.Windows.Forms.TextBox[,] allFields;
        /// <summary>
        /// A 4-by-1 array of the name fields. It is null during InitializeComponent, which is why
        /// UpdateFonts tests it before iterating.
        /// </summary>
        private System.Windows.Forms.TextBox[,] nameFields;
        /// <summary>
        /// A 4-by-2 array of the eight converters. The Units and NumberFormat setters iterate it
        /// without a null test, so they only work once the constructor has run.
        /// </summary>
        private TextBoxUnitConverter[,] valueFields;

        /// <summary>
        /// Keyed by control reference and holding twelve entries, one per editable field. Both
        /// change handlers read it to turn a sender into the load case reported to listeners.
        /// </summary>
        private Dictionary<System.Windows.Forms.TextBox, CLoad.TFADLayers> ControlToLayerMap;

        public delegate void NameFieldChanged(System.Windows.Forms.TextBox sender, UCTFADLoad parent, CLoad.TFADLayers layer);
        /// <summary>
        /// Raised from TextChanged, so it also fires when UpdateControls, ExecuteDataImport or the
        /// name properties assign Text, not only when the user types.
        /// </summary>
        public event NameFieldChanged NameChanged;

        public delegate void ValueFieldChanged(TextBoxUnitConverter sender, UCTFADLoad parent, CLoad.TFADLayers layer);
        /// <summary>
        /// The sender is passed typed as the converter, so handlers can read Value or ValueEnglish
        /// without a cast.
        /// </summary>
        public event ValueFieldChanged ValueChanged;

        /// <summary>
        /// Holds twenty entries: twelve per-field checks, one for each editable field, and eight
        /// pair entries, which are four pair checks each registered twice.
        /// </summary>
        System.Collections.Generic.List<ValidationMethodInfo> validationMethods;

        /// <summary>
        /// This control builds the list but never invokes the entries itself.
        /// </summary>
        public System.Collections.Generic.IEnumerable<ValidationMethodInfo> ValidationMethods
        {
            // Returns the list object itself, not a copy, so callers enumerate the same entries
            // the constructor built.
            get { return validationMethods; }
        }

        public UCTFADLoad()
        {
            // Must stay first. Every statement below reads fields that InitializeComponent
            // creates, so moving setup above this call would store nulls in the map and arrays.
            InitializeComponent();

            // Every control that raises NameChanged or ValueChanged needs an entry here. The
            // handlers index this map directly, and an unmapped sender throws
            // KeyNotFoundException. The associated field of each row maps to the same load case as
            // that row's maximum field.
            ControlToLayerMap = new Dictionary<System.Windows.Forms.TextBox, CLoad.TFADLayers>() {
                { txtAxialUpliftName, CLoad.TFADLayers.MaxAxialUplift },
                { tucMaxAxialUplift, CLoad.TFADLayers.MaxAxialUplift },
                { tucAssoShearUplift, CLoad.TFADLayers.MaxAxialUplift },
                { txtAxialCompressionName, CLoad.TFADLayers.MaxAxialCompression },
                { tucMaxAxialCompression, CLoad.TFADLayers.MaxAxialCompression },
                { tucAssoShearCompression, CLoad.TFADLayers.MaxAxialCompression },
                { txtShearUpliftName, CLoad.TFADLayers.MaxShearUplift },
                { tucMaxShearUplift, CLoad.TFADLayers.MaxShearUplift },
                { tucAssoAxialUplift, CLoad.TFADLayers.MaxShearUplift },
                { txtShearCompressionName, CLoad.TFADLayers.MaxShearCompression },
                { tucMaxShearCompression, CLoad.TFADLayers.MaxShearCompression },
                { tucAssoAxialCompression, CLoad.TFADLayers.MaxShearCompression },
            };

            // Used only to toggle ReadOnly, so element order within a row is not relied on.
            allFields = new System.Windows.Forms.TextBox[,]{
                {tucMaxAxialUplift, tucAssoShearUplift, txtAxialUpliftName},
                {tucMaxAxialCompression, tucAssoShearCompression, txtAxialCompressionName},
                {tucAssoAxialUplift, tucMaxShearUplift, txtShearUpliftName},
                {tucAssoAxialCompression, tucMaxShearCompression, txtShearCompressionName},
            };

            // Row i holds the name of the same load case as row i of allFields and valueFields.
            // The second dimension has length one.
            nameFields = new System.Windows.Forms.TextBox[,]{
                {txtAxialUpliftName},
                {txtAxialCompressionName},
                {txtShearUpliftName},
                {txtShearCompressionName},
            };

            // Used for events, units, number format and fonts, never by position, so element order
            // is not relied on.
            valueFields = new TextBoxUnitConverter[,]{
                {tucMaxAxialUplift, tucAssoShearUplift},
                {tucMaxAxialCompression, tucAssoShearCompression},
                {tucMaxShearUplift, tucAssoAxialUplift},
                {tucMaxShearCompression, tucAssoAxialCompression},
            };

            // foreach over a two-dimensional array visits every element, so the single-column
            // shape of nameFields does not matter here.
            foreach (System.Windows.Forms.TextBox ctl in nameFields)
            {
                // TextChanged fires on each keystroke, so NameChanged and Changed run per
                // character typed, not only when the field loses focus.
                ctl.TextChanged += nameFieldChanged;
            }
            foreach (TextBoxUnitConverter ctl in valueFields)
            {
                // ValueChanged is the converter's own event, so when it fires is decided by
                // TextBoxUnitConverter rather than by TextBox.TextChanged.
                ctl.ValueChanged += valueFieldChanged;
            }

            // Subscribed only after the arrays exist, so any FontChanged raised from here on
            // reaches the fields through UpdateFonts.
            FontChanged += UCTFADLoad_FontChanged;

            // Each pair check is registered once for each of its two fields, so editing either
            // field re-runs it. The per-field checks are listed first and the pair checks after
            // them.
            validationMethods = new System.Collections.Generic.List<ValidationMethodInfo>
            {
                new ValidationMethodInfo(tucMaxAxialUplift, ValidateMaxAxialUplift),
                new ValidationMethodInfo(tucAssoShearUplift, ValidateAssoShearUplift),
                new ValidationMethodInfo(txtAxialUpliftName, ValidateAxialUpliftName),

                new ValidationMethodInfo(tucMaxAxialCompression, ValidateMaxAxialCompression),
                new ValidationMethodInfo(tucAssoShearCompression, ValidateAssoShearCompression),
                new ValidationMethodInfo(txtAxialCompressionName, ValidateAxialCompressionName),

                new ValidationMethodInfo(tucAssoAxialUplift, ValidateAssoAxialUplift),
                new ValidationMethodInfo(tucMaxShearUplift, ValidateMaxShearUplift),
                new ValidationMethodInfo(txtShearUpliftName, ValidateShearUpliftName),

                new ValidationMethodInfo(tucAssoAxialCompression, ValidateAssoAxialCompression),
                new ValidationMethodInfo(tucMaxShearCompression, ValidateMaxShearCompression),
                new ValidationMethodInfo(txtShearCompressionName, ValidateShearCompressionName),

                new ValidationMethodInfo(tucMaxAxialUplift, ValidateAxialUplift),
                new ValidationMethodInfo(tucAssoAxialUplift, ValidateAxialUplift),

                new ValidationMethodInfo(tucMaxAxialCompression, ValidateAxialCompression),
                new ValidationMethodInfo(tucAssoAxialCompression, ValidateAxialCompression),

                new ValidationMethodInfo(tucMaxShearUplift, ValidateShearUplift),
                new ValidationMethodInfo(tucAssoShearUplift, ValidateShearUplift),
                
                new ValidationMethodInfo(tucMaxShearCompression, ValidateShearCompression),
                new ValidationMethodInfo(tucAssoShearCompression, ValidateShearCompression),
            };

        }

        /// <summary>
        /// UpdateFonts also runs from the Font override. Running it twice only assigns the same
        /// font again.
        /// </summary>
        private void UCTFADLoad_FontChanged(object sender, System.EventArgs e)
        {
            UpdateFonts();
        }

        /// <summary>
        /// A bit is set when the maximum value of a pair is at least the associated value taken
        /// from the other load case. A set bit therefore means that pair is consistent, and
        /// AllValid means all four are. NaN compares false, so an empty field leaves its bit clear.
        /// Example: max axial uplift 120 with associated axial uplift 150 leaves AxialUplift clear.
        /// Compares ValueEnglish, so the displayed unit does not matter.
        /// </summary>
        public ValidationMask ValidateFields()
        {
            // Starts with no bits set and gains one bit for each pair that holds. Example: if only
            // the two compression pairs hold, the result is 2|8 = 10, which is not AllValid.
            ValidationMask mask = ValidationMask.None;
            // Pairs the axial maximum of the uplift case with the axial value stored in the
            // shear-under-uplift case.
            if (tucMaxAxialUplift.ValueEnglish >= tucAssoAxialUplift.ValueEnglish)
            {
                mask |= ValidationMask.AxialUplift;
            }
            // Pairs the axial maximum of the compression case with the axial value stored in the
            // shear-under-compression case.
            if (tucMaxAxialCompression.ValueEnglish >= tucAssoAxialCompression.ValueEnglish)
            {
                mask |= ValidationMask.AxialCompression;
            }
            // Pairs the maximum shear under uplift with the shear value stored in the maximum
            // uplift case.
            if (tucMaxShearUplift.ValueEnglish >= tucAssoShearUplift.ValueEnglish)
            {
                mask |= ValidationMask.ShearUplift;
            }
            // Pairs the maximum shear under compression with the shear value stored in the maximum
            // compression case.
            if (tucMaxShearCompression.ValueEnglish >= tucAssoShearCompression.ValueEnglish)
            {
                mask |= ValidationMask.ShearCompression;
            }
            return mask;
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so once one ConfirmRangeBetween call returns false the
        /// later fields are not checked at all. Fields are checked in the order listed.
        /// </summary>
        public bool ValidateFieldRanges()
        {
            bool validationPassed = true;
            if (ParentForm is frmLoadBase)
            {
                MeasurementUnits activeUnits = ((frmLoadBase)this.ParentForm).ActiveUnits;
            }
            // The label string is handed to ConfirmRangeBetween along with the field. The upper
            // bound of 500 is the same figure above which the per-field validators warn.
            validationPassed = validationPassed && CUtil.ConfirmRangeBetween("Max Uplift Axial Load", tucMaxAxialUplift, 0, 500);
            validationPassed = validationPassed && CUtil.ConfirmRangeBetween("Associated Uplift Shear Load", tucAssoShearUplift, 0, 500);
            validationPassed = validationPassed && CUtil.ConfirmRangeBetween("Max Compression Axial Load", tucMaxAxialCompression, 0, 500);
            validationPassed = validationPassed && CUtil.ConfirmRangeBetween("Associated Compression Shear Load", tucAssoShearCompression, 0, 500);

            // These four cover the axial and shear values of the two shear-governed rows. Because
            // of the && chain, a failure in any of the first four fields means these are never
            // reached.
            validationPassed = validationPassed && CUtil.ConfirmRangeBetween("Associated Uplift Axial Load", tucAssoAxialUplift, 0, 500);
            validationPassed = validationPassed && CUtil.ConfirmRangeBetween("Max Uplift Shear Load", tucMaxShearUplift, 0, 500);
            validationPassed = validationPassed && CUtil.ConfirmRangeBetween("Associated Compression Axial Load", tucAssoAxialCompression, 0, 500);
            validationPassed = validationPassed && CUtil.ConfirmRangeBetween("Max Compression Shear Load", tucMaxShearCompression, 0, 500);
            return validationPassed;
        }

        /// <summary>
        /// With updateWritableFields false nothing is changed. A null load clears every name to
        /// empty and every value to NaN. For the two shear-governed cases the maximum field takes
        /// ShearLoad and the associated field takes AxialLoad, the reverse of the axial-governed
        /// cases. Assigning Text raises TextChanged when the text differs, so NameChanged and
        /// Changed can fire for the name fields written here.
        /// </summary>
        public void UpdateControls(CLoad load, bool updateWritableFields)
        {
            // The early return also skips the null branch, so a call with a null load and false
            // leaves every field untouched.
            if (updateWritableFields == false)
            {
                return;
            }
            if (load != null)
            {
                // Each assignment can raise that field's change events, so a Changed listener may
                // run partway through the copy while later fields still hold their previous
                // contents.
                txtAxialUpliftName.Text = load[CLoad.TFADLayers.MaxAxialUplift].Name;
                // Values are written through ValueEnglish, so the load's figures are read as
                // English units whatever unit the fields display.
                tucMaxAxialUplift.ValueEnglish = load[CLoad.TFADLayers.MaxAxialUplift].AxialLoad;
                tucAssoShearUplift.ValueEnglish = load[CLoad.TFADLayers.MaxAxialUplift].ShearLoad;
                txtAxialCompressionName.Text = load[CLoad.TFADLayers.MaxAxialCompression].Name;
                tucMaxAxialCompression.ValueEnglish = load[CLoad.TFADLayers.MaxAxialCompression].AxialLoad;
                tucAssoShearCompression.ValueEnglish = load[CLoad.TFADLayers.MaxAxialCompression].ShearLoad;
                txtShearUpliftName.Text = load[CLoad.TFADLayers.MaxShearUplift].Name;
                tucMaxShearUplift.ValueEnglish = load[CLoad.TFADLayers.MaxShearUplift].ShearLoad;
                tucAssoAxialUplift.ValueEnglish = load[CLoad.TFADLayers.MaxShearUplift].AxialLoad;
                txtShearCompressionName.Text = load[CLoad.TFADLayers.MaxShearCompression].Name;
                tucMaxShearCompression.ValueEnglish = load[CLoad.TFADLayers.MaxShearCompression].ShearLoad;
                tucAssoAxialCompression.ValueEnglish = load[CLoad.TFADLayers.MaxShearCompression].AxialLoad;

            }
            else
            {
                // Empty text makes the name validators report the Required blocker on their next
                // run.
                txtAxialUpliftName.Text = "";
                // NaN marks a value as missing. ValidateFields leaves that pair's bit clear, and
                // the per-field validator reports the value is not a valid number.
                tucMaxAxialUplift.ValueEnglish = double.NaN;
                tucAssoShearUplift.ValueEnglish = double.NaN;
                txtAxialCompressionName.Text = "";
                tucMaxAxialCompression.ValueEnglish = double.NaN;
                tucAssoShearCompression.ValueEnglish = double.NaN;
                txtShearUpliftName.Text = "";
                tucMaxShearUplift.ValueEnglish = double.NaN;
                tucAssoAxialUplift.ValueEnglish = double.NaN;
                txtShearCompressionName.Text = "";
                tucMaxShearCompression.ValueEnglish = double.NaN;
                tucAssoAxialCompression.ValueEnglish = double.NaN;
            }
        }

        /// <summary>
        /// Writes ValueEnglish, so the stored load is in English units whatever Units shows. Empty
        /// fields are written as NaN. load is indexed without a check, so it must not be null.
        /// </summary>
        public void UpdateLoad(CLoad load)
        {
            // Every case is written in full, empty names and NaN values included, so this replaces
            // all four cases rather than merging with what the load already held.
            load[CLoad.TFADLayers.MaxAxialUplift].Name = txtAxialUpliftName.Text;
            load[CLoad.TFADLayers.MaxAxialUplift].AxialLoad = tucMaxAxialUplift.ValueEnglish;
            load[CLoad.TFADLayers.MaxAxialUplift].ShearLoad = tucAssoShearUplift.ValueEnglish;
            // This panel has no moment entry, so each case's moment is reset to zero on every
            // write.
            load[CLoad.TFADLayers.MaxAxialUplift].Moment = 0;

            // Axial-governed case: the maximum field feeds AxialLoad and the associated field
            // feeds ShearLoad, exactly as UpdateControls reads them.
            load[CLoad.TFADLayers.MaxAxialCompression].Name = txtAxialCompressionName.Text;
            load[CLoad.TFADLayers.MaxAxialCompression].AxialLoad = tucMaxAxialCompression.ValueEnglish;
            load[CLoad.TFADLayers.MaxAxialCompression].ShearLoad = tucAssoShearCompression.ValueEnglish;
            load[CLoad.TFADLayers.MaxAxialCompression].Moment = 0;

            // For the shear-governed cases the mapping flips, matching UpdateControls field for
            // field, so copying a load in and straight back out uses the same slots.
            load[CLoad.TFADLayers.MaxShearUplift].Name = txtShearUpliftName.Text;
            load[CLoad.TFADLayers.MaxShearUplift].ShearLoad = tucMaxShearUplift.ValueEnglish;
            load[CLoad.TFADLayers.MaxShearUplift].AxialLoad = tucAssoAxialUplift.ValueEnglish;
            load[CLoad.TFADLayers.MaxShearUplift].Moment = 0;

            load[CLoad.TFADLayers.MaxShearCompression].Name = txtShearCompressionName.Text;
            load[CLoad.TFADLayers.MaxShearCompression].ShearLoad = tucMaxShearCompression.ValueEnglish;
            load[CLoad.TFADLayers.MaxShearCompression].AxialLoad = tucAssoAxialCompression.ValueEnglish;
            load[CLoad.TFADLayers.MaxShearCompression].Moment = 0;
        }

        /// <summary>
        /// Columns are name, shear, axial. Rows are max uplift, max compression, max shear under
        /// uplift, max shear under compression. ExecuteDataImport reads exactly this layout, so the
        /// two must change together.
        /// </summary>
        public string GetDataImportFormat()
        {
            // Four identical lines joined by CRLF with no trailing newline. Which case a row fills
            // comes from its position alone, not from anything in the text.
            return
            "[Load Case],[Shear Load],[Axial Load]\r\n" +
            "[Load Case],[Shear Load],[Axial Load]\r\n" +
            "[Load Case],[Shear Load],[Axial Load]\r\n" +
            "[Load Case],[Shear Load],[Axial Load]";
        }

        /// <summary>
        /// Reads four consecutive rows starting at startRow, in the layout given by
        /// GetDataImportFormat. Column 0 is the case name, column 1 is always shear and column 2 is
        /// always axial. For the first two rows, column 1 therefore lands in the associated shear
        /// field, while for the last two it lands in the maximum shear field. A null name cell
        /// leaves the existing name in place. Every path that completes returns true.
        /// </summary>
        public bool ExecuteDataImport(frmImportTypeSelector importer, int startRow)
        {
            // Maximum uplift with associated shear
            // load name, shear, axial
            txtAxialUpliftName.Text = importer[startRow, 0] ?? txtAxialUpliftName.Text;
            // Shear comes before axial in each row. Example: a row with cells UL1, 12 and 150 sets
            // the name UL1, associated shear 12 and maximum axial uplift 150.
            CUtil.SetValueFromString(tucAssoShearUplift, importer[startRow, 1]);
            CUtil.SetValueFromString(tucMaxAxialUplift, importer[startRow, 2]);
            // startRow goes up by one after each case, so the import reads rows startRow to
            // startRow+3. No bounds test is made here; the importer's indexer handles rows past
            // its data.
            startRow++;

            txtAxialCompressionName.Text = importer[startRow, 0] ?? txtAxialCompressionName.Text;
            CUtil.SetValueFromString(tucAssoShearCompression, importer[startRow, 1]);
            CUtil.SetValueFromString(tucMaxAxialCompression, importer[startRow, 2]);
            startRow++;

            txtShearUpliftName.Text = importer[startRow, 0] ?? txtShearUpliftName.Text;
            // Example: cells SU1, 40 and 90 set maximum shear under uplift to 40 and its
            // associated axial to 90. ValidateAxialUplift then compares that 90 against the first
            // row's maximum axial.
            CUtil.SetValueFromString(tucMaxShearUplift, importer[startRow, 1]);
            CUtil.SetValueFromString(tucAssoAxialUplift, importer[startRow, 2]);
            startRow++;

            txtShearCompressionName.Text = importer[startRow, 0] ?? txtShearCompressionName.Text;
            CUtil.SetValueFromString(tucMaxShearCompression, importer[startRow, 1]);
            CUtil.SetValueFromString(tucAssoAxialCompression, importer[startRow, 2]);

            return true;
        }

        #region Properties

        /// <summary>
        /// DefaultValue only guides designer serialization and property reset. It does not set the
        /// starting state, which comes from each TextBox's own ReadOnly.
        /// </summary>
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get
            {
                // Reports only the first name field. It matches the others as long as ReadOnly is
                // changed only through this setter, which sets all twelve fields.
                return txtAxialUpliftName.ReadOnly;
            }
            set
            {
                foreach (System.Windows.Forms.TextBox ctl in allFields)
                {
                    ctl.ReadOnly = value;
                }
            }
        }

        /// <summary>
        /// The default matches the English CurrentUnitType that InitializeComponent gives all eight
        /// converters.
        /// </summary>
        [DefaultValue(MeasurementUnits.English)]
        public MeasurementUnits Units
        {
            get
            {
                // Reads the first value field. The setter keeps all eight value fields in the same
                // unit.
                return tucMaxAxialUplift.CurrentUnitType;
            }
            set
            {
                // Each converter switches its own display unit. valueFields is not null-checked,
                // so this must not be set from InitializeComponent.
                foreach (TextBoxUnitConverter ctl in valueFields)
                {
                    ctl.CurrentUnitType = value;
                }
            }
        }

        /// <summary>
        /// Every Validate method dereferences this without a null check, so it must be assigned
        /// before any validation runs.
        /// </summary>
        public ValidationMessageList ValidationDisplay { get; set; }

        /// <summary>
        /// Every converter starts with an empty NumberFormat from InitializeComponent. How the
        /// string is applied to the displayed value is up to TextBoxUnitConverter.
        /// </summary>
        public string NumberFormat
        {
            get
            {
                // Reads the first value field. The setter applies the format to all eight.
                return tucMaxAxialUplift.NumberFormat;
            }
            set
            {
                foreach (TextBoxUnitConverter ctl in valueFields)
                {
                    ctl.NumberFormat = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// Replaces the designer width of 450 for column 0 with 300. The percentage columns share
        /// the remaining width.
        /// </summary>
        protected void UpdateTableLocationsAndSizes()
        {
            // The table is placed inside its own margin. Example: with Margin 4 and the designer
            // size of 1282 by 261, the table becomes 1274 by 253 at (4, 4).
            tlpAxial.Left = tlpAxial.Margin.Left;
            tlpAxial.Top = tlpAxial.Margin.Top;
            tlpAxial.Width = Width - tlpAxial.Margin.Horizontal;
            tlpAxial.Height = Height - tlpAxial.Margin.Vertical;

            // Column 0 keeps its Absolute SizeType, so only its pixel width changes and the
            // percentage columns absorb the difference.
            tlpAxial.ColumnStyles[0].Width = 300f;

            // Transparent lets the row labels show the cell background instead of the Control
            // colour that two of them are given in InitializeComponent. This runs on every resize
            // and simply reassigns the same colour.
            lblMaxAxialUplift.BackColor = Color.Transparent;
            lblMaxAxialCompression.BackColor = Color.Transparent;
            lblMaxShearUplift.BackColor = Color.Transparent;
            lblMaxShearCompression.BackColor = Color.Transparent;
        }

        protected void UpdateFonts()
        {
            // The Font setter override runs from InitializeComponent, before the constructor has
            // built valueFields and nameFields. Without this check that first call would throw a
            // NullReferenceException.
            if (valueFields != null && nameFields != null)
            {
                // Set the font of all the fields to the same font as this control...
                foreach (TextBoxUnitConverter ctl in valueFields)
                {
                    ctl.Font = Font;
                }
                foreach (System.Windows.Forms.TextBox ctl in nameFields)
                {
                    ctl.Font = Font;
                }
            }
        }

        /// <summary>
        /// Pushes the new font to the text fields. Labels keep the fonts set on them in the
        /// designer.
        /// </summary>
        public override System.Drawing.Font Font
        {
            get { return base.Font; }
            set { 
                // Set base.Font first, so that UpdateFonts reads the new value back through the
                // Font getter.
                base.Font = value;
                UpdateFonts();
            }
        }

        /// <summary>
        /// These properties read and write Value, whereas UpdateControls and UpdateLoad use
        /// ValueEnglish.
        /// </summary>
        public double MaxAxialUplift
        {
            get
            {
                return tucMaxAxialUplift.Value;
            }
            set
            {
                tucMaxAxialUplift.Value = value;
            }
        }

        /// <summary>
        /// The associated side of ValidateShearUplift. It holds the shear value of the maximum
        /// uplift case.
        /// </summary>
        public double AssoShearUplift
        {
            get
            {
                return tucAssoShearUplift.Value;
            }
            set
            {
                tucAssoShearUplift.Value = value;
            }
        }

        public string AxialUpliftName
        {
            get
            {
                return txtAxialUpliftName.Text;
            }
            set
            {
                // Writing Text raises TextChanged when the text differs, which reaches NameChanged
                // and Changed with layer MaxAxialUplift.
                txtAxialUpliftName.Text = value;
            }
        }

        /// <summary>
        /// The maximum side of ValidateAxialCompression. It holds the axial value of the maximum
        /// compression case.
        /// </summary>
        public double MaxAxialCompression
        {
            get
            {
                return tucMaxAxialCompression.Value;
            }
            set
            {
                tucMaxAxialCompression.Value = value;
            }
        }

        /// <summary>
        /// The associated side of ValidateShearCompression. It holds the shear value of the maximum
        /// compression case.
        /// </summary>
        public double AssoShearCompression
        {
            get
            {
                return tucAssoShearCompression.Value;
            }
            set
            {
                tucAssoShearCompression.Value = value;
            }
        }

        public string AxialCompressionName
        {
            get
            {
                return txtAxialCompressionName.Text;
            }
            set
            {
                // A changed text reaches NameChanged and Changed with layer MaxAxialCompression.
                txtAxialCompressionName.Text = value;
            }
        }

        /// <summary>
        /// Stored in the shear-under-uplift case even though it is an axial value. It is the
        /// associated side of ValidateAxialUplift.
        /// </summary>
        public double AssoAxialUplift
        {
            get
            {
                return tucAssoAxialUplift.Value;
            }
            set
            {
                tucAssoAxialUplift.Value = value;
            }
        }

        /// <summary>
        /// The maximum side of ValidateShearUplift. UpdateLoad writes it to ShearLoad of the
        /// MaxShearUplift case.
        /// </summary>
        public double MaxShearUplift
        {
            get
            {
                return tucMaxShearUplift.Value;
            }
            set
            {
                tucMaxShearUplift.Value = value;
            }
        }

        public string ShearUpliftName
        {
            get
            {
                return txtShearUpliftName.Text;
            }
            set
            {
                // A changed text reaches NameChanged and Changed with layer MaxShearUplift.
                txtShearUpliftName.Text = value;
            }
        }

        /// <summary>
        /// Stored in the shear-under-compression case and used as the associated side of
        /// ValidateAxialCompression.
        /// </summary>
        public double AssoAxialCompression
        {
            get
            {
                return tucAssoAxialCompression.Value;
            }
            set
            {
                tucAssoAxialCompression.Value = value;
            }
        }

        /// <summary>
        /// The maximum side of ValidateShearCompression. UpdateLoad writes it to ShearLoad of the
        /// MaxShearCompression case.
        /// </summary>
        public double MaxShearCompression
        {
            get
            {
                return tucMaxShearCompression.Value;
            }
            set
            {
                tucMaxShearCompression.Value = value;
            }
        }

        public string ShearCompressionName
        {
            get
            {
                return txtShearCompressionName.Text;
            }
            set
            {
                // A changed text reaches NameChanged and Changed with layer MaxShearCompression.
                txtShearCompressionName.Text = value;
            }
        }



        /// <summary>
        /// The handler is attached after InitializeComponent sets Size, so the 300-pixel first
        /// column takes effect only from the first Resize raised after construction.
        /// </summary>
        private void UCTFADLoad_Resize(object sender, System.EventArgs e)
        {
            UpdateTableLocationsAndSizes();
        }

        /// <summary>
        /// NameChanged fires before Changed. Senders that are not a TextBox are ignored.
        /// </summary>
        private void nameFieldChanged(object sender, System.EventArgs e)
        {
            // The as cast yields null for any other sender type, so both events are skipped rather
            // than an exception being thrown.
            System.Windows.Forms.TextBox control = sender as System.Windows.Forms.TextBox;
            if (control != null)
            {
                if (NameChanged != null)
                {
                    // The map gives the row's case. For example, txtShearUpliftName reports
                    // MaxShearUplift.
                    NameChanged(control, this, ControlToLayerMap[control]);
                }
                if (Changed != null)
                {
                    // Changed receives the same TextBox and layer as NameChanged, so a single
                    // handler can serve both name and value fields.
                    Changed(control, this, ControlToLayerMap[control]);
                }
            }
        }

        /// <summary>
        /// The sender must be both a TextBox and a TextBoxUnitConverter. TextBoxUnitConverter
        /// derives from TextBox, as allFields holds both kinds. ValueChanged fires before Changed.
        /// </summary>
        private void valueFieldChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TextBox control = sender as System.Windows.Forms.TextBox;
            TextBoxUnitConverter value = sender as TextBoxUnitConverter;
            // A plain TextBox sender fails the second cast and is dropped without raising
            // anything.
            if (control != null && value != null)
            {
                if (ValueChanged != null)
                {
                    // ValueChanged receives the converter-typed reference and Changed the
                    // TextBox-typed one. Both point to the same control.
                    ValueChanged(value, this, ControlToLayerMap[control]);
                }
                if (Changed != null)
                {
                    Changed(control, this, ControlToLayerMap[control]);
                }
            }
        }

        #region Validation

        /// <summary>
        /// Flags returned by ValidateFields. AllValid, 0xF, is the four bits together, 1|2|4|8.
        /// </summary>
        public enum ValidationMask
        {
            /// <summary>
            /// The result ValidateFields gives when no pair holds, including the case where all
            /// eight fields are empty.
            /// </summary>
            None = 0,
            /// <summary>
            /// One bit per pair, in the same order that ValidateFields tests the pairs.
            /// </summary>
            AxialUplift = 1 << 0,
            AxialCompression = 1 << 1,
            ShearUplift = 1 << 2,
            ShearCompression = 1 << 3,
            AllValid = 0xF,
        }

        /// <summary>
        /// Name rule shared by the four name validators. Empty is a Blocker. Otherwise a
        /// non-alphanumeric name is a Blocker. The group's message is removed only when both tests
        /// pass.
        /// </summary>
        private const string ValidationGroup_AxialUpliftName = "11_ValidationGroupAxialUpliftName";
        /// <summary>
        /// sender and args are never read. The method always checks txtAxialUpliftName, whichever
        /// registration triggered it.
        /// </summary>
        private void ValidateAxialUpliftName(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            // The length test runs first, so an empty name never reaches IsAlphanumeric and shows
            // only Required.
            if (txtAxialUpliftName.Text.Length == 0)
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_AxialUpliftName, "Required", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                "The ", new TORDERIO.Validation.FieldReference("maximum uplift with associated shear load name", txtAxialUpliftName),
                                                " is missing"));
            }
            else if (!CSystemState.IsAlphanumeric(txtAxialUpliftName.Text))
            {
                // Which characters pass is decided by CSystemState.IsAlphanumeric, not here.
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_AxialUpliftName, "IllegalChar", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                "The ", new TORDERIO.Validation.FieldReference("maximum uplift with associated shear load name", txtAxialUpliftName),
                                                " contains illegal non-alphanumeric characters"));
            }
            else
            {
                ValidationDisplay.RemoveMessage(ValidationGroup_AxialUpliftName);
            }
        }

        /// <summary>
        /// Group ids must differ between fields, because RemoveMessage clears by id. A shared id
        /// would let one field's pass erase another field's message.
        /// </summary>
        private const string ValidationGroup_AssoShearUplift = "12_ValidationGroupAssoShearUplift";
        /// <summary>
        /// Value rule shared by the per-field validators. NaN is a Blocker, and so is zero or
        /// negative. Above 500 is only a Warning, so exactly 500 passes and larger values do not
        /// block. The message is removed only when the value is in range. Each field uses one group
        /// id for all its messages, so RemoveMessage clears whichever one was shown.
        /// </summary>
        private void ValidateAssoShearUplift(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            // NaN is tested first, because NaN <= 0 and NaN > 500 are both false and would
            // otherwise fall through to RemoveMessage.
            if (double.IsNaN(tucAssoShearUplift.ValueEnglish))
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_AssoShearUplift, "Required", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                new TORDERIO.Validation.FieldReference("Maximum Uplift with Associated Shear : Shear Load", tucAssoShearUplift),
                                                " is not a valid number"));
            }
            else if (tucAssoShearUplift.ValueEnglish <= 0)
            {
                // Example: 0 or -5 gives this Positive blocker.
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_AssoShearUplift, "Positive", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                new TORDERIO.Validation.FieldReference("Associated uplift shear load", tucAssoShearUplift), "  must be greater than ", new TORDERIO.Validation.UnitConvertingString((0), tucAssoShearUplift)));
            }
            else if (tucAssoShearUplift.ValueEnglish > 500)
            {
                // Example: 500.5 gives this Warning, and the field can still be saved past it as
                // far as this check is concerned.
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_AssoShearUplift, "RangeWarning", TORDERIO.Validation.ValidationSeverity.Warning,
                                                new TORDERIO.Validation.FieldReference("Associated uplift shear load", tucAssoShearUplift), "  should be less than ", new TORDERIO.Validation.UnitConvertingString((500), tucAssoShearUplift)));
            }
            else
            {
                // Reached for values greater than 0 and up to 500, and clears whichever of the
                // three messages was shown.
                ValidationDisplay.RemoveMessage(ValidationGroup_AssoShearUplift);
            }
        }

        private const string ValidationGroup_MaxAxialUplift = "13_ValidationGroupMaxAxialUplift";
        /// <summary>
        /// The same value rule as ValidateAssoShearUplift, applied to the axial maximum of the
        /// uplift case.
        /// </summary>
        private void ValidateMaxAxialUplift(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            // Tests ValueEnglish, so the 0 and 500 limits are in English units whichever unit the
            // field displays.
            if (double.IsNaN(tucMaxAxialUplift.ValueEnglish))
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_MaxAxialUplift, "Required", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                new TORDERIO.Validation.FieldReference("Maximum Uplift with Associated Shear : Axial Load", tucMaxAxialUplift),
                                                " is not a valid number"));
            }
            else if (tucMaxAxialUplift.ValueEnglish <= 0)
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_MaxAxialUplift, "Positive", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                new TORDERIO.Validation.FieldReference("Max uplift axial load", tucMaxAxialUplift), "  must be greater than ", new TORDERIO.Validation.UnitConvertingString((0), tucMaxAxialUplift)));
            }
            else if (tucMaxAxialUplift.ValueEnglish > 500)
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_MaxAxialUplift, "RangeWarning", TORDERIO.Validation.ValidationSeverity.Warning,
                                                new TORDERIO.Validation.FieldReference("Max uplift axial load", tucMaxAxialUplift), "  should be less than ", new TORDERIO.Validation.UnitConvertingString((500), tucMaxAxialUplift)));
            }
            else
            {
                ValidationDisplay.RemoveMessage(ValidationGroup_MaxAxialUplift);
            }
        }

        private const string ValidationGroup_AxialCompressionName = "21_ValidationGroupAxialCompressionName";
        /// <summary>
        /// The same name rule as ValidateAxialUpliftName, applied to the compression case name.
        /// </summary>
        private void ValidateAxialCompressionName(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            if (txtAxialCompressionName.Text.Length == 0)
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_AxialCompressionName, "Required", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                "The ", new TORDERIO.Validation.FieldReference("maximum Compression with associated shear load name", txtAxialCompressionName),
                                                " is missing"));
            }
            else if (!CSystemState.IsAlphanumeric(txtAxialCompressionName.Text))
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_AxialCompressionName, "IllegalChar", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                "The ", new TORDERIO.Validation.FieldReference("maximum Compression with associated shear load name", txtAxialCompressionName),
                                                " contains illegal non-alphanumeric characters"));
            }
            else
            {
                ValidationDisplay.RemoveMessage(ValidationGroup_AxialCompressionName);
            }
        }

        private const string ValidationGroup_AssoShearCompression = "22_ValidationGroupAssoShearCompression";
        /// <summary>
        /// The same value rule, applied to the associated shear of the compression case.
        /// </summary>
        private void ValidateAssoShearCompression(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            if (double.IsNaN(tucAssoShearCompression.ValueEnglish))
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_AssoShearCompression, "Required", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                new TORDERIO.Validation.FieldReference("Maximum Compression with Associated Shear : Shear Load", tucAssoShearCompression),
                                                " is not a valid number"));
            }
            else if (tucAssoShearCompression.ValueEnglish <= 0)
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_AssoShearCompression, "Positive", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                new TORDERIO.Validation.FieldReference("Associated compression shear load", tucAssoShearCompression), "  must be greater than ", new TORDERIO.Validation.UnitConvertingString((0), tucAssoShearCompression)));
            }
            else if (tucAssoShearCompression.ValueEnglish > 500)
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_AssoShearCompression, "RangeWarning", TORDERIO.Validation.ValidationSeverity.Warning,
                                                new TORDERIO.Validation.FieldReference("Associated compression shear load", tucAssoShearCompression), "  should be less than ", new TORDERIO.Validation.UnitConvertingString((500), tucAssoShearCompression)));
            }
            else
            {
                ValidationDisplay.RemoveMessage(ValidationGroup_AssoShearCompression);
            }
        }

        private const string ValidationGroup_MaxAxialCompression = "23_ValidationGroupMaxAxialCompression";
        /// <summary>
        /// The same value rule, applied to the axial maximum of the compression case.
        /// </summary>
        private void ValidateMaxAxialCompression(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            if (double.IsNaN(tucMaxAxialCompression.ValueEnglish))
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_MaxAxialCompression, "Required", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                new TORDERIO.Validation.FieldReference("Maximum Compression with Associated Shear : Axial Load", tucMaxAxialCompression),
                                                " is not a valid number"));
            }
            else if (tucMaxAxialCompression.ValueEnglish <= 0)
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_MaxAxialCompression, "Positive", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                new TORDERIO.Validation.FieldReference("Max compression axial load", tucMaxAxialCompression), "  must be greater than ", new TORDERIO.Validation.UnitConvertingString((0), tucMaxAxialCompression)));
            }
            else if (tucMaxAxialCompression.ValueEnglish > 500)
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_MaxAxialCompression, "RangeWarning", TORDERIO.Validation.ValidationSeverity.Warning,
                                                new TORDERIO.Validation.FieldReference("Max compression axial load", tucMaxAxialCompression), "  should be less than ", new TORDERIO.Validation.UnitConvertingString((500), tucMaxAxialCompression)));
            }
            else
            {
                ValidationDisplay.RemoveMessage(ValidationGroup_MaxAxialCompression);
            }
        }

        private const string ValidationGroup_ShearUpliftName = "31_ValidationGroupShearUpliftName";
        /// <summary>
        /// The same name rule, applied to the shear-under-uplift case name.
        /// </summary>
        private void ValidateShearUpliftName(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            if (txtShearUpliftName.Text.Length == 0)
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_ShearUpliftName, "Required", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                "The ", new TORDERIO.Validation.FieldReference("maximum uplift with associated shear load name", txtShearUpliftName),
                                                " is missing"));
            }
            else if (!CSystemState.IsAlphanumeric(txtShearUpliftName.Text))
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_ShearUpliftName, "IllegalChar", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                "The ", new TORDERIO.Validation.FieldReference("maximum uplift with associated shear load name", txtShearUpliftName),
                                                " contains illegal non-alphanumeric characters"));
            }
            else
            {
                ValidationDisplay.RemoveMessage(ValidationGroup_ShearUpliftName);
            }
        }

        private const string ValidationGroup_MaxShearUplift = "32_ValidationGroupMaxShearUplift";
        /// <summary>
        /// The same value rule, applied to the maximum shear under uplift.
        /// </summary>
        private void ValidateMaxShearUplift(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            if (double.IsNaN(tucMaxShearUplift.ValueEnglish))
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_MaxShearUplift, "Required", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                new TORDERIO.Validation.FieldReference("Maximum Uplift with Associated Shear : Shear Load", tucMaxShearUplift),
                                                " is not a valid number"));
            }
            else if (tucMaxShearUplift.ValueEnglish <= 0)
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_MaxShearUplift, "Positive", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                new TORDERIO.Validation.FieldReference("Max uplift shear load", tucMaxShearUplift), "  must be greater than ", new TORDERIO.Validation.UnitConvertingString((0), tucMaxShearUplift)));
            }
            else if (tucMaxShearUplift.ValueEnglish > 500)
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_MaxShearUplift, "RangeWarning", TORDERIO.Validation.ValidationSeverity.Warning,
                                                new TORDERIO.Validation.FieldReference("Max uplift shear load", tucMaxShearUplift), "  should be less than ", new TORDERIO.Validation.UnitConvertingString((500), tucMaxShearUplift)));
            }
            else
            {
                ValidationDisplay.RemoveMessage(ValidationGroup_MaxShearUplift);
            }
        }

        private const string ValidationGroup_AssoAxialUplift = "33_ValidationGroupAssoAxialUplift";
        /// <summary>
        /// The same value rule, applied to the associated axial of the shear-under-uplift case.
        /// </summary>
        private void ValidateAssoAxialUplift(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            if (double.IsNaN(tucAssoAxialUplift.ValueEnglish))
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_AssoAxialUplift, "Required", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                new TORDERIO.Validation.FieldReference("Associated uplift axial load", tucAssoAxialUplift),
                                                " is not a valid number"));
            }
            else if (tucAssoAxialUplift.ValueEnglish <= 0)
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_AssoAxialUplift, "Positive", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                new TORDERIO.Validation.FieldReference("Associated uplift axial load", tucAssoAxialUplift), "  must be greater than ", new TORDERIO.Validation.UnitConvertingString((0), tucAssoAxialUplift)));
            }
            else if (tucAssoAxialUplift.ValueEnglish > 500)
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_AssoAxialUplift, "RangeWarning", TORDERIO.Validation.ValidationSeverity.Warning,
                                                new TORDERIO.Validation.FieldReference("Associated uplift axial load", tucAssoAxialUplift), "  should be less than ", new TORDERIO.Validation.UnitConvertingString((500), tucAssoAxialUplift)));
            }
            else
            {
                ValidationDisplay.RemoveMessage(ValidationGroup_AssoAxialUplift);
            }
        }

        private const string ValidationGroup_ShearCompressionName = "41_ValidationGroupShearCompressionName";
        /// <summary>
        /// The same name rule, applied to the shear-under-compression case name.
        /// </summary>
        private void ValidateShearCompressionName(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            if (txtShearCompressionName.Text.Length == 0)
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_ShearCompressionName, "Required", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                "The ", new TORDERIO.Validation.FieldReference("maximum Compression with associated shear load name", txtShearCompressionName),
                                                " is missing"));
            }
            else if (!CSystemState.IsAlphanumeric(txtShearCompressionName.Text))
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_ShearCompressionName, "IllegalChar", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                "The ", new TORDERIO.Validation.FieldReference("maximum Compression with associated shear load name", txtShearCompressionName),
                                                " contains illegal non-alphanumeric characters"));
            }
            else
            {
                ValidationDisplay.RemoveMessage(ValidationGroup_ShearCompressionName);
            }
        }

        private const string ValidationGroup_MaxShearCompression = "42_ValidationGroupMaxShearCompression";
        /// <summary>
        /// The same value rule, applied to the maximum shear under compression.
        /// </summary>
        private void ValidateMaxShearCompression(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            if (double.IsNaN(tucMaxShearCompression.ValueEnglish))
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_MaxShearCompression, "Required", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                new TORDERIO.Validation.FieldReference("Maximum Compression with Associated Shear : Shear Load", tucMaxShearCompression),
                                                " is not a valid number"));
            }
            else if (tucMaxShearCompression.ValueEnglish <= 0)
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_MaxShearCompression, "Positive", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                new TORDERIO.Validation.FieldReference("Max compression shear load", tucMaxShearCompression), "  must be greater than ", new TORDERIO.Validation.UnitConvertingString((0), tucMaxShearCompression)));
            }
            else if (tucMaxShearCompression.ValueEnglish < 0 || tucMaxShearCompression.ValueEnglish > 500)
            {
                // Only values above 500 reach this branch, since NaN and non-positive values are
                // caught by the two branches above.
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_MaxShearCompression, "RangeWarning", TORDERIO.Validation.ValidationSeverity.Warning,
                                                new TORDERIO.Validation.FieldReference("Max compression shear load", tucMaxShearCompression), "  should be less than ", new TORDERIO.Validation.UnitConvertingString((500), tucMaxShearCompression)));
            }
            else
            {
                ValidationDisplay.RemoveMessage(ValidationGroup_MaxShearCompression);
            }
        }

        private const string ValidationGroup_AssoAxialCompression = "43_ValidationGroupAssoAxialCompression";
        /// <summary>
        /// The same value rule, applied to the associated axial of the shear-under-compression
        /// case.
        /// </summary>
        private void ValidateAssoAxialCompression(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            if (double.IsNaN(tucAssoAxialCompression.ValueEnglish))
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_AssoAxialCompression, "Required", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                new TORDERIO.Validation.FieldReference("Maximum Compression with Associated Shear : Shear Load", tucAssoAxialCompression),
                                                " is not a valid number"));
            }
            else if (tucAssoAxialCompression.ValueEnglish <= 0)
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_AssoAxialCompression, "Positive", TORDERIO.Validation.ValidationSeverity.Blocker,
                                                new TORDERIO.Validation.FieldReference("Associated compression axial load", tucAssoAxialCompression), "  must be greater than ", new TORDERIO.Validation.UnitConvertingString((0), tucAssoAxialCompression)));
            }
            else if (tucAssoAxialCompression.ValueEnglish > 500)
            {
                ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_AssoAxialCompression, "RangeWarning", TORDERIO.Validation.ValidationSeverity.Warning,
                                                new TORDERIO.Validation.FieldReference("Associated compression axial load", tucAssoAxialCompression), "  should be less than ", new TORDERIO.Validation.UnitConvertingString((500), tucAssoAxialCompression)));
            }
            else
            {
                ValidationDisplay.RemoveMessage(ValidationGroup_AssoAxialCompression);
            }
        }

        /// <summary>
        /// Pair ids are separate from the per-field ids, so a pair error and a field warning on the
        /// same field can show together and clear independently.
        /// </summary>
        private const string ValidationGroup_AxialUplift = "61_ValidationGroup_AxialUplift";
        /// <summary>
        /// The pair is compared only when AllDependenciesTouched holds and both values are positive
        /// and not NaN. This keeps the check silent while either field still has its own error; in
        /// every other case the message is cleared. Equal values pass, and only max below
        /// associated raises the error, matching the &gt;= in ValidateFields. Compares Value; the
        /// Units setter keeps both fields in the same unit. Example: max 120, associated 150 gives
        /// the error.
        /// </summary>
        private void ValidateAxialUplift(object sender, System.EventArgs args, ValidationMethodInfo validationInfo)
        {
            // AllDependenciesTouched is asked of the owning list (Parent) with this registration.
            // What counts as touched is defined in that class.
            if (validationInfo.Parent.AllDependenciesTouched(validationInfo) && !double.IsNaN(tucMaxAxialUplift.Value) && !double.IsNaN(tucAssoAxialUplift.Value) &&
                tucMaxAxialUplift.Value > 0 && tucAssoAxialUplift.Value > 0)
            {
                if (tucMaxAxialUplift.Value < tucAssoAxialUplift.Value)
                {
                    // Raised with severity Error, unlike the Blocker and Warning levels used by
                    // the per-field checks.
                    ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_AxialUplift, "Required", TORDERIO.Validation.ValidationSeverity.Error,
                                                    "The ", new TORDERIO.Validation.FieldReference("maximum applied uplift", tucMaxAxialUplift), " must be greater than or equal to the ", new TORDERIO.Validation.FieldReference("associated uplift load", tucAssoAxialUplift), " for the maximum shear under uplift"));
                }
                else
                {
                    ValidationDisplay.RemoveMessage(ValidationGroup_AxialUplift);
                }
            }
            else
            {
                // Clearing here also removes a stale pair error when the user blanks or zeroes
                // either field.
                ValidationDisplay.RemoveMessage(ValidationGroup_AxialUplift);
            }
        }

        private const string ValidationGroup_AxialCompression = "62_ValidationGroup_AxialCompression";
        /// <summary>
        /// Same rule as ValidateAxialUplift, applied to the compression axial pair.
        /// </summary>
        private void ValidateAxialCompression(object sender, System.EventArgs args, ValidationMethodInfo validationInfo)
        {
            if (validationInfo.Parent.AllDependenciesTouched(validationInfo) && !double.IsNaN(tucMaxAxialCompression.Value) && !double.IsNaN(tucAssoAxialCompression.Value) &&
                tucMaxAxialCompression.Value > 0 && tucAssoAxialCompression.Value > 0)
            {
                // Example: maximum compression 300 against associated 280 takes the else branch
                // and clears the message.
                if (tucMaxAxialCompression.Value < tucAssoAxialCompression.Value)
                {
                    ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_AxialCompression, "Required", TORDERIO.Validation.ValidationSeverity.Error,
                                                    "The ", new TORDERIO.Validation.FieldReference("maximum applied compression", tucMaxAxialCompression), " must be greater than or equal to the ", new TORDERIO.Validation.FieldReference("associated compression load", tucAssoAxialCompression), " for the maximum shear under compression"));
                }
                else
                {
                    ValidationDisplay.RemoveMessage(ValidationGroup_AxialCompression);
                }
            }
            else
            {
                ValidationDisplay.RemoveMessage(ValidationGroup_AxialCompression);
            }
        }

        private const string ValidationGroup_ShearUplift = "63_ValidationGroup_ShearUplift";
        /// <summary>
        /// Same rule as ValidateAxialUplift, applied to the uplift shear pair.
        /// </summary>
        private void ValidateShearUplift(object sender, System.EventArgs args, ValidationMethodInfo validationInfo)
        {
            // The pair is maximum shear under uplift against the associated shear of the maximum
            // uplift case.
            if (validationInfo.Parent.AllDependenciesTouched(validationInfo) && !double.IsNaN(tucMaxShearUplift.Value) && !double.IsNaN(tucAssoShearUplift.Value) &&
                tucMaxShearUplift.Value > 0 && tucAssoShearUplift.Value > 0)
            {
                // Example: maximum shear under uplift 30 with associated shear 45 raises the
                // error.
                if (tucMaxShearUplift.Value < tucAssoShearUplift.Value)
                {
                    ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_ShearUplift, "Required", TORDERIO.Validation.ValidationSeverity.Error,
                                                    "The ", new TORDERIO.Validation.FieldReference("maximum shear under uplift", tucMaxShearUplift), " must be greater than or equal to the ", new TORDERIO.Validation.FieldReference("associated shear", tucAssoShearUplift), " under maximum uplift"));
                }
                else
                {
                    ValidationDisplay.RemoveMessage(ValidationGroup_ShearUplift);
                }
            }
            else
            {
                ValidationDisplay.RemoveMessage(ValidationGroup_ShearUplift);
            }
        }

        private const string ValidationGroup_ShearCompression = "64_ValidationGroup_ShearCompression";
        /// <summary>
        /// Same rule as ValidateAxialUplift, applied to the compression shear pair.
        /// </summary>
        private void ValidateShearCompression(object sender, System.EventArgs args, ValidationMethodInfo validationInfo)
        {
            // The pair is maximum shear under compression against the associated shear of the
            // maximum compression case.
            if (validationInfo.Parent.AllDependenciesTouched(validationInfo) && !double.IsNaN(tucMaxShearCompression.Value) && !double.IsNaN(tucAssoShearCompression.Value) &&
                tucMaxShearCompression.Value > 0 && tucAssoShearCompression.Value > 0)
            {
                if (tucMaxShearCompression.Value < tucAssoShearCompression.Value)
                {
                    ValidationDisplay.AddMessage(new TORDERIO.Validation.ValidationMessage(ValidationGroup_ShearCompression, "Required", TORDERIO.Validation.ValidationSeverity.Error,
                                                    "The ", new TORDERIO.Validation.FieldReference("maximum shear under compression", tucMaxShearCompression), " must be greater than or equal to the ", new TORDERIO.Validation.FieldReference("associated shear", tucAssoShearCompression), " under maximum compression"));
                }
                else
                {
                    ValidationDisplay.RemoveMessage(ValidationGroup_ShearCompression);
                }
            }
            else
            {
                ValidationDisplay.RemoveMessage(ValidationGroup_ShearCompression);
            }
        }

        #endregion

        #region Windows Visual Designer

        /// <summary>
        /// components owns the TextBoxUnitConverters created with it in InitializeComponent, so
        /// disposing it disposes them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // A false disposing, on the finalizer path, skips managed disposal. components is
            // null-checked because it exists only once InitializeComponent has run.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Control.Dispose also disposes child controls, which covers the table, labels and
            // name fields.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The only child of this control. Every label and field sits in one of its cells.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpAxial;

        /// <summary>
        /// Set as the AssociatedUnitLabel of tucAssoShearUplift, whose UnitFormat follows the same
        /// pattern as this header's text.
        /// </summary>
        private System.Windows.Forms.Label lblShear;

        /// <summary>
        /// Column 2 of row 1. UpdateLoad writes it to ShearLoad of the MaxAxialUplift case.
        /// </summary>
        private TextBoxUnitConverter tucAssoShearUplift;

        /// <summary>
        /// Column 3 of row 1. UpdateLoad writes it to AxialLoad of the MaxAxialUplift case.
        /// </summary>
        private TextBoxUnitConverter tucMaxAxialUplift;

        /// <summary>
        /// Set as the AssociatedUnitLabel of tucMaxAxialUplift, whose UnitFormat follows the same
        /// pattern as this header's text.
        /// </summary>
        private System.Windows.Forms.Label lblAxial;

        /// <summary>
        /// Column 3 of row 2. UpdateLoad writes it to AxialLoad of the MaxAxialCompression case.
        /// </summary>
        private TextBoxUnitConverter tucMaxAxialCompression;

        /// <summary>
        /// Column 1 of row 1. Like the other three name fields, it is a plain TextBox and has no
        /// unit handling.
        /// </summary>
        private System.Windows.Forms.TextBox txtAxialUpliftName;

        /// <summary>
        /// Column 2 of row 2. UpdateLoad writes it to ShearLoad of the MaxAxialCompression case.
        /// </summary>
        private TextBoxUnitConverter tucAssoShearCompression;

        private System.Windows.Forms.Label lblAxialDescription;

        private System.Windows.Forms.TextBox txtAxialCompressionName;

        private System.Windows.Forms.TextBox txtShearUpliftName;

        /// <summary>
        /// Column 2 of row 3. UpdateLoad writes it to ShearLoad of the MaxShearUplift case.
        /// </summary>
        private TextBoxUnitConverter tucMaxShearUplift;

        /// <summary>
        /// Column 2 of row 4. UpdateLoad writes it to ShearLoad of the MaxShearCompression case.
        /// </summary>
        private TextBoxUnitConverter tucMaxShearCompression;

        /// <summary>
        /// Column 3 of row 3. UpdateLoad writes it to AxialLoad of the MaxShearUplift case.
        /// </summary>
        private TextBoxUnitConverter tucAssoAxialUplift;

        /// <summary>
        /// Column 3 of row 4. UpdateLoad writes it to AxialLoad of the MaxShearCompression case.
        /// </summary>
        private TextBoxUnitConverter tucAssoAxialCompression;

        private System.Windows.Forms.TextBox txtShearCompressionName;
        /// <summary>
        /// The four row labels in column 0 keep their designer fonts and are made transparent on
        /// each resize.
        /// </summary>
        private System.Windows.Forms.Label lblMaxAxialUplift;
        private System.Windows.Forms.Label lblMaxAxialCompression;
        private System.Windows.Forms.Label lblMaxShearUplift;
        private System.Windows.Forms.Label lblMaxShearCompression;
        /// <summary>
        /// The header in the top-left cell, docked to fill it.
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Passed to each TextBoxUnitConverter constructor and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Sets up the grid. Row 0 holds the headers and rows 1 to 4 hold the four load cases.
        /// Column 0 is the case label, column 1 the name, column 2 shear and column 3 axial.
        /// Setting this.Font below runs the Font override while the field arrays are still null,
        /// which is why UpdateFonts checks for null.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpAxial = new System.Windows.Forms.TableLayoutPanel();
            this.lblMaxShearCompression = new System.Windows.Forms.Label();
            this.lblShear = new System.Windows.Forms.Label();
            this.tucAssoShearUplift = new TextBoxUnitConverter(this.components);
            this.tucAssoShearCompression = new TextBoxUnitConverter(this.components);
            this.tucMaxShearUplift = new TextBoxUnitConverter(this.components);
            this.tucMaxShearCompression = new TextBoxUnitConverter(this.components);
            this.lblMaxAxialCompression = new System.Windows.Forms.Label();
            this.lblMaxAxialUplift = new System.Windows.Forms.Label();
            this.lblMaxShearUplift = new System.Windows.Forms.Label();
            this.lblAxial = new System.Windows.Forms.Label();
            this.tucMaxAxialUplift = new TextBoxUnitConverter(this.components);
            this.tucMaxAxialCompression = new TextBoxUnitConverter(this.components);
            this.tucAssoAxialUplift = new TextBoxUnitConverter(this.components);
            this.tucAssoAxialCompression = new TextBoxUnitConverter(this.components);
            this.txtShearCompressionName = new System.Windows.Forms.TextBox();
            this.txtShearUpliftName = new System.Windows.Forms.TextBox();
            this.txtAxialCompressionName = new System.Windows.Forms.TextBox();
            this.txtAxialUpliftName = new System.Windows.Forms.TextBox();
            this.lblAxialDescription = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tlpAxial.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpAxial
            // 
            this.tlpAxial.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tlpAxial.ColumnCount = 4;
            this.tlpAxial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 450F));
            this.tlpAxial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpAxial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpAxial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpAxial.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpAxial.Controls.Add(this.lblMaxShearCompression, 0, 4);
            this.tlpAxial.Controls.Add(this.lblShear, 2, 0);
            this.tlpAxial.Controls.Add(this.tucAssoShearUplift, 2, 1);
            this.tlpAxial.Controls.Add(this.tucAssoShearCompression, 2, 2);
            this.tlpAxial.Controls.Add(this.tucMaxShearUplift, 2, 3);
            this.tlpAxial.Controls.Add(this.tucMaxShearCompression, 2, 4);
            this.tlpAxial.Controls.Add(this.lblMaxAxialCompression, 0, 2);
            this.tlpAxial.Controls.Add(this.lblMaxAxialUplift, 0, 1);
            this.tlpAxial.Controls.Add(this.lblMaxShearUplift, 0, 3);
            this.tlpAxial.Controls.Add(this.lblAxial, 3, 0);
            this.tlpAxial.Controls.Add(this.tucMaxAxialUplift, 3, 1);
            this.tlpAxial.Controls.Add(this.tucMaxAxialCompression, 3, 2);
            this.tlpAxial.Controls.Add(this.tucAssoAxialUplift, 3, 3);
            this.tlpAxial.Controls.Add(this.tucAssoAxialCompression, 3, 4);
            this.tlpAxial.Controls.Add(this.txtShearCompressionName, 1, 4);
            this.tlpAxial.Controls.Add(this.txtShearUpliftName, 1, 3);
            this.tlpAxial.Controls.Add(this.txtAxialCompressionName, 1, 2);
            this.tlpAxial.Controls.Add(this.txtAxialUpliftName, 1, 1);
            this.tlpAxial.Controls.Add(this.lblAxialDescription, 1, 0);
            this.tlpAxial.Controls.Add(this.label1, 0, 0);
            this.tlpAxial.Location = new System.Drawing.Point(4, 4);
            this.tlpAxial.Margin = new System.Windows.Forms.Padding(4);
            this.tlpAxial.Name = "tlpAxial";
            this.tlpAxial.RowCount = 5;
            this.tlpAxial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpAxial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpAxial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpAxial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpAxial.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpAxial.Size = new System.Drawing.Size(1275, 252);
            this.tlpAxial.TabIndex = 0;
            // 
            // lblMaxShearCompression
            // 
            this.lblMaxShearCompression.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
            this.lblMaxShearCompression.AutoSize = true;
            this.lblMaxShearCompression.BackColor = System.Drawing.SystemColors.Control;
            this.lblMaxShearCompression.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxShearCompression.Location = new System.Drawing.Point(6, 197);
            this.lblMaxShearCompression.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMaxShearCompression.Name = "lblMaxShearCompression";
            this.lblMaxShearCompression.Size = new System.Drawing.Size(442, 53);
            this.lblMaxShearCompression.TabIndex = 49;
            this.lblMaxShearCompression.Text = "Maximum Shear Under Compression with \r\nAssociated Compression";
            this.lblMaxShearCompression.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblShear
            // 
            this.lblShear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
            this.lblShear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShear.Location = new System.Drawing.Point(733, 2);
            this.lblShear.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblShear.Name = "lblShear";
            this.lblShear.Size = new System.Drawing.Size(259, 31);
            this.lblShear.TabIndex = 5;
            this.lblShear.Text = "Shear Load [kips]";
            this.lblShear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tucAssoShearUplift
            // 
            this.tucAssoShearUplift.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoShearUplift.AssociatedUnitLabel = this.lblShear;
            this.tucAssoShearUplift.CurrentUnitType = MeasurementUnits.English;
            this.tucAssoShearUplift.ForcePositive = true;
            this.tucAssoShearUplift.Location = new System.Drawing.Point(735, 50);
            this.tucAssoShearUplift.Margin = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.tucAssoShearUplift.Name = "tucAssoShearUplift";
            this.tucAssoShearUplift.NumberFormat = "";
            this.tucAssoShearUplift.Size = new System.Drawing.Size(255, 22);
            this.tucAssoShearUplift.TabIndex = 2;
            this.tucAssoShearUplift.UnitFormat = "Shear Load [<UNITS>]";
            this.tucAssoShearUplift.UnitsEnglish = "kips";
            this.tucAssoShearUplift.UnitsMetric = "kN";
            this.tucAssoShearUplift.Value = double.NaN;
            this.tucAssoShearUplift.ValueEnglish = double.NaN;
            this.tucAssoShearUplift.ValueMetric = double.NaN;
            // 
            // tucAssoShearCompression
            // 
            this.tucAssoShearCompression.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoShearCompression.AssociatedUnitLabel = null;
            this.tucAssoShearCompression.CurrentUnitType = MeasurementUnits.English;
            this.tucAssoShearCompression.ForcePositive = true;
            this.tucAssoShearCompression.Location = new System.Drawing.Point(735, 104);
            this.tucAssoShearCompression.Margin = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.tucAssoShearCompression.Name = "tucAssoShearCompression";
            this.tucAssoShearCompression.NumberFormat = "";
            this.tucAssoShearCompression.Size = new System.Drawing.Size(255, 22);
            this.tucAssoShearCompression.TabIndex = 5;
            this.tucAssoShearCompression.UnitFormat = "<UNITS>";
            this.tucAssoShearCompression.UnitsEnglish = "kips";
            this.tucAssoShearCompression.UnitsMetric = "kN";
            this.tucAssoShearCompression.Value = double.NaN;
            this.tucAssoShearCompression.ValueEnglish = double.NaN;
            this.tucAssoShearCompression.ValueMetric = double.NaN;
            // 
            // tucMaxShearUplift
            // 
            this.tucMaxShearUplift.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxShearUplift.AssociatedUnitLabel = null;
            this.tucMaxShearUplift.CurrentUnitType = MeasurementUnits.English;
            this.tucMaxShearUplift.ForcePositive = true;
            this.tucMaxShearUplift.Location = new System.Drawing.Point(735, 158);
            this.tucMaxShearUplift.Margin = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.tucMaxShearUplift.Name = "tucMaxShearUplift";
            this.tucMaxShearUplift.NumberFormat = "";
            this.tucMaxShearUplift.Size = new System.Drawing.Size(255, 22);
            this.tucMaxShearUplift.TabIndex = 8;
            this.tucMaxShearUplift.UnitFormat = "Maximum Shear [<UNITS>]";
            this.tucMaxShearUplift.UnitsEnglish = "kips";
            this.tucMaxShearUplift.UnitsMetric = "kN";
            this.tucMaxShearUplift.Value = double.NaN;
            this.tucMaxShearUplift.ValueEnglish = double.NaN;
            this.tucMaxShearUplift.ValueMetric = double.NaN;
            // 
            // tucMaxShearCompression
            // 
            this.tucMaxShearCompression.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxShearCompression.AssociatedUnitLabel = null;
            this.tucMaxShearCompression.CurrentUnitType = MeasurementUnits.English;
            this.tucMaxShearCompression.ForcePositive = true;
            this.tucMaxShearCompression.Location = new System.Drawing.Point(735, 212);
            this.tucMaxShearCompression.Margin = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.tucMaxShearCompression.Name = "tucMaxShearCompression";
            this.tucMaxShearCompression.NumberFormat = "";
            this.tucMaxShearCompression.Size = new System.Drawing.Size(255, 22);
            this.tucMaxShearCompression.TabIndex = 11;
            this.tucMaxShearCompression.UnitFormat = "<UNITS>";
            this.tucMaxShearCompression.UnitsEnglish = "kips";
            this.tucMaxShearCompression.UnitsMetric = "kN";
            this.tucMaxShearCompression.Value = double.NaN;
            this.tucMaxShearCompression.ValueEnglish = double.NaN;
            this.tucMaxShearCompression.ValueMetric = double.NaN;
            // 
            // lblMaxAxialCompression
            // 
            this.lblMaxAxialCompression.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
            this.lblMaxAxialCompression.AutoSize = true;
            this.lblMaxAxialCompression.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxAxialCompression.Location = new System.Drawing.Point(2, 89);
            this.lblMaxAxialCompression.Margin = new System.Windows.Forms.Padding(0);
            this.lblMaxAxialCompression.Name = "lblMaxAxialCompression";
            this.lblMaxAxialCompression.Size = new System.Drawing.Size(450, 52);
            this.lblMaxAxialCompression.TabIndex = 14;
            this.lblMaxAxialCompression.Text = "Maximum Compression with \r\nAssociated Shear";
            this.lblMaxAxialCompression.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMaxAxialUplift
            // 
            this.lblMaxAxialUplift.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
            this.lblMaxAxialUplift.AutoSize = true;
            this.lblMaxAxialUplift.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxAxialUplift.Location = new System.Drawing.Point(2, 35);
            this.lblMaxAxialUplift.Margin = new System.Windows.Forms.Padding(0);
            this.lblMaxAxialUplift.Name = "lblMaxAxialUplift";
            this.lblMaxAxialUplift.Size = new System.Drawing.Size(450, 52);
            this.lblMaxAxialUplift.TabIndex = 13;
            this.lblMaxAxialUplift.Text = "Maximum Uplift with \r\nAssociated Shear";
            this.lblMaxAxialUplift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMaxShearUplift
            // 
            this.lblMaxShearUplift.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
            this.lblMaxShearUplift.AutoSize = true;
            this.lblMaxShearUplift.BackColor = System.Drawing.SystemColors.Control;
            this.lblMaxShearUplift.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxShearUplift.Location = new System.Drawing.Point(6, 143);
            this.lblMaxShearUplift.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMaxShearUplift.Name = "lblMaxShearUplift";
            this.lblMaxShearUplift.Size = new System.Drawing.Size(442, 52);
            this.lblMaxShearUplift.TabIndex = 48;
            this.lblMaxShearUplift.Text = "Maximum Shear Under Uplift with \r\nAssociated Uplift";
            this.lblMaxShearUplift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAxial
            // 
            this.lblAxial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
            this.lblAxial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAxial.Location = new System.Drawing.Point(1006, 2);
            this.lblAxial.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblAxial.Name = "lblAxial";
            this.lblAxial.Size = new System.Drawing.Size(261, 31);
            this.lblAxial.TabIndex = 4;
            this.lblAxial.Text = "Axial Load [kips]";
            this.lblAxial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tucMaxAxialUplift
            // 
            this.tucMaxAxialUplift.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxAxialUplift.AssociatedUnitLabel = this.lblAxial;
            this.tucMaxAxialUplift.CurrentUnitType = MeasurementUnits.English;
            this.tucMaxAxialUplift.ForcePositive = true;
            this.tucMaxAxialUplift.Location = new System.Drawing.Point(1008, 50);
            this.tucMaxAxialUplift.Margin = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.tucMaxAxialUplift.Name = "tucMaxAxialUplift";
            this.tucMaxAxialUplift.NumberFormat = "";
            this.tucMaxAxialUplift.Size = new System.Drawing.Size(257, 22);
            this.tucMaxAxialUplift.TabIndex = 3;
            this.tucMaxAxialUplift.UnitFormat = "Axial Load [<UNITS>]";
            this.tucMaxAxialUplift.UnitsEnglish = "kips";
            this.tucMaxAxialUplift.UnitsMetric = "kN";
            this.tucMaxAxialUplift.Value = double.NaN;
            this.tucMaxAxialUplift.ValueEnglish = double.NaN;
            this.tucMaxAxialUplift.ValueMetric = double.NaN;
            // 
            // tucMaxAxialCompression
            // 
            this.tucMaxAxialCompression.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxAxialCompression.AssociatedUnitLabel = null;
            this.tucMaxAxialCompression.CurrentUnitType = MeasurementUnits.English;
            this.tucMaxAxialCompression.ForcePositive = true;
            this.tucMaxAxialCompression.Location = new System.Drawing.Point(1008, 104);
            this.tucMaxAxialCompression.Margin = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.tucMaxAxialCompression.Name = "tucMaxAxialCompression";
            this.tucMaxAxialCompression.NumberFormat = "";
            this.tucMaxAxialCompression.Size = new System.Drawing.Size(257, 22);
            this.tucMaxAxialCompression.TabIndex = 6;
            this.tucMaxAxialCompression.UnitFormat = "<UNITS>";
            this.tucMaxAxialCompression.UnitsEnglish = "kips";
            this.tucMaxAxialCompression.UnitsMetric = "kN";
            this.tucMaxAxialCompression.Value = double.NaN;
            this.tucMaxAxialCompression.ValueEnglish = double.NaN;
            this.tucMaxAxialCompression.ValueMetric = double.NaN;
            // 
            // tucAssoAxialUplift
            // 
            this.tucAssoAxialUplift.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoAxialUplift.AssociatedUnitLabel = null;
            this.tucAssoAxialUplift.CurrentUnitType = MeasurementUnits.English;
            this.tucAssoAxialUplift.ForcePositive = true;
            this.tucAssoAxialUplift.Location = new System.Drawing.Point(1008, 158);
            this.tucAssoAxialUplift.Margin = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.tucAssoAxialUplift.Name = "tucAssoAxialUplift";
            this.tucAssoAxialUplift.NumberFormat = "";
            this.tucAssoAxialUplift.Size = new System.Drawing.Size(257, 22);
            this.tucAssoAxialUplift.TabIndex = 9;
            this.tucAssoAxialUplift.UnitFormat = "Associated Axial Load [<UNITS>]";
            this.tucAssoAxialUplift.UnitsEnglish = "kips";
            this.tucAssoAxialUplift.UnitsMetric = "kN";
            this.tucAssoAxialUplift.Value = double.NaN;
            this.tucAssoAxialUplift.ValueEnglish = double.NaN;
            this.tucAssoAxialUplift.ValueMetric = double.NaN;
            // 
            // tucAssoAxialCompression
            // 
            this.tucAssoAxialCompression.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoAxialCompression.AssociatedUnitLabel = null;
            this.tucAssoAxialCompression.CurrentUnitType = MeasurementUnits.English;
            this.tucAssoAxialCompression.ForcePositive = true;
            this.tucAssoAxialCompression.Location = new System.Drawing.Point(1008, 212);
            this.tucAssoAxialCompression.Margin = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.tucAssoAxialCompression.Name = "tucAssoAxialCompression";
            this.tucAssoAxialCompression.NumberFormat = "";
            this.tucAssoAxialCompression.Size = new System.Drawing.Size(257, 22);
            this.tucAssoAxialCompression.TabIndex = 12;
            this.tucAssoAxialCompression.UnitFormat = "<UNITS>";
            this.tucAssoAxialCompression.UnitsEnglish = "kips";
            this.tucAssoAxialCompression.UnitsMetric = "kN";
            this.tucAssoAxialCompression.Value = double.NaN;
            this.tucAssoAxialCompression.ValueEnglish = double.NaN;
            this.tucAssoAxialCompression.ValueMetric = double.NaN;
            // 
            // txtShearCompressionName
            // 
            this.txtShearCompressionName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShearCompressionName.Location = new System.Drawing.Point(462, 212);
            this.txtShearCompressionName.Margin = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.txtShearCompressionName.Name = "txtShearCompressionName";
            this.txtShearCompressionName.Size = new System.Drawing.Size(255, 22);
            this.txtShearCompressionName.TabIndex = 10;
            // 
            // txtShearUpliftName
            // 
            this.txtShearUpliftName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShearUpliftName.Location = new System.Drawing.Point(462, 158);
            this.txtShearUpliftName.Margin = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.txtShearUpliftName.Name = "txtShearUpliftName";
            this.txtShearUpliftName.Size = new System.Drawing.Size(255, 22);
            this.txtShearUpliftName.TabIndex = 7;
            // 
            // txtAxialCompressionName
            // 
            this.txtAxialCompressionName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAxialCompressionName.Location = new System.Drawing.Point(462, 104);
            this.txtAxialCompressionName.Margin = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.txtAxialCompressionName.Name = "txtAxialCompressionName";
            this.txtAxialCompressionName.Size = new System.Drawing.Size(255, 22);
            this.txtAxialCompressionName.TabIndex = 4;
            // 
            // txtAxialUpliftName
            // 
            this.txtAxialUpliftName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAxialUpliftName.Location = new System.Drawing.Point(462, 50);
            this.txtAxialUpliftName.Margin = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.txtAxialUpliftName.Name = "txtAxialUpliftName";
            this.txtAxialUpliftName.Size = new System.Drawing.Size(255, 22);
            this.txtAxialUpliftName.TabIndex = 1;
            // 
            // lblAxialDescription
            // 
            this.lblAxialDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
            this.lblAxialDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAxialDescription.Location = new System.Drawing.Point(460, 2);
            this.lblAxialDescription.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblAxialDescription.Name = "lblAxialDescription";
            this.lblAxialDescription.Size = new System.Drawing.Size(259, 31);
            this.lblAxialDescription.TabIndex = 12;
            this.lblAxialDescription.Text = "Load Case";
            this.lblAxialDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(5, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(444, 31);
            this.label1.TabIndex = 50;
            this.label1.Text = "Applied Load - Top of Shaft";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UCTFADLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpAxial);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UCTFADLoad";
            this.Size = new System.Drawing.Size(1282, 261);
            this.Resize += new System.EventHandler(this.UCTFADLoad_Resize);
            this.tlpAxial.ResumeLayout(false);
            this.tlpAxial.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
