namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// The Repair attribute names (Repair.Attribute) under the names the x-record mapper uses.
	/// </summary>
	public static class RepairEntityConstants
	{
		public const string BettermentPcnt = Repair.Attribute.BettermentPcnt;
		public const string GuideNumber = Repair.Attribute.GuideNumber;
		public const string MAGuideNumber = Repair.Attribute.MAGUIDENUMBER;
		public const string MAMark = Repair.Attribute.MAMARK;
		public const string MIAreaPercertage = Repair.Attribute.MIAREAPERCERTAGE;
		public const string MICoefficient = Repair.Attribute.MICOEFFICIENT;
		public const string MIIntensity = Repair.Attribute.MIINTENSITY;
		public const string MutationCode = Repair.Attribute.MutationCode;
		public const string MutationCode1 = Repair.Attribute.MutationCode1;
		public const string MutationCode2 = Repair.Attribute.MutationCode2;
		public const string MutationPcnt = Repair.Attribute.MutationPcnt;
		public const string OperationType = Repair.Attribute.OperationType;
		public const string RepairMethod = Repair.Attribute.RepairMethod;
		public const string WorkUnits = Repair.Attribute.WorkUnits;
		public const string WorkUnitsAdditional = Repair.Attribute.WorkUnitsAdditional;
		public const string Zone = Repair.Attribute.Zone;
	}
}
