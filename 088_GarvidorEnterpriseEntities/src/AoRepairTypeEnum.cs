namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	/// ao's Types of repair
	/// </summary>
	[Serializable()]
	public enum AoRepairTypeEnum
	{
		SendToPool = 0,
		BodyShop = 1
   }
}
