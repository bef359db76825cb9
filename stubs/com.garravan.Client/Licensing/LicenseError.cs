// Stands in for the error object of the software-licensing library.
using System;

namespace com.garravan.Client.Licensing
{
    /// <summary>
    /// An error number (0: no error), the web-service result code behind it and its text.
    /// </summary>
    public class LicenseError
    {
        /// <summary>
        /// The result code this stand-in's licence server answers every request with.
        /// </summary>
        internal const int RefusedResultCode = 5020;

        public LicenseError(int errorNumber, Exception exception)
            : this(errorNumber, 0, exception == null ? "" : exception.Message)
        {
        }

        internal LicenseError(int errorNumber, int extendedErrorNumber, string errorString)
        {
            ErrorNumber = errorNumber;
            ExtendedErrorNumber = extendedErrorNumber;
            ErrorString = errorString;
        }

        public int ErrorNumber { get; private set; }
        public int ExtendedErrorNumber { get; private set; }
        public string ErrorString { get; private set; }

        /// <summary>
        /// The licence server's answer to a request: it refuses every one.
        /// </summary>
        internal static LicenseError Refused()
        {
            return new LicenseError(9102, RefusedResultCode, "A call to a Web Service succeeded, but the functionality of the Web Service returned an indicator of failure.");
        }

        public static string GetWebServiceErrorMessage(int resultCode)
        {
            return resultCode == RefusedResultCode ? "Internal authentication failed" : "Web service result code " + resultCode;
        }

        public override string ToString()
        {
            return ErrorNumber + ": " + ErrorString;
        }
    }
}
