namespace Garvidor.Enterprise.Entities
{
	using System;

	[Serializable()]
	public enum NewForOldEnum
	{
		Uninitialised=0,
		Yes=1,
		No=2,
		TBA=3,
		// members the x-record mapper (068) uses
		LabourOnly = 4
	}
}
