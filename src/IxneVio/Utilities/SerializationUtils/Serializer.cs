using System.IO;
using System.Xml.Serialization;

namespace IxneVio.Utilities.SerializationUtils
{
    public static class Serializer
    {
        /// <summary>
        /// Writes the object as XML to the given file, replacing it.
        /// </summary>
        public static void SerializeXml(object obj, string filePath)
        {
            using (var stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                new XmlSerializer(obj.GetType()).Serialize(stream, obj);
            }
        }
    }
}
