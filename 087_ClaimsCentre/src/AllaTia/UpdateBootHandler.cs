/*
 * Claims update packages named UpdateBoot.zip for the Software component and installs them by
 * passing the work to DefaultUpdateHandler; rollback does nothing.
 */
using System.Windows.Forms;
using Garvidor.Architectural.Services.AllaTia.Client;
using Garvidor.Architectural.Services.AllaTia.Client.AllaTiaWS;

namespace ClaimsCentre.AllaTia
{
	/// <summary>
	/// Handles any updates from our Update/Boot software
	/// </summary>
	public class UpdateBootHandler : IUpdateHandler
	{
		public UpdateBootHandler()
		{
		}

		#region IUpdateHandler Members

		public void Rollback(Garvidor.Architectural.Services.AllaTia.Client.AllaTiaWS.UpdateInfoDataObject Update, string DatFilename, Garvidor.Architectural.Services.AllaTia.Client.UpdateManager Manager)
		{
			// I don't actually do anything here
		}

		public bool CanHandleContent(Garvidor.Architectural.Services.AllaTia.Client.AllaTiaWS.UpdateInfoDataObject Update, string ComponentName)
		{
			bool retVal = false;

			// Both comparisons ignore case, so component "SOFTWARE" with file "updateboot.ZIP"
			// matches; any other file name or component returns false.
			if (string.Compare(ComponentName, "Software", true) == 0 && string.Compare(Update.Filename, "UpdateBoot.zip", true) == 0)
			{
				retVal = true;
			}

			return retVal;
		}
		
		public UpdateResult HandleUpdate(Garvidor.Architectural.Services.AllaTia.Client.AllaTiaWS.UpdateInfoDataObject Update, string DatFilename, Garvidor.Architectural.Services.AllaTia.Client.UpdateManager Manager)
		{
			UpdateResult retVal = UpdateResult.Unknown;

			// A new DefaultUpdateHandler is made on each call, and its result replaces the Unknown
			// default as what the caller receives.
			DefaultUpdateHandler handler = new DefaultUpdateHandler();
			retVal = handler.HandleUpdate(Update, DatFilename, Manager);

			return retVal;
		}

		#endregion
	}
}
