using System;
using System.Collections.Generic;
using System.IO;

namespace Common.Dalrovio.Utility
{
    /// <summary>
    /// Reads and writes values of INI files ([section] headers and key=value lines). Section and
    /// key names may hold spaces and match case-insensitively, as in Windows INI files.
    /// </summary>
    public static class uFile
    {
        /// <summary>
        /// The value of key in section, or defaultValue when the file, the section or the key is absent.
        /// </summary>
        public static string ReadIniFileString(string section, string key, string defaultValue, string path)
        {
            if (!File.Exists(path))
                return defaultValue;
            List<string> lines = new List<string>(File.ReadAllLines(path));
            int line = FindKey(lines, FindSection(lines, section), key);
            return line < 0 ? defaultValue : lines[line].Substring(lines[line].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Sets key in section to value: an existing key's line is replaced in place, a missing key
        /// goes at the end of its section, a missing section or file is created, every other line stays.
        /// </summary>
        public static void WriteIniFileString(string section, string key, string value, string path)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            string entry = key + "=" + value;
            int header = FindSection(lines, section);
            int line = FindKey(lines, header, key);
            if (line >= 0)
            {
                lines[line] = entry;
            }
            else if (header >= 0)
            {
                int end = header + 1;
                while (end < lines.Count && !IsSection(lines[end]))
                    end++;
                while (end > header + 1 && lines[end - 1].Trim().Length == 0)
                    end--;
                lines.Insert(end, entry);
            }
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(entry);
            }
            File.WriteAllLines(path, lines);
        }

        private static bool IsSection(string line)
        {
            string text = line.Trim();
            return text.StartsWith("[") && text.EndsWith("]");
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string text = lines[i].Trim();
                if (IsSection(text) && string.Equals(text.Substring(1, text.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        private static int FindKey(List<string> lines, int header, string key)
        {
            if (header < 0)
                return -1;
            for (int i = header + 1; i < lines.Count && !IsSection(lines[i]); i++)
            {
                int equals = lines[i].IndexOf('=');
                if (equals > 0 && string.Equals(lines[i].Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
