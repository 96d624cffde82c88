/*
 * Combinable flags; for example, Assessments | Mails is 5, and zero sets no flag.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	[Flags()]
	public enum InternalSendEnabledFlagsEnum
	{
		Uninitialised=0,
		Assessments=1,
		Images=2,
		Mails=4
	}
}
