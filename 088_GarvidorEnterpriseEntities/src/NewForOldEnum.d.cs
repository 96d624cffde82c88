namespace Garvidor.Enterprise.Entities
{
	using System;

	[Serializable()]
	public enum NewForOldEnum
	{
		Uninitialised=0,
		Yes=1,
		No=2,
		TBA=3
	}
}
