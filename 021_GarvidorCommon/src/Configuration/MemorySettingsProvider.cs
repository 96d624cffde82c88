/*
 * Keeps settings as objects in an in-memory dictionary that callers fill directly through the
 * indexer or Settings.
 */
using System.Collections.Generic;

namespace Garvidor.Common.Configuration
{
    public class MemorySettingsProvider : ISettingsProvider
    {
        private Dictionary<string, object> m_settings = new Dictionary<string, object>();

        #region ISettingsProvider Members

        public Dictionary<string, object> Settings
        {
            get { return m_settings; }
        }

        public bool TryGetValue<T>(string name, out T value)
        {
            value = default(T);
            if (!Settings.ContainsKey(name))
            {
                return false;
            }
            // If the stored value has another type, this cast throws instead of returning false.
            value = (T)Settings[name];
            return true;
        }

        public object this[string name]
        {
            get
            {
                // A missing name throws here; the setter adds a new entry or overwrites an
                // existing one.
                return Settings[name];
            }
            set
            {
                Settings[name] = value;
            }
        }

        #endregion
    }
}
