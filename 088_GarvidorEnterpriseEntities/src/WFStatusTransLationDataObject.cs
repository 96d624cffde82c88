/*
 * Carries a WFStatusTransLation entity's identity and its Translate text. The constructor copies
 * Translate only when the entity does not flag it null. CopyBack writes both values back, the
 * identity through OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.OPF;
using Garvidor.Common.BaseContracts;
namespace Garvidor.Enterprise.Entities
{
/// <summary>
/// This class represents the WF_Status_TransLation data object.
/// </summary>
[Serializable]
public class WFStatusTransLationDataObject
{
	#region constructor(s)
	/// <summary>
	/// Copy constructor (copies a WFStatusTransLation).
	/// </summary>
	/// <param name="copyFrom">
	/// WFStatusTransLation The WFStatusTransLation to copy.
	/// </param>
	public WFStatusTransLationDataObject(WFStatusTransLation copyFrom)
	{

		// OBID is read with no check, so copyFrom must be non-null.
		m_OBID = copyFrom.OBID;

		// A flagged Translate leaves m_Translate null.
		if (!copyFrom.IsNull.Translate)
			m_Translate = copyFrom.Translate; 

	}

	public WFStatusTransLationDataObject()
	{
	}
	#endregion

	#region members
	/// <summary>
	/// CopyBack - Copies data from this instance back to the WFStatusTransLation's members.
	/// </summary>
	/// <param name="copyTo">
	/// WFStatusTransLation The WFStatusTransLation to copy data back to.
	/// </param>
	public void CopyBack(WFStatusTransLation copyTo)
	{
		// Translate is assigned even when it was skipped on the way in. That writes null onto
		// copyTo.
		copyTo.OID.OBID  = m_OBID;

		copyTo.Translate  = @m_Translate;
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
	/// This remains Guid.Empty for objects made by the parameterless constructor until OBID is
	/// assigned.
	/// </summary>
	private Guid m_OBID = Guid.Empty;
	
	/// <summary> 
	/// Translate
	/// </summary>
	public string Translate
	{
		get { return m_Translate; }
		set { m_Translate = value; }
	}
	private string m_Translate;
	
	#endregion
}
}
