/*
 * Holds a named set of up to ten load layers, bound to the tool version active when the load was
 * created. Layers sit in a fixed array, and only the unbroken run of non-null slots from index 0
 * counts as the load's content. The class clones a load under a unique "Copy n of" name, copies
 * into an existing load, compares loads, and saves through CDatabase. It also writes and reads XML
 * with per-layer slot indexes, flattens its fields for display and checks the HFAD layer ordering.
 * The int indexer keeps each layer's LoadNumber in step with the slot it is stored in.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

namespace TORDERIO
{
    public class CLoad : CFADDataSection
    {
        public const int MaxLoadLayers = 10;

        public enum HFADLayers { MaxAxialUplift, MaxAxialCompression, MaxMomentUplift, MaxMomentCompression }

        public enum TFADLayers { MaxAxialUplift, MaxAxialCompression, MaxShearUplift, MaxShearCompression }

        /// <summary>
        /// Defaults to the tool active when the object is constructed; LoadFromXml and Copy can
        /// overwrite it.
        /// </summary>
        private CToolControl.ToolName version = CToolControl.ActiveTool;

        /// <summary>
        /// LayerCount stops at the first null slot, so layers must fill the array from index 0
        /// without gaps to be counted, compared, exported or listed.
        /// </summary>
        private CLoadLayer[] m_Layers = new CLoadLayer[MaxLoadLayers];

        public CLoad(bool loadingFromDatabase) :

            base(loadingFromDatabase)

        {
            DirtyFlag = false;
            m_UID = 0;
            m_Name = "Unnamed";

            for (int i = 0; i < MaxLoadLayers; i++)
            {
                m_Layers[i] = null;
            }

        }

        /// <summary>
        /// The clone gets LoadID 0 and a name no existing load uses. If "Copy of A" is taken, the
        /// loop tries "Copy 2 of A", then "Copy 3 of A", and so on. Only the numbered names are cut
        /// to 50 characters. Each layer is cloned with the new load as its parent and stored
        /// through the indexer, which sets its LoadNumber to the slot index.
        /// </summary>
        public CLoad Clone()
        {
            CLoad load = new CLoad(false);
            load.LoadID = 0;
            load.Name = "Copy of " + this.m_Name;

            int i = 2;
            while (CSystemState.getLoadByName(load.Name) != null)
            {
                load.Name = "Copy " + i.ToString() + " of " + this.m_Name;

                if (load.Name.Length > 50)
                {
                    load.Name = load.Name.Substring(0, 50);
                }

                i++;
            }

            load.Version = this.Version;

            for (int l = 0; l < this.m_Layers.Length; l++)
            {
                if (this.m_Layers[l] != null)
                {
                    load[l] = this.m_Layers[l].Clone(load);
                }
                else
                {
                    load[l] = null;
                }
            }

            return load;
        }

        /// <summary>
        /// Copies the source's ID and dirty state along with its content, so dest ends up with the
        /// same identity as source. The layer array takes the source's length. Each non-null layer
        /// becomes a new layer owned by dest and is filled with CLoadLayer.Copy. Slots are written
        /// directly rather than through the indexer setter, so LoadNumber is not reassigned here.
        /// </summary>
        public static void Copy(CLoad dest, CLoad source)
        {
            dest.Name = source.Name;
            dest.Version = source.Version;
            dest.DirtyFlag = source.DirtyFlag;
            dest.LoadID = source.LoadID;
            dest.m_Layers = new CLoadLayer[source.LayerArrayLength];

            for (int l = 0; l < dest.m_Layers.Length; l++)
            {
                if (source.m_Layers[l] != null)
                {
                    dest.m_Layers[l] = new CLoadLayer(dest, false);
                    CLoadLayer.Copy(dest[l], source[l]);
                }
                else
                {
                    dest.m_Layers[l] = null;
                }
            }
        }

        /// <summary>
        /// A source that is not a CLoad is ignored and leaves this instance unchanged.
        /// </summary>
        public override void CopyFrom(CFADDataSection source)
        {
            if (source is CLoad)
            {
                CLoad.Copy(this, (CLoad)source);
            }
        }

        /// <summary>
        /// Compares name, version, layer count, then each counted layer in slot order, stopping at
        /// the first mismatch. LoadID and DirtyFlag are not compared, and slots after the first
        /// null are never examined.
        /// </summary>
        public override bool Equals(CFADDataSection obj)
        {
            bool retval = (obj is CLoad);

            if (retval)
            {
                CLoad load = (CLoad)obj;
                retval &= this.Name == load.Name;
                retval &= this.Version == load.Version;
                retval &= this.LayerCount == load.LayerCount;

                for (int i = 0; i < this.LayerCount && retval; i++)
                {
                    retval &= this[i].Equals(load[i]);
                }
            }

            return retval;
        }

        public override bool SaveToDatabase()
        {
            bool retval = true;

            // An existing record is updated, and then each non-null layer saves itself. The
            // layers' own results are not folded into retval. A new record goes through AddLoad
            // alone.
            if (ExistsInDatabase)
            {
                retval &= CDatabase.UpdateLoad(this, null);

                for (int i = 0; i < this.m_Layers.Length; i++)
                {
                    if (this.m_Layers[i] != null)
                    {
                        this.m_Layers[i].SaveToDatabase();
                    }
                }
            }
            else
            {
                retval &= CDatabase.AddLoad(this, null, true);
            }

            return retval;
        }

        public override Dictionary<string, string> GetDataFields(MeasurementUnits units)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();

            data.Add("Name", Name);
            data.Add("Tool", Version.ToString());
            data.Add("Layers", LayerCount.ToString());

            // Each layer key is prefixed with its slot index, so layer fields cannot collide with
            // each other or with the three header keys. For example, a layer key "Name" in slot 1
            // becomes "1: Name". Dictionary.Add throws if a single layer returns the same key
            // twice.
            for (int i = 0; i < LayerCount; i++)
            {
                foreach (KeyValuePair<string, string> item in m_Layers[i].GetDataFields(units))
                {
                    data.Add(i.ToString() + ": " + item.Key, item.Value);
                }
            }

            return data;
        }

        /// <summary>
        /// Empty slots sort as positive infinity, so nulls move to the end. Array.Sort reorders
        /// m_Layers in parallel with the numbers. Layers are then renumbered from 1. Example:
        /// LoadNumbers 3, 1 and an empty slot give the order [layer numbered 1, layer numbered 3,
        /// null], renumbered 1 and 2. This numbering is 1-based, while the indexer setter writes
        /// the 0-based slot index.
        /// </summary>
        public void sortLayersByNumber()
        {
            double[] layerNums = new double[m_Layers.Length];
            for (int i = 0; i < layerNums.Length; i++)
            {
                if (m_Layers[i] != null)
                {
                    layerNums[i] = m_Layers[i].LoadNumber;
                }
                else
                {
                    layerNums[i] = double.PositiveInfinity;
                }
            }
            Array.Sort(layerNums, m_Layers);
            for (int i = 0; i < m_Layers.Length; i++)
            {
                if (m_Layers[i] != null)
                {
                    m_Layers[i].LoadNumber = i + 1;
                }
            }
        }

        // Index -1 means the layer is not a part of the load.
        public int getCLoadLayerIndex(CLoadLayer layer)
        {
            int retval = -1;
            for (int i = 0; i < m_Layers.Length; i++)
            {
                if (m_Layers[i] == layer)
                {
                    retval = i;
                    break;
                }
            }

            return retval;
        }

        /// <summary>
        /// The exception layer is skipped by reference, so a layer being renamed is not reported as
        /// clashing with itself. Names are compared with ==, which is case-sensitive.
        /// </summary>
        public bool HasLayerWithName(string name, CLoadLayer exception)
        {
            for (int i = 0; i < m_Layers.Length; i++)
            {
                if (m_Layers[i] != null && m_Layers[i] != exception && m_Layers[i].Name == name)
                {
                    return true;
                }
            }

            return false;
        }

        public List<CCase> GetAssociatedCases()
        {
            List<CCase> retval = new List<CCase>();

            foreach (var kvp in CSystemState.CaseCollection)
            {
                if (kvp.Value.LoadID == LoadID)
                {
                    retval.Add(kvp.Value);
                }
            }

            return retval;
        }

        /// <summary>
        /// Returns false only when the user cancels the warning; a LoadID of 0 skips the check.
        /// MaxLoadLayers (10) is reused here as the cap on listed case paths, and cases with locked
        /// libraries get a "*". Example: 13 associated cases list 10 paths followed by "Plus 3
        /// additional cases". The warning appears for more than one case, or for a single case that
        /// is locked.
        /// </summary>
        public bool CheckForMultipleAssociations()
        {
            if (LoadID != 0)
            {
                bool containsLocked = false;
                int count = 0;
                System.Text.StringBuilder sb = new System.Text.StringBuilder("Load is associated with multiple cases:\n");

                foreach (CCase item in GetAssociatedCases())
                {
                    count++;
                    if (count <= MaxLoadLayers)
                    {
                        sb.Append("\n");
                        sb.Append(item.CasePath);

                        if (item.LockLibraries)
                        {
                            sb.Append("*");
                            containsLocked = true;
                        }
                    }
                    else if (item.LockLibraries)
                    {
                        containsLocked = true;
                    }
                }

                if (count > MaxLoadLayers)
                {
                    sb.Append("\nPlus ");
                    sb.Append(count - MaxLoadLayers);
                    sb.Append(" additional cases");
                }

                if (count > 1 | containsLocked)
                {
                    if (MessageBox.Show(CSystemState.getLastOpenTopMostForm(), sb.ToString(), "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public override XmlElement CreateXMLElement(XmlDocument document, MeasurementUnits units)
        {
            XmlElement loadNode = document.CreateElement("load");

            XmlAttribute id = document.CreateAttribute("id");
            XmlAttribute name = document.CreateAttribute("name");

            id.Value = LoadID.ToString();
            name.Value = Name;

            loadNode.Attributes.Append(id);
            loadNode.Attributes.Append(name);

            loadNode.AppendChild(CFADDataSection.CreateEnumXmlElement(document, "tool", Version));

            // Only counted layers are written, each tagged with its slot as "index" so reading
            // restores the same positions. A layer that returns no element is left out.
            for (int i = 0; i < LayerCount; i++)
            {
                CLoadLayer layer = this[i];

                if (layer != null)
                {
                    var model = layer.CreateXMLElement(document, units);

                    if (model != null)
                    {
                        XmlAttribute index = document.CreateAttribute("index");
                        index.Value = i.ToString();
                        model.Attributes.Append(index);
                        loadNode.AppendChild(model);
                    }
                }
            }

            return loadNode;
        }

        public override bool LoadFromXml(XmlNode node, CFADDataSection parent)
        {
            // The root name is matched case-insensitively. Any other element returns false without
            // reading anything.
            bool retval = (node.Name.ToLower() == "load");

            if (retval)
            {
                retval &= ProcessXmlNode(node);
            }

            return retval;
        }

        /// <summary>
        /// Recursive dispatcher. The "load" element walks its attributes ("id", "name") and child
        /// elements ("tool" and layers). A failed id parse sets m_UID to 0 and clears retval. Any
        /// other node is tried as a layer, and one that fails to load is dropped without affecting
        /// retval.
        /// </summary>
        private bool ProcessXmlNode(XmlNode node)
        {
            bool retval = true;
            CLoadLayer layer;
            switch (node.Name.ToLower())
            {
                case "load":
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
                            retval &= ProcessXmlNode(child);
                        }
                    }
                    break;

                case "id":
                    retval &= long.TryParse(node.InnerText, out m_UID);
                    break;

                case "name":
                    Name = node.InnerText;
                    break;

                case "tool":
                    retval &= LoadXmlEnumValue<CToolControl.ToolName>(node, out version);
                    break;

                default:
                    layer = new CLoadLayer(this, false);
                    if (layer.LoadFromXml(node, this))
                    {
                        XmlNode index = node.Attributes.GetNamedItem("index");
                        int layerIndex;
                        // A layer with no usable index is appended after the counted run. An index
                        // outside 0 to 9, or appending when all 10 slots are full, throws from the
                        // array access.
                        if (index != null && int.TryParse(index.Value, out layerIndex))
                        {
                            this[layerIndex] = layer;
                        }
                        else
                        {
                            this[LayerCount] = layer;
                        }

                    }
                    break;
            }

            return retval;
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Requires exactly four counted layers, in the slot order of HFADLayers. For each
        /// direction, the max-axial layer's axial load must be at least the max-moment layer's, and
        /// the max-moment layer's moment must be at least the max-axial layer's. Example: uplift
        /// axial loads of 100 (max axial) and 120 (max moment) fail the check.
        /// </summary>
        public bool ValidateHFADLayers()
        {
            if (LayerCount != 4)
            {
                return false;
            }

            if (this[HFADLayers.MaxAxialUplift].AxialLoad < this[HFADLayers.MaxMomentUplift].AxialLoad)
            {
                return false;
            }

            if (this[HFADLayers.MaxAxialCompression].AxialLoad < this[HFADLayers.MaxMomentCompression].AxialLoad)
            {
                return false;
            }

            if (this[HFADLayers.MaxMomentUplift].Moment < this[HFADLayers.MaxAxialUplift].Moment)
            {
                return false;
            }

            if (this[HFADLayers.MaxMomentCompression].Moment < this[HFADLayers.MaxAxialCompression].Moment)
            {
                return false;
            }

            return true;
        }

        public long LoadID
        {
            get { return m_UID; }
            set { m_UID = value; }
        }

        /// <summary>
        /// The setter stamps the layer with its 0-based slot index as LoadNumber. Indexes outside 0
        /// to 9 throw from the array.
        /// </summary>
        public CLoadLayer this[int index]
        {
            get
            {
                return m_Layers[index];
            }
            set
            {
                m_Layers[index] = value;

                if (value != null)
                {
                    value.LoadNumber = index;
                }
            }
        }

        /// <summary>
        /// The enum values map to slots 0 to 3. TFAD and HFAD share those slots under different
        /// meanings.
        /// </summary>
        public CLoadLayer this[TFADLayers layer]
        {
            get
            {
                return this[(int)layer];
            }
            set
            {
                this[(int)layer] = value;
            }
        }

        public CLoadLayer this[HFADLayers layer]
        {
            get
            {
                return this[(int)layer];
            }
            set
            {
                this[(int)layer] = value;
            }
        }

        public int LayerArrayLength
        {
            get { return this.m_Layers.Length; }
        }

        /// <summary>
        /// Counts leading non-null slots only: [A, null, B] gives 1, so B is invisible to Equals,
        /// XML export and GetDataFields.
        /// </summary>
        public int LayerCount
        {
            get
            {
                int retval = 0;

                for (int i = 0; i < this.m_Layers.Length; i++)
                {
                    if (this.m_Layers[i] == null)
                    {
                        break;
                    }
                    else
                    {
                        retval++;
                    }
                }

                return retval;
            }
        }

        public CToolControl.ToolName Version
        {
            get { return this.version; }
            set { this.version = value; }
        }
    }
}
