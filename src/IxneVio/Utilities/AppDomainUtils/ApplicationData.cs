using System;
using System.IO;
using System.Xml.Serialization;

namespace IxneVio.Utilities.AppDomainUtils
{
    /// <summary>
    /// Files in the product's data folder: LocalApplicationData (or the folder named by the
    /// IXNEVIO_APPDATA environment variable) \ product \ sub-product, unless Folder is set.
    /// </summary>
    public static class ApplicationData
    {
        static string folder;

        public static string Folder
        {
            get => folder ?? Path.Combine(Environment.GetEnvironmentVariable("IXNEVIO_APPDATA") ?? Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                ConfigAppDomain.Product ?? "IxneVio", ConfigAppDomain.SubProduct ?? "");
            set => folder = value;
        }

        /// <summary>A name is taken in the data folder; a rooted path stays as it is.</summary>
        public static string GetFileName(string fileName)
        {
            return Path.Combine(Folder, fileName);
        }

        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            try
            {
                Directory.CreateDirectory(Folder);
                string probe = GetFileName(Guid.NewGuid().ToString("N") + ".tmp");
                File.WriteAllText(probe, "");
                File.Delete(probe);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void SerializeXml(object obj, string fileName)
        {
            string path = GetFileName(fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            SerializationUtils.Serializer.SerializeXml(obj, path);
        }

        /// <summary>With silent set, a missing or unreadable file gives null instead of the exception.</summary>
        public static object DeserializeXml(Type type, string fileName, bool silent = false)
        {
            try
            {
                using (var stream = File.OpenRead(GetFileName(fileName)))
                    return new XmlSerializer(type).Deserialize(stream);
            }
            catch (Exception) when (silent)
            {
                return null;
            }
        }

        public static void DeleteFile(string fileName)
        {
            File.Delete(GetFileName(fileName));
        }
    }
}
