namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum DocumentTypeEnum
	{
		/// <summary>
		/// 
		/// </summary>
		Uninitialised=0,
		Assessment=1,
		Mail=2,
		/// <summary>
		/// 
		/// </summary>
		Image = 3,
		Full = Assessment,
		MailDocument = Mail
	}
}
