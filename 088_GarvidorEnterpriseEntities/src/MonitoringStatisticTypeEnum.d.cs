/*
 * Statistic kinds. NumberOfLoggedInUsers is zero, and values 1 to 10 name process figures such as
 * handle count, thread count, processor times and memory sizes.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum MonitoringStatisticTypeEnum
    {
		/// <summary>
		/// 
		/// </summary>
		NumberOfLoggedInUsers = 0,
		HandleCount = 1,
		WorkingSet = 2,
		ThreadCount = 3,
		TotalProcessorTime = 4,
		UserProcessorTime = 5,
		StartTime = 6,
		VirtualMemorySize = 7,
		NonpageSystemMemorySize = 8,
		PagedMemorySize = 9,
		PrivateMemorySize = 10

    }
}
