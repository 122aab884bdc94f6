using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace IxneVio.CommonControls.HelperClasses
{
    public class JsonDeserializer<T>
    {
        public static T DeserializeJsonFromUrl(string url)
        {
            using (WebClient wc = new WebClient())
            {
                // Download errors reach the caller; only a parse failure below yields default.
                var data = wc.DownloadData(url);
                // Bytes are read as UTF-8 whatever encoding the server declares.
                var json = Encoding.UTF8.GetString(data);
                try
                {
                    return JsonConvert.DeserializeObject<T>(json);
                }
                catch (Exception)
                {
                    return default(T);
                }
            }
        }
        /// <summary>
        /// File and parse errors propagate here, unlike DeserializeJson.
        /// </summary>
        public static List<T> DeserializeJsonFromPathList(string path)
        {
            return JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(path));
        }
        public static T DeserializeJsonFromPath(string path)
        {
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
        }
        /// <summary>
        /// Malformed input returns default, which looks the same as JSON null.
        /// </summary>
        public static T DeserializeJson(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch
            {
                return default(T);
            }
        }
        /// <summary>
        /// Returns null when serialization throws.
        /// </summary>
        public static string Serialize(object value)
        {
            try
            {
                return JsonConvert.SerializeObject(value);
            }
            catch
            {
                return null;
            }
        }
    }
}
