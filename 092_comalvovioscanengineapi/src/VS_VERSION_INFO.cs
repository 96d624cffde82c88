namespace com.alvovio.scanengine.api
{
	[System.Diagnostics.DebuggerNonUserCode()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	internal class VS_VERSION_INFO
	{
		private static System.Resources.ResourceManager resourceMan;
		
		private static System.Globalization.CultureInfo resourceCulture;
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal VS_VERSION_INFO()
		{
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					System.Resources.ResourceManager temp = new System.Resources.ResourceManager("com.alvovio.scanengine.api.VS_VERSION_INFO", typeof(VS_VERSION_INFO).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}
		
		
		/// <summary>
		///   Looks up a localized string similar to 1.
		/// </summary>
		internal static string VER_NUM_BUILD
		{
			get
			{
				return ResourceManager.GetString("VER_NUM_BUILD", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to 1.
		/// </summary>
		internal static string VER_NUM_MAJOR
		{
			get
			{
				return ResourceManager.GetString("VER_NUM_MAJOR", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to 0.
		/// </summary>
		internal static string VER_NUM_MINOR
		{
			get
			{
				return ResourceManager.GetString("VER_NUM_MINOR", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to 0.
		/// </summary>
		internal static string VER_NUM_TEENY
		{
			get
			{
				return ResourceManager.GetString("VER_NUM_TEENY", resourceCulture);
			}
		}
	}
}
