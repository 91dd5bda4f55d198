using System;
using System.IO;
using System.Text;

namespace TaldeRia
{
    /// <summary>
    /// Reads settings files of the form "[section]" and "key=value", as the Windows profile
    /// functions do: names match without regard to case, and a missing value gives the default.
    /// </summary>
    static class IniFileHandler
    {
        public static uint GetPrivateProfileInt(string section, string key, int defaultValue, string fileName)
        {
            uint value;
            return UInt32.TryParse(Read(section, key, fileName), out value) ? value : (uint)defaultValue;
        }

        /// <summary>
        /// Copies the value, cut to size - 1 characters, into returnedString; returns its length.
        /// </summary>
        public static uint GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder returnedString, uint size, string fileName)
        {
            string value = Read(section, key, fileName) ?? defaultValue;
            if (value.Length >= size)
            {
                value = value.Substring(0, (int)size - 1);
            }
            returnedString.Length = 0;
            returnedString.Append(value);
            return (uint)value.Length;
        }

        private static string Read(string section, string key, string fileName)
        {
            if (!File.Exists(fileName))
            {
                return null;
            }
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(fileName))
            {
                string line = raw.Trim();
                int equals = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = String.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                }
                else if (inSection && equals > 0 && String.Equals(line.Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return line.Substring(equals + 1).Trim();
                }
            }
            return null;
        }
    }
}
