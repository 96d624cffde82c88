#region File header
//  $Workfile:: RegistryConfiguration.cs                                          $
//      $Date:: 1/5/04 13:09                                                        $
//  $Revision:: 1                                                                 $
#endregion

using System;
using Microsoft.Win32;
using Garvidor.Architectural.LorbeRex;
using Garvidor.Common;

namespace Garvidor.Architectural.LorbeRex.Configuration
{
	/// <summary>
	/// Configuration provider that reads the database settings from the registry.
	/// </summary>
	public class RegistryConfiguration : ConfigurationBase, IConfigurationProvider
	{
    /// <summary>
    /// Private, so instances are not created with new. ConfigurationFactory reaches this
    /// parameterless constructor by reflection with non-public binding flags, then calls Load.
    /// </summary>
    private RegistryConfiguration() : base()
    {}

    /**
     * <summary>
     * Loads the Registry configuration for this ConfigurationProvider.
     * </summary>
     */
    public override void Load()
    {
      // The first check skips the lock once loading has succeeded. The second check inside the
      // lock covers a thread that waited while another one finished loading.
      if (!Loaded)
      {
        lock (this)
        {
          if (!Loaded)
          {
            RegistryKey key = null;

            try
            {
              // A missing key makes OpenSubKey return null, which leads to the LorbeRexException
              // below. In that case key stays null, so the finally block has nothing to close.
              key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Garvidor\\LorbeRex\\Persistence");

              if (key == null)
              {
                throw new LorbeRexException("Registry has not been configured with LorbeRex connectionstring parameters.");
              }

                // Under a unit test the values prefixed with UnitTest_ are read instead of the
                // normal ones. A missing value casts to null, and the base setter then throws
                // ArgumentNullException.
                if (UnitTestDetector.InUnitTest)
                {
                    this.DatabaseName = (String)key.GetValue("UnitTest_DataSource");
                    this.DatabaseLogin = (String)key.GetValue("UnitTest_Username");
                    this.DatabasePassword = (String)key.GetValue("UnitTest_Password");
                }
                else
                {
                    this.DatabaseName = (String)key.GetValue("DataSource");
                    this.DatabaseLogin = (String)key.GetValue("Username");
                    this.DatabasePassword = (String)key.GetValue("Password");
                }

              // This is reached only after all three values are set. If any setter throws, Loaded
              // stays false and a later Load retries.
              Loaded = true;
            }
            finally
            {
              if (key != null) 
              { 
                key.Close(); 
              }
            }
          }
        }
      }
    }
	}
}
