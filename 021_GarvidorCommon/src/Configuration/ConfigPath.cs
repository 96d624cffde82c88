/*
 * Holds a configuration source as a prefix and a path, and compares instances by the values of
 * both strings.
 */
using System;

namespace Garvidor.Common.Configuration
{
    public class ConfigPath
    {
        private string m_prefix;
        private string m_path;

        public ConfigPath(string prefix, string path)
        {
            m_prefix = prefix;
            m_path = path;
        }

        public string Prefix
        {
            get { return m_prefix; }
            set { m_prefix = value; }
        }

        public string Path
        {
            get { return m_path; }
            set { m_path = value; }
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            ConfigPath configPath = obj as ConfigPath;
            if (configPath == null) return false;

            // Comparison is ordinal and case-sensitive, and both properties must be non-null for
            // Equals and GetHashCode. Because both are settable, changing one also changes the
            // hash of an instance already stored as a key.
            return
                configPath.Prefix.Equals(Prefix)
                && configPath.Path.Equals(Path);
        }

        public override int GetHashCode()
        {
            return Prefix.GetHashCode() ^ Path.GetHashCode();
        }
    }
}
