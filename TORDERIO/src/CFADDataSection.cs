/*
 * Serves as the abstract base for data records that are stored in a database and exchanged as XML,
 * tracking a name, a numeric UID, whether the record already exists in the database and a dirty
 * flag. Subclasses supply copying, comparison, saving and a map of field names to display text.
 * The base adds a prefixing wrapper for that map, XML writers that tag numbers with a units
 * attribute and enums with both a name and an integer, and matching readers that convert back into
 * requested units. A change event lets listeners react when a section announces that its database
 * entry changed.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;


namespace TORDERIO
{
    public abstract class CFADDataSection
    {
        public delegate void DatabaseEntryChangedEventHandler(CFADDataSection sender);
        /// <summary>
        /// Raised only through FireDatebaseEntryChanged, with the section itself as the argument.
        /// </summary>
        public event DatabaseEntryChangedEventHandler DatabaseEntryChangedEvent;

        public const int MAX_NAME_LENGTH = 50;
        /// <summary>
        /// Custom numeric format with at most five decimals and no trailing zeros: 3.1415926 is
        /// written as 3.14159 and 2.0 as 2. It is public and static, so changing it affects every
        /// section's XML and field output.
        /// </summary>
        public static string DefaultXmlValueOutput = "{0:0.#####}";

        protected bool m_DirtyFlag = false;
        protected bool m_ExistsInDB;
        protected string m_Name;
        protected long m_UID;

        public abstract void CopyFrom(CFADDataSection source);
        public abstract bool Equals(CFADDataSection obj);
        public abstract bool SaveToDatabase();
        public abstract Dictionary<string, string> GetDataFields(MeasurementUnits units);

        /// <summary>
        /// Pass true when the object is built from an existing database row, so ExistsInDatabase
        /// starts true; new objects pass false.
        /// </summary>
        public CFADDataSection(bool loadingFromDatabase)
        {
            m_ExistsInDB = loadingFromDatabase;
        }


        /*********
         *  These methods provide generic load/save mechanics,
         *  independent of the actual underlying source.  Currently
         *  these are useful for converting/recovering data from 
         *  SQL commands or database entries.
        *********/
        public virtual void Init() { DirtyFlag = false; }
        public virtual void Close() { }
        /// <summary>
        /// Merges the subclass field map into a shared result dictionary, putting prefix in front
        /// of each key, so several sections can fill one map without key clashes; for example
        /// prefix "Top " and key "Diameter" give "Top Diameter".
        /// </summary>
        public bool GetDataFields(MeasurementUnits units, Dictionary<string, string> result, string prefix)
        {
            bool status = true;
            try
            {
                foreach (var element in GetDataFields(units))
                {
                    // Indexer assignment, so a key already in result is overwritten rather than
                    // throwing.
                    result[prefix + element.Key] = element.Value;
                }
            }
            catch
            {
                // Any exception from the subclass or the copy ends the loop, and entries copied
                // before the failure stay in result.
                status = false;
            }

            return status;
        }
        /// <summary>
        /// Base sections have no XML form, so callers must handle a null element.
        /// </summary>
        public virtual XmlElement CreateXMLElement(XmlDocument document, MeasurementUnits units)
        {
            return null;
        }

        /// <summary>
        /// Unless a subclass overrides this, loading is reported as failed.
        /// </summary>
        public virtual bool LoadFromXml(XmlNode node, CFADDataSection parent) { return false; }

        /// <summary>
        /// Booleans become Yes or No. Dictionary.Add throws ArgumentException if name is already
        /// present, so each field name may be added only once.
        /// </summary>
        protected bool AddValueToDataField(string name, bool value, Dictionary<string, string> fieldCollection)
        {
            fieldCollection.Add(name, value ? "Yes" : "No");
            return true;
        }
        /// <summary>
        /// Resolves the target unit string for the requested measurement system through
        /// UnitConverter.FindConversion, then formats through the string overload.
        /// </summary>
        protected bool AddValueToDataField(string name, double curValue, string curUnits, MeasurementUnits toUnits,
                                           Dictionary<string, string> fieldCollection)
        {
            return AddValueToDataField(name, curValue, curUnits, UnitConverter.FindConversion(curUnits, toUnits),
                                       fieldCollection);
        }
        protected bool AddValueToDataField(string name, double curValue, string curUnits, string toUnits,
                                           Dictionary<string, string> fieldCollection)
        {
            bool outcome = UnitConverter.convert(curUnits, toUnits, curValue, out curValue);
            string value = string.Format(DefaultXmlValueOutput, curValue);
            // The unit label follows the conversion outcome: target units on success, original
            // units on failure, and the return value tells the caller which happened.
            if (outcome)
                value = value + " " + toUnits;
            else
                value = value + " " + curUnits;
            fieldCollection.Add(name, value);
            return outcome;
        }
        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        public void FireDatebaseEntryChanged()
        {
            if (DatabaseEntryChangedEvent != null)
                DatabaseEntryChangedEvent(this);
        }
        /// <summary>
        /// Uses a 12-hour clock with the AM/PM designator from tt, so a time of 14:05:09 is written
        /// as 02:05:09 followed by the PM designator.
        /// </summary>
        public static string FormatDateForXML(DateTime value)
        {
            return string.Format("{0:yyyy-MM-dd hh:mm:ss tt}", value);
        }

        #region LoadValue and CreateElement
        /// <summary>
        /// Reads a number and converts it from the units named in the node's units attribute to
        /// toUnits. Returns true only when the text parses, the attribute exists and the conversion
        /// succeeds.
        /// </summary>
        public static bool LoadXmlUnitValue(XmlNode node, string toUnits, out double value)
        {
            bool result = double.TryParse(node.InnerText, out value);
            // Unparsable text leaves value as NaN and skips the conversion.
            if (!result)
                value = Double.NaN;
            XmlAttribute attr = node.Attributes["units"];
            // Without a units attribute the parsed number is left unconverted and false is
            // returned.
            result = result && (attr != null);
            if (result)
            {
                result = result && UnitConverter.convert(attr.Value, toUnits, value, out value);
            }
            return result;
        }
        /// <summary>
        /// Integer text is tried first, where any nonzero number counts as true ("0" is false, "2"
        /// or "-1" true), then True or False in any letter case; anything else returns false with
        /// result false.
        /// </summary>
        public static bool TryParse(string value, out bool result)
        {
            int intResult;
            bool parseReturn;
            if (int.TryParse(value, out intResult))
            {
                result = (intResult != 0);
                parseReturn = true;
            }
            else if (bool.TryParse(value, out result))
            {
                parseReturn = true;
            }
            else
                parseReturn = false;
            return parseReturn;
        }
        /// <summary>
        /// Reads an enum written by CreateEnumXmlElement: the member name in the inner text is
        /// tried first, ignoring case, and the integer in the enum attribute is the fallback.
        /// </summary>
        public static bool LoadXmlEnumValue<EnumType>(XmlNode node, out EnumType result)
        {
            Type myType = typeof(EnumType);
            // Non-enum type arguments raise an exception instead of returning false.
            if (!myType.IsSubclassOf(typeof(Enum)))
            {
                throw new CXmlImporter.TORDERIOXmlException("Invalid data type.  Expected Enum, got " + myType.ToString());
            }
            bool returnValue = false;
            XmlAttribute attr = node.Attributes["enum"];
            string nodeValue = node.InnerText;
            try
            {
                result = (EnumType)Enum.Parse(myType, nodeValue, true);
                returnValue = true;
            }
            catch
            {
                // Reached when the text is neither a name nor a number of the enum; a missing enum
                // attribute leaves attr null, which throws here and lands in the default case
                // below.
                try
                {
                    result = (EnumType)Enum.Parse(myType, int.Parse(attr.Value).ToString(), true);
                    returnValue = true;
                }
                catch
                {
                    // On total failure result is the default value of the enum type, which is
                    // zero.
                    result = default(EnumType);
                    returnValue = false;
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Writes the value in its own units; passing currentUnits by ref only changes this
        /// method's local copy.
        /// </summary>
        public static XmlElement CreateUnitValueXmlElement(XmlDocument sourceDoc, string name, double value,
                                                                  string currentUnits)
        {
            return CreateUnitValueXmlElement(sourceDoc, name, value, currentUnits, DefaultXmlValueOutput, ref currentUnits);
        }
        public static XmlElement CreateUnitValueXmlElement(XmlDocument sourceDoc, string name, double value,
                                                                  string currentUnits, MeasurementUnits resultUnitType)
        {
            string toUnits = UnitConverter.FindConversion(currentUnits, resultUnitType);
            return CreateUnitValueXmlElement(sourceDoc, name, value, currentUnits, DefaultXmlValueOutput, ref toUnits);
        }
        public static XmlElement CreateUnitValueXmlElement(XmlDocument sourceDoc, string name, double value,
                                                                  string currentUnits, string valueFormat)
        {
            return CreateUnitValueXmlElement(sourceDoc, name, value, currentUnits, valueFormat, ref currentUnits);
        }
        public static XmlElement CreateUnitValueXmlElement(XmlDocument sourceDoc, string name, double value,
                                                                  string currentUnits, string valueFormat, MeasurementUnits resultUnitType)
        {
            string toUnits = UnitConverter.FindConversion(currentUnits, resultUnitType);
            return CreateUnitValueXmlElement(sourceDoc, name, value, currentUnits, valueFormat, ref toUnits);
        }
        /// <summary>
        /// Builds an element named name whose text is the value and whose units attribute names its
        /// units. The element is created by sourceDoc but not attached, so the caller must append
        /// it. On return outputUnits holds the units actually written.
        /// </summary>
        public static XmlElement CreateUnitValueXmlElement(XmlDocument sourceDoc, string name, double value,
                                                                  string currentUnits, string valueFormat, ref string outputUnits)
        {
            XmlElement valueNode = sourceDoc.CreateElement(name);


            double newValue;
            // If conversion fails the original value is written and outputUnits is reset to
            // currentUnits, so the attribute matches the number.
            if (!UnitConverter.convert(currentUnits, outputUnits, value, out newValue))
            {
                newValue = value;
                outputUnits = currentUnits;
            }
            XmlAttribute unitsAttribute = sourceDoc.CreateAttribute("units");
            unitsAttribute.Value = outputUnits;
            valueNode.Attributes.Append(unitsAttribute);

            // A null format falls back to double.ToString under the current culture.
            if (valueFormat != null)
            {
                valueNode.InnerText = string.Format(valueFormat, newValue);
            }
            else
            {
                valueNode.InnerText = newValue.ToString();
            }
            return valueNode;
        }
        /// <summary>
        /// Stores the integer value in an enum attribute and the member name as text, the two forms
        /// LoadXmlEnumValue reads back.
        /// </summary>
        public static XmlElement CreateEnumXmlElement(XmlDocument sourceDoc, string name, Enum value)
        {
            XmlElement valueNode = sourceDoc.CreateElement(name);
            XmlAttribute unitsAttribute = sourceDoc.CreateAttribute("enum");
            unitsAttribute.Value = Convert.ToInt32(value).ToString();
            valueNode.Attributes.Append(unitsAttribute);
            valueNode.InnerText = value.ToString();
            return valueNode;
        }
        #endregion

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public long UID
        {
            get { return m_UID; }
            set { m_UID = value; }
        }
        /// <summary>
        /// Starts from the constructor argument.
        /// </summary>
        public bool ExistsInDatabase
        {
            get { return m_ExistsInDB; }
            set { m_ExistsInDB = value; }
        }
        /// <summary>
        /// Cleared by Init.
        /// </summary>
        public bool DirtyFlag
        {
            get { return m_DirtyFlag; }
            set { m_DirtyFlag = value; }
        }
    }
}
