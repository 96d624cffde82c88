/*
 * Copies a WFStatus entity's identity, Code, Description, SequenceStatus and System values into a
 * serializable object. The constructor takes only members whose IsNull flag is clear. CopyBack
 * writes all of them back onto a WFStatus, assigning the identity through OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.OPF;
using Garvidor.Common.BaseContracts;
namespace Garvidor.Enterprise.Entities
{
/// <summary>
/// This class represents the WF_Status data object.
/// </summary>
[Serializable]
public class WFStatusDataObject
{
	#region constructor(s)
	/// <summary>
	/// Copy constructor (copies a WFStatus).
	/// </summary>
	/// <param name="copyFrom">
	/// WFStatus The WFStatus to copy.
	/// </param>
	public WFStatusDataObject(WFStatus copyFrom)
	{

		// A null copyFrom fails here, because OBID is read before any IsNull check.
		m_OBID = copyFrom.OBID;

		if (!copyFrom.IsNull.Code)
			m_Code = copyFrom.Code; 

		if (!copyFrom.IsNull.Description)
			m_Description = copyFrom.Description; 

		// When SequenceStatus is flagged null, it stays 0.
		if (!copyFrom.IsNull.SequenceStatus)
			m_SequenceStatus = copyFrom.SequenceStatus; 

		// When System is flagged null, the field keeps SystemEnum's zero value.
		if (!copyFrom.IsNull.System)
			m_System = copyFrom.System; 

	}

	public WFStatusDataObject()
	{
	}
	#endregion

	#region members
	/// <summary>
	/// CopyBack - Copies data from this instance back to the WFStatus's members.
	/// </summary>
	/// <param name="copyTo">
	/// WFStatus The WFStatus to copy data back to.
	/// </param>
	public void CopyBack(WFStatus copyTo)
	{
		// Every member is assigned, so a WFStatus whose SequenceStatus was null before the round
		// trip comes back with 0.
		copyTo.OID.OBID  = m_OBID;

		copyTo.Code  = @m_Code;
		copyTo.Description  = @m_Description;
		copyTo.SequenceStatus  = @m_SequenceStatus;
		copyTo.System  = @m_System;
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
	/// Starts at Guid.Empty. If OBID is not set, CopyBack puts Guid.Empty into the entity's OID.
	/// </summary>
	private Guid m_OBID = Guid.Empty;
	
	/// <summary> 
	/// Code
	/// </summary>
	public string Code
	{
		get { return m_Code; }
		set { m_Code = value; }
	}
	private string m_Code;
	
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
	/// SequenceStatus
	/// </summary>
	public int SequenceStatus
	{
		get { return m_SequenceStatus; }
		set { m_SequenceStatus = value; }
	}
	private int m_SequenceStatus;
	
	/// <summary> 
	/// System
	/// </summary>
	public SystemEnum System
	{
		get { return m_System; }
		set { m_System = value; }
	}
	/// <summary>
	/// The field is named like the System namespace, but it is only a SystemEnum value.
	/// </summary>
	private SystemEnum m_System;
	
	#endregion
}
}
