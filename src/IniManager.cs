/*
 * Keeps settings in a plain-text ini file with no caching: each GetString and WriteString call
 * rereads the whole file through ReadLines, and each write rewrites all of it. Both rely on Find,
 * which scans once for the key's line and for the insertion point after the section's last entry.
 * Section and key names match case-insensitively, ignoring surrounding spaces, and a missing file
 * reads as empty, so the first write creates it.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace TalvaDor
{
    // Reads and writes key=value lines in the [sections] of an ini file.
    public class IniManager
    {
        private readonly string _path;

        public IniManager(string path)
        {
            _path = path;
        }

        public string GetString(string section, string key, string defaultValue)
        {
            var lines = ReadLines();
            int end;
            var index = Find(lines, section, key, out end);
            if (index < 0)
                return defaultValue;

            // The value is everything after the first '=', trimmed, so "link = a=b " gives "a=b"
            // and spaces around a stored value are lost.
            return lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        public void WriteString(string section, string key, string value)
        {
            var lines = ReadLines();
            var entry = key + "=" + value;
            int end;
            var index = Find(lines, section, key, out end);
            // A found key is rewritten without spaces, so "version = 3" becomes "version=4".
            if (index >= 0)
                lines[index] = entry;
            else if (end >= 0)
                lines.Insert(end, entry);
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(entry);
            }

            File.WriteAllLines(_path, lines);
        }

        private List<string> ReadLines()
        {
            return File.Exists(_path) ? new List<string>(File.ReadAllLines(_path)) : new List<string>();
        }

        // Gives the line of the key in its section, or -1; end is the line after the section's last entry, or -1 without the section.
        private static int Find(List<string> lines, string section, string key, out int end)
        {
            end = -1;
            var inSection = false;
            for (var i = 0; i < lines.Count; i++)
            {
                var line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // A repeated header re-enters the section, so end finishes after the entries
                    // of its last occurrence.
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                        end = i + 1;
                    continue;
                }

                if (!inSection || line == "")
                    continue;

                // Blank lines were skipped above, so end moves past non-blank lines only,
                // including ones without '='; new keys therefore go before a blank gap after the
                // section.
                end = i + 1;
                var equals = line.IndexOf('=');
                // equals > 0 means a line starting with '=' never matches.
                if (equals > 0 && string.Equals(line.Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }

            return -1;
        }
    }
}
