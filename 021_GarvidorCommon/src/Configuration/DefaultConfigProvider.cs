/*
 * Exposes a SettingsCollection of string values as a settings provider, converting a found string
 * to the requested type through ObjectCreator.
 */
using System.Collections.Generic;

namespace Garvidor.Common.Configuration
{
  public class DefaultConfigProvider : ISettingsProvider
  {
    private readonly SettingsCollection m_settings;
    private readonly ObjectCreator m_creator;

    public DefaultConfigProvider(SettingsCollection settings, ObjectCreator creator)
    {
      m_settings = settings;
      m_creator = creator;
    }

    public Dictionary<string, object> Settings
    {
      get
      {
        // A new dictionary is built on every read, so callers get a copy. Add throws if the
        // collection yields the same key twice.
        Dictionary<string, object> settingsDictionary = new Dictionary<string, object>();

        foreach (KeyValuePair<string, string> setting in m_settings)
          settingsDictionary.Add(setting.Key, setting.Value);

        return settingsDictionary;
      }
    }

    public bool TryGetValue<T>(string name, out T value)
    {
      string strValue;
      bool foundValue = m_settings.TryGetValue(name, out strValue);
      if (!foundValue)
      {
        value = default(T);
        return false;
      }

      // A conversion exception from Create propagates to the caller. A missing name returns false
      // with default(T).
      value = m_creator.Create<T>(strValue);
      return true;
    }
  }
}
