using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using TORDERIO;

namespace TORDERIO
{
    /// <summary>
    /// Conversions are stored by "unit type:from units:to units:ratio".
    /// Results are always the "from/to" value to the "fromUnits required 
    /// (i.e. if you want value in m, provide fromUnits of m.
    /// </summary>
    public static class UnitConverter
    {
        /// <summary>
        /// Keyed by unit name with the default case-sensitive comparer, so "FT" does not find "ft".
        /// Each unit has one entry, and all its target units share that entry's ratio table.
        /// </summary>
        private static Dictionary<string, Conversion> conversions;

        /// <summary>
        /// Conversion is a struct, but convertionRatios is a reference. Editing the table through a
        /// copy returned by the dictionary indexer still changes the stored table.
        /// </summary>
        public struct Conversion
        {
            public MeasurementUnits UnitType;

            public string fromUnit;
            public Dictionary<string, double> convertionRatios;

            /// <summary>
            /// Starts the table with a single target. Any further targets for the same unit are
            /// added later by addConversion.
            /// </summary>
            public Conversion(string from, string to, double ratio,MeasurementUnits unitType)
            {
                fromUnit = from;
                convertionRatios = new Dictionary<string, double>();
                convertionRatios.Add(to, ratio);
                UnitType = unitType;
            }

            /// <summary>
            /// False for entries made up by GetConversion for unknown units, since those are marked
            /// UseProjectSettings (no unit system).
            /// </summary>
            public bool IsValid
            {
                get
                {
                    return UnitType == MeasurementUnits.English || UnitType == MeasurementUnits.Metric;
                }
            }
        }

        /// <summary>
        /// Contains alternate names of a unit. E.g. ft-kips = kips-ft
        /// The key is the "wrong" unit the user might have used, the value is the 
        /// key we are storing our conversion ratio under
        /// i.e. conversion ratio is ft-k => kN-m but user might request kips-ft => N*m, 
        /// so we put "kips-ft", "ft-k" in the dictionary. 
        /// *** be sure alternate units conversion exists first ***
        /// </summary>
        public static Dictionary<string, string> AlternateUnitNames;

        /// <summary>
        /// This method sets up all conversions.
        /// </summary>
        public static void init()
        {
            // addConversion calls init only while conversions is null, so assigning the dictionary
            // first stops the calls below from recursing.
            conversions = new Dictionary<string, Conversion>();
            //
            // AASHTO units
            //
            addConversion(MeasurementUnits.English, "deg", MeasurementUnits.Metric, "deg", 1);       // Slope/percentage

            // A ratio is how many "from" units make one "to" unit, and convert divides by it. For
            // example, 10 ft / 3.2808399 = 3.048 m.
            addConversion(MeasurementUnits.English, "ft", MeasurementUnits.Metric, "m", 3.2808399);       // Elevations, stations
            addConversion(MeasurementUnits.English, "pcf", MeasurementUnits.Metric, "kN/m^3", 6.36588035);    // Density
            addConversion(MeasurementUnits.English, "ksi", MeasurementUnits.Metric, "MPa", .1450377);
            addConversion(MeasurementUnits.English, "ksf", MeasurementUnits.Metric, "kPa", .0208855);
            addConversion(MeasurementUnits.English, "kips", MeasurementUnits.Metric, "kN", .2248089);         // Force
            addConversion(MeasurementUnits.English, "kip-ft", MeasurementUnits.Metric, "kN-m", .737562);      // Moment


            // Both of these add to the single "in" entry, so "in" holds ratios for mm and cm, and
            // later for ft as well.
            addConversion(MeasurementUnits.English, "in", MeasurementUnits.Metric, "mm", .039370079);
            addConversion(MeasurementUnits.English, "in", MeasurementUnits.Metric, "cm", .39370079);
            addConversion(MeasurementUnits.English, "in^2", MeasurementUnits.Metric, "mm^2", .0015500031);


            addConversion(MeasurementUnits.English, "psi", MeasurementUnits.Metric, "kPa", .145037738);

            // "ksf" already exists from the kPa line, so this adds psi to that entry's table. The
            // entry keeps English as its type, because the type is set only when the entry is
            // first created.
            addConversion(MeasurementUnits.English, "ksf", MeasurementUnits.English, "psi", .144);
            addConversion(MeasurementUnits.English, "ft^3", MeasurementUnits.English, "yd^3", 27);
            addConversion(MeasurementUnits.English, "ft^3", MeasurementUnits.Metric, "m^3", 35.31467011);

            addConversion(MeasurementUnits.English, "in", MeasurementUnits.English, "ft", 12);

            addConversion(MeasurementUnits.English, "psi", MeasurementUnits.Metric, "MPa", 145.037738);

            // This also stores ksf to MPa as 1/.04788011, overwriting any ratio already kept for
            // that direction.
            addConversion(MeasurementUnits.Metric, "MPa", MeasurementUnits.English, "ksf", .04788011);



            // This is filled after the conversions so that every alternate name points at a unit
            // that is already registered.
            AlternateUnitNames = new Dictionary<string, string>();
            AlternateUnitNames.Add("ft-k", "kip-ft");
        }

