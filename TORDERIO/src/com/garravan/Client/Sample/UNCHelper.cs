using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net;
using System.Management;

namespace com.garravan.Client.Sample
{
    class UNCHelper
    {
        /// <summary>
        /// This Function just checks whether file at particular path is UNC or not
        /// </summary>
        /// <param name="path">Path (local or remote)</param>
        /// <returns>True if UNC file</returns>
        public static Boolean IsUnc(String path)
        {
            String pathRoot = Path.GetPathRoot(path);
            // GetPathRoot keeps the \\server\share root of a UNC path, so a leading double
            // backslash marks it.
            if (pathRoot.StartsWith("\\\\")) // UNC 
                return true;

            // A relative path yields an empty root, on which DriveInfo throws.
            DriveInfo drive = new DriveInfo(pathRoot);
            if (drive.DriveType == DriveType.Network)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Checks whether file is network file or local file.
        /// Supports MAC or linux
        /// </summary>
        /// <param name="path">Path of the file</param>
        /// <returns>True if file is network file</returns>
        public static bool IsNetworkPath(string path)
        {
            // A path starting with a slash or backslash counts as network without any drive check.
            if (!path.StartsWith("/") && !path.StartsWith("\\"))
            {
                DriveInfo drive = new DriveInfo(Path.GetPathRoot(path));
                return drive.DriveType == System.IO.DriveType.Network;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// This function will convert local local physical path to UNC path. UNC path is
        /// important to diagnose,idetify drive mapping issue and resolving them in case of network,MAC or linux.
        /// System should be connected to LAN
        /// </summary>
        /// <param name="fileName">fully qualified local fumber</param>
        /// <param name="sharedFolderpath">shared path</param>
        /// <returns>UNC file name</returns>
        public static string ConvertLocalFilePathsToUNCPath(string fileName, string sharedFolderpath)
        {
            string relativePath = fileName.Substring(sharedFolderpath.Length);
            return ConvertLocalFolderPathToIPBasedUNCPath(sharedFolderpath) + relativePath;
        }

        /// <summary>
        /// function determines whether a physical path exists on a local computer.
        /// then identify shared name of the folder and combine it with
        /// replacing computer name with compture IP in path name
        /// </summary>
        /// <param name="localFolderName">fully qualified name of local folder</param>
        /// <returns>UNC Location</returns>
        public static string ConvertLocalFolderPathToIPBasedUNCPath(string localFolderName)
        {
            string uNCFolderName = string.Empty;
            // we identify local path by share name
            ManagementObjectSearcher query = new ManagementObjectSearcher("SELECT Name FROM Win32_share WHERE path ='" + localFolderName.Replace("\\", "\\\\").Replace("'", "\\'") + "'");
            // Backslashes are doubled and quotes escaped because WQL string literals use backslash
            // as an escape character.
            ManagementObjectCollection queryCollection = query.Get();
            try
            {
                if (queryCollection.Count != 0)
                {
                    // Only the first matching share is used.
                    foreach (ManagementObject mo in queryCollection)
                    {
                        // we are sure that we have IPV4 to work with.
                        String IPAddress = ReturnMachineIP().ToString();
                        uNCFolderName = mo["Name"] as string;
                        uNCFolderName = @"\\" + IPAddress + @"\" + uNCFolderName;
                        return uNCFolderName;
                    }
                }
                // A folder with no matching share gives an empty string.
                return uNCFolderName;
            }
            catch (Exception)
            {
                // Any failure, including having no IPv4 address, is passed on to the caller.
                throw;
            }

        }

        /// <summary>
        /// This function will returns machine IP. We are sure that we work with only IP V4.
        /// </summary>
        /// <returns></returns>
        static IPAddress ReturnMachineIP()
        {
            IPAddress[] localIPs = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            IPAddress currentIP = null;
            foreach (IPAddress ip in localIPs)
            {
                // The first IPv4 address in DNS order is taken, and IPv6 entries are skipped.
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    currentIP = ip;
                    break;
                }
            }

            if (currentIP == null)
            {
                throw new ApplicationException("You have no IP of Version 4.Server can not run witout it");
            }
            return currentIP;
        }
    }
}
