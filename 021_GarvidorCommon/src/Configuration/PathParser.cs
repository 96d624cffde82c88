/*
 * Splits a configuration path into ConfigPath items, each holding a prefix and a location. A path
 * starting with a normal prefix may list several sources separated by ';', and each of them needs
 * a normal prefix too. A path starting with an exclusive prefix yields a single item, with the
 * rest taken whole. Both prefix lists start empty, so Parse accepts nothing until they are set.
 */
using System;
using System.Collections.Generic;

namespace Garvidor.Common.Configuration
{
    public class PathParser
    {
        private IEnumerable<string> m_normalPrefixes = new string[0];
        private IEnumerable<string> m_exclusivePrefixes = new string[0];

        public IEnumerable<string> NormalPrefixes
        {
            get { return m_normalPrefixes; }
            set { m_normalPrefixes = value; }
        }

        public IEnumerable<string> ExclusivePrefixes
        {
            get { return m_exclusivePrefixes; }
            set { m_exclusivePrefixes = value; }
        }

        public IEnumerable<ConfigPath> Parse(String fullConfigPath)
        {
            // Normal prefixes are tried first, and only the start of the whole string decides the
            // mode.
            if (GetPrefix(fullConfigPath, m_normalPrefixes) != null)
            {
                return ParseNormal(fullConfigPath);;
            }
            else if (GetPrefix(fullConfigPath, m_exclusivePrefixes) != null)
            {
                return new ConfigPath[] { ParseSingleItem(fullConfigPath, m_exclusivePrefixes) };
            }
            else
            {
                throw new InvalidConfigurationException("configPath does not start with a valid prefix: " + fullConfigPath);
            }
        }      

        private IEnumerable<ConfigPath> ParseNormal(string fullConfigPath)
        {
            string[] parts = fullConfigPath.Split(';');
            List<ConfigPath> output = new List<ConfigPath>();
            foreach (string part in parts)
            {
                // An empty part, such as one left by a trailing ';', has no prefix and throws.
                output.Add(ParseSingleItem(part, m_normalPrefixes));
            }
            return output;
        }

        private ConfigPath ParseSingleItem(string item, IEnumerable<string> prefixes)
        {
            item = item.Trim();
            string foundPrefix = GetPrefix(item, prefixes);
            if (foundPrefix == null)
            {
                throw new InvalidConfigurationException("Path was invalid: " + item);
            }

            // "File:app.ini" gives prefix "File" and location "app.ini".
            string locationElement = item.Substring(foundPrefix.Length + 1); // plus 1 to get rid of :
            return new ConfigPath(foundPrefix, locationElement);
        }

        private string GetPrefix(String path, IEnumerable<string> prefixes)
        {
            List<string> list = new List<string>(prefixes);
            // Matching is case-sensitive and the first listed prefix wins, so a prefix that begins
            // another prefix must be listed after it.
            return list.Find(delegate(string prefix) { return path.StartsWith(prefix); });    
        }
    }
}
