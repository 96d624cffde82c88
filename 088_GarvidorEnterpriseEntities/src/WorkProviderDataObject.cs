/*
 * Copies a WorkProvider entity's identity, numeric Code and Description into a serializable
 * object. The constructor takes only members whose IsNull flag is clear. CopyBack writes them
 * back, with the identity going through the entity's OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.OPF;
using Garvidor.Common.BaseContracts;
namespace Garvidor.Enterprise.Entities
{
/// <summary>
/// This class represents the BSKPRDTA_WorkProvider data object.
/// </summary>
[Serializable]
public class WorkProviderDataObject
{
	#region constructor(s)
	/// <summary>
	/// Copy constructor (copies a WorkProvider).
	/// </summary>
	/// <param name="copyFrom">
	/// WorkProvider The WorkProvider to copy.
	/// </param>
	public WorkProviderDataObject(WorkProvider copyFrom)
	{

		// A null copyFrom throws here, because OBID is read with no check.
		m_OBID = copyFrom.OBID;

		// Here Code is an int, so when it is flagged null it stays 0 rather than null.
		if (!copyFrom.IsNull.Code)
			m_Code = copyFrom.Code; 

		if (!copyFrom.IsNull.Description)
			m_Description = copyFrom.Description; 

	}

	public WorkProviderDataObject()
	{
	}
	#endregion

	#region members
	/// <summary>
	/// CopyBack - Copies data from this instance back to the WorkProvider's members.
	/// </summary>
	/// <param name="copyTo">
	/// WorkProvider The WorkProvider to copy data back to.
	/// </param>
	public void CopyBack(WorkProvider copyTo)
	{
		// Code and Description are always written. A round trip turns a null Code into 0 and a
		// null Description into null.
		copyTo.OID.OBID  = m_OBID;

		copyTo.Code  = @m_Code;
		copyTo.Description  = @m_Description;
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
	/// Guid.Empty until it is set. CopyBack writes the value held here.
	/// </summary>
	private Guid m_OBID = Guid.Empty;
	
	/// <summary> 
	/// Code
	/// </summary>
	public int Code
	{
		get { return m_Code; }
		set { m_Code = value; }
	}
	private int m_Code;
	
	/// <summary> 
	/// Description
	/// </summary>
	public string Description
	{
		get { return m_Description; }
		set { m_Description = value; }
	}
	private string m_Description;
	
	#endregion
}
}
