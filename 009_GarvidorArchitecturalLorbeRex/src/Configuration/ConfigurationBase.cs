#region File header
//  $Workfile:: ConfigurationProviderBase.cs                                      $
//      $Date:: 1/5/04 13:09                                                     $
//  $Revision:: 1                                                                 $
#endregion

using System;

namespace Garvidor.Architectural.LorbeRex.Configuration
{
  /**
   * <summary>
   * Note: This class has derived classes.
   * </summary>
   */
  public abstract class ConfigurationBase
  {
    private bool m_loaded;
    private String m_dbName;
    private String m_dbLogin;
    private String m_dbPassword;

    protected ConfigurationBase()
    {
      m_loaded = false;
      m_dbName = String.Empty;
      m_dbLogin = String.Empty;
      m_dbPassword = String.Empty;
    }
    /**
     * <summary>
     * Configures this ConfigurationBase by loading it from an external source, be it XmlConfiguration,
     * RegistryConfiguration or any other IConfigurationProvider.
     * </summary>
     * 
     * <exception cref="Garvidor.Architectural.LorbeRex.LorbeRexException">
     * If we are unable to load the configuration settings from it's external provider.
     * </exception>
     */
    public abstract void Load();


    /**
     * <summary>
     * The name of the database.
     * This could be a TNS alias or a full connection string, whatever makes sense for your database engine.
     * </summary>
     */
    public String DatabaseName
    {
      get 
      {
        EnsureLoaded();
        return m_dbName;
      }

      protected set 
      {
        if (String.IsNullOrEmpty(value))
        {
          throw new ArgumentNullException("DatabaseName");
        }

        m_dbName = value;
      }
    }


    /**
     * <summary>
     * The login name for this ConfigurationProvider's DatabaseName.
     * </summary>
     */
    public String DatabaseLogin
    {
      get 
      {
        EnsureLoaded();
        return m_dbLogin;
      }

      protected set 
      {
        if (String.IsNullOrEmpty(value))
        {
          throw new ArgumentNullException("DatabaseLogin");
        }

        m_dbLogin = value;
      }      
    }


    /**
     * <summary>
     * The login password for this ConfigurationProvider's DatabaseLogin.
     * </summary>
     */
    public String DatabasePassword
    {
      get 
      {
        EnsureLoaded();
        return m_dbPassword;
      }

      protected set 
      {
        if (String.IsNullOrEmpty(value))
        {
          throw new ArgumentNullException("DatabasePassword");
        }

        m_dbPassword = value;
      }
    }


    protected bool Loaded
    {
      get
      {
        return m_loaded;
      }
      set
      {
        m_loaded = value;
      }
    }

    protected void EnsureLoaded()
    {
      if (!m_loaded)
      {
        throw new InvalidOperationException("Configuration has not yet been loaded, please call the Load() method first.");
      }      
    }
  }
}
