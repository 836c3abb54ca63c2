// Stand-in for the outside IniHandler library, which no package registry serves: only the members
// that IniSettings calls, reading and writing the file through ini-parser-netstandard.
using System.IO;
using System.Text;
using IniParser;
using IniParser.Model;

namespace IniHandler
{
    internal class IniReader
    {
        private string file;
        private FileIniDataParser parser = new FileIniDataParser();
        private IniData data;

        public IniReader(string file)
        {
            this.file = file;
            this.data = File.Exists(file) ? this.parser.ReadFile(file, Encoding.UTF8) : new IniData();
        }

        /// <summary>
        /// A missing section or key gives the default.
        /// </summary>
        public string ReadString(string section, string key, string defaultValue)
        {
            return this.Read(section, key) ?? defaultValue;
        }

        public int ReadInteger(string section, string key, int defaultValue)
        {
            string value = this.Read(section, key);
            return value == null ? defaultValue : int.Parse(value);
        }

        private string Read(string section, string key)
        {
            KeyDataCollection keys = this.data[section];
            return keys == null ? null : keys[key];
        }

        public void Write(string section, string key, int value)
        {
            this.Write(section, key, value.ToString());
        }

        /// <summary>
        /// Writes the whole file, creating it when missing.
        /// </summary>
        public void Write(string section, string key, string value)
        {
            this.data.Sections.AddSection(section);
            this.data[section][key] = value;
            this.parser.WriteFile(this.file, this.data, new UTF8Encoding(false));
        }
    }
}
