/*
 * Values are implicit, so None is 0 and Cancelled is 8, and inserting a member shifts every later
 * value.
 */
namespace Garvidor.Enterprise.Entities
{

	/// <summary>
	/// 
	/// </summary>
	public enum IndicatorStatus
	{
		None,
		Available,
		Hold_Requested_Awaiting_Feedback,
		Hold_Requested,
		Awaiting_Feedback,
		Confirmed_Availability,
		No_Longer_Available,
		Unknown_Status,
		Cancelled
	}
}
