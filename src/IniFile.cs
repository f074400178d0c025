/*
 * Holds INI text as an ordered list of sections, each an ordered list of key/value pairs. Load
 * replaces all content from a file, GetKeyValue and SetKeyValue find sections and keys through
 * Section and Same, and Save writes the list out again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Spa24H_Evo
{
    /// <summary>
    /// Plain INI text: [Section] lines and key=value lines. Sections and keys are written back in
    /// the order they were read, new ones after them. Names are compared without regard to case.
    /// </summary>
    public class IniFile
    {
        /// <summary>
        /// A list rather than a dictionary, so order survives; Section keeps one entry per name, so
        /// a repeated [Section] header in a file adds its keys to the first one.
        /// </summary>
        private readonly List<KeyValuePair<string, List<KeyValuePair<string, string>>>> sections = new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();

        public void Load(string fileName)
        {
            sections.Clear();
            // Stays null until the first header, so key lines above any header are dropped.
            List<KeyValuePair<string, string>> keys = null;
            foreach (string line in File.ReadAllLines(fileName).Select(l => l.Trim()))
            {
                // A line with no '=', or with '=' as its first character, has no key and is
                // skipped by the check below.
                int equals = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    keys = Section(line.Substring(1, line.Length - 2).Trim(), true);
                }
                else if (keys != null && equals > 0)
                {
                    keys.Add(new KeyValuePair<string, string>(line.Substring(0, equals).Trim(), line.Substring(equals + 1).Trim()));
                }
            }
        }

        /// <summary>
        /// A key or section that is missing reads as an empty string.
        /// </summary>
        public string GetKeyValue(string section, string key)
        {
            List<KeyValuePair<string, string>> keys = Section(section, false);
            // FirstOrDefault on a struct yields a pair with a null Value when nothing matches,
            // hence the ?? fallback; when a key appears twice, the first one wins.
            return keys == null ? "" : keys.FirstOrDefault(k => Same(k.Key, key)).Value ?? "";
        }

        public void SetKeyValue(string section, string key, string value)
        {
            List<KeyValuePair<string, string>> keys = Section(section, true);
            // Replacing keeps the stored spelling of the key, so setting "FUEL" over "Fuel" still
            // writes Fuel=.
            int index = keys.FindIndex(k => Same(k.Key, key));
            if (index >= 0)
                keys[index] = new KeyValuePair<string, string>(keys[index].Key, value);
            else
                keys.Add(new KeyValuePair<string, string>(key, value));
        }

        public void Save(string fileName)
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, List<KeyValuePair<string, string>>> section in sections)
            {
                lines.Add("[" + section.Key + "]");
                lines.AddRange(section.Value.Select(k => k.Key + "=" + k.Value));
                // A blank line follows every section, the last one included.
                lines.Add("");
            }
            File.WriteAllLines(fileName, lines);
        }

        private List<KeyValuePair<string, string>> Section(string name, bool create)
        {
            List<KeyValuePair<string, string>> keys = sections.FirstOrDefault(s => Same(s.Key, name)).Value;
            if (keys == null && create)
            {
                keys = new List<KeyValuePair<string, string>>();
                sections.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(name, keys));
            }
            return keys;
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
