/*
 * A WinForms text box that holds one quantity as a pair of numbers, one in English units and one
 * in metric units, and shows whichever system is active. Typing parses the text into the active
 * value, and the setter converts it into the other system through UnitConverter.convert and raises
 * ValueChanged. Setting a value in code reformats the text instead. Two flags stop these two
 * directions from feeding back into each other. An optional Label shows the active unit name
 * through the UnitFormat template.
 */
using System;
using System.Windows.Forms;

namespace TORDERIO {
    [System.ComponentModel.DefaultEvent("ValueChanged")]
    [System.ComponentModel.DefaultProperty("Value")]
    public class TextBoxUnitConverter : System.Windows.Forms.TextBox, IUnitConvertable {

        public delegate void OnValueExceededRange(TextBoxUnitConverter sender, double enteredValue, bool exceedMax);

        /// <summary>
        /// Both start as NaN, meaning "no value"; isValid and IsValidAndFinite treat NaN as empty.
        /// </summary>
        private double englishValue;
        private double metricValue;
        /// <summary>
        /// May be null. UpdateUnitLabel checks for null before writing to it.
        /// </summary>
        private Label associatedUnitLabel;

        private string englishUnits;
        private string metricUnits;
        private string numberFormat;
        private MeasurementUnits currentUnitType;
        /// <summary>
        /// Template for the label text in which every "&lt;UNITS&gt;" is replaced by Units. For
        /// example, "Length (&lt;UNITS&gt;)" with metric units "mm" gives "Length (mm)".
        /// </summary>
        private string unitFormat;
        private bool forcePositive = true;
        /// <summary>
        /// Set while UpdateText writes Text, so that myTextChanged does not parse the text it just
        /// produced.
        /// </summary>
        private bool changeTextOnlyFlag;
        /// <summary>
        /// Set while myTextChanged is pushing the typed text into Value, so that UpdateText does
        /// not reformat the text under the user's caret.
        /// </summary>
        private bool changeValuesOnlyFlag;
        private bool showValueWhenDisabled = true;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Occurs on validation when the entered value is greater than the max or less than the min.
        /// </summary>
        [System.ComponentModel.Description("Occurs on validation when the entered value is greater than the max or less than the min.")]
        public event System.EventHandler ValueChanged;

        public TextBoxUnitConverter() : base() {
            Init();
        }

        public TextBoxUnitConverter(System.ComponentModel.IContainer container) : base() {
            container.Add(this);
            Init();
        }

        /// <summary>
        /// Both constructors run this, so each instance starts with NaN values, empty unit names,
        /// the English system and the plain "&lt;UNITS&gt;" template.
        /// </summary>
        private void Init() {
            InitializeComponent();
            englishValue = double.NaN;
            metricValue = double.NaN;
            associatedUnitLabel = null;
            englishUnits = "";
            metricUnits = "";
            numberFormat = "";
            currentUnitType = MeasurementUnits.English;
            unitFormat = "<UNITS>";

            TextChanged += myTextChanged;
            EnabledChanged += myEnabledChanged;
            GotFocus += myGotFocus;
        }

        /// <summary>
        /// Text typed by the user flows from here into Value. Text written by UpdateText is skipped
        /// because changeTextOnlyFlag is set.
        /// </summary>
        private void myTextChanged(object sender, EventArgs e) {
            if (!changeTextOnlyFlag) {
                changeValuesOnlyFlag = true;
                if (forcePositive) {
                    TextBox t = sender as TextBox;
                    if (t.Text.Length > 0) {
                        // Only a leading '-' triggers the removal, but Replace strips every '-' in
                        // the text. Writing Text here raises TextChanged again.
                        if (t.Text[0] == '-') {
                            int pos = t.SelectionStart;
                            t.Text = t.Text.Replace("-", "");
                            // Moves the caret back by the one removed character: "-12" with the
                            // caret at 3 becomes "12" with the caret at 2.
                            t.SelectionStart = pos - 1;
                        }
                    }
                }
                double val;
                // Text that does not parse, including an empty box, stores NaN rather than keeping
                // the old value. Parsing uses the current culture.
                if (double.TryParse(Text, out val)) {
                    Value = val;
                } else {
                    Value = double.NaN;
                }
                changeValuesOnlyFlag = false;
            }
        }

        /// <summary>
        /// The value is only hidden or restored on an Enabled change when ShowValueWhenDisabled is
        /// false, because otherwise the displayed text does not depend on Enabled.
        /// </summary>
        private void myEnabledChanged(object sender, EventArgs e) {
            if (!ShowValueWhenDisabled) {
                UpdateText();
            }
        }

        private void myGotFocus(object sender, System.EventArgs e) {
            this.SelectAll();
        }

        public void ConvertToEnglish() {
            CurrentUnitType = MeasurementUnits.English;
        }

        public void ConvertToMetric() {
            CurrentUnitType = MeasurementUnits.Metric;
        }

