/*
 * Resolves display text for enum values from .resources files beside the assembly, falling back to
 * an embedded resource in the enum's own assembly and then to the value's own name. A lazily
 * created singleton builds one file-based ResourceManager per *.enum.resources file found at
 * construction, or a single EnumStrings manager when there are none, and fixes the culture once.
 * GetText builds a key from the full type name and the value name and tries those managers first,
 * then the embedded fallback. The static helpers pass values through EnumFilter for a country
 * code, with CountryCodeEnum.All as the default, and map what remains to text through the
 * singleton.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Text;

using Garvidor.Common.EnumFiltering;


namespace Garvidor.Common
{
	public class AxEnum
	{
        #region Singleton

        private static AxEnum m_Instance = null;
        private static object syncObj = new object();

	    /// <summary>
	    /// Runs once, under the Instance lock. The directory is scanned only here, so resource
	    /// files added later are not seen by this instance.
	    /// </summary>
	    private AxEnum()
	    {
            // Get resouce managers for current directory
            // check for any resources files and create the resource managers appropritately

            Uri codeBaseUri = new Uri(Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase));
		    string[] resourceFiles = Directory.GetFiles(codeBaseUri.LocalPath, "*.enum.resources");

		    if (resourceFiles.Length == 0)
		    {
		        // default is the filebased using the directory
		        m_ResourceManagers = new ResourceManager[1];
			    // With no matching files, the manager looks for EnumStrings.resources in that
			    // directory. If that file is absent, lookups throw and GetText's catch absorbs it.
			    m_ResourceManagers[0] = ResourceManager.CreateFileBasedResourceManager("EnumStrings", codeBaseUri.LocalPath, null);
		    }
		    else
		    {
		        // create the resource managers from the files available
		        m_ResourceManagers = new ResourceManager[resourceFiles.Length];
		        int i = 0;
		        foreach (string fileName in resourceFiles)
		        {
		            // The base name is the file name minus its last extension, so
		            // Orders.enum.resources gives Orders.enum. Managers are consulted in the order
		            // Directory.GetFiles returned the files.
		            m_ResourceManagers[i++] = ResourceManager.CreateFileBasedResourceManager(Path.GetFileNameWithoutExtension(fileName), codeBaseUri.LocalPath, null);
		        }
		    }

		    // The culture is taken from the thread that first read Instance. Later culture changes
		    // do not affect lookups through these managers.
		    m_CultureInfo = Thread.CurrentThread.CurrentCulture;
	    }

        public static AxEnum Instance
        {
            get
            {
                lock (syncObj)
                {
                    if (m_Instance == null) m_Instance = new AxEnum();
                }
                return m_Instance;
            }
        }

        #endregion
        #region "Public Methods"

		/// <summary>
		/// Returns text for every value, unfiltered, in the order Enum.GetValues gives. A non-enum
		/// type throws from GetValues.
		/// </summary>
		public string[] Strings(Type type)
		{
            Array vals = Enum.GetValues(type);
            string[] strings = new string[vals.Length];
            for (int i = 0; i < vals.Length; i++)
            {
                strings[i] = GetText(type, vals.GetValue(i));
            }
            return strings;
		}

		public string GetText(Type type, object val)
		{	
            if (type == null) throw new ArgumentNullException("type");
            if (val == null ) throw new ArgumentNullException("val");
            if (!type.IsEnum) throw new ArgumentException("Type " + type.ToString() + " is not an enum", "type");
            if (!type.IsInstanceOfType(val)) throw new ArgumentException("val is not an instance of " + type.ToString(), "val");			

			// type.ToString() is the full type name and val formats as its member name, so the
			// value Red of Ns.Color gives the key Ns.Color.Red.
			string key = string.Format ("{0}.{1}", type.ToString(), val);
            string text = val.ToString();
            bool keyFound = false;

            #region Inner Loop

            // The first manager returning a non-empty string wins. A missing file or resource
            // makes GetString throw, and the catch moves on to the next manager.
            foreach (ResourceManager m_ResourceManager in m_ResourceManagers)
            {
                try
                {
                    string found = m_ResourceManager.GetString(key, m_CultureInfo);
                    if (!string.IsNullOrEmpty(found))
                    {
                        text = found;
                        keyFound = true;
                        break;
                    }
                }
                catch {}
            }

            #endregion

            if(!keyFound)
            {
            try
            {
                // The fallback is an embedded resource named {Namespace}.EnumStrings in the enum's
                // assembly, read with the current UI culture rather than m_CultureInfo. A null
                // result or any failure keeps the value name.
                ResourceManager m_ResourceManager = new ResourceManager(type.Namespace + ".EnumStrings", type.Assembly);
                text = m_ResourceManager.GetString(key) ?? text;
            }
            catch {}
            }

            return text;
		}

        public string GetText(Type type, int val)
        {
            if (type == null) throw new ArgumentNullException("type");
            if (!type.IsEnum) throw new ArgumentException("Type " + type.ToString() + " is not an enum", "type");

            // Only defined values get text. Enum.Parse then turns the number into the boxed enum
            // that the object overload requires.
            if (Enum.IsDefined(type, val))
            {
            object enumValue = Enum.Parse(type, val.ToString());
                return GetText(type, enumValue);
            }
            else
            {
                throw new ArgumentException(string.Format("val {0} is not a valid enum value for enum {1}", val, type.ToString()), "val");
            }
        }

        public static Array FilterEnums(Type type)
        {
            Array enums = Enum.GetValues(type);

            return ApplyFilter(type, enums);
        }

        public static Array FilterEnums(Type type, CountryCodeEnum countryCode)
        {
            Array enums = Enum.GetValues(type);
            
            return ApplyFilter(type, enums, countryCode);
        }

        public static string[] FilterEnumsAndGetDescriptions(Type type)
        {
            return FilterEnumsAndGetDescriptions(type, CountryCodeEnum.All);
        }

        public static string[] FilterEnumsAndGetDescriptions(Type type, CountryCodeEnum countryCode)
        {
            Array enums = Enum.GetValues(type);
            
            return ApplyFilterAndGetDescriptions(type, enums, countryCode);
        }

        public static Array ApplyFilter(Type type, Array enums)
        {
            return ApplyFilter(type, enums, CountryCodeEnum.All);
        }

        public static Array ApplyFilter(Type type, Array enums, CountryCodeEnum countryCode)
        {
			return EnumFilter.ApplyFilter(type, enums, countryCode);
        }

        public static string[] ApplyFilterAndGetDescriptions(Type type, Array enums)
        {
            return ApplyFilterAndGetDescriptions(type, enums, CountryCodeEnum.All);
        }

        /// <summary>
        /// Filtering happens first, so the result lines up index for index with the filtered
        /// values, not with the input array.
        /// </summary>
        public static string[] ApplyFilterAndGetDescriptions(Type type, Array enums, CountryCodeEnum countryCode)
        {
            AxEnum enumManager = AxEnum.Instance;

            enums = EnumFilter.ApplyFilter(type, enums, countryCode);

            string[] retVal = new string[enums.Length];

            for (int index=0;index<enums.Length;index++)
            {
                retVal[index] = enumManager.GetText(type, enums.GetValue(index));
            }
            return retVal;
        }



		#endregion


		#region Implementation

		private CultureInfo m_CultureInfo;
		private ResourceManager[] m_ResourceManagers = null;

		#endregion


	}
}
