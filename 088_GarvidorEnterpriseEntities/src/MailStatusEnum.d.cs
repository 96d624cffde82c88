namespace Garvidor.Enterprise.Entities
{
	using System;

	/// <summary>
	/// Source status of a Mail.
	/// </summary>
	[Serializable()]
	public enum MailStatusEnum
	{
		Unitialised=0,
		Partial=1,
		Completed=2,
		Transmitted=3,
		Received=4,
		Viewed=5,
		Printed=6,
		Open = Partial,
		// members the x-record mapper (068) uses
		Initialized = 7,
		Attached = 8,
		Processed = 9,
		// members the savers (036, 039, 041) use
		Unread = 10,
		received = Received
	}
}
