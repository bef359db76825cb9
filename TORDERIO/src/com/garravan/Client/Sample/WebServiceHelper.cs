/*
 * Factory for the three licensing web-service proxies, all built by the generic Create method.
 * Each call records its outcome in LastError. A successful construction records error 0 with no
 * exception. A failed one logs the caught exception, records it and returns null.
 */
using System;
using com.garravan.Client.Licensing;
using com.garravan.Client.WebService.XmlActivationService;
using com.garravan.Client.WebService.XmlLicenseFileService;
using com.garravan.Client.WebService.XmlNetworkFloatingService;

namespace com.garravan.Client.Sample
{
    /// <summary>
    /// Creates the licensing web-service proxies. A proxy that cannot be created gives null, and
    /// LastError tells why (9100: the web service configuration is invalid).
    /// </summary>
    public class WebServiceHelper
    {
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Starts as error 0 with no exception, so LastError reads as no error before any proxy is
        /// created.
        /// </summary>
        private LicenseError m_LastError = new LicenseError(0, null);
        public LicenseError LastError
        {
            get { return m_LastError; }
        }

        public XmlActivationService CreateXmlActivationServiceObject()
        {
            return Create<XmlActivationService>();
        }

        public XmlLicenseFileService CreateXmlLicenseFileServiceObject()
        {
            return Create<XmlLicenseFileService>();
        }

        public XmlNetworkFloatingService CreateXmlNetworkFloatingServiceObject()
        {
            return Create<XmlNetworkFloatingService>();
        }

        private T Create<T>() where T : class, new()
        {
            try
            {
                T service = new T();
                // Reset on success, so an earlier failure does not remain in LastError.
                m_LastError = new LicenseError(0, null);
                return service;
            }
            catch (Exception e)
            {
                logger.Error("Could not create " + typeof(T).Name + ": " + e.ToString());
                m_LastError = new LicenseError(9100, e);
                return null;
            }
        }
    }
}
