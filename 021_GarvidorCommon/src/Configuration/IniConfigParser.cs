/*
 * Parses INI-style text into a SettingsCollection whose keys carry the current section as a dotted
 * prefix. ParseConfig resets the section and collection fields, then feeds each line to ParseLine,
 * which updates them. Because that state lives in fields, one instance handles one parse at a
 * time.
 */
using System;
using System.IO;

namespace Garvidor.Common.Configuration
{
    public class IniConfigParser : IConfigParser
    {
        const String myFileType = "ini";
        private string m_section;
        private SettingsCollection m_settings;

        #region IConfigParser Members

        public bool CanHandle(string fileType)
        {
            return fileType.Equals(myFileType, StringComparison.InvariantCultureIgnoreCase);
        }

        public SettingsCollection ParseConfig(TextReader configText)
        {
            m_settings = new SettingsCollection();
            m_section = "";

            string line;
            while ((line = configText.ReadLine()) != null)
            {
                ParseLine(line);
            }
            return m_settings;
        }

        #endregion

        private void ParseLine(string line)
        {
            line = line.Trim();
            if (line.StartsWith("#") || line == "") // comment or blank
            {
                return;
            }
            else if (line.StartsWith("[") && line.EndsWith("]")) // section marker
            {
                // A line starting with "[" but not ending with "]" falls through to key/value
                // handling.
                m_section = line.Substring(1, line.Length - 2);  
            }
            else // key value pair
            {
                // Only the first '=' splits the line, so "url = a=b" gives key "url" and value
                // "a=b".
                int equalsPosition = line.IndexOf('='); 
                if (equalsPosition == -1)
                {
                    throw new InvalidConfigurationException("Invalid line in configuration file: " + line);
                }

                string key = line.Substring(0, equalsPosition).Trim();
                string value = line.Substring(equalsPosition + 1).Trim();

                if (m_section != "")
                {
                    // Under "[db]", the line "host = x" is stored as "db.host"; lines before any
                    // section keep the bare key.
                    key = m_section + "." + key;
                }
                try
                {
                    // Dictionary.Add throws ArgumentException on a repeated key, which becomes a
                    // configuration error.
                    m_settings.Add(key, value);
                }
                catch (ArgumentException ex)
                {
                    throw new InvalidConfigurationException("Duplicate key: " + key, ex);
                }
            }
        }
    }
}
