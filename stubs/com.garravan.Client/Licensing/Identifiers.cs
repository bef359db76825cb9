// Stands in for the system identifiers of the software-licensing library: values that tie a
// licence to a machine or folder, computed from local facts.
using System.Collections.Generic;
using System.IO;

namespace com.garravan.Client.Licensing
{
    public class SystemIdentifier
    {
        public SystemIdentifier(string name, string type, string value)
        {
            Name = name;
            Type = type;
            Value = value;
        }

        public string Name { get; private set; }
        public string Type { get; private set; }
        public string Value { get; private set; }
    }

    /// <summary>
    /// Identifies a folder by its full path, lower-cased.
    /// </summary>
    public class NetworkNameIdentifier : SystemIdentifier
    {
        public NetworkNameIdentifier(string name, string path)
            : base(name, "NetworkNameIdentifier", Path.GetFullPath(path).TrimEnd('\\', '/').ToLowerInvariant())
        {
        }
    }

    /// <summary>
    /// Identifies the volume a path lies on by its root.
    /// </summary>
    public class HardDiskVolumeSerialIdentifier : SystemIdentifier
    {
        public HardDiskVolumeSerialIdentifier(string name, string path)
            : base(name, "HardDiskVolumeSerialIdentifier", Path.GetPathRoot(Path.GetFullPath(path)))
        {
        }
    }

    public abstract class SystemIdentifierAlgorithm
    {
        public abstract List<SystemIdentifier> GetIdentifier(int licenseId);
    }

    public class NetworkNameIdentifierAlgorithm : SystemIdentifierAlgorithm
    {
        private readonly string m_Path;

        public NetworkNameIdentifierAlgorithm(string path)
        {
            m_Path = path;
        }

        public override List<SystemIdentifier> GetIdentifier(int licenseId)
        {
            return new List<SystemIdentifier> { new NetworkNameIdentifier("NetworkName", m_Path) };
        }
    }

    public class LicenseIDIdentifierAlgorithm : SystemIdentifierAlgorithm
    {
        public override List<SystemIdentifier> GetIdentifier(int licenseId)
        {
            return new List<SystemIdentifier> { new SystemIdentifier("LicenseID", "LicenseIDIdentifier", licenseId.ToString()) };
        }
    }
}
