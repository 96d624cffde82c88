/*
 * Carries one RateDetails record's labour, paint, discount, tax and year-range values as a
 * serializable object that holds no link to the entity it came from. The copying constructor fills
 * the fields from an entity, taking each attribute only when that entity's IsNull flag for it is
 * false. CopyBack then writes every field onto a target entity. The usual order is to build from
 * an entity, change properties, then call CopyBack. Fields skipped on the way in keep their
 * defaults and go back out as those defaults. The properties only read and write the m_ fields,
 * with no checks.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// Because the class is marked Serializable, runtime binary serialization stores the private m_
	/// fields by name, so renaming or retyping one of them breaks reading data that was serialized
	/// before the change.
	/// </summary>
	[Serializable()]
	public class RateDetailsDataObject
	{
		/// <summary>
		/// The object identifier
		/// </summary>
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		/// <summary>
		/// Starts at Guid.Empty, so an object made by the parameterless constructor carries an
		/// empty identifier until OBID is set or the copying constructor runs.
		/// </summary>
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Creates a new RateDetailsDataObject based on an existing RateDetails.
		/// </summary>
		/// <param name="copyFrom">RateDetails to copy attribute values from.</param>
		public RateDetailsDataObject(RateDetails copyFrom)
		{
			// The identifier is copied without an IsNull check, unlike every attribute below; a
			// null copyFrom throws a NullReferenceException here, before any field is set.
			m_OBID = copyFrom.OBID;
			// Each attribute is taken only when its IsNull flag is false; otherwise the field
			// keeps its default. For example, a null YearEnd leaves m_YearEnd at 0 and a null
			// Model leaves m_Model null.
			if(!copyFrom.IsNull.CorrosionProtection) m_CorrosionProtection = copyFrom.CorrosionProtection;
			if(!copyFrom.IsNull.FixedPricePaintAndMaterials) m_FixedPricePaintAndMaterials = copyFrom.FixedPricePaintAndMaterials;
			if(!copyFrom.IsNull.FixedSoundryParts) m_FixedSoundryParts = copyFrom.FixedSoundryParts;
			if(!copyFrom.IsNull.LabourRate) m_LabourRate = copyFrom.LabourRate;
			if(!copyFrom.IsNull.LabourRate1) m_LabourRate1 = copyFrom.LabourRate1;
			if(!copyFrom.IsNull.LabourRate2) m_LabourRate2 = copyFrom.LabourRate2;
			if(!copyFrom.IsNull.LabourRate3) m_LabourRate3 = copyFrom.LabourRate3;
			if(!copyFrom.IsNull.LabourRate4) m_LabourRate4 = copyFrom.LabourRate4;
			if(!copyFrom.IsNull.LabourRate5) m_LabourRate5 = copyFrom.LabourRate5;
			if(!copyFrom.IsNull.LabourVATRate) m_LabourVATRate = copyFrom.LabourVATRate;
			if(!copyFrom.IsNull.MaterialVATRate) m_MaterialVATRate = copyFrom.MaterialVATRate;
			if(!copyFrom.IsNull.Model) m_Model = copyFrom.Model;
			if(!copyFrom.IsNull.OverallDiscountPcnt) m_OverallDiscountPcnt = copyFrom.OverallDiscountPcnt;
			if(!copyFrom.IsNull.PaintDiscount) m_PaintDiscount = copyFrom.PaintDiscount;
			if(!copyFrom.IsNull.PaintIndex) m_PaintIndex = copyFrom.PaintIndex;
			if(!copyFrom.IsNull.PaintMatSplitPcnt) m_PaintMatSplitPcnt = copyFrom.PaintMatSplitPcnt;
			if(!copyFrom.IsNull.PaintMatVATRate) m_PaintMatVATRate = copyFrom.PaintMatVATRate;
			if(!copyFrom.IsNull.PaintRate) m_PaintRate = copyFrom.PaintRate;
			if(!copyFrom.IsNull.PaintRate1) m_PaintRate1 = copyFrom.PaintRate1;
			if(!copyFrom.IsNull.PanMechLabourDiscount) m_PanMechLabourDiscount = copyFrom.PanMechLabourDiscount;
			if(!copyFrom.IsNull.PartsDiscountPcnt) m_PartsDiscountPcnt = copyFrom.PartsDiscountPcnt;
			if(!copyFrom.IsNull.PearlescentUpliftPcnt) m_PearlescentUpliftPcnt = copyFrom.PearlescentUpliftPcnt;
			if(!copyFrom.IsNull.RateCategory) m_RateCategory = copyFrom.RateCategory;
			if(!copyFrom.IsNull.SoundryPartsPcnt) m_SoundryPartsPcnt = copyFrom.SoundryPartsPcnt;
			if(!copyFrom.IsNull.TaxRate1) m_TaxRate1 = copyFrom.TaxRate1;
			if(!copyFrom.IsNull.TaxRate2) m_TaxRate2 = copyFrom.TaxRate2;
			if(!copyFrom.IsNull.YearBegin) m_YearBegin = copyFrom.YearBegin;
			if(!copyFrom.IsNull.YearEnd) m_YearEnd = copyFrom.YearEnd;
		}
		/// <summary>
		/// The initial values matter: any attribute the copying constructor skips keeps its default
		/// here, and CopyBack assigns that default to the target like any other value.
		/// </summary>
		private Currency m_CorrosionProtection;
		private Currency m_FixedPricePaintAndMaterials;
		private Currency m_FixedSoundryParts;
		private Currency m_LabourRate;
		private Currency m_LabourRate1;
		private Currency m_LabourRate2;
		private Currency m_LabourRate3;
		private Currency m_LabourRate4;
		private Currency m_LabourRate5;
		/// <summary>
		/// The double fields hold VAT, discount and percentage values in whatever scale the entity
		/// uses; no conversion or rounding happens in either direction.
		/// </summary>
		private double m_LabourVATRate;
		private double m_MaterialVATRate;
		private string m_Model;
		private double m_OverallDiscountPcnt;
		private double m_PaintDiscount;
		private double m_PaintIndex;
		private double m_PaintMatSplitPcnt;
		private double m_PaintMatVATRate;
		private Currency m_PaintRate;
		private Currency m_PaintRate1;
		private double m_PanMechLabourDiscount;
		private double m_PartsDiscountPcnt;
		private double m_PearlescentUpliftPcnt;
		private RateCategoryEnum m_RateCategory;
		private double m_SoundryPartsPcnt;
		private double m_TaxRate1;
		private double m_TaxRate2;
		private int m_YearBegin;
		private int m_YearEnd;

		/// <summary>
		/// Creates a new RateDetailsDataObject
		/// </summary>
		public RateDetailsDataObject()
		{
		}

		/// <summary>
		/// Copies the attribute data in this RateDetailsDataObject back to another RateDetails.
		/// </summary>
		/// <param name="copyTo">RateDetails to copy attribute values to.</param>
		public void CopyBack(RateDetails copyTo)
		{
			// The identifier goes into copyTo.OID.OBID, while the constructor reads copyFrom.OBID,
			// so a round trip relies on the entity exposing its key both ways.
			copyTo.OID.OBID = m_OBID;
			// Every attribute is assigned with no IsNull check, so fields skipped on the way in
			// are written out as defaults: a source whose TaxRate1 was null gives a target whose
			// TaxRate1 is 0.
			copyTo.CorrosionProtection = m_CorrosionProtection;
			copyTo.FixedPricePaintAndMaterials = m_FixedPricePaintAndMaterials;
			copyTo.FixedSoundryParts = m_FixedSoundryParts;
			copyTo.LabourRate = m_LabourRate;
			copyTo.LabourRate1 = m_LabourRate1;
			copyTo.LabourRate2 = m_LabourRate2;
			copyTo.LabourRate3 = m_LabourRate3;
			copyTo.LabourRate4 = m_LabourRate4;
			copyTo.LabourRate5 = m_LabourRate5;
			copyTo.LabourVATRate = m_LabourVATRate;
			copyTo.MaterialVATRate = m_MaterialVATRate;
			copyTo.Model = m_Model;
			copyTo.OverallDiscountPcnt = m_OverallDiscountPcnt;
			copyTo.PaintDiscount = m_PaintDiscount;
			copyTo.PaintIndex = m_PaintIndex;
			copyTo.PaintMatSplitPcnt = m_PaintMatSplitPcnt;
			copyTo.PaintMatVATRate = m_PaintMatVATRate;
			copyTo.PaintRate = m_PaintRate;
			copyTo.PaintRate1 = m_PaintRate1;
			copyTo.PanMechLabourDiscount = m_PanMechLabourDiscount;
			copyTo.PartsDiscountPcnt = m_PartsDiscountPcnt;
			copyTo.PearlescentUpliftPcnt = m_PearlescentUpliftPcnt;
			// When the source's RateCategory was null, m_RateCategory holds the enum's zero value,
			// and that value is written here whether or not RateCategoryEnum names a member for
			// zero.
			copyTo.RateCategory = m_RateCategory;
			copyTo.SoundryPartsPcnt = m_SoundryPartsPcnt;
			copyTo.TaxRate1 = m_TaxRate1;
			copyTo.TaxRate2 = m_TaxRate2;
			copyTo.YearBegin = m_YearBegin;
			copyTo.YearEnd = m_YearEnd;
		}

		/// <summary>
		/// These properties only wrap the backing fields, with no range or null checks, so negative
		/// percentages or out-of-range rates are stored exactly as given.
		/// </summary>
		public Currency CorrosionProtection
		{
			get { return m_CorrosionProtection; }
			set { m_CorrosionProtection = value; }
		}
		public Currency FixedPricePaintAndMaterials
		{
			get { return m_FixedPricePaintAndMaterials; }
			set { m_FixedPricePaintAndMaterials = value; }
		}
		public Currency FixedSoundryParts
		{
			get { return m_FixedSoundryParts; }
			set { m_FixedSoundryParts = value; }
		}
		public Currency LabourRate
		{
			get { return m_LabourRate; }
			set { m_LabourRate = value; }
		}
		public Currency LabourRate1
		{
			get { return m_LabourRate1; }
			set { m_LabourRate1 = value; }
		}
		public Currency LabourRate2
		{
			get { return m_LabourRate2; }
			set { m_LabourRate2 = value; }
		}
		public Currency LabourRate3
		{
			get { return m_LabourRate3; }
			set { m_LabourRate3 = value; }
		}
		public Currency LabourRate4
		{
			get { return m_LabourRate4; }
			set { m_LabourRate4 = value; }
		}
		public Currency LabourRate5
		{
			get { return m_LabourRate5; }
			set { m_LabourRate5 = value; }
		}
		public double LabourVATRate
		{
			get { return m_LabourVATRate; }
			set { m_LabourVATRate = value; }
		}
		public double MaterialVATRate
		{
			get { return m_MaterialVATRate; }
			set { m_MaterialVATRate = value; }
		}
		/// <summary>
		/// Can be null, either because it was set so or because the source entity's Model was null
		/// when this object was built.
		/// </summary>
		public string Model
		{
			get { return m_Model; }
			set { m_Model = value; }
		}
		public double OverallDiscountPcnt
		{
			get { return m_OverallDiscountPcnt; }
			set { m_OverallDiscountPcnt = value; }
		}
		public double PaintDiscount
		{
			get { return m_PaintDiscount; }
			set { m_PaintDiscount = value; }
		}
		public double PaintIndex
		{
			get { return m_PaintIndex; }
			set { m_PaintIndex = value; }
		}
		public double PaintMatSplitPcnt
		{
			get { return m_PaintMatSplitPcnt; }
			set { m_PaintMatSplitPcnt = value; }
		}
		public double PaintMatVATRate
		{
			get { return m_PaintMatVATRate; }
			set { m_PaintMatVATRate = value; }
		}
		public Currency PaintRate
		{
			get { return m_PaintRate; }
			set { m_PaintRate = value; }
		}
		public Currency PaintRate1
		{
			get { return m_PaintRate1; }
			set { m_PaintRate1 = value; }
		}
		public double PanMechLabourDiscount
		{
			get { return m_PanMechLabourDiscount; }
			set { m_PanMechLabourDiscount = value; }
		}
		public double PartsDiscountPcnt
		{
			get { return m_PartsDiscountPcnt; }
			set { m_PartsDiscountPcnt = value; }
		}
		public double PearlescentUpliftPcnt
		{
			get { return m_PearlescentUpliftPcnt; }
			set { m_PearlescentUpliftPcnt = value; }
		}
		public RateCategoryEnum RateCategory
		{
			get { return m_RateCategory; }
			set { m_RateCategory = value; }
		}
		public double SoundryPartsPcnt
		{
			get { return m_SoundryPartsPcnt; }
			set { m_SoundryPartsPcnt = value; }
		}
		public double TaxRate1
		{
			get { return m_TaxRate1; }
			set { m_TaxRate1 = value; }
		}
		public double TaxRate2
		{
			get { return m_TaxRate2; }
			set { m_TaxRate2 = value; }
		}
		/// <summary>
		/// YearBegin and YearEnd are independent ints: nothing here keeps YearBegin at or below
		/// YearEnd, and either one reads 0 when its source attribute was null.
		/// </summary>
		public int YearBegin
		{
			get { return m_YearBegin; }
			set { m_YearBegin = value; }
		}
		public int YearEnd
		{
			get { return m_YearEnd; }
			set { m_YearEnd = value; }
		}
	}
}
