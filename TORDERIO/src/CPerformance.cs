/*
 * Describes a set of performance limits (total and nonrecoverable deflection and rotation) that
 * cases reference by PerformanceID. A limit left at NaN means it is not set, and the load ratio
 * skips such limits. Instances are cloned, copied, compared, saved through CDatabase and written
 * to or read from XML. CheckForMultipleAssociations asks the user to confirm when the set is
 * shared by several cases or used by a locked one. A static helper gives top deflection from a
 * rotation using the algorithm's center of rotation and shaft width.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace TORDERIO
{
    public class CPerformance : CFADDataSection
    {
        private double m_TotalDeflection;
        private double m_TotalRotation;
        private double m_NonrecoverableDeflection;
        private double m_NonrecoverableRotation;

        /// <summary>
        /// New sets start with ID 0, the name "Unnamed", no limits set (all NaN) and a cleared
        /// dirty flag.
        /// </summary>
        public CPerformance(bool loadingFromDatabase)
            : base(loadingFromDatabase)
        {
            this.DirtyFlag = false;
            this.m_UID = 0;
            this.m_Name = "Unnamed";
            this.m_TotalDeflection = Double.NaN;
            this.m_TotalRotation = Double.NaN;
            this.m_NonrecoverableDeflection = Double.NaN;
            this.m_NonrecoverableRotation = Double.NaN;
        }

        /// <summary>
        /// Returns an unsaved copy with ID 0 and the dirty flag set. Its name starts as "Copy of
        /// &lt;name&gt;"; while CSystemState.getFoundationByName finds that name, it tries "Copy 2
        /// of", "Copy 3 of" and so on, cut to 50 characters.
        /// </summary>
        public CPerformance Clone()
        {
            CPerformance clone = new CPerformance(false);

            clone.PerformanceID = 0;
            clone.Name = "Copy of " + m_Name;

            int copyNumber = 2;
            while (CSystemState.getFoundationByName(clone.Name) != null)
            {
                clone.Name = "Copy " + copyNumber.ToString() + " of " + m_Name;
                if (clone.Name.Length > 50)
                {
                    clone.Name = clone.Name.Substring(0, 50);
                }
                ++copyNumber;
            }

            clone.TotalDeflection = this.TotalDeflection;
            clone.TotalRotation = this.TotalRotation;
            clone.NonrecoverableDeflection = this.NonrecoverableDeflection;
            clone.m_NonrecoverableRotation = this.NonrecoverableRotation;

            clone.DirtyFlag = true;

            return clone;
        }

        /// <summary>
        /// Copies the name and all four limits but not the ID, and marks dest dirty.
        /// </summary>
        public static void Copy(CPerformance dest, CPerformance source)
        {
            dest.Name = source.Name;
            dest.TotalDeflection = source.TotalDeflection;
            dest.TotalRotation = source.TotalRotation;
            dest.NonrecoverableDeflection = source.NonrecoverableDeflection;
            dest.NonrecoverableRotation = source.NonrecoverableRotation;
            dest.DirtyFlag = true;
        }
        /// <summary>
        /// Sources of any other type are ignored.
        /// </summary>
        public override void CopyFrom(CFADDataSection source)
        {
            if (source is CPerformance)
            {
                CPerformance.Copy(this, (CPerformance)source);
            }
        }
        /// <summary>
        /// Doubles are compared with Equals, so two unset (NaN) limits count as equal, which ==
        /// would not do.
        /// </summary>
        public override bool Equals(CFADDataSection obj)
        {
            bool equals = (obj is CPerformance);
            if (equals)
            {
                CPerformance data = (CPerformance)obj;

                equals &= (this.Name == data.Name);
                equals &= this.TotalDeflection.Equals(data.TotalDeflection);
                equals &= this.TotalRotation.Equals(data.TotalRotation);
                equals &= this.NonrecoverableDeflection.Equals(data.NonrecoverableDeflection);
                equals &= this.NonrecoverableRotation.Equals(data.NonrecoverableRotation);

            }
            return equals;
        }

        public override bool SaveToDatabase()
        {
            bool success = true;
            if (this.ExistsInDatabase)
            {
                success &= CDatabase.UpdatePerformance(this);
            }
            else
            {
                success &= CDatabase.AddPerformance(this, true);
            }
            return success;
        }

        /// <summary>
        /// Deflections are passed in inches and rotations in degrees, together with the display
        /// units.
        /// </summary>
        public override Dictionary<string, string> GetDataFields(MeasurementUnits units)
        {
            Dictionary<string, string> dataFields = new Dictionary<string, string>();
            dataFields.Add("Name", Name);
            AddValueToDataField("Total Deflection", TotalDeflection, "in", units, dataFields);
            AddValueToDataField("Total Rotation", TotalRotation, "deg", units, dataFields);
            AddValueToDataField("Nonrecoverable Deflection", NonrecoverableDeflection, "in", units, dataFields);
            AddValueToDataField("Nonrecoverable Rotation", NonrecoverableRotation, "deg", units, dataFields);
            return dataFields;
        }

        /// <summary>
        /// Scans every case in CSystemState.CaseCollection for this PerformanceID.
        /// </summary>
        public List<CCase> GetAssociatedCases()
        {
            List<CCase> associatedCases = new List<CCase>();
            foreach (CCase loadCase in CSystemState.CaseCollection.Values)
            {
                if (loadCase.PerformanceID == this.PerformanceID)
                {
                    associatedCases.Add(loadCase);
                }
            }

            return associatedCases;
        }

        /// <summary>
        /// Returns false only when the user cancels the warning; ID 0 skips the check. The message
        /// lists the first 10 case paths, marking locked ones with *, then counts the rest; it is
        /// shown when more than one case uses the set or any case is locked. Example: 12 cases list
        /// 10 paths plus "Plus 2 additional cases".
        /// </summary>
        public bool CheckForMultipleAssociations()
        {
            if (this.PerformanceID != 0)
            {
                bool locked = false;
                int count = 0;
                StringBuilder warningMessage = new StringBuilder("Performance is associated with multiple cases:\n");

                foreach (CCase loadCase in this.GetAssociatedCases())
                {
                    ++count;
                    if (count <= 10)
                    {
                        warningMessage.Append("\n");
                        warningMessage.Append(loadCase.CasePath);
                        if (loadCase.LockLibraries)
                        {
                            warningMessage.Append("*");
                            locked = true;
                        }
                    }
                    else if (loadCase.LockLibraries)
                    {
                        locked = true;
                    }

                }

                if (count > 10)
                {
                    warningMessage.Append("\nPlus ");
                    warningMessage.Append(count - 10);
                    warningMessage.Append(" additional cases");
                }

                if (count > 1 || locked)
                {
                    System.Windows.Forms.DialogResult result;

                    result = System.Windows.Forms.MessageBox.Show(CSystemState.getLastOpenTopMostForm(), warningMessage.ToString(), "Warning", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning);
                    
                    if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Id and name become attributes and the four limits child elements; deflections get the
        /// units argument, rotations are written in degrees without it.
        /// </summary>
        public override XmlElement CreateXMLElement(XmlDocument document, MeasurementUnits units)
        {
            XmlElement perfElement = document.CreateElement("performance");
            XmlAttribute idAttribute = document.CreateAttribute("id");
            XmlAttribute nameAttribute = document.CreateAttribute("name");

            idAttribute.Value = this.PerformanceID.ToString();
            nameAttribute.Value = this.Name;

            perfElement.Attributes.Append(idAttribute);
            perfElement.Attributes.Append(nameAttribute);

            perfElement.AppendChild(CreateUnitValueXmlElement(document, "total_deflection", this.TotalDeflection, "in", units));
            perfElement.AppendChild(CreateUnitValueXmlElement(document, "total_rotation", this.TotalRotation, "deg"));
            perfElement.AppendChild(CreateUnitValueXmlElement(document, "nonrecoverable_deflection", this.NonrecoverableDeflection, "in", units));
            perfElement.AppendChild(CreateUnitValueXmlElement(document, "nonrecoverable_rotation", this.NonrecoverableRotation, "deg"));

            return perfElement;
        }
        /// <summary>
        /// Accepts only a node named performance, in any letter case.
        /// </summary>
        public override bool LoadFromXml(XmlNode node, CFADDataSection parent)
        {
            bool success = node.Name.ToLower() == "performance";
            if (success)
            {
                success &= ProcessXmlNode(node);
            }

            return success;
        }

        /// <summary>
        /// Recursive: the performance node passes each attribute and child back through this
        /// switch. Unknown names leave success unchanged; a bad id or unit value makes it false
        /// while later fields still load.
        /// </summary>
        private bool ProcessXmlNode(XmlNode node)
        {
            bool success = true;

            switch (node.Name.ToLower())
            {
                case "performance":
                    if (node.Attributes != null)
                    {
                        foreach (XmlNode subNode in node.Attributes)
                        {
                            success &= ProcessXmlNode(subNode);
                        }
                    }

                    if (node.HasChildNodes)
                    {
                        foreach (XmlNode subNode in node.ChildNodes)
                        {
                            success &= ProcessXmlNode(subNode);
                        }
                    }
                    break;
                case "id":
                    success &= Int64.TryParse(node.InnerText, out this.m_UID);
                    break;
                case "name":
                    this.Name = node.InnerText;
                    break;
                case "total_deflection":
                    success &= LoadXmlUnitValue(node, "in", out this.m_TotalDeflection);
                    break;
                case "total_rotation":
                    success &= LoadXmlUnitValue(node, "deg", out this.m_TotalRotation);
                    break;
                case "nonrecoverable_deflection":
                    success &= LoadXmlUnitValue(node, "in", out this.m_NonrecoverableDeflection);
                    break;
                case "nonrecoverable_rotation":
                    success &= LoadXmlUnitValue(node, "deg", out this.m_NonrecoverableRotation);
                    break;
            }

            return success;
        }
        public override string ToString()
        {
            return this.Name;
        }

        #region STATIC Functions
        /// <summary>
        /// Top deflection for a rotation in radians about a center c below ground, for width B. At
        /// rotation 0 the tangent term is B / 2c, so (c / B)(B / 2c) − 0.5 = 0 and the deflection
        /// is zero.
        /// </summary>
        public static double CalculateDeflection(double rotation, CAlgorithms algorithm)
        {
            double center_of_rotation = algorithm.FindCenterOfRotation();                               /*  distance from top of ground to center of rotation  */
            double B = algorithm.EqDiameterOfShaft;                                                                     /*  B is diameter for CCS, but width for others     */
            double deltaY = B * Math.Cos(rotation) * ((center_of_rotation / B) * Math.Tan(rotation + Math.Atan(B / (2 * center_of_rotation))) - 0.5);           /*  lateral deflection of the top of the pole       */

            return deltaY;
        }

        public static double CalculateRotation(double deflection, CAlgorithms algorithm)
        {
            double B = algorithm.EqDiameterOfShaft;
            double center_of_rotation = algorithm.FindCenterOfRotation();
            return Double.NaN;
        }
        #endregion
        #region Accessors - Performance
        /// <summary>
        /// Cases refer to the set by this ID, stored in the base class's m_UID.
        /// </summary>
        public long PerformanceID
        {
            get { return m_UID; }
            set { m_UID = value; }
        }
        public double TotalDeflection
        {
            get { return m_TotalDeflection; }
            set { m_TotalDeflection = value; }
        }
        public double TotalRotation
        {
            get { return m_TotalRotation; }
            set { m_TotalRotation = value; }
        }
        public double NonrecoverableDeflection
        {
            get { return m_NonrecoverableDeflection; }
            set { m_NonrecoverableDeflection = value; }
        }
        public double NonrecoverableRotation
        {
            get { return m_NonrecoverableRotation; }
            set { m_NonrecoverableRotation = value; }
        }
        #endregion
    }
}
