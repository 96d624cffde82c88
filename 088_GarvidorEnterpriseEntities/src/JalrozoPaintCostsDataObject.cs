/*
 * Carries the paint cost figures of a JalrozoPaintCosts entity in serializable form: Currency
 * amounts for new-part and partial-part painting and for agreed special amounts and discounts,
 * with double percentages beside them. The copying constructor copies the identifier and every
 * field the entity marks as set. CopyBack writes all sixteen values and the identifier onto a
 * target entity. No total or discount is computed here; each value is stored and returned exactly
 * as given, so agreement between a total, its discount and its percentage depends on whoever set
 * them.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;
namespace Garvidor.Enterprise.Entities
{
[Serializable]
public class JalrozoPaintCostsDataObject
{
	public  Guid  OBID
	{
		get{ return m_OBID;}
		set{ m_OBID = value;}
	}
	private Guid  m_OBID = System.Guid.Empty ;
	/// <summary>
	/// Percentage held as a double and stored as given, so nothing here fixes whether ten percent
	/// arrives as 10 or 0.1.
	/// </summary>
	public double AgreedSpcDisPer
	{
		get{ return m_AgreedSpcDisPer;}
		set{ m_AgreedSpcDisPer = value;}
	}
	private double m_AgreedSpcDisPer;
	/// <summary>
	/// The Currency amounts here and below are plainly assigned in both directions; the class
	/// applies no rounding or conversion to them.
	/// </summary>
	public Currency AgreedSplAmount
	{
		get{ return m_AgreedSplAmount;}
		set{ m_AgreedSplAmount = value;}
	}
	private Currency m_AgreedSplAmount;
	public Currency AgreedSplDiscount
	{
		get{ return m_AgreedSplDiscount;}
		set{ m_AgreedSplDiscount = value;}
	}
	private Currency m_AgreedSplDiscount;
	public Currency AllNewPartPaintTotal
	{
		get{ return m_AllNewPartPaintTotal;}
		set{ m_AllNewPartPaintTotal = value;}
	}
	private Currency m_AllNewPartPaintTotal;
	public Currency NewpartPaintDiscnt
	{
		get{ return m_NewpartPaintDiscnt;}
		set{ m_NewpartPaintDiscnt = value;}
	}
	private Currency m_NewpartPaintDiscnt;
	/// <summary>
	/// Paired with NewpartPaintDiscnt, but the class never derives one from the other, so changing
	/// either leaves the other as it was.
	/// </summary>
	public double NewpartPaintDiscntper
	{
		get{ return m_NewpartPaintDiscntper;}
		set{ m_NewpartPaintDiscntper = value;}
	}
	private double m_NewpartPaintDiscntper;
	public Currency NewpartPaintTotal
	{
		get{ return m_NewpartPaintTotal;}
		set{ m_NewpartPaintTotal = value;}
	}
	private Currency m_NewpartPaintTotal;
	public Currency NewpartpainttotalNonDiscnt
	{
		get{ return m_NewpartpainttotalNonDiscnt;}
		set{ m_NewpartpainttotalNonDiscnt = value;}
	}
	private Currency m_NewpartpainttotalNonDiscnt;
	/// <summary>
	/// The four GT50 fields are copied independently of the plain partial-part fields; neither
	/// group is summed into the other here.
	/// </summary>
	public Currency PartialpartPaintDiscGT50
	{
		get{ return m_PartialpartPaintDiscGT50;}
		set{ m_PartialpartPaintDiscGT50 = value;}
	}
	private Currency m_PartialpartPaintDiscGT50;
	public Currency PartialpartPaintDiscnt
	{
		get{ return m_PartialpartPaintDiscnt;}
		set{ m_PartialpartPaintDiscnt = value;}
	}
	private Currency m_PartialpartPaintDiscnt;
	public double PartialpartPaintDiscountper
	{
		get{ return m_PartialpartPaintDiscountper;}
		set{ m_PartialpartPaintDiscountper = value;}
	}
	private double m_PartialpartPaintDiscountper;
	/// <summary>
	/// A double like the other percentage fields, so a missing value is copied as 0.0 and later
	/// written back as 0.0.
	/// </summary>
	public double PartialpartPaintDiscperGT50
	{
		get{ return m_PartialpartPaintDiscperGT50;}
		set{ m_PartialpartPaintDiscperGT50 = value;}
	}
	private double m_PartialpartPaintDiscperGT50;
	public Currency PartialpartPaintNonDiscGT50
	{
		get{ return m_PartialpartPaintNonDiscGT50;}
		set{ m_PartialpartPaintNonDiscGT50 = value;}
	}
	private Currency m_PartialpartPaintNonDiscGT50;
	public Currency PartialpartPaintNonDiscnt
	{
		get{ return m_PartialpartPaintNonDiscnt;}
		set{ m_PartialpartPaintNonDiscnt = value;}
	}
	private Currency m_PartialpartPaintNonDiscnt;
	public Currency PartialpartPaintTotal
	{
		get{ return m_PartialpartPaintTotal;}
		set{ m_PartialpartPaintTotal = value;}
	}
	private Currency m_PartialpartPaintTotal;
	public Currency PartialpartPaintTotalGT50
	{
		get{ return m_PartialpartPaintTotalGT50;}
		set{ m_PartialpartPaintTotalGT50 = value;}
	}
	private Currency m_PartialpartPaintTotalGT50;

	/// <summary>
	/// Each field is tested on its own IsNull flag, so an entity with only PartialpartPaintTotal
	/// set produces an object whose other fifteen values remain at their defaults, 0.0 for the
	/// doubles. A null copyFrom throws NullReferenceException at the first line.
	/// </summary>
	public JalrozoPaintCostsDataObject( JalrozoPaintCosts copyFrom )
	{
		m_OBID = copyFrom.OBID;
		if ( !copyFrom.IsNull.AgreedSpcDisPer ) m_AgreedSpcDisPer = copyFrom.AgreedSpcDisPer;
		if ( !copyFrom.IsNull.AgreedSplAmount ) m_AgreedSplAmount = copyFrom.AgreedSplAmount;
		if ( !copyFrom.IsNull.AgreedSplDiscount ) m_AgreedSplDiscount = copyFrom.AgreedSplDiscount;
		if ( !copyFrom.IsNull.AllNewPartPaintTotal ) m_AllNewPartPaintTotal = copyFrom.AllNewPartPaintTotal;
		if ( !copyFrom.IsNull.NewpartPaintDiscnt ) m_NewpartPaintDiscnt = copyFrom.NewpartPaintDiscnt;
		if ( !copyFrom.IsNull.NewpartPaintDiscntper ) m_NewpartPaintDiscntper = copyFrom.NewpartPaintDiscntper;
		if ( !copyFrom.IsNull.NewpartPaintTotal ) m_NewpartPaintTotal = copyFrom.NewpartPaintTotal;
		if ( !copyFrom.IsNull.NewpartpainttotalNonDiscnt ) m_NewpartpainttotalNonDiscnt = copyFrom.NewpartpainttotalNonDiscnt;
		if ( !copyFrom.IsNull.PartialpartPaintDiscGT50 ) m_PartialpartPaintDiscGT50 = copyFrom.PartialpartPaintDiscGT50;
		if ( !copyFrom.IsNull.PartialpartPaintDiscnt ) m_PartialpartPaintDiscnt = copyFrom.PartialpartPaintDiscnt;
		if ( !copyFrom.IsNull.PartialpartPaintDiscountper ) m_PartialpartPaintDiscountper = copyFrom.PartialpartPaintDiscountper;
		if ( !copyFrom.IsNull.PartialpartPaintDiscperGT50 ) m_PartialpartPaintDiscperGT50 = copyFrom.PartialpartPaintDiscperGT50;
		if ( !copyFrom.IsNull.PartialpartPaintNonDiscGT50 ) m_PartialpartPaintNonDiscGT50 = copyFrom.PartialpartPaintNonDiscGT50;
		if ( !copyFrom.IsNull.PartialpartPaintNonDiscnt ) m_PartialpartPaintNonDiscnt = copyFrom.PartialpartPaintNonDiscnt;
		if ( !copyFrom.IsNull.PartialpartPaintTotal ) m_PartialpartPaintTotal = copyFrom.PartialpartPaintTotal;
		if ( !copyFrom.IsNull.PartialpartPaintTotalGT50 ) m_PartialpartPaintTotalGT50 = copyFrom.PartialpartPaintTotalGT50;
	}


	public JalrozoPaintCostsDataObject() 
	{
	}

	/// <summary>
	/// Writes all sixteen values whether or not they were copied in, so a round trip turns each
	/// unset percentage into 0.0 on copyTo; to keep a target's own values, set them on this object
	/// first. The identifier goes into copyTo.OID.OBID.
	/// </summary>
	public void CopyBack( JalrozoPaintCosts copyTo )
	{
		copyTo.OID.OBID = m_OBID;
		copyTo.AgreedSpcDisPer = m_AgreedSpcDisPer;
		copyTo.AgreedSplAmount = m_AgreedSplAmount;
		copyTo.AgreedSplDiscount = m_AgreedSplDiscount;
		copyTo.AllNewPartPaintTotal = m_AllNewPartPaintTotal;
		copyTo.NewpartPaintDiscnt = m_NewpartPaintDiscnt;
		copyTo.NewpartPaintDiscntper = m_NewpartPaintDiscntper;
		copyTo.NewpartPaintTotal = m_NewpartPaintTotal;
		copyTo.NewpartpainttotalNonDiscnt = m_NewpartpainttotalNonDiscnt;
		copyTo.PartialpartPaintDiscGT50 = m_PartialpartPaintDiscGT50;
		copyTo.PartialpartPaintDiscnt = m_PartialpartPaintDiscnt;
		copyTo.PartialpartPaintDiscountper = m_PartialpartPaintDiscountper;
		copyTo.PartialpartPaintDiscperGT50 = m_PartialpartPaintDiscperGT50;
		copyTo.PartialpartPaintNonDiscGT50 = m_PartialpartPaintNonDiscGT50;
		copyTo.PartialpartPaintNonDiscnt = m_PartialpartPaintNonDiscnt;
		copyTo.PartialpartPaintTotal = m_PartialpartPaintTotal;
		copyTo.PartialpartPaintTotalGT50 = m_PartialpartPaintTotalGT50;
	}
}
}
