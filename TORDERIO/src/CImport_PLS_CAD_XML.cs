/*
 * Reads an XML file of joint support reaction results into a CLoadImportCollection. LoadXML parses
 * the file and hands each top-level element to ProcessNode, which walks the whole tree
 * recursively. A "creator" element sets the collection's load name from its title attribute. Each
 * reaction summary element adds one entry of load case title, vertical force, shear and moment,
 * with the forces converted to kips and the moment to kip-ft.
 */
using System.Globalization;
using System.Xml;

namespace TORDERIO
{
    public static class CImport_PLS_CAD_XML
    {
        public static CLoadImportCollection LoadXML(string filePath)
        {
            CLoadImportCollection collection = new CLoadImportCollection();

            XmlDocument document = new XmlDocument();
            // With a null resolver, external resources referenced by the file are not fetched
            // during Load.
            document.XmlResolver = null;
            document.Load(filePath);

            // Process each node
            foreach (XmlNode node in document.ChildNodes)
            {
                if (node is XmlElement)
                    ProcessNode((XmlElement)node, collection);
            }

            return collection;
        }

        private static void ProcessNode(XmlElement node, CLoadImportCollection collection)
        {
            // Determine what kind of node it is & process it
            switch (node.Name)
            {
                case "creator":
                    ProcessCreatorNode(node, collection);
                    break;

                case "summary_of_joint_support_reactions_for_all_load_cases":
                    ProcessLoadEntry(node, collection);
                    break;
            }

            // Recursively process all other child nodes
            foreach (XmlNode node2 in node.ChildNodes)
            {
                if (node2 is XmlElement)
                {
                    ProcessNode((XmlElement)node2, collection);
                }
            }
        }

        private static void ProcessCreatorNode(XmlElement node, CLoadImportCollection collection)
        {
            if (node.HasAttribute("title"))
            {
                collection.SetLoadName(node.Attributes["title"].Value);
            }
        }
        private static void ProcessLoadEntry(XmlElement node, CLoadImportCollection collection)
        {
            // Fields missing from an entry keep these defaults, so the entry is still added with a
            // null title or zero values.
            string title = null;
            double vertical = 0;
            double shear = 0;
            double moment = 0;

            // Look through all data
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child is XmlElement)
                {
                    XmlElement element = (XmlElement)child;

                    switch (child.Name)
                    {
                        case "load_case":
                            // The title is the text of the element's first child node.
                            title = child.FirstChild.Value;
                            break;

                        case "vert_force":
                            ProcessLoadCaseElement(element, "kips", out vertical);
                            break;

                        case "shear_force":
                            ProcessLoadCaseElement(element, "kips", out shear);
                            break;

                        case "bending_moment":
                            ProcessLoadCaseElement(element, "kip-ft", out moment);
                            break;
                    }
                }
            }

            // Done, add!
            collection.Add(title, vertical, shear, moment);
        }


        private static void ProcessLoadCaseElement(XmlElement node, string convertToUnits, out double value)
        {
            // Requires a units attribute; its value and the target units go to
            // UnitConverter.convert.
            string curUnits = node.Attributes["units"].Value;

            // Invariant culture makes '.' the decimal separator whatever the machine's locale.
            value = double.Parse(node.FirstChild.Value, CultureInfo.InvariantCulture);
            value = UnitConverter.convert(value, curUnits, convertToUnits);
        }

    }
}