        /// <summary>
        /// Any other MeasurementUnits value is ignored, so the active system stays unchanged.
        /// </summary>
        public void convertTo(MeasurementUnits toSystem) {
            if (toSystem == MeasurementUnits.English || toSystem == MeasurementUnits.Metric) {
                CurrentUnitType = toSystem;
            }
        }

        /// <summary>
        /// Writes the field directly, so neither the text nor the label is refreshed here. Call
        /// UpdateDisplay afterwards to show the new system.
        /// </summary>
        public void toggleEnglishMetric() {
            if (currentUnitType == MeasurementUnits.English) {
                currentUnitType = MeasurementUnits.Metric;
            } else {
                currentUnitType = MeasurementUnits.English;
            }
        }

        public void UpdateDisplay() {
            UpdateText();
            UpdateUnitLabel();
        }

        /// <summary>
        /// Writes the active value into Text. NaN gives an empty box, and so does a disabled box
        /// when ShowValueWhenDisabled is false.
        /// </summary>
        public void UpdateText() {
            if (!changeValuesOnlyFlag) {
                changeTextOnlyFlag = true;
                if (!double.IsNaN(Value)) {
                    if (Enabled || ShowValueWhenDisabled) {
                        // NumberFormat is a composite format for string.Format, for example
                        // "{0:F2}", which turns 3.14159 into "3.14". Without one, the text is the
                        // default ToString of the double.
                        if (numberFormat == null || numberFormat == string.Empty) {
                            Text = Value.ToString();
                        }
                        else {
                            Text = string.Format(numberFormat, Value);
                        }
                    } else {
                        Text = "";
                    }
                } else {
                    Text = "";
                }
                changeTextOnlyFlag = false;
            }
        }

        public void UpdateUnitLabel() {
            if (AssociatedUnitLabel != null) {
                AssociatedUnitLabel.Text = UnitFormat.Replace("<UNITS>", Units);
            }
        }

        /// <summary>
        /// True only when both the English and the metric values are not NaN. Infinity still counts
        /// as valid here, unlike IsValidAndFinite, which checks only the active value.
        /// </summary>
        public bool isValid() {
            bool valid;
            if (!(double.IsNaN(ValueEnglish)) && !(double.IsNaN(ValueMetric))) {
                valid = true;
            } else {
                valid = false;
            }
            return valid;
        }

        public bool IsValidAndFinite {
            get {
                return !double.IsNaN(Value) && !double.IsInfinity(Value);
            }
        }

        /// <summary>
        /// Always passes the English value, plus a flag for whether English is active, so the
        /// result is built from the English number in either mode.
        /// </summary>
        public string ToLongString() {
            string prettyStr;
            prettyStr = UnitConverter.conversionToLongString(ValueEnglish, UnitsEnglish, UnitsMetric, CurrentUnitType == MeasurementUnits.English);
            return prettyStr;
        }

        #region Properties

