/*
 * Represents one analysis case: a named set of pole and spring settings, the depth of embedment
 * from the last run, and links to foundation, geotechnical, load, performance, backfill and
 * concrete library objects. A case is kept in its parent structure's Cases list by the Parent
 * setter. It subscribes to each attached library's change event, so that editing or swapping a
 * library records LibraryChanged in LastCompletedState. The case can be cloned, copied, compared,
 * saved to the database, and listed as display fields. It is written to and read from a "case" XML
 * element, but XML loading stores library IDs only in the Prelink fields and does not attach
 * library objects.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace TORDERIO
{
    public class CCase : CFADDataSection
    {
        /// <summary>
        /// Bit-flag values for the library kinds, so they can be combined; for example Foundation |
        /// Load is 0x1 | 0x4 = 5.
        /// </summary>
        public enum Libraries
        {
            None = 0,
            Foundation = 0x1,
            Geotechnical = 0x2,
            Load = 0x4,
            Performance = 0x8
        }

        /// <summary>
        /// Progress flags for the analysis steps. Positive values are ORed together by
        /// LastCompletedState, while LibraryChanged is negative, so it is below None and is never
        /// mixed into the flags.
        /// </summary>
        public enum SequenceState
        {
            LibraryChanged = -1,
            None = 0,
            Calculate = 0x1,
            Plot = 0x2,
            Report = 0x4,
            Concrete = 0x8
        }

        private string m_Description;

        /// <summary>
        /// Pole type of the case. INVALID is the constructor default, and it is also the only value
        /// for which the base shear and base moment springs are compared, listed and exported.
        /// </summary>
        private PoleType m_DirectEmbedded;

        private bool m_LockLibraries;

        /// <summary>
        /// Owning structure. It is kept in step with that structure's Cases list through the Parent
        /// property, not by direct assignment.
        /// </summary>
        private CStructure m_Parent;

        private bool m_SideShearSpring = true;

        private bool m_BaseShearSpring = true;

        private bool m_BaseMomentSpring = true;

        /// <summary>
        /// Depth of embedment from the last run, in feet, as the "ft" unit in the XML and
        /// data-field code shows.
        /// </summary>
        private double m_FinalDepthOfEmbedment;

        private CFoundation m_Foundation;

        private CGeotechnical m_Geotechnical;

        private CLoad m_Load;

        private CPerformance m_Performance;

        private CBackfill m_Backfill;

        private CConcrete m_Concrete;

        private long m_OutputDataID;

        private long m_ReportsID;

        /// <summary>
        /// Library IDs read from XML before any library objects are attached. They are exposed
        /// through the Prelink properties, and the case itself does not turn them into objects.
        /// </summary>
        private long m_FoundationIDPrelink;

        private long m_GeotechnicalIDPrelink;

        private long m_LoadIDPrelink;

        private long m_PerformanceIDPrelink;

        private long m_BackfillIDPrelink;

        private long m_ConcreteIDPrelink;

        /// <summary>
        /// Which steps have finished since the last change. It is written directly by the library
        /// setters, and through LastCompletedState everywhere else.
        /// </summary>
        private SequenceState m_LastCompletedState;

        /// <summary>
        /// Assigning Foundation, Geotechnical, Load and Performance through their setters leaves
        /// m_LastCompletedState at LibraryChanged, so a new case starts out marked as changed.
        /// Backfill and Concrete keep their null defaults and are not assigned here.
        /// </summary>
        public CCase(bool loadingFromDatabase) : base(loadingFromDatabase)
        {
            m_Parent = null;
            DirtyFlag = false;
            m_UID = 0L;
            m_Name = "Unnamed";
            m_Description = "";
            m_DirectEmbedded = PoleType.INVALID;
            m_UID = 0L;
            Foundation = null;
            Geotechnical = null;
            Load = null;
            Performance = null;
            OutputDataID = 0L;
            ReportsID = 0L;
            m_BaseMomentSpring = true;
            m_BaseShearSpring = true;
            m_SideShearSpring = true;
        }

        /// <summary>
        /// Builds a copy with a unique name. A deep clone looks up each library by its ID in
        /// CSystemState and clones it. A shallow clone shares this case's library objects, so both
        /// cases then react to the same change events.
        /// </summary>
        public CCase Clone(bool deepClone)
        {
            CCase cCase = new CCase(false);
            // Setting Parent first adds the clone to the structure's Cases, and the name check
            // below then runs against that structure rather than the global case list.
            cCase.Parent = Parent;
            cCase.Name = "Copy of " + m_Name;
            int num = 2;
            // Tries "Copy of X" first, then "Copy 2 of X", "Copy 3 of X" and so on, until no clash
            // is found. With no parent, CSystemState.getCaseByName is the check; otherwise
            // Parent.HasCaseWithName is.
            while ((cCase.Parent == null && CSystemState.getCaseByName(cCase.Name) != null) || (cCase.Parent != null && cCase.Parent.HasCaseWithName(cCase)))
            {
                cCase.Name = "Copy " + num.ToString() + " of " + m_Name;
                // Only the numbered names are cut to 50 characters; the first "Copy of " name is
                // not checked for length.
                if (cCase.Name.Length > 50)
                {
                    cCase.Name = cCase.Name.Substring(0, 50);
                }
                num++;
            }
            cCase.Description = Description;
            cCase.DirectEmbedded = DirectEmbedded;
            cCase.SideShearSpring = SideShearSpring;
            cCase.BaseShearSpring = BaseShearSpring;
            cCase.BaseMomentSpring = BaseMomentSpring;
            // The LastDepthOfEmbedment setter resets the clone's completed state to None. Any
            // library assigned after this sets it back to LibraryChanged.
            cCase.LastDepthOfEmbedment = LastDepthOfEmbedment;
            cCase.LockLibraries = LockLibraries;
            if (deepClone)
            {
                // If a lookup returns null, that library stays null on the clone. In the deep case
                // the clone's state is then LibraryChanged only if at least one library was found.
                CFoundation foundationByID = CSystemState.getFoundationByID(FoundationID);
                if (foundationByID != null)
                {
                    cCase.Foundation = foundationByID.Clone();
                }
                CGeotechnical geotechnicalByID = CSystemState.getGeotechnicalByID(GeotechnicalID);
                if (geotechnicalByID != null)
                {
                    cCase.Geotechnical = geotechnicalByID.Clone();
                }
                CLoad loadByID = CSystemState.getLoadByID(LoadID);
                if (loadByID != null)
                {
                    cCase.Load = loadByID.Clone();
                }
                CPerformance perfomanceByID = CSystemState.getPerfomanceByID(PerformanceID);
                if (perfomanceByID != null)
                {
                    cCase.Performance = perfomanceByID.Clone();
                }
                CBackfill backfillByID = CSystemState.getBackfillByID(BackfillID);
                if (backfillByID != null)
                {
                    cCase.Backfill = backfillByID.Clone();
                }
                CConcrete concreteByID = CSystemState.getConcreteByID(ConcreteID);
                if (concreteByID != null)
                {
                    cCase.Concrete = concreteByID.Clone();
                }
            }
            else
            {
                cCase.Foundation = Foundation;
                cCase.Geotechnical = Geotechnical;
                cCase.Load = Load;
                cCase.Performance = Performance;
                cCase.Backfill = Backfill;
                cCase.Concrete = Concrete;
            }
            return cCase;
        }

        /// <summary>
        /// Copies fields member by member, including CaseID. Library objects are shared by
        /// reference, not cloned. Parent is not copied. Because LastDepthOfEmbedment is set before
        /// the library setters, dest ends with LastCompletedState equal to LibraryChanged, and its
        /// change subscriptions move to source's library objects.
        /// </summary>
        public static void Copy(CCase dest, CCase source)
        {
            dest.BaseMomentSpring = source.BaseMomentSpring;
            dest.BaseShearSpring = source.BaseShearSpring;
            dest.CaseID = source.CaseID;
            dest.CaseName = source.CaseName;
            dest.Description = source.Description;
            dest.DirectEmbedded = source.DirectEmbedded;
            dest.LastDepthOfEmbedment = source.LastDepthOfEmbedment;
            dest.Foundation = source.Foundation;
            dest.Geotechnical = source.Geotechnical;
            dest.Load = source.Load;
            dest.Performance = source.Performance;
            dest.Backfill = source.Backfill;
            dest.Concrete = source.Concrete;
            dest.LockLibraries = source.LockLibraries;
            dest.OutputDataID = source.OutputDataID;
            dest.Performance = source.Performance;
            dest.ReportsID = source.ReportsID;
            dest.SideShearSpring = source.SideShearSpring;
        }

        /// <summary>
        /// A source that is not a CCase is ignored without any error.
        /// </summary>
        public override void CopyFrom(CFADDataSection source)
        {
            if (source is CCase)
            {
                Copy(this, (CCase)source);
            }
        }

        /// <summary>
        /// Both cases must have non-null parents of the same StructureType, so two cases without a
        /// parent never compare equal. Backfill and Concrete take no part in the comparison.
        /// </summary>
        public override bool Equals(CFADDataSection obj)
        {
            bool result = obj is CCase;
            if (result)
            {
                CCase cCase = (CCase)obj;
                result &= CaseName == cCase.CaseName;
                result &= DirectEmbedded == cCase.DirectEmbedded;
                result &= Description == cCase.Description;
                result &= (Parent != null && cCase.Parent != null && Parent.StructureType == cCase.Parent.StructureType);
                // The "result &&" check also keeps Parent from being dereferenced when it is null,
                // because a null parent has already made result false on the line above.
                if (result && Parent.StructureType == CToolControl.ToolName.MFAD)
                {
                    result &= (SideShearSpring == cCase.SideShearSpring);
                    // The base spring settings only count when the pole type is INVALID, which
                    // matches GetDataFields and CreateXMLElement.
                    if (DirectEmbedded == PoleType.INVALID)
                    {
                        result &= (BaseShearSpring == cCase.BaseShearSpring);
                        result &= (BaseMomentSpring == cCase.BaseMomentSpring);
                    }
                }
                // Exact double comparison, so depths that differ by any rounding error count as
                // different.
                result &= (LastDepthOfEmbedment == cCase.LastDepthOfEmbedment);
                // The global CaseEqualsMode decides how libraries are compared: by ID, or by their
                // data. In any other mode the libraries are not compared at all.
                if (CSystemState.CaseEqualsMode == CaseEqualsModes.CheckLibraryIDs)
                {
                    result &= (FoundationID == cCase.FoundationID);
                    result &= (GeotechnicalID == cCase.GeotechnicalID);
                    result &= (LoadID == cCase.LoadID);
                    if (result && Parent.StructureType == CToolControl.ToolName.MFAD)
                    {
                        result &= (PerformanceID == cCase.PerformanceID);
                    }
                }
                else if (CSystemState.CaseEqualsMode == CaseEqualsModes.CheckLibraryData)
                {
                    // In data mode, two libraries of a kind match if both are present and Equals
                    // says so, or if both are null. A library present on only one side fails the
                    // comparison.
                    if (Foundation != null && cCase.Foundation != null)
                    {
                        result &= Foundation.Equals(cCase.Foundation);
                    }
                    else
                    {
                        result &= (Foundation == null && cCase.Foundation == null);
                    }
                    if (Geotechnical != null && cCase.Geotechnical != null)
                    {
                        result &= Geotechnical.Equals(cCase.Geotechnical);
                    }
                    else
                    {
                        result &= (Geotechnical == null && cCase.Geotechnical == null);
                    }
                    if (Load != null && cCase.Load != null)
                    {
                        result &= Load.Equals(cCase.Load);
                    }
                    else
                    {
                        result &= (Load == null && cCase.Load == null);
                    }
                    if (result && Parent.StructureType == CToolControl.ToolName.MFAD)
                    {
                        if (Performance != null && cCase.Performance != null)
                        {
                            result &= Performance.Equals(cCase.Performance);
                        }
                        else
                        {
                            result &= (Performance == null && cCase.Performance == null);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Updates the row if the case is already stored; otherwise it is added under Parent.
        /// </summary>
        public override bool SaveToDatabase()
        {
            bool result = true;
            if (ExistsInDatabase)
            {
                result &= CDatabase.UpdateCase(this);
            }
            else
            {
                result &= CDatabase.AddCase(Parent, this, true);
            }
            return result;
        }

        /// <summary>
        /// Builds a name-to-text map for display. Dictionary.Add throws if a key appears twice, so
        /// each library's fields are added with its own prefix string.
        /// </summary>
        public override Dictionary<string, string> GetDataFields(MeasurementUnits units)
        {
            Dictionary<string, string> dataFields = new Dictionary<string, string>();
            dataFields.Add("Name", Name);
            dataFields.Add("Pole Type", DirectEmbedded.ToString());
            dataFields.Add("Description", Description);
            // A case with no parent is treated like an MFAD case, so its spring flags are listed.
            if (m_Parent == null || m_Parent.StructureType == CToolControl.ToolName.MFAD)
            {
                AddValueToDataField("Side Shear Spring", SideShearSpring, dataFields);
                if (DirectEmbedded == PoleType.INVALID)
                {
                    AddValueToDataField("Base Shear Spring", BaseShearSpring, dataFields);
                    AddValueToDataField("Base Moment Spring", BaseMomentSpring, dataFields);
                }
            }
            AddValueToDataField("Last Run Depth of Embedment", LastDepthOfEmbedment, "ft", units, dataFields);
            // Follows the same global mode as Equals: full library contents in data mode, bare IDs
            // in ID mode. Unlike Equals, it also includes Backfill.
            if (CSystemState.CaseEqualsMode == CaseEqualsModes.CheckLibraryData)
            {
                if (Foundation != null)
                {
                    Foundation.GetDataFields(units, dataFields, "Foundation: ");
                }
                if (Geotechnical != null)
                {
                    Geotechnical.GetDataFields(units, dataFields, "Geotechnical: ");
                }
                if (Load != null)
                {
                    Load.GetDataFields(units, dataFields, "Load: ");
                }
                if (Performance != null)
                {
                    Performance.GetDataFields(units, dataFields, "Performance: ");
                }
                if (Backfill != null)
                {
                    Backfill.GetDataFields(units, dataFields, "Backfill: ");
                }
            }
            else if (CSystemState.CaseEqualsMode == CaseEqualsModes.CheckLibraryIDs)
            {
                dataFields.Add("Foundation ID", FoundationID.ToString());
                dataFields.Add("Geotechnical ID", GeotechnicalID.ToString());
                dataFields.Add("Load ID", LoadID.ToString());
                // In this branch the Performance ID is also shown for structures of type NONE, not
                // only for MFAD or a missing parent.
                if (m_Parent == null || m_Parent.StructureType == CToolControl.ToolName.MFAD || m_Parent.StructureType == CToolControl.ToolName.NONE)
                {
                    dataFields.Add("Performance ID", PerformanceID.ToString());
                }
                dataFields.Add("Backfill ID", BackfillID.ToString());
            }
            return dataFields;
        }

        public override string ToString()
        {
            return CaseName;
        }

        /// <summary>
        /// Returns the case with this UID from the global collection, or null if it is not there.
        /// </summary>
        public static CCase get(long uid)
        {
            CCase result = null;
            if (CSystemState.CaseCollection.ContainsKey(uid))
            {
                result = CSystemState.CaseCollection[uid];
            }
            return result;
        }

        public string GetCasePath()
        {
            return GetCasePath(" -> ");
        }

        public string GetCasePath(string seperator)
        {
            CStructure cStructure = CSystemState.getStructureByCase(this);
            if (this == CSystemState.DefaultCaseData)
            {
                return "Default Case";
            }
            if (cStructure != null)
            {
                return cStructure.GetStructurePath(seperator) + seperator + CaseName;
            }
            return CaseName;
        }

        /// <summary>
        /// Writes &lt;case id=.. name=..&gt; with child elements. All child elements are created up
        /// front, but the spring and performance elements are appended only for MFAD or parentless
        /// cases, and the base springs only when the pole type is INVALID. Booleans are written
        /// with bool.ToString, giving "True" or "False".
        /// </summary>
        public override XmlElement CreateXMLElement(XmlDocument document, MeasurementUnits units)
        {
            XmlElement xmlElement = document.CreateElement("case");
            XmlAttribute xmlAttribute = document.CreateAttribute("id");
            XmlAttribute xmlAttribute2 = document.CreateAttribute("name");
            XmlElement xmlElement2 = document.CreateElement("description");
            XmlElement xmlElement3 = document.CreateElement("side_shear_spring");
            XmlElement xmlElement4 = document.CreateElement("base_shear_spring");
            XmlElement xmlElement5 = document.CreateElement("base_moment_spring");
            XmlElement xmlElement6 = document.CreateElement("foundation_id");
            XmlElement xmlElement7 = document.CreateElement("geotechnical_id");
            XmlElement xmlElement8 = document.CreateElement("load_id");
            XmlElement xmlElement9 = document.CreateElement("performance_id");
            XmlElement xmlElement10 = document.CreateElement("backfill_id");
            xmlAttribute.Value = CaseID.ToString();
            xmlAttribute2.Value = CaseName;
            xmlElement2.InnerText = Description;
            xmlElement3.InnerText = SideShearSpring.ToString();
            xmlElement4.InnerText = BaseShearSpring.ToString();
            xmlElement5.InnerText = BaseMomentSpring.ToString();
            xmlElement6.InnerText = FoundationID.ToString();
            xmlElement7.InnerText = GeotechnicalID.ToString();
            xmlElement8.InnerText = LoadID.ToString();
            xmlElement9.InnerText = PerformanceID.ToString();
            xmlElement10.InnerText = BackfillID.ToString();
            xmlElement.Attributes.Append(xmlAttribute);
            xmlElement.Attributes.Append(xmlAttribute2);
            xmlElement.AppendChild(CreateEnumXmlElement(document, "pole_type", DirectEmbedded));
            xmlElement.AppendChild(xmlElement2);
            if (m_Parent == null || m_Parent.StructureType == CToolControl.ToolName.MFAD)
            {
                xmlElement.AppendChild(xmlElement3);
                if (DirectEmbedded == PoleType.INVALID)
                {
                    xmlElement.AppendChild(xmlElement4);
                    xmlElement.AppendChild(xmlElement5);
                }
            }
            // The depth is converted from feet into the requested units by the base-class helper.
            xmlElement.AppendChild(CreateUnitValueXmlElement(document, "last_depth_of_embedment", LastDepthOfEmbedment, "ft", units));
            xmlElement.AppendChild(xmlElement6);
            xmlElement.AppendChild(xmlElement7);
            xmlElement.AppendChild(xmlElement8);
            if (m_Parent == null || m_Parent.StructureType == CToolControl.ToolName.MFAD)
            {
                xmlElement.AppendChild(xmlElement9);
            }
            xmlElement.AppendChild(xmlElement10);
            return xmlElement;
        }

        /// <summary>
        /// Accepts only an element named "case" (in any letter case) and returns false for anything
        /// else, without reading it.
        /// </summary>
        public override bool LoadFromXml(XmlNode node, CFADDataSection parent)
        {
            bool result = node.Name.ToLower() == "case";
            if (result)
            {
                result &= ProcessXmlNode(node);
            }
            return result;
        }

        /// <summary>
        /// Recursive dispatcher. The "case" node sends each of its attributes and child elements
        /// back through this method, and each one is handled by its lower-cased name. Unknown names
        /// are skipped and count as success. Because "result &amp;=" always runs the right-hand
        /// side, one failed field does not stop the rest from loading.
        /// </summary>
        private bool ProcessXmlNode(XmlNode node)
        {
            bool result = true;
            switch (node.Name.ToLower())
            {
                case "case":
                    if (node.Attributes != null)
                    {
                        XmlNode node2 = default(XmlNode);
                        foreach (XmlNode item in node.Attributes)
                        {
                            node2 = item;
                            result &= ProcessXmlNode(node2);
                        }
                    }
                    if (node.HasChildNodes)
                    {
                        XmlNode node3 = default(XmlNode);
                        foreach (XmlNode childNode in node.ChildNodes)
                        {
                            node3 = childNode;
                            result &= ProcessXmlNode(node3);
                        }
                    }
                    break;
                case "id":
                    // long.Parse throws on text that is not a number, while the other numeric
                    // fields use TryParse and only make the result false.
                    CaseID = long.Parse(node.InnerText);
                    break;
                case "description":
                    m_Description = node.InnerText;
                    break;
                case "name":
                    CaseName = node.InnerText;
                    break;
                case "side_shear_spring":
                    result &= TryParse(node.InnerText, out m_SideShearSpring);
                    break;
                case "base_shear_spring":
                    result &= TryParse(node.InnerText, out m_BaseShearSpring);
                    break;
                case "base_moment_spring":
                    result &= TryParse(node.InnerText, out m_BaseMomentSpring);
                    break;
                case "foundation_id":
                    // The library IDs go only into the prelink fields; the library properties stay
                    // as they were.
                    result &= long.TryParse(node.InnerText, out m_FoundationIDPrelink);
                    break;
                case "geotechnical_id":
                    result &= long.TryParse(node.InnerText, out m_GeotechnicalIDPrelink);
                    break;
                case "load_id":
                    result &= long.TryParse(node.InnerText, out m_LoadIDPrelink);
                    break;
                case "performance_id":
                    result &= long.TryParse(node.InnerText, out m_PerformanceIDPrelink);
                    break;
                case "backfill_id":
                    result &= long.TryParse(node.InnerText, out m_BackfillIDPrelink);
                    break;
                case "pole_type":
                    result &= LoadXmlEnumValue(node, out m_DirectEmbedded);
                    break;
                case "last_depth_of_embedment":
                    // Writes the field directly, so unlike the LastDepthOfEmbedment setter it does
                    // not reset LastCompletedState.
                    result &= LoadXmlUnitValue(node, "ft", out m_FinalDepthOfEmbedment);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Keeps the two-way link consistent: the case leaves the old structure's Cases list and
        /// joins the new one. Contains checks stop it from being added twice. Assigning the current
        /// parent again does nothing.
        /// </summary>
        public CStructure Parent
        {
            get
            {
                return m_Parent;
            }
            set
            {
                if (m_Parent != value)
                {
                    if (m_Parent != null && m_Parent.Cases.Contains(this))
                    {
                        m_Parent.Cases.Remove(this);
                    }
                    m_Parent = value;
                    if (m_Parent != null && !m_Parent.Cases.Contains(this))
                    {
                        m_Parent.Cases.Add(this);
                    }
                }
            }
        }

        /// <summary>
        /// Reads and writes the base class's m_UID; it is the same value under a case-specific
        /// name.
        /// </summary>
        public long CaseID
        {
            get
            {
                return m_UID;
            }
            set
            {
                m_UID = value;
            }
        }

        public string CaseName
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }

        /// <summary>
        /// Same text as GetCasePath(), using the default " -&gt; " separator.
        /// </summary>
        public string CasePath
        {
            get
            {
                return GetCasePath(" -> ");
            }
        }

        public string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                m_Description = value;
            }
        }

        public PoleType DirectEmbedded
        {
            get
            {
                return m_DirectEmbedded;
            }
            set
            {
                m_DirectEmbedded = value;
            }
        }

        public bool LockLibraries
        {
            get
            {
                return m_LockLibraries;
            }
            set
            {
                m_LockLibraries = value;
            }
        }

        public bool SideShearSpring
        {
            get
            {
                return m_SideShearSpring;
            }
            set
            {
                m_SideShearSpring = value;
            }
        }

        public bool BaseShearSpring
        {
            get
            {
                return m_BaseShearSpring;
            }
            set
            {
                m_BaseShearSpring = value;
            }
        }

        public bool BaseMomentSpring
        {
            get
            {
                return m_BaseMomentSpring;
            }
            set
            {
                m_BaseMomentSpring = value;
            }
        }

        /// <summary>
        /// Setting a depth clears all progress flags, and it also clears LibraryChanged.
        /// </summary>
        public double LastDepthOfEmbedment
        {
            get
            {
                return m_FinalDepthOfEmbedment;
            }
            set
            {
                m_FinalDepthOfEmbedment = value;
                LastCompletedState = SequenceState.None;
            }
        }

        /// <summary>
        /// Returns 0 when no foundation is attached. The other library ID properties below follow
        /// the same rule.
        /// </summary>
        public long FoundationID
        {
            get
            {
                if (m_Foundation != null)
                {
                    return m_Foundation.UID;
                }
                return 0L;
            }
        }

        public CFoundation Foundation
        {
            get
            {
                return m_Foundation;
            }
            // The handler is removed from the old object before the swap, so later edits to that
            // object no longer reset this case. The state becomes LibraryChanged on every
            // assignment, even if the value is null or the same object. Re-assigning the same
            // object removes and then re-adds the handler, leaving a single subscription.
            set
            {
                if (m_Foundation != null)
                {
                    m_Foundation.DatabaseEntryChangedEvent -= FoundationChanged;
                }
                m_LastCompletedState = SequenceState.LibraryChanged;
                m_Foundation = value;
                if (m_Foundation != null)
                {
                    m_Foundation.DatabaseEntryChangedEvent += FoundationChanged;
                }
            }
        }

        public long GeotechnicalID
        {
            get
            {
                if (m_Geotechnical != null)
                {
                    return m_Geotechnical.UID;
                }
                return 0L;
            }
        }

        public CGeotechnical Geotechnical
        {
            get
            {
                return m_Geotechnical;
            }
            // Same swap and resubscribe steps as Foundation, for the geotechnical library.
            set
            {
                if (m_Geotechnical != null)
                {
                    m_Geotechnical.DatabaseEntryChangedEvent -= GeotechnicalChanged;
                }
                m_LastCompletedState = SequenceState.LibraryChanged;
                m_Geotechnical = value;
                if (m_Geotechnical != null)
                {
                    m_Geotechnical.DatabaseEntryChangedEvent += GeotechnicalChanged;
                }
            }
        }

        public long LoadID
        {
            get
            {
                if (m_Load != null)
                {
                    return m_Load.UID;
                }
                return 0L;
            }
        }

        public CLoad Load
        {
            get
            {
                return m_Load;
            }
            // Same swap and resubscribe steps as Foundation, for the load library.
            set
            {
                if (m_Load != null)
                {
                    m_Load.DatabaseEntryChangedEvent -= LoadChanged;
                }
                m_LastCompletedState = SequenceState.LibraryChanged;
                m_Load = value;
                if (m_Load != null)
                {
                    m_Load.DatabaseEntryChangedEvent += LoadChanged;
                }
            }
        }

        public long PerformanceID
        {
            get
            {
                if (m_Performance != null)
                {
                    return m_Performance.UID;
                }
                return 0L;
            }
        }

        public CPerformance Performance
        {
            get
            {
                return m_Performance;
            }
            // Same swap and resubscribe steps as Foundation, for the performance library.
            set
            {
                if (m_Performance != null)
                {
                    m_Performance.DatabaseEntryChangedEvent -= PerformanceChanged;
                }
                m_LastCompletedState = SequenceState.LibraryChanged;
                m_Performance = value;
                if (m_Performance != null)
                {
                    m_Performance.DatabaseEntryChangedEvent += PerformanceChanged;
                }
            }
        }

        public long BackfillID
        {
            get
            {
                if (m_Backfill != null)
                {
                    return m_Backfill.UID;
                }
                return 0L;
            }
        }

        public CBackfill Backfill
        {
            get
            {
                return m_Backfill;
            }
            // Same swap and resubscribe steps as Foundation, for the backfill library.
            set
            {
                if (m_Backfill != null)
                {
                    m_Backfill.DatabaseEntryChangedEvent -= BackfillChanged;
                }
                m_LastCompletedState = SequenceState.LibraryChanged;
                m_Backfill = value;
                if (m_Backfill != null)
                {
                    m_Backfill.DatabaseEntryChangedEvent += BackfillChanged;
                }
            }
        }

        public long ConcreteID
        {
            get
            {
                if (m_Concrete != null)
                {
                    return m_Concrete.UID;
                }
                return 0L;
            }
        }

        public CConcrete Concrete
        {
            get
            {
                return m_Concrete;
            }
            // Same swap and resubscribe steps as Foundation, for the concrete library.
            set
            {
                if (m_Concrete != null)
                {
                    m_Concrete.DatabaseEntryChangedEvent -= ConcreteChanged;
                }
                m_LastCompletedState = SequenceState.LibraryChanged;
                m_Concrete = value;
                if (m_Concrete != null)
                {
                    m_Concrete.DatabaseEntryChangedEvent += ConcreteChanged;
                }
            }
        }

        /// <summary>
        /// Foundation ID as read from XML. It stays 0 if the XML had no foundation_id element.
        /// </summary>
        public long PrelinkFoundationID => m_FoundationIDPrelink;

        public long PrelinkGeotechnicalID => m_GeotechnicalIDPrelink;

        public long PrelinkLoadID => m_LoadIDPrelink;

        public long PrelinkPerformanceID => m_PerformanceIDPrelink;

        public long PrelinkBackfillID => m_BackfillIDPrelink;

        public long PrelinkConcreteID => m_ConcreteIDPrelink;

        /// <summary>
        /// ID of the stored output data for this case. The case only copies and holds this value.
        /// </summary>
        public long OutputDataID
        {
            get
            {
                return m_OutputDataID;
            }
            set
            {
                m_OutputDataID = value;
            }
        }

        /// <summary>
        /// ID of the stored reports for this case. The case only copies and holds this value.
        /// </summary>
        public long ReportsID
        {
            get
            {
                return m_ReportsID;
            }
            set
            {
                m_ReportsID = value;
            }
        }

        public SequenceState LastCompletedState
        {
            get
            {
                return m_LastCompletedState;
            }
            set
            {
                // None and LibraryChanged (zero or negative) replace the whole state, while a
                // positive flag is ORed in. Example: Calculate (1) then Plot (2) gives 3, and
                // setting None afterwards resets it to 0. A flag set after LibraryChanged starts
                // from None.
                if (value <= SequenceState.None)
                {
                    m_LastCompletedState = value;
                }
                else
                {
                    m_LastCompletedState = (m_LastCompletedState < SequenceState.None ? SequenceState.None : m_LastCompletedState) | value;
                }
            }
        }

        /// <summary>
        /// Called through the DatabaseEntryChangedEvent subscription made in the Foundation setter.
        /// It marks the case LibraryChanged only if the sender's FoundationID matches the attached
        /// foundation's UID. The cast throws if the sender is not a CFoundation.
        /// </summary>
        public void FoundationChanged(CFADDataSection foundation)
        {
            if (FoundationID == ((CFoundation)foundation).FoundationID)
            {
                LastCompletedState = SequenceState.LibraryChanged;
            }
        }

        /// <summary>
        /// Same ID check as FoundationChanged, applied to the attached geotechnical library.
        /// </summary>
        public void GeotechnicalChanged(CFADDataSection geotechnical)
        {
            if (GeotechnicalID == ((CGeotechnical)geotechnical).GeotechnicalID)
            {
                LastCompletedState = SequenceState.LibraryChanged;
            }
        }

        /// <summary>
        /// Same ID check as FoundationChanged, applied to the attached load library.
        /// </summary>
        public void LoadChanged(CFADDataSection load)
        {
            if (LoadID == ((CLoad)load).LoadID)
            {
                LastCompletedState = SequenceState.LibraryChanged;
            }
        }

        /// <summary>
        /// Same ID check as FoundationChanged, applied to the attached performance library.
        /// </summary>
        public void PerformanceChanged(CFADDataSection performance)
        {
            if (PerformanceID == ((CPerformance)performance).PerformanceID)
            {
                LastCompletedState = SequenceState.LibraryChanged;
            }
        }

        /// <summary>
        /// Same ID check as FoundationChanged, applied to the attached backfill library.
        /// </summary>
        public void BackfillChanged(CFADDataSection backfill)
        {
            if (BackfillID == ((CBackfill)backfill).BackfillID)
            {
                LastCompletedState = SequenceState.LibraryChanged;
            }
        }

        /// <summary>
        /// Same ID check as FoundationChanged, applied to the attached concrete library.
        /// </summary>
        public void ConcreteChanged(CFADDataSection concrete)
        {
            if (ConcreteID == ((CConcrete)concrete).ConcreteID)
            {
                LastCompletedState = SequenceState.LibraryChanged;
            }
        }
    }
}
