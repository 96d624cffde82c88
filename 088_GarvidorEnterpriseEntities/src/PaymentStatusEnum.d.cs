/*
 * Payment status values 0 to 6; Pending is zero and is therefore the default for an unset field.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum PaymentStatusEnum
	{
		Pending = 0,
		Payable = 1,
		PaymentRequested = 2,
		PaymentInProgress = 3,
		AwaitingAuthorisation = 4,
		Paid = 5,
		NotPayable = 6,
	}
}
