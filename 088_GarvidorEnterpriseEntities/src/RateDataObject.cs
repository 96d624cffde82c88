/*
 * Carries a serializable copy of a Rate entity's twenty-seven pricing values. Discounts,
 * percentages, VAT and tax rates are held as double, and labour, paint and fixed-price amounts are
 * held as Currency. The copying constructor always reads the identifier, and reads every other
 * value only when the entity's matching IsNull flag is clear, so a skipped value keeps the field's
 * initial value. CopyBack writes all of them back in one pass without consulting any flag. Nothing
 * in this class computes with the values or checks their ranges.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	[Serializable()]
	public class RateDataObject
	{
		/// <summary>
		/// Each IsNull check guards exactly one assignment, so the order of these lines does not
		/// matter. Adding a rate means adding a field, a property, a line here and a matching line
		/// in CopyBack. A null copyFrom throws on the first line.
		/// </summary>
		public RateDataObject (Rate copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (! copyFrom.IsNull.AgreedSplDiscount) m_AgreedSplDiscount = copyFrom.AgreedSplDiscount;
			if (! copyFrom.IsNull.CorrosionProtection) m_CorrosionProtection = copyFrom.CorrosionProtection;
			if (! copyFrom.IsNull.FixedPricePaintAndMaterials) m_FixedPricePaintAndMaterials = copyFrom.FixedPricePaintAndMaterials;
			if (! copyFrom.IsNull.FixedSundryParts) m_FixedSundryParts = copyFrom.FixedSundryParts;
			// The six labour rates are copied independently, so a null LabourRate3 leaves
			// m_LabourRate3 at its initial value while the others are still copied.
			if (! copyFrom.IsNull.LabourRate) m_LabourRate = copyFrom.LabourRate;
			if (! copyFrom.IsNull.LabourRate2) m_LabourRate2 = copyFrom.LabourRate2;
			if (! copyFrom.IsNull.LabourRate3) m_LabourRate3 = copyFrom.LabourRate3;
			if (! copyFrom.IsNull.LabourRate4) m_LabourRate4 = copyFrom.LabourRate4;
			if (! copyFrom.IsNull.LabourRate5) m_LabourRate5 = copyFrom.LabourRate5;
			if (! copyFrom.IsNull.LabourRate6) m_LabourRate6 = copyFrom.LabourRate6;
			// VAT rates are plain doubles taken as they are. No scaling between a fraction and a
			// percentage happens here, so a stored 20 and a stored 0.2 both pass through
			// unchanged.
			if (! copyFrom.IsNull.LabourVATRate) m_LabourVATRate = copyFrom.LabourVATRate;
			if (! copyFrom.IsNull.MaterialVATRate) m_MaterialVATRate = copyFrom.MaterialVATRate;
			if (! copyFrom.IsNull.OverallDiscountPcnt) m_OverallDiscountPcnt = copyFrom.OverallDiscountPcnt;
			if (! copyFrom.IsNull.PaintDiscount) m_PaintDiscount = copyFrom.PaintDiscount;
			if (! copyFrom.IsNull.PaintIndex) m_PaintIndex = copyFrom.PaintIndex;
			if (! copyFrom.IsNull.PaintMatSplitPcnt) m_PaintMatSplitPcnt = copyFrom.PaintMatSplitPcnt;
			if (! copyFrom.IsNull.PaintMatVATRate) m_PaintMatVATRate = copyFrom.PaintMatVATRate;
			// PaintRate and PaintRate2 are Currency values copied under separate flags,
			// independently of the double-typed paint discounts and percentages around them.
			if (! copyFrom.IsNull.PaintRate) m_PaintRate = copyFrom.PaintRate;
			if (! copyFrom.IsNull.PaintRate2) m_PaintRate2 = copyFrom.PaintRate2;
			if (! copyFrom.IsNull.PanMechLabourDiscnt) m_PanMechLabourDiscnt = copyFrom.PanMechLabourDiscnt;
			if (! copyFrom.IsNull.PartialPaintDiscount) m_PartialPaintDiscount = copyFrom.PartialPaintDiscount;
			// PartialPaintDiscount and PartialPaintDiscountGT50 are held in separate fields and
			// copied under separate flags, and neither is derived from the other.
			if (! copyFrom.IsNull.PartialPaintDiscountGT50) m_PartialPaintDiscountGT50 = copyFrom.PartialPaintDiscountGT50;
			if (! copyFrom.IsNull.PartsDiscountPcnt) m_PartsDiscountPcnt = copyFrom.PartsDiscountPcnt;
			if (! copyFrom.IsNull.PearlescentUpliftPcnt) m_PearlescentUpliftPcnt = copyFrom.PearlescentUpliftPcnt;
			if (! copyFrom.IsNull.SundryPartsPcnt) m_SundryPartsPcnt = copyFrom.SundryPartsPcnt;
			if (! copyFrom.IsNull.TaxRate1) m_TaxRate1 = copyFrom.TaxRate1;
			if (! copyFrom.IsNull.TaxRate2) m_TaxRate2 = copyFrom.TaxRate2;
		}
		/// <summary>
		/// Leaves every double at 0.0 and OBID at Guid.Empty until the setters are called.
		/// </summary>
		public RateDataObject ()
		{
		}
		
		/// <summary>
		/// Assigns every property, including those the constructor skipped. A Rate whose
		/// PaintDiscount was null therefore receives 0.0, and a skipped Currency field receives
		/// whatever its field held at construction.
		/// </summary>
		public void CopyBack (Rate copyTo)
		{
			// copyTo must not be null, and the identifier goes through copyTo.OID whereas the
			// constructor reads copyFrom.OBID.
			copyTo.OID.OBID = m_OBID;
			copyTo.AgreedSplDiscount = m_AgreedSplDiscount;
			copyTo.CorrosionProtection = m_CorrosionProtection;
			copyTo.FixedPricePaintAndMaterials = m_FixedPricePaintAndMaterials;
			copyTo.FixedSundryParts = m_FixedSundryParts;
			copyTo.LabourRate = m_LabourRate;
			copyTo.LabourRate2 = m_LabourRate2;
			copyTo.LabourRate3 = m_LabourRate3;
			copyTo.LabourRate4 = m_LabourRate4;
			copyTo.LabourRate5 = m_LabourRate5;
			copyTo.LabourRate6 = m_LabourRate6;
			copyTo.LabourVATRate = m_LabourVATRate;
			copyTo.MaterialVATRate = m_MaterialVATRate;
			copyTo.OverallDiscountPcnt = m_OverallDiscountPcnt;
			copyTo.PaintDiscount = m_PaintDiscount;
			copyTo.PaintIndex = m_PaintIndex;
			copyTo.PaintMatSplitPcnt = m_PaintMatSplitPcnt;
			copyTo.PaintMatVATRate = m_PaintMatVATRate;
			copyTo.PaintRate = m_PaintRate;
			copyTo.PaintRate2 = m_PaintRate2;
			copyTo.PanMechLabourDiscnt = m_PanMechLabourDiscnt;
			copyTo.PartialPaintDiscount = m_PartialPaintDiscount;
			copyTo.PartialPaintDiscountGT50 = m_PartialPaintDiscountGT50;
			copyTo.PartsDiscountPcnt = m_PartsDiscountPcnt;
			copyTo.PearlescentUpliftPcnt = m_PearlescentUpliftPcnt;
			copyTo.SundryPartsPcnt = m_SundryPartsPcnt;
			copyTo.TaxRate1 = m_TaxRate1;
			copyTo.TaxRate2 = m_TaxRate2;
		}
		                
		public System.Guid OBID 
		{
			get { return m_OBID; }
			set { 
				m_OBID = value; 
			}
		}
		private System.Guid m_OBID = System.Guid.Empty;
		
		/// <summary>
		/// Double fields start at 0.0, and that is the value written back for any rate that was
		/// null on the source.
		/// </summary>
		double m_AgreedSplDiscount;
        
		/// <summary>
		/// Currency fields are only ever assigned; nothing here reads, rounds or converts a
		/// Currency value.
		/// </summary>
		Currency m_CorrosionProtection;
        
		Currency m_FixedPricePaintAndMaterials;
        
		Currency m_FixedSundryParts;
        
		Currency m_LabourRate;
        
		Currency m_LabourRate2;
        
		Currency m_LabourRate3;
        
		Currency m_LabourRate4;
        
		Currency m_LabourRate5;
        
		Currency m_LabourRate6;
        
		double m_LabourVATRate;
        
		double m_MaterialVATRate;
        
		double m_OverallDiscountPcnt;
        
		double m_PaintDiscount;
        
		double m_PaintIndex;
        
		double m_PaintMatSplitPcnt;
        
		double m_PaintMatVATRate;
        
		Currency m_PaintRate;
        
		Currency m_PaintRate2;
        
		double m_PanMechLabourDiscnt;
        
		double m_PartialPaintDiscount;
        
		double m_PartialPaintDiscountGT50;
        
		double m_PartsDiscountPcnt;
        
		double m_PearlescentUpliftPcnt;
        
		double m_SundryPartsPcnt;
        
		/// <summary>
		/// TaxRate1 and TaxRate2 are independent doubles with no link to the VAT fields above.
		/// </summary>
		double m_TaxRate1;
        
		double m_TaxRate2;

		public double AgreedSplDiscount 
		{
			get { return m_AgreedSplDiscount; }
			set {  
				m_AgreedSplDiscount = value; 
			}
		}
		public Currency CorrosionProtection 
		{
			get { return m_CorrosionProtection; }
			set {  
				m_CorrosionProtection = value; 
			}
		}
		public Currency FixedPricePaintAndMaterials 
		{
			get { return m_FixedPricePaintAndMaterials; }
			set {  
				m_FixedPricePaintAndMaterials = value; 
			}
		}
		public Currency FixedSundryParts 
		{
			get { return m_FixedSundryParts; }
			set {  
				m_FixedSundryParts = value; 
			}
		}
		public Currency LabourRate 
		{
			get { return m_LabourRate; }
			set {  
				m_LabourRate = value; 
			}
		}
		public Currency LabourRate2 
		{
			get { return m_LabourRate2; }
			set {  
				m_LabourRate2 = value; 
			}
		}
		public Currency LabourRate3 
		{
			get { return m_LabourRate3; }
			set {  
				m_LabourRate3 = value; 
			}
		}
		public Currency LabourRate4 
		{
			get { return m_LabourRate4; }
			set {  
				m_LabourRate4 = value; 
			}
		}
		public Currency LabourRate5 
		{
			get { return m_LabourRate5; }
			set {  
				m_LabourRate5 = value; 
			}
		}
		public Currency LabourRate6 
		{
			get { return m_LabourRate6; }
			set {  
				m_LabourRate6 = value; 
			}
		}
		public double LabourVATRate 
		{
			get { return m_LabourVATRate; }
			set {  
				m_LabourVATRate = value; 
			}
		}
		public double MaterialVATRate 
		{
			get { return m_MaterialVATRate; }
			set {  
				m_MaterialVATRate = value; 
			}
		}
		public double OverallDiscountPcnt 
		{
			get { return m_OverallDiscountPcnt; }
			set {  
				m_OverallDiscountPcnt = value; 
			}
		}
		public double PaintDiscount 
		{
			get { return m_PaintDiscount; }
			set {  
				m_PaintDiscount = value; 
			}
		}
		public double PaintIndex 
		{
			get { return m_PaintIndex; }
			set {  
				m_PaintIndex = value; 
			}
		}
		public double PaintMatSplitPcnt 
		{
			get { return m_PaintMatSplitPcnt; }
			set {  
				m_PaintMatSplitPcnt = value; 
			}
		}
		public double PaintMatVATRate 
		{
			get { return m_PaintMatVATRate; }
			set {  
				m_PaintMatVATRate = value; 
			}
		}
		public Currency PaintRate 
		{
			get { return m_PaintRate; }
			set {  
				m_PaintRate = value; 
			}
		}
		public Currency PaintRate2 
		{
			get { return m_PaintRate2; }
			set {  
				m_PaintRate2 = value; 
			}
		}
		public double PanMechLabourDiscnt 
		{
			get { return m_PanMechLabourDiscnt; }
			set {  
				m_PanMechLabourDiscnt = value; 
			}
		}
		public double PartialPaintDiscount 
		{
			get { return m_PartialPaintDiscount; }
			set {  
				m_PartialPaintDiscount = value; 
			}
		}
		public double PartialPaintDiscountGT50 
		{
			get { return m_PartialPaintDiscountGT50; }
			set {  
				m_PartialPaintDiscountGT50 = value; 
			}
		}
		public double PartsDiscountPcnt 
		{
			get { return m_PartsDiscountPcnt; }
			set {  
				m_PartsDiscountPcnt = value; 
			}
		}
		public double PearlescentUpliftPcnt 
		{
			get { return m_PearlescentUpliftPcnt; }
			set {  
				m_PearlescentUpliftPcnt = value; 
			}
		}
		public double SundryPartsPcnt 
		{
			get { return m_SundryPartsPcnt; }
			set {  
				m_SundryPartsPcnt = value; 
			}
		}
		public double TaxRate1 
		{
			get { return m_TaxRate1; }
			set {  
				m_TaxRate1 = value; 
			}
		}
		public double TaxRate2 
		{
			get { return m_TaxRate2; }
			set {  
				m_TaxRate2 = value; 
			}
		}
		
	}
}
