using System;
using System.Collections.Generic;

namespace TORDERIO
{
    /// <summary>
    /// Load cases read from a PLS-CADD XML, CSV or Excel file, in English units (kips, kip-ft).
    /// Axial loads follow the file's sign: a negative axial load is uplift, zero or positive is
    /// compression.
    /// </summary>
    public class CLoadImportCollection
    {
        public enum Fields { Axial, Shear, Moment }

        public enum Direction { Uplift, Compression }

        /// <summary>
        /// Orders two cases that tie on the field being maximised: a positive result prefers e1.
        /// </summary>
        public delegate int Chooser(Element e1, Element e2, Fields fields, Direction direction);

        /// <summary>
        /// One load case (one row of the file).
        /// </summary>
        public class Element
        {
            public Element(string name, double axial, double shear, double moment)
            {
                Name = name;
                Axial = axial;
                Shear = shear;
                Moment = moment;
            }

            public string Name { get; private set; }
            public double Axial { get; private set; }
            public double Shear { get; private set; }
            public double Moment { get; private set; }
        }

        private readonly List<Element> m_Elements = new List<Element>();
        private string m_LoadName;

        public void Add(string name, double axial, double shear, double moment)
        {
            m_Elements.Add(new Element(name, axial, shear, moment));
        }

        public void SetLoadName(string name)
        {
            m_LoadName = name;
        }

        /// <summary>
        /// Null when the file gave no name, so the load form keeps its own.
        /// </summary>
        public string LoadName
        {
            get { return m_LoadName; }
        }

        /// <summary>
        /// Returns the case of the given direction with the largest magnitude of the field; ties
        /// on that magnitude go to the case the chooser prefers. The values are returned as
        /// magnitudes, which is how the load forms store them. With no case in that direction the
        /// result has an empty name and NaN values, which the load form shows as blank fields.
        /// </summary>
        public Element FindMax(Fields field, Direction direction, Chooser chooser)
        {
            Element best = null;

            foreach (Element element in m_Elements)
            {
                if ((element.Axial < 0) != (direction == Direction.Uplift))
                    continue;

                if (best == null)
                {
                    best = element;
                    continue;
                }

                double value = Math.Abs(GetValue(element, field));
                double bestValue = Math.Abs(GetValue(best, field));

                if (value > bestValue || (value == bestValue && chooser != null && chooser(element, best, field, direction) > 0))
                {
                    best = element;
                }
            }

            if (best == null)
            {
                return new Element("", double.NaN, double.NaN, double.NaN);
            }

            return new Element(best.Name, Math.Abs(best.Axial), Math.Abs(best.Shear), Math.Abs(best.Moment));
        }

        private static double GetValue(Element element, Fields field)
        {
            switch (field)
            {
                case Fields.Axial:
                    return element.Axial;
                case Fields.Shear:
                    return element.Shear;
                default:
                    return element.Moment;
            }
        }
    }
}
