/*
 * Serializable snapshot of a Masterlist_Company entity: its identifier, company key and name,
 * creation and last-update timestamps, and an update status. The copying constructor takes each
 * set value from the entity, and CopyBack writes them all to a target entity.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;
namespace Garvidor.Enterprise.Entities
{
[Serializable]
public class Masterlist_CompanyDataObject
{
	public  Guid  OBID
	{
		get{ return m_OBID;}
		set{ m_OBID = value;}
	}
	private Guid  m_OBID = System.Guid.Empty ;
	public string Company_Key
	{
		get{ return m_Company_Key;}
		set{ m_Company_Key = value;}
	}
	private string m_Company_Key;
	public string Company_Name
	{
		get{ return m_Company_Name;}
		set{ m_Company_Name = value;}
	}
	private string m_Company_Name;
	/// <summary>
	/// A DateCreated left unset by the constructor stays DateTime.MinValue, and CopyBack writes
	/// that value to the target.
	/// </summary>
	public DateTime DateCreated
	{
		get{ return m_DateCreated;}
		set{ m_DateCreated = value;}
	}
	private DateTime m_DateCreated;
	public DateTime DateLastUpdated
	{
		get{ return m_DateLastUpdated;}
		set{ m_DateLastUpdated = value;}
	}
	private DateTime m_DateLastUpdated;

	/// <summary>
	/// An unset status stays at the value 0 of UpdateStatusEnum.
	/// </summary>
	public UpdateStatusEnum UpdateStatus
	{
		get{ return m_UpdateStatus;}
		set{ m_UpdateStatus = value;}
	}
	private UpdateStatusEnum m_UpdateStatus;
	public Masterlist_CompanyDataObject( Masterlist_Company copyFrom )
	{
		m_OBID = copyFrom.OBID;
		if ( !copyFrom.IsNull.Company_Key ) m_Company_Key = copyFrom.Company_Key;
		if ( !copyFrom.IsNull.Company_Name ) m_Company_Name = copyFrom.Company_Name;
		if ( !copyFrom.IsNull.DateCreated ) m_DateCreated = copyFrom.DateCreated;
		if ( !copyFrom.IsNull.DateLastUpdated ) m_DateLastUpdated = copyFrom.DateLastUpdated;
		if ( !copyFrom.IsNull.UpdateStatus ) m_UpdateStatus = copyFrom.UpdateStatus;
	}


	public Masterlist_CompanyDataObject() 
	{
	}

	/// <summary>
	/// Timestamps are assigned unchanged; nothing here stamps DateLastUpdated with the current
	/// time.
	/// </summary>
	public void CopyBack( Masterlist_Company copyTo )
	{
		copyTo.OID.OBID = m_OBID;
		copyTo.Company_Key = m_Company_Key;
		copyTo.Company_Name = m_Company_Name;
		copyTo.DateCreated = m_DateCreated;
		copyTo.DateLastUpdated = m_DateLastUpdated;
		copyTo.UpdateStatus = m_UpdateStatus;
	}
}
}
