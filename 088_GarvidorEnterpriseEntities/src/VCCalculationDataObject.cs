/*
 * Holds a VCCalculation's id and 61 other values (dates, counts, rates, money amounts and text) in
 * a serializable holder with plain get/set properties. The copying constructor reads each value
 * from the entity unless that entity's IsNull flags it, and CopyBack writes all of them onto a
 * target entity. A skipped member keeps its field default, so a null in the source becomes 0,
 * null, DateTime.MinValue or the enum's zero value when it is written back. Nothing here computes,
 * checks or relates the totals, rates and amounts; each is stored exactly as given.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Formatters that honour [Serializable] store the private m_ fields, not the properties, so
	/// renaming or retyping a field changes the serialized form.
	/// </summary>
	[Serializable()]
	public class VCCalculationDataObject
	{

		/// <summary>
		/// Stays Guid.Empty when an instance is built with the parameterless constructor and never
		/// assigned; the copying constructor takes it with no IsNull check.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		///<summary>
		///Gets or sets the id of this VCCalculation instance.
		///</summary>
		public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
		/// <summary>
		/// When the source flags CalculationDate as null, this field stays at DateTime.MinValue,
		/// and CopyBack writes that value rather than leaving the target's date null.
		/// </summary>
		private System.DateTime m_CalculationDate;
		private int m_CalculationOrder;
		/// <summary>
		/// Defaults to the enum's zero value when the source's CalculationType is flagged null,
		/// whether or not zero is a named member.
		/// </summary>
		private CalculationTypeEnum m_CalculationType;
		private int m_CalcVersion;
		/// <summary>
		/// Kept as a double, so it does not round the way the int counters beside it would.
		/// </summary>
		private double m_ClassRelease;
		/// <summary>
		/// The two corrosion-protection fields and VisualAlignmentWU are int, while the five
		/// LabourClass fields are double, so only the labour-class values can hold fractions.
		/// </summary>
		private int m_CorrProtection01WU;
		private int m_CorrProtection02WU;
		private Garvidor.Common.BaseEntities.Currency m_DepVATAmount;
		private System.String m_EngineTypeText;
		/// <summary>
		/// After construction a 0 here can mean either a real zero or a source value flagged null;
		/// the IsNull information is not kept.
		/// </summary>
		private int m_ErrorCode;
		/// <summary>
		/// Unlike the int and double fields, the string fields stay null when the source member is
		/// flagged null, so readers must handle null.
		/// </summary>
		private System.String m_ErrorOptionCode;
		private Garvidor.Common.BaseEntities.Currency m_ExcessAmt;
		private Garvidor.Common.BaseEntities.Currency m_GrandTotalAfterExcessAmt;
		private Garvidor.Common.BaseEntities.Currency m_GrandTotalExcludingVAT;
		private Garvidor.Common.BaseEntities.Currency m_GrandTotalIncludingVAT;
		/// <summary>
		/// Each of the five labour-class fields is gated separately, so a source with only some
		/// classes set gives 0.0 for the rest.
		/// </summary>
		private double m_LabourClass1WU;
		private double m_LabourClass2WU;
		private double m_LabourClass3WU;
		private double m_LabourClass4WU;
		private double m_LabourClass5WU;
		/// <summary>
		/// Each VAT amount is stored apart from its matching percentage; setting LabourVATPcnt does
		/// not change LabourVATAmount or any other field.
		/// </summary>
		private Garvidor.Common.BaseEntities.Currency m_LabourVATAmount;
		private double m_LabourVATPcnt;
		private System.String m_ManufacturerText;
		private Garvidor.Common.BaseEntities.Currency m_MaterialVATAmount;
		private double m_MaterialVATPcnt;
		private System.String m_ModelText;
		private int m_NonPaintTimeBasis;
		private Garvidor.Common.BaseEntities.Currency m_PaintMatVATAmount;
		private double m_PaintMatVATPcnt;
		private int m_PaintTimeBasis;
		private System.String m_PaintTypeText;
		private System.DateTime m_PartPriceDate;
		private Garvidor.Common.BaseEntities.Currency m_PartsVATAmt;
		/// <summary>
		/// The PC fields hold finished figures: nothing here adds the labour, material and paint
		/// totals into PCGrandTotalIncVAT or keeps them in step.
		/// </summary>
		private Garvidor.Common.BaseEntities.Currency m_PCAdditionalMaterial;
		private Garvidor.Common.BaseEntities.Currency m_PCGrandTotalIncVAT;
		private Garvidor.Common.BaseEntities.Currency m_PCInsuredLiability;
		private Garvidor.Common.BaseEntities.Currency m_PCInsurersLiability;
		private Garvidor.Common.BaseEntities.Currency m_PCLabourOverDisc;
		private Garvidor.Common.BaseEntities.Currency m_PCMaterialOverDisc;
		private Garvidor.Common.BaseEntities.Currency m_PCPaintMatOverDisc;
		private Garvidor.Common.BaseEntities.Currency m_PCTotalDepreciation;
		private Garvidor.Common.BaseEntities.Currency m_PCTotalLabIncVATDisc;
		private Garvidor.Common.BaseEntities.Currency m_PCTotalLabour;
		private Garvidor.Common.BaseEntities.Currency m_PCTotalLabPostDisc;
		private Garvidor.Common.BaseEntities.Currency m_PCTotalMaterial;
		private Garvidor.Common.BaseEntities.Currency m_PCTotalMatIncVATDisc;
		private Garvidor.Common.BaseEntities.Currency m_PCTotalMatPostDisc;
		private Garvidor.Common.BaseEntities.Currency m_PCTotalPaintLabour;
		private Garvidor.Common.BaseEntities.Currency m_PCTotalPaintMat;
		private Garvidor.Common.BaseEntities.Currency m_PCTotalPaintMatIncVATDisc;
		private Garvidor.Common.BaseEntities.Currency m_PCTotalPaintMatPostDisc;
		private System.String m_SubModelText;
		private Garvidor.Common.BaseEntities.Currency m_SubTotalLabourAmt;
		private System.String m_TPSVersion;
		private System.String m_TTSVersion;
		private System.String m_TyreSizeText;
		/// <summary>
		/// VATAmt and VATPcnt are independent like the other pairs, so a caller that changes one
		/// must set the other itself.
		/// </summary>
		private Garvidor.Common.BaseEntities.Currency m_VATAmt;
		private double m_VATPcnt;
		private int m_VisualAlignmentWU;
		private System.String m_WAN;
		private System.String m_WorkStationVersion;

		/// <summary>
		/// Throws NullReferenceException when copyFrom is null, since OBID is read first. After
		/// that, each of the 61 values passes through its own IsNull test, in field order.
		/// </summary>
		public VCCalculationDataObject(VCCalculation copyFrom)
		{
			this.m_OBID = copyFrom.OBID;
			// Example: with IsNull.CalculationDate true and IsNull.CalculationOrder false at 3,
			// m_CalculationDate keeps DateTime.MinValue and m_CalculationOrder becomes 3.
			if (!copyFrom.IsNull.CalculationDate)
				this.m_CalculationDate = copyFrom.CalculationDate ;
			if (!copyFrom.IsNull.CalculationOrder)
				this.m_CalculationOrder = copyFrom.CalculationOrder ;
			if (!copyFrom.IsNull.CalculationType)
				this.m_CalculationType = copyFrom.CalculationType ;
			if (!copyFrom.IsNull.CalcVersion)
				this.m_CalcVersion = copyFrom.CalcVersion ;
			if (!copyFrom.IsNull.ClassRelease)
				this.m_ClassRelease = copyFrom.ClassRelease ;
			if (!copyFrom.IsNull.CorrProtection01WU)
				this.m_CorrProtection01WU = copyFrom.CorrProtection01WU ;
			if (!copyFrom.IsNull.CorrProtection02WU)
				this.m_CorrProtection02WU = copyFrom.CorrProtection02WU ;
			if (!copyFrom.IsNull.DepVATAmount)
				this.m_DepVATAmount = copyFrom.DepVATAmount ;
			if (!copyFrom.IsNull.EngineTypeText)
				this.m_EngineTypeText = copyFrom.EngineTypeText ;
			// A null ErrorCode in the source leaves 0 here, which CopyBack writes back as an
			// explicit 0.
			if (!copyFrom.IsNull.ErrorCode)
				this.m_ErrorCode = copyFrom.ErrorCode ;
			if (!copyFrom.IsNull.ErrorOptionCode)
				this.m_ErrorOptionCode = copyFrom.ErrorOptionCode ;
			if (!copyFrom.IsNull.ExcessAmt)
				this.m_ExcessAmt = copyFrom.ExcessAmt ;
			if (!copyFrom.IsNull.GrandTotalAfterExcessAmt)
				this.m_GrandTotalAfterExcessAmt = copyFrom.GrandTotalAfterExcessAmt ;
			if (!copyFrom.IsNull.GrandTotalExcludingVAT)
				this.m_GrandTotalExcludingVAT = copyFrom.GrandTotalExcludingVAT ;
			if (!copyFrom.IsNull.GrandTotalIncludingVAT)
				this.m_GrandTotalIncludingVAT = copyFrom.GrandTotalIncludingVAT ;
			// With LabourClass1WU at 2.5 and LabourClass2WU flagged null, the fields end up as 2.5
			// and 0.0.
			if (!copyFrom.IsNull.LabourClass1WU)
				this.m_LabourClass1WU = copyFrom.LabourClass1WU ;
			if (!copyFrom.IsNull.LabourClass2WU)
				this.m_LabourClass2WU = copyFrom.LabourClass2WU ;
			if (!copyFrom.IsNull.LabourClass3WU)
				this.m_LabourClass3WU = copyFrom.LabourClass3WU ;
			if (!copyFrom.IsNull.LabourClass4WU)
				this.m_LabourClass4WU = copyFrom.LabourClass4WU ;
			if (!copyFrom.IsNull.LabourClass5WU)
				this.m_LabourClass5WU = copyFrom.LabourClass5WU ;
			if (!copyFrom.IsNull.LabourVATAmount)
				this.m_LabourVATAmount = copyFrom.LabourVATAmount ;
			if (!copyFrom.IsNull.LabourVATPcnt)
				this.m_LabourVATPcnt = copyFrom.LabourVATPcnt ;
			if (!copyFrom.IsNull.ManufacturerText)
				this.m_ManufacturerText = copyFrom.ManufacturerText ;
			if (!copyFrom.IsNull.MaterialVATAmount)
				this.m_MaterialVATAmount = copyFrom.MaterialVATAmount ;
			if (!copyFrom.IsNull.MaterialVATPcnt)
				this.m_MaterialVATPcnt = copyFrom.MaterialVATPcnt ;
			if (!copyFrom.IsNull.ModelText)
				this.m_ModelText = copyFrom.ModelText ;
			if (!copyFrom.IsNull.NonPaintTimeBasis)
				this.m_NonPaintTimeBasis = copyFrom.NonPaintTimeBasis ;
			if (!copyFrom.IsNull.PaintMatVATAmount)
				this.m_PaintMatVATAmount = copyFrom.PaintMatVATAmount ;
			if (!copyFrom.IsNull.PaintMatVATPcnt)
				this.m_PaintMatVATPcnt = copyFrom.PaintMatVATPcnt ;
			if (!copyFrom.IsNull.PaintTimeBasis)
				this.m_PaintTimeBasis = copyFrom.PaintTimeBasis ;
			if (!copyFrom.IsNull.PaintTypeText)
				this.m_PaintTypeText = copyFrom.PaintTypeText ;
			// Gated like CalculationDate, so a null part-price date becomes DateTime.MinValue in
			// this object.
			if (!copyFrom.IsNull.PartPriceDate)
				this.m_PartPriceDate = copyFrom.PartPriceDate ;
			if (!copyFrom.IsNull.PartsVATAmt)
				this.m_PartsVATAmt = copyFrom.PartsVATAmt ;
			if (!copyFrom.IsNull.PCAdditionalMaterial)
				this.m_PCAdditionalMaterial = copyFrom.PCAdditionalMaterial ;
			if (!copyFrom.IsNull.PCGrandTotalIncVAT)
				this.m_PCGrandTotalIncVAT = copyFrom.PCGrandTotalIncVAT ;
			if (!copyFrom.IsNull.PCInsuredLiability)
				this.m_PCInsuredLiability = copyFrom.PCInsuredLiability ;
			if (!copyFrom.IsNull.PCInsurersLiability)
				this.m_PCInsurersLiability = copyFrom.PCInsurersLiability ;
			if (!copyFrom.IsNull.PCLabourOverDisc)
				this.m_PCLabourOverDisc = copyFrom.PCLabourOverDisc ;
			if (!copyFrom.IsNull.PCMaterialOverDisc)
				this.m_PCMaterialOverDisc = copyFrom.PCMaterialOverDisc ;
			if (!copyFrom.IsNull.PCPaintMatOverDisc)
				this.m_PCPaintMatOverDisc = copyFrom.PCPaintMatOverDisc ;
			if (!copyFrom.IsNull.PCTotalDepreciation)
				this.m_PCTotalDepreciation = copyFrom.PCTotalDepreciation ;
			if (!copyFrom.IsNull.PCTotalLabIncVATDisc)
				this.m_PCTotalLabIncVATDisc = copyFrom.PCTotalLabIncVATDisc ;
			if (!copyFrom.IsNull.PCTotalLabour)
				this.m_PCTotalLabour = copyFrom.PCTotalLabour ;
			if (!copyFrom.IsNull.PCTotalLabPostDisc)
				this.m_PCTotalLabPostDisc = copyFrom.PCTotalLabPostDisc ;
			if (!copyFrom.IsNull.PCTotalMaterial)
				this.m_PCTotalMaterial = copyFrom.PCTotalMaterial ;
			if (!copyFrom.IsNull.PCTotalMatIncVATDisc)
				this.m_PCTotalMatIncVATDisc = copyFrom.PCTotalMatIncVATDisc ;
			if (!copyFrom.IsNull.PCTotalMatPostDisc)
				this.m_PCTotalMatPostDisc = copyFrom.PCTotalMatPostDisc ;
			if (!copyFrom.IsNull.PCTotalPaintLabour)
				this.m_PCTotalPaintLabour = copyFrom.PCTotalPaintLabour ;
			if (!copyFrom.IsNull.PCTotalPaintMat)
				this.m_PCTotalPaintMat = copyFrom.PCTotalPaintMat ;
			if (!copyFrom.IsNull.PCTotalPaintMatIncVATDisc)
				this.m_PCTotalPaintMatIncVATDisc = copyFrom.PCTotalPaintMatIncVATDisc ;
			if (!copyFrom.IsNull.PCTotalPaintMatPostDisc)
				this.m_PCTotalPaintMatPostDisc = copyFrom.PCTotalPaintMatPostDisc ;
			if (!copyFrom.IsNull.SubModelText)
				this.m_SubModelText = copyFrom.SubModelText ;
			if (!copyFrom.IsNull.SubTotalLabourAmt)
				this.m_SubTotalLabourAmt = copyFrom.SubTotalLabourAmt ;
			if (!copyFrom.IsNull.TPSVersion)
				this.m_TPSVersion = copyFrom.TPSVersion ;
			if (!copyFrom.IsNull.TTSVersion)
				this.m_TTSVersion = copyFrom.TTSVersion ;
			if (!copyFrom.IsNull.TyreSizeText)
				this.m_TyreSizeText = copyFrom.TyreSizeText ;
			if (!copyFrom.IsNull.VATAmt)
				this.m_VATAmt = copyFrom.VATAmt ;
			if (!copyFrom.IsNull.VATPcnt)
				this.m_VATPcnt = copyFrom.VATPcnt ;
			if (!copyFrom.IsNull.VisualAlignmentWU)
				this.m_VisualAlignmentWU = copyFrom.VisualAlignmentWU ;
			// A null WAN leaves m_WAN null; a non-null WAN is copied as the same string reference.
			if (!copyFrom.IsNull.WAN)
				this.m_WAN = copyFrom.WAN ;
			if (!copyFrom.IsNull.WorkStationVersion)
				this.m_WorkStationVersion = copyFrom.WorkStationVersion ;
		}
		
		/// <summary>
		/// Leaves the id at Guid.Empty and every other field at its default, so building one and
		/// then calling CopyBack sets all 61 target values to defaults.
		/// </summary>
		public VCCalculationDataObject()
		{
		}

		/// <summary>
		/// Writes every field with no test for defaults, so a value skipped by the constructor
		/// replaces whatever the target held. Throws NullReferenceException when copyTo is null.
		/// </summary>
		public void CopyBack(VCCalculation copyTo)
		{
			// The id goes through copyTo.OID, not through the OBID property the constructor reads.
			copyTo.OID.OBID = m_OBID;
			// Writes DateTime.MinValue when this field was never set or the source date was
			// flagged null.
			copyTo.CalculationDate = m_CalculationDate;
			copyTo.CalculationOrder = m_CalculationOrder;
			copyTo.CalculationType = m_CalculationType;
			copyTo.CalcVersion = m_CalcVersion;
			copyTo.ClassRelease = m_ClassRelease;
			copyTo.CorrProtection01WU = m_CorrProtection01WU;
			copyTo.CorrProtection02WU = m_CorrProtection02WU;
			copyTo.DepVATAmount = m_DepVATAmount;
			copyTo.EngineTypeText = m_EngineTypeText;
			// A round trip with a null ErrorCode in the source gives copyTo.ErrorCode the value 0.
			copyTo.ErrorCode = m_ErrorCode;
			copyTo.ErrorOptionCode = m_ErrorOptionCode;
			copyTo.ExcessAmt = m_ExcessAmt;
			copyTo.GrandTotalAfterExcessAmt = m_GrandTotalAfterExcessAmt;
			copyTo.GrandTotalExcludingVAT = m_GrandTotalExcludingVAT;
			copyTo.GrandTotalIncludingVAT = m_GrandTotalIncludingVAT;
			// The five labour-class values go back as doubles; a class that was null at the source
			// is written as 0.0.
			copyTo.LabourClass1WU = m_LabourClass1WU;
			copyTo.LabourClass2WU = m_LabourClass2WU;
			copyTo.LabourClass3WU = m_LabourClass3WU;
			copyTo.LabourClass4WU = m_LabourClass4WU;
			copyTo.LabourClass5WU = m_LabourClass5WU;
			// The VAT amount and percentage pairs are written as stored, so any mismatch between
			// them reaches the target unchanged.
			copyTo.LabourVATAmount = m_LabourVATAmount;
			copyTo.LabourVATPcnt = m_LabourVATPcnt;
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
			// The PC totals are copied one by one in field order; none is recomputed from the
			// others on the way back.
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
			copyTo.VisualAlignmentWU = m_VisualAlignmentWU;
			copyTo.WAN = m_WAN;
			// Ends the 61 value assignments; a field added to the class also needs a gated read in
			// the constructor and a write here, or it is never carried across.
			copyTo.WorkStationVersion = m_WorkStationVersion;
		}
		
		/// <summary>
		/// Getter and setter go straight to the field with no check, so a caller can store
		/// DateTime.MinValue or any other date.
		/// </summary>
		public System.DateTime CalculationDate
		{
			get { return m_CalculationDate; }
			set { m_CalculationDate = value; }
		}

		public int CalculationOrder
		{
			get { return m_CalculationOrder; }
			set { m_CalculationOrder = value; }
		}

		/// <summary>
		/// Accepts any CalculationTypeEnum value, including an unnamed number cast to the enum,
		/// since nothing is checked.
		/// </summary>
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

		/// <summary>
		/// A plain double; NaN or infinity would be stored and copied back unchanged.
		/// </summary>
		public double ClassRelease
		{
			get { return m_ClassRelease; }
			set { m_ClassRelease = value; }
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

		public Garvidor.Common.BaseEntities.Currency DepVATAmount
		{
			get { return m_DepVATAmount; }
			set { m_DepVATAmount = value; }
		}

		public String EngineTypeText
		{
			get { return m_EngineTypeText; }
			set { m_EngineTypeText = value; }
		}

		/// <summary>
		/// Zero here does not tell a real error code of 0 from one that was null at the source.
		/// </summary>
		public int ErrorCode
		{
			get { return m_ErrorCode; }
			set { m_ErrorCode = value; }
		}

		public String ErrorOptionCode
		{
			get { return m_ErrorOptionCode; }
			set { m_ErrorOptionCode = value; }
		}

		public Garvidor.Common.BaseEntities.Currency ExcessAmt
		{
			get { return m_ExcessAmt; }
			set { m_ExcessAmt = value; }
		}

		public Garvidor.Common.BaseEntities.Currency GrandTotalAfterExcessAmt
		{
			get { return m_GrandTotalAfterExcessAmt; }
			set { m_GrandTotalAfterExcessAmt = value; }
		}

		public Garvidor.Common.BaseEntities.Currency GrandTotalExcludingVAT
		{
			get { return m_GrandTotalExcludingVAT; }
			set { m_GrandTotalExcludingVAT = value; }
		}

		public Garvidor.Common.BaseEntities.Currency GrandTotalIncludingVAT
		{
			get { return m_GrandTotalIncludingVAT; }
			set { m_GrandTotalIncludingVAT = value; }
		}

		/// <summary>
		/// The labour-class properties do no rounding and no range check; negative values are
		/// stored as given.
		/// </summary>
		public double LabourClass1WU
		{
			get { return m_LabourClass1WU; }
			set { m_LabourClass1WU = value; }
		}

		public double LabourClass2WU
		{
			get { return m_LabourClass2WU; }
			set { m_LabourClass2WU = value; }
		}

		public double LabourClass3WU
		{
			get { return m_LabourClass3WU; }
			set { m_LabourClass3WU = value; }
		}

		public double LabourClass4WU
		{
			get { return m_LabourClass4WU; }
			set { m_LabourClass4WU = value; }
		}

		public double LabourClass5WU
		{
			get { return m_LabourClass5WU; }
			set { m_LabourClass5WU = value; }
		}

		public Garvidor.Common.BaseEntities.Currency LabourVATAmount
		{
			get { return m_LabourVATAmount; }
			set { m_LabourVATAmount = value; }
		}

		/// <summary>
		/// Stored as given with no range check; nothing shown fixes whether the value is a fraction
		/// or a percentage number.
		/// </summary>
		public double LabourVATPcnt
		{
			get { return m_LabourVATPcnt; }
			set { m_LabourVATPcnt = value; }
		}

		public String ManufacturerText
		{
			get { return m_ManufacturerText; }
			set { m_ManufacturerText = value; }
		}

		public Garvidor.Common.BaseEntities.Currency MaterialVATAmount
		{
			get { return m_MaterialVATAmount; }
			set { m_MaterialVATAmount = value; }
		}

		public double MaterialVATPcnt
		{
			get { return m_MaterialVATPcnt; }
			set { m_MaterialVATPcnt = value; }
		}

		public String ModelText
		{
			get { return m_ModelText; }
			set { m_ModelText = value; }
		}

		public int NonPaintTimeBasis
		{
			get { return m_NonPaintTimeBasis; }
			set { m_NonPaintTimeBasis = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PaintMatVATAmount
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

		public String PaintTypeText
		{
			get { return m_PaintTypeText; }
			set { m_PaintTypeText = value; }
		}

		/// <summary>
		/// Holds DateTime.MinValue when unset; this class performs no timezone or kind conversion.
		/// </summary>
		public System.DateTime PartPriceDate
		{
			get { return m_PartPriceDate; }
			set { m_PartPriceDate = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PartsVATAmt
		{
			get { return m_PartsVATAmt; }
			set { m_PartsVATAmt = value; }
		}

		/// <summary>
		/// The PC money properties are plain storage; setting one leaves every other total as it
		/// was.
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency PCAdditionalMaterial
		{
			get { return m_PCAdditionalMaterial; }
			set { m_PCAdditionalMaterial = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PCGrandTotalIncVAT
		{
			get { return m_PCGrandTotalIncVAT; }
			set { m_PCGrandTotalIncVAT = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PCInsuredLiability
		{
			get { return m_PCInsuredLiability; }
			set { m_PCInsuredLiability = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PCInsurersLiability
		{
			get { return m_PCInsurersLiability; }
			set { m_PCInsurersLiability = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PCLabourOverDisc
		{
			get { return m_PCLabourOverDisc; }
			set { m_PCLabourOverDisc = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PCMaterialOverDisc
		{
			get { return m_PCMaterialOverDisc; }
			set { m_PCMaterialOverDisc = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PCPaintMatOverDisc
		{
			get { return m_PCPaintMatOverDisc; }
			set { m_PCPaintMatOverDisc = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PCTotalDepreciation
		{
			get { return m_PCTotalDepreciation; }
			set { m_PCTotalDepreciation = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PCTotalLabIncVATDisc
		{
			get { return m_PCTotalLabIncVATDisc; }
			set { m_PCTotalLabIncVATDisc = value; }
		}

		/// <summary>
		/// Changing PCTotalLabour leaves PCTotalLabPostDisc and PCTotalLabIncVATDisc unchanged,
		/// since no field here is derived from another.
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency PCTotalLabour
		{
			get { return m_PCTotalLabour; }
			set { m_PCTotalLabour = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PCTotalLabPostDisc
		{
			get { return m_PCTotalLabPostDisc; }
			set { m_PCTotalLabPostDisc = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PCTotalMaterial
		{
			get { return m_PCTotalMaterial; }
			set { m_PCTotalMaterial = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PCTotalMatIncVATDisc
		{
			get { return m_PCTotalMatIncVATDisc; }
			set { m_PCTotalMatIncVATDisc = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PCTotalMatPostDisc
		{
			get { return m_PCTotalMatPostDisc; }
			set { m_PCTotalMatPostDisc = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PCTotalPaintLabour
		{
			get { return m_PCTotalPaintLabour; }
			set { m_PCTotalPaintLabour = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PCTotalPaintMat
		{
			get { return m_PCTotalPaintMat; }
			set { m_PCTotalPaintMat = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PCTotalPaintMatIncVATDisc
		{
			get { return m_PCTotalPaintMatIncVATDisc; }
			set { m_PCTotalPaintMatIncVATDisc = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PCTotalPaintMatPostDisc
		{
			get { return m_PCTotalPaintMatPostDisc; }
			set { m_PCTotalPaintMatPostDisc = value; }
		}

		public String SubModelText
		{
			get { return m_SubModelText; }
			set { m_SubModelText = value; }
		}

		/// <summary>
		/// Stored as given, independent of the five labour-class fields and of PCTotalLabour.
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency SubTotalLabourAmt
		{
			get { return m_SubTotalLabourAmt; }
			set { m_SubTotalLabourAmt = value; }
		}

		public String TPSVersion
		{
			get { return m_TPSVersion; }
			set { m_TPSVersion = value; }
		}

		public String TTSVersion
		{
			get { return m_TTSVersion; }
			set { m_TTSVersion = value; }
		}

		public String TyreSizeText
		{
			get { return m_TyreSizeText; }
			set { m_TyreSizeText = value; }
		}

		/// <summary>
		/// Setting VATAmt does not update GrandTotalIncludingVAT or GrandTotalExcludingVAT.
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency VATAmt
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
		/// An int like the two corrosion-protection fields, so it holds whole numbers only.
		/// </summary>
		public int VisualAlignmentWU
		{
			get { return m_VisualAlignmentWU; }
			set { m_VisualAlignmentWU = value; }
		}

		public String WAN
		{
			get { return m_WAN; }
			set { m_WAN = value; }
		}

		/// <summary>
		/// The last of the 61 properties; like the other string properties, it returns null when
		/// nothing was set or the source was null.
		/// </summary>
		public String WorkStationVersion
		{
			get { return m_WorkStationVersion; }
			set { m_WorkStationVersion = value; }
		}
	}
}
