namespace Garvidor.Common.Configuration
{
    /// <summary>
    /// Makes the settings provider for a configuration path of the prefixes it handles.
    /// </summary>
    public interface IConfigProviderFactory
    {
        bool CanHandle(string prefix);

        ISettingsProvider GetProvider(ConfigPath configPath);
    }
}
