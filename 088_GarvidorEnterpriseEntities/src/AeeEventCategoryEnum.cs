/*
 * Event categories numbered 0 to 2; NetworkHistory is 0, the default value.
 */
using System;
namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public enum AeeEventCategoryEnum
	{
		NetworkHistory = 0,
		UserOperation,
		SystemOperation
	}
}
