using System;
using Microsoft.Win32;
using System.Collections;

namespace Garvidor.Common
{
	// Provides a base class for classes that read configuration values from the LocalMachine Registry.
	// Subclasses should be mapped to a specific application or group of applications.
	public abstract class BaseRegistryReader
	{
		// Congiguration values are placed in a hashtable for easier access... prevents AxConfig class from unneeded bloat and enables access to configuration values in a polymorphic fashion.
		private class ConfigurationValue
		{
			private string m_Category;
			private bool m_EncryptInRegistry;

			public string Category
			{
				get 
				{
					return m_Category;
				}
			}

			public bool EncryptInRegistry
			{
				get 
				{
					return m_EncryptInRegistry;
				}
			}

			public ConfigurationValue(string Category, bool Encrypt)
			{
				m_Category = Category;
				m_EncryptInRegistry  = Encrypt;
			}
		}

		// App Name is the common root name of configuration values...
		protected static string m_ApplicationName = null;
		private static Hashtable m_ConfigValues = null;

		protected static void AddConfigurationValue(Enum ConfigKey, string Category, bool EncryptInRegistry)
		{
			if (m_ConfigValues == null)
				m_ConfigValues = new Hashtable();

			ConfigurationValue cv = new ConfigurationValue(Category, EncryptInRegistry);
			
			if (m_ConfigValues[ConfigKey] == null)
				m_ConfigValues.Add(ConfigKey, cv);
		}

		protected BaseRegistryReader()
		{
		}

		protected static string GetStringValueSub(Enum ValueToRetrieve, bool ExceptIfNotPresent)
		{
			ConfigurationValue cv = m_ConfigValues[ValueToRetrieve] as ConfigurationValue;

			string cValue = null;

			if (cv != null)
			{
				// register data - software\garvidor\cma\currentversion\category
				string RegistryData = "Software\\Garvidor\\"+ m_ApplicationName + "\\CurrentVersion";

				if ((cv.Category != null) && (cv.Category.Trim() != string.Empty))
					RegistryData += "\\" + cv.Category;

				RegistryKey RegAxConfig =  Registry.LocalMachine.OpenSubKey(RegistryData, false);

				try
				{
					if ((RegAxConfig == null) || (RegAxConfig.GetValue(ValueToRetrieve.ToString()) == null))
					{
						if (ExceptIfNotPresent)
							throw new Exception(string.Format("Registry Value {0}\\{1} not set", RegistryData, ValueToRetrieve.ToString()));
					}
					else
					{
                        cValue = RegAxConfig.GetValue(ValueToRetrieve.ToString()) as string;

						ArrayList expandedNames = new ArrayList();
						int iPos1 = cValue == null ? -1 : cValue.IndexOf("%");
						while(iPos1>=0)
						{
							int iPos2 = cValue.IndexOf("%", iPos1 + 1);
							if(iPos2 <= iPos1)
							{
								break;
							}
							string subRegval = cValue.Substring(iPos1+1, iPos2 - iPos1 - 1);
							if (expandedNames.Contains(subRegval))
							{
								iPos1 = cValue.IndexOf("%", iPos2 + 1);
								continue;
							}
							expandedNames.Add(subRegval);
							string subRegvalValue = RegAxConfig.GetValue(subRegval,"") as string;
							cValue = cValue.Replace("%" + subRegval +"%",
												  subRegvalValue);
							iPos1 = cValue.IndexOf("%");
						}
					}
				}
				finally
				{
                    if (RegAxConfig != null)
                    {
                        RegAxConfig.Close();
                    }
				}
			}
			else
				throw new Exception(string.Format("Programming Error: Key {0} not found in project configuration", ValueToRetrieve.ToString()));

			return cValue;
		}

	}
}
