/*
 * Holds one load case of a CLoad and moves it between memory, the database, a display dictionary
 * and XML. The owning load, kept in m_Parent, supplies both LoadID and the tool, and that tool
 * decides which force fields Equals, GetDataFields and CreateXMLElement use, while Copy and the
 * setters handle every field. Reading XML walks the load_layer element's attributes and children
 * recursively, and every element name written on output is one the reader accepts, so a written
 * layer can be read back. SaveToDatabase picks update or insert from ExistsInDatabase.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace TORDERIO
{
    /// <summary>
    /// One load case within a CLoad. Which of the force fields matter depends on the tool of the
    /// owning load. Values start as NaN, meaning not set.
    /// </summary>
    public class CLoadLayer : CFADDataSection
    {
        /// <summary>
        /// Supplies LoadID and Tool; it is null for clones made without a load.
        /// </summary>
        private CLoad m_Parent;

        /// <summary>
        /// The load layer is stored in the layer array of its <code>CLoad</code>, so this index 
        /// is the index of the load layer in the array.
        /// </summary>
        private int m_LoadNumber = 0;

        /// <summary>
        /// Under HFAD these three fields hold the compression values, and the Up* fields hold
        /// uplift.
        /// </summary>
        private double m_ShearLoad = double.NaN;
        private double m_Moment = double.NaN;
        private double m_AxialLoad = double.NaN;
        private double m_UpShearLoad = double.NaN;
        private double m_UpMoment = double.NaN;
        private double m_UpAxialLoad = double.NaN;
        /// <summary>
        /// The TL* fields are reached only through their properties and Copy; XML reading and
        /// writing, Equals and GetDataFields never touch them.
        /// </summary>
        private double m_TLCompShearLoad = double.NaN;
        private double m_TLCompMoment = double.NaN;
        private double m_TLCompAxialLoad = double.NaN;
        private double m_TLUpShearLoad = double.NaN;
        private double m_TLUpMoment = double.NaN;
        private double m_TLUpAxialLoad = double.NaN;
        /// <summary>
        /// parent may be null. Tool and LoadID then fall back to looking up the load collection, or
        /// to INVALID and 0.
        /// </summary>
        public CLoadLayer(CLoad parent, bool loadingFromDatabase) :
            base(loadingFromDatabase)
        {
            // Only the reference is kept; this constructor does not put the layer into the
            // parent's layer array.
            m_Parent = parent;
        }

        public CLoadLayer Clone()
        {
            // The clone has no parent, so its Tool comes from the load collection fallback rather
            // than from this layer's load.
            return this.Clone(null);
        }

        public CLoadLayer Clone(CLoad load)
        {
            return this.Clone(load, true);
        }

        /// <summary>
        /// commitToDB is not read. The copy is never written to the database here.
        /// </summary>
        public CLoadLayer Clone(CLoad load, bool commitToDB)
        {
            // Copy does not set the UID, so the clone's ID stays whatever the base constructor
            // gives it.
            CLoadLayer layer = new CLoadLayer(load, false);

            CLoadLayer.Copy(layer, this);

            return layer;
        }

        /// <summary>
        /// Copies every force field whatever the tool, so nothing is lost if the copy is later
        /// viewed under a different variant. No IDs or parent are copied.
        /// </summary>
        public static void Copy(CLoadLayer dest, CLoadLayer source)
        {
            // LoadNumber is copied too, so a copy placed in a different CLoad keeps the source's
            // array index until the caller resets it.
            dest.LoadNumber = source.LoadNumber;
            dest.Name = source.Name;

            // MFAD load
            dest.ShearLoad = source.ShearLoad;
            dest.Moment = source.Moment;
            dest.AxialLoad = source.AxialLoad;

            // HFAD load
            dest.UpShearLoad = source.UpShearLoad;
            dest.UpMoment = source.UpMoment;
            dest.UpAxialLoad = source.UpAxialLoad;
            dest.TLCompShearLoad = source.TLCompShearLoad;
            dest.TLCompMoment = source.TLCompMoment;
            dest.TLCompAxialLoad = source.TLCompAxialLoad;
            dest.TLUpShearLoad = source.TLUpShearLoad;
            dest.TLUpMoment = source.TLUpMoment;
            dest.TLUpAxialLoad = source.TLUpAxialLoad;
        }

        public override void CopyFrom(CFADDataSection source)
        {
            // A source of any other type is ignored silently, leaving this layer unchanged.
            if (source is CLoadLayer)
            {
                CLoadLayer.Copy(this, (CLoadLayer)source);
            }
        }

        /// <summary>
        /// Only the fields used by the tool are compared; values unset (NaN) in both layers count as
        /// equal. A layer with an INVALID tool never equals anything.
        /// </summary>
        public override bool Equals(CFADDataSection obj)
        {
            // Name and tool must match before the per-tool comparison matters; retval is only ever
            // and-ed, so once false it stays false.
            bool retval = (obj is CLoadLayer);

            if (retval)
            {
                CLoadLayer layer = (CLoadLayer)obj;
                retval &= this.Name == layer.Name;
                retval &= this.Tool == layer.Tool;

                // Switching on this.Tool alone is enough because a differing tool has already made
                // retval false. Example: two MFAD layers named A with AxialLoad 10 and NaN differ,
                // while NaN in both matches, since double.Equals treats NaN as equal to NaN. TFAD
                // ignores Moment.
                switch (this.Tool)
                {
                    case CToolControl.ToolName.MFAD:
                        retval &= this.AxialLoad.Equals(layer.AxialLoad);
                        retval &= this.ShearLoad.Equals(layer.ShearLoad);
                        retval &= this.Moment.Equals(layer.Moment);
                        break;

                    case CToolControl.ToolName.HFAD:
                        // Unlike GetDataFields, HFAD equality does not look at the TL* fields, and
                        // neither does XML output.
                        retval &= this.UpAxialLoad.Equals(layer.UpAxialLoad);
                        retval &= this.UpShearLoad.Equals(layer.UpShearLoad);
                        retval &= this.UpMoment.Equals(layer.UpMoment);

                        retval &= this.AxialLoad.Equals(layer.AxialLoad);
                        retval &= this.ShearLoad.Equals(layer.ShearLoad);
                        retval &= this.Moment.Equals(layer.Moment);
                        break;

                    case CToolControl.ToolName.TFAD:
                        retval &= this.AxialLoad.Equals(layer.AxialLoad);
                        retval &= this.ShearLoad.Equals(layer.ShearLoad);
                        break;

                    case CToolControl.ToolName.INVALID:
                        retval = false;
                        break;

                    // Any other tool value compares only name and tool.
                    default:
                        break;
                }
            }

            return retval;
        }

        public override bool SaveToDatabase()
        {
            // Starts true and is and-ed with the single database call, so the result is that
            // call's result.
            bool retval = true;

            if (ExistsInDatabase)
            {
                retval &= CDatabase.UpdateLoadLayer(this, null);
            }
            else
            {
                retval &= CDatabase.AddLoadLayer(this, null, true);
            }

            return retval;
        }

        public override System.Collections.Generic.Dictionary<string, string> GetDataFields(MeasurementUnits units)
        {
            // Name is added for every tool; a layer whose Tool is INVALID, or not one of the three
            // listed, yields only that entry.
            Dictionary<string, string> data = new Dictionary<string, string>();

            data.Add("Name", Name);

            // Keys are display labels; each value goes with a kips or kip-ft label and the
            // requested units to AddValueToDataField, which adds it to data.
            switch (Tool)
            {
                case CToolControl.ToolName.MFAD:
                    AddValueToDataField("Axial Load", AxialLoad, "kips", units, data);
                    AddValueToDataField("Shear Load", ShearLoad, "kips", units, data);
                    AddValueToDataField("Moment", Moment, "kip-ft", units, data);
                    break;

                case CToolControl.ToolName.HFAD:
                    AddValueToDataField("Up Axial Load", UpAxialLoad, "kips", units, data);
                    AddValueToDataField("Up Shear Load", UpShearLoad, "kips", units, data);
                    AddValueToDataField("Up Moment", UpMoment, "kip-ft", units, data);
                    AddValueToDataField("Comp Axial Load", AxialLoad, "kips", units, data);
                    AddValueToDataField("Comp Shear Load", ShearLoad, "kips", units, data);
                    AddValueToDataField("Comp Moment", Moment, "kip-ft", units, data);
                    break;

                case CToolControl.ToolName.TFAD:
                    AddValueToDataField("Axial Load", AxialLoad, "kips", units, data);
                    AddValueToDataField("Shear Load", ShearLoad, "kips", units, data);
                    break;
            }

            return data;
        }

        public override string ToString()
        {
            return Name;
        }

        public override XmlElement CreateXMLElement(XmlDocument document, MeasurementUnits units)
        {
            // Neither the ID nor LoadNumber is written, so a layer read back from this element
            // keeps its default LoadNumber of 0.
            XmlElement loadLayer = document.CreateElement("load_layer");

            // The name goes in as an attribute; ProcessXmlNode handles attributes by node name, so
            // it reaches the same name case a child element would.
            XmlAttribute name = document.CreateAttribute("name");

            name.Value = Name;

            loadLayer.Attributes.Append(name);

            // Under HFAD the compression fields use the _compression names, which ProcessXmlNode
            // reads into the same fields as axial, shear and moment. A tool outside the three
            // cases writes only the name attribute.
            switch (Tool)
            {
                case CToolControl.ToolName.MFAD:
                    loadLayer.AppendChild(CFADDataSection.CreateUnitValueXmlElement(document, "axial", AxialLoad, "kips", units));
                    loadLayer.AppendChild(CFADDataSection.CreateUnitValueXmlElement(document, "shear", ShearLoad, "kips", units));
                    loadLayer.AppendChild(CFADDataSection.CreateUnitValueXmlElement(document, "moment", Moment, "kip-ft", units));
                    break;

                case CToolControl.ToolName.HFAD:
                    loadLayer.AppendChild(CFADDataSection.CreateUnitValueXmlElement(document, "axial_compression", AxialLoad, "kips", units));
                    loadLayer.AppendChild(CFADDataSection.CreateUnitValueXmlElement(document, "shear_compression", ShearLoad, "kips", units));
                    loadLayer.AppendChild(CFADDataSection.CreateUnitValueXmlElement(document, "moment_compression", Moment, "kip-ft", units));
                    loadLayer.AppendChild(CFADDataSection.CreateUnitValueXmlElement(document, "axial_uplift", UpAxialLoad, "kips", units));
                    loadLayer.AppendChild(CFADDataSection.CreateUnitValueXmlElement(document, "shear_uplift", UpShearLoad, "kips", units));
                    loadLayer.AppendChild(CFADDataSection.CreateUnitValueXmlElement(document, "moment_uplift", UpMoment, "kip-ft", units));
                    break;

                case CToolControl.ToolName.TFAD:
                    loadLayer.AppendChild(CFADDataSection.CreateUnitValueXmlElement(document, "axial", AxialLoad, "kips", units));
                    loadLayer.AppendChild(CFADDataSection.CreateUnitValueXmlElement(document, "shear", ShearLoad, "kips", units));
                    break;
            }

            return loadLayer;
        }

        public override bool LoadFromXml(XmlNode node, CFADDataSection parent)
        {
            // The element name is lower-cased first, so Load_Layer or LOAD_LAYER is also accepted;
            // any other element returns false with nothing read.
            bool retval = (node.Name.ToLower() == "load_layer");

            if (retval)
            {
                retval &= ProcessXmlNode(node);
            }

            return retval;
        }

        private bool ProcessXmlNode(XmlNode node)
        {
            bool retval = true;
            // Unlisted node names fall through the switch and leave retval true, so unknown
            // attributes, elements and text nodes such as #text are skipped.
            switch (node.Name.ToLower())
            {
                // Attributes are handled before child elements, so if both carry a name, the child
                // element's value is the one kept.
                case "load_layer":
                    if (node.Attributes != null)
                    {
                        foreach (XmlNode child in node.Attributes)
                        {
                            retval &= ProcessXmlNode(child);
                        }
                    }
                    if (node.HasChildNodes)
                    {
                        foreach (XmlNode child in node.ChildNodes)
                        {
                            // Results are and-ed without stopping, so a bad value in one child
                            // still lets the remaining children load, but the whole call returns
                            // false.
                            retval &= ProcessXmlNode(child);
                        }
                    }
                    break;

                case "id":
                    // long.TryParse writes 0 to m_UID when the text does not parse, so a malformed
                    // id both fails the load and clears any earlier ID.
                    retval &= long.TryParse(node.InnerText, out m_UID);
                    break;

                case "name":
                    // For an attribute node InnerText is the attribute's value, which is how the
                    // name attribute written by CreateXMLElement is read back.
                    Name = node.InnerText;
                    break;

                // The MFAD/TFAD names and the HFAD "_compression" names fill the same fields. That
                // lets either form be read, and the tool of the parent load decides which one is
                // written.
                case "axial":
                case "axial_compression":
                    retval &= LoadXmlUnitValue(node, "kips", out m_AxialLoad);
                    break;

                case "shear":
                case "shear_compression":
                    retval &= LoadXmlUnitValue(node, "kips", out m_ShearLoad);
                    break;

                case "moment":
                case "moment_compression":
                    retval &= LoadXmlUnitValue(node, "kip-ft", out m_Moment);
                    break;

                // Each uplift value has only one XML name, the one written for HFAD.
                case "axial_uplift":
                    retval &= LoadXmlUnitValue(node, "kips", out m_UpAxialLoad);
                    break;

                case "shear_uplift":
                    retval &= LoadXmlUnitValue(node, "kips", out m_UpShearLoad);
                    break;

                case "moment_uplift":
                    retval &= LoadXmlUnitValue(node, "kip-ft", out m_UpMoment);
                    break;
            }

            return retval;
        }

        /// <summary>
        /// Exposes the inherited m_UID, the same field an id node fills during XML reading.
        /// </summary>
        public long LoadLayerID
        {
            get { return m_UID; }
            set { m_UID = value; }
        }

        public long LoadID
        {
            // Read through the parent on each access, so a change to the parent's LoadID shows
            // here at once.
            get { return m_Parent != null ? m_Parent.LoadID : 0; }
        }

        public int LoadNumber
        {
            get { return m_LoadNumber; }
            set { m_LoadNumber = value; }
        }

        /// <summary>
        /// Tool comes from the owning load. Without one it is looked up by LoadID, which is 0 when
        /// there is no parent, so this finds a load only if one is stored under key 0.
        /// </summary>
        public CToolControl.ToolName Tool
        {
            get
            {
                // The parent is checked first, so a layer with a parent never consults the load
                // collection.
                if (m_Parent != null)
                {
                    return m_Parent.Version;
                }
                else if (CSystemState.LoadCollection.ContainsKey(LoadID) && CSystemState.LoadCollection[LoadID] != null)
                {
                    return CSystemState.LoadCollection[LoadID].Version;
                }
                else
                {
                    // Reached when there is no parent and no non-null load under key 0; Equals
                    // then returns false, and GetDataFields and CreateXMLElement output only the
                    // name.
                    return CToolControl.ToolName.INVALID;
                }
            }
        }

        public double ShearLoad
        {
            get
            {
                return m_ShearLoad;
            }
            set
            {
                m_ShearLoad = value;
            }
        }

        public double Moment
        {
            get { return m_Moment; }
            set { m_Moment = value; }
        }

        public double AxialLoad
        {
            get { return m_AxialLoad; }
            set { m_AxialLoad = value; }
        }

        public double UpShearLoad
        {
            get { return m_UpShearLoad; }
            set { m_UpShearLoad = value; }
        }

        public double UpMoment
        {
            get { return m_UpMoment; }
            set { m_UpMoment = value; }
        }

        public double UpAxialLoad
        {
            get { return m_UpAxialLoad; }
            set { m_UpAxialLoad = value; }
        }

        public double TLCompShearLoad
        {
            get { return m_TLCompShearLoad; }
            set { m_TLCompShearLoad = value; }
        }
        public double TLCompMoment
        {
            get { return m_TLCompMoment; }
            set { m_TLCompMoment = value; }
        }
        public double TLCompAxialLoad
        {
            get { return m_TLCompAxialLoad; }
            set { m_TLCompAxialLoad = value; }
        }

        public double TLUpShearLoad
        {
            get { return m_TLUpShearLoad; }
            set { m_TLUpShearLoad = value; }
        }
        public double TLUpMoment
        {
            get { return m_TLUpMoment; }
            set { m_TLUpMoment = value; }
        }
        public double TLUpAxialLoad
        {
            get { return m_TLUpAxialLoad; }
            set { m_TLUpAxialLoad = value; }
        }
    }
}
