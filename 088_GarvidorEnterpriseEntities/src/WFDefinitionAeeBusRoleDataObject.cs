/*
 * Carries only the identity of a WFDefinitionAeeBusRole entity. The constructor reads OBID from
 * the entity, and CopyBack writes it into the entity's OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.OPF;
using Garvidor.Common.BaseContracts;
namespace Garvidor.Enterprise.Entities
{
/// <summary>
/// This class represents the WF_Definition_AeeBusRole data object.
/// </summary>
[Serializable]
public class WFDefinitionAeeBusRoleDataObject
{
	#region constructor(s)
	/// <summary>
	/// Copy constructor (copies a WFDefinitionAeeBusRole).
	/// </summary>
	/// <param name="copyFrom">
	/// WFDefinitionAeeBusRole The WFDefinitionAeeBusRole to copy.
	/// </param>
	public WFDefinitionAeeBusRoleDataObject(WFDefinitionAeeBusRole copyFrom)
	{

		// No other member is copied, so OBID is the whole state of this object.
		m_OBID = copyFrom.OBID;

	}

	public WFDefinitionAeeBusRoleDataObject()
	{
	}
	#endregion

	#region members
	/// <summary>
	/// CopyBack - Copies data from this instance back to the WFDefinitionAeeBusRole's members.
	/// </summary>
	/// <param name="copyTo">
	/// WFDefinitionAeeBusRole The WFDefinitionAeeBusRole to copy data back to.
	/// </param>
	public void CopyBack(WFDefinitionAeeBusRole copyTo)
	{
		// Only the OID is touched. Every other member of copyTo keeps its current value.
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
	/// This stays Guid.Empty unless it is set by the copy constructor or the OBID setter.
	/// </summary>
	private Guid m_OBID = Guid.Empty;
	
	#endregion
}
}
