/*
 * Carries only a Masterlist_StationCode entity's identifier: the copying constructor reads OBID,
 * and CopyBack writes it into copyTo.OID.OBID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;
namespace Garvidor.Enterprise.Entities
{
[Serializable]
public class Masterlist_StationCodeDataObject
{
	public  Guid  OBID
	{
		get{ return m_OBID;}
		set{ m_OBID = value;}
	}
	private Guid  m_OBID = System.Guid.Empty ;
	public Masterlist_StationCodeDataObject( Masterlist_StationCode copyFrom )
	{
		m_OBID = copyFrom.OBID;
	}


	/// <summary>
	/// Leaves OBID at Guid.Empty until it is set through the property.
	/// </summary>
	public Masterlist_StationCodeDataObject() 
	{
	}

	public void CopyBack( Masterlist_StationCode copyTo )
	{
		copyTo.OID.OBID = m_OBID;
	}
}
}
