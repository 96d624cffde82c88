/*
 * Holds a ManufacturerInfo entity's identifier, name and two integer IDs in serializable form; the
 * copying constructor fills them from the entity and CopyBack writes them back.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;
namespace Garvidor.Enterprise.Entities
{
[Serializable]
public class ManufacturerInfoDataObject
{
	public  Guid  OBID
	{
		get{ return m_OBID;}
		set{ m_OBID = value;}
	}
	private Guid  m_OBID = System.Guid.Empty ;
	public string Manufacturer
	{
		get{ return m_Manufacturer;}
		set{ m_Manufacturer = value;}
	}
	private string m_Manufacturer;
	public int MfrGroupId
	{
		get{ return m_MfrGroupId;}
		set{ m_MfrGroupId = value;}
	}
	private int m_MfrGroupId;
	public int MfrID
	{
		get{ return m_MfrID;}
		set{ m_MfrID = value;}
	}
	private int m_MfrID;
	/// <summary>
	/// Fields flagged null are skipped and keep their defaults, so a null MfrGroupId arrives as 0
	/// and CopyBack later writes that 0 back rather than a null.
	/// </summary>
	public ManufacturerInfoDataObject( ManufacturerInfo copyFrom )
	{
		m_OBID = copyFrom.OBID;
		if ( !copyFrom.IsNull.Manufacturer ) m_Manufacturer = copyFrom.Manufacturer;
		if ( !copyFrom.IsNull.MfrGroupId ) m_MfrGroupId = copyFrom.MfrGroupId;
		if ( !copyFrom.IsNull.MfrID ) m_MfrID = copyFrom.MfrID;
	}


	public ManufacturerInfoDataObject() 
	{
	}

	public void CopyBack( ManufacturerInfo copyTo )
	{
		copyTo.OID.OBID = m_OBID;
		copyTo.Manufacturer = m_Manufacturer;
		copyTo.MfrGroupId = m_MfrGroupId;
		copyTo.MfrID = m_MfrID;
	}
}
}
