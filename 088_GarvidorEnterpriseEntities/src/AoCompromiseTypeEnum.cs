/*
 * Compromise steps with explicit values 0 to 7, from FirstContact to PostSale, so a zero value
 * reads as FirstContact.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	/// ao's Types of Compromise
	/// </summary>
	[Serializable]
	public enum AoCompromiseTypeEnum
	{
		FirstContact = 0,
        DeliverDocForAuction = 1,
        DeliverDocForBuyer = 2,
        DeliveryDocs = 3,
        SendPaid = 4,
        AssigUnit = 5,
        Exit = 6,
        PostSale = 7
	}
}
