/*
 * Defines a fixed table of reinforcing bar sizes as static instances, each with a diameter, Ab,
 * flags for longitudinal and tie use, and a Sequence order. The constructor is private, so these
 * instances and Empty are the only ones that exist. Lookups by ID or by case-insensitive name
 * return Empty rather than null when nothing matches. Equality is by ID, and a bar also compares
 * equal to a matching decimal Value, name string or int ID.
 */
using System;
using System.Linq;

namespace TORDERIO
{
    public class CConcreteBar
    {
        /// <summary>
        /// Linear search over Bars; an unknown ID returns Empty, so callers always get a bar back,
        /// with ID -1 and diameter 0 in that case.
        /// </summary>
        public static CConcreteBar GetByID(int id)
        {
            var query = Bars.FirstOrDefault(b => b.ID == id);

            if (query == null)
                return Empty;
            else
                return query;
        }

        /// <summary>
        /// The name match ignores case, so "14j" finds 14J, and no match returns Empty.
        /// </summary>
        public static CConcreteBar GetByName(string name)
        {
            var query = Bars.FirstOrDefault(b => string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase));

            if (query == null)
                return Empty;
            else
                return query;
        }

        /// <summary>
        /// Sentinel with ID, Value and Sequence all -1 and zero diameter and area, which
        /// CConcrete's bar getters fall back to. It is not in Bars, so it is returned only as the
        /// no-match result.
        /// </summary>
        public static readonly CConcreteBar Empty = new CConcreteBar(-1, "", decimal.MinusOne, 0.000, 0.000, false, false, -1);

        /// <summary>
        /// Sizes with zero diameter and area are marked unusable as both longitudinal and tie bars.
        /// </summary>
        public static readonly CConcreteBar Bar0 = new CConcreteBar(0, "0", 0m, 0.000, 0.000, false, false, 0);
        public static readonly CConcreteBar Bar1 = new CConcreteBar(1, "1", 1m, 0.000, 0.000, false, false, 1);
        public static readonly CConcreteBar Bar2 = new CConcreteBar(2, "2", 2m, 0.000, 0.000, false, false, 2);
        public static readonly CConcreteBar Bar3 = new CConcreteBar(3, "3", 3m, 0.375, 0.11, true, true, 3);
        public static readonly CConcreteBar Bar4 = new CConcreteBar(4, "4", 4m, 0.500, 0.20, true, true, 4);
        public static readonly CConcreteBar Bar5 = new CConcreteBar(5, "5", 5m, 0.625, 0.31, true, true, 5);
        public static readonly CConcreteBar Bar6 = new CConcreteBar(6, "6", 6m, 0.750, 0.44, true, true, 6);
        public static readonly CConcreteBar Bar7 = new CConcreteBar(7, "7", 7m, 0.875, 0.60, true, true, 7);
        public static readonly CConcreteBar Bar8 = new CConcreteBar(8, "8", 8m, 1.000, 0.79, true, true, 8);
        public static readonly CConcreteBar Bar9 = new CConcreteBar(9, "9", 9m, 1.128, 1.00, true, true, 9);
        public static readonly CConcreteBar Bar10 = new CConcreteBar(10, "10", 10m, 1.27, 1.27, true, true, 10);
        public static readonly CConcreteBar Bar11 = new CConcreteBar(11, "11", 11m, 1.41, 1.56, true, true, 11);
        public static readonly CConcreteBar Bar12 = new CConcreteBar(12, "12", 12m, 0.000, 0.000, false, false, 12);
        public static readonly CConcreteBar Bar13 = new CConcreteBar(13, "13", 13m, 0.000, 0.000, false, false, 13);
        public static readonly CConcreteBar Bar14 = new CConcreteBar(14, "14", 14m, 1.693, 2.25, true, true, 14);
        public static readonly CConcreteBar Bar15 = new CConcreteBar(15, "15", 15m, 0.000, 0.000, false, false, 16);
        public static readonly CConcreteBar Bar16 = new CConcreteBar(16, "16", 16m, 0.000, 0.000, false, false, 17);
        public static readonly CConcreteBar Bar17 = new CConcreteBar(17, "17", 17m, 0.000, 0.000, false, false, 18);
        public static readonly CConcreteBar Bar18 = new CConcreteBar(18, "18", 18m, 2.257, 4.00, true, true, 19);
        /// <summary>
        /// From Bar15 onward, Sequence runs one ahead of ID, so 14J takes 15 and 18J takes 20;
        /// ordering by Sequence places each J size right after its base size.
        /// </summary>
        public static readonly CConcreteBar Bar14J = new CConcreteBar(19, "14J", 14.5m, 1.717, 2.315, true, true, 15);
        public static readonly CConcreteBar Bar18J = new CConcreteBar(20, "18J", 18.5m, 2.337, 4.29, true, true, 20);

        /// <summary>
        /// Position matters because CConcrete indexes this array: positions 0 to 18 hold IDs 0 to
        /// 18, and the J sizes sit at positions 19 and 20, which match their IDs.
        /// </summary>
        public static readonly CConcreteBar[] Bars = new[] { Bar0, Bar1, Bar2, Bar3, Bar4, Bar5, Bar6, Bar7, Bar8, Bar9, Bar10, Bar11, Bar12, Bar13, Bar14, Bar15, Bar16, Bar17, Bar18, Bar14J, Bar18J };

        private CConcreteBar(int id, string name, decimal value, double diameter, double ab, bool longitudinalBar, bool tieBar, int sequence)
        {
            ID = id;
            Name = name;
            Value = value;
            Diameter = diameter;
            Ab = ab;
            LongitudinalBar = longitudinalBar;
            TieBar = tieBar;
            Sequence = sequence;
        }

        public int ID { get; private set; }
        public string Name { get; private set; }
        public decimal Value { get; private set; }
        public double Diameter { get; private set; }
        public double Ab { get; private set; }
        public bool LongitudinalBar { get; private set; }
        public bool TieBar { get; private set; }
        public int Sequence { get; private set; }

        #region Overridden Methods
        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Equal by ID to another bar, and also to a decimal equal to Value (14.5m matches 14J), a
        /// string matching Name ignoring case, or an int equal to ID.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            else if (obj is CConcreteBar)
                return ((CConcreteBar)obj).ID == this.ID;
            else if (obj is decimal)
                return (decimal)obj == this.Value;
            else if (obj is string)
                return ((string)obj).Equals(this.Name, StringComparison.OrdinalIgnoreCase);
            else if (obj is int)
                return (int)obj == this.ID;
            else
                return false;
        }

        /// <summary>
        /// Uses ID alone, which keeps it consistent with bar-to-bar Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return ID;
        }
        #endregion
    }
}
