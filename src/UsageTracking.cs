/*
 * Usage counter: runs counted during a session are appended to ToolName_usage.txt in the folder.
 */
using System;
using System.IO;

namespace EvnoMex
{
    public class UsageTracking
    {
        public int nExecutions;
        string _macAddress;
        string _fileName;

        public UsageTracking(string macAddress, string toolName, string folder)
        {
            _macAddress = macAddress;
            _fileName = Path.Combine(folder, toolName + "_usage.txt");
        }

        public void Record()
        {
            File.AppendAllText(_fileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + _macAddress + " " +
                nExecutions.ToString("0") + Environment.NewLine);
            nExecutions = 0;
        }
    }
}
