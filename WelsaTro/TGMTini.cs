/*
 * Holds an INI file as a map of sections to key/value maps, behind one shared instance. LoadConfig
 * remembers the path and parses the file into the maps. The Read methods look values up there, and
 * SaveValue changes one value and rewrites the whole file from the maps. Section names are
 * compared case-sensitively, and keys ignoring case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace WelsaTro
{
    /// <summary>
    /// An INI file read and written in managed code: [section] lines and key=value lines.
    /// </summary>
    public class TGMTini
    {
        private static TGMTini m_instance;
        private readonly Dictionary<string, Dictionary<string, string>> m_sections = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// SaveValue writes here, relative to the working directory, when LoadConfig was never
        /// called.
        /// </summary>
        private string m_path = "config.ini";

        public static TGMTini GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new TGMTini();
            }
            return m_instance;
        }

        public void LoadConfig(string path)
        {
            // The path is kept even when the file is missing, so a later save creates it.
            m_path = path;
            m_sections.Clear();
            if (!File.Exists(path))
            {
                return;
            }
            // Keys that come before any [section] line go into the nameless section, which the
            // Read methods reach with section "".
            Dictionary<string, string> section = Section("");
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Naming an existing section again adds to it, and a repeated key keeps its
                    // last value.
                    section = Section(line.Substring(1, line.Length - 2).Trim());
                }
                else if (line.Contains("=") && !line.StartsWith(";") && !line.StartsWith("#"))
                {
                    int eq = line.IndexOf('=');
                    // Splits at the first equals sign, so "a=b=c" stores key a with value b=c.
                    section[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
        }

        private Dictionary<string, string> Section(string name)
        {
            // A null section name means the nameless section.
            name = name ?? "";
            if (!m_sections.TryGetValue(name, out var section))
            {
                section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                m_sections[name] = section;
            }
            return section;
        }

        public string ReadString(string key, string defaultValue, string section)
        {
            return Section(section).TryGetValue(key, out string value) ? value : defaultValue;
        }

        public int ReadInt(string key, int defaultValue, string section)
        {
            // A missing key reads as null, which fails to parse and gives the default, as does
            // text such as 1.5.
            return int.TryParse(ReadString(key, null, section), out int value) ? value : defaultValue;
        }

        public bool ReadBool(string key, bool defaultValue, string section)
        {
            string value = ReadString(key, null, section);
            // "1" and "0" are read as flags. Otherwise true or false in any letter case is
            // accepted, and anything else gives the default.
            if (value == "1" || value == "0")
            {
                return value == "1";
            }
            return bool.TryParse(value, out bool result) ? result : defaultValue;
        }

        /// <summary>
        /// Sets the value and writes the whole file at once.
        /// </summary>
        public void SaveValue(string key, object value, string section)
        {
            Section(section)[key] = Convert.ToString(value);
            var lines = new List<string>();
            // Empty sections are left out, and comment and blank lines from the file that was read
            // are not written back.
            foreach (var pair in m_sections.Where(s => s.Value.Count > 0))
            {
                if (pair.Key != "")
                {
                    lines.Add("[" + pair.Key + "]");
                }
                lines.AddRange(pair.Value.Select(kv => kv.Key + "=" + kv.Value));
            }
            File.WriteAllLines(m_path, lines);
        }
    }
}
