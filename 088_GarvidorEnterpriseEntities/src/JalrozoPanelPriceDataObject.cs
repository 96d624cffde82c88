/*
 * Holds one JalrozoPanelPrice row: its identifier, guide number, panel description, discountable
 * flag and six Currency amounts, three metallic and three non-metallic labelled A to C. The
 * copying constructor copies the identifier plus each field the entity marks as set, and CopyBack
 * writes all of them onto another entity.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;
namespace Garvidor.Enterprise.Entities
{
[Serializable]
public class JalrozoPanelPriceDataObject
{
	public  Guid  OBID
	{
		get{ return m_OBID;}
		set{ m_OBID = value;}
	}
	private Guid  m_OBID = System.Guid.Empty ;
	/// <summary>
	/// False both when the entity held false and when its flag was null, since the constructor
	/// skips null values.
	/// </summary>
	public bool Discountable
	{
		get{ return m_Discountable;}
		set{ m_Discountable = value;}
	}
	private bool m_Discountable;
	public int GuideNumber
	{
		get{ return m_GuideNumber;}
		set{ m_GuideNumber = value;}
	}
	private int m_GuideNumber;
	/// <summary>
	/// MetallicAmtA to C and NonMetallicAmtA to C are six separate fields; nothing here picks one
	/// by paint type or band, so the caller chooses which amount applies.
	/// </summary>
	public Currency MetallicAmtA
	{
		get{ return m_MetallicAmtA;}
		set{ m_MetallicAmtA = value;}
	}
	private Currency m_MetallicAmtA;
	public Currency MetallicAmtB
	{
		get{ return m_MetallicAmtB;}
		set{ m_MetallicAmtB = value;}
	}
	private Currency m_MetallicAmtB;
	public Currency MetallicAmtC
	{
		get{ return m_MetallicAmtC;}
		set{ m_MetallicAmtC = value;}
	}
	private Currency m_MetallicAmtC;
	public Currency NonMetallicAmtA
	{
		get{ return m_NonMetallicAmtA;}
		set{ m_NonMetallicAmtA = value;}
	}
	private Currency m_NonMetallicAmtA;
	public Currency NonMetallicAmtB
	{
		get{ return m_NonMetallicAmtB;}
		set{ m_NonMetallicAmtB = value;}
	}
	private Currency m_NonMetallicAmtB;
	public Currency NonMetallicAmtC
	{
		get{ return m_NonMetallicAmtC;}
		set{ m_NonMetallicAmtC = value;}
	}
	private Currency m_NonMetallicAmtC;
	public string PanelDesc
	{
		get{ return m_PanelDesc;}
		set{ m_PanelDesc = value;}
	}
	private string m_PanelDesc;
	/// <summary>
	/// Fields flagged null are skipped, so a panel with no NonMetallicAmtC keeps that field at its
	/// type default while the remaining amounts are still copied.
	/// </summary>
	public JalrozoPanelPriceDataObject( JalrozoPanelPrice copyFrom )
	{
		m_OBID = copyFrom.OBID;
		if ( !copyFrom.IsNull.Discountable ) m_Discountable = copyFrom.Discountable;
		if ( !copyFrom.IsNull.GuideNumber ) m_GuideNumber = copyFrom.GuideNumber;
		if ( !copyFrom.IsNull.MetallicAmtA ) m_MetallicAmtA = copyFrom.MetallicAmtA;
		if ( !copyFrom.IsNull.MetallicAmtB ) m_MetallicAmtB = copyFrom.MetallicAmtB;
		if ( !copyFrom.IsNull.MetallicAmtC ) m_MetallicAmtC = copyFrom.MetallicAmtC;
		if ( !copyFrom.IsNull.NonMetallicAmtA ) m_NonMetallicAmtA = copyFrom.NonMetallicAmtA;
		if ( !copyFrom.IsNull.NonMetallicAmtB ) m_NonMetallicAmtB = copyFrom.NonMetallicAmtB;
		if ( !copyFrom.IsNull.NonMetallicAmtC ) m_NonMetallicAmtC = copyFrom.NonMetallicAmtC;
		if ( !copyFrom.IsNull.PanelDesc ) m_PanelDesc = copyFrom.PanelDesc;
	}


	public JalrozoPanelPriceDataObject() 
	{
	}

	/// <summary>
	/// Assigns every field, including defaults left by the constructor, and puts the identifier
	/// into copyTo.OID.OBID.
	/// </summary>
	public void CopyBack( JalrozoPanelPrice copyTo )
	{
		copyTo.OID.OBID = m_OBID;
		copyTo.Discountable = m_Discountable;
		copyTo.GuideNumber = m_GuideNumber;
		copyTo.MetallicAmtA = m_MetallicAmtA;
		copyTo.MetallicAmtB = m_MetallicAmtB;
		copyTo.MetallicAmtC = m_MetallicAmtC;
		copyTo.NonMetallicAmtA = m_NonMetallicAmtA;
		copyTo.NonMetallicAmtB = m_NonMetallicAmtB;
		copyTo.NonMetallicAmtC = m_NonMetallicAmtC;
		copyTo.PanelDesc = m_PanelDesc;
	}
}
}
