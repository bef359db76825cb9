/*
 * Holds one reinforced-concrete material definition for a foundation: strengths, cover, bar sizes,
 * the shear and minimum-steel-ratio methods, and the anchor bolt layout, with defaults set in the
 * constructor. A concrete can be cloned under a unique name, copied and compared property by
 * property, and saved through CDatabase as either an update or an add, depending on
 * ExistsInDatabase. It can also be exported as labelled data fields. Cases refer to a concrete by
 * ConcreteID, which lets the class warn before a concrete that is shared by several cases, or used
 * by a locked case, gets edited. Two geometry methods convert inch inputs to feet and invert each
 * other's full-length anchor bolt formula.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// Concrete definition kept as a data section, with the base m_UID and m_Name serving as its ID
    /// and name.
    /// </summary>
    public class CConcrete : CFADDataSection
    {
        private double m_ConcreteStrength; //Concrete compressive yield strength
        private double m_LongitudinalSteelStrength; //Longitudinal reinforcing steel yield strength
        private double m_TieSteelStrength; //Tie reinforcing steel yield strength
        private double m_Cover; //Distance from outer edge of foundation to outermost side of reinforcing steel
        private CConcreteBar m_LongBar; //Longitudinal bar size
        private CConcreteBar m_TieBar; //Tie bar size
        private int m_BarMultiple; //Longitudinal bars per tie bar
        /// <summary>
        /// Picks the shear stress calculation, and defaults to TORDERIOMethod.
        /// </summary>
        private ShearStress m_ShearStressMethod;
        /// <summary>
        /// Encodes the minimum longitudinal steel ratio choice: -1 or -2 is a negated
        /// standard-method code, and a positive value is a user-defined ratio.
        /// </summary>
        private double m_MinLongitudinalSteelRatioMethod;
        /// <summary>
        /// Most recent positive ratio, which is restored when the user switches back to Customized
        /// after a standard method has overwritten the main field.
        /// </summary>
        private double m_MinLongitudinalSteelRatioMethod_LastValue;

        /// <summary>
        /// Raw flag; the public property hides it as false while the TFAD tool is active.
        /// </summary>
        private bool m_FullLengthAnchorBar;
        /// <summary>
        /// Stored in inches, and the diameter calculations convert it to feet.
        /// </summary>
        private double m_AnchorBoltCircleDiameter;
        private int m_NAnchorBolts;

        public enum ShearStress
        {
            UNKNOWN = 0,
            TORDERIOMethod = 1,
            ACI = 2
        }

        public enum MinLongitudinalSteelRatio
        {
            UNKNOWN = 0,
            Zero_5_Minimum_Method = 1,
            ACI = 2,
            Customized = 3
        }

        /// <summary>
        /// Constructor requiring a true or false value be given for data loaded
        ///     from database, which is passed on to the base data section.
        /// </summary>
        /// <param name="loadingFromDatabase"></param>
        public CConcrete(bool loadingFromDatabase)
            : base(loadingFromDatabase)
        {
            // A new instance starts not dirty, and the defaults below are plain field writes that
            // do not change that.
            DirtyFlag = false;

            m_ConcreteStrength = 4;
            m_Cover = 3;
            m_LongitudinalSteelStrength = 60;
            m_TieSteelStrength = 60;
            // Bars is indexed by position, and positions 10 and 3 hold Bar10 and Bar3, so a new
            // concrete defaults to size 10 longitudinal bars with size 3 ties.
            m_LongBar = CConcreteBar.Bars[10];
            m_TieBar = CConcreteBar.Bars[3];
            m_BarMultiple = 1;

            m_ShearStressMethod = ShearStress.TORDERIOMethod;
            // -1 selects Zero_5_Minimum_Method, and 0.01 is the ratio Customized falls back to
            // until a positive ratio is entered.
            m_MinLongitudinalSteelRatioMethod = -1;
            m_MinLongitudinalSteelRatioMethod_LastValue = 0.01;
            m_NAnchorBolts = 0;
        }

        /// <summary>
        /// Clone this concrete with property values copied and a unique name.
        /// </summary>
        /// <returns>Cloned concrete.</returns>
        public CConcrete Clone()
        {
            // Built as not loaded from the database, and ID 0 marks it as unsaved, which also
            // makes CheckForMultipleAssociations skip it.
            CConcrete newConcrete = new CConcrete(false);

            newConcrete.ConcreteID = 0;
            newConcrete.Name = "Copy of " + m_Name; //by default, Copy of Existing Concrete

            int i = 2;

            // Tries "Copy of X", then "Copy 2 of X", "Copy 3 of X" and so on until
            // getConcreteByName finds no match; for example, cloning Mix A twice yields "Copy of
            // Mix A" and then "Copy 2 of Mix A".
            while (CSystemState.getConcreteByName(newConcrete.Name) != null)
            {
                newConcrete.Name = "Copy " + i.ToString() + " of " + m_Name; //by default, Copy 2 of Existing Concrete, etc. until we find a unique name to use

                // Numbered names are cut to 50 characters before the loop checks them again.
                if (newConcrete.Name.Length > 50)
                    newConcrete.Name = newConcrete.Name.Substring(0, 50);

                i++;
            }

            CConcrete.Copy(newConcrete, this); //Copy the properties from this to the new one

            //New concrete still needs to be saved.
            newConcrete.DirtyFlag = true;

            return newConcrete;
        }

        /// <summary>
        /// Copies every engineering property but not the name or ID, and goes through the public
        /// properties to do it. As a result, FullLengthAnchorBar copies as false under TFAD, and a
        /// positive ratio also becomes dest's remembered last value. Always marks dest dirty.
        /// </summary>
        public static void Copy(CConcrete dest, CConcrete source)
        {
            dest.ConcreteStrength = source.ConcreteStrength;
            dest.LongitudinalSteelStrength = source.LongitudinalSteelStrength;
            dest.TieSteelStrength = source.TieSteelStrength;
            dest.Cover = source.Cover;
            dest.LongBar = source.LongBar;
            dest.TieBar = source.TieBar;
            dest.BarMultiple = source.BarMultiple;
            dest.ShearStressMethod = source.ShearStressMethod;
            dest.FullLengthAnchorBar = source.FullLengthAnchorBar;
            dest.AnchorBoltCircleDiameter = source.AnchorBoltCircleDiameter;
            dest.MinLongitudinalSteelRatioMethod = source.MinLongitudinalSteelRatioMethod;
            dest.NAnchorBolts = source.NAnchorBolts;

            dest.DirtyFlag = true;
        }

        /// <summary>
        /// Sources of any other type are ignored, and this instance stays unchanged.
        /// </summary>
        public override void CopyFrom(CFADDataSection source)
        {
            if (source is CConcrete)
                Copy(this, (CConcrete)source);
        }

        /// <summary>
        /// Compares the same properties that Copy writes and ignores the name and ID, so a fresh
        /// copy compares equal to its source. Bars are compared by reference, which matches
        /// identity because the only CConcreteBar instances are its static fields.
        /// </summary>
        public override bool Equals(CFADDataSection obj)
        {
            //initial value
            bool retval = obj is CConcrete;

            if (retval)
            {
                CConcrete compConcrete = (CConcrete)obj;

                retval &= this.ConcreteStrength.Equals(compConcrete.ConcreteStrength);
                retval &= this.Cover.Equals(compConcrete.Cover);
                retval &= this.LongitudinalSteelStrength.Equals(compConcrete.LongitudinalSteelStrength);
                retval &= this.TieSteelStrength.Equals(compConcrete.TieSteelStrength);
                retval &= this.LongBar == compConcrete.LongBar;
                retval &= this.TieBar == compConcrete.TieBar;
                retval &= this.BarMultiple == compConcrete.BarMultiple;
                retval &= this.ShearStressMethod == compConcrete.ShearStressMethod;
                retval &= this.FullLengthAnchorBar == compConcrete.FullLengthAnchorBar;
                retval &= this.AnchorBoltCircleDiameter.Equals(compConcrete.AnchorBoltCircleDiameter);
                retval &= this.MinLongitudinalSteelRatioMethod.Equals(compConcrete.MinLongitudinalSteelRatioMethod);
                retval &= this.NAnchorBolts == compConcrete.NAnchorBolts;
            }
            return retval;
        }

        #region Overridden Methods
        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Updates the existing row when ExistsInDatabase, otherwise adds a new one; the flag
        /// passed to AddConcrete is false only for the system's default concrete instance.
        /// </summary>
        public override bool SaveToDatabase()
        {
            bool result = true;

            if (ExistsInDatabase)
                result &= CDatabase.UpdateConcrete(this);
            else
                result &= CDatabase.AddConcrete(this, this != CSystemState.DefaultConcreteData);

            return result;
        }
        #endregion

        /// <summary>
        /// Alias over the base m_UID; Clone sets it to 0 for an unsaved copy.
        /// </summary>
        public long ConcreteID
        {
            get
            {
                return this.m_UID;
            }
            set
            {
                this.m_UID = value;
            }
        }

        public string ConcreteName
        {
            get
            {
                return this.m_Name;
            }
            set
            {
                this.m_Name = value;
            }
        }

        public double ConcreteStrength
        {
            get
            {
                return m_ConcreteStrength;
            }

            set
            {
                m_ConcreteStrength = value;
            }
        }

        public double LongitudinalSteelStrength
        {
            get
            {
                return m_LongitudinalSteelStrength;
            }

            set
            {
                m_LongitudinalSteelStrength = value;
            }
        }

        public double TieSteelStrength
        {
            get
            {
                return m_TieSteelStrength;
            }

            set
            {
                m_TieSteelStrength = value;
            }
        }

        public double Cover
        {
            get
            {
                return m_Cover;
            }

            set
            {
                m_Cover = value;
            }
        }

        /// <summary>
        /// Never returns null: a missing bar reads as CConcreteBar.Empty, whose diameter is 0, so
        /// the diameter formulas still get a number.
        /// </summary>
        public CConcreteBar LongBar
        {
            get
            {
                return (m_LongBar ?? CConcreteBar.Empty);
            }

            set
            {
                m_LongBar = value;
            }
        }

        /// <summary>
        /// Same null fallback to Empty as LongBar.
        /// </summary>
        public CConcreteBar TieBar
        {
            get
            {
                return (m_TieBar ?? CConcreteBar.Empty);
            }

            set
            {
                m_TieBar = value;
            }
        }

        public int BarMultiple
        {
            get
            {
                return m_BarMultiple;
            }

            set
            {
                m_BarMultiple = value;
            }
        }

        public ShearStress ShearStressMethod
        {
            get { return m_ShearStressMethod; }
            set { m_ShearStressMethod = value; }
        }

        /// <summary>
        /// Decodes the stored double: -1 gives Zero_5_Minimum_Method, -2 or any other negative
        /// whole number gives ACI, and zero or any positive value gives Customized.
        /// </summary>
        public MinLongitudinalSteelRatio MinLongitudinalSteelRatioMethod_Enum
        {
            get
            {
                MinLongitudinalSteelRatio ratio = MinLongitudinalSteelRatio.UNKNOWN;

                if (m_MinLongitudinalSteelRatioMethod < 0)
                    ratio = int.Parse(System.Math.Abs(m_MinLongitudinalSteelRatioMethod).ToString()) == 1 ? MinLongitudinalSteelRatio.Zero_5_Minimum_Method : MinLongitudinalSteelRatio.ACI;
                else
                    ratio = MinLongitudinalSteelRatio.Customized;

                return ratio;
            }

            // A standard choice stores its negated code, so ACI stores -2. Customized restores the
            // remembered positive ratio only when a standard code is currently stored, so an
            // existing custom value is kept.
            set
            {
                if (value != MinLongitudinalSteelRatio.Customized)
                    m_MinLongitudinalSteelRatioMethod = (int)value * -1;
                else if (m_MinLongitudinalSteelRatioMethod < 0)
                    //Entering if the m_MinLongitudinalSteelRatioMethod value has been changed by a standard calc.
                    m_MinLongitudinalSteelRatioMethod = m_MinLongitudinalSteelRatioMethod_LastValue;
            }
        }

        /// <summary>
        /// If 0.005 minimum, -1
        /// If ACI, -2
        /// If user defined, a value > 0
        /// </summary>
        public double MinLongitudinalSteelRatioMethod
        {
            get { return m_MinLongitudinalSteelRatioMethod; }
            // Remembers each positive value so that the enum setter can bring it back after a
            // standard method has been chosen.
            set
            {
                m_MinLongitudinalSteelRatioMethod = value;

                if (value > 0)
                    m_MinLongitudinalSteelRatioMethod_LastValue = value;
            }
        }

        public bool FullLengthAnchorBar
        {
            // Reads as false whenever the active tool is TFAD, whatever was stored; Copy, Equals,
            // GetDataFields and the diameter methods all see this filtered value.
            get { return CToolControl.ActiveTool != CToolControl.ToolName.TFAD && m_FullLengthAnchorBar; }
            set { m_FullLengthAnchorBar = value; }
        }

        public double AnchorBoltCircleDiameter
        {
            get
            {
                return this.m_AnchorBoltCircleDiameter;
            }
            set
            {
                this.m_AnchorBoltCircleDiameter = value;
            }
        }

        public int NAnchorBolts
        {
            get
            {
                return this.m_NAnchorBolts;
            }
            set
            {
                this.m_NAnchorBolts = value;
            }
        }


        /// <summary>
        /// Uses the raw field, so the label can say full-length anchor bolts even when the property
        /// reads false under TFAD.
        /// </summary>
        public string Text_For_Number_of_Bars
        {
            get
            {
                if (m_FullLengthAnchorBar)
                    return "Full Length Anchor Bolts";
                else
                    return "Use Longitudinal Bar Count";
            }
        }

        /// <summary>
        /// Numeric values go through AddValueToDataField together with their stored units, while
        /// bar sizes, bar multiple and the anchor bar flag go in as plain strings. The labels are
        /// dictionary keys, so each one must stay unique or Add throws.
        /// </summary>
        public override Dictionary<string, string> GetDataFields(MeasurementUnits units)
        {
            Dictionary<string, string> dataFields = new Dictionary<string, string>();

            AddValueToDataField("Concrete Strength", this.ConcreteStrength, "ksi", units, dataFields);
            AddValueToDataField("Longitudinal Steel Yield Strength", this.LongitudinalSteelStrength, "ksi", units, dataFields);
            AddValueToDataField("Tie Steel Yield Strength", this.TieSteelStrength, "ksi", units, dataFields);
            AddValueToDataField("Cover", this.Cover, "in", units, dataFields);
            dataFields.Add("Longitudinal Bar Size No.", this.LongBar.ToString());
            dataFields.Add("Tie Bar Size No.", this.TieBar.ToString());
            dataFields.Add("Bar Multiple", this.BarMultiple.ToString());
            dataFields.Add("Full Length Anchor Bar", this.FullLengthAnchorBar.ToString());
            AddValueToDataField("Anchor Bolt Circle Diamter", this.AnchorBoltCircleDiameter, "in", units, dataFields);

            return dataFields;
        }

        /// <summary>
        /// Scans every case in CSystemState.CaseCollection and keeps the ones whose ConcreteID
        /// equals this one.
        /// </summary>
        public List<CCase> GetAssociatedCases()
        {
            List<CCase> associatedCases = new List<CCase>();

            foreach (CCase c in CSystemState.CaseCollection.Values)
            {
                if (c.ConcreteID == this.ConcreteID)
                {
                    associatedCases.Add(c);
                }
            }

            return associatedCases;
        }

        /// <summary>
        /// Returns true to go ahead. For a saved concrete, it shows an OK/Cancel warning when more
        /// than one case uses it or any using case locks its libraries, and returns false only on
        /// Cancel. The message lists the first 10 case paths with locked ones starred; with 13
        /// cases, for example, it ends with "Plus 3 additional cases".
        /// </summary>
        public bool CheckForMultipleAssociations()
        {
            if (this.ConcreteID != 0)
            {
                bool lockedFile = false;
                int i = 0;
                StringBuilder sb = new StringBuilder("Concrete is associated with multiple cases:\n");

                foreach (CCase c in this.GetAssociatedCases())
                {
                    i++;

                    if (i <= 10)
                    {
                        sb.Append("\n");
                        sb.Append(c.CasePath);

                        if (c.LockLibraries)
                        {
                            sb.Append("*");
                            lockedFile = true;
                        }
                    }
                    else if (c.LockLibraries)
                        lockedFile = true;
                }

                if (i > 10)
                {
                    sb.Append("\nPlus ");
                    sb.Append(i - 10);
                    sb.Append(" additional cases");
                }

                if ((i > 1 || lockedFile) && DialogResult.Cancel == MessageBox.Show(CSystemState.getLastOpenTopMostForm(), sb.ToString(), "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Converts the inch cover and bolt circle to feet before calling the static overload,
        /// which converts the bar diameters itself; the result is in feet.
        /// </summary>
        public double CalculateEstimatedFoundationDiameter()
        {
            double _Cover = UnitConverter.convert(this.Cover, "in", "ft");
            double _AnchorBoltCircleDiameter = UnitConverter.convert(this.AnchorBoltCircleDiameter, "in", "ft");

            return CalculateEstimatedFoundationDiameter(this.FullLengthAnchorBar, _AnchorBoltCircleDiameter, _Cover, LongBar, TieBar);
        }

        /// <summary>
        /// Defined only for full-length anchor bolts, and returns NaN otherwise or on NaN inputs.
        /// The diameter is bolt circle + one longitudinal bar + two ties + two covers, rounded to
        /// 0.01 ft. For example, a 24 in circle (2 ft), 3 in cover (0.25 ft) and size 10 and 3 bars
        /// (1.27 and 0.375 in) give 2 + 0.1058 + 0.0625 + 0.5 = 2.67 ft.
        /// </summary>
        public static double CalculateEstimatedFoundationDiameter(bool fullLengthAnchorBolt, double anchorboltcirclediameter, double cover, CConcreteBar longBar, CConcreteBar tieBar)
        {
            if (!(double.IsNaN(anchorboltcirclediameter) || double.IsNaN(cover)) && longBar != null && tieBar != null && fullLengthAnchorBolt)
            {
                double _LongBarDiameter = UnitConverter.convert(longBar.Diameter, "in", "ft");
                double _TieBarDiameter = UnitConverter.convert(tieBar.Diameter, "in", "ft");

                return System.Math.Round(anchorboltcirclediameter +
                                         _LongBarDiameter +
                                         2 * _TieBarDiameter +
                                         2 * cover, 2);
            }
            else
                return double.NaN;
        }

        /// <summary>
        /// Inverse of the estimate: takes a diameter in feet and solves (D - circle - long bar - 2
        /// ties) / 2, rounds to 0.01 ft and returns inches. Using the example above, D = 2.67 gives
        /// 0.2508, which rounds to 0.25 ft, or 3 in. Without full-length anchor bolts, the stored
        /// cover comes back unchanged.
        /// </summary>
        public double CalculateCoverForDesign(double FoundationDiameter)
        {
            if (FullLengthAnchorBar)
            {
                if (!(double.IsNaN(AnchorBoltCircleDiameter) || double.IsNaN(Cover)) && LongBar != null && TieBar != null)
                {
                    double _AnchorBoltCircleDiameter = UnitConverter.convert(AnchorBoltCircleDiameter, "in", "ft");
                    double _LongBarDiameter = UnitConverter.convert(LongBar.Diameter, "in", "ft");
                    double _TieBarDiameter = UnitConverter.convert(TieBar.Diameter, "in", "ft");

                    return UnitConverter.convert(System.Math.Round((FoundationDiameter - _AnchorBoltCircleDiameter -
                                                                                         _LongBarDiameter -
                                                                                         2 * _TieBarDiameter) / 2, 2), "ft", "in");
                }
                else
                    return double.NaN;
            }
            else
                return Cover;
        }
    }
}
