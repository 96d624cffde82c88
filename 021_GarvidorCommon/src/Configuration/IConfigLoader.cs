using System;
using System.IO;

namespace Garvidor.Common.Configuration
{
    /// <summary>
    /// Opens the text of a configuration location for one path prefix.
    /// </summary>
    public interface IConfigLoader
    {
        bool CanHandle(String prefix);

        TextReader LoadConfig(String configLocation);
    }
}
