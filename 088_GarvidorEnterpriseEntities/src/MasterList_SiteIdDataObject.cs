/*
 * Holds a MasterList_SiteId entity's identifier, site ID, company name, AKAName, external type,
 * customer flag, status and date added in serializable form. The copying constructor takes each
 * value the entity marks as set, and CopyBack returns all of them to a target entity.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;
namespace Garvidor.Enterprise.Entities
{
[Serializable]
public class MasterList_SiteIdDataObject
{
	public  Guid  OBID
	{
		get{ return m_OBID;}
		set{ m_OBID = value;}
	}
	private Guid  m_OBID = System.Guid.Empty ;
	public string AKAName
	{
		get{ return m_AKAName;}
		set{ m_AKAName = value;}
	}
	private string m_AKAName;
	public string CompanyName
	{
		get{ return m_CompanyName;}
		set{ m_CompanyName = value;}
	}
	private string m_CompanyName;
	public DateTime DateAdded
	{
		get{ return m_DateAdded;}
		set{ m_DateAdded = value;}
	}
	private DateTime m_DateAdded;
	public string ExternalType
	{
		get{ return m_ExternalType;}
		set{ m_ExternalType = value;}
	}
	private string m_ExternalType;
	/// <summary>
	/// Stays false when the entity's IsCustomer is null, so a round trip writes false where the
	/// entity had no value.
	/// </summary>
	public bool IsCustomer
	{
		get{ return m_IsCustomer;}
		set{ m_IsCustomer = value;}
	}
	private bool m_IsCustomer;
	public string SiteId
	{
		get{ return m_SiteId;}
		set{ m_SiteId = value;}
	}
	private string m_SiteId;

	public SiteIdStatusEnum SiteIdStatus
	{
		get{ return m_SiteIdStatus;}
		set{ m_SiteIdStatus = value;}
	}
	private SiteIdStatusEnum m_SiteIdStatus;
	/// <summary>
	/// Each field has its own IsNull test: an unset SiteIdStatus stays at the value 0 of
	/// SiteIdStatusEnum, and an unset DateAdded stays at DateTime.MinValue.
	/// </summary>
	public MasterList_SiteIdDataObject( MasterList_SiteId copyFrom )
	{
		m_OBID = copyFrom.OBID;
		if ( !copyFrom.IsNull.AKAName ) m_AKAName = copyFrom.AKAName;
		if ( !copyFrom.IsNull.CompanyName ) m_CompanyName = copyFrom.CompanyName;
		if ( !copyFrom.IsNull.DateAdded ) m_DateAdded = copyFrom.DateAdded;
		if ( !copyFrom.IsNull.ExternalType ) m_ExternalType = copyFrom.ExternalType;
		if ( !copyFrom.IsNull.IsCustomer ) m_IsCustomer = copyFrom.IsCustomer;
		if ( !copyFrom.IsNull.SiteId ) m_SiteId = copyFrom.SiteId;
		if ( !copyFrom.IsNull.SiteIdStatus ) m_SiteIdStatus = copyFrom.SiteIdStatus;
	}


	public MasterList_SiteIdDataObject() 
	{
	}

	/// <summary>
	/// The identifier goes into copyTo.OID.OBID, and the other fields are assigned directly,
	/// defaults included.
	/// </summary>
	public void CopyBack( MasterList_SiteId copyTo )
	{
		copyTo.OID.OBID = m_OBID;
		copyTo.AKAName = m_AKAName;
		copyTo.CompanyName = m_CompanyName;
		copyTo.DateAdded = m_DateAdded;
		copyTo.ExternalType = m_ExternalType;
		copyTo.IsCustomer = m_IsCustomer;
		copyTo.SiteId = m_SiteId;
		copyTo.SiteIdStatus = m_SiteIdStatus;
	}
}
}
