using System;
namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Types of Execution for Web Services pushes
	/// </summary>
	[Serializable()]
	public enum AGTTypeWebServicesEnum
	{
		Default = 0,
		Valdetia = 1,
		CustomWebServices = 2,
		Inpart = 3,
		CentralCreateQuotation = 4,
		CentralCancelQuotation = 5,
		// web services of this system (003)
		INTERNAL = 6
	}
}
