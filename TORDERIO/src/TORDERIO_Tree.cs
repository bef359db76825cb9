/*
 * Models a geotechnical profile as a fixed array of up to ten layers, along with a depth to water
 * and a nominal-properties count. CGeotechnicalLayer holds each layer's type, depth to bottom and
 * strength values. Both classes derive from CFADDataSection and supply copying, equality, database
 * saving, display fields and XML round-tripping. Layers are meant to be packed from slot 0,
 * because LayerCount stops at the first null; sortLayersByDepthToBottom restores that order and
 * renumbers the layers. The GeotechnicalID setter pushes the profile id into every layer, and XML
 * loading hands each unrecognised element to a new layer stored in the first empty slot.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace TORDERIO
{
	public class CGeotechnical: CFADDataSection
	{

        #region Constructor/Destructor/Copy

        /// <summary>
        /// Sizes the layer array and also caps how many case paths CheckForMultipleAssociations
        /// lists by name.
        /// </summary>
        public const int MaxGeotechnicalLayers = 10;

        private double m_DepthToWater;
		private int m_NominalProperties;
		/// <summary>
		/// A null slot means no layer. LayerCount counts only the leading non-null slots, so with
		/// [A, null, B] code bounded by LayerCount never sees B.
		/// </summary>
		private CGeotechnicalLayer[] m_Layers = new CGeotechnicalLayer[MaxGeotechnicalLayers];

		public CGeotechnical(bool loadingFromDatabase):
			base(loadingFromDatabase)
		{
			DirtyFlag = false;
			m_UID = 0;
			m_Name = "Unnamed";
			// NaN marks an unset depth. Equals uses double.Equals, which treats NaN as equal to
			// NaN.
			m_DepthToWater = double.NaN;
			m_NominalProperties = 1;
			for(int i = 0; i < MaxGeotechnicalLayers; i ++)
			{
				m_Layers[i] = null;
			}
		}
        /// <summary>
        /// Returns an unsaved copy with id 0 and a name no loaded geotechnical uses. Candidates run
        /// "Copy of X", then "Copy 2 of X", "Copy 3 of X" and so on, until CSystemState finds no
        /// match.
        /// </summary>
        public CGeotechnical Clone()
        {
            CGeotechnical retVal = new CGeotechnical(false);
            retVal.GeotechnicalID = 0;
            retVal.Name = "Copy of " + m_Name;
            //Make sure the name is unique
            int copyNo = 2;
            while (CSystemState.getGeotechnicalByName(retVal.Name) != null)
            {
                retVal.Name = "Copy " + copyNo.ToString() + " of " + m_Name;
                // Later candidates are cut to 50 characters. The "Copy N of " prefix comes first,
                // so only the end of the original name is lost: with a 48-character name, 58
                // characters shrink to 50.
                if (retVal.Name.Length > 50)
                {
                    retVal.Name = retVal.Name.Substring(0, 50);
                }
                copyNo++;
            }

            retVal.DepthToWater = DepthToWater;
            retVal.NominalProperties = NominalProperties;
            for (int i = 0; i < m_Layers.Length; i++)
            {
                if (m_Layers[i] != null)
                {
                    // Layer clones receive retVal's id, which is 0 here. Assigning GeotechnicalID
                    // later relinks them through the setter.
                    retVal.Layers[i] = m_Layers[i].Clone(retVal.GeotechnicalID);
                }
                else
                {
                    retVal.Layers[i] = null;
                }
            }
            return retVal;
        }

		/// <summary>
		/// Unlike Clone, this keeps the source's id and dirty flag. It gives dest its own layer
		/// objects, so editing one profile's layers leaves the other's untouched.
		/// </summary>
		public static void Copy(CGeotechnical dest, CGeotechnical source)
		{
			dest.Name = source.Name;
			dest.DepthToWater = source.DepthToWater;
			dest.NominalProperties = source.NominalProperties;
			dest.DirtyFlag = source.DirtyFlag;
			dest.GeotechnicalID = source.GeotechnicalID;
			// The new array takes the source's length, so dest's array size follows the source
			// rather than MaxGeotechnicalLayers.
			dest.Layers = new CGeotechnicalLayer[source.Layers.Length];
			for (int i = 0; i < dest.Layers.Length; i++)
			{
				if (source.Layers[i] != null)
				{
					dest.Layers[i] = new CGeotechnicalLayer(false);
					CGeotechnicalLayer.Copy(dest.Layers[i], source.Layers[i]);
				}
				else
				{
					dest.Layers[i] = null;
				}
			}
		}

		/// <summary>
		/// A source of any other type is ignored without error.
		/// </summary>
		public override void CopyFrom(CFADDataSection source)
		{
			if (source is CGeotechnical)
			{
				Copy(this, (CGeotechnical)source);
			}
		}

        #endregion

        #region Methods
        /// <summary>
        /// Compares name, depth to water, nominal properties and each layer slot; id and dirty flag
        /// are not compared. A null slot matches only a null slot.
        /// </summary>
        public override bool Equals(CFADDataSection obj)
		{
			bool retVal = obj is CGeotechnical;
			if (retVal)
			{
				CGeotechnical objGeotechnical = (CGeotechnical)obj;
				retVal &= Name == objGeotechnical.Name;
				retVal &= DepthToWater.Equals(objGeotechnical.DepthToWater);
				retVal &= NominalProperties == objGeotechnical.NominalProperties;
				// Both arrays are indexed up to the longer length, so arrays of different lengths
				// throw here.
				int maxLength = Math.Max(Layers.Length, objGeotechnical.Layers.Length);
				for (int i = 0; i < maxLength; i++)
				{
					if (Layers[i] != null && objGeotechnical.Layers[i] != null)
					{
						retVal &= Layers[i].Equals(objGeotechnical.Layers[i]);
					}
					else
					{
						// Reached when at least one slot is null, so this reference test is true
						// only when both are null.
						retVal &= Layers[i] == objGeotechnical.Layers[i];
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// An existing profile is updated and then each non-null layer saves itself; a new profile
		/// goes through AddGeotechnical alone. Because &amp;= evaluates its right side every time,
		/// one failed call yields false but the remaining layers are still saved.
		/// </summary>
		public override bool SaveToDatabase()
		{
			bool retVal = true;
			if (ExistsInDatabase)
			{
				retVal &= CDatabase.UpdateGeotechnical(this, null);
				for (int i = 0; i < m_Layers.Length; i++)
				{
					if (m_Layers[i] != null)
					{
						retVal &= m_Layers[i].SaveToDatabase();
					}
				}
			}
			else
			{
				retVal &= CDatabase.AddGeotechnical(this, (System.Data.OleDb.OleDbTransaction)null, true);
			}
			return retVal;
		}

		/// <summary>
		/// Builds display fields: the profile's own fields, then every layer's fields ordered by
		/// depth to bottom and prefixed with a 1-based position. Only the first LayerCount slots
		/// are read.
		/// </summary>
		public override Dictionary<string, string> GetDataFields(MeasurementUnits units)
		{
			Dictionary<string, string> dataFields = new Dictionary<string, string>();
			dataFields.Add("Name", Name);
			AddValueToDataField("Depth to Water", DepthToWater, "ft", units, dataFields);
			dataFields.Add("Nominal Properties", NominalProperties.ToString());
			SortedDictionary<double, Dictionary<string, string>> layerSortedDictionary = new SortedDictionary<double, Dictionary<string, string>>(); 
			for (int i = 0; i < LayerCount; i++)
			{
				// Depth to bottom is the sort key, so two layers with the same depth make Add
				// throw.
				layerSortedDictionary.Add(Layers[i].DepthToBottomOfLayer, Layers[i].GetDataFields(units));
			}
			int layerCounter = 1;
			foreach (Dictionary<string, string> layerDataFields in layerSortedDictionary.Values)
			{
				foreach (KeyValuePair<string, string> valuePairs in layerDataFields)
				{
					// Example: the shallowest layer's "Type" field becomes "1: Type", and the next
					// layer's becomes "2: Type".
					dataFields.Add(layerCounter.ToString() + ": " + valuePairs.Key, valuePairs.Value);
				}
				layerCounter++;
			}
			return dataFields;
		}

		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Null slots get positive infinity so they sort after every real layer. Array.Sort(keys,
		/// items) reorders m_Layers in step with the depths. Example: depths [20, null, 5] become
		/// [5, 20, null] with LayerNo 1 and 2. A NaN depth sorts before all others.
		/// </summary>
		public void sortLayersByDepthToBottom()
		{
			double[] DepthsToBottom = new double[m_Layers.Length];
			for (int i = 0; i < DepthsToBottom.Length; i++)
			{
				if (m_Layers[i] != null)
				{
					DepthsToBottom[i] = m_Layers[i].DepthToBottomOfLayer;
				}
				else
				{
					DepthsToBottom[i] = double.PositiveInfinity;
				}
			}

			Array.Sort(DepthsToBottom, m_Layers);
			for (int i = 0; i < m_Layers.Length; i++)
			{
				if (m_Layers[i] != null)
				{
					m_Layers[i].LayerNo = i + 1;
				}
			}
		}

		/// <summary>
		/// Matches by reference and returns -1 when the layer is not in the array.
		/// </summary>
		public int getCGeotechnicalLayerIndex(CGeotechnicalLayer layer)
		{
			int retVal = -1;
			for (int i = 0; i < m_Layers.Length; i++)
			{
				if (m_Layers[i] == layer)
				{
					retVal = i;
					break;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Walks down from slot 0 and stops at the first null or the first Rock layer, returning
		/// the bottom of the layer above the rock. Example: soil to 10 ft, soil to 25 ft, then rock
		/// gives 25; rock in slot 0 gives 0. Returns NaN when no rock comes before the first null.
		/// The result is only meaningful when the layers are sorted.
		/// </summary>
		public double getDepthToRock()
		{
			double retVal = 0.0;
			bool found = false;
			for (int i = 0; i < m_Layers.Length; i++)
			{
				if (m_Layers[i] == null)
				{
					break;
				}
				if (m_Layers[i].LayerType == LayerTypes.Rock)
				{
					found = true;
					break;
				}
				retVal = m_Layers[i].DepthToBottomOfLayer;
			}
			if (!found)
			{
				retVal = double.NaN;
			}
			return retVal;
		}

		/// <summary>
		/// Takes the largest depth over all non-null slots, ignoring order and gaps. NaN depths
		/// fail the &gt; test and are skipped; with no layers the result is 0.
		/// </summary>
		public double getDepthToBottomOfBottomLayer()
		{
			double retVal = 0;
			for (int i = 0; i < Layers.Length; i++)
			{
				if (Layers[i] != null && Layers[i].DepthToBottomOfLayer > retVal)
				{
					retVal = Layers[i].DepthToBottomOfLayer;
				}
			}
			return retVal;
		}

        /// <summary>
        /// Scans every loaded case for a matching id. An unsaved profile (id 0) would match cases
        /// whose GeotechnicalID is 0.
        /// </summary>
        public List<CCase> GetAssociatedCases()
        {
            List<CCase> retVal = new List<CCase>();
            foreach (CCase torderioCase in CSystemState.CaseCollection.Values)
            {
                if (torderioCase.GeotechnicalID == GeotechnicalID)
                {
                    retVal.Add(torderioCase);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns false only if the user cancels the warning; unsaved profiles (id 0) skip the
        /// check. The warning appears when more than one case uses this profile, or any using case
        /// has LockLibraries set. Locked cases are starred.
        /// </summary>
        public bool CheckForMultipleAssociations()
        {
            bool retVal = true;
            if (GeotechnicalID != 0)
            {
                bool lockedCases = false;
                int caseCount = 0; 
                StringBuilder cases = new StringBuilder("Geotechnical is associated with multiple or locked* cases:\n");
                foreach (CCase torderioCase in GetAssociatedCases())
                {
                    caseCount++;
                    // At most 10 paths are listed. With 13 cases, 10 are listed, followed by "Plus
                    // 3 additional cases".
                    if (caseCount <= MaxGeotechnicalLayers)
                    {
                        cases.Append("\n");
                        cases.Append(torderioCase.CasePath);
                        if (torderioCase.LockLibraries)
                        {
                            cases.Append("*");
                            lockedCases = true;
                        }
                    }
                    else if(torderioCase.LockLibraries)
                    {
                        lockedCases = true;
                    }
                }
                if(caseCount > MaxGeotechnicalLayers)
                {
                    cases.Append("\nPlus ");
                    cases.Append(caseCount - MaxGeotechnicalLayers);
                    cases.Append(" additional cases");
                }
                if (caseCount > 1 || lockedCases)
                {
                    if (MessageBox.Show(CSystemState.getLastOpenTopMostForm(), cases.ToString(), "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        retVal = false;
                    }
                }
            }
            return retVal;
        }

        #region XML Parsing
        /// <summary>
        /// Writes id and name as attributes, then depth_to_water and nominal_properties as child
        /// elements, then one child per non-null layer in slot order. These are the names
        /// ProcessXmlNode reads back.
        /// </summary>
        public override XmlElement CreateXMLElement(XmlDocument document, MeasurementUnits units)
        {
            XmlElement root = document.CreateElement("geotechnical");
            XmlAttribute idAttrib = document.CreateAttribute("id");
            XmlAttribute nameAttrib = document.CreateAttribute("name");
            XmlElement nominalProperties = document.CreateElement("nominal_properties");
            idAttrib.Value = GeotechnicalID.ToString();
            nameAttrib.Value = Name;
            nominalProperties.InnerText = NominalProperties.ToString();
            root.Attributes.Append(idAttrib);
            root.Attributes.Append(nameAttrib);
            root.AppendChild(CFADDataSection.CreateUnitValueXmlElement(document, "depth_to_water", DepthToWater, "ft"));
            root.AppendChild(nominalProperties);
            foreach (CGeotechnicalLayer layer in Layers)
            {
                if (layer != null)
                {
                    XmlElement layerNode = layer.CreateXMLElement(document, units);
                    if (layerNode != null)
                    {
                        root.AppendChild(layerNode);
                    }
                }
            }
            return root;
        }

        /// <summary>
        /// Accepts only an element named "geotechnical", compared case-insensitively; any other
        /// node returns false and changes nothing. The parent argument is not used.
        /// </summary>
        public override bool LoadFromXml(XmlNode node, CFADDataSection parent)
        {
            bool retVal = node.Name.ToLower() == "geotechnical";
            if (retVal)
            {
                retVal &= ProcessXmlNode(node);
            }
            return retVal;
        }

        /// <summary>
        /// Recursive dispatch on node names. The root case walks its attributes (id, name) and
        /// child elements, and each known name sets one field. Parse results are ANDed, so one bad
        /// value returns false while the other nodes still load.
        /// </summary>
        private bool ProcessXmlNode(XmlNode node)
        {
            bool retVal = true;
            switch (node.Name.ToLower())
            {
                case "geotechnical":
                    if (node.Attributes != null)
                    {
                        foreach (XmlNode subNode in node.Attributes)
                        {
                            retVal &= ProcessXmlNode(subNode);
                        }
                    }
                    if (node.HasChildNodes)
                    {
                        foreach (XmlNode subNode in node.ChildNodes)
                        {
                            retVal &= ProcessXmlNode(subNode);
                        }
                    }
                    break;
                case "id":
                    // Writes m_UID directly, so the GeotechnicalID setter's copy of the id into
                    // the layers does not run.
                    retVal &= long.TryParse(node.InnerText, out m_UID);
                    break;
                case "name":
                    Name = node.InnerText;
                    break;
                case "depth_to_water":
                    retVal &= LoadXmlUnitValue(node, "ft", out m_DepthToWater);
                    break;
                case "nominal_properties":
                    retVal &= Int32.TryParse(node.InnerText, out m_NominalProperties);
                    break;
                // Every other node, including whitespace or comment nodes, is offered to a new
                // layer. The layer's LoadFromXml rejects names other than "geotechnical_layer", so
                // those nodes, and layers with a bad field, are dropped without affecting retVal.
                default:
                    CGeotechnicalLayer layer = new CGeotechnicalLayer(false);
                    if (layer.LoadFromXml(node, this))
                    {
                        // Stores into the first empty slot. An eleventh layer indexes past the
                        // array and throws.
                        Layers[LayerCount] = layer;
                    }
                    break;
            }
            return retVal;
        }
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// The setter copies the id into every non-null layer so the layers stay linked to this
        /// profile.
        /// </summary>
        public long GeotechnicalID
        {
            set
            {
                m_UID = value;
                foreach (CGeotechnicalLayer layer in m_Layers)
                {
                    if (layer != null)
                    {
                        layer.GeotechnicalID = m_UID;
                    }
                }
            }
            get{return m_UID;}
        }
        public double DepthToWater
        {
            set { m_DepthToWater = value; }
            get{return m_DepthToWater;}
        }
        public int NominalProperties
        {
            set { m_NominalProperties = value; }
            get{return m_NominalProperties;}
        }
        /// <summary>
        /// The setter replaces the whole array, whose length may then differ from
        /// MaxGeotechnicalLayers.
        /// </summary>
        public CGeotechnicalLayer[] Layers
        {
            set { m_Layers = value; }
            get{return m_Layers;}
        }

		/// <summary>
		/// Counts slots from index 0 up to the first null: [A, null, B] gives 1.
		/// </summary>
		public int LayerCount
		{
			get
			{
				int retVal = 0;
				while (retVal < m_Layers.Length && m_Layers[retVal] != null)
					retVal++; 
				return retVal;
			}
		}
		#endregion
	}

	#region CGeotechnicalLayer

	/// <summary>
	/// One layer of a profile, linked to its owner through GeotechnicalID; its own id is the base
	/// m_UID.
	/// </summary>
	public class CGeotechnicalLayer: CFADDataSection
	{
		#region Private vars
		private long m_GeotechnicalID;
		private int m_LayerNo;
		private LayerTypes m_LayerType;
		private double m_DepthToBottomOfLayer;
		private double m_TotalWeight;
		/// <summary>
		/// Displayed and stored in XML as the deformation modulus, in ksi.
		/// </summary>
		private double m_Pressure;
		private double m_FrictionAngle;
		private double m_ShearStrength;
		private double m_AdhesionFactor;
		/// <summary>
		/// Displayed and stored in XML as the rock or concrete bond strength, in ksf.
		/// </summary>
		private double m_RockShearStrength;
		#endregion

        #region Constructor/Destructor/Copy
        public CGeotechnicalLayer(bool loadingFromDatabase):
			base(loadingFromDatabase)
		{
			DirtyFlag = false;
			// Every numeric value starts as NaN and the type starts as Unassigned.
			m_AdhesionFactor = double.NaN;
			m_DepthToBottomOfLayer = double.NaN;
			m_FrictionAngle = double.NaN;
			m_LayerType = LayerTypes.Unassigned;
			m_Pressure = double.NaN;
			m_ShearStrength = double.NaN;
			m_TotalWeight = double.NaN;
			m_RockShearStrength = double.NaN;
			m_LayerNo = 0;
		}

		public CGeotechnicalLayer Clone()
		{
			return Clone(0);
		}

		/// <summary>
		/// The copy gets layer id 0. Copy also brings across the source's GeotechnicalID, which is
		/// then replaced by the argument; the parameterless Clone passes 0.
		/// </summary>
		public CGeotechnicalLayer Clone(long geotechnicalID)
		{
			CGeotechnicalLayer retVal = new CGeotechnicalLayer(false);
			retVal.GeotechnicalLayerID = 0;
			Copy(retVal, this);
			retVal.GeotechnicalID = geotechnicalID;
			return retVal;
		}

		/// <summary>
		/// Copies every layer value, including LayerNo and AdhesionFactor, but not the layer id,
		/// Name or DirtyFlag.
		/// </summary>
		public static void Copy(CGeotechnicalLayer dest, CGeotechnicalLayer source)
		{
			dest.GeotechnicalID = source.GeotechnicalID;
			dest.LayerNo = source.LayerNo;
			dest.LayerType = source.LayerType;
			dest.DepthToBottomOfLayer = source.DepthToBottomOfLayer;
			dest.TotalWeight = source.TotalWeight;
			dest.Pressure = source.Pressure;
			dest.FrictionAngle = source.FrictionAngle;
			dest.ShearStrength = source.ShearStrength;
			dest.AdhesionFactor = source.AdhesionFactor;
			dest.RockShearStrength = source.RockShearStrength;
		}

		public override void CopyFrom(CFADDataSection source)
		{
			if (source is CGeotechnicalLayer)
			{
				Copy(this, (CGeotechnicalLayer)source);
			}
		}

        #endregion

        #region Methods
        /// <summary>
        /// LayerNo, AdhesionFactor and both ids are left out, so two layers at different positions
        /// or with different adhesion factors still compare equal. NaN values match NaN.
        /// </summary>
        public override bool Equals(CFADDataSection obj)
		{
			bool retVal = obj is CGeotechnicalLayer;
			if (retVal)
			{
				CGeotechnicalLayer objGeotechnicalLayer = (CGeotechnicalLayer)obj;
				retVal &= LayerType == objGeotechnicalLayer.LayerType;
				retVal &= DepthToBottomOfLayer.Equals(objGeotechnicalLayer.DepthToBottomOfLayer);
				retVal &= TotalWeight.Equals(objGeotechnicalLayer.TotalWeight);
				retVal &= Pressure.Equals(objGeotechnicalLayer.Pressure);
				retVal &= FrictionAngle.Equals(objGeotechnicalLayer.FrictionAngle);
				retVal &= ShearStrength.Equals(objGeotechnicalLayer.ShearStrength);
				retVal &= RockShearStrength.Equals(objGeotechnicalLayer.RockShearStrength);
			}
			return retVal;
		}

		/// <summary>
		/// Chooses update or add from ExistsInDatabase; the result is that single call's success.
		/// </summary>
		public override bool SaveToDatabase()
		{
			bool retVal = true;
			if (ExistsInDatabase)
			{
				retVal &= CDatabase.UpdateGeotechnicalLayer(this, null);
			}
			else
			{
				retVal &= CDatabase.AddGeotechnicalLayer(this, null, true);
			}
			return retVal;
		}

		public override Dictionary<string, string> GetDataFields(MeasurementUnits units)
		{
			Dictionary<string, string> dataFields = new Dictionary<string, string>();
			dataFields.Add("Name", Name);
			dataFields.Add("Type", LayerType.ToString());
			AddValueToDataField("Depth to Bottom", DepthToBottomOfLayer, "ft", units, dataFields);
			AddValueToDataField("Total Weight", TotalWeight, "pcf", units, dataFields);
			AddValueToDataField("Deformation Modulus", Pressure, "ksi", units, dataFields);
			AddValueToDataField("Friction Angle", FrictionAngle, "deg", units, dataFields);
			AddValueToDataField("Shear Strength or Rock Cohesion", ShearStrength, "ksf", units, dataFields);
			AddValueToDataField("Rock or Concrete Bond Strength", RockShearStrength, "ksf", units, dataFields);
			return dataFields;
		}
		
		public override string ToString()
		{
			// Example: id 12, type Rock and depth 30 give "12 - Rock - 30 ft".
			return m_UID.ToString() + " - " + m_LayerType.ToString() + " - " + m_DepthToBottomOfLayer.ToString() + " ft";
		}

        #region XML Parsing

        /// <summary>
        /// Writes no id and no adhesion factor, so loading this output leaves both unchanged.
        /// friction_angle is written without the units argument.
        /// </summary>
        public override XmlElement CreateXMLElement(XmlDocument document, MeasurementUnits units)
        {
            XmlElement root = document.CreateElement("geotechnical_layer");
            root.AppendChild(CreateEnumXmlElement(document, "type", LayerType));
            root.AppendChild(CreateUnitValueXmlElement(document, "depth_to_bottom", DepthToBottomOfLayer, "ft", units));
            root.AppendChild(CreateUnitValueXmlElement(document, "total_weight", TotalWeight, "pcf", units));
            root.AppendChild(CreateUnitValueXmlElement(document, "deformation_modulus", Pressure, "ksi", units));
            root.AppendChild(CreateUnitValueXmlElement(document, "friction_angle", FrictionAngle, "deg"));
            root.AppendChild(CreateUnitValueXmlElement(document, "shear_strength_or_rock_cohesion", ShearStrength, "ksf", units));
            root.AppendChild(CreateUnitValueXmlElement(document, "rock_or_concrete_bond_strength", RockShearStrength, "ksf", units));
            return root;
        }

        /// <summary>
        /// Accepts only an element named "geotechnical_layer"; the parent argument is not used.
        /// </summary>
        public override bool LoadFromXml(XmlNode node, CFADDataSection parent)
        {
            bool retVal = node.Name.ToLower() == "geotechnical_layer";
            if (retVal)
            {
                retVal &= ProcessXmlNode(node);
            }
            return retVal;
        }

        /// <summary>
        /// Same dispatch as the profile's parser. With no default case, unknown names are ignored
        /// and leave retVal true.
        /// </summary>
        private bool ProcessXmlNode(XmlNode node)
        {
            bool retVal = true;
            switch (node.Name.ToLower())
            {
                case "geotechnical_layer":
                    if (node.Attributes != null)
                    {
                        foreach (XmlNode subNode in node.Attributes)
                        {
                            retVal &= ProcessXmlNode(subNode);
                        }
                    }
                    if (node.HasChildNodes)
                    {
                        foreach (XmlNode subNode in node.ChildNodes)
                        {
                            retVal &= ProcessXmlNode(subNode);
                        }
                    }
                    break;
                case "id":
                    retVal &= Int64.TryParse(node.InnerText, out m_UID);
                    break;
                case "type":
                    retVal &= LoadXmlEnumValue<LayerTypes>(node, out m_LayerType);
                    break;
                case "depth_to_bottom":
                    retVal &= LoadXmlUnitValue(node, "ft", out m_DepthToBottomOfLayer);
                    break;
                case "total_weight":
                    retVal &= LoadXmlUnitValue(node, "pcf", out m_TotalWeight);
                    break;
                case "deformation_modulus":
                    retVal &= LoadXmlUnitValue(node, "ksi", out m_Pressure);
                    break;
                case "friction_angle":
                    retVal &= LoadXmlUnitValue(node, "deg", out m_FrictionAngle);
                    break;
                case "shear_strength_or_rock_cohesion":
                    retVal &= LoadXmlUnitValue(node, "ksf", out m_ShearStrength);
                    break;
                case "rock_or_concrete_bond_strength":
                    retVal &= LoadXmlUnitValue(node, "ksf", out m_RockShearStrength);
                    break;
            }
            return retVal;
        }
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// An alias for the base class's m_UID.
        /// </summary>
        public long GeotechnicalLayerID
		{
			get{return m_UID;}
			set{m_UID = value;}
		}
		public long GeotechnicalID
		{
			get{return m_GeotechnicalID;}
			set{m_GeotechnicalID = value;}
		}
		public int LayerNo
		{
			get{return m_LayerNo;}
			set{m_LayerNo = value;}
		}
		public LayerTypes LayerType
		{
			get{return m_LayerType;}
			set{m_LayerType = value;}
		}
		public double DepthToBottomOfLayer
		{
			get{return m_DepthToBottomOfLayer;}
			set{m_DepthToBottomOfLayer = value;}
		}
		public double TotalWeight
		{
			get{return m_TotalWeight;}
			set{m_TotalWeight = value;}
		}
		public double Pressure
		{
			get{return m_Pressure;}
			set{m_Pressure = value;}
		}
		public double FrictionAngle
		{
			get{return m_FrictionAngle;}
			set{m_FrictionAngle = value;}
		}
		public double ShearStrength
		{
			get{return m_ShearStrength;}
			set{m_ShearStrength = value;}
		}
		public double AdhesionFactor
		{
			get{return m_AdhesionFactor;}
			set{m_AdhesionFactor = value;}
		}
		public double RockShearStrength
		{
			get{return m_RockShearStrength;}
			set{m_RockShearStrength = value;}
		}
		#endregion
	}
	#endregion
}
