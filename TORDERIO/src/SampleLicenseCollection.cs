using System;
using System.Collections.Generic;
using com.garravan.Client.Sample;
using com.garravan.Client.Licensing;
using NLog;



namespace TORDERIO
{
    /// <summary>
    /// Collection of SampleLicense objects.
    /// </summary>
    public class SampleLicenseCollection : List<SampleLicense> 
    {
        // Logging handle
        private static Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Get the license with the top priority
        /// </summary>
        public SampleLicense TopPriorityInfo
        {
            // Order in the list is the priority, so callers must insert licenses highest-priority
            // first. An empty list yields null.
            get
            {
                // the foremost license has the highest priority
                return this.Count > 0 ? this[0] : null;
            }
        }

        /// <summary>
        /// Convert to readable string
        /// </summary>
        /// <returns>High priority license + number of licenses</returns>
        public override string ToString()
        {
            string topPriority;
            if (TopPriorityInfo != null)
                topPriority = TopPriorityInfo.ToString();
            else
                topPriority = "null";
            // Prints the total count, top license included. For example, three licenses give "X
            // (+3)", and an empty list gives "null (+0)".
            return topPriority + " (+" + this.Count.ToString() + ")";
        }
    }
}
