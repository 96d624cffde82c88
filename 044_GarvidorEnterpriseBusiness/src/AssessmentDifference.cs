using System;

namespace Garvidor.Enterprise.Business
{
	/// <summary>
	/// Assessment Difference enumeration defines the different options available as 
	/// return values from a properties/IsStale call.
	/// </summary>
	[Flags]
	[Obsolete]
	public enum AssessmentDifference
	{
		ValidSnapshotId		= 0x01,
		NoDifference		= 0x02,
		InvalidSnapshotId	= 0x04,
		NewSnapshot			= 0x08,
		ParkedAssessments	= 0x10,
		Reassigned = 0x20,
	}
}
