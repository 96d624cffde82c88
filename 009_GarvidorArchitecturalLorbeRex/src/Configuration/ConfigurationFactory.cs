#region File header
//  $Workfile:: ConfigurationFactory.cs                                           $
//      $Date:: 1/5/04 13:09                                                      $
//  $Revision:: 1                                                                 $
#endregion

using System;
using System.Reflection;

namespace Garvidor.Architectural.LorbeRex.Configuration
{
	/// <summary>
	/// Creates and loads configuration providers.
	/// </summary>
	public static class ConfigurationFactory
	{
    /**
     * <summary>
     * Load and return the provided IConfigurationProvider implementation.
     * </summary>
     * <param name="configurationProviderType">The type of the configuration provider we want to use to provide our database configuration settings.</param>
     * 
     * <returns>
     * The loaded IConfigurationProvider.
     * </returns>
     */
    public static IConfigurationProvider LoadConfigurationProvider(Type configurationProviderType)
    {
      if (configurationProviderType == null)
      {
        throw new ArgumentNullException("configurationProviderType");
      }

      ConstructorInfo info = configurationProviderType.GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public,
                                                                      null,
                                                                      new Type[0],
                                                                      null);

      IConfigurationProvider provider = (IConfigurationProvider)info.Invoke(new Object[0]);
      provider.Load();

      return provider;
    }    
	}
}
