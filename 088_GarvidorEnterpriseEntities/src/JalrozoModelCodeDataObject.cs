/*
 * Serializable copy of a JalrozoModelCode entity's identifier, ModelName and ModelNo, filled by
 * the copying constructor and written back by CopyBack.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;
namespace Garvidor.Enterprise.Entities
{
[Serializable]
public class JalrozoModelCodeDataObject
{
	public  Guid  OBID
	{
		get{ return m_OBID;}
		set{ m_OBID = value;}
	}
	private Guid  m_OBID = System.Guid.Empty ;
	public string ModelName
	{
		get{ return m_ModelName;}
		set{ m_ModelName = value;}
	}
	private string m_ModelName;
	public string ModelNo
	{
		get{ return m_ModelNo;}
		set{ m_ModelNo = value;}
	}
	private string m_ModelNo;
	public JalrozoModelCodeDataObject( JalrozoModelCode copyFrom )
	{
		m_OBID = copyFrom.OBID;
		if ( !copyFrom.IsNull.ModelName ) m_ModelName = copyFrom.ModelName;
		if ( !copyFrom.IsNull.ModelNo ) m_ModelNo = copyFrom.ModelNo;
	}


	public JalrozoModelCodeDataObject() 
	{
	}

	/// <summary>
	/// Writes the identifier into copyTo.OID.OBID rather than copyTo.OBID, and assigns both strings
	/// even when they are null.
	/// </summary>
	public void CopyBack( JalrozoModelCode copyTo )
	{
		copyTo.OID.OBID = m_OBID;
		copyTo.ModelName = m_ModelName;
		copyTo.ModelNo = m_ModelNo;
	}
}
}
