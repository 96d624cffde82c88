using System;
using System.Linq;

#pragma warning disable 1591           // disable warnings on XML comments not being present

namespace Garvidor.ClaimsCentre.Integration
{
	/// <summary>
	/// Provides an object via a .NET remoting boundary that allows 
	/// <see cref="IClaimsCentrePlugin"/> instances to be created in a separate AppDomain
	/// to the main process.
	/// </summary>
	/// <remarks>
	/// <para>This AppDomain isolation allows a plugin to load a version of an assembly
	/// that conflicts with another plugin, or the main process. This would not
	/// be possible from a normal individual process.</para>
	/// </remarks>
	public class AssemblyLoader : System.MarshalByRefObject
	{
		/// <summary>
		/// Loads the plugin into the AppDomain of this instance.
		/// </summary>
		/// <param name="typeName">The <see langword="Type"/> name of the
		/// <see cref="IClaimsCentrePlugin"/> to initialise.</param>
		public IClaimsCentrePlugin LoadPlugin(string typeName)
		{
			Type t = Type.GetType(typeName);
			object o = Activator.CreateInstance(t);
			return (IClaimsCentrePlugin)o;
		}

		/// <summary>
		/// Removes the default 5 minute lifetime associated with a .NET 
		/// marshal-by-reference object, to ensure the remote object never expires.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