        /// <summary>
        /// Adds a conversion to/from a unit/type. The inverted conversion is
        /// added as well, overwriting any ratio already stored for it.
        /// </summary>
        public static void addConversion(MeasurementUnits fromType, string fromUnits, MeasurementUnits toType, string toUnits, double ratio)
        {
            // The first call to anything that adds entries builds the built-in table. Entries
            // added before that would be lost when init replaces the dictionary.
            if (conversions == null)
                init();

            if (conversions.ContainsKey(fromUnits))
            {
                conversions[fromUnits].convertionRatios[toUnits] = ratio;
            }
            else
            {
                Conversion newConversion = new Conversion(fromUnits, toUnits, ratio, fromType);
                conversions.Add(fromUnits, newConversion);
            }
            // Add inverted measurement
            if (conversions.ContainsKey(toUnits))
            {
                // Storing the reciprocal keeps both directions consistent. A ratio of 0 would give
                // infinity here.
                conversions[toUnits].convertionRatios[fromUnits] = 1 / ratio;
            }
            else
            {
                Conversion newConversion = new Conversion(toUnits, fromUnits, 1.0 / ratio, toType);
                conversions.Add(toUnits, newConversion);
            }
        }

        /// <summary>
        /// Converts between two unit systems. The ratio is calculated against the
        /// ratio for the from unit to the to unit,  
        /// </summary>
        /// <param name="fromUnits">e.g. ft</param>
        /// <param name="toUnits">e.g. m</param>
        /// <param name="oldValue">I.e. if you wanted m, you would input ft as the oldValue</param>
        public static bool convert(string fromUnits, string toUnits, double oldValue, out double newValue)
        {
            if (conversions == null)
                init();

            // Identical names, ignoring case, pass through unchanged even if the unit is unknown.
            // All other lookups are case-sensitive.
            if (string.Equals(fromUnits, toUnits, StringComparison.OrdinalIgnoreCase))
            {
                newValue = oldValue;
                return true;
            }

            if (conversions.ContainsKey(fromUnits))
            {
                if (conversions[fromUnits].convertionRatios.ContainsKey(toUnits))
                {
                    // The value is divided by the stored ratio. For example, 3.048 m / 0.3048 (the
                    // stored inverse of 3.2808399) = 10 ft.
                    newValue = oldValue / conversions[fromUnits].convertionRatios[toUnits];
                    return true;
                }

                // check for alternate nomenclature
                if (AlternateUnitNames.ContainsKey(toUnits) && conversions[fromUnits].convertionRatios.ContainsKey(AlternateUnitNames[toUnits]))
                {
                    // Only one level of alternate name is resolved, and only when the resolved
                    // target is already in this unit's table.
                    return convert(fromUnits, AlternateUnitNames[toUnits], oldValue, out newValue);
                }
                
                newValue = oldValue;
                // An unknown pair throws rather than returning false, so callers see
                // UnitConversionException.
                throw new UnitConversionException("Missing conversion ratio from \"" + fromUnits + "\" to \"" + toUnits + "\"");
            }

            // check for alternate nomenclature
            if (AlternateUnitNames.ContainsKey(fromUnits) && conversions.ContainsKey(AlternateUnitNames[fromUnits]))
            {
                // If the alternate name is found, the lookup is retried under the registered name,
                // and the target units are still matched as given.
                return convert(AlternateUnitNames[fromUnits], toUnits, oldValue, out newValue);
            }

            newValue = oldValue;
            throw new UnitConversionException("No conversion ratios for unknown unit \"" + fromUnits + "\"");
        }

        /// <summary>
        /// Converts between two unit systems
        /// </summary>
        /// <returns>The new value or double.NaN of the conversion fails</returns>
        public static double convert(double fromValue, string fromUnits, string toUnits)
        {
            double newval;
            // Exceptions from the lookup are not caught here and reach the caller.
            if (convert(fromUnits, toUnits, fromValue, out newval)) return newval; else return double.NaN;
        }

        /// <summary>
        /// Converts between two unit systems - replaces the found values in the fromValues list
        /// </summary>
        public static List<double> convert(List<double> fromValues, string fromUnits, string toUnits)
        {
            double newvalue;
            // The list passed in is changed in place, and the same instance is returned.
            for (int i = 0; i < fromValues.Count; i++)
            {
                if (convert(fromUnits, toUnits, fromValues[i], out newvalue))
                    fromValues[i] = newvalue;
                else
                    fromValues[i] = double.NaN;
            }
            return fromValues;
        }

