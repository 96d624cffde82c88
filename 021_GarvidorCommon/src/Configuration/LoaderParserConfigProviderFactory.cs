/*
 * Builds a settings provider for one ConfigPath by pairing a loader with the parser chosen by the
 * location's extension. The parser is chosen first, so an unsupported extension fails before
 * anything is opened. The loaded text is then parsed and passed, together with the shared
 * ObjectCreator, to DefaultConfigProvider.
 */
using System;
using System.Collections.Generic;

namespace Garvidor.Common.Configuration
{
    public class LoaderParserConfigProviderFactory : IConfigProviderFactory
    {
        private readonly IConfigLoader m_loader;
        private readonly List<IConfigParser> m_parsers;
        private readonly ObjectCreator m_creator;
        
        public LoaderParserConfigProviderFactory(IConfigLoader loader, IEnumerable<IConfigParser> parsers, ObjectCreator creator)
        {
            m_loader = loader;
            // Copying the parsers fixes their order; the first one that accepts an extension wins.
            m_parsers = new List<IConfigParser>(parsers);
            m_creator = creator;
        }

        #region IConfigProviderFactory Members

        public bool CanHandle(string prefix)
        {
            return m_loader.CanHandle(prefix);
        }

        public ISettingsProvider GetProvider(ConfigPath configPath)
        {
            string extension = GetExtension(configPath.Path);

            IConfigParser parser = FindParser(extension);
            if (parser == null)
            {
                throw new InvalidConfigurationException("Extension " + extension + " is not supported");
            }

            SettingsCollection settings;
            using (System.IO.TextReader configText = m_loader.LoadConfig(configPath.Path))
            {
                settings = parser.ParseConfig(configText);
            }

            return new DefaultConfigProvider(settings, m_creator); 
        }

        #endregion

        private IConfigParser FindParser(string extension)
        {
            return m_parsers.Find(delegate(IConfigParser p) { return p.CanHandle(extension); });
        }

        private string GetExtension(string path)
        {
            
            // For resource locations the extension sits just before the comma: "Cfg.settings.xml,
            // MyAsm" is searched backward from the comma and yields "xml".
            int commaIndex = path.IndexOf(",");

            int dotIndex = path.LastIndexOf('.') + 1;

            if (commaIndex > 0)
            {
                dotIndex = path.LastIndexOf('.', commaIndex) + 1;
                return path.Substring(dotIndex, commaIndex - dotIndex);
            }
            else
            {
                // When there is no dot, LastIndexOf returns -1, the start becomes 0, and the whole
                // path becomes the extension.
                return path.Substring(dotIndex);
            }
        }
    }
}
