/*
 * Carries a MasterList_CustomerNumber entity's identifier, customer number, four address lines and
 * date added in serializable form. The copying constructor copies the set values from the entity,
 * and CopyBack writes every value back to a target entity.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;
namespace Garvidor.Enterprise.Entities
{
[Serializable]
public class MasterList_CustomerNumberDataObject
{
	public  Guid  OBID
	{
		get{ return m_OBID;}
		set{ m_OBID = value;}
	}
	private Guid  m_OBID = System.Guid.Empty ;
	/// <summary>
	/// The four address lines are independent strings; no line is moved up when an earlier one is
	/// null.
	/// </summary>
	public string AddressLine1
	{
		get{ return m_AddressLine1;}
		set{ m_AddressLine1 = value;}
	}
	private string m_AddressLine1;
	public string AddressLine2
	{
		get{ return m_AddressLine2;}
		set{ m_AddressLine2 = value;}
	}
	private string m_AddressLine2;
	public string AddressLine3
	{
		get{ return m_AddressLine3;}
		set{ m_AddressLine3 = value;}
	}
	private string m_AddressLine3;
	public string AddressLine4
	{
		get{ return m_AddressLine4;}
		set{ m_AddressLine4 = value;}
	}
	private string m_AddressLine4;
	public string CustomerNumber
	{
		get{ return m_CustomerNumber;}
		set{ m_CustomerNumber = value;}
	}
	private string m_CustomerNumber;
	public DateTime DateAdded
	{
		get{ return m_DateAdded;}
		set{ m_DateAdded = value;}
	}
	private DateTime m_DateAdded;
	/// <summary>
	/// Only set values are copied, so an entity with AddressLine3 null leaves m_AddressLine3 null,
	/// and an unset DateAdded stays DateTime.MinValue. A null copyFrom throws
	/// NullReferenceException.
	/// </summary>
	public MasterList_CustomerNumberDataObject( MasterList_CustomerNumber copyFrom )
	{
		m_OBID = copyFrom.OBID;
		if ( !copyFrom.IsNull.AddressLine1 ) m_AddressLine1 = copyFrom.AddressLine1;
		if ( !copyFrom.IsNull.AddressLine2 ) m_AddressLine2 = copyFrom.AddressLine2;
		if ( !copyFrom.IsNull.AddressLine3 ) m_AddressLine3 = copyFrom.AddressLine3;
		if ( !copyFrom.IsNull.AddressLine4 ) m_AddressLine4 = copyFrom.AddressLine4;
		if ( !copyFrom.IsNull.CustomerNumber ) m_CustomerNumber = copyFrom.CustomerNumber;
		if ( !copyFrom.IsNull.DateAdded ) m_DateAdded = copyFrom.DateAdded;
	}


	public MasterList_CustomerNumberDataObject() 
	{
	}

	/// <summary>
	/// Null address lines are written as null and overwrite whatever copyTo held; the identifier
	/// goes into copyTo.OID.OBID.
	/// </summary>
	public void CopyBack( MasterList_CustomerNumber copyTo )
	{
		copyTo.OID.OBID = m_OBID;
		copyTo.AddressLine1 = m_AddressLine1;
		copyTo.AddressLine2 = m_AddressLine2;
		copyTo.AddressLine3 = m_AddressLine3;
		copyTo.AddressLine4 = m_AddressLine4;
		copyTo.CustomerNumber = m_CustomerNumber;
		copyTo.DateAdded = m_DateAdded;
	}
}
}
