/*
 * Carries only the identity of a WorkProvider_PartSupplier entity. The constructor reads OBID from
 * the entity, and CopyBack puts it back into the entity's OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.OPF;
using Garvidor.Common.BaseContracts;
namespace Garvidor.Enterprise.Entities
{
/// <summary>
/// This class represents the NetApplication_WorkProvider_PartSupplier data object.
/// </summary>
[Serializable]
public class WorkProvider_PartSupplierDataObject
{
	#region constructor(s)
	/// <summary>
	/// Copy constructor (copies a WorkProvider_PartSupplier).
	/// </summary>
	/// <param name="copyFrom">
	/// WorkProvider_PartSupplier The WorkProvider_PartSupplier to copy.
	/// </param>
	public WorkProvider_PartSupplierDataObject(WorkProvider_PartSupplier copyFrom)
	{

		// OBID is the only state that is copied. A null copyFrom throws here.
		m_OBID = copyFrom.OBID;

	}

	public WorkProvider_PartSupplierDataObject()
	{
	}
	#endregion

	#region members
	/// <summary>
	/// CopyBack - Copies data from this instance back to the WorkProvider_PartSupplier's members.
	/// </summary>
	/// <param name="copyTo">
	/// WorkProvider_PartSupplier The WorkProvider_PartSupplier to copy data back to.
	/// </param>
	public void CopyBack(WorkProvider_PartSupplier copyTo)
	{
		// Only the OID is written. All other members of copyTo are left as they are.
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
	/// This stays Guid.Empty when no source entity or setter has supplied a value.
	/// </summary>
	private Guid m_OBID = Guid.Empty;
	
	#endregion
}
}
