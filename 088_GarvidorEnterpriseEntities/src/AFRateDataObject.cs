/*
 * Carries an AFRate's rate card between the entity and a serializable form: the company link, the
 * Currency amounts for labour, paint and fixed charges, the double rates and discounts, and the
 * name and notes. The copy constructor takes the OBID and each value whose IsNull flag is clear.
 * CopyBack pushes every field into a target AFRate, with the OBID going through its OID. Values
 * flagged null on the way in therefore come back as their type's default, not as nulls. Between
 * the two calls the properties are plain get/set with no checks, so any value set on them is
 * written back unchanged.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Caching;

namespace Garvidor.Enterprise.Entities
{
#region DataObject 

	//******************************************************************************
	// CLASS:		AFRateDataObject
	//******************************************************************************

	[Serializable()]
	public class AFRateDataObject 
	{
	

		/// <summary>
		/// Reads copyFrom field by field and dereferences it at once, so a null copyFrom throws
		/// NullReferenceException before any field is set.
		/// </summary>
		public AFRateDataObject(AFRate copyFrom)
		{
			// The OBID is copied without an IsNull test, so it is taken even when every other
			// value on the entity is flagged null.
			m_OBID = copyFrom.OBID;  
      
			// Each guard leaves its field at the type default when the entity flags the value
			// null: Guid.Empty for Company_OBID, 0.0 for the double rates, null for Name and
			// Notes, and default(Currency) for the money fields.
			if (!copyFrom.IsNull.Company_OBID)
				  m_Company_OBID = copyFrom.Company_OBID;
			if (!copyFrom.IsNull.CorrosionProtection)
				  m_CorrosionProtection = copyFrom.CorrosionProtection;
			if (!copyFrom.IsNull.FixedPricePaintAndMaterials)
				  m_FixedPricePaintAndMaterials = copyFrom.FixedPricePaintAndMaterials;
			if (!copyFrom.IsNull.FixedSundryParts)
				  m_FixedSundryParts = copyFrom.FixedSundryParts;
			if (!copyFrom.IsNull.LabourRate)
				  m_LabourRate = copyFrom.LabourRate;
			// LabourRate through LabourRate5 are read as five separate values, so one being
			// flagged null does not affect the others.
			if (!copyFrom.IsNull.LabourRate2)
				  m_LabourRate2 = copyFrom.LabourRate2;
			if (!copyFrom.IsNull.LabourRate3)
				  m_LabourRate3 = copyFrom.LabourRate3;
			if (!copyFrom.IsNull.LabourRate4)
				  m_LabourRate4 = copyFrom.LabourRate4;
			if (!copyFrom.IsNull.LabourRate5)
				  m_LabourRate5 = copyFrom.LabourRate5;
			if (!copyFrom.IsNull.LabourVATRate)
				  m_LabourVATRate = copyFrom.LabourVATRate;
			if (!copyFrom.IsNull.MaterialVATRate)
				  m_MaterialVATRate = copyFrom.MaterialVATRate;
			if (!copyFrom.IsNull.Name)
				  m_Name = copyFrom.Name;
			if (!copyFrom.IsNull.Notes)
				  m_Notes = copyFrom.Notes;
			if (!copyFrom.IsNull.OverallDiscountPcnt)
				  m_OverallDiscountPcnt = copyFrom.OverallDiscountPcnt;
			if (!copyFrom.IsNull.PaintDiscount)
				  m_PaintDiscount = copyFrom.PaintDiscount;
			if (!copyFrom.IsNull.PaintIndex)
				  m_PaintIndex = copyFrom.PaintIndex;
			if (!copyFrom.IsNull.PaintMatSplitPcnt)
				  m_PaintMatSplitPcnt = copyFrom.PaintMatSplitPcnt;
			if (!copyFrom.IsNull.PaintMatVATRate)
				  m_PaintMatVATRate = copyFrom.PaintMatVATRate;
			if (!copyFrom.IsNull.PaintRate)
				  m_PaintRate = copyFrom.PaintRate;
			if (!copyFrom.IsNull.PaintRate2)
				  m_PaintRate2 = copyFrom.PaintRate2;
			if (!copyFrom.IsNull.PanMechLabourDiscnt)
				  m_PanMechLabourDiscnt = copyFrom.PanMechLabourDiscnt;
			if (!copyFrom.IsNull.PartsDiscountPcnt)
				  m_PartsDiscountPcnt = copyFrom.PartsDiscountPcnt;
			if (!copyFrom.IsNull.PearlescentUpliftPcnt)
				  m_PearlescentUpliftPcnt = copyFrom.PearlescentUpliftPcnt;
			if (!copyFrom.IsNull.SundryPartsPcnt)
				  m_SundryPartsPcnt = copyFrom.SundryPartsPcnt;
			// Example: an entity with TaxRate1 set to 17.5 and TaxRate2 flagged null yields
			// m_TaxRate1 = 17.5 and m_TaxRate2 = 0.0.
			if (!copyFrom.IsNull.TaxRate1)
				  m_TaxRate1 = copyFrom.TaxRate1;
			if (!copyFrom.IsNull.TaxRate2)
				  m_TaxRate2 = copyFrom.TaxRate2;
		}
    
		/// <summary>
		/// Leaves every field at its default, including OBID as Guid.Empty. The properties must be
		/// filled before CopyBack if the target is to get real values.
		/// </summary>
		public AFRateDataObject ()
		{

		}

		/// <summary>
		/// Assigns all 27 values with no IsNull checks, so it overwrites every field of copyTo. A
		/// field never set here, or skipped in the constructor, lands as its default, for instance
		/// a null Notes or a 0.0 discount.
		/// </summary>
		public void CopyBack(AFRate copyTo)
		{
			// The identifier is written through copyTo.OID, whereas the constructor read it from
			// copyFrom.OBID.
			copyTo.OID.OBID = m_OBID;
			copyTo.Company_OBID = m_Company_OBID;
			copyTo.CorrosionProtection = m_CorrosionProtection;
			copyTo.FixedPricePaintAndMaterials = m_FixedPricePaintAndMaterials;
			copyTo.FixedSundryParts = m_FixedSundryParts;
			copyTo.LabourRate = m_LabourRate;
			copyTo.LabourRate2 = m_LabourRate2;
			copyTo.LabourRate3 = m_LabourRate3;
			copyTo.LabourRate4 = m_LabourRate4;
			copyTo.LabourRate5 = m_LabourRate5;
			copyTo.LabourVATRate = m_LabourVATRate;
			copyTo.MaterialVATRate = m_MaterialVATRate;
			copyTo.Name = m_Name;
			copyTo.Notes = m_Notes;
			copyTo.OverallDiscountPcnt = m_OverallDiscountPcnt;
			copyTo.PaintDiscount = m_PaintDiscount;
			copyTo.PaintIndex = m_PaintIndex;
			copyTo.PaintMatSplitPcnt = m_PaintMatSplitPcnt;
			copyTo.PaintMatVATRate = m_PaintMatVATRate;
			copyTo.PaintRate = m_PaintRate;
			copyTo.PaintRate2 = m_PaintRate2;
			copyTo.PanMechLabourDiscnt = m_PanMechLabourDiscnt;
			copyTo.PartsDiscountPcnt = m_PartsDiscountPcnt;
			copyTo.PearlescentUpliftPcnt = m_PearlescentUpliftPcnt;
			copyTo.SundryPartsPcnt = m_SundryPartsPcnt;
			copyTo.TaxRate1 = m_TaxRate1;
			copyTo.TaxRate2 = m_TaxRate2;
		}
    
    
		 /// <summary>
		 /// Starts as Guid.Empty, which is the value CopyBack writes when neither the constructor
		 /// nor the setter supplied an identifier.
		 /// </summary>
		 private Guid m_OBID = Guid.Empty;

         public Guid OBID
         {
             get { return m_OBID; }
             set { m_OBID = value; }
         }
    
		 /// <summary>
		 /// Guid.Empty here can mean three things: the source held Guid.Empty, the source flagged
		 /// the value null, or the value was never read.
		 /// </summary>
		 private Guid m_Company_OBID;
		
		 public Guid Company_OBID
		 {
			 get { return m_Company_OBID; }
			 set { m_Company_OBID = value; }
		 }
		 
		 /// <summary>
		 /// The Currency fields hold the amounts exactly as read; this class does no rounding or
		 /// conversion.
		 /// </summary>
		 private Currency m_CorrosionProtection;
		
		 public Currency CorrosionProtection
		 {
			 get { return m_CorrosionProtection; }
			 set { m_CorrosionProtection = value; }
		 }
		 
		 private Currency m_FixedPricePaintAndMaterials;
		
		 public Currency FixedPricePaintAndMaterials
		 {
			 get { return m_FixedPricePaintAndMaterials; }
			 set { m_FixedPricePaintAndMaterials = value; }
		 }
		 
		 private Currency m_FixedSundryParts;
		
		 public Currency FixedSundryParts
		 {
			 get { return m_FixedSundryParts; }
			 set { m_FixedSundryParts = value; }
		 }
		 
		 private Currency m_LabourRate;
		
		 public Currency LabourRate
		 {
			 get { return m_LabourRate; }
			 set { m_LabourRate = value; }
		 }
		 
		 private Currency m_LabourRate2;
		
		 public Currency LabourRate2
		 {
			 get { return m_LabourRate2; }
			 set { m_LabourRate2 = value; }
		 }
		 
		 private Currency m_LabourRate3;
		
		 public Currency LabourRate3
		 {
			 get { return m_LabourRate3; }
			 set { m_LabourRate3 = value; }
		 }
		 
		 private Currency m_LabourRate4;
		
		 public Currency LabourRate4
		 {
			 get { return m_LabourRate4; }
			 set { m_LabourRate4 = value; }
		 }
		 
		 private Currency m_LabourRate5;
		
		 public Currency LabourRate5
		 {
			 get { return m_LabourRate5; }
			 set { m_LabourRate5 = value; }
		 }
		 
		 /// <summary>
		 /// The VAT, discount, index and Pcnt values are doubles, stored and written back as they
		 /// are. A 0.0 here cannot be told apart from a value that was flagged null.
		 /// </summary>
		 private double m_LabourVATRate;
		
		 public double LabourVATRate
		 {
			 get { return m_LabourVATRate; }
			 set { m_LabourVATRate = value; }
		 }
		 
		 private double m_MaterialVATRate;
		
		 public double MaterialVATRate
		 {
			 get { return m_MaterialVATRate; }
			 set { m_MaterialVATRate = value; }
		 }
		 
		 private string m_Name;
		
		 public string Name
		 {
			 get { return m_Name; }
			 set { m_Name = value; }
		 }
		 
		 private string m_Notes;
		
		 public string Notes
		 {
			 get { return m_Notes; }
			 set { m_Notes = value; }
		 }
		 
		 private double m_OverallDiscountPcnt;
		
		 public double OverallDiscountPcnt
		 {
			 get { return m_OverallDiscountPcnt; }
			 set { m_OverallDiscountPcnt = value; }
		 }
		 
		 private double m_PaintDiscount;
		
		 public double PaintDiscount
		 {
			 get { return m_PaintDiscount; }
			 set { m_PaintDiscount = value; }
		 }
		 
		 private double m_PaintIndex;
		
		 public double PaintIndex
		 {
			 get { return m_PaintIndex; }
			 set { m_PaintIndex = value; }
		 }
		 
		 private double m_PaintMatSplitPcnt;
		
		 public double PaintMatSplitPcnt
		 {
			 get { return m_PaintMatSplitPcnt; }
			 set { m_PaintMatSplitPcnt = value; }
		 }
		 
		 private double m_PaintMatVATRate;
		
		 public double PaintMatVATRate
		 {
			 get { return m_PaintMatVATRate; }
			 set { m_PaintMatVATRate = value; }
		 }
		 
		 private Currency m_PaintRate;
		
		 public Currency PaintRate
		 {
			 get { return m_PaintRate; }
			 set { m_PaintRate = value; }
		 }
		 
		 private Currency m_PaintRate2;
		
		 public Currency PaintRate2
		 {
			 get { return m_PaintRate2; }
			 set { m_PaintRate2 = value; }
		 }
		 
		 private double m_PanMechLabourDiscnt;
		
		 public double PanMechLabourDiscnt
		 {
			 get { return m_PanMechLabourDiscnt; }
			 set { m_PanMechLabourDiscnt = value; }
		 }
		 
		 private double m_PartsDiscountPcnt;
		
		 public double PartsDiscountPcnt
		 {
			 get { return m_PartsDiscountPcnt; }
			 set { m_PartsDiscountPcnt = value; }
		 }
		 
		 private double m_PearlescentUpliftPcnt;
		
		 public double PearlescentUpliftPcnt
		 {
			 get { return m_PearlescentUpliftPcnt; }
			 set { m_PearlescentUpliftPcnt = value; }
		 }
		 
		 private double m_SundryPartsPcnt;
		
		 public double SundryPartsPcnt
		 {
			 get { return m_SundryPartsPcnt; }
			 set { m_SundryPartsPcnt = value; }
		 }
		 
		 private double m_TaxRate1;
		
		 public double TaxRate1
		 {
			 get { return m_TaxRate1; }
			 set { m_TaxRate1 = value; }
		 }
		 
		 /// <summary>
		 /// Like every field, TaxRate2 has no range check, so a negative or over-large value set
		 /// here passes to the entity as it is.
		 /// </summary>
		 private double m_TaxRate2;
		
		 public double TaxRate2
		 {
			 get { return m_TaxRate2; }
			 set { m_TaxRate2 = value; }
		 }
		 

	}

#endregion

}
