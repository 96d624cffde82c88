using System;

#pragma warning disable 1591           // disable warnings on XML comments not being present

namespace Garvidor.ClaimsCentre.Integration
{
	/// <summary>
	/// A plugin interface for the ClaimsCentre application.
	/// </summary>
	public interface IClaimsCentrePlugin
	{
		/// <summary>
		/// Provides a connection back to the hosting application.
		/// </summary>
		/// <param name="Host">The <see cref="IClaimsCentreHost"/> instance
		/// that represents the hosting ClaimsCentre application.</param>
		void InitialisePlugin(IClaimsCentreHost Host);

		/// <summary>
		/// If <see langword="true"/>, the plugin is ready to close.
		/// </summary>
		bool CanClosePlugin
		{
			get;
		}
		/// <summary>
		/// Indicates to the plugin that it should finish any processes it has running
		/// and prepare itself to be closed at any time.
		/// </summary>
		void ClosePlugin();

		/// <summary>
		/// Performs a login action on the plugin.
		/// </summary>
		/// <param name="CompanyCode">The default Garvidor ClaimsCentre company code.</param>
		/// <param name="Username">The plugin-specific username.</param>
		/// <param name="Password">The plugin-specific password.</param>
		bool Login(string CompanyCode, string Username, string Password);

		/// <summary>
		/// Gives the plugin a chance to finish preparing it's UI before it is displayed.
		/// </summary>
		/// <param name="parentHandle">The parent window handle.</param>
		void PrepareUserInterface(IntPtr parentHandle);

		/// <summary>
		/// Notifies the plugin of a change in dimensions of its parent window.
		/// </summary>
		/// <param name="width">The available width in pixels.</param>
		/// <param name="height">The available height in pixels.</param>
		void Resize(int width, int height);

		/// <summary>
		/// The text the plugin's parent window should use for its Title, if applicable.
		/// </summary>
		string Text
		{
			get;
		}
		/// <summary>
		/// Returns <see langword="true"/> if the plugin is closed.
		/// </summary>
		bool IsPluginClosed
		{
			get;
		}
	}
}
