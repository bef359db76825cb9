// Stands in for the vendor's update web service: answers the program's ValvaLioServiceSoap contract
// from a local versions file instead of the vendor's server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using TORDERIO.WebReferences;

namespace UpdateService
{
    /// <summary>
    /// One release named in the versions file.
    /// </summary>
    public class Release
    {
        public Version Version;
        public string InstallerPath;
        public int DatabaseVersion;
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class ValvaLioService : ValvaLioServiceSoap
    {
        private readonly List<Release> releases;
        private readonly string installerBaseUrl;

        /// <summary>
        /// versions file: &lt;versions&gt;&lt;release version="2.1.0.0" installer="setup.msi" database="1"/&gt;...&lt;/versions&gt;;
        /// installer paths are relative to the file's folder.
        /// </summary>
        public ValvaLioService(string versionsFile, string installerBaseUrl)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(versionsFile));
            releases = XDocument.Load(versionsFile).Root.Elements("release").Select(e => new Release
            {
                Version = new Version((string)e.Attribute("version")),
                InstallerPath = Path.Combine(folder, (string)e.Attribute("installer")),
                DatabaseVersion = (int)e.Attribute("database")
            }).ToList();
            if (releases.Count == 0)
                throw new InvalidDataException(versionsFile + " names no release");
            this.installerBaseUrl = installerBaseUrl;
        }

        public IEnumerable<Release> Releases
        {
            get { return releases; }
        }

        public DateTime GetNetworkTime()
        {
            return DateTime.Now;
        }

        public GetNewestVersionResponse GetNewestVersion(GetNewestVersionRequest request)
        {
            Release newest = releases.OrderByDescending(r => r.Version).First();
            return new GetNewestVersionResponse(new GetNewestVersionResponseBody(newest.Version.ToString()));
        }

        public GetInstallURLByVersionResponse GetInstallURLByVersion(GetInstallURLByVersionRequest request)
        {
            Release release = Find(request.Body.version, 4);
            string url = release == null ? null : installerBaseUrl + Uri.EscapeDataString(Path.GetFileName(release.InstallerPath));
            return new GetInstallURLByVersionResponse(new GetInstallURLByVersionResponseBody(url));
        }

        public GetDatabaseVersionResponse GetDatabaseVersion(GetDatabaseVersionRequest request)
        {
            // The program sends major.minor.build only.
            Release release = Find(request.Body.valvaLioVersion, 3);
            return new GetDatabaseVersionResponse(new GetDatabaseVersionResponseBody(release == null ? -1 : release.DatabaseVersion));
        }

        /// <summary>
        /// Subscriptions are a licence question this stand-in does not answer: always refused.
        /// </summary>
        public GetSubscriptionInformationResponse GetSubscriptionInformation(GetSubscriptionInformationRequest request)
        {
            return new GetSubscriptionInformationResponse(new GetSubscriptionInformationResponseBody(false, DateTime.MinValue, null, null));
        }

        /// <summary>
        /// The release whose first fieldCount version parts equal those of the version asked for.
        /// </summary>
        private Release Find(string version, int fieldCount)
        {
            Version wanted;
            if (!Version.TryParse(version, out wanted))
                return null;
            return releases.FirstOrDefault(r => Truncate(r.Version, fieldCount) == Truncate(wanted, fieldCount));
        }

        private static Version Truncate(Version v, int fieldCount)
        {
            return new Version(v.Major, v.Minor, Math.Max(v.Build, 0), fieldCount > 3 ? Math.Max(v.Revision, 0) : 0);
        }
    }
}
