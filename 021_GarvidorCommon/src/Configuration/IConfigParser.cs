using System.IO;

namespace Garvidor.Common.Configuration
{
    /// <summary>
    /// Turns configuration text of one file type into settings.
    /// </summary>
    public interface IConfigParser
    {
        bool CanHandle(string fileType);

        SettingsCollection ParseConfig(TextReader configText);
    }
}
