using System.Collections.Generic;

namespace Garvidor.Common.Configuration
{
    /// <summary>
    /// A source of named settings that ConfigManager asks in turn.
    /// </summary>
    public interface ISettingsProvider
    {
        Dictionary<string, object> Settings { get; }

        bool TryGetValue<T>(string name, out T value);
    }
}
