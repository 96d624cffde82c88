/*
 * Carries only the identity of a WorkProvider_TerminalID entity. The constructor copies OBID in,
 * and CopyBack writes it back through the entity's OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.OPF;
using Garvidor.Common.BaseContracts;
namespace Garvidor.Enterprise.Entities
{
/// <summary>
/// This class represents the NetApplication_WorkProvider_TerminalID data object.
/// </summary>
[Serializable]
public class WorkProvider_TerminalIDDataObject
{
	#region constructor(s)
	/// <summary>
	/// Copy constructor (copies a WorkProvider_TerminalID).
	/// </summary>
	/// <param name="copyFrom">
	/// WorkProvider_TerminalID The WorkProvider_TerminalID to copy.
	/// </param>
	public WorkProvider_TerminalIDDataObject(WorkProvider_TerminalID copyFrom)
	{

		// Nothing beyond OBID is copied. copyFrom must be non-null.
		m_OBID = copyFrom.OBID;

	}

	public WorkProvider_TerminalIDDataObject()
	{
	}
	#endregion

	#region members
	/// <summary>
	/// CopyBack - Copies data from this instance back to the WorkProvider_TerminalID's members.
	/// </summary>
	/// <param name="copyTo">
	/// WorkProvider_TerminalID The WorkProvider_TerminalID to copy data back to.
	/// </param>
	public void CopyBack(WorkProvider_TerminalID copyTo)
	{
		// Only the OID changes. Every other member of copyTo keeps its value.
		copyTo.OID.OBID  = m_OBID;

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
	/// Guid.Empty until it is set by the copy constructor or by the OBID setter.
	/// </summary>
	private Guid m_OBID = Guid.Empty;
	
	#endregion
}
}
