/*
 * Holds a serializable, flat copy of the values of a Calculation entity, so they can be carried
 * around detached from the entity and later written back to it. The constructor that takes a
 * Calculation reads the identity first and then each value only when that entity's IsNull flag for
 * it is false, leaving null values at their type defaults. CopyBack goes the other way and assigns
 * every stored field to the target entity with no null checks, so a source value that was null is
 * written back as a default. The properties in between are plain get/set pairs over the private
 * fields and add no validation or conversion.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	/// <summary>
	/// For binary serialization every field's type, including Currency, CalculationTypeEnum and the
	/// byte array, must itself be serializable, so a new field of a non-serializable type would
	/// make serializing this object fail.
	/// </summary>
	[Serializable()]
	public class CalculationDataObject
	{
		/// <summary>
		/// Starts as Guid.Empty, so an object made with the parameterless constructor has an empty
		/// identity until OBID is set or copied in.
		/// </summary>
		private System.Guid m_OBID = System.Guid.Empty;
		/// <summary>
		/// Unlike the other values, the identity has no IsNull guard: the copying constructor reads
		/// it straight from the entity and CopyBack writes it through the entity's OID.
		/// </summary>
		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Each field from here to the end of the list has a matching entity property read in the
		/// copying constructor, written in CopyBack and exposed by a property below, so adding or
		/// renaming one means changing all four places together.
		/// </summary>
		private System.Guid m_ZendarexTargetId;
		private System.DateTime m_CalculationDate;
		private CalculationTypeEnum m_CalculationType;
		private int m_CalcVersion;
		private double m_ClassRelease;
		/// <summary>
		/// Holds an array reference, not a copy: the constructor, CopyBack and the property all
		/// assign the reference, so if the entity hands out its own array both objects see the same
		/// bytes.
		/// </summary>
		private byte[] m_CompleteReport;
		private int m_CorrProtection01WU;
		private int m_CorrProtection02WU;
		private Currency m_DepVATAmount;
		private double m_DmgNotCoveredWU;
		private string m_EngineTypeText;
		/// <summary>
		/// A null error code on the entity ends up here as 0, which after copying cannot be told
		/// apart from a real 0.
		/// </summary>
		private int m_ErrorCode;
		private string m_ErrorOptionCode;
		private double m_EstimateWU;
		private Currency m_ExcessAmt;
		private Currency m_GrandTotalAfterExcessAmt;
		private Currency m_GrandTotalExcludingVAT;
		private Currency m_GrandTotalIncludingVAT;
		/// <summary>
		/// Six numbered classes, each with a WH and a WU double; every one is copied on its own and
		/// none is worked out from another in this class.
		/// </summary>
		private double m_LabourClass1WH;
		private double m_LabourClass1WU;
		private double m_LabourClass2WH;
		private double m_LabourClass2WU;
		private double m_LabourClass3WH;
		private double m_LabourClass3WU;
		private double m_LabourClass4WH;
		private double m_LabourClass4WU;
		private double m_LabourClass5WH;
		private double m_LabourClass5WU;
		private double m_LabourClass6WH;
		private double m_LabourClass6WU;
		private Currency m_LabourVATAmount;
		private double m_LabourVATPcnt;
		private string m_ManufacturerText;
		private Currency m_MaterialVATAmount;
		private double m_MaterialVATPcnt;
		private string m_ModelText;
		private int m_NonPaintTimeBasis;
		private Currency m_PaintMatVATAmount;
		private double m_PaintMatVATPcnt;
		private int m_PaintTimeBasis;
		private string m_PaintTypeText;
		/// <summary>
		/// Date fields left unset because the entity value was null hold DateTime.MinValue, and
		/// CopyBack writes that value back.
		/// </summary>
		private System.DateTime m_PartPriceDate;
		private Currency m_PartsVATAmt;
		private Currency m_PCAdditionalMaterial;
		private Currency m_PCGrandTotalIncVAT;
		private Currency m_PCInsuredLiability;
		private Currency m_PCInsurersLiability;
		private Currency m_PCLabourOverDisc;
		private Currency m_PCMaterialOverDisc;
		private Currency m_PCPaintMatOverDisc;
		private Currency m_PCTotalDepreciation;
		private Currency m_PCTotalLabIncVATDisc;
		private Currency m_PCTotalLabour;
		private Currency m_PCTotalLabPostDisc;
		private Currency m_PCTotalMaterial;
		private Currency m_PCTotalMatIncVATDisc;
		private Currency m_PCTotalMatPostDisc;
		private Currency m_PCTotalPaintLabour;
		private Currency m_PCTotalPaintMat;
		private Currency m_PCTotalPaintMatIncVATDisc;
		private Currency m_PCTotalPaintMatPostDisc;
		private string m_SubModelText;
		private Currency m_SubTotalLabourAmt;
		private string m_TPSVersion;
		private string m_TTSVersion;
		private string m_TyreSizeText;
		/// <summary>
		/// No arithmetic happens here: totals, VAT amounts and VAT percentages are stored exactly
		/// as given, so this class does not keep them consistent with each other.
		/// </summary>
		private Currency m_VATAmt;
		private double m_VATPcnt;
		private int m_VisualAlignmentWU;

		/// <summary>
		/// Leaves every field at its default; a caller can fill properties and then call CopyBack,
		/// which overwrites all of the entity's values, including any the caller never set.
		/// </summary>
		public CalculationDataObject() {}

		/// <summary>
		/// Creates a data container object initialized with the contents
		/// of the entity passed as the parameter.
		/// </summary>
		public CalculationDataObject(Calculation copyFrom)
		{
			// copyFrom must not be null; this first read would throw a NullReferenceException
			// before any field is filled.
			m_OBID = copyFrom.OBID;
			// Each line below copies one value only when the entity reports it as not null; for
			// example, if IsNull.ZendarexTargetId is true the field keeps Guid.Empty.
			if (!copyFrom.IsNull.ZendarexTargetId) m_ZendarexTargetId = copyFrom.ZendarexTargetId;
			// A null calculation date leaves DateTime.MinValue in place.
			if (!copyFrom.IsNull.CalculationDate) m_CalculationDate = copyFrom.CalculationDate;
			// A null type leaves the enum's zero value, which need not be a named member of
			// CalculationTypeEnum.
			if (!copyFrom.IsNull.CalculationType) m_CalculationType = copyFrom.CalculationType;
			if (!copyFrom.IsNull.CalcVersion) m_CalcVersion = copyFrom.CalcVersion;
			if (!copyFrom.IsNull.ClassRelease) m_ClassRelease = copyFrom.ClassRelease;
			// Copies the report's array reference when present; when absent the field stays null
			// rather than becoming an empty array.
			if (!copyFrom.IsNull.CompleteReport) m_CompleteReport = copyFrom.CompleteReport;
			if (!copyFrom.IsNull.CorrProtection01WU) m_CorrProtection01WU = copyFrom.CorrProtection01WU;
			if (!copyFrom.IsNull.CorrProtection02WU) m_CorrProtection02WU = copyFrom.CorrProtection02WU;
			if (!copyFrom.IsNull.DepVATAmount) m_DepVATAmount = copyFrom.DepVATAmount;
			if (!copyFrom.IsNull.DmgNotCoveredWU) m_DmgNotCoveredWU = copyFrom.DmgNotCoveredWU;
			// Text values that are null on the entity stay null here, not empty strings.
			if (!copyFrom.IsNull.EngineTypeText) m_EngineTypeText = copyFrom.EngineTypeText;
			if (!copyFrom.IsNull.ErrorCode) m_ErrorCode = copyFrom.ErrorCode;
			if (!copyFrom.IsNull.ErrorOptionCode) m_ErrorOptionCode = copyFrom.ErrorOptionCode;
			if (!copyFrom.IsNull.EstimateWU) m_EstimateWU = copyFrom.EstimateWU;
			if (!copyFrom.IsNull.ExcessAmt) m_ExcessAmt = copyFrom.ExcessAmt;
			if (!copyFrom.IsNull.GrandTotalAfterExcessAmt) m_GrandTotalAfterExcessAmt = copyFrom.GrandTotalAfterExcessAmt;
			if (!copyFrom.IsNull.GrandTotalExcludingVAT) m_GrandTotalExcludingVAT = copyFrom.GrandTotalExcludingVAT;
			if (!copyFrom.IsNull.GrandTotalIncludingVAT) m_GrandTotalIncludingVAT = copyFrom.GrandTotalIncludingVAT;
			// The labour class pairs are copied independently, so one member of a pair can be set
			// while the other stays 0.0.
			if (!copyFrom.IsNull.LabourClass1WH) m_LabourClass1WH = copyFrom.LabourClass1WH;
			if (!copyFrom.IsNull.LabourClass1WU) m_LabourClass1WU = copyFrom.LabourClass1WU;
			if (!copyFrom.IsNull.LabourClass2WH) m_LabourClass2WH = copyFrom.LabourClass2WH;
			if (!copyFrom.IsNull.LabourClass2WU) m_LabourClass2WU = copyFrom.LabourClass2WU;
			if (!copyFrom.IsNull.LabourClass3WH) m_LabourClass3WH = copyFrom.LabourClass3WH;
			if (!copyFrom.IsNull.LabourClass3WU) m_LabourClass3WU = copyFrom.LabourClass3WU;
			if (!copyFrom.IsNull.LabourClass4WH) m_LabourClass4WH = copyFrom.LabourClass4WH;
			if (!copyFrom.IsNull.LabourClass4WU) m_LabourClass4WU = copyFrom.LabourClass4WU;
			if (!copyFrom.IsNull.LabourClass5WH) m_LabourClass5WH = copyFrom.LabourClass5WH;
			if (!copyFrom.IsNull.LabourClass5WU) m_LabourClass5WU = copyFrom.LabourClass5WU;
			if (!copyFrom.IsNull.LabourClass6WH) m_LabourClass6WH = copyFrom.LabourClass6WH;
			if (!copyFrom.IsNull.LabourClass6WU) m_LabourClass6WU = copyFrom.LabourClass6WU;
			if (!copyFrom.IsNull.LabourVATAmount) m_LabourVATAmount = copyFrom.LabourVATAmount;
			if (!copyFrom.IsNull.LabourVATPcnt) m_LabourVATPcnt = copyFrom.LabourVATPcnt;
			if (!copyFrom.IsNull.ManufacturerText) m_ManufacturerText = copyFrom.ManufacturerText;
			if (!copyFrom.IsNull.MaterialVATAmount) m_MaterialVATAmount = copyFrom.MaterialVATAmount;
			if (!copyFrom.IsNull.MaterialVATPcnt) m_MaterialVATPcnt = copyFrom.MaterialVATPcnt;
			if (!copyFrom.IsNull.ModelText) m_ModelText = copyFrom.ModelText;
			if (!copyFrom.IsNull.NonPaintTimeBasis) m_NonPaintTimeBasis = copyFrom.NonPaintTimeBasis;
			if (!copyFrom.IsNull.PaintMatVATAmount) m_PaintMatVATAmount = copyFrom.PaintMatVATAmount;
			if (!copyFrom.IsNull.PaintMatVATPcnt) m_PaintMatVATPcnt = copyFrom.PaintMatVATPcnt;
			if (!copyFrom.IsNull.PaintTimeBasis) m_PaintTimeBasis = copyFrom.PaintTimeBasis;
			if (!copyFrom.IsNull.PaintTypeText) m_PaintTypeText = copyFrom.PaintTypeText;
			// A null part price date stays DateTime.MinValue, the same as a null calculation date.
			if (!copyFrom.IsNull.PartPriceDate) m_PartPriceDate = copyFrom.PartPriceDate;
			if (!copyFrom.IsNull.PartsVATAmt) m_PartsVATAmt = copyFrom.PartsVATAmt;
			// Values from here through PCTotalPaintMatPostDisc are Currency; when null on the
			// entity the field keeps Currency's default.
			if (!copyFrom.IsNull.PCAdditionalMaterial) m_PCAdditionalMaterial = copyFrom.PCAdditionalMaterial;
			if (!copyFrom.IsNull.PCGrandTotalIncVAT) m_PCGrandTotalIncVAT = copyFrom.PCGrandTotalIncVAT;
			if (!copyFrom.IsNull.PCInsuredLiability) m_PCInsuredLiability = copyFrom.PCInsuredLiability;
			if (!copyFrom.IsNull.PCInsurersLiability) m_PCInsurersLiability = copyFrom.PCInsurersLiability;
			if (!copyFrom.IsNull.PCLabourOverDisc) m_PCLabourOverDisc = copyFrom.PCLabourOverDisc;
			if (!copyFrom.IsNull.PCMaterialOverDisc) m_PCMaterialOverDisc = copyFrom.PCMaterialOverDisc;
			if (!copyFrom.IsNull.PCPaintMatOverDisc) m_PCPaintMatOverDisc = copyFrom.PCPaintMatOverDisc;
			if (!copyFrom.IsNull.PCTotalDepreciation) m_PCTotalDepreciation = copyFrom.PCTotalDepreciation;
			if (!copyFrom.IsNull.PCTotalLabIncVATDisc) m_PCTotalLabIncVATDisc = copyFrom.PCTotalLabIncVATDisc;
			if (!copyFrom.IsNull.PCTotalLabour) m_PCTotalLabour = copyFrom.PCTotalLabour;
			if (!copyFrom.IsNull.PCTotalLabPostDisc) m_PCTotalLabPostDisc = copyFrom.PCTotalLabPostDisc;
			if (!copyFrom.IsNull.PCTotalMaterial) m_PCTotalMaterial = copyFrom.PCTotalMaterial;
			if (!copyFrom.IsNull.PCTotalMatIncVATDisc) m_PCTotalMatIncVATDisc = copyFrom.PCTotalMatIncVATDisc;
			if (!copyFrom.IsNull.PCTotalMatPostDisc) m_PCTotalMatPostDisc = copyFrom.PCTotalMatPostDisc;
			if (!copyFrom.IsNull.PCTotalPaintLabour) m_PCTotalPaintLabour = copyFrom.PCTotalPaintLabour;
			if (!copyFrom.IsNull.PCTotalPaintMat) m_PCTotalPaintMat = copyFrom.PCTotalPaintMat;
			if (!copyFrom.IsNull.PCTotalPaintMatIncVATDisc) m_PCTotalPaintMatIncVATDisc = copyFrom.PCTotalPaintMatIncVATDisc;
			if (!copyFrom.IsNull.PCTotalPaintMatPostDisc) m_PCTotalPaintMatPostDisc = copyFrom.PCTotalPaintMatPostDisc;
			if (!copyFrom.IsNull.SubModelText) m_SubModelText = copyFrom.SubModelText;
			if (!copyFrom.IsNull.SubTotalLabourAmt) m_SubTotalLabourAmt = copyFrom.SubTotalLabourAmt;
			// Both version strings are copied as text with no parsing.
			if (!copyFrom.IsNull.TPSVersion) m_TPSVersion = copyFrom.TPSVersion;
			if (!copyFrom.IsNull.TTSVersion) m_TTSVersion = copyFrom.TTSVersion;
			if (!copyFrom.IsNull.TyreSizeText) m_TyreSizeText = copyFrom.TyreSizeText;
			if (!copyFrom.IsNull.VATAmt) m_VATAmt = copyFrom.VATAmt;
			if (!copyFrom.IsNull.VATPcnt) m_VATPcnt = copyFrom.VATPcnt;
			// Last guarded copy; after it, any value that was null on the entity is still at its
			// default here.
			if (!copyFrom.IsNull.VisualAlignmentWU) m_VisualAlignmentWU = copyFrom.VisualAlignmentWU;
		}

		/// <summary>
		/// Copies data back to entity passed as the parameter.
		/// </summary>
		public void CopyBack(Calculation copyTo)
		{
			// Writes the identity through copyTo.OID, so the target's OID must not be null or this
			// line throws before any value is copied.
			copyTo.OID.OBID = m_OBID;
			// From here every field is assigned with no null check, so a round trip through this
			// object turns null values into defaults: a null CalcVersion comes back as 0, a null
			// CalculationDate as DateTime.MinValue.
			copyTo.ZendarexTargetId = m_ZendarexTargetId;
			copyTo.CalculationDate = m_CalculationDate;
			copyTo.CalculationType = m_CalculationType;
			copyTo.CalcVersion = m_CalcVersion;
			copyTo.ClassRelease = m_ClassRelease;
			// Hands the same array reference to the target; later changes to the bytes through
			// this object are seen through the entity as well.
			copyTo.CompleteReport = m_CompleteReport;
			copyTo.CorrProtection01WU = m_CorrProtection01WU;
			copyTo.CorrProtection02WU = m_CorrProtection02WU;
			copyTo.DepVATAmount = m_DepVATAmount;
			copyTo.DmgNotCoveredWU = m_DmgNotCoveredWU;
			copyTo.EngineTypeText = m_EngineTypeText;
			// ErrorCode is written even when it is 0, so an entity that had no error code receives
			// an explicit 0.
			copyTo.ErrorCode = m_ErrorCode;
			copyTo.ErrorOptionCode = m_ErrorOptionCode;
			copyTo.EstimateWU = m_EstimateWU;
			copyTo.ExcessAmt = m_ExcessAmt;
			copyTo.GrandTotalAfterExcessAmt = m_GrandTotalAfterExcessAmt;
			copyTo.GrandTotalExcludingVAT = m_GrandTotalExcludingVAT;
			copyTo.GrandTotalIncludingVAT = m_GrandTotalIncludingVAT;
			// The twelve labour class values are written one by one with no check that a pair
			// belongs together.
			copyTo.LabourClass1WH = m_LabourClass1WH;
			copyTo.LabourClass1WU = m_LabourClass1WU;
			copyTo.LabourClass2WH = m_LabourClass2WH;
			copyTo.LabourClass2WU = m_LabourClass2WU;
			copyTo.LabourClass3WH = m_LabourClass3WH;
			copyTo.LabourClass3WU = m_LabourClass3WU;
			copyTo.LabourClass4WH = m_LabourClass4WH;
			copyTo.LabourClass4WU = m_LabourClass4WU;
			copyTo.LabourClass5WH = m_LabourClass5WH;
			copyTo.LabourClass5WU = m_LabourClass5WU;
			copyTo.LabourClass6WH = m_LabourClass6WH;
			copyTo.LabourClass6WU = m_LabourClass6WU;
			copyTo.LabourVATAmount = m_LabourVATAmount;
			copyTo.LabourVATPcnt = m_LabourVATPcnt;
			// Null text fields are written back as null, not as empty strings.
			copyTo.ManufacturerText = m_ManufacturerText;
			copyTo.MaterialVATAmount = m_MaterialVATAmount;
			copyTo.MaterialVATPcnt = m_MaterialVATPcnt;
			copyTo.ModelText = m_ModelText;
			copyTo.NonPaintTimeBasis = m_NonPaintTimeBasis;
			copyTo.PaintMatVATAmount = m_PaintMatVATAmount;
			copyTo.PaintMatVATPcnt = m_PaintMatVATPcnt;
			copyTo.PaintTimeBasis = m_PaintTimeBasis;
			copyTo.PaintTypeText = m_PaintTypeText;
			copyTo.PartPriceDate = m_PartPriceDate;
			copyTo.PartsVATAmt = m_PartsVATAmt;
			// Currency values are written as stored; none is recomputed from the labour, material
			// or paint values.
			copyTo.PCAdditionalMaterial = m_PCAdditionalMaterial;
			copyTo.PCGrandTotalIncVAT = m_PCGrandTotalIncVAT;
			copyTo.PCInsuredLiability = m_PCInsuredLiability;
			copyTo.PCInsurersLiability = m_PCInsurersLiability;
			copyTo.PCLabourOverDisc = m_PCLabourOverDisc;
			copyTo.PCMaterialOverDisc = m_PCMaterialOverDisc;
			copyTo.PCPaintMatOverDisc = m_PCPaintMatOverDisc;
			copyTo.PCTotalDepreciation = m_PCTotalDepreciation;
			copyTo.PCTotalLabIncVATDisc = m_PCTotalLabIncVATDisc;
			copyTo.PCTotalLabour = m_PCTotalLabour;
			copyTo.PCTotalLabPostDisc = m_PCTotalLabPostDisc;
			copyTo.PCTotalMaterial = m_PCTotalMaterial;
			copyTo.PCTotalMatIncVATDisc = m_PCTotalMatIncVATDisc;
			copyTo.PCTotalMatPostDisc = m_PCTotalMatPostDisc;
			copyTo.PCTotalPaintLabour = m_PCTotalPaintLabour;
			copyTo.PCTotalPaintMat = m_PCTotalPaintMat;
			copyTo.PCTotalPaintMatIncVATDisc = m_PCTotalPaintMatIncVATDisc;
			copyTo.PCTotalPaintMatPostDisc = m_PCTotalPaintMatPostDisc;
			copyTo.SubModelText = m_SubModelText;
			copyTo.SubTotalLabourAmt = m_SubTotalLabourAmt;
			copyTo.TPSVersion = m_TPSVersion;
			copyTo.TTSVersion = m_TTSVersion;
			copyTo.TyreSizeText = m_TyreSizeText;
			copyTo.VATAmt = m_VATAmt;
			copyTo.VATPcnt = m_VATPcnt;
			// Last assignment in the copy-back; every field declared above is written before this
			// method returns.
			copyTo.VisualAlignmentWU = m_VisualAlignmentWU;
		}

		/// <summary>
		/// Guid.Empty when the entity value was null or the object was built empty.
		/// </summary>
		public System.Guid ZendarexTargetId
		{
			get { return m_ZendarexTargetId; }
			set { m_ZendarexTargetId = value; }
		}

		public System.DateTime CalculationDate
		{
			get { return m_CalculationDate; }
			set { m_CalculationDate = value; }
		}

		public CalculationTypeEnum CalculationType
		{
			get { return m_CalculationType; }
			set { m_CalculationType = value; }
		}

		public int CalcVersion
		{
			get { return m_CalcVersion; }
			set { m_CalcVersion = value; }
		}

		public double ClassRelease
		{
			get { return m_ClassRelease; }
			set { m_ClassRelease = value; }
		}

		/// <summary>
		/// Returns and accepts the array reference itself, so callers changing its contents change
		/// what CopyBack will write.
		/// </summary>
		public byte[] CompleteReport
		{
			get { return m_CompleteReport; }
			set { m_CompleteReport = value; }
		}

		public int CorrProtection01WU
		{
			get { return m_CorrProtection01WU; }
			set { m_CorrProtection01WU = value; }
		}

		public int CorrProtection02WU
		{
			get { return m_CorrProtection02WU; }
			set { m_CorrProtection02WU = value; }
		}

		public Currency DepVATAmount
		{
			get { return m_DepVATAmount; }
			set { m_DepVATAmount = value; }
		}

		public double DmgNotCoveredWU
		{
			get { return m_DmgNotCoveredWU; }
			set { m_DmgNotCoveredWU = value; }
		}

		public string EngineTypeText
		{
			get { return m_EngineTypeText; }
			set { m_EngineTypeText = value; }
		}

		/// <summary>
		/// 0 both for a null source value and for a real 0.
		/// </summary>
		public int ErrorCode
		{
			get { return m_ErrorCode; }
			set { m_ErrorCode = value; }
		}

		public string ErrorOptionCode
		{
			get { return m_ErrorOptionCode; }
			set { m_ErrorOptionCode = value; }
		}

		public double EstimateWU
		{
			get { return m_EstimateWU; }
			set { m_EstimateWU = value; }
		}

		public Currency ExcessAmt
		{
			get { return m_ExcessAmt; }
			set { m_ExcessAmt = value; }
		}

		public Currency GrandTotalAfterExcessAmt
		{
			get { return m_GrandTotalAfterExcessAmt; }
			set { m_GrandTotalAfterExcessAmt = value; }
		}

		public Currency GrandTotalExcludingVAT
		{
			get { return m_GrandTotalExcludingVAT; }
			set { m_GrandTotalExcludingVAT = value; }
		}

		public Currency GrandTotalIncludingVAT
		{
			get { return m_GrandTotalIncludingVAT; }
			set { m_GrandTotalIncludingVAT = value; }
		}

		/// <summary>
		/// Each labour class property is a plain accessor; nothing ties a WH value to its WU
		/// partner.
		/// </summary>
		public double LabourClass1WH
		{
			get { return m_LabourClass1WH; }
			set { m_LabourClass1WH = value; }
		}

		public double LabourClass1WU
		{
			get { return m_LabourClass1WU; }
			set { m_LabourClass1WU = value; }
		}

		public double LabourClass2WH
		{
			get { return m_LabourClass2WH; }
			set { m_LabourClass2WH = value; }
		}

		public double LabourClass2WU
		{
			get { return m_LabourClass2WU; }
			set { m_LabourClass2WU = value; }
		}

		public double LabourClass3WH
		{
			get { return m_LabourClass3WH; }
			set { m_LabourClass3WH = value; }
		}

		public double LabourClass3WU
		{
			get { return m_LabourClass3WU; }
			set { m_LabourClass3WU = value; }
		}

		public double LabourClass4WH
		{
			get { return m_LabourClass4WH; }
			set { m_LabourClass4WH = value; }
		}

		public double LabourClass4WU
		{
			get { return m_LabourClass4WU; }
			set { m_LabourClass4WU = value; }
		}

		public double LabourClass5WH
		{
			get { return m_LabourClass5WH; }
			set { m_LabourClass5WH = value; }
		}

		public double LabourClass5WU
		{
			get { return m_LabourClass5WU; }
			set { m_LabourClass5WU = value; }
		}

		public double LabourClass6WH
		{
			get { return m_LabourClass6WH; }
			set { m_LabourClass6WH = value; }
		}

		public double LabourClass6WU
		{
			get { return m_LabourClass6WU; }
			set { m_LabourClass6WU = value; }
		}

		public Currency LabourVATAmount
		{
			get { return m_LabourVATAmount; }
			set { m_LabourVATAmount = value; }
		}

		public double LabourVATPcnt
		{
			get { return m_LabourVATPcnt; }
			set { m_LabourVATPcnt = value; }
		}

		public string ManufacturerText
		{
			get { return m_ManufacturerText; }
			set { m_ManufacturerText = value; }
		}

		public Currency MaterialVATAmount
		{
			get { return m_MaterialVATAmount; }
			set { m_MaterialVATAmount = value; }
		}

		public double MaterialVATPcnt
		{
			get { return m_MaterialVATPcnt; }
			set { m_MaterialVATPcnt = value; }
		}

		public string ModelText
		{
			get { return m_ModelText; }
			set { m_ModelText = value; }
		}

		public int NonPaintTimeBasis
		{
			get { return m_NonPaintTimeBasis; }
			set { m_NonPaintTimeBasis = value; }
		}

		public Currency PaintMatVATAmount
		{
			get { return m_PaintMatVATAmount; }
			set { m_PaintMatVATAmount = value; }
		}

		public double PaintMatVATPcnt
		{
			get { return m_PaintMatVATPcnt; }
			set { m_PaintMatVATPcnt = value; }
		}

		public int PaintTimeBasis
		{
			get { return m_PaintTimeBasis; }
			set { m_PaintTimeBasis = value; }
		}

		public string PaintTypeText
		{
			get { return m_PaintTypeText; }
			set { m_PaintTypeText = value; }
		}

		/// <summary>
		/// DateTime.MinValue when no part price date was copied in.
		/// </summary>
		public System.DateTime PartPriceDate
		{
			get { return m_PartPriceDate; }
			set { m_PartPriceDate = value; }
		}

		public Currency PartsVATAmt
		{
			get { return m_PartsVATAmt; }
			set { m_PartsVATAmt = value; }
		}

		/// <summary>
		/// The Currency properties from here to PCTotalPaintMatPostDisc only store and return
		/// values; any totals must be computed before they are set.
		/// </summary>
		public Currency PCAdditionalMaterial
		{
			get { return m_PCAdditionalMaterial; }
			set { m_PCAdditionalMaterial = value; }
		}

		public Currency PCGrandTotalIncVAT
		{
			get { return m_PCGrandTotalIncVAT; }
			set { m_PCGrandTotalIncVAT = value; }
		}

		public Currency PCInsuredLiability
		{
			get { return m_PCInsuredLiability; }
			set { m_PCInsuredLiability = value; }
		}

		public Currency PCInsurersLiability
		{
			get { return m_PCInsurersLiability; }
			set { m_PCInsurersLiability = value; }
		}

		public Currency PCLabourOverDisc
		{
			get { return m_PCLabourOverDisc; }
			set { m_PCLabourOverDisc = value; }
		}

		public Currency PCMaterialOverDisc
		{
			get { return m_PCMaterialOverDisc; }
			set { m_PCMaterialOverDisc = value; }
		}

		public Currency PCPaintMatOverDisc
		{
			get { return m_PCPaintMatOverDisc; }
			set { m_PCPaintMatOverDisc = value; }
		}

		public Currency PCTotalDepreciation
		{
			get { return m_PCTotalDepreciation; }
			set { m_PCTotalDepreciation = value; }
		}

		public Currency PCTotalLabIncVATDisc
		{
			get { return m_PCTotalLabIncVATDisc; }
			set { m_PCTotalLabIncVATDisc = value; }
		}

		public Currency PCTotalLabour
		{
			get { return m_PCTotalLabour; }
			set { m_PCTotalLabour = value; }
		}

		public Currency PCTotalLabPostDisc
		{
			get { return m_PCTotalLabPostDisc; }
			set { m_PCTotalLabPostDisc = value; }
		}

		public Currency PCTotalMaterial
		{
			get { return m_PCTotalMaterial; }
			set { m_PCTotalMaterial = value; }
		}

		public Currency PCTotalMatIncVATDisc
		{
			get { return m_PCTotalMatIncVATDisc; }
			set { m_PCTotalMatIncVATDisc = value; }
		}

		public Currency PCTotalMatPostDisc
		{
			get { return m_PCTotalMatPostDisc; }
			set { m_PCTotalMatPostDisc = value; }
		}

		public Currency PCTotalPaintLabour
		{
			get { return m_PCTotalPaintLabour; }
			set { m_PCTotalPaintLabour = value; }
		}

		public Currency PCTotalPaintMat
		{
			get { return m_PCTotalPaintMat; }
			set { m_PCTotalPaintMat = value; }
		}

		public Currency PCTotalPaintMatIncVATDisc
		{
			get { return m_PCTotalPaintMatIncVATDisc; }
			set { m_PCTotalPaintMatIncVATDisc = value; }
		}

		public Currency PCTotalPaintMatPostDisc
		{
			get { return m_PCTotalPaintMatPostDisc; }
			set { m_PCTotalPaintMatPostDisc = value; }
		}

		public string SubModelText
		{
			get { return m_SubModelText; }
			set { m_SubModelText = value; }
		}

		public Currency SubTotalLabourAmt
		{
			get { return m_SubTotalLabourAmt; }
			set { m_SubTotalLabourAmt = value; }
		}

		/// <summary>
		/// Free text; no format is checked on get or set.
		/// </summary>
		public string TPSVersion
		{
			get { return m_TPSVersion; }
			set { m_TPSVersion = value; }
		}

		public string TTSVersion
		{
			get { return m_TTSVersion; }
			set { m_TTSVersion = value; }
		}

		public string TyreSizeText
		{
			get { return m_TyreSizeText; }
			set { m_TyreSizeText = value; }
		}

		/// <summary>
		/// Not derived from VATPcnt or the grand totals; set each one on its own.
		/// </summary>
		public Currency VATAmt
		{
			get { return m_VATAmt; }
			set { m_VATAmt = value; }
		}

		public double VATPcnt
		{
			get { return m_VATPcnt; }
			set { m_VATPcnt = value; }
		}

		/// <summary>
		/// Whole number, 0 when the entity value was null.
		/// </summary>
		public int VisualAlignmentWU
		{
			get { return m_VisualAlignmentWU; }
			set { m_VisualAlignmentWU = value; }
		}
	}
}
