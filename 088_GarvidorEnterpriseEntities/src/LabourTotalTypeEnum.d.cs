namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum LabourTotalTypeEnum
	{
		// narrowly named                    // used to be in table LabourType
		MET = 0,                             // Mechanical
		Paint = 1,                           // Paint
		CorrosionProtection = 2,             // CorrosionProtection
		// additional types that don't appear in table LabourType
		JobAllowance = 3,                    
		Total = 4,						// needed for WorkItem.LabourTotalType, but not in LabourType
		Panel = 5,                           // needed by TTDForMobile
	}
}
