/*
 * Holds one foundation's pole type and dimensions and moves that record between memory, the
 * database through CDatabase, XML and a label/value field list. Clone makes a dirty copy under a
 * name not yet used in CSystemState, while Copy and CopyFrom overwrite an existing instance, ID
 * included. Which dimensions are exported depends on the pole type: DirectEmbeddedPole writes
 * diameter and depth, and any other type also writes the above-ground height. XML loading walks
 * attributes and child elements recursively through processXMLNode, writing straight into the
 * backing fields. CheckForMultipleAssociations scans the case collection and asks the user to
 * confirm when several cases or a locked case use this foundation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Windows.Forms;

namespace TORDERIO
{
    public class CFoundation : CFADDataSection
    {
        /// <summary>
        /// Copied by Clone and Copy, like m_El, but neither is compared by Equals or written to XML
        /// or the data fields.
        /// </summary>
        private bool m_TORDERIOCalculatesEl;
        private double m_El;

        /// <summary>
        /// Dimensions start as NaN to mean unset; ValidEmbedmentRange treats them as feet, and the
        /// XML and data-field helpers receive them with the unit "ft".
        /// </summary>
        private double m_AboveGround;
        private double m_DepthOfEmbedment;
        private double m_DiameterOfShaft;
        private PoleType m_FoundationPoleType;
        

        /// <summary>
        /// Starts with ID 0, every dimension NaN, the DirectEmbeddedPole type and a clear
        /// DirtyFlag; ID 0 is also what Clone assigns and what CheckForMultipleAssociations skips.
        /// </summary>
        public CFoundation(bool loadingFromDatabase)
            : base(loadingFromDatabase)
        {
            DirtyFlag = false;
            m_UID = 0;
            m_AboveGround = double.NaN;
            m_DepthOfEmbedment = double.NaN;
            m_DiameterOfShaft = double.NaN;
            m_El = double.NaN;
            m_TORDERIOCalculatesEl = true;
            m_Name = "Unnamed";
            m_FoundationPoleType = PoleType.DirectEmbeddedPole;
        }

        public CFoundation Clone()
        {
            CFoundation foundation = new CFoundation(false);
            foundation.FoundationID = 0;
            foundation.Name = "Copy of " + m_Name;
            // Candidates run "Copy of X", then "Copy 2 of X", "Copy 3 of X" and so on until
            // getFoundationByName finds no match; only the numbered candidates are cut to 50
            // characters.
            int i = 2;
            while (CSystemState.getFoundationByName(foundation.Name) != null)
            {
                foundation.Name = "Copy " + i + " of " + m_Name;
                if (foundation.Name.Length > 50)
                { foundation.Name = foundation.Name.Substring(0, 50); }
                i++;
            }
            foundation.TORDERIOCalculatesEl = m_TORDERIOCalculatesEl;
            foundation.El = m_El;
            foundation.AboveGround = m_AboveGround;
            foundation.DepthOfEmbedment = m_DepthOfEmbedment;
            foundation.DiameterOfShaft = m_DiameterOfShaft;
            // The copy keeps ID 0 but is flagged dirty, unlike a freshly constructed foundation.
            foundation.DirtyFlag = true;
            foundation.FoundationPoleType = m_FoundationPoleType;

            return foundation;
        }

        /// <summary>
        /// Unlike Clone, carries over FoundationID and the name unchanged, so dest becomes a
        /// replica of source and is then flagged dirty; neither argument may be null.
        /// </summary>
        public static void Copy(CFoundation dest, CFoundation source)
        {
            dest.FoundationID = source.FoundationID;
            dest.FoundationName = source.FoundationName;
            dest.TORDERIOCalculatesEl = source.TORDERIOCalculatesEl;
            dest.El = source.El;
            dest.AboveGround = source.AboveGround;
            dest.DepthOfEmbedment = source.DepthOfEmbedment;
            dest.DiameterOfShaft = source.DiameterOfShaft;
            dest.FoundationPoleType = source.FoundationPoleType;
            dest.DirtyFlag = true;
        }

        /// <summary>
        /// Sources of any other section type are ignored without error.
        /// </summary>
        public override void CopyFrom(CFADDataSection source)
        {
            if (source is CFoundation)
                Copy(this, (CFoundation)source);
        }

        #region Properties
        public long FoundationID
        {
            get { return m_UID; }
            set { m_UID = value; }
        }

        public string FoundationName
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public bool TORDERIOCalculatesEl
        {
            get { return m_TORDERIOCalculatesEl; }
            set { m_TORDERIOCalculatesEl = value; }
        }

        public double El
        {
            get { return m_El; }
            set { m_El = value; }
        }

        public double AboveGround
        {
            get { return m_AboveGround; }
            set { m_AboveGround = value; }
        }

        public double DepthOfEmbedment
        {
            get { return m_DepthOfEmbedment; }
            set { m_DepthOfEmbedment = value; }
        }

        public double DiameterOfShaft
        {
            get { return m_DiameterOfShaft; }
            set { m_DiameterOfShaft = value; }
        }

        public PoleType FoundationPoleType
        {
            get { return m_FoundationPoleType; }
            set { m_FoundationPoleType = value; }
        }
        #endregion
        /// <summary>
        /// AboveGround is compared only for embedded foundation poles, since it is not shown or
        /// exported for the other type. El, TORDERIOCalculatesEl and ID are not compared at all. Because
        /// the depth of embedment is compared with Equals, two unset (NaN) depths count as equal.
        /// </summary>
        public override bool Equals(CFADDataSection obj)
        {
            // Anything that is not a CFoundation, null included, compares unequal.
            bool toReturn = obj is CFoundation;
            if (toReturn)
            {
                CFoundation other = (CFoundation)obj;
                toReturn &= FoundationName == other.FoundationName;
                toReturn &= FoundationPoleType == other.FoundationPoleType;
                // Double Equals is used so an unset NaN diameter matches another NaN, which ==
                // would reject.
                toReturn &= DiameterOfShaft.Equals(other.DiameterOfShaft);
                toReturn &= DepthOfEmbedment.Equals(other.DepthOfEmbedment);
                // AboveGround joins the comparison only when this instance is a DrilledShaft;
                // since pole types must already match, the other instance is then the same type
                // whenever the result can still be true.
                if (FoundationPoleType == PoleType.DrilledShaft)
                {
                    toReturn &= AboveGround.Equals(other.AboveGround);
                }
            }
            return toReturn;
        }
        /// <summary>
        /// Chooses update or insert by ExistsInDatabase and returns that CDatabase call's result.
        /// </summary>
        public override bool SaveToDatabase()
        {
            bool success = true;
            if (ExistsInDatabase)
                success &= CDatabase.UpdateFoundation(this);
            else
                success &= CDatabase.AddFoundation(this, true);
            return success;
        }

        public override Dictionary<string, string> GetDataFields(MeasurementUnits units)
        {
            Dictionary<string, string> toReturn = new Dictionary<string,string>();
            toReturn.Add("Name", Name);
            toReturn.Add("Type", FoundationPoleType.ToString());

            // Every type other than DirectEmbeddedPole takes the else branch, which labels the
            // diameter Shaft Diameter and adds Above Ground.
            if (FoundationPoleType == PoleType.DirectEmbeddedPole)
            {
                AddValueToDataField("Outside Base Diameter", DiameterOfShaft, "ft", units, toReturn);
                AddValueToDataField("Depth Embedment", DepthOfEmbedment, "ft", units, toReturn);
            }
            else
            {
                AddValueToDataField("Shaft Diameter", DiameterOfShaft, "ft", units, toReturn);
                AddValueToDataField("Above Ground", AboveGround, "ft", units, toReturn);
                AddValueToDataField("Depth Embedment", DepthOfEmbedment, "ft", units, toReturn);
            }

            return toReturn;
        }

        /// <summary>
        /// Each limit is the shaft diameter times its multiplier, shown in the chosen units with
        /// the other system in parentheses. Example: diameter 2 ft with multipliers 4 and 6 gives
        /// "8.0ft (2.4m) - 12.0ft (3.7m)" in imperial and "2.4m (8.0ft) - 3.7m (12.0ft)" in metric.
        /// </summary>
        public string ValidEmbedmentRange(MeasurementUnits units, double MinMultiplier, double MaxMultiplier)
        {

            StringBuilder toReturn = new StringBuilder();
            double maxDepthFT = (m_DiameterOfShaft * MaxMultiplier);
            double minDepthFT = (m_DiameterOfShaft * MinMultiplier);
            double maxDepthM = UnitConverter.convert(maxDepthFT, "ft", "m");
            double minDepthM = UnitConverter.convert(minDepthFT, "ft", "m");
            if (units == MeasurementUnits.Metric)
            {
                // A NaN multiplier drops that end of the range and the " - " separator appears
                // only when both ends do, so two NaN multipliers yield an empty string.
                if (!double.IsNaN(MinMultiplier))
                {
                    toReturn.Append(minDepthM.ToString("0.0")).Append("m (").Append(minDepthFT.ToString("0.0")).Append("ft)");
                }
                if (!double.IsNaN(MinMultiplier) && !double.IsNaN(MaxMultiplier))
                {
                    toReturn.Append(" - ");
                }
                if (!double.IsNaN(MaxMultiplier))
                {
                    toReturn.Append(maxDepthM.ToString("0.0")).Append("m (").Append(maxDepthFT.ToString("0.0")).Append("ft)");
                }
            }
            else
            {
                if (!double.IsNaN(MinMultiplier))
                {
                    toReturn.Append(minDepthFT.ToString("0.0")).Append("ft (").Append(minDepthM.ToString("0.0")).Append("m)");
                }
                if (!double.IsNaN(MinMultiplier) && !double.IsNaN(MaxMultiplier))
                {
                    toReturn.Append(" - ");
                }
                if (!double.IsNaN(MaxMultiplier))
                {
                    toReturn.Append(maxDepthFT.ToString("0.0")).Append("ft (").Append(maxDepthM.ToString("0.0")).Append("m)");
                }
            }
            return toReturn.ToString();
        }
        /// <summary>
        /// Linear scan of every case in CSystemState.CaseCollection, matching on FoundationID.
        /// </summary>
        public List<CCase> GetAssociatedCases()
        {
            List<CCase> toReturn = new List<CCase>();            
            foreach (CCase c in CSystemState.CaseCollection.Values)
            {
                if (c.FoundationID == FoundationID)
                    toReturn.Add(c);
            }
            return toReturn;            
        }
        public bool CheckForMultipleAssociations()
        {
            return CheckForMultipleAssociations(@"Foundation is associated with multiple or locked* cases:");
        }
        /// <summary>
        /// Returns false only when the warning is shown and the user presses Cancel; ID 0, at most
        /// one case with none locked, or an OK answer all return true.
        /// </summary>
        public bool CheckForMultipleAssociations(string header)
        {
            if (FoundationID != 0)
            {
                bool hasLockedCase = false;
                int numberofCases = 0;

                StringBuilder caseList = new StringBuilder(header);
                caseList.Append('\n');
                foreach (CCase c in GetAssociatedCases())
                {
                    numberofCases++;
                    // Only the first ten case paths are listed, each locked one marked with "*";
                    // with 13 cases, ten paths are followed by "Plus 3 additional cases".
                    if (numberofCases <= 10)
                    {
                        caseList.Append("\n");
                        caseList.Append(c.CasePath);
                        if (c.LockLibraries)
                        {
                            caseList.Append("*");
                            hasLockedCase = true;
                        }
                    }
                    else
                    {
                        // Locked cases past the tenth still set hasLockedCase, so they raise the
                        // warning though they are not listed.
                        if (c.LockLibraries)
                        {
                            hasLockedCase = true;
                        }
                    }
                }
                if (numberofCases > 10)
                {
                    caseList.Append("\nPlus ");
                    caseList.Append(numberofCases - 10);
                    caseList.Append(" additional cases");
                }

                // The && short-circuits, so the message box appears only for several cases or any
                // locked case.
                if ((numberofCases > 1 || hasLockedCase) && MessageBox.Show(CSystemState.getLastOpenTopMostForm(), caseList.ToString(), "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)==DialogResult.Cancel)
                {
                    return false;
                }
            }
            return true;
        }


      

        /// <summary>
        /// Writes id and name as attributes and pole_type plus the type's dimensions as child
        /// elements, using the names processXMLNode reads back.
        /// </summary>
        public override XmlElement CreateXMLElement(XmlDocument document, MeasurementUnits units)
        {
            XmlElement element = document.CreateElement("foundation");
            XmlAttribute id = document.CreateAttribute("id");
            XmlAttribute name = document.CreateAttribute("name");

            id.Value = FoundationID.ToString();
            name.Value = FoundationName;

            element.Attributes.Append(id);
            element.Attributes.Append(name);

            element.AppendChild(CreateEnumXmlElement(document, "pole_type", FoundationPoleType));

            if (FoundationPoleType == PoleType.DirectEmbeddedPole)
            {
                element.AppendChild(CreateUnitValueXmlElement(document, "outside_base_diameter_of_pole", DiameterOfShaft, "ft", units));
                element.AppendChild(CreateUnitValueXmlElement(document, "depth_embedment", DepthOfEmbedment, "ft", units));
            }
            else
            {
                element.AppendChild(CreateUnitValueXmlElement(document, "diameter_shaft", DiameterOfShaft, "ft", units));
                element.AppendChild(CreateUnitValueXmlElement(document, "above_ground", AboveGround, "ft", units));
                element.AppendChild(CreateUnitValueXmlElement(document, "depth_embedment", DepthOfEmbedment, "ft", units));
            }
            return element;
        }

        public override string ToString()
        {
            return Name;
        }

        public override bool LoadFromXml(System.Xml.XmlNode node, CFADDataSection parent)
        {
            // Only an element named foundation, in any letter case, is accepted; parent is not
            // used.
            bool success = (node.Name.ToLower() == "foundation");
            if (success)
            {
                success &= processXMLNode(node);
            }
            return success;
        }
        /// <summary>
        /// Dispatches on the lowercased node name, recursing from the foundation element into its
        /// attributes and children through one switch. Because &amp;= evaluates its right side,
        /// every node is read even after a failure, and the result is false if any parse failed;
        /// unrecognised names are ignored and leave the result unchanged.
        /// </summary>
        private bool processXMLNode(XmlNode node)
        {
            bool success = true;
            switch (node.Name.ToLower())
            {
                case "foundation":
                    if (node.Attributes != null)
                    {
                        foreach (XmlNode subnode in node.Attributes)
                        {
                            success &= processXMLNode(subnode);
                        }
                    }
                    if (node.HasChildNodes)
                    {
                        foreach (XmlNode subnode in node.ChildNodes)
                        {
                            success &= processXMLNode(subnode);
                        }
                    }
                    break;
                case "id":
                    // id and name read node.Value, which holds the text of the attribute nodes
                    // that CreateXMLElement writes.
                    success &= long.TryParse(node.Value, out m_UID);
                    break;
                case "name":
                    this.FoundationName = node.Value;
                    break;
                case "pole_type":
                    success &= LoadXmlEnumValue<PoleType>(node, out m_FoundationPoleType);
                    break;
                // Both outside_base_diameter_of_pole and diameter_shaft fill m_DiameterOfShaft,
                // matching the name each pole type is exported under.
                case "outside_base_diameter_of_pole":
                    success &= LoadXmlUnitValue(node, "ft", out m_DiameterOfShaft);
                    break;
                case "depth_embedment":
                    success &= LoadXmlUnitValue(node, "ft", out m_DepthOfEmbedment);
                    break;
                case "diameter_shaft":
                    success &= LoadXmlUnitValue(node, "ft", out m_DiameterOfShaft);
                    break;
                case "above_ground":
                    success &= LoadXmlUnitValue(node, "ft", out m_AboveGround);
                    break;
            }
            return success;
        }

    }
}
