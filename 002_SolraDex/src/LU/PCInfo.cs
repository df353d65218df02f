using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Solradex.LU
{
    /// <summary>
    /// Hardware and software data of the computer the program runs on, as the platform tells them;
    /// what it can't tell (display, Office) comes back empty
    /// </summary>
    public class PCInfo
    {
        private const string CpuInfoFile = "/proc/cpuinfo";

        public string GetComputerName()
        {
            return Environment.MachineName;
        }

        public string GetUserName()
        {
            return Environment.UserName;
        }

        /// <summary>
        /// The physical memory in MB
        /// </summary>
        public string GetPhysicalMemory()
        {
            return (GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)).ToString();
        }

        public void GetOSInfos(out string os, out string version, out string architecture)
        {
            os = RuntimeInformation.OSDescription;
            version = Environment.OSVersion.Version.ToString();
            architecture = RuntimeInformation.OSArchitecture.ToString();
        }

        public void GetDisplayInfos(out string display, out string displayMode)
        {
            display = string.Empty;
            displayMode = string.Empty;
        }

        public void GetProcessorInfos(out string description, out string cores, out string logicalProcessors)
        {
            description = CpuInfo("model name") ?? Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") ?? string.Empty;
            cores = CpuInfo("cpu cores") ?? string.Empty;
            logicalProcessors = Environment.ProcessorCount.ToString();
        }

        public void GetOfficeInfos(out string release, out string build)
        {
            release = string.Empty;
            build = string.Empty;
        }

        /// <summary>
        /// The terminal session's name and the name of the client computer that opened it
        /// </summary>
        public void GetSessionInfos(out string session, out string client)
        {
            session = Environment.GetEnvironmentVariable("SESSIONNAME") ?? string.Empty;
            client = Environment.GetEnvironmentVariable("CLIENTNAME") ?? string.Empty;
        }

        /// <summary>
        /// The value of the first "field : value" line of /proc/cpuinfo, null where there is none
        /// </summary>
        private static string CpuInfo(string field)
        {
            if (!File.Exists(CpuInfoFile))
                return null;

            return File.ReadLines(CpuInfoFile)
                .Select(line => line.Split(':', 2))
                .Where(parts => parts.Length == 2 && parts[0].Trim() == field)
                .Select(parts => parts[1].Trim())
                .FirstOrDefault();
        }
    }
}
