/*
 * Holds a project's header data (engineer, start and modified times, comments, units) and its list
 * of structures, and moves the header between memory, the database, XML and a label/value field
 * list. Handlers on the structure list keep each structure's Parent set to this project while it
 * is in the list and clear it on removal or clearing. Copy transfers only the header fields.
 * LoadFromXml reads the header elements and treats any other element as a structure, loading it
 * through CStructure and adding it to the list, which sets its Parent. HasStructureWithName checks
 * for name clashes among structures of the same tool type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace TORDERIO
{
    public class CProject : CFADDataSection
    {
        private string m_Engineer;
        private DateTime m_StartTime;
        private DateTime m_ModifiedTime;
        private string m_Comments;
        private MeasurementUnits m_Units;
        /// <summary>
        /// Created inline so the constructor can attach its handlers; Added and Inserted share one
        /// handler, so both ways of adding a structure set its Parent to this project.
        /// </summary>
        private CList<CStructure> m_Structures = new CList<CStructure>();
        /// <summary>
        /// Both times start at the current local time; m_Units is left at the enum's default value.
        /// </summary>
        public CProject(bool loadingFromDatabase)
            : base(loadingFromDatabase)
        {
            DirtyFlag = false;
            m_UID = 0;
            m_Engineer = "Not Assigned";
            m_Name = "Unnamed";
            m_StartTime = DateTime.Now;
            m_ModifiedTime = DateTime.Now;
            m_Comments = "";
            m_Structures.Added += new CList<CStructure>.ListModifiedHandler(m_Structures_Added);
            m_Structures.Inserted += new CList<CStructure>.ListModifiedHandler(m_Structures_Added);
            m_Structures.Removed += new CList<CStructure>.ListModifiedHandler(m_Structures_Removed);
            m_Structures.Clearing += new CList<CStructure>.ListClearedHandler(m_Structures_Clearing);
        }
        private void m_Structures_Added(CStructure element)
        {
            element.Parent = this;
        }

        private void m_Structures_Removed(CStructure element)
        {
            element.Parent = null;
        }

        /// <summary>
        /// Walks the list's current contents to detach each structure as the list is cleared.
        /// </summary>
        private void m_Structures_Clearing()
        {
            foreach (CStructure element in m_Structures)
            {
                element.Parent = null;
            }
        }
        /// <summary>
        /// Copies only header fields: ID, the structure list and DirtyFlag are left as they were,
        /// and a null argument makes the call do nothing.
        /// </summary>
        public static void Copy(CProject dest, CProject source)
        {
            if (dest == null || source == null)
                return;
            dest.ProjectName = source.ProjectName;
            dest.Engineer = source.Engineer;
            dest.StartTime = source.StartTime;
            dest.ModifiedTime = source.ModifiedTime;
            dest.Comments = source.Comments;
            dest.Units = source.Units;
        }

        public override void CopyFrom(CFADDataSection source)
        {
            if (source is CProject)
                Copy(this, (CProject)source);
        }

        #region Properties
        public long ProjectID
        {
            get { return m_UID; }
            set { m_UID = value; }
        }

        public string ProjectName
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string Engineer
        {
            get { return m_Engineer; }
            set { m_Engineer = value; }
        }

        public DateTime StartTime
        {
            get { return m_StartTime; }
            set { m_StartTime = value; }
        }

        public DateTime ModifiedTime
        {
            get { return m_ModifiedTime; }
            set { m_ModifiedTime = value; }
        }

        public string Comments
        {
            get { return m_Comments; }
            set { m_Comments = value; }
        }

        public MeasurementUnits Units
        {
            get { return m_Units; }
            set { m_Units = value; }
        }
        /// <summary>
        /// There is no setter, but the returned list is mutable, and changes made through it fire
        /// the Parent-tracking handlers.
        /// </summary>
        public CList<CStructure> Structures
        {
            get 
            {
                return m_Structures;
            }
        }
        #endregion
        /// <summary>
        /// ModifiedTime, ID and the structures are not compared, so projects differing only there
        /// are equal; anything that is not a CProject compares unequal.
        /// </summary>
        public override bool Equals(CFADDataSection obj)
        {
            bool toReturn = obj is CProject;
            if (toReturn)
            {
                CProject other = (CProject)obj;
                toReturn &= ProjectName == other.ProjectName;
                toReturn &= Engineer == other.Engineer;
                toReturn &= StartTime == other.StartTime;
                toReturn &= Units == other.Units;
                toReturn &= Comments == other.Comments;
            }
            return toReturn;
        }
        public override bool SaveToDatabase()
        {
            bool success = true;
            if (ExistsInDatabase)
                success &= CDatabase.UpdateProject(this);
            else
                success &= CDatabase.AddProject(this, true);
            return success;
        }

        public override Dictionary<string, string> GetDataFields(MeasurementUnits units)
        {
            Dictionary<string, string> toReturn = new Dictionary<string, string>();
            toReturn.Add("Name", Name);
            toReturn.Add("Engineer", Engineer);
            // Month, day and hour appear without leading zeros, in 12-hour form with an AM/PM
            // designator.
            toReturn.Add("Start Time", StartTime.ToString(@"M-d-yyyy h:mm tt"));
            toReturn.Add("Units", Units.ToString());
            toReturn.Add("Comments", Comments);
            return toReturn;
        }
        public bool HasStructureWithName(CStructure structrueWithNameToTest)
        {
            return HasStructureWithName(structrueWithNameToTest, CToolControl.ActiveTool);
        }
        /// <summary>
        /// Searches the project that CSystemState says owns the structure, not necessarily this
        /// one, or every structure in StructureCollection when none owns it. A clash needs the same
        /// name, a different StructureID and a StructureType equal to tool: a structure "S1" with
        /// ID 5 clashes with another "S1" of ID 7 and the same type, but never with itself. Null
        /// entries are skipped.
        /// </summary>
        public bool HasStructureWithName(CStructure structureWithNameToTest, CToolControl.ToolName tool)
        {
            bool hasDuplicate = false;
            string structureNameToTest = structureWithNameToTest.StructureName;
            CProject parent = CSystemState.getProjectByStructure(structureWithNameToTest);
            if (parent != null)
            {
                foreach (CStructure s in parent.Structures)
                {
                    if (s != null && s.StructureName == structureNameToTest && s.StructureID != structureWithNameToTest.StructureID && s.StructureType == tool)
                    {
                        hasDuplicate = true;
                        break;
                    }
                }
            }
            else
            {
                foreach (CStructure s in CSystemState.StructureCollection.Values)
                {
                    if (s != null && s.StructureName == structureNameToTest && s.StructureID != structureWithNameToTest.StructureID && s.StructureType == tool)
                    {
                        hasDuplicate = true;
                        break;
                    }
                }
            }
            return hasDuplicate;
        }

        /// <summary>
        /// Writes id and name as attributes and engineer, start_time, modified_time, units and
        /// comments as child elements; structures are not written here.
        /// </summary>
        public override XmlElement CreateXMLElement(XmlDocument document, MeasurementUnits units)
        {
            XmlElement element = document.CreateElement("project");
            XmlAttribute id = document.CreateAttribute("id");
            XmlAttribute name = document.CreateAttribute("name");
            XmlElement eng = document.CreateElement("engineer");
            XmlElement startTime = document.CreateElement("start_time");
            XmlElement modified = document.CreateElement("modified_time");
            XmlElement comments = document.CreateElement("comments");

            id.Value = ProjectID.ToString();
            name.Value = ProjectName;
            eng.InnerText = Engineer;
            startTime.InnerText = FormatDateForXML(StartTime);
            modified.InnerText = FormatDateForXML(ModifiedTime);
            comments.InnerText = Comments;

            element.Attributes.Append(id);
            element.Attributes.Append(name);
            element.AppendChild(eng);
            element.AppendChild(startTime);
            element.AppendChild(modified);
            element.AppendChild(CreateEnumXmlElement(document, "units", Units));
            element.AppendChild(comments);
            return element;
        }


        public override bool LoadFromXml(XmlNode node, CFADDataSection parent)
        {
            // Only an element named project, in any letter case, is accepted.
            bool success = (node.Name.ToLower()=="project");
            if (success)
            {
                success &= processXMLNode(node);
            }
            return success;
        }


        public override string ToString()
        {
            return Name;
        }
        /// <summary>
        /// Header fields are read from InnerText, which also returns an attribute's value, so id
        /// and name load from the attributes CreateXMLElement writes. A failed number, date or enum
        /// parse makes the result false, but later nodes are still read.
        /// </summary>
        private bool processXMLNode(XmlNode node)
        {
            bool success = true;
            switch (node.Name.ToLower())
            {
                case "project":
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
                    success &= long.TryParse(node.InnerText, out m_UID);
                    break;
                case "name":
                    this.m_Name = node.InnerText;
                    break;
                case "engineer":
                    this.m_Engineer = node.InnerText;
                    break;
                case "start_time":
                    success &= DateTime.TryParse(node.InnerText, out m_StartTime);
                    break;
                case "modified_time":
                    success &= DateTime.TryParse(node.InnerText, out m_ModifiedTime);
                    break;
                case "units":
                    success &= LoadXmlEnumValue<MeasurementUnits>(node, out m_Units);
                    break;
                case "comments":
                    this.m_Comments = node.InnerText;
                    break;
                default:
                    // Any other name is tried as a structure; only one that CStructure accepts is
                    // added, which sets its Parent through the Added handler, and a rejected node
                    // leaves the result unchanged.
                    CStructure newStructure = new CStructure(false);
                    if(newStructure.LoadFromXml(node,this))
                        Structures.Add(newStructure);
                    break;
            }
            return success;
        }
    }
}
