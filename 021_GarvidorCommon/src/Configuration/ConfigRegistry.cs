/*
 * Builds a new provider factory graph on every call. A path parser treats file and resource as its
 * normal prefixes. A file loader and an embedded-resource loader are each paired with the same
 * XML-then-INI parser list and one shared ObjectCreator, and both factories go to a
 * RootConfigProviderFactory.
 */
namespace Garvidor.Common.Configuration
{
    public class ConfigRegistry
    {
        public static RootConfigProviderFactory GetRootFactory()
        {
            PathParser pathParser = new PathParser();
            pathParser.NormalPrefixes = new string[] { "file", "resource"};

            ObjectCreator creator = new ObjectCreator();

            IConfigLoader fileLoader = new FileConfigLoader();
            IConfigLoader resourceLoader = new EmbeddedResourceConfigLoader();
            IConfigParser xmlParser = new XmlConfigParser();
            IConfigParser iniParser = new IniConfigParser();

            IConfigParser[] parsers = new IConfigParser[] { xmlParser, iniParser };

            LoaderParserConfigProviderFactory fileProviderFactory = new LoaderParserConfigProviderFactory(fileLoader, parsers, creator);
            LoaderParserConfigProviderFactory resourceProviderFactory = new LoaderParserConfigProviderFactory(resourceLoader, parsers, creator);

            // The file factory is listed first, so when both factories can handle a prefix, the
            // root factory picks it.
            LoaderParserConfigProviderFactory[] loaderParserProviderFactories = new LoaderParserConfigProviderFactory[] { fileProviderFactory, resourceProviderFactory };
            RootConfigProviderFactory rootFactory = new RootConfigProviderFactory(loaderParserProviderFactories, pathParser);

            return rootFactory;
        }
    }
}