        /// <summary>
        /// Needs init to have run already, because conversions and AlternateUnitNames are read
        /// without a null check.
        /// </summary>
        public static string[] AllKnownUnits
        {
            get
            {
                List<string> units = new List<string>();
                foreach (string s in conversions.Keys)
                {
                    if (!units.Contains(s))
                        units.Add(s);
                }
                // Alternate names are listed too, so every name that convert accepts as a source
                // appears once.
                foreach (string s in AlternateUnitNames.Keys)
                {
                    if (!units.Contains(s))
                        units.Add(s);
                }

                return units.ToArray();
            }
        }

        /// <summary>
        /// Walks the whole control tree depth first. A control that both converts and has children
        /// is converted, and then its children are visited as well.
        /// </summary>
        public static void ConvertAllConvertableControls(Control textBoxContainer, MeasurementUnits convertToUnitType)
        {
            foreach (Control c in textBoxContainer.Controls)
            {
                IUnitConvertable ctrl = c as IUnitConvertable;
                if (ctrl != null)
                {
                    if (convertToUnitType == MeasurementUnits.Metric)
                        ctrl.ConvertToMetric();
                    else
                        ctrl.ConvertToEnglish();
                }

                // Containers such as panels and group boxes hold controls of their own, so the
                // walk must go into them.
                if (c.HasChildren)
                    ConvertAllConvertableControls(c, convertToUnitType);
            }
        }

        /// <summary>
        /// Converts to a string that looks like "100 ft (30.48 m)"
        /// </summary>
        public static string conversionToLongString(double fromValue, string fromUnits, string toUnits, bool fromValueIsPrimary, string numberFormat)
        {
            // Convert value
            double toValue = convert(fromValue, fromUnits, toUnits);
            StringBuilder sb = new StringBuilder();

            // With the default "{0:F1}", 100 ft to m gives "100.0 ft (30.5 m)". When this is
            // false, the order is swapped to "30.5 m (100.0 ft)".
            if (fromValueIsPrimary)
            {
                sb.Append(string.Format(numberFormat, fromValue));
                sb.Append(" ");
                sb.Append(fromUnits);
                sb.Append(" (");
                sb.Append(string.Format(numberFormat, toValue));
                sb.Append(" ");
                sb.Append(toUnits);
                sb.Append(")");
            }
            else
            {
                sb.Append(string.Format(numberFormat, toValue));
                sb.Append(" ");
                sb.Append(toUnits);
                sb.Append(" (");
                sb.Append(string.Format(numberFormat, fromValue));
                sb.Append(" ");
                sb.Append(fromUnits);
                sb.Append(")");
            }

            return sb.ToString();
        }

        public static string conversionToLongString(double fromValue, string fromUnits, string toUnits, bool fromValueIsPrimary)
        {
            return conversionToLongString(fromValue, fromUnits, toUnits, fromValueIsPrimary, "{0:F1}");
        }

        /// <summary>
        /// Gets the measurement units by a unit's string name
        /// </summary>
        public static UnitConverter.Conversion GetConversion(string units)
        {
            // Does not call init, so it must run after the table has been built.
            if (conversions.ContainsKey(units))
                return conversions[units];

            // Unknown units get a 1:1 self-conversion marked UseProjectSettings (no unit system), so callers never receive
            // null.
            return new Conversion(units, units, 1, MeasurementUnits.UseProjectSettings);
        }

        /// <summary>
        /// Looks in the standard conversion dictionary to find a conversion of the given unit to 
        /// match the given unitType. if none can be found, null is returned
        /// </summary>
        public static string FindConversion(string fromUnits, MeasurementUnits resultType)
        {
            if (conversions.ContainsKey(fromUnits))
            {
                // A unit that is already of the requested system is returned as it is.
                if ((conversions[fromUnits]).UnitType == resultType)
                    return fromUnits;

                // The first target of the requested type wins, in the table's enumeration order.
                // For example, "in" to Metric may give either "mm" or "cm".
                foreach (string str in conversions[fromUnits].convertionRatios.Keys)
                {
                    if (conversions.ContainsKey(str) && conversions[str].UnitType == resultType)
                        return str;
                }

                return null;
            }

            if (AlternateUnitNames.ContainsKey(fromUnits))
            {
                // Returns the alternate name, not the registered one, so the caller keeps the
                // spelling it asked for.
                if (conversions.ContainsKey(AlternateUnitNames[fromUnits]) && conversions[AlternateUnitNames[fromUnits]].UnitType == resultType)
                    return fromUnits;

                return FindConversion(AlternateUnitNames[fromUnits], resultType);
            }

            return null;
        }
    }

    /// <summary>
    /// UnitConversionException is thrown when there is a conversion error between
    /// two unit types.
    /// </summary>
    public class UnitConversionException : Exception
    {
        /// <summary>
        /// Constructor returning the class with a specific exception message
        /// </summary>
        public UnitConversionException(string msg)
            : base(msg)
        {

        }
    }
}
