/*
 * Holds one JalrozoPaint row: its identifier, description, guide number, manufacturer code, repair
 * type, discountable flag, and both the regular and the discounted Currency price. The copying
 * constructor takes only the fields the entity marks as set, and CopyBack returns every field to
 * an entity.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;
namespace Garvidor.Enterprise.Entities
{
[Serializable]
public class JalrozoPaintDataObject
{
	public  Guid  OBID
	{
		get{ return m_OBID;}
		set{ m_OBID = value;}
	}
	private Guid  m_OBID = System.Guid.Empty ;
	public string Description
	{
		get{ return m_Description;}
		set{ m_Description = value;}
	}
	private string m_Description;
	public bool Discountable
	{
		get{ return m_Discountable;}
		set{ m_Discountable = value;}
	}
	private bool m_Discountable;
	public Currency DiscountedPaintPrice
	{
		get{ return m_DiscountedPaintPrice;}
		set{ m_DiscountedPaintPrice = value;}
	}
	private Currency m_DiscountedPaintPrice;
	public int GuideNumber
	{
		get{ return m_GuideNumber;}
		set{ m_GuideNumber = value;}
	}
	private int m_GuideNumber;
	public string ManufCode
	{
		get{ return m_ManufCode;}
		set{ m_ManufCode = value;}
	}
	private string m_ManufCode;
	public Currency PaintPrice
	{
		get{ return m_PaintPrice;}
		set{ m_PaintPrice = value;}
	}
	private Currency m_PaintPrice;

	public RepairMethodEnum RepairType
	{
		get{ return m_RepairType;}
		set{ m_RepairType = value;}
	}
	private RepairMethodEnum m_RepairType;

	/// <summary>
	/// A field whose IsNull flag is true is left at its default: false for Discountable, 0 for
	/// GuideNumber and the value 0 of RepairMethodEnum for RepairType. Copying from an entity with
	/// a null Discountable therefore yields false, which cannot be told apart from a stored false.
	/// </summary>
	public JalrozoPaintDataObject( JalrozoPaint copyFrom )
	{
		m_OBID = copyFrom.OBID;
		if ( !copyFrom.IsNull.Description ) m_Description = copyFrom.Description;
		if ( !copyFrom.IsNull.Discountable ) m_Discountable = copyFrom.Discountable;
		if ( !copyFrom.IsNull.DiscountedPaintPrice ) m_DiscountedPaintPrice = copyFrom.DiscountedPaintPrice;
		if ( !copyFrom.IsNull.GuideNumber ) m_GuideNumber = copyFrom.GuideNumber;
		if ( !copyFrom.IsNull.ManufCode ) m_ManufCode = copyFrom.ManufCode;
		if ( !copyFrom.IsNull.PaintPrice ) m_PaintPrice = copyFrom.PaintPrice;
		if ( !copyFrom.IsNull.RepairType ) m_RepairType = copyFrom.RepairType;
	}


	public JalrozoPaintDataObject() 
	{
	}

	/// <summary>
	/// Assigns every field in declared order, defaults included, and puts OBID into
	/// copyTo.OID.OBID.
	/// </summary>
	public void CopyBack( JalrozoPaint copyTo )
	{
		copyTo.OID.OBID = m_OBID;
		copyTo.Description = m_Description;
		copyTo.Discountable = m_Discountable;
		copyTo.DiscountedPaintPrice = m_DiscountedPaintPrice;
		copyTo.GuideNumber = m_GuideNumber;
		copyTo.ManufCode = m_ManufCode;
		copyTo.PaintPrice = m_PaintPrice;
		copyTo.RepairType = m_RepairType;
	}
}
}
