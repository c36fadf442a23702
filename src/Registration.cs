/*
 * Registration of the tool. The trial limits hold unless a valid registration code is found; the
 * code check of the maker is not part of this program, so no code file is accepted and
 * OkFullFunctionality stays false.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace EvnoMex
{
    public class Registration
    {
        public string[] ToolName;
        /// <summary>Folders used by the tool; the form allocates and fills the slots.</summary>
        public string[] FilePath;
        public string MacAddress;
        public bool OkFullFunctionality;

        public Registration(string toolName)
        {
            ToolName = new string[] { toolName };
            PhysicalAddress mac = NetworkInterface.GetAllNetworkInterfaces()
                .Select(n => n.GetPhysicalAddress()).FirstOrDefault(a => a.GetAddressBytes().Length > 0);
            MacAddress = (mac == null) ? "" : mac.ToString();
        }

        /// <summary>
        /// The tool's user folder, created when missing.
        /// </summary>
        public static string GetGartenixToolboxPath()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Gartenix", "Toolbox");
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Checks the registration code. No code can be verified here, so the result is always
        /// false and the trial limits hold.
        /// </summary>
        public bool VerifyCodeInFile()
        {
            OkFullFunctionality = false;
            return OkFullFunctionality;
        }
    }
}
