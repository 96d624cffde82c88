/*
 * Carries a MANUFACTURER_AX entity's identifier and three string values in serializable form: the
 * copying constructor reads them from the entity, and CopyBack writes them onto another entity
 * instance.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;
namespace Garvidor.Enterprise.Entities
{
[Serializable]
public class MANUFACTURER_AXDataObject
{
	public  Guid  OBID
	{
		get{ return m_OBID;}
		set{ m_OBID = value;}
	}
	private Guid  m_OBID = System.Guid.Empty ;
	public string ZendarexPartId
	{
		get{ return m_ZendarexPartId;}
		set{ m_ZendarexPartId = value;}
	}
	private string m_ZendarexPartId;
	public string Code
	{
		get{ return m_Code;}
		set{ m_Code = value;}
	}
	private string m_Code;
	public string Description
	{
		get{ return m_Description;}
		set{ m_Description = value;}
	}
	private string m_Description;
	/// <summary>
	/// OBID is copied unconditionally, but each string is copied only when its IsNull flag is false
	/// and otherwise stays null. A null copyFrom throws NullReferenceException.
	/// </summary>
	public MANUFACTURER_AXDataObject( MANUFACTURER_AX copyFrom )
	{
		m_OBID = copyFrom.OBID;
		if ( !copyFrom.IsNull.ZendarexPartId ) m_ZendarexPartId = copyFrom.ZendarexPartId;
		if ( !copyFrom.IsNull.Code ) m_Code = copyFrom.Code;
		if ( !copyFrom.IsNull.Description ) m_Description = copyFrom.Description;
	}


	public MANUFACTURER_AXDataObject() 
	{
	}

	public void CopyBack( MANUFACTURER_AX copyTo )
	{
		copyTo.OID.OBID = m_OBID;
		copyTo.ZendarexPartId = m_ZendarexPartId;
		copyTo.Code = m_Code;
		copyTo.Description = m_Description;
	}
}
}
