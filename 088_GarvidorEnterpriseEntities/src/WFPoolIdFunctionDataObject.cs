/*
 * Copies a WFPoolIdFunction entity's identity, Description and PoolIdFunction text into a
 * serializable object. The constructor skips members the entity flags in IsNull. CopyBack writes
 * both strings and the identity back, the identity through the entity's OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.OPF;
using Garvidor.Common.BaseContracts;
namespace Garvidor.Enterprise.Entities
{
/// <summary>
/// This class represents the NetApplication_WFPoolIdFunction data object.
/// </summary>
[Serializable]
public class WFPoolIdFunctionDataObject
{
	#region constructor(s)
	/// <summary>
	/// Copy constructor (copies a WFPoolIdFunction).
	/// </summary>
	/// <param name="copyFrom">
	/// WFPoolIdFunction The WFPoolIdFunction to copy.
	/// </param>
	public WFPoolIdFunctionDataObject(WFPoolIdFunction copyFrom)
	{

		// OBID is always copied. copyFrom must not be null, or this line throws.
		m_OBID = copyFrom.OBID;

		if (!copyFrom.IsNull.Description)
			m_Description = copyFrom.Description; 

		// When PoolIdFunction is flagged null, the field stays null.
		if (!copyFrom.IsNull.PoolIdFunction)
			m_PoolIdFunction = copyFrom.PoolIdFunction; 

	}

	public WFPoolIdFunctionDataObject()
	{
	}
	#endregion

	#region members
	/// <summary>
	/// CopyBack - Copies data from this instance back to the WFPoolIdFunction's members.
	/// </summary>
	/// <param name="copyTo">
	/// WFPoolIdFunction The WFPoolIdFunction to copy data back to.
	/// </param>
	public void CopyBack(WFPoolIdFunction copyTo)
	{
		// Both strings are written back even if they were skipped on the way in. A skipped member
		// is set to null on copyTo.
		copyTo.OID.OBID  = m_OBID;

		copyTo.Description  = @m_Description;
		copyTo.PoolIdFunction  = @m_PoolIdFunction;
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
	/// Objects made by the parameterless constructor start here at Guid.Empty, and CopyBack writes
	/// it as it stands.
	/// </summary>
	private Guid m_OBID = Guid.Empty;
	
	/// <summary> 
	/// Description
	/// </summary>
	public string Description
	{
		get { return m_Description; }
		set { m_Description = value; }
	}
	private string m_Description;
	
	/// <summary> 
	/// PoolIdFunction
	/// </summary>
	public string PoolIdFunction
	{
		get { return m_PoolIdFunction; }
		set { m_PoolIdFunction = value; }
	}
	private string m_PoolIdFunction;
	
	#endregion
}
}
