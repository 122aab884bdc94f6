using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Ac.Mui
{
    /// <summary>
    /// Texts by key from the string tables an assembly ships ("Localization.{language}.txt",
    /// one "key=value" a line); the English table stands in for a key the language lacks, and a key
    /// no table has gives "$" and the key (CreateMenu.GetTooltip tells a missing text by it).
    /// </summary>
    public static class Localization
    {
        static readonly Dictionary<string, Dictionary<string, string>> tables = new Dictionary<string, Dictionary<string, string>>();

        public static string Language { get; set; } = "en";

        public static bool DebugMode { get; set; }

        public static string GetString(string key) => GetString(key, "$" + key);

        public static string GetString(string key, string defaultValue) => GetString(typeof(Localization).Assembly, key, defaultValue);

        public static string GetString(Assembly assembly, string key, string defaultValue)
        {
            if (key != null && (Table(assembly, Language).TryGetValue(key, out var text) || Table(assembly, "en").TryGetValue(key, out text)))
                return text;
            return defaultValue;
        }

        /// <summary>Sets the text of the container and of every control in it whose name is a key.</summary>
        public static void SetControlsText(Control container)
        {
            container.Text = GetString(container.Name, container.Text);
            foreach (Control control in container.Controls)
                SetControlsText(control);
        }

        static Dictionary<string, string> Table(Assembly assembly, string language)
        {
            lock (tables)
            {
                string name = "Localization." + language + ".txt";
                if (tables.TryGetValue(assembly.FullName + name, out var table))
                    return table;
                table = new Dictionary<string, string>();
                using (Stream stream = assembly.GetManifestResourceStream(name))
                    if (stream != null)
                        using (var reader = new StreamReader(stream))
                            for (string line; (line = reader.ReadLine()) != null;)
                            {
                                int eq = line.IndexOf('=');
                                if (eq > 0 && !line.StartsWith("#"))
                                    table[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Replace("\\n", "\n");
                            }
                return tables[assembly.FullName + name] = table;
            }
        }
    }
}
