/*
 * Copies a WFRules entity into a serializable object. The copy holds the entity's identity,
 * several bool switches, a lock enum and string members such as PoolIdFunction and
 * SourceStatusName. The constructor takes each member only when the entity's IsNull flag for it is
 * clear. CopyBack writes every field back, routing the identity through OID, except a lock value
 * that is still the enum's zero value. After a round trip, a bool that was null reads as false.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.OPF;
using Garvidor.Common.BaseContracts;
namespace Garvidor.Enterprise.Entities
{
/// <summary>
/// This class represents the NetApplication_WFRules data object.
/// </summary>
[Serializable]
public class WFRulesDataObject
{
	#region constructor(s)
	/// <summary>
	/// Copy constructor (copies a WFRules).
	/// </summary>
	/// <param name="copyFrom">
	/// WFRules The WFRules to copy.
	/// </param>
	public WFRulesDataObject(WFRules copyFrom)
	{

		// This is read unconditionally. A null copyFrom throws a NullReferenceException here.
		m_OBID = copyFrom.OBID;

		// Each bool is copied only when not flagged null. Otherwise it stays false, so a null
		// source and a false source give the same object.
		if (!copyFrom.IsNull.DisplayInSelectedList)
			m_DisplayInSelectedList = copyFrom.DisplayInSelectedList; 

		if (!copyFrom.IsNull.FuntionAfterSend)
			m_FuntionAfterSend = copyFrom.FuntionAfterSend; 

		if (!copyFrom.IsNull.FuntionToValB4Send)
			m_FuntionToValB4Send = copyFrom.FuntionToValB4Send; 

		if (!copyFrom.IsNull.HideIsSameRequest)
			m_HideIsSameRequest = copyFrom.HideIsSameRequest; 

		// When LockedForCompany is flagged null, the field keeps WFRuleLockByCompanyEnum's zero
		// value.
		if (!copyFrom.IsNull.LockedForCompany)
			m_LockedForCompany = copyFrom.LockedForCompany; 

		if (!copyFrom.IsNull.NewAssign)
			m_NewAssign = copyFrom.NewAssign; 

		// String members such as FuntionAfterSend, FuntionToValB4Send, PoolIdFunction and
		// SourceStatusName stay null when flagged.
		if (!copyFrom.IsNull.PoolIdFunction)
			m_PoolIdFunction = copyFrom.PoolIdFunction; 

		if (!copyFrom.IsNull.SourceStatusName)
			m_SourceStatusName = copyFrom.SourceStatusName; 

		if (!copyFrom.IsNull.StatusOnCreate)
			m_StatusOnCreate = copyFrom.StatusOnCreate; 

		if (!copyFrom.IsNull.ValidateRequestedBy)
			m_ValidateRequestedBy = copyFrom.ValidateRequestedBy; 

	}

	public WFRulesDataObject()
	{
	}
	#endregion

	#region members
	/// <summary>
	/// CopyBack - Copies data from this instance back to the WFRules's members.
	/// </summary>
	/// <param name="copyTo">
	/// WFRules The WFRules to copy data back to.
	/// </param>
	public void CopyBack(WFRules copyTo)
	{
		// The identity is written into copyTo.OID.OBID, not through an OBID property on copyTo.
		copyTo.OID.OBID  = m_OBID;

		// All members except LockedForCompany are assigned without checks. LockedForCompany is
		// written only when it is not the enum's zero value. For example, a source whose NewAssign
		// was null gets NewAssign false written back.
		copyTo.DisplayInSelectedList  = @m_DisplayInSelectedList;
		copyTo.FuntionAfterSend  = @m_FuntionAfterSend;
		copyTo.FuntionToValB4Send  = @m_FuntionToValB4Send;
		copyTo.HideIsSameRequest  = @m_HideIsSameRequest;
		if (@m_LockedForCompany != default(WFRuleLockByCompanyEnum))
			copyTo.LockedForCompany  = @m_LockedForCompany;
		copyTo.NewAssign  = @m_NewAssign;
		copyTo.PoolIdFunction  = @m_PoolIdFunction;
		copyTo.SourceStatusName  = @m_SourceStatusName;
		copyTo.StatusOnCreate  = @m_StatusOnCreate;
		copyTo.ValidateRequestedBy  = @m_ValidateRequestedBy;
	}

	#endregion

	#region properties
	/// <summary> 
	/// OBID - This is the OBID of the Entity.
	/// </summary>
	public Guid OBID
	{
		get { return m_OBID; }
		set { m_OBID = value; }
	}
	/// <summary>
	/// Guid.Empty unless set by the constructor or the setter. CopyBack passes it on unchanged.
	/// </summary>
	private Guid m_OBID = Guid.Empty;
	
	/// <summary> 
	/// DisplayInSelectedList
	/// </summary>
	public bool DisplayInSelectedList
	{
		get { return m_DisplayInSelectedList; }
		set { m_DisplayInSelectedList = value; }
	}
	/// <summary>
	/// The bool fields default to false, so an object built by the parameterless constructor writes
	/// false for every switch in CopyBack.
	/// </summary>
	private bool m_DisplayInSelectedList;
	
	/// <summary> 
	/// FuntionAfterSend
	/// </summary>
	public string FuntionAfterSend
	{
		get { return m_FuntionAfterSend; }
		set { m_FuntionAfterSend = value; }
	}
	private string m_FuntionAfterSend;
	
	/// <summary> 
	/// FuntionToValB4Send
	/// </summary>
	public string FuntionToValB4Send
	{
		get { return m_FuntionToValB4Send; }
		set { m_FuntionToValB4Send = value; }
	}
	private string m_FuntionToValB4Send;
	
	/// <summary> 
	/// HideIsSameRequest
	/// </summary>
	public bool HideIsSameRequest
	{
		get { return m_HideIsSameRequest; }
		set { m_HideIsSameRequest = value; }
	}
	private bool m_HideIsSameRequest;
	
	/// <summary> 
	/// LockedForCompany
	/// </summary>
	public WFRuleLockByCompanyEnum LockedForCompany
	{
		get { return m_LockedForCompany; }
		set { m_LockedForCompany = value; }
	}
	/// <summary>
	/// This enum field is a value type, so its default is the zero member, not null.
	/// </summary>
	private WFRuleLockByCompanyEnum m_LockedForCompany;
	
	/// <summary> 
	/// NewAssign
	/// </summary>
	public bool NewAssign
	{
		get { return m_NewAssign; }
		set { m_NewAssign = value; }
	}
	private bool m_NewAssign;
	
	/// <summary> 
	/// PoolIdFunction
	/// </summary>
	public string PoolIdFunction
	{
		get { return m_PoolIdFunction; }
		set { m_PoolIdFunction = value; }
	}
	private string m_PoolIdFunction;
	
	/// <summary> 
	/// SourceStatusName
	/// </summary>
	public string SourceStatusName
	{
		get { return m_SourceStatusName; }
		set { m_SourceStatusName = value; }
	}
	private string m_SourceStatusName;
	
	/// <summary> 
	/// StatusOnCreate
	/// </summary>
	public bool StatusOnCreate
	{
		get { return m_StatusOnCreate; }
		set { m_StatusOnCreate = value; }
	}
	private bool m_StatusOnCreate;
	
	/// <summary> 
	/// ValidateRequestedBy
	/// </summary>
	public bool ValidateRequestedBy
	{
		get { return m_ValidateRequestedBy; }
		set { m_ValidateRequestedBy = value; }
	}
	private bool m_ValidateRequestedBy;
	
	#endregion
}
}
