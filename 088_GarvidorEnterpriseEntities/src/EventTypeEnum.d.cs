/*
 * Event or transaction kind; no member is zero, so a default value matches neither.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
    [Serializable()]
    public enum EventTypeEnum 
	{
		Event = 1,
		Transaction = 2,
	}
}
