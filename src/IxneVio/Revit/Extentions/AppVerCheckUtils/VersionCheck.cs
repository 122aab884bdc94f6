using System;
using System.Net;
using Ac.Mui;

namespace IxneVio.Revit.Extentions.AppVerCheckUtils
{
    /// <summary>
    /// Asks the update server for the newest build of a product: ServerAddress + shortName + ".txt"
    /// holds "major.minor.build update-address". The address is a setting (the IXNEVIO_UPDATE_SERVER
    /// environment variable, else this machine).
    /// </summary>
    public static class VersionCheck
    {
        public static string ServerAddress = Environment.GetEnvironmentVariable("IXNEVIO_UPDATE_SERVER") ?? "http://localhost:8765/updates/";

        /// <summary>True when the server names a newer build; updatePath is then its address. Any failure gives false.</summary>
        public static bool IsUpdateRequiredForCurrentBuild(string shortName, ref string updatePath, string packageId, int versionMinor, int versionMajor, int versionBuild)
        {
            try
            {
                string[] answer;
                using (var client = new WebClient())
                    answer = client.DownloadString(ServerAddress + shortName + ".txt").Trim().Split(new[] { ' ' }, 2);
                if (new Version(answer[0]) <= new Version(versionMajor, versionMinor, versionBuild))
                    return false;
                updatePath = answer[1].Trim();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The update entry's caption: the package, and its number of tools when it has more than one.</summary>
        public static string GetUpdateFunctionName(int componentsCount, string packageDisplayName)
        {
            return string.Format(Localization.GetString(componentsCount > 1 ? "commandUpdatePackage" : "commandUpdate"), packageDisplayName, componentsCount);
        }
    }
}
