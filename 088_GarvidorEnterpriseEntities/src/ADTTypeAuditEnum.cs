namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	/// Auditory types used to classify Checks and Rules
	/// </summary>
	[Serializable()]
	public enum ADTTypeAuditEnum
	{
		/// <summary>
		/// Checks
		/// </summary>
		AuditCheck = 0,
		/// <summary>
		/// Rules
		/// </summary>
		AuditRule = 1,
	}
}
