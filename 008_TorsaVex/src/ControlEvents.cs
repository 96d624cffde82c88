/*
 * Declares a dispatch-only COM event interface with a single close event.
 */
using System;
using System.Windows.Forms;
using Garvidor.Enterprise.Entities;
using System.Runtime.InteropServices;
using ZendarexClaimsGold.ZendarexLogManager;


namespace TorsaVex
{
	[Guid("F5E73F81-B7D7-47CB-A1B2-00EE971605E2"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ControlEvents
	{
		/// <summary>
		/// The fixed dispatch ID is how late-bound clients bind OnClose, so changing it breaks
		/// them.
		/// </summary>
		[DispId(1610743809)]
		void OnClose(string redirectUrl);
	}

}
