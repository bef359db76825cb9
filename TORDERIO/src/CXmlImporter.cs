/*
 * Reads an XML file into ID-keyed collections of foundations, soil data, loads and performance
 * criteria, plus lists of projects, structures and cases, and supplies tree nodes that show how
 * each imported item collides with existing data. LoadFile walks the document recursively through
 * ProcessXML, which hands each recognised element to a Process method. Library items are stored by
 * ID, and each project's cases are then linked to those items by their prelink IDs, so libraries
 * must come before the projects that use them. ImportTreeNode colors its label by CollisionType
 * and styles its font by InclusionMethod, and header nodes take the worst collision of their
 * children through change events that climb the tree.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace TORDERIO
{
    /// <summary>
    /// A class of ImportTreeView nodes
    /// </summary>
    public class ImportTreeNode : CFADDataTreeNode
    {
        /// <summary>
        /// Backing field for CollisionType; it starts at None, the enum's first value, so setting
        /// None in a constructor raises no event.
        /// </summary>
        private CXmlImporter.CollisionType collision;
        private CXmlImporter.InclusionMethod inclusionMethod;
        /// <summary>
        /// Section this node was built from; it stays null for nodes built from plain text, so
        /// DataSection returns null for them.
        /// </summary>
        private CFADDataSection dataSection;

        /// <summary>
        /// Raised only when the value actually changes, after the color and font are updated, with
        /// the value before the change; parent ImportTreeNodes listen to it to recompute their own
        /// collision.
        /// </summary>
        public delegate void CollisionChangedHandler(ImportTreeNode node, CXmlImporter.CollisionType previousType);
        public event CollisionChangedHandler CollisionTypeChanged;
        /// <summary>
        /// Raised like CollisionTypeChanged: only on a real change, after restyling, with the
        /// previous method.
        /// </summary>
        public delegate void InclusionChangedHandler(ImportTreeNode node, CXmlImporter.InclusionMethod previousMethod);
        public event InclusionChangedHandler InclustionMethodChanged;

        public ImportTreeNode(CFADDataSection dataSection)
            : this(dataSection, CXmlImporter.CollisionType.None)
        {
        }

        public ImportTreeNode(CFADDataSection dataSection, CXmlImporter.CollisionType colission)
            : base(dataSection)
        {
            // Watching the child list lets this node subscribe to every ImportTreeNode child as it
            // is added, which is how a header learns of child collision changes.
            TORDERIODataNodes.AddedNode += this.TORDERIODataNodes_AddedNode;
            TORDERIODataNodes.RemovedNode += this.TORDERIODataNodes_RemovedNode;
            // Both backing fields start at their first enum value, so passing None here or setting
            // Unknown below changes nothing; the explicit UpdateForCollision call is what applies
            // the initial look.
            this.CollisionType = colission;
            this.dataSection = dataSection;
            this.Text = dataSection.Name;
            this.InclusionMethod = CXmlImporter.InclusionMethod.Unknown;
            // If the node has no NodeFont and is not yet in a TreeView, Font is null and this call
            // sets only the color.
            this.UpdateForCollision();

        }

        public ImportTreeNode(string text)
            : base(text)
        {
            TORDERIODataNodes.AddedNode += this.TORDERIODataNodes_AddedNode;
            TORDERIODataNodes.RemovedNode += this.TORDERIODataNodes_RemovedNode;
            this.CollisionType = CXmlImporter.CollisionType.None;
            this.dataSection = null;
            this.UpdateForCollision();
        }

        /// <summary>
        /// Builds a debug label such as "TypeName: TreeName - Text", using "Base: " when no data
        /// selection is attached and leaving out the tree part while the node is detached.
        /// </summary>
        public override string ToString()
        {
            string strRv = "";

            if (this.TORDERIODataSelection != null)
            {
                strRv += TORDERIODataSelection.GetType().ToString() + ": ";
            }
            else
            {
                strRv += "Base: ";
            }

            if (this.TreeView != null)
            {
                strRv += this.TreeView.Name + " - ";
            }
            return strRv += this.Text;
        }

        public string String
        {
            get { return this.ToString(); }
        }
        /// <summary>
        /// Subscribe to each child added to TORDERIODataNodes so a header can recompute its collision;
        /// the removed-node handler unsubscribes so a detached child no longer drives this node.
        /// </summary>
        private void TORDERIODataNodes_AddedNode(CFADDataTreeNode node)
        {
            // Only ImportTreeNode children are tracked; other CFADDataTreeNode children are
            // ignored here and in WorstCaseChild.
            if (node as ImportTreeNode != null)
                (node as ImportTreeNode).CollisionTypeChanged += importNode_CollisionTypeChanged;
        }

        private void TORDERIODataNodes_RemovedNode(CFADDataTreeNode node)
        {
            // Removing a child only unsubscribes; this node's collision is not recomputed until
            // another child's collision changes.
            if (node as ImportTreeNode != null)
                (node as ImportTreeNode).CollisionTypeChanged -= importNode_CollisionTypeChanged;
        }

        private void importNode_CollisionTypeChanged(ImportTreeNode node, CXmlImporter.CollisionType previousType)
        {
            // Only nodes without a data selection aggregate, while a node backed by data keeps the
            // collision it was given. Setting CollisionType here raises this node's own event, so
            // the new value travels on to any aggregating ancestor.
            if (this.TORDERIODataSelection == null)
                this.CollisionType = this.WorstCaseChild();
        }
        public CFADDataSection DataSection
        {
            get { return this.dataSection; }
        }

        public CXmlImporter.CollisionType CollisionType
        {
            get
            {
                return this.collision;
            }
            set
            {
                // Restyling and the event happen only on a real change, so assigning the same
                // value again neither restyles nor notifies, which also ends the upward chain of
                // recomputation.
                CXmlImporter.CollisionType prevType = this.collision;
                this.collision = value;
                if (prevType != this.collision) this.UpdateForCollision();
                if (prevType != this.collision)
                    if (CollisionTypeChanged != null)
                        CollisionTypeChanged(this, prevType);
            }
        }

        public CXmlImporter.InclusionMethod InclusionMethod
        {
            get
            {
                return this.inclusionMethod;
            }
            set
            {
                // Leaving Renamed puts the data section's own name back as the label. This reads
                // TORDERIODataSelection, so it assumes a node built from a data section, not one built
                // from plain text.
                if(value != this.inclusionMethod)
                    if (this.inclusionMethod == CXmlImporter.InclusionMethod.Renamed)
                        this.Text = this.TORDERIODataSelection.Name;
                // The old method is captured after the label is restored, so listeners receive the
                // value before the change.
                CXmlImporter.InclusionMethod prevMethod = this.inclusionMethod;
                this.inclusionMethod = value;
                if (prevMethod != this.inclusionMethod) this.UpdateForCollision();
                if (prevMethod != this.inclusionMethod)
                    if (InclustionMethodChanged != null)
                        InclustionMethodChanged(this, prevMethod);
            }
        }

        /// <summary>
        /// Returns the highest CollisionType among ImportTreeNode children by numeric value, or
        /// None when there are none; children Exact (1) and DataDiffers (2) give DataDiffers, and
        /// all-None children give None.
        /// </summary>
        private CXmlImporter.CollisionType WorstCaseChild()
        {
            CXmlImporter.CollisionType rv = CXmlImporter.CollisionType.None;
            foreach (CFADDataTreeNode node in TORDERIODataNodes)
            {
                if (node as ImportTreeNode != null)
                    rv = (CXmlImporter.CollisionType)Math.Max((int)rv, (int)(node as ImportTreeNode).CollisionType);
            }
            return rv;
        }

        /// <summary>
        /// Text is set before InclusionMethod, because the setter only restores the section name
        /// when leaving Renamed. The final UpdateForCollision restyles even when the node was
        /// already Renamed and the setter did nothing.
        /// </summary>
        public void Rename(string name)
        {
            this.Text = name;
            this.InclusionMethod = CXmlImporter.InclusionMethod.Renamed;
            this.UpdateForCollision();
        }

        /// <summary>
        /// Falls back from the node's own font to the tree's font, and is null only for a node with
        /// no NodeFont outside any TreeView; UpdateForCollision relies on that null to skip font
        /// styling.
        /// </summary>
        public Font Font
        {
            get
            {
                if (NodeFont != null) return NodeFont;
                if (TreeView != null) return TreeView.Font;
                return null;
            }
            set
            {
                if (value != null) NodeFont = value;
                else if (TreeView != null) NodeFont = TreeView.Font;
                else NodeFont = null;
                // Clearing Text and setting it back after the font change makes the tree view
                // handle the label again, so it is drawn with the new font.
                String text = this.Text; this.Text = ""; this.Text = text;
            }
        }
        protected void UpdateForCollision()
        {
            CXmlImporter.CollisionType myCollision = this.CollisionType;
            // AltRenamed always shows black, as if there were no collision, without changing the
            // stored CollisionType.
            if (this.InclusionMethod == CXmlImporter.InclusionMethod.AltRenamed)
            {
                myCollision = CXmlImporter.CollisionType.None;
            }

            // Red marks differing data, blue an exact match and black no collision.
            switch (myCollision)
            {
                case CXmlImporter.CollisionType.None:
                    this.ForeColor = Color.Black;
                    break;
                case CXmlImporter.CollisionType.DataDiffers:
                    this.ForeColor = Color.Red;
                    break;
                case CXmlImporter.CollisionType.Exact:
                    this.ForeColor = Color.Blue;
                    break;
            }

            if (Font != null)
            {
                // Each style replaces the previous one rather than adding to it, because this Font
                // constructor builds the font with exactly the given style; moving from Merge to
                // Omit gives strikeout, not bold strikeout.
                switch (InclusionMethod)
                {
                    case CXmlImporter.InclusionMethod.Merge:
                        Font = new Font(Font, FontStyle.Bold);
                        break;
                    case CXmlImporter.InclusionMethod.Omit:
                        Font = new Font(Font, FontStyle.Strikeout);
                        break;
                    case CXmlImporter.InclusionMethod.Supercede:
                        Font = new Font(Font, FontStyle.Underline);
                        break;
                    case CXmlImporter.InclusionMethod.Renamed:
                    case CXmlImporter.InclusionMethod.AltRenamed:
                        Font = new Font(Font, FontStyle.Italic);
                        break;
                    case CXmlImporter.InclusionMethod.Unknown:
                    case CXmlImporter.InclusionMethod.Trivial:
                        Font = new Font(Font, FontStyle.Regular);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// A class to parse and represent an XML file in the TORDERIO supported format.
    /// </summary>
    public class CXmlImporter
    {
        /// <summary>
        /// An exception specific to TORDERIO XML documents
        /// </summary>
        public class TORDERIOXmlException : XmlException
        {
            /// <summary>
            /// Deriving from XmlException means callers that catch XmlException from LoadFile also
            /// catch duplicate-ID errors.
            /// </summary>
            public TORDERIOXmlException(string message) : base(message)
            {
            }
            public TORDERIOXmlException(string message, Exception innerException) : base(message, innerException)
            {
            }
        }

        /// <summary>
        /// Member order matters: WorstCaseChild compares numeric values, so DataDiffers (2)
        /// outranks Exact (1), which outranks None (0).
        /// </summary>
        public enum CollisionType
        {
            None,
            Exact,
            DataDiffers,
        }

        /// <summary>
        /// Selects the font style in UpdateForCollision; Unknown is the default value, and
        /// AltRenamed also forces a black label.
        /// </summary>
        public enum InclusionMethod
        {
            Unknown,
            Trivial,
            Merge,
            Supercede,
            Omit,
            Renamed,
            AltRenamed,
        }

        /// <summary>
        /// Library items keyed by the ID each reads from its own element; cases find them through
        /// their prelink IDs.
        /// </summary>
        public Dictionary<long, CFoundation> foundations = new Dictionary<long, CFoundation>();
        public Dictionary<long, CGeotechnical> geotechnicals = new Dictionary<long, CGeotechnical>();
        public Dictionary<long, CLoad> loads = new Dictionary<long, CLoad>();
        public Dictionary<long, CPerformance> performances = new Dictionary<long, CPerformance>();
        /// <summary>
        /// Projects, plus every structure and case taken from them, in processing order. None of
        /// these collections is ever cleared, so calling LoadFile twice accumulates results, and a
        /// library ID found in both files throws.
        /// </summary>
        public List<CProject> projects = new List<CProject>();
        public List<CStructure> structures = new List<CStructure>();
        public List<CCase> cases = new List<CCase>();

        public CXmlImporter()
        {
        }


        /// <summary>
        /// doc.Load throws on a missing file or malformed XML before anything is stored. Each
        /// top-level node then goes through ProcessXML, which recurses to find items at any depth.
        /// </summary>
        public void LoadFile(string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            foreach (XmlNode node in doc.ChildNodes)
            {
                ProcessXML(node);
            }
        }

        /// <summary>
        /// Matches names after trimming both sides, so " Site A" equals "Site A", and returns the
        /// first match or null. The comparison is case-sensitive, and a null name throws.
        /// </summary>
        public CProject GetProjectByName(string name)
        {
            CProject rv = null;
            foreach (CProject project in this.projects)
            {
                if (project.Name.Trim() == name.Trim())
                {
                    rv = project;
                    break;
                }
            }
            return rv;
        }
        /// <summary>
        /// Searches only the given project's structures, with the same trimmed, case-sensitive
        /// rule.
        /// </summary>
        public CStructure GetStructureByName(string name, CProject inProject)
        {
            CStructure rv = null;
            foreach (CStructure structure in inProject.Structures)
            {
                if (structure.Name.Trim() == name.Trim())
                {
                    rv = structure;
                    break;
                }
            }
            return rv;
        }
        /// <summary>
        /// This overload searches the given structure's cases and returns a CCase.
        /// </summary>
        public CCase GetStructureByName(string name, CStructure inStructure)
        {
            CCase rv = null;
            foreach (CCase loadCase in inStructure.Cases)
            {
                if (loadCase.Name.Trim() == name.Trim())
                {
                    rv = loadCase;
                    break;
                }
            }
            return rv;
        }
        /// <summary>
        /// The library lookups scan their dictionary's Values, so with duplicate names the item
        /// returned is simply the first one enumerated.
        /// </summary>
        public CFoundation GetFoundationByName(string name)
        {
            CFoundation rv = null;
            foreach (CFoundation foundation in this.foundations.Values)
            {
                if (foundation.Name.Trim() == name.Trim())
                {
                    rv = foundation;
                    break;
                }
            }
            return rv;
        }
        public CGeotechnical GetGeotechnicalByName(string name)
        {
            CGeotechnical rv = null;
            foreach (CGeotechnical geo in this.geotechnicals.Values)
            {
                if (geo.Name.Trim() == name.Trim())
                {
                    rv = geo;
                    break;
                }
            }
            return rv;
        }
        public CLoad GetLoadByName(string name)
        {
            CLoad rv = null;
            foreach (CLoad load in this.loads.Values)
            {
                if (load.Name.Trim() == name.Trim())
                {
                    rv = load;
                    break;
                }
            }
            return rv;
        }
        public CPerformance GetPerformanceByName(string name)
        {
            CPerformance rv = null;
            foreach (CPerformance performance in this.performances.Values)
            {
                if (performance.Name.Trim() == name.Trim())
                {
                    rv = performance;
                    break;
                }
            }
            return rv;
        }

        private void ProcessXML(XmlNode node)
        {
            switch (node.Name)
            {
                case "project":
                    ProcessProject(node);
                    break;
                // The exporter's Foundation and Geotechnical library headers share their items'
                // element names; a header has no id and is searched below as a container.
                case "foundation" when node.Attributes["id"] != null:
                    ProcessFoundation(node);
                    break;
                case "geotechnical" when node.Attributes["id"] != null:
                    ProcessGeotechnical(node);
                    break;
                case "load":
                    ProcessLoad(node);
                    break;
                case "performance":
                    ProcessPerformance(node);
                    break;
                // Structures and cases are read only as part of their project, so standalone
                // elements with these names are skipped along with everything inside them.
                case "structure":
                case "case":
                    break;
                // Any other node is treated as a container: its attributes and children are walked
                // recursively, so recognised elements are found at any depth. A recognised
                // element's own children are not searched here.
                default:
                    if (node.Attributes != null)
                    {
                        foreach (XmlNode attr in node.Attributes)
                        {
                            ProcessXML(attr);
                        }
                    }
                    if (node.HasChildNodes)
                    {
                        foreach (XmlNode childNode in node.ChildNodes)
                        {
                            ProcessXML(childNode);
                        }
                    }
                    break;

            }
        }

        /// <summary>
        /// A project that LoadFromXml rejects is dropped together with its structures and cases.
        /// Linking happens right after parsing, against the libraries read so far, so an item that
        /// appears after the project in the document is not linked.
        /// </summary>
        private void ProcessProject(XmlNode node)
        {
            CProject project = new CProject(false);
            if (project.LoadFromXml(node, null))
            {
                projects.Add(project);
                foreach (CStructure structure in project.Structures)
                {
                    structures.Add(structure);
                    foreach (CCase loadCase in structure.Cases)
                    {
                        // An ID with no matching library item leaves that link null rather than
                        // failing; all four links follow this rule.
                        if (foundations.ContainsKey(loadCase.PrelinkFoundationID))
                        {
                            loadCase.Foundation = foundations[loadCase.PrelinkFoundationID];
                        }
                        else
                        {
                            loadCase.Foundation = null;
                        }

                        if (geotechnicals.ContainsKey(loadCase.PrelinkGeotechnicalID))
                        {
                            loadCase.Geotechnical = geotechnicals[loadCase.PrelinkGeotechnicalID];
                        }
                        else
                        {
                            loadCase.Geotechnical = null;
                        }
                        if (loads.ContainsKey(loadCase.PrelinkLoadID))
                        {
                            loadCase.Load = loads[loadCase.PrelinkLoadID];
                        }
                        else
                        {
                            loadCase.Load = null;
                        }

                        if (performances.ContainsKey(loadCase.PrelinkPerformanceID))
                        {
                            loadCase.Performance = performances[loadCase.PrelinkPerformanceID];
                        }
                        else
                        {
                            loadCase.Performance = null;
                        }

                        // Each case is listed whether or not any of its links was found.
                        cases.Add(loadCase);
                    }
                }
            }
        }
        private void ProcessFoundation(XmlNode node)
        {
            // A foundation that LoadFromXml rejects is skipped without an error; soil data, loads
            // and performance criteria below behave the same way.
            CFoundation foundation = new CFoundation(false);
            if (foundation.LoadFromXml(node, null))
            {
                // IDs must be unique per kind within one file; a repeat aborts the whole load with
                // TORDERIOXmlException, and entries already read are kept. The same rule applies to
                // soil data, loads and performance criteria below.
                if (foundations.ContainsKey(foundation.FoundationID))
                {
                    throw new CXmlImporter.TORDERIOXmlException("Duplicate Foundation ID " + foundation.FoundationID.ToString() + " in XML document");
                }
                foundations.Add(foundation.FoundationID, foundation);
            }

        }

        private void ProcessGeotechnical(XmlNode node)
        {
            CGeotechnical geotechnical = new CGeotechnical(false);
            if (geotechnical.LoadFromXml(node, null))
            {
                if (geotechnicals.ContainsKey(geotechnical.GeotechnicalID))
                {
                    throw new CXmlImporter.TORDERIOXmlException("Duplicate Geotechnical ID " + geotechnical.GeotechnicalID.ToString() + " in XML document");
                }
                geotechnicals.Add(geotechnical.GeotechnicalID, geotechnical);
            }

        }

        private void ProcessLoad(XmlNode node)
        {
            CLoad load = new CLoad(false);
            if (load.LoadFromXml(node, null))
            {
                if (loads.ContainsKey(load.LoadID))
                {
                    throw new CXmlImporter.TORDERIOXmlException("Duplicate Load ID " + load.LoadID.ToString() + " in XML document");
                }
                loads.Add(load.LoadID, load);
            }

        }
        private void ProcessPerformance(XmlNode node)
        {
            CPerformance performance = new CPerformance(false);
            if (performance.LoadFromXml(node, null))
            {
                if (performances.ContainsKey(performance.PerformanceID))
                {
                    throw new CXmlImporter.TORDERIOXmlException("Duplicate Performance ID " + performance.PerformanceID.ToString() + " in XML document");
                }
                performances.Add(performance.PerformanceID, performance);
            }

        }
        public enum NameCollisionHandleMethod
        {
            None,
            Merge,
            KeepExisting,
            Replace,
            Rename,
        };
        public NameCollisionHandleMethod HandleNameCollision(
            Dictionary<string, string> existingValues,
            Dictionary<string, string> importValues,
            bool dataMatches,
            string renameSuggestion,
            out string nameToUse)
        {
            nameToUse = null;

            return NameCollisionHandleMethod.None;
        }
    }
    public class CXmlCollision
    {
        private CFADDataSection existing = null;
        private CFADDataSection importing = null;

        public CXmlCollision(CFADDataSection existing, CFADDataSection importing)
        {
            this.existing = existing;
            this.importing = importing;
        }
    }
}