        /// <summary>
        /// The value of the number in english units specified by UnitsEnglish.
        /// </summary>
        [System.ComponentModel.Description("The value of the number in english units specified by UnitsEnglish.")]
        public double ValueEnglish {
            get {
                return englishValue;
            }
            set {
                // The change check uses the incoming value before the absolute value is taken.
                // Because NaN never equals itself, assigning NaN always counts as a change.
                bool changed = !(englishValue == value);
                englishValue = value;
                // The absolute value is taken before the metric value is converted from it, so with
                // ForcePositive both are positive.
                if (forcePositive) {
                    englishValue = Math.Abs(englishValue);
                }
                // The metric value is always derived here from the English value, so the two
                // fields never drift apart after a set.
                UnitConverter.convert(englishUnits, metricUnits, englishValue, out metricValue);

                UpdateText();
                // ValueChanged is raised after the text is updated, so handlers see the new
                // display.
                if (changed && ValueChanged != null) {
                    ValueChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Rounds the stored value for the caller only. For example, 2.3456 with 2 places gives
        /// 2.35, and the field keeps full precision.
        /// </summary>
        public double GetValueEnglish(int decimalPlaces) {
            return Math.Round(englishValue, decimalPlaces);
        }

        /// <summary>
        /// The value of the number in metric units specified by UnitsMetric.
        /// </summary>
        [System.ComponentModel.Description("The value of the number in metric units specified by UnitsMetric.")]
        public double ValueMetric {
            get {
                return metricValue;
            }
            set {
                bool changed = !(metricValue == value);
                metricValue = value;
                // Mirror of the ValueEnglish setter: English is derived from the metric value
                // after the absolute value is taken.
                if (forcePositive) {
                    metricValue = Math.Abs(metricValue);
                }
                UnitConverter.convert(metricUnits, englishUnits, metricValue, out englishValue);

                UpdateText();
                if (changed && ValueChanged != null) {
                    ValueChanged(this, new EventArgs());
                }
            }
        }

        public double GetValueMetric(int decimalPlaces) {
            return Math.Round(metricValue, decimalPlaces);
        }

        /// <summary>
        /// The value of the number based in the active unit system.
        /// </summary>
        [System.ComponentModel.Description("The value of the number based in the active unit system.")]
        public double Value {
            // Routes to the English or metric property by the active system. Setting it therefore
            // converts into the other system and can raise ValueChanged.
            get {
                if (currentUnitType == MeasurementUnits.English) {
                    return ValueEnglish;
                } else {
                    return ValueMetric;
                }
            }
            set {
                if (currentUnitType == MeasurementUnits.English) {
                    ValueEnglish = value;
                } else {
                    ValueMetric = value;
                }
                // The chosen setter has already called UpdateText. This second call repeats the
                // same formatting.
                UpdateText();
            }
        }

        /// <summary>
        /// Use Absolute Value on all entered values
        /// </summary>
        [System.ComponentModel.Description("Use Absolute Value on all entered values")]
        public bool ForcePositive {
            get {
                return forcePositive;
            }
            // Only the English value is made positive here. Its setter then recomputes the metric
            // value from it, and turning the option off leaves current values as they are.
            set {
                forcePositive = value;
                if (forcePositive) {
                    ValueEnglish = Math.Abs(ValueEnglish);
                }
                UpdateText();
            }
        }

        /// <summary>
        /// The System.Windows.Forms.Label who's text will be changed when units are changed.
        /// </summary>
        [System.ComponentModel.Description("The System.Windows.Forms.Label who's text will be changed when units are changed.")]
        public Label AssociatedUnitLabel {
            get {
                return associatedUnitLabel;
            }
            // Assigning the label fills in its text right away from the current template and
            // units.
            set {
                associatedUnitLabel = value;
                UpdateUnitLabel();
            }
        }

        /// <summary>
        /// The format of the number displayed in the box based on the String.Format function number formatting.
        /// </summary>
        [System.ComponentModel.Description("The format of the number displayed in the box based on the String.Format function number formatting.")]
        public string NumberFormat {
            get {
                return numberFormat;
            }
            // The text is reformatted at once, so a format string that string.Format rejects
            // throws here.
            set {
                numberFormat = value;
                UpdateText();
            }
        }

        /// <summary>
        /// The units to be used when in English mode.
        /// </summary>
        [System.ComponentModel.Description("The units to be used when in English mode.")]
        public string UnitsEnglish {
            get {
                return englishUnits;
            }
            // Changing a unit name refreshes the label, but the stored numbers are not reconverted
            // until a value is set again.
            set {
                englishUnits = value;
                UpdateUnitLabel();
            }
        }

        /// <summary>
        /// The units to be used when in Metric mode.
        /// </summary>
        [System.ComponentModel.Description("The units to be used when in Metric mode.")]
        public string UnitsMetric {
            get {
                return metricUnits;
            }
            set {
                metricUnits = value;
                UpdateUnitLabel();
            }
        }

        /// <summary>
        /// Gets the units based on the active measurement system.
        /// </summary>
        [System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(false), System.ComponentModel.Description("Gets the units based on the active measurement system.")]
        public string Units {
            get {
                if (currentUnitType == MeasurementUnits.English) {
                    return UnitsEnglish;
                }
                else {
                    return UnitsMetric;
                }
            }
        }

        /// <summary>
        /// The active measurement system being used for display.
        /// </summary>
        [System.ComponentModel.Description("The active measurement system being used for display.")]
        public MeasurementUnits CurrentUnitType {
            get {
                return currentUnitType;
            }
            // Every assignment refreshes both the text and the label, even when the system is
            // unchanged.
            set {
                currentUnitType = value;
                UpdateDisplay();
            }
        }

        /// <summary>
        /// This text will be inserted into the AssociatedLabel Label after replacing  "<UNITS>" with the Units property value.
        /// </summary>
        [System.ComponentModel.Description("This text will be inserted into the AssociatedLabel Label after replacing  \"<UNITS>\" with the Units property value.")]
        public string UnitFormat {
            get {
                return unitFormat;
            }
            set {
                // Turns a literal backslash-n typed in the designer into a real line break, so a
                // label can span lines. A null value throws here.
                unitFormat = value.Replace("\\n", "\n");
                UpdateText();
            }
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool ShowValueWhenDisabled {
            get { 
                return showValueWhenDisabled; 
            }
            set {
                if (value != showValueWhenDisabled) {
                    showValueWhenDisabled = value;
                    // Only a box that is both disabled and now allowed to show its value needs its
                    // text restored. In the other cases UpdateText would not change what is shown.
                    if (value && !Enabled) {
                        UpdateText();
                    }
                }
            }
        }

        #endregion

        #region IDisposable Members
        /// <summary>
        /// Disposes the component container created in InitializeComponent before the base text box
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Creates the container that Dispose later releases. Init calls this before any field
        /// defaults are set.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
    }
}
