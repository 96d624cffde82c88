/*
 * The Repair entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "REPAIR", "LEGACY_NET")]
	[Association("SalvagePart", "SalvagePart", 0, AggregationType.None, true)]
	[Association("Repair", "DamageEstimate", 1, AggregationType.Composition, false)]
	public class Repair : DocumentEntity
	{
		private RepairIsNull m_IsNull;
		public RepairIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("ADBReference", 0, typeof(string));
			AddAttributeInfo("BettermentPcnt", 0, typeof(Int32));
			AddAttributeInfo("Description", 0, typeof(string));
			AddAttributeInfo("GuideNumber", 0, typeof(Int32));
			AddAttributeInfo("GXCoordinates", 0, typeof(string));
			AddAttributeInfo("JobAllowWorkUnits", 0, typeof(Int32));
			AddAttributeInfo("LabourClass", 0, typeof(Int32));
			AddAttributeInfo("Line", 0, typeof(Int32));
			AddAttributeInfo("MAGUIDENUMBER", 0, typeof(Int32));
			AddAttributeInfo("MAMARK", 0, typeof(string));
			AddAttributeInfo("MaterialType", 0, typeof(MaterialTypeEnum));
			AddAttributeInfo("MIAREAPERCERTAGE", 0, typeof(string));
			AddAttributeInfo("MICOEFFICIENT", 0, typeof(string));
			AddAttributeInfo("MIINTENSITY", 0, typeof(string));
			AddAttributeInfo("MutationCode", 0, typeof(string));
			AddAttributeInfo("MutationCode1", 0, typeof(string));
			AddAttributeInfo("MutationCode2", 0, typeof(string));
			AddAttributeInfo("MutationCode3", 0, typeof(string));
			AddAttributeInfo("MutationPcnt", 0, typeof(Double));
			AddAttributeInfo("MutationValue1", 0, typeof(string));
			AddAttributeInfo("MutationValue2", 0, typeof(string));
			AddAttributeInfo("MutationValue3", 0, typeof(string));
			AddAttributeInfo("OperationType", 0, typeof(Int32));
			AddAttributeInfo("PanelSize", 0, typeof(Int32));
			AddAttributeInfo("Posn", 0, typeof(Int32));
			AddAttributeInfo("PriceAmt", 0, typeof(Currency));
			AddAttributeInfo("ReferenceSequence", 0, typeof(Int32));
			AddAttributeInfo("RepairComment", 0, typeof(string));
			AddAttributeInfo("RepairMethod", 0, typeof(RepairMethodEnum));
			AddAttributeInfo("Side", 0, typeof(Int32));
			AddAttributeInfo("TPSReference", 0, typeof(string));
			AddAttributeInfo("TTSReference", 0, typeof(string));
			AddAttributeInfo("WorkText", 0, typeof(string));
			AddAttributeInfo("WorkUnits", 0, typeof(Int32));
			AddAttributeInfo("WorkUnitsAdditional", 0, typeof(Boolean));
			AddAttributeInfo("Zone", 0, typeof(Int32));
		}

		public Repair()
		{
			InitialiseAttributes();
			m_IsNull = new RepairIsNull(Attributes);
		}

		public static class Association
		{
			public const string SalvagePart = "SalvagePart";
			public const string Repair = "Repair";
		}

		public static class Attribute
		{
			public const string ADBReference = "ADBReference";
			public const string BettermentPcnt = "BettermentPcnt";
			public const string Description = "Description";
			public const string GuideNumber = "GuideNumber";
			public const string GXCoordinates = "GXCoordinates";
			public const string JobAllowWorkUnits = "JobAllowWorkUnits";
			public const string LabourClass = "LabourClass";
			public const string Line = "Line";
			public const string MAGUIDENUMBER = "MAGUIDENUMBER";
			public const string MAMARK = "MAMARK";
			public const string MaterialType = "MaterialType";
			public const string MIAREAPERCERTAGE = "MIAREAPERCERTAGE";
			public const string MICOEFFICIENT = "MICOEFFICIENT";
			public const string MIINTENSITY = "MIINTENSITY";
			public const string MutationCode = "MutationCode";
			public const string MutationCode1 = "MutationCode1";
			public const string MutationCode2 = "MutationCode2";
			public const string MutationCode3 = "MutationCode3";
			public const string MutationPcnt = "MutationPcnt";
			public const string MutationValue1 = "MutationValue1";
			public const string MutationValue2 = "MutationValue2";
			public const string MutationValue3 = "MutationValue3";
			public const string OperationType = "OperationType";
			public const string PanelSize = "PanelSize";
			public const string Posn = "Posn";
			public const string PriceAmt = "PriceAmt";
			public const string ReferenceSequence = "ReferenceSequence";
			public const string RepairComment = "RepairComment";
			public const string RepairMethod = "RepairMethod";
			public const string Side = "Side";
			public const string TPSReference = "TPSReference";
			public const string TTSReference = "TTSReference";
			public const string WorkText = "WorkText";
			public const string WorkUnits = "WorkUnits";
			public const string WorkUnitsAdditional = "WorkUnitsAdditional";
			public const string Zone = "Zone";
		}

		public string ADBReference
		{
			get { return Attributes["ADBReference"].Value as string; }
			set { Attributes["ADBReference"].Value = value; }
		}

		public Int32 BettermentPcnt
		{
			get { return (Int32)Attributes["BettermentPcnt"].Value; }
			set { Attributes["BettermentPcnt"].Value = value; }
		}

		public string Description
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}

		public Int32 GuideNumber
		{
			get { return (Int32)Attributes["GuideNumber"].Value; }
			set { Attributes["GuideNumber"].Value = value; }
		}

		public string GXCoordinates
		{
			get { return Attributes["GXCoordinates"].Value as string; }
			set { Attributes["GXCoordinates"].Value = value; }
		}

		public Int32 JobAllowWorkUnits
		{
			get { return (Int32)Attributes["JobAllowWorkUnits"].Value; }
			set { Attributes["JobAllowWorkUnits"].Value = value; }
		}

		public Int32 LabourClass
		{
			get { return (Int32)Attributes["LabourClass"].Value; }
			set { Attributes["LabourClass"].Value = value; }
		}

		public Int32 Line
		{
			get { return (Int32)Attributes["Line"].Value; }
			set { Attributes["Line"].Value = value; }
		}

		public Int32 MAGUIDENUMBER
		{
			get { return (Int32)Attributes["MAGUIDENUMBER"].Value; }
			set { Attributes["MAGUIDENUMBER"].Value = value; }
		}

		public string MAMARK
		{
			get { return Attributes["MAMARK"].Value as string; }
			set { Attributes["MAMARK"].Value = value; }
		}

		public MaterialTypeEnum MaterialType
		{
			get { return (MaterialTypeEnum)Attributes["MaterialType"].Value; }
			set { Attributes["MaterialType"].Value = value; }
		}

		public string MIAREAPERCERTAGE
		{
			get { return Attributes["MIAREAPERCERTAGE"].Value as string; }
			set { Attributes["MIAREAPERCERTAGE"].Value = value; }
		}

		public string MICOEFFICIENT
		{
			get { return Attributes["MICOEFFICIENT"].Value as string; }
			set { Attributes["MICOEFFICIENT"].Value = value; }
		}

		public string MIINTENSITY
		{
			get { return Attributes["MIINTENSITY"].Value as string; }
			set { Attributes["MIINTENSITY"].Value = value; }
		}

		public string MutationCode
		{
			get { return Attributes["MutationCode"].Value as string; }
			set { Attributes["MutationCode"].Value = value; }
		}

		public string MutationCode1
		{
			get { return Attributes["MutationCode1"].Value as string; }
			set { Attributes["MutationCode1"].Value = value; }
		}

		public string MutationCode2
		{
			get { return Attributes["MutationCode2"].Value as string; }
			set { Attributes["MutationCode2"].Value = value; }
		}

		public string MutationCode3
		{
			get { return Attributes["MutationCode3"].Value as string; }
			set { Attributes["MutationCode3"].Value = value; }
		}

		public Double MutationPcnt
		{
			get { return (Double)Attributes["MutationPcnt"].Value; }
			set { Attributes["MutationPcnt"].Value = value; }
		}

		public string MutationValue1
		{
			get { return Attributes["MutationValue1"].Value as string; }
			set { Attributes["MutationValue1"].Value = value; }
		}

		public string MutationValue2
		{
			get { return Attributes["MutationValue2"].Value as string; }
			set { Attributes["MutationValue2"].Value = value; }
		}

		public string MutationValue3
		{
			get { return Attributes["MutationValue3"].Value as string; }
			set { Attributes["MutationValue3"].Value = value; }
		}

		public Int32 OperationType
		{
			get { return (Int32)Attributes["OperationType"].Value; }
			set { Attributes["OperationType"].Value = value; }
		}

		public Int32 PanelSize
		{
			get { return (Int32)Attributes["PanelSize"].Value; }
			set { Attributes["PanelSize"].Value = value; }
		}

		public Int32 Posn
		{
			get { return (Int32)Attributes["Posn"].Value; }
			set { Attributes["Posn"].Value = value; }
		}

		public Currency PriceAmt
		{
			get { return (Currency)Attributes["PriceAmt"].Value; }
			set { Attributes["PriceAmt"].Value = value; }
		}

		public Int32 ReferenceSequence
		{
			get { return (Int32)Attributes["ReferenceSequence"].Value; }
			set { Attributes["ReferenceSequence"].Value = value; }
		}

		public string RepairComment
		{
			get { return Attributes["RepairComment"].Value as string; }
			set { Attributes["RepairComment"].Value = value; }
		}

		public RepairMethodEnum RepairMethod
		{
			get { return (RepairMethodEnum)Attributes["RepairMethod"].Value; }
			set { Attributes["RepairMethod"].Value = value; }
		}

		public Int32 Side
		{
			get { return (Int32)Attributes["Side"].Value; }
			set { Attributes["Side"].Value = value; }
		}

		public string TPSReference
		{
			get { return Attributes["TPSReference"].Value as string; }
			set { Attributes["TPSReference"].Value = value; }
		}

		public string TTSReference
		{
			get { return Attributes["TTSReference"].Value as string; }
			set { Attributes["TTSReference"].Value = value; }
		}

		public string WorkText
		{
			get { return Attributes["WorkText"].Value as string; }
			set { Attributes["WorkText"].Value = value; }
		}

		public Int32 WorkUnits
		{
			get { return (Int32)Attributes["WorkUnits"].Value; }
			set { Attributes["WorkUnits"].Value = value; }
		}

		public Boolean WorkUnitsAdditional
		{
			get { return (Boolean)Attributes["WorkUnitsAdditional"].Value; }
			set { Attributes["WorkUnitsAdditional"].Value = value; }
		}

		public Int32 Zone
		{
			get { return (Int32)Attributes["Zone"].Value; }
			set { Attributes["Zone"].Value = value; }
		}

		public EntityList<SalvagePart> SalvagePart
		{
			get { return (EntityList<SalvagePart>)Associated["SalvagePart"].AsList; }
		}
	}
}
