namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	/// ao's Types of sales
	/// </summary>
	[Serializable()]
	public enum AoSalesTypeEnum
	{
		Direct = 0,
		Traditional = 1,
		SiteSale = 2
   }
}
