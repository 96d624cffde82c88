namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	/// Status of the last execution of Web Services
	/// </summary>
	[Serializable()]
	public enum AGTPushStatusEnum
	{
		/// <summary>
		/// Status is unknown
		/// </summary>
		New = 0,
		/// <summary>
		/// When the execution is completed
		/// </summary>
		Processed = 1,
		/// <summary>
		/// Processing
		/// </summary>
		Processing = 2,
		ReTry = 3,
		Notification = 4,
        ToBeProcessed = 5,
        Error = 6,
		// name 003 gives a queued push
		Pending = ToBeProcessed,
		NoStatus = New,
		Normal = New,
		TextCreated = 7,
		ReprintReportSnapshot = 8
	}
}
