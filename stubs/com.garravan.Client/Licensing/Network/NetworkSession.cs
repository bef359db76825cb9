// Stands in for the cloud-controlled floating network session of the software-licensing library.
// The floating-licence server refuses every request: no session opens, so there is no certificate.
using System;
using System.Collections.Generic;
using System.IO;
using com.garravan.Client.WebService.XmlNetworkFloatingService;

namespace com.garravan.Client.Licensing.Network
{
    public class NetworkSessionCertificate
    {
        public string SessionID { get; private set; }
        public bool CheckedOut { get; private set; }
        public DateTime AllocatedUntilDate { get; private set; }
        public int CheckoutDurationMinimum { get; private set; }
        public int CheckoutDurationMaximum { get; private set; }
        public int PollFrequency { get; private set; }
        public int PollRetryCount { get; private set; }
        public int PollRetryFrequency { get; private set; }
    }

    public class NetworkSession
    {
        /// <summary>
        /// Held while the certificate file is locked against other processes.
        /// </summary>
        private FileStream m_CertificateLock;

        public NetworkSession(AuthorEncryptionKey key, bool encrypted, bool signed, List<SystemIdentifierAlgorithm> identifierAlgorithms, string certificatePath, bool mergeCertificate)
        {
            CertificatePath = certificatePath;
        }

        public bool AlwaysSaveCertificate { get; set; }
        public string CertificatePath { get; private set; }
        public NetworkSessionCertificate Certificate { get; private set; }
        public LicenseError LastError { get; private set; } = new LicenseError(0, null);

        public bool OpenSession(int licenseId, string password, string sessionUniqueID, XmlNetworkFloatingService service)
        {
            return Refuse();
        }

        public bool PollSession(XmlNetworkFloatingService service)
        {
            return Refuse();
        }

        public bool CheckoutSession(decimal hours, XmlNetworkFloatingService service)
        {
            return Refuse();
        }

        public bool CheckinSession(XmlNetworkFloatingService service)
        {
            return Refuse();
        }

        public bool CloseSession(XmlNetworkFloatingService service)
        {
            return Refuse();
        }

        public void ClearSession()
        {
            UnlockCertificate();
            Certificate = null;
        }

        /// <summary>
        /// Opens the certificate file exclusively; an IOException means another process holds it.
        /// </summary>
        public void LockCertificate()
        {
            if (m_CertificateLock == null && File.Exists(CertificatePath))
                m_CertificateLock = new FileStream(CertificatePath, FileMode.Open, FileAccess.Read, FileShare.None);
        }

        public void UnlockCertificate()
        {
            if (m_CertificateLock != null)
            {
                m_CertificateLock.Dispose();
                m_CertificateLock = null;
            }
        }

        private bool Refuse()
        {
            LastError = LicenseError.Refused();
            return false;
        }
    }

    /// <summary>
    /// Fails unless the session holds a certificate with a session ID.
    /// </summary>
    public class NetworkSessionValidation : SystemValidation
    {
        private readonly NetworkSession m_Session;

        public NetworkSessionValidation(NetworkSession session)
        {
            m_Session = session;
        }

        public override bool Validate()
        {
            if (m_Session.Certificate != null && !string.IsNullOrEmpty(m_Session.Certificate.SessionID))
                return true;
            LastError = new LicenseError(9208, new Exception("A valid network session certificate is required, but is not present."));
            return false;
        }
    }
}
