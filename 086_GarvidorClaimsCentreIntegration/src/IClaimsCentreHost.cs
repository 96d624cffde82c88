using System.Net;

#pragma warning disable 1591           // disable warnings on XML comments not being present

namespace Garvidor.ClaimsCentre.Integration
{
	/// <summary>
	/// Provides the connection between a plugin and the host application.
	/// </summary>
	public interface IClaimsCentreHost
	{
		void NotifyAppClosing(IClaimsCentrePlugin plugin);
		IWebProxy WebProxy
		{
			get;
		}
		void SetPluginTitle(IClaimsCentrePlugin plugin, string text);
	}
}
