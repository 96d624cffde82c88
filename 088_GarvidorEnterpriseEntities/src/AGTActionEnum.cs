namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	/// Action related to Valdetia Objects
	/// </summary>
	[Serializable()]
	public enum AGTActionEnum
	{
		/// <summary>
		/// Action is to Send 
		/// </summary>
		SendWebServices = 0,
		SendEmail = 1,
		UseWebService = 2,
        SendToAlneTia = 3,
        SendEmailAttachments = 4,
        SendingManually = 5,
        SendToInpart = 6,
        SendToFTP = 7,
        SendToFTPCustomReport = 8,

    }
}
