/*
 * Turns a configuration path string into settings providers. The PathParser splits the string into
 * prefix and path segments, and each segment goes to the first factory whose CanHandle accepts its
 * prefix.
 */
using System;
using System.Collections.Generic;

namespace Garvidor.Common.Configuration
{
  public class RootConfigProviderFactory
  {
    private readonly List<IConfigProviderFactory> m_factories;
    private readonly PathParser m_pathParser;

    public RootConfigProviderFactory(IEnumerable<IConfigProviderFactory> factories, PathParser pathParser)
    {
      m_factories = new List<IConfigProviderFactory>(factories);
      m_pathParser = pathParser;
    }

    public ISettingsProvider[] GetProviders(string path)
    {
      IEnumerable<ConfigPath> pathSegments = m_pathParser.Parse(path);
      List<ISettingsProvider> providers = new List<ISettingsProvider>();
      
      // Produces one provider per segment, in segment order, and that order becomes the lookup
      // precedence in ConfigManager.TryGet. A single unsupported prefix fails the whole call.
      foreach(ConfigPath pathSegment in pathSegments)
      {
        providers.Add(GetProvider(pathSegment));
      }

      return providers.ToArray();
    }

    private ISettingsProvider GetProvider(ConfigPath pathSegment)
    {
      foreach (IConfigProviderFactory factory in m_factories)
      {
        if (factory.CanHandle(pathSegment.Prefix))
        {
          return factory.GetProvider(pathSegment);
        }
      }

      throw new InvalidOperationException("Prefix " + pathSegment.Prefix + " is not supported");
    }
  }
}
