/*
 * Filters a tool's licences by where their hardware sits and keeps the order in which the licences
 * are tried.
 */
using System.Collections.Generic;
using System.Linq;

namespace TORDERIO
{
    /// <summary>
    /// Licences of one tool, in the order they are tried.
    /// </summary>
    public class LicenseInfoCollection : List<CLicenseInfo>
    {
        public LicenseInfoCollection(IEnumerable<CLicenseInfo> licenses) : base(licenses)
        {
        }

        public LicenseInfoCollection GetLocalHardware()
        {
            // Returns a new collection in the same order and leaves this one unchanged; if nothing
            // matches, the result is empty.
            return new LicenseInfoCollection(this.Where(l => l.IsHardware && l.IsLocal));
        }

        public LicenseInfoCollection GetNetworkHardware()
        {
            return new LicenseInfoCollection(this.Where(l => l.IsHardware && !l.IsLocal));
        }
    }
}
