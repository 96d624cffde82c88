#region File header
//    $Workfile:: XmlConfiguration.cs                                          $
//      $Date:: 1/5/04 13:09                                                     $
//    $Revision:: 1                                                            $
#endregion

using System;
using System.Xml.Schema;
using System.IO;
using Garvidor.Architectural.LorbeRex;


namespace Garvidor.Architectural.LorbeRex.Configuration
{
	/// <summary>
	/// Configuration provider for XML based settings.
	/// </summary>
	public class XmlConfiguration : ConfigurationBase, IConfigurationProvider
	{
    /// <summary>
    /// Private, so only reflection, as in ConfigurationFactory, can build this instance.
    /// </summary>
    private XmlConfiguration() : base()
    {}


    public override void Load()
    {
      // Loading always throws, so a provider of this type never becomes loaded. Its database
      // properties then throw InvalidOperationException from EnsureLoaded.
      throw new NotSupportedException("XML configuration is not supported.");
    }
	}
}
