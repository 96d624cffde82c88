namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	///  The various bid options. 
	/// </summary>
	[Serializable()]
	public enum BidsObtainedEnum
	{
		Uninitialised		= 0,
		Obtained            = 1,
		Required            = 2,
		// members the x-record mapper (068) uses
		No = 3
	}
}
