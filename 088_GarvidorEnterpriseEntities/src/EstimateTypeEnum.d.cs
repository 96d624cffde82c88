namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum EstimateTypeEnum
	{
		/// <summary>
		/// 
		/// </summary>
		Uninitialised=0,
		GarvidorManufacturerTimes=1,
		ThatchamTimes=2,
		// members the x-record mapper (068) uses
		Fork = 3,
		Refinish = 4
	}
}
