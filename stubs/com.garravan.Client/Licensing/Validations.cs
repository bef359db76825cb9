// Stands in for the validations of the software-licensing library. Checks of local facts (system
// clock, identifier comparison) do their work; checks of licence content fail, as no licence file
// ever loads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace com.garravan.Client.Licensing
{
    public abstract class SystemValidation
    {
        public LicenseError LastError { get; protected set; } = new LicenseError(0, null);

        public abstract bool Validate();
    }

    /// <summary>
    /// Fails when the clock reads earlier than the time this library was built.
    /// </summary>
    public class SystemClockValidation : SystemValidation
    {
        public override bool Validate()
        {
            if (DateTime.UtcNow >= File.GetLastWriteTimeUtc(typeof(SystemClockValidation).Assembly.Location))
                return true;
            LastError = new LicenseError(9301, new Exception("System time is not valid."));
            return false;
        }
    }

    /// <summary>
    /// Fails unless the licence file authorizes the given product.
    /// </summary>
    public class LicenseProductValidation : SystemValidation
    {
        private readonly License m_License;
        private readonly int m_ProductID;

        public LicenseProductValidation(License license, int productId)
        {
            m_License = license;
            m_ProductID = productId;
        }

        public override bool Validate()
        {
            if (m_License.AuthorizedProductID == m_ProductID)
                return true;
            LastError = new LicenseError(9021, new Exception("The Product ID authorized in the license is invalid or not for this application."));
            return false;
        }
    }

    /// <summary>
    /// Compares the authorized identifiers with the current ones, type by type. A negative
    /// RequiredMatches asks for every authorized identifier of the type to match.
    /// </summary>
    public class SystemIdentifierValidation : SystemValidation
    {
        private readonly List<SystemIdentifier> m_Authorized;
        private readonly List<SystemIdentifier> m_Current;

        public SystemIdentifierValidation(List<SystemIdentifier> authorized, List<SystemIdentifier> current, int requiredMatches)
        {
            m_Authorized = authorized;
            m_Current = current;
            RequiredMatches = requiredMatches;
        }

        public int RequiredMatches { get; set; }

        public override bool Validate()
        {
            return m_Authorized.Select(i => i.Type).DefaultIfEmpty("").Distinct().ToList().All(Validate);
        }

        public bool Validate(string type)
        {
            List<SystemIdentifier> authorized = m_Authorized.Where(i => i.Type == type).ToList();
            int matches = authorized.Count(a => m_Current.Any(c => c.Type == a.Type && string.Equals(c.Value, a.Value, StringComparison.OrdinalIgnoreCase)));
            if (authorized.Count > 0 && matches >= (RequiredMatches < 0 ? authorized.Count : RequiredMatches))
                return true;
            LastError = new LicenseError(9400, new Exception("License system identifiers do not match."));
            return false;
        }
    }
}
