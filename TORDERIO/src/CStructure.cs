/*
 * Models a structure that belongs to a project and holds a list of cases, with a name, description
 * and tool type. Handlers on the case list keep each case's Parent pointing at the structure that
 * holds it, and the Parent setter keeps the owning project's Structures list in step.
 * SaveToDatabase updates a stored structure or adds a new one under its parent. XML output writes
 * the ID, name, tool and description. XML input walks the node recursively and treats unrecognised
 * child elements as cases.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace TORDERIO
{   
    public class CStructure : CFADDataSection
    {
        #region Member Declarations
        private string m_Description;
        /// <summary>
        /// Holds the tool type that is exposed as StructureType and written to XML as the tool
        /// element.
        /// </summary>
        private CToolControl.ToolName m_Version;
        private CProject m_Parent;
        /// <summary>
        /// Created at declaration so the constructor can subscribe to its events before any case is
        /// added.
        /// </summary>
        private CList<CCase> m_Cases = new CList<CCase>();
        #endregion

        #region Constructors
        public CStructure(bool loadingFromDatabase)
            : base(loadingFromDatabase)
        {
            // A new structure starts with the dirty flag cleared, ID zero, a placeholder name, an
            // empty description and no parent.
            this.DirtyFlag = false;
            m_UID = 0;
            this.m_Name = "Unnamed Structure";
            this.m_Description = "";
            this.m_Parent = null;
            // Added and Inserted share one handler, so a case entering the list by either route
            // gets this structure as its parent.
            m_Cases.Added += new CList<CCase>.ListModifiedHandler(m_Cases_Added);
            m_Cases.Inserted += new CList<CCase>.ListModifiedHandler(m_Cases_Added);
            m_Cases.Removed += new CList<CCase>.ListModifiedHandler(m_Cases_Removed);
            m_Cases.Clearing += new CList<CCase>.ListClearedHandler(m_Cases_Clearing);
        }

        private void m_Cases_Added(CCase element)
        {
            element.Parent = this;
        }

        private void m_Cases_Removed(CCase element)
        {
            element.Parent = null;
        }

        /// <summary>
        /// Walks m_Cases itself, so it can only detach cases while they are still in the list.
        /// </summary>
        private void m_Cases_Clearing()
        {
            foreach (CCase c in m_Cases)
            {
                c.Parent = null;
            }
        }
        #endregion

        #region Operations
        public override bool SaveToDatabase()
        {
            bool success = true;
            // m_ExistsInDB picks an update of the stored row; otherwise the structure is added
            // under the project held in Parent.
            if (this.m_ExistsInDB)
            {
                success &= CDatabase.UpdateStructure(this);
            }
            else
            {
                success &= CDatabase.AddStructure(this.Parent, this, true);
            }
            return success;
        }

        /// <summary>
        /// Only name, tool type and description are compared, so two structures with different IDs,
        /// parents or cases can still be equal.
        /// </summary>
        public override bool Equals(CFADDataSection obj)
        {
            bool equal = obj is CStructure;
            if (equal)
            {
                CStructure struc = (CStructure)obj;
                equal &= this.StructureName == struc.StructureName;
                equal &= this.StructureType == struc.StructureType;
                equal &= this.Description == struc.Description;
            }
            return equal;
        }

        /// <summary>
        /// Copies ID, name, tool type and description, but not the parent or the cases, and marks
        /// dest dirty. A source whose type is zero leaves dest's type unchanged, because the
        /// StructureType setter ignores zero.
        /// </summary>
        public static void Copy(CStructure dest, CStructure source)
        {
            dest.StructureID = source.StructureID;
            dest.StructureName = source.StructureName;
            dest.StructureType = source.StructureType;
            dest.Description = source.Description;
            dest.DirtyFlag = true;
        }

        public override void CopyFrom(CFADDataSection source)
        {
            // A source of any other type is ignored without an error.
            if (source is CStructure)
            {
                CStructure.Copy(this, (CStructure)source);
            }
        }

        public override Dictionary<string, string> GetDataFields(MeasurementUnits units)
        {
            return new Dictionary<string, string>
            {
                { "Name", this.Name },
                { "Description", this.Description }
            };
        }

        public override string ToString()
        {
            return Name;
        }

        public string GetStructurePath()
        {
            return this.GetStructurePath(" -> ");
        }

        /// <summary>
        /// The project is found through CSystemState rather than m_Parent; with project "Alpha" and
        /// structure "Pier 3" the default separator gives "Alpha -&gt; Pier 3", and with no project
        /// just "Pier 3".
        /// </summary>
        public string GetStructurePath(string seperator)
        {
            CProject parent = CSystemState.getProjectByStructure(this);
            if (parent != null)
            {
                return $"{parent.ProjectName}{seperator}{StructureName}";
            }
            return StructureName;
        }

        /// <summary>
        /// The search scope comes from the structure CSystemState finds for ccase, not from this
        /// instance. A match needs the same name and a different ID, so ccase never matches itself:
        /// another "A" with ID 7 counts against ccase "A" with ID 5, while an entry with ID 5 does
        /// not.
        /// </summary>
        public bool HasCaseWithName(CCase ccase)
        {
            bool hasCase = false;
            CStructure struc = CSystemState.getStructureByCase(ccase);
            if (struc != null)
            {
                foreach (CCase otherCase in struc.Cases)
                {
                    if (otherCase != null && otherCase.CaseName == ccase.CaseName && otherCase.CaseID != ccase.CaseID)
                    {
                        hasCase = true;
                        break;
                    }
                }
            }
            else
            {
                // When ccase has no structure, only other cases that also have no structure are
                // compared.
                foreach (CCase otherCase in CSystemState.CaseCollection.Values)
                {
                    if (CSystemState.getStructureByCase(otherCase) == null && otherCase != null && otherCase.CaseName == ccase.CaseName && otherCase.CaseID != ccase.CaseID)
                    {
                        hasCase = true;
                        break;
                    }
                }
            }
            return hasCase;
        }
        #endregion

        #region Xml and Database

        /// <summary>
        /// Produces a structure element with id and name attributes, a tool child built by
        /// CreateEnumXmlElement, and a description child.
        /// </summary>
        public override XmlElement CreateXMLElement(XmlDocument document, MeasurementUnits units)
        {
            XmlElement node = document.CreateElement("structure");
            XmlAttribute iDAttribute = document.CreateAttribute("id");
            XmlAttribute nameAttribute = document.CreateAttribute("name");
            XmlElement descNode = document.CreateElement("description");

            iDAttribute.Value = this.StructureID.ToString();
            nameAttribute.Value = this.StructureName;
            descNode.InnerText = this.Description;

            node.Attributes.Append(iDAttribute);
            node.Attributes.Append(nameAttribute);
            node.AppendChild(CreateEnumXmlElement(document, "tool", this.StructureType));
            node.AppendChild(descNode);
            return node;
        }

        public override bool LoadFromXml(XmlNode node, CFADDataSection parent)
        {
            // The root name check ignores case; any other element returns false and loads nothing.
            bool success = node.Name.ToLower() == "structure";
            if (success)
            {
                success &= this.ProcessXmlNode(node);
            }
            return success;
        }

        /// <summary>
        /// The structure element is fed back through the same switch for each attribute and child,
        /// so the id and name attributes and the tool and description children each land in their
        /// own case.
        /// </summary>
        private bool ProcessXmlNode(XmlNode node)
        {
            bool success = true;
            switch (node.Name.ToLower())
            {
                case "structure":     
                    if (node.Attributes != null)
                    {
                        foreach (XmlNode attribute in node.Attributes)
                        {
                            success &= this.ProcessXmlNode(attribute);
                        }
                    }
                    if (node.HasChildNodes)
                    {
                        foreach (XmlNode child in node.ChildNodes)
                        {
                            success &= this.ProcessXmlNode(child);
                        }
                    }
                    break;
                case "id":
                    // A failed parse makes the result false and sets m_UID to zero, but loading of
                    // the other fields continues.
                    success &= long.TryParse(node.InnerText, out m_UID);
                    break;
                case "name":
                    this.m_Name = node.InnerText;
                    break;
                case "description":
                    this.m_Description = node.InnerText;
                    break;
                case "tool":
                    success &= LoadXmlEnumValue<CToolControl.ToolName>(node, out this.m_Version);
                    break;
                // Any other name is tried as a case; only cases whose LoadFromXml returns true are
                // added, and a failed case does not make the result false.
                default: /// Case!
                    CCase ccase = new CCase(false);
                    if (ccase.LoadFromXml(node, this))
                    {
                        // Adding through Cases raises Added, which sets the case's Parent to this
                        // structure.
                        this.Cases.Add(ccase);
                    }
                    break;
            }
            return success;
        }
        #endregion

        #region Properities
        public CProject Parent
        {
            get { return m_Parent; }
            // Assigning the current parent does nothing. Otherwise the structure leaves the old
            // project's Structures list and joins the new one, and the Contains checks stop it
            // from being listed twice.
            set
            {
                if (this.m_Parent != value)
                {
                    if (this.m_Parent != null && this.m_Parent.Structures.Contains(this))
                    {
                        this.m_Parent.Structures.Remove(this);
                    }
                    this.m_Parent = value;
                    if( this.m_Parent != null && !this.m_Parent.Structures.Contains(this))
                    {
                        this.m_Parent.Structures.Add(this);   
                    }
                }
            }
        }

        public long StructureID
        {
            get { return m_UID; }
            set { m_UID = value; }
        }

        public string StructureName
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        public CToolControl.ToolName StructureType
        {
            get { return m_Version; }
            set
            {
                // Zero is ignored, so the type keeps its previous value; a new structure stays at
                // zero until a nonzero value is set.
                if (value != 0)
                {
                    m_Version = value;
                }
            }
        }

        /// <summary>
        /// Exposes the list itself, so callers add and remove cases directly while the list's
        /// events keep each case's Parent in step.
        /// </summary>
        public CList<CCase> Cases
        {
            get { return m_Cases; }
        }
        #endregion

    }
}
