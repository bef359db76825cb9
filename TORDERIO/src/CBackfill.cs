/*
 * Holds the properties of the backfill in the annulus around a drilled pier, treated as either
 * soil or concrete, with NaN marking values not yet set. Negative ShearStrength or Pressuremeter
 * values are markers that the real number must be derived from ConcreteStrength, and the setters
 * keep BackfillSoil in step with those markers. An instance is written to XML by CreateXMLElement
 * and read back by ProcessXmlNode, flattened to CSV fields by GetDataFields, and saved through
 * CDatabase. Clone and Copy duplicate the properties, while GetAssociatedCases and
 * CheckForMultipleAssociations scan the cases in CSystemState to warn before a shared backfill is
 * changed.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace TORDERIO
{
    public class CBackfill:CFADDataSection
    {
        /// <summary>
        /// Drilled diameter of a pier in feet
        /// </summary>
        private double m_DrillDiameter;
        /// <summary>
        /// Thickness of an annulus around a pier in feet
        /// </summary>
        private double m_AnnulusThickness;
        /// <summary>
        /// Soil unit weight including saturation in pounds per cubic foot
        /// </summary>
        private double m_TotalUnitWeight;
        /// <summary>
        /// Pressuremeter
        /// </summary>
        private double m_Pressuremeter;
        /// <summary>
        /// Soil friction angles measured in degrees
        /// </summary>
        private double m_FrictionAngle;
        /// <summary>
        /// Soil shear strength for undrained conditions in kips per square foot
        /// </summary>
        private double m_ShearStrength;
        /// <summary>
        /// Ignored when storying in DB.  Used for importing backfill from 4.3.3.X
        /// </summary>
        private double m_ConcreteStrength;
        /// <summary>
        /// If True, backfill considered soil. else backfill considered concrete
        /// </summary>
        private bool m_BackfillSoil = true;
        public CBackfill(bool loadingFromDatabase):base(loadingFromDatabase)
        {
            //derived
            DirtyFlag = false;
            // An ID of 0 marks a backfill with no database identity; CheckForMultipleAssociations
            // skips its case scan for such records.
            m_UID = 0;
            m_BackfillSoil = true;
            m_DrillDiameter = double.NaN;
            m_AnnulusThickness = double.NaN;
            m_TotalUnitWeight = double.NaN;
            m_Pressuremeter = double.NaN;
            m_FrictionAngle = double.NaN;
            m_ShearStrength = double.NaN;
            // ConcreteStrength starts at 0 rather than NaN, so a derived value from
            // Pressuremeter_NumericValue or ShearStrength_NumericValue on an untouched record
            // comes out as 0 instead of NaN.
            m_ConcreteStrength = 0;
        }

        /// <summary>
        /// Copy does not carry over the name or ID, so Clone sets both itself: the copy gets ID 0
        /// and a name that no loaded backfill uses yet.
        /// </summary>
        public CBackfill Clone()
        {
            CBackfill thisBackfill = new CBackfill(false);

            thisBackfill.BackfillID = 0;
            thisBackfill.Name = "Copy of " + this.m_Name;

            int i = 2;

            // Candidate names run "Copy of X", then "Copy 2 of X", "Copy 3 of X" and so on until
            // CSystemState.getBackfillByName finds no match.
            while (CSystemState.getBackfillByName(thisBackfill.Name) != null)
            {
                thisBackfill.Name = "Copy " + i.ToString() + " of " + this.m_Name;
                // Only the numbered candidates are cut to 50 characters; the first "Copy of" name
                // is used at whatever length it has.
                if (thisBackfill.Name.Length > 50)
                {
                    thisBackfill.Name = thisBackfill.Name.Substring(0, 50);
                }
                i++;
            }

            Copy(thisBackfill, this);

            thisBackfill.DirtyFlag = true;
            return thisBackfill;
        }

        /// <summary>
        /// BackfillSoil is assigned after Pressuremeter and ShearStrength because those setters can
        /// force the flag to false; setting it last leaves dest with the source's flag. For a
        /// concrete source with ShearStrength -2 and Pressuremeter -1, both setters clear the flag
        /// and the final assignment keeps it false without clamping anything.
        /// </summary>
        public static void Copy(CBackfill dest, CBackfill source)
        {
            dest.DrillDiameter = source.DrillDiameter;
            dest.AnnulusThickness = source.AnnulusThickness;
            dest.TotalUnitWeight = source.TotalUnitWeight;
            dest.Pressuremeter = source.Pressuremeter;
            dest.FrictionAngle = source.FrictionAngle;
            dest.ShearStrength = source.ShearStrength;
            dest.BackfillSoil = source.BackfillSoil;
            dest.ConcreteStrength = source.ConcreteStrength;
            dest.DirtyFlag = true;
        }

        /// <summary>
        /// A source that is not a CBackfill is ignored without error and leaves this instance
        /// unchanged.
        /// </summary>
        public override void CopyFrom(CFADDataSection source)
        {
            if (source is CBackfill)
            {
                Copy(this, (CBackfill)source);
            }
        }

        /// <summary>
        /// DrillDiameter is not compared. Fields both still at their NaN default count as equal.
        /// </summary>
        public override bool Equals(CFADDataSection obj)
        {
            bool test = (obj is CBackfill);
            if (test)
            {
                CBackfill source = (CBackfill)obj;

                test &= this.BackfillSoil == source.BackfillSoil;
                test &= this.AnnulusThickness.Equals(source.AnnulusThickness);
                test &= this.TotalUnitWeight.Equals(source.TotalUnitWeight);
                test &= this.Pressuremeter.Equals(source.Pressuremeter);
                // Both branches compare ShearStrength; only the second property differs,
                // FrictionAngle for soil and ConcreteStrength for concrete.
                if (this.BackfillSoil)
                {
                    test &= this.ShearStrength.Equals(source.ShearStrength);
                    test &= this.FrictionAngle.Equals(source.FrictionAngle);
                }
                else
                {
                    test &= this.ShearStrength.Equals(source.ShearStrength);
                    test &= ConcreteStrength.Equals(source.ConcreteStrength);
                }
            }
            return test;
        }

        /// <summary>
        /// Values are stored in feet, pcf, ksi, ksf, degrees and psi, and each unit string tells
        /// CreateUnitValueXmlElement which stored unit to convert from for the requested
        /// measurement system.
        /// </summary>
        public override XmlElement CreateXMLElement(XmlDocument document, MeasurementUnits units)
        {
            XmlElement root = document.CreateElement("backfill");
            //attributes
            XmlAttribute xmlID = document.CreateAttribute("id");
            // The ID and name are written as attributes, and ProcessXmlNode reads them back
            // through its "id" and "name" cases.
            XmlAttribute xmlName = document.CreateAttribute("name");

            //backfill_soil
            XmlElement xmlBackfillSoil = document.CreateElement("backfill_soil");

            xmlID.Value = this.BackfillID.ToString();
            xmlName.Value = this.BackfillName;
            xmlBackfillSoil.InnerText = this.BackfillSoil.ToString();

            root.Attributes.Append(xmlID);
            root.Attributes.Append(xmlName);
            root.AppendChild(xmlBackfillSoil);

            root.AppendChild(CreateUnitValueXmlElement(document, "annulus_thickness", AnnulusThickness, "ft", units));
            root.AppendChild(CreateUnitValueXmlElement(document, "total_unit_weight", TotalUnitWeight, "pcf", units));
            // The deformation_modulus element carries Pressuremeter, including its -1 marker when
            // the backfill is concrete.
            root.AppendChild(CreateUnitValueXmlElement(document, "deformation_modulus", Pressuremeter, "ksi", units));

            if (this.BackfillSoil)
            {
                root.AppendChild(CreateUnitValueXmlElement(document, "undrained_shear_strength", ShearStrength, "ksf", units));
                // The friction angle is passed without the measurement system, so it is always
                // written in degrees.
                root.AppendChild(CreateUnitValueXmlElement(document, "friction_angle", FrictionAngle, "deg"));
            }
            else
            {
                root.AppendChild(CreateUnitValueXmlElement(document, "effective_shear_strength", ShearStrength, "ksf", units));
                // The capitalised element name still reads back, because ProcessXmlNode lowercases
                // node names before matching them.
                root.AppendChild(CreateUnitValueXmlElement(document, "Concrete_strength", ConcreteStrength, "psi", units));
            }
            return root;
        }

        public override string ToString()
        {
            return Name;
        }

        public override bool SaveToDatabase()
        {
            bool test = true;

            // ExistsInDatabase chooses between updating the existing row and adding a new one, and
            // the method returns whichever CDatabase call's result.
            if (ExistsInDatabase)
            {
                test &= CDatabase.UpdateBackfill(this);
            }
            else
            {
                test &= CDatabase.AddBackfill(this, true);
            }
            return test;
        }

        /// <summary>
        /// Returns a list of fields and values associated with the instance for things the require a table.  Used for building CSV files.
        /// </summary>
        /// <param name="units">Measurement system</param>
        /// <returns>Dictionary of string, string pairs</returns>
        public override Dictionary<string, string> GetDataFields(MeasurementUnits units)
        {
            Dictionary<string, string> returnValue = new Dictionary<string, string>();

            returnValue.Add("Name", this.BackfillName);
            // The CSV fields choose soil or concrete properties the same way as CreateXMLElement,
            // so each row lists either friction angle or concrete strength, never both.
            returnValue.Add("Backfill", (this.BackfillSoil ? "Soil" : "Concrete"));

            AddValueToDataField("Annulus Thickness", AnnulusThickness, "ft", units, returnValue);
            AddValueToDataField("Total Unit Weight", TotalUnitWeight, "pcf", units, returnValue);
            AddValueToDataField("Deformation Modulus", Pressuremeter, "ksi", units, returnValue);

            if (this.BackfillSoil)
            {
                AddValueToDataField("Undrained Shear Strength", ShearStrength, "ksf", units, returnValue);
                AddValueToDataField("Friction Angle", FrictionAngle, "deg", units, returnValue);
            }
            else
            {
                AddValueToDataField("Effective Shear Strength", ShearStrength, "ksf", units, returnValue);
                AddValueToDataField("Concrete Strength", ConcreteStrength, "psi", units, returnValue);
            }

            return returnValue;
        }

        /// <summary>
        /// Scans every loaded case and matches on BackfillID, so the result is only as complete as
        /// CSystemState.CaseCollection.
        /// </summary>
        public List<CCase> GetAssociatedCases()
        {
            List<CCase> returnValue = new List<CCase>();

            foreach (CCase lCase in CSystemState.CaseCollection.Values)
            {
                if (lCase.BackfillID == this.BackfillID)
                {
                    returnValue.Add(lCase);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Method checks to see if a backfill is associated with multiple cases.  This could leave the
        /// user unknowingly loading a case with a backfill they don't expect.
        /// </summary>
        /// <returns></returns>
        public bool CheckForMultipleAssociations()
        {
            // A backfill with ID 0 skips the scan and returns true, so no warning dialog appears
            // for it.
            if (this.BackfillID != 0)
            {
                bool lockmsg = false;
                int associations = 0;

                System.Text.StringBuilder message = new System.Text.StringBuilder("Backfill is associated with multiple cases:\n");
                foreach (CCase lcase in GetAssociatedCases())
                {
                    associations++;
                    // Only the first ten case paths go into the message, with "*" marking cases
                    // that lock their libraries; later cases are just counted, though a locked one
                    // still sets lockmsg. With 13 cases the message lists ten paths and ends "Plus
                    // 3 additional cases".
                    if (associations <= 10)
                    {
                        message.Append("\n");
                        message.Append(lcase.CasePath);
                        if (lcase.LockLibraries)
                        {
                            message.Append("*");
                            lockmsg = true;
                        }
                    }
                    else if (lcase.LockLibraries)
                    {
                        lockmsg = true;
                    }
                }

                if (associations > 10)
                {
                    message.Append("\nPlus ");
                    message.Append(associations - 10);
                    message.Append(" additional cases");
                }


                // The dialog appears when more than one case uses this backfill or when any
                // associated case locks its libraries, so one locked case is enough to trigger it.
                // The method returns false only when the user presses Cancel.
                if ((associations > 1 | lockmsg) && System.Windows.Forms.MessageBox.Show(
                    CSystemState.getLastOpenTopMostForm(),
                    message.ToString(),
                    "Warning",
                    System.Windows.Forms.MessageBoxButtons.OKCancel,
                    System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Walks the backfill element recursively: its attributes and child elements each pass back
        /// through this same switch, and the results are ANDed together. Unrecognised names match
        /// no case and leave the result true.
        /// </summary>
        private bool ProcessXmlNode(XmlNode node)
        {
            bool test = true;
            switch (node.Name.ToLower())
            {
                case "backfill":
                {
                    if (node.Attributes != null)
                    {
                        foreach (XmlNode lattrib in node.Attributes)
                        {
                            test &= ProcessXmlNode(lattrib);
                        }
                    }
                    if (node.HasChildNodes)
                    {
                        foreach (XmlNode subnode in node.ChildNodes)
                        {
                            test &= ProcessXmlNode(subnode);
                        }
                    }
                    break;
                }
                case "id":
                    // long.Parse throws on a non-numeric id instead of returning false like the
                    // other cases.
                    this.BackfillID = long.Parse(node.InnerText);
                    break;
                case "name":
                    this.BackfillName = node.InnerText;
                    break;
                case "backfill_soil":
                    test &= TryParse(node.InnerText, out m_BackfillSoil);
                    break;
                case "annulus_thickness":
                    test &= LoadXmlUnitValue(node, "ft", out m_AnnulusThickness);
                    break;
                case "total_unit_weight":
                    test &= LoadXmlUnitValue(node, "pcf", out m_TotalUnitWeight);
                    break;
                case "deformation_modulus":
                    test &= LoadXmlUnitValue(node, "ksi", out m_Pressuremeter);
                    break;
                case "undrained_shear_strength":
                // Both shear-strength element names load into the same field, which is why
                // CreateXMLElement can choose the name from BackfillSoil.
                case "effective_shear_strength":
                    test &= LoadXmlUnitValue(node, "ksf", out m_ShearStrength);
                    break;
                case "friction_angle":
                    test &= LoadXmlUnitValue(node, "deg", out m_FrictionAngle);
                    break;
                case "concrete_strength":
                    test &= LoadXmlUnitValue(node, "psi", out m_ConcreteStrength);
                    break;
            }
            return test;
        }

        /// <summary>
        /// Backfill ID in database
        /// </summary>
        public long BackfillID
        {
            get { return m_UID; }
            set { m_UID = value; }
        }

        public bool BackfillSoil
        {
            get { return m_BackfillSoil; }
            // Switching to soil resets negative markers to 0, so a soil record never keeps a
            // concrete derivation marker. Switching to concrete leaves the values as they are.
            set 
            {
                m_BackfillSoil = value;
                if (m_BackfillSoil && m_ShearStrength < 0)
                {
                    m_ShearStrength = 0.0;
                }
                if (m_BackfillSoil && m_Pressuremeter < 0)
                {
                    m_Pressuremeter = 0.0;
                }
            }            
        }

        public string BackfillName
        {
            get { return this.m_Name; }
            set { this.m_Name = value; }
        }

        public double DrillDiameter
        {
            get { return m_DrillDiameter; }
            set { m_DrillDiameter = value; }
        }

        public double AnnulusThickness
        {
            get { return m_AnnulusThickness; }
            set { m_AnnulusThickness = value; }
        }

        /// <summary>
        /// Soil unit weight including saturation in pounds per cubic foot
        /// </summary>
        public double TotalUnitWeight
        {
            get { return m_TotalUnitWeight; }
            set { m_TotalUnitWeight = value; }
        }

        /// <summary>
        /// Pressuremeter
        /// </summary>
        public double Pressuremeter
        {
            get { return m_Pressuremeter; }
            set 
            {
                // Any negative value is stored as exactly -1 and marks the backfill as concrete;
                // Pressuremeter_NumericValue then derives the modulus from ConcreteStrength.
                m_Pressuremeter = value;
                if (m_Pressuremeter < 0)
                {
                    m_BackfillSoil = false;
                    m_Pressuremeter = -1;
                }
            }
        }

        public double Pressuremeter_NumericValue
        {
            get
            {
                // For example, a ConcreteStrength of 4000 gives a square root of about 63.25 and a
                // result of about 3605.
                if (this.m_Pressuremeter < 0)
                {
                    return 57 * Math.Pow(this.m_ConcreteStrength, 0.5);
                }
                return this.m_Pressuremeter;
            }
        }

        /// <summary>
        /// Soil friction angular measured in degrees
        /// </summary>
        public double FrictionAngle
        {
            get { return m_FrictionAngle; }
            set { m_FrictionAngle = value; }
        }

        /// <summary>
        /// Soil shear strength for undrained conditions in kips per square foot
        /// </summary>
        public double ShearStrength
        {
            get { return m_ShearStrength; }
            // Unlike Pressuremeter, the exact negative value is kept, because
            // ShearStrength_NumericValue uses -1 and -2 to choose between formulas.
            set 
            {
                m_ShearStrength = value;
                if (m_ShearStrength < 0)
                {
                    m_BackfillSoil = false;
                }
            }
        }

        public double ShearStrength_NumericValue
        {
            get 
            {
                // The concrete strength is converted from psi to MPa, one of the formulas is
                // applied, and the result is converted from MPa to ksf. At 4000 psi (about 27.58
                // MPa), -1 gives 0.3 × 27.58^0.67 ≈ 2.77 MPa and -2 gives 0.5 × 27.58 ≈ 13.79 MPa
                // before the conversion to ksf.
                if (this.m_ShearStrength < 0)
                {
                    double fc_MPa = UnitConverter.convert(this.m_ConcreteStrength, "psi", "MPa");
                    double val = 0;
                    if (this.m_ShearStrength == -1) //ACI 318
                    {
                        val = 0.3 * (Math.Pow(fc_MPa, 0.67));
                    }
                    else if (this.m_ShearStrength == -2) //Overcharged injection 
                    {
                        val = 0.5 * fc_MPa;
                    }
                    // A negative value other than -1 or -2 leaves val at 0, so the result is 0
                    // ksf.
                    return UnitConverter.convert(val, "MPa", "ksf");
                }
                return this.m_ShearStrength;
            }
        }

        public double ConcreteStrength
        {
            get { return m_ConcreteStrength; }
            set { m_ConcreteStrength = value; }
        }
    }
}
