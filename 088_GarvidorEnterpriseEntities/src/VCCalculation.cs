/*
 * Defines a persisted calculation document entity whose values live in the attribute and
 * association collections that DocumentEntity supplies, not in fields of its own. The constructor
 * registers every attribute key with its CLR type and then wraps the filled Attributes collection
 * in a VCCalculationIsNull view. The typed properties read and write those entries by string key.
 * Value types are unboxed with a direct cast and strings are read with as. The associations
 * declared on the class are exposed as typed lists or single objects taken from the Associated
 * collection, and the nested Association and Attribute classes publish the same key strings as
 * constants.
 */
using System;


using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseContracts.Types;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Serializable marks the type for runtime serialization, and PersistenceInfo pairs OBID with
	/// VCCALC for the persistence layer. Each AssociationAttribute uses the association name as
	/// both key and type name. Its integer argument is 1 for exactly VCPaintCost, VCGeneralCost and
	/// VCJalrozoPaintCosts, the three whose properties below read AsObject. It is 0 for the five
	/// whose properties read AsList.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "VCCALC")]
	[AssociationAttribute("VCModelOption", "VCModelOption",0, AggregationType.None, true)]
	[AssociationAttribute("VCCalculationItem", "VCCalculationItem",0, AggregationType.None, true)]
	[AssociationAttribute("VCPart", "VCPart",0, AggregationType.None, true)]
	[AssociationAttribute("VCPaintCost", "VCPaintCost",1, AggregationType.None, true)]
	[AssociationAttribute("VCGeneralCost", "VCGeneralCost",1, AggregationType.None, true)]
	[AssociationAttribute("VCIdBlockCode", "VCIdBlockCode",0, AggregationType.None, true)]
	[AssociationAttribute("VCJalrozoPaintCosts", "VCJalrozoPaintCosts",1, AggregationType.None, true)]
	[AssociationAttribute("VCCalculationCheck", "VCCalculationCheck",0, AggregationType.None, true)]
    public class VCCalculation : DocumentEntity
    {
		#region IsNull
		/// <summary>
		/// Assigned once in the constructor and never reassigned, so IsNull returns the same
		/// VCCalculationIsNull instance for the life of the object, built over this entity's
		/// Attributes collection.
		/// </summary>
		VCCalculationIsNull m_IsNull;

		/// <summary>
		/// IsNull
		/// </summary>
		public VCCalculationIsNull IsNull { get { return m_IsNull; } }
		#endregion

		/// <summary>
		/// InitialiseAttributes
		/// </summary>
		private void InitialiseAttributes() 
		{ 
			// Each call registers one key with its CLR type. The key must be spelled exactly as
			// the literal in the matching property accessor and the constant in the Attribute
			// class, because accessors look entries up by that string and a different spelling
			// addresses a different key. Every non-string attribute passes 0 as the second
			// argument.
			AddAttributeInfo("CalculationDate",  0, typeof(System.DateTime));
			AddAttributeInfo("CalculationOrder",  0, typeof(System.Int32));
			AddAttributeInfo("CalculationType",  0, typeof(CalculationTypeEnum));
			AddAttributeInfo("CalcVersion",  0, typeof(System.Int32));
			AddAttributeInfo("ClassRelease",  0, typeof(System.Double));
			AddAttributeInfo("CorrProtection01WU",  0, typeof(System.Int32));
			AddAttributeInfo("CorrProtection02WU",  0, typeof(System.Int32));
			AddAttributeInfo("DepVATAmount",  0, typeof(Currency));
			// String attributes pass a nonzero second argument. Every text and version field here
			// uses 20, except ErrorOptionCode.
			AddAttributeInfo("EngineTypeText", 20, typeof(System.String));
			AddAttributeInfo("ErrorCode",  0, typeof(System.Int32));
			// ErrorOptionCode is the only attribute registered with 80. The property setters pass
			// strings through without checking their length, so changing this number alters only
			// the registration.
			AddAttributeInfo("ErrorOptionCode", 80, typeof(System.String));
			AddAttributeInfo("ExcessAmt",  0, typeof(Currency));
			AddAttributeInfo("GrandTotalAfterExcessAmt",  0, typeof(Currency));
			AddAttributeInfo("GrandTotalExcludingVAT",  0, typeof(Currency));
			AddAttributeInfo("GrandTotalIncludingVAT",  0, typeof(Currency));
			AddAttributeInfo("LabourClass1WU",  0, typeof(System.Double));
			AddAttributeInfo("LabourClass2WU",  0, typeof(System.Double));
			AddAttributeInfo("LabourClass3WU",  0, typeof(System.Double));
			AddAttributeInfo("LabourClass4WU",  0, typeof(System.Double));
			AddAttributeInfo("LabourClass5WU",  0, typeof(System.Double));
			AddAttributeInfo("LabourVATAmount",  0, typeof(Currency));
			AddAttributeInfo("LabourVATPcnt",  0, typeof(System.Double));
			AddAttributeInfo("ManufacturerText", 20, typeof(System.String));
			AddAttributeInfo("MaterialVATAmount",  0, typeof(Currency));
			AddAttributeInfo("MaterialVATPcnt",  0, typeof(System.Double));
			AddAttributeInfo("ModelText", 20, typeof(System.String));
			AddAttributeInfo("NonPaintTimeBasis",  0, typeof(System.Int32));
			AddAttributeInfo("PaintMatVATAmount",  0, typeof(Currency));
			AddAttributeInfo("PaintMatVATPcnt",  0, typeof(System.Double));
			AddAttributeInfo("PaintTimeBasis",  0, typeof(System.Int32));
			AddAttributeInfo("PaintTypeText", 20, typeof(System.String));
			AddAttributeInfo("PartPriceDate",  0, typeof(System.DateTime));
			AddAttributeInfo("PartsVATAmt",  0, typeof(Currency));
			AddAttributeInfo("PCAdditionalMaterial",  0, typeof(Currency));
			AddAttributeInfo("PCGrandTotalIncVAT",  0, typeof(Currency));
			AddAttributeInfo("PCInsuredLiability",  0, typeof(Currency));
			AddAttributeInfo("PCInsurersLiability",  0, typeof(Currency));
			AddAttributeInfo("PCLabourOverDisc",  0, typeof(Currency));
			AddAttributeInfo("PCMaterialOverDisc",  0, typeof(Currency));
			AddAttributeInfo("PCPaintMatOverDisc",  0, typeof(Currency));
			AddAttributeInfo("PCTotalDepreciation",  0, typeof(Currency));
			AddAttributeInfo("PCTotalLabIncVATDisc",  0, typeof(Currency));
			AddAttributeInfo("PCTotalLabour",  0, typeof(Currency));
			AddAttributeInfo("PCTotalLabPostDisc",  0, typeof(Currency));
			AddAttributeInfo("PCTotalMaterial",  0, typeof(Currency));
			AddAttributeInfo("PCTotalMatIncVATDisc",  0, typeof(Currency));
			AddAttributeInfo("PCTotalMatPostDisc",  0, typeof(Currency));
			AddAttributeInfo("PCTotalPaintLabour",  0, typeof(Currency));
			AddAttributeInfo("PCTotalPaintMat",  0, typeof(Currency));
			AddAttributeInfo("PCTotalPaintMatIncVATDisc",  0, typeof(Currency));
			AddAttributeInfo("PCTotalPaintMatPostDisc",  0, typeof(Currency));
			AddAttributeInfo("SubModelText", 20, typeof(System.String));
			AddAttributeInfo("SubTotalLabourAmt",  0, typeof(Currency));
			AddAttributeInfo("TPSVersion", 20, typeof(System.String));
			AddAttributeInfo("TTSVersion", 20, typeof(System.String));
			AddAttributeInfo("TyreSizeText", 20, typeof(System.String));
			AddAttributeInfo("VATAmt",  0, typeof(Currency));
			AddAttributeInfo("VATPcnt",  0, typeof(System.Double));
			AddAttributeInfo("VisualAlignmentWU",  0, typeof(System.Int32));
			AddAttributeInfo("WAN", 20, typeof(System.String));
			AddAttributeInfo("WorkStationVersion", 20, typeof(System.String));
		}

		/// <summary>
		/// InitialiseAttributes must run before the IsNull view is built. That way
		/// VCCalculationIsNull receives the Attributes collection after all 61 keys have been
		/// added, and every typed property below finds its key in place from the first access after
		/// construction.
		/// </summary>
		public VCCalculation() 
		{ 
			InitialiseAttributes();
			m_IsNull = new VCCalculationIsNull(Attributes);
		}

		/// <summary>
		/// Association
		/// </summary>
		public static class Association
		{
			/// <summary>
			/// These eight names are the same strings used in the class-level AssociationAttribute
			/// declarations and in the Associated lookups below. Callers can use them instead of
			/// repeating literals.
			/// </summary>
			public const string VCModelOption = "VCModelOption";
			public const string VCCalculationItem = "VCCalculationItem";
			public const string VCPart = "VCPart";
			public const string VCPaintCost = "VCPaintCost";
			public const string VCGeneralCost = "VCGeneralCost";
			public const string VCIdBlockCode = "VCIdBlockCode";
			public const string VCJalrozoPaintCosts = "VCJalrozoPaintCosts";
			public const string VCCalculationCheck = "VCCalculationCheck";
		}

		/// <summary>
		/// One constant per registered attribute, 61 in all, each spelled identically to its key in
		/// InitialiseAttributes. The properties below use their own literals rather than these
		/// constants, so renaming an attribute means changing the registration, the constant and
		/// the accessor together.
		/// </summary>
		public static class Attribute
		{
			public const string CalculationDate = "CalculationDate";
			public const string CalculationOrder = "CalculationOrder";
			public const string CalculationType = "CalculationType";
			public const string CalcVersion = "CalcVersion";
			public const string ClassRelease = "ClassRelease";
			public const string CorrProtection01WU = "CorrProtection01WU";
			public const string CorrProtection02WU = "CorrProtection02WU";
			public const string DepVATAmount = "DepVATAmount";
			public const string EngineTypeText = "EngineTypeText";
			public const string ErrorCode = "ErrorCode";
			public const string ErrorOptionCode = "ErrorOptionCode";
			public const string ExcessAmt = "ExcessAmt";
			public const string GrandTotalAfterExcessAmt = "GrandTotalAfterExcessAmt";
			public const string GrandTotalExcludingVAT = "GrandTotalExcludingVAT";
			public const string GrandTotalIncludingVAT = "GrandTotalIncludingVAT";
			public const string LabourClass1WU = "LabourClass1WU";
			public const string LabourClass2WU = "LabourClass2WU";
			public const string LabourClass3WU = "LabourClass3WU";
			public const string LabourClass4WU = "LabourClass4WU";
			public const string LabourClass5WU = "LabourClass5WU";
			public const string LabourVATAmount = "LabourVATAmount";
			public const string LabourVATPcnt = "LabourVATPcnt";
			public const string ManufacturerText = "ManufacturerText";
			public const string MaterialVATAmount = "MaterialVATAmount";
			public const string MaterialVATPcnt = "MaterialVATPcnt";
			public const string ModelText = "ModelText";
			public const string NonPaintTimeBasis = "NonPaintTimeBasis";
			public const string PaintMatVATAmount = "PaintMatVATAmount";
			public const string PaintMatVATPcnt = "PaintMatVATPcnt";
			public const string PaintTimeBasis = "PaintTimeBasis";
			public const string PaintTypeText = "PaintTypeText";
			public const string PartPriceDate = "PartPriceDate";
			public const string PartsVATAmt = "PartsVATAmt";
			public const string PCAdditionalMaterial = "PCAdditionalMaterial";
			public const string PCGrandTotalIncVAT = "PCGrandTotalIncVAT";
			public const string PCInsuredLiability = "PCInsuredLiability";
			public const string PCInsurersLiability = "PCInsurersLiability";
			public const string PCLabourOverDisc = "PCLabourOverDisc";
			public const string PCMaterialOverDisc = "PCMaterialOverDisc";
			public const string PCPaintMatOverDisc = "PCPaintMatOverDisc";
			public const string PCTotalDepreciation = "PCTotalDepreciation";
			public const string PCTotalLabIncVATDisc = "PCTotalLabIncVATDisc";
			public const string PCTotalLabour = "PCTotalLabour";
			public const string PCTotalLabPostDisc = "PCTotalLabPostDisc";
			public const string PCTotalMaterial = "PCTotalMaterial";
			public const string PCTotalMatIncVATDisc = "PCTotalMatIncVATDisc";
			public const string PCTotalMatPostDisc = "PCTotalMatPostDisc";
			public const string PCTotalPaintLabour = "PCTotalPaintLabour";
			public const string PCTotalPaintMat = "PCTotalPaintMat";
			public const string PCTotalPaintMatIncVATDisc = "PCTotalPaintMatIncVATDisc";
			public const string PCTotalPaintMatPostDisc = "PCTotalPaintMatPostDisc";
			public const string SubModelText = "SubModelText";
			public const string SubTotalLabourAmt = "SubTotalLabourAmt";
			public const string TPSVersion = "TPSVersion";
			public const string TTSVersion = "TTSVersion";
			public const string TyreSizeText = "TyreSizeText";
			public const string VATAmt = "VATAmt";
			public const string VATPcnt = "VATPcnt";
			public const string VisualAlignmentWU = "VisualAlignmentWU";
			public const string WAN = "WAN";
			public const string WorkStationVersion = "WorkStationVersion";
		}

		#region Attributes

		/// <summary>
		/// CalculationDate
		/// </summary>
		public System.DateTime CalculationDate
		{
			// Unboxing with a direct cast throws NullReferenceException if the stored value is
			// null, and InvalidCastException if it holds any boxed type other than DateTime. The
			// getter therefore only succeeds when the entry holds a boxed DateTime.
			get { return (System.DateTime)Attributes["CalculationDate"].Value; }
			// The value is stored as given, with no range or consistency check, so
			// DateTime.MinValue is accepted like any other date.
			set { Attributes["CalculationDate"].Value = value;}
		}

		/// <summary>
		/// CalculationOrder
		/// </summary>
		public System.Int32 CalculationOrder
		{
			// CalculationOrder is an Int32 and follows the same unboxing rule: a null or
			// differently typed entry makes the getter throw.
			get { return (System.Int32)Attributes["CalculationOrder"].Value; }
			set { Attributes["CalculationOrder"].Value = value;}
		}

		/// <summary>
		/// CalculationType
		/// </summary>
		public CalculationTypeEnum CalculationType
		{
			// Unboxing to an enum succeeds for a boxed CalculationTypeEnum and also for a boxed
			// value of the enum's underlying integral type, which the runtime allows. Any other
			// type throws. No check is made that the number is a defined member of the enum.
			get { return (CalculationTypeEnum)Attributes["CalculationType"].Value; }
			set { Attributes["CalculationType"].Value = value;}
		}

		/// <summary>
		/// CalcVersion
		/// </summary>
		public System.Int32 CalcVersion
		{
			get { return (System.Int32)Attributes["CalcVersion"].Value; }
			set { Attributes["CalcVersion"].Value = value;}
		}

		/// <summary>
		/// ClassRelease
		/// </summary>
		public System.Double ClassRelease
		{
			// Unboxing requires the exact type. An entry holding a boxed Int32 such as 3 would
			// throw here, even though 3 converts to 3.0 implicitly in ordinary code. Values
			// written through this setter are boxed as Double and read back without error.
			get { return (System.Double)Attributes["ClassRelease"].Value; }
			set { Attributes["ClassRelease"].Value = value;}
		}

		/// <summary>
		/// CorrProtection01WU
		/// </summary>
		public System.Int32 CorrProtection01WU
		{
			// CorrProtection01WU and CorrProtection02WU are Int32, unlike the Double LabourClass
			// WU attributes, so only whole numbers can be held in these two.
			get { return (System.Int32)Attributes["CorrProtection01WU"].Value; }
			set { Attributes["CorrProtection01WU"].Value = value;}
		}

		/// <summary>
		/// CorrProtection02WU
		/// </summary>
		public System.Int32 CorrProtection02WU
		{
			get { return (System.Int32)Attributes["CorrProtection02WU"].Value; }
			set { Attributes["CorrProtection02WU"].Value = value;}
		}

		/// <summary>
		/// DepVATAmount
		/// </summary>
		public Currency DepVATAmount
		{
			// Currency values are cast straight from the stored object, so the entry must hold a
			// Currency. Neither this accessor nor the other Currency ones do any rounding or
			// conversion.
			get { return (Currency)Attributes["DepVATAmount"].Value; }
			set { Attributes["DepVATAmount"].Value = value;}
		}

		/// <summary>
		/// EngineTypeText
		/// </summary>
		public System.String EngineTypeText
		{
			// Strings are read with as, which yields null both for a null entry and for an entry
			// holding a non-string object. The string getters therefore never throw on content,
			// unlike the value-type getters.
			get { return Attributes["EngineTypeText"].Value as System.String; }
			set { Attributes["EngineTypeText"].Value = value;}
		}

		/// <summary>
		/// ErrorCode
		/// </summary>
		public System.Int32 ErrorCode
		{
			// ErrorCode is a plain Int32, and no code in this class interprets particular values
			// of it.
			get { return (System.Int32)Attributes["ErrorCode"].Value; }
			set { Attributes["ErrorCode"].Value = value;}
		}

		/// <summary>
		/// ErrorOptionCode
		/// </summary>
		public System.String ErrorOptionCode
		{
			// ErrorOptionCode is a string, so reading it returns null rather than throwing when
			// nothing has been set.
			get { return Attributes["ErrorOptionCode"].Value as System.String; }
			set { Attributes["ErrorOptionCode"].Value = value;}
		}

		/// <summary>
		/// ExcessAmt
		/// </summary>
		public Currency ExcessAmt
		{
			get { return (Currency)Attributes["ExcessAmt"].Value; }
			set { Attributes["ExcessAmt"].Value = value;}
		}

		/// <summary>
		/// GrandTotalAfterExcessAmt
		/// </summary>
		public Currency GrandTotalAfterExcessAmt
		{
			// This total is stored, not computed. Nothing in this class derives it from
			// GrandTotalIncludingVAT or ExcessAmt, so writing one total leaves the others as they
			// were.
			get { return (Currency)Attributes["GrandTotalAfterExcessAmt"].Value; }
			set { Attributes["GrandTotalAfterExcessAmt"].Value = value;}
		}

		/// <summary>
		/// GrandTotalExcludingVAT
		/// </summary>
		public Currency GrandTotalExcludingVAT
		{
			// GrandTotalExcludingVAT and GrandTotalIncludingVAT are separate entries. Setting
			// VATAmt or VATPcnt does not update either of them.
			get { return (Currency)Attributes["GrandTotalExcludingVAT"].Value; }
			set { Attributes["GrandTotalExcludingVAT"].Value = value;}
		}

		/// <summary>
		/// GrandTotalIncludingVAT
		/// </summary>
		public Currency GrandTotalIncludingVAT
		{
			get { return (Currency)Attributes["GrandTotalIncludingVAT"].Value; }
			set { Attributes["GrandTotalIncludingVAT"].Value = value;}
		}

		/// <summary>
		/// LabourClass1WU
		/// </summary>
		public System.Double LabourClass1WU
		{
			// The five LabourClass WU attributes are Doubles, so fractional units such as 1.5 are
			// held exactly as given.
			get { return (System.Double)Attributes["LabourClass1WU"].Value; }
			set { Attributes["LabourClass1WU"].Value = value;}
		}

		/// <summary>
		/// LabourClass2WU
		/// </summary>
		public System.Double LabourClass2WU
		{
			get { return (System.Double)Attributes["LabourClass2WU"].Value; }
			set { Attributes["LabourClass2WU"].Value = value;}
		}

		/// <summary>
		/// LabourClass3WU
		/// </summary>
		public System.Double LabourClass3WU
		{
			get { return (System.Double)Attributes["LabourClass3WU"].Value; }
			set { Attributes["LabourClass3WU"].Value = value;}
		}

		/// <summary>
		/// LabourClass4WU
		/// </summary>
		public System.Double LabourClass4WU
		{
			get { return (System.Double)Attributes["LabourClass4WU"].Value; }
			set { Attributes["LabourClass4WU"].Value = value;}
		}

		/// <summary>
		/// LabourClass5WU
		/// </summary>
		public System.Double LabourClass5WU
		{
			get { return (System.Double)Attributes["LabourClass5WU"].Value; }
			set { Attributes["LabourClass5WU"].Value = value;}
		}

		/// <summary>
		/// LabourVATAmount
		/// </summary>
		public Currency LabourVATAmount
		{
			get { return (Currency)Attributes["LabourVATAmount"].Value; }
			set { Attributes["LabourVATAmount"].Value = value;}
		}

		/// <summary>
		/// LabourVATPcnt
		/// </summary>
		public System.Double LabourVATPcnt
		{
			// Percentages and amounts are independent entries. Setting LabourVATPcnt does not
			// recompute LabourVATAmount, and no range is enforced, so any Double, including 0 or a
			// negative value, is stored.
			get { return (System.Double)Attributes["LabourVATPcnt"].Value; }
			set { Attributes["LabourVATPcnt"].Value = value;}
		}

		/// <summary>
		/// ManufacturerText
		/// </summary>
		public System.String ManufacturerText
		{
			get { return Attributes["ManufacturerText"].Value as System.String; }
			set { Attributes["ManufacturerText"].Value = value;}
		}

		/// <summary>
		/// MaterialVATAmount
		/// </summary>
		public Currency MaterialVATAmount
		{
			get { return (Currency)Attributes["MaterialVATAmount"].Value; }
			set { Attributes["MaterialVATAmount"].Value = value;}
		}

		/// <summary>
		/// MaterialVATPcnt
		/// </summary>
		public System.Double MaterialVATPcnt
		{
			get { return (System.Double)Attributes["MaterialVATPcnt"].Value; }
			set { Attributes["MaterialVATPcnt"].Value = value;}
		}

		/// <summary>
		/// ModelText
		/// </summary>
		public System.String ModelText
		{
			get { return Attributes["ModelText"].Value as System.String; }
			set { Attributes["ModelText"].Value = value;}
		}

		/// <summary>
		/// NonPaintTimeBasis
		/// </summary>
		public System.Int32 NonPaintTimeBasis
		{
			// NonPaintTimeBasis and PaintTimeBasis are Int32 entries with no check on their range.
			get { return (System.Int32)Attributes["NonPaintTimeBasis"].Value; }
			set { Attributes["NonPaintTimeBasis"].Value = value;}
		}

		/// <summary>
		/// PaintMatVATAmount
		/// </summary>
		public Currency PaintMatVATAmount
		{
			get { return (Currency)Attributes["PaintMatVATAmount"].Value; }
			set { Attributes["PaintMatVATAmount"].Value = value;}
		}

		/// <summary>
		/// PaintMatVATPcnt
		/// </summary>
		public System.Double PaintMatVATPcnt
		{
			get { return (System.Double)Attributes["PaintMatVATPcnt"].Value; }
			set { Attributes["PaintMatVATPcnt"].Value = value;}
		}

		/// <summary>
		/// PaintTimeBasis
		/// </summary>
		public System.Int32 PaintTimeBasis
		{
			get { return (System.Int32)Attributes["PaintTimeBasis"].Value; }
			set { Attributes["PaintTimeBasis"].Value = value;}
		}

		/// <summary>
		/// PaintTypeText
		/// </summary>
		public System.String PaintTypeText
		{
			get { return Attributes["PaintTypeText"].Value as System.String; }
			set { Attributes["PaintTypeText"].Value = value;}
		}

		/// <summary>
		/// PartPriceDate
		/// </summary>
		public System.DateTime PartPriceDate
		{
			// PartPriceDate follows the same unboxing rule as CalculationDate: a null entry throws
			// rather than returning a default date.
			get { return (System.DateTime)Attributes["PartPriceDate"].Value; }
			set { Attributes["PartPriceDate"].Value = value;}
		}

		/// <summary>
		/// PartsVATAmt
		/// </summary>
		public Currency PartsVATAmt
		{
			get { return (Currency)Attributes["PartsVATAmt"].Value; }
			set { Attributes["PartsVATAmt"].Value = value;}
		}

		/// <summary>
		/// PCAdditionalMaterial
		/// </summary>
		public Currency PCAdditionalMaterial
		{
			get { return (Currency)Attributes["PCAdditionalMaterial"].Value; }
			set { Attributes["PCAdditionalMaterial"].Value = value;}
		}

		/// <summary>
		/// PCGrandTotalIncVAT
		/// </summary>
		public Currency PCGrandTotalIncVAT
		{
			// The PC-prefixed amounts are stored alongside the unprefixed totals, and no code here
			// links one group to the other.
			get { return (Currency)Attributes["PCGrandTotalIncVAT"].Value; }
			set { Attributes["PCGrandTotalIncVAT"].Value = value;}
		}

		/// <summary>
		/// PCInsuredLiability
		/// </summary>
		public Currency PCInsuredLiability
		{
			get { return (Currency)Attributes["PCInsuredLiability"].Value; }
			set { Attributes["PCInsuredLiability"].Value = value;}
		}

		/// <summary>
		/// PCInsurersLiability
		/// </summary>
		public Currency PCInsurersLiability
		{
			get { return (Currency)Attributes["PCInsurersLiability"].Value; }
			set { Attributes["PCInsurersLiability"].Value = value;}
		}

		/// <summary>
		/// PCLabourOverDisc
		/// </summary>
		public Currency PCLabourOverDisc
		{
			get { return (Currency)Attributes["PCLabourOverDisc"].Value; }
			set { Attributes["PCLabourOverDisc"].Value = value;}
		}

		/// <summary>
		/// PCMaterialOverDisc
		/// </summary>
		public Currency PCMaterialOverDisc
		{
			get { return (Currency)Attributes["PCMaterialOverDisc"].Value; }
			set { Attributes["PCMaterialOverDisc"].Value = value;}
		}

		/// <summary>
		/// PCPaintMatOverDisc
		/// </summary>
		public Currency PCPaintMatOverDisc
		{
			get { return (Currency)Attributes["PCPaintMatOverDisc"].Value; }
			set { Attributes["PCPaintMatOverDisc"].Value = value;}
		}

		/// <summary>
		/// PCTotalDepreciation
		/// </summary>
		public Currency PCTotalDepreciation
		{
			// PCTotalDepreciation and DepVATAmount are independent entries, and neither is derived
			// from the other in this class.
			get { return (Currency)Attributes["PCTotalDepreciation"].Value; }
			set { Attributes["PCTotalDepreciation"].Value = value;}
		}

		/// <summary>
		/// PCTotalLabIncVATDisc
		/// </summary>
		public Currency PCTotalLabIncVATDisc
		{
			get { return (Currency)Attributes["PCTotalLabIncVATDisc"].Value; }
			set { Attributes["PCTotalLabIncVATDisc"].Value = value;}
		}

		/// <summary>
		/// PCTotalLabour
		/// </summary>
		public Currency PCTotalLabour
		{
			get { return (Currency)Attributes["PCTotalLabour"].Value; }
			set { Attributes["PCTotalLabour"].Value = value;}
		}

		/// <summary>
		/// PCTotalLabPostDisc
		/// </summary>
		public Currency PCTotalLabPostDisc
		{
			get { return (Currency)Attributes["PCTotalLabPostDisc"].Value; }
			set { Attributes["PCTotalLabPostDisc"].Value = value;}
		}

		/// <summary>
		/// PCTotalMaterial
		/// </summary>
		public Currency PCTotalMaterial
		{
			get { return (Currency)Attributes["PCTotalMaterial"].Value; }
			set { Attributes["PCTotalMaterial"].Value = value;}
		}

		/// <summary>
		/// PCTotalMatIncVATDisc
		/// </summary>
		public Currency PCTotalMatIncVATDisc
		{
			get { return (Currency)Attributes["PCTotalMatIncVATDisc"].Value; }
			set { Attributes["PCTotalMatIncVATDisc"].Value = value;}
		}

		/// <summary>
		/// PCTotalMatPostDisc
		/// </summary>
		public Currency PCTotalMatPostDisc
		{
			get { return (Currency)Attributes["PCTotalMatPostDisc"].Value; }
			set { Attributes["PCTotalMatPostDisc"].Value = value;}
		}

		/// <summary>
		/// PCTotalPaintLabour
		/// </summary>
		public Currency PCTotalPaintLabour
		{
			get { return (Currency)Attributes["PCTotalPaintLabour"].Value; }
			set { Attributes["PCTotalPaintLabour"].Value = value;}
		}

		/// <summary>
		/// PCTotalPaintMat
		/// </summary>
		public Currency PCTotalPaintMat
		{
			get { return (Currency)Attributes["PCTotalPaintMat"].Value; }
			set { Attributes["PCTotalPaintMat"].Value = value;}
		}

		/// <summary>
		/// PCTotalPaintMatIncVATDisc
		/// </summary>
		public Currency PCTotalPaintMatIncVATDisc
		{
			get { return (Currency)Attributes["PCTotalPaintMatIncVATDisc"].Value; }
			set { Attributes["PCTotalPaintMatIncVATDisc"].Value = value;}
		}

		/// <summary>
		/// PCTotalPaintMatPostDisc
		/// </summary>
		public Currency PCTotalPaintMatPostDisc
		{
			get { return (Currency)Attributes["PCTotalPaintMatPostDisc"].Value; }
			set { Attributes["PCTotalPaintMatPostDisc"].Value = value;}
		}

		/// <summary>
		/// SubModelText
		/// </summary>
		public System.String SubModelText
		{
			get { return Attributes["SubModelText"].Value as System.String; }
			set { Attributes["SubModelText"].Value = value;}
		}

		/// <summary>
		/// SubTotalLabourAmt
		/// </summary>
		public Currency SubTotalLabourAmt
		{
			get { return (Currency)Attributes["SubTotalLabourAmt"].Value; }
			set { Attributes["SubTotalLabourAmt"].Value = value;}
		}

		/// <summary>
		/// TPSVersion
		/// </summary>
		public System.String TPSVersion
		{
			// TPSVersion, TTSVersion and WorkStationVersion are plain strings registered with 20.
			// Nothing here parses or compares them.
			get { return Attributes["TPSVersion"].Value as System.String; }
			set { Attributes["TPSVersion"].Value = value;}
		}

		/// <summary>
		/// TTSVersion
		/// </summary>
		public System.String TTSVersion
		{
			get { return Attributes["TTSVersion"].Value as System.String; }
			set { Attributes["TTSVersion"].Value = value;}
		}

		/// <summary>
		/// TyreSizeText
		/// </summary>
		public System.String TyreSizeText
		{
			get { return Attributes["TyreSizeText"].Value as System.String; }
			set { Attributes["TyreSizeText"].Value = value;}
		}

		/// <summary>
		/// VATAmt
		/// </summary>
		public Currency VATAmt
		{
			get { return (Currency)Attributes["VATAmt"].Value; }
			set { Attributes["VATAmt"].Value = value;}
		}

		/// <summary>
		/// VATPcnt
		/// </summary>
		public System.Double VATPcnt
		{
			// VATPcnt is a Double with no range check, and writing it leaves VATAmt unchanged.
			get { return (System.Double)Attributes["VATPcnt"].Value; }
			set { Attributes["VATPcnt"].Value = value;}
		}

		/// <summary>
		/// VisualAlignmentWU
		/// </summary>
		public System.Int32 VisualAlignmentWU
		{
			// VisualAlignmentWU is an Int32 like the two CorrProtection WU attributes, so a
			// fractional value cannot be stored here.
			get { return (System.Int32)Attributes["VisualAlignmentWU"].Value; }
			set { Attributes["VisualAlignmentWU"].Value = value;}
		}

		/// <summary>
		/// WAN
		/// </summary>
		public System.String WAN
		{
			// WAN is read with as like the other strings, so an unset entry yields null.
			get { return Attributes["WAN"].Value as System.String; }
			set { Attributes["WAN"].Value = value;}
		}

		/// <summary>
		/// WorkStationVersion
		/// </summary>
		public System.String WorkStationVersion
		{
			get { return Attributes["WorkStationVersion"].Value as System.String; }
			set { Attributes["WorkStationVersion"].Value = value;}
		}
		#endregion

		#region Associations

		/// <summary>
		/// VCModelOption
		/// </summary>
		public Garvidor.Common.BaseEntities.EntityList<VCModelOption> VCModelOption
		{
			// AsList is cast with a direct cast, so a list of another runtime type throws
			// InvalidCastException and a null passes through unchanged. There is no setter, so the
			// association itself cannot be replaced through this property.
			get{ return (Garvidor.Common.BaseEntities.EntityList<VCModelOption>)Associated["VCModelOption"].AsList;}
		}

		/// <summary>
		/// VCCalculationItem
		/// </summary>
		public Garvidor.Common.BaseEntities.EntityList<VCCalculationItem> VCCalculationItem
		{
			// Same pattern as VCModelOption. The key matches the name in the VCCalculationItem
			// AssociationAttribute and the Association constant.
			get{ return (Garvidor.Common.BaseEntities.EntityList<VCCalculationItem>)Associated["VCCalculationItem"].AsList;}
		}

		/// <summary>
		/// VCPart
		/// </summary>
		public Garvidor.Common.BaseEntities.EntityList<VCPart> VCPart
		{
			// VCPart is read as a list, matching the 0 given for it in its AssociationAttribute.
			get{ return (Garvidor.Common.BaseEntities.EntityList<VCPart>)Associated["VCPart"].AsList;}
		}

		/// <summary>
		/// VCPaintCost
		/// </summary>
		public VCPaintCost VCPaintCost
		{
			// VCPaintCost is one of the three associations declared with 1 and read through
			// AsObject. If AsObject yields null, the reference cast passes it through, so the
			// getter returns null rather than throwing.
			get{ return (VCPaintCost)Associated["VCPaintCost"].AsObject;}
		}

		/// <summary>
		/// VCGeneralCost
		/// </summary>
		public VCGeneralCost VCGeneralCost
		{
			// VCGeneralCost is the second single-object association and follows the same cast and
			// null behaviour as VCPaintCost.
			get{ return (VCGeneralCost)Associated["VCGeneralCost"].AsObject;}
		}

		/// <summary>
		/// VCIdBlockCode
		/// </summary>
		public Garvidor.Common.BaseEntities.EntityList<VCIdBlockCode> VCIdBlockCode
		{
			// VCIdBlockCode is declared with 0 and therefore read as a list, like VCPart.
			get{ return (Garvidor.Common.BaseEntities.EntityList<VCIdBlockCode>)Associated["VCIdBlockCode"].AsList;}
		}

		/// <summary>
		/// VCJalrozoPaintCosts
		/// </summary>
		public VCJalrozoPaintCosts VCJalrozoPaintCosts
		{
			// VCJalrozoPaintCosts is the third single-object association, declared with 1. It is
			// read through AsObject and has no setter.
			get{ return (VCJalrozoPaintCosts)Associated["VCJalrozoPaintCosts"].AsObject;}
		}

		/// <summary>
		/// VCCalculationCheck
		/// </summary>
		public Garvidor.Common.BaseEntities.EntityList<VCCalculationCheck> VCCalculationCheck
		{
			// VCCalculationCheck is the last list association. As with the others, a mismatched
			// runtime list type makes the direct cast throw.
			get{ return (Garvidor.Common.BaseEntities.EntityList<VCCalculationCheck>)Associated["VCCalculationCheck"].AsList;}
		}

		#endregion

    }



} //end of root namespace
