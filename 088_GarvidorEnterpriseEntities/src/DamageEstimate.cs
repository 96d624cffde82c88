/*
 * The DamageEstimate entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "DMGEST", "LEGACY_NET")]
	[Association("ZendarexHailRepair", "ZendarexHailRepair", 1, AggregationType.None, true)]
	[Association("TTSCalc", "TTSCalc", 1, AggregationType.None, true)]
	[Association("SalvagePart", "SalvagePart", 0, AggregationType.None, true)]
	[Association("Headers", "Headers", 1, AggregationType.None, true)]
	[Association("RepairLabourKeys", "RepairLabourKeys", 1, AggregationType.None, true)]
	[Association("IRECalcInfo", "IRECalcInfo", 1, AggregationType.None, true)]
	[Association("Calculation", "Calculation", 0, AggregationType.None, true)]
	[Association("Rate", "Rate", 1, AggregationType.None, true)]
	[Association("Model", "Model", 1, AggregationType.None, true)]
	[Association("ItemDepreciation", "ItemDepreciation", 0, AggregationType.None, true)]
	[Association("DamageEstimate", "Assessment", 1, AggregationType.Composition, false)]
	[Association("Repair", "Repair", 0, AggregationType.None, true)]
	[Association("DamageType", "DamageType", 1, AggregationType.Composition, true)]
	public class DamageEstimate : DocumentEntity
	{
		private DamageEstimateIsNull m_IsNull;
		public DamageEstimateIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("CompletionDate", 0, typeof(System.DateTime));
			AddAttributeInfo("ConvFac", 0, typeof(System.Double));
			AddAttributeInfo("ConvFacDate", 0, typeof(System.DateTime));
			AddAttributeInfo("DeprecValue", 0, typeof(System.Double));
			AddAttributeInfo("EstimateDescription", 0, typeof(System.String));
			AddAttributeInfo("ExchangeRateEr", 0, typeof(System.Double));
			AddAttributeInfo("InpartCalc", 0, typeof(System.Boolean));
			AddAttributeInfo("PaymentDate", 0, typeof(System.DateTime));
			AddAttributeInfo("PayRepair", 0, typeof(System.Boolean));
			AddAttributeInfo("ReScheduleDate", 0, typeof(System.DateTime));
		}

		public DamageEstimate()
		{
			InitialiseAttributes();
			m_IsNull = new DamageEstimateIsNull(Attributes);
		}

		public static class Association
		{
			public const string ZendarexHailRepair = "ZendarexHailRepair";
			public const string TTSCalc = "TTSCalc";
			public const string SalvagePart = "SalvagePart";
			public const string Headers = "Headers";
			public const string RepairLabourKeys = "RepairLabourKeys";
			public const string IRECalcInfo = "IRECalcInfo";
			public const string Calculation = "Calculation";
			public const string Rate = "Rate";
			public const string Model = "Model";
			public const string ItemDepreciation = "ItemDepreciation";
			public const string DamageEstimate = "DamageEstimate";
			public const string Repair = "Repair";
			public const string DamageType = "DamageType";
		}

		public static class Attribute
		{
			public const string CompletionDate = "CompletionDate";
			public const string ConvFac = "ConvFac";
			public const string ConvFacDate = "ConvFacDate";
			public const string DeprecValue = "DeprecValue";
			public const string EstimateDescription = "EstimateDescription";
			public const string ExchangeRateEr = "ExchangeRateEr";
			public const string InpartCalc = "InpartCalc";
			public const string PaymentDate = "PaymentDate";
			public const string PayRepair = "PayRepair";
			public const string ReScheduleDate = "ReScheduleDate";
		}

		public System.DateTime CompletionDate
		{
			get { return (System.DateTime)Attributes["CompletionDate"].Value; }
			set { Attributes["CompletionDate"].Value = value; }
		}

		public System.Double ConvFac
		{
			get { return (System.Double)Attributes["ConvFac"].Value; }
			set { Attributes["ConvFac"].Value = value; }
		}

		public System.DateTime ConvFacDate
		{
			get { return (System.DateTime)Attributes["ConvFacDate"].Value; }
			set { Attributes["ConvFacDate"].Value = value; }
		}

		public System.Double DeprecValue
		{
			get { return (System.Double)Attributes["DeprecValue"].Value; }
			set { Attributes["DeprecValue"].Value = value; }
		}

		public System.String EstimateDescription
		{
			get { return Attributes["EstimateDescription"].Value as System.String; }
			set { Attributes["EstimateDescription"].Value = value; }
		}

		public System.Double ExchangeRateEr
		{
			get { return (System.Double)Attributes["ExchangeRateEr"].Value; }
			set { Attributes["ExchangeRateEr"].Value = value; }
		}

		public System.Boolean InpartCalc
		{
			get { return (System.Boolean)Attributes["InpartCalc"].Value; }
			set { Attributes["InpartCalc"].Value = value; }
		}

		public System.DateTime PaymentDate
		{
			get { return (System.DateTime)Attributes["PaymentDate"].Value; }
			set { Attributes["PaymentDate"].Value = value; }
		}

		public System.Boolean PayRepair
		{
			get { return (System.Boolean)Attributes["PayRepair"].Value; }
			set { Attributes["PayRepair"].Value = value; }
		}

		public System.DateTime ReScheduleDate
		{
			get { return (System.DateTime)Attributes["ReScheduleDate"].Value; }
			set { Attributes["ReScheduleDate"].Value = value; }
		}

		public ZendarexHailRepair ZendarexHailRepair
		{
			get { return (ZendarexHailRepair)Associated["ZendarexHailRepair"].AsObject; }
			set { Associated["ZendarexHailRepair"].AsList.Replace(value); }
		}

		public TTSCalc TTSCalc
		{
			get { return (TTSCalc)Associated["TTSCalc"].AsObject; }
			set { Associated["TTSCalc"].AsList.Replace(value); }
		}

		public EntityList<SalvagePart> SalvagePart
		{
			get { return (EntityList<SalvagePart>)Associated["SalvagePart"].AsList; }
		}

		public Headers Headers
		{
			get { return (Headers)Associated["Headers"].AsObject; }
			set { Associated["Headers"].AsList.Replace(value); }
		}

		public RepairLabourKeys RepairLabourKeys
		{
			get { return (RepairLabourKeys)Associated["RepairLabourKeys"].AsObject; }
			set { Associated["RepairLabourKeys"].AsList.Replace(value); }
		}

		public IRECalcInfo IRECalcInfo
		{
			get { return (IRECalcInfo)Associated["IRECalcInfo"].AsObject; }
			set { Associated["IRECalcInfo"].AsList.Replace(value); }
		}

		public EntityList<Calculation> Calculation
		{
			get { return (EntityList<Calculation>)Associated["Calculation"].AsList; }
		}

		public Rate Rate
		{
			get { return (Rate)Associated["Rate"].AsObject; }
			set { Associated["Rate"].AsList.Replace(value); }
		}

		public Model Model
		{
			get { return (Model)Associated["Model"].AsObject; }
			set { Associated["Model"].AsList.Replace(value); }
		}

		public EntityList<ItemDepreciation> ItemDepreciation
		{
			get { return (EntityList<ItemDepreciation>)Associated["ItemDepreciation"].AsList; }
		}

		public EntityList<Repair> Repair
		{
			get { return (EntityList<Repair>)Associated["Repair"].AsList; }
		}

		public DamageType DamageType
		{
			get { return (DamageType)Associated["DamageType"].AsObject; }
			set { Associated["DamageType"].AsList.Replace(value); }
		}
	}
}
