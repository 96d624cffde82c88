/*
 * Two notification kinds; AssignedTo is zero and is therefore also the default value.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum NotificationTypeEnum
    {
		/// <summary>
		/// 
		/// </summary>
		AssignedTo = 0,
		ForgotPassword =1,
    }
}
