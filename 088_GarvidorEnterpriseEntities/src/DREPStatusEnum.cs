/*
 * Send states with values 0 to 10. InProgress, Completed, Waiting and Skipped are second names for
 * existing values, not new ones.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	/// Use for Send Class
	/// </summary>
	[Serializable()]
	public enum DREPStatusEnum
	{
		New						= 0,
		Processing				= 1,
		Complete				= 2,
		Error					= 3,
		Pending					= 4,
		PreprocessingFailed		= 5,
		DataTypeIgnored			= 6,
		SomeRecipientsFailed	= 7,
		InvalidRecipientAddress	= 8,
		InvalidSourceDataKey	= 9,
		RetryLater				= 10,
		InProgress				= Processing,
		// 042's names
		Completed = Complete,
		Waiting = Pending,
		Skipped = DataTypeIgnored
	}
}
