namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// these are flags against requiredMethodOp
	/// </summary>
	[Serializable()]
	[Flags()]
	public enum MethodOpEnum
    {
		/// <summary>
		/// 
		/// </summary>
		ApplyAdhesive=0x1,
		GrindLaser=0x2,
		SeperateAfterGrind=0x4,
		DrillOutUHSS=0x8,
		CutSlotMigBraze=0x10

    }
}
