/*
 * Permission category kinds numbered 0 to 8, with Action at zero and therefore the default.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum PermissionCategoryEnum
    {
		Action = 0,
		ControlSet = 1,
		Menu = 2,
		Page = 3,
		PageAndMenu = 4,
		WorkFlow = 5,
		Controller = 6,
		Method = 7,
		Service = 8,
    }
}
