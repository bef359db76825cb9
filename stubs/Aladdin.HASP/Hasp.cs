// Stands in for the hardware protection-key (dongle) runtime API. No key is attached here: every
// login and every key query answers ContainerNotFound, so no session is ever opened.
namespace Aladdin.HASP
{
    /// <summary>
    /// A session with one feature on a protection key.
    /// </summary>
    public class Hasp
    {
        /// <summary>
        /// Logs in to a feature on the key with the given ID (0: any attached key).
        /// </summary>
        public HaspStatus Login(int feature, ulong keyId)
        {
            return HaspStatus.ContainerNotFound;
        }

        /// <summary>
        /// Ends the session. Login never succeeds here, so there is no session to end.
        /// </summary>
        public HaspStatus Logout()
        {
            return HaspStatus.InvalidHandle;
        }

        /// <summary>
        /// Lists the attached keys as
        /// &lt;keys&gt;&lt;key id="" feature="" hardware="true|false" local="true|false" expiration="yyyy-MM-dd or empty"
        /// minversion="" maxversion=""/&gt;&lt;/keys&gt;. No key is attached, so keysXml stays null.
        /// </summary>
        public static HaspStatus GetInfo(out string keysXml)
        {
            keysXml = null;
            return HaspStatus.ContainerNotFound;
        }
    }
}
