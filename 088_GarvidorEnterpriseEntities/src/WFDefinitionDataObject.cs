/*
 * Holds a WFDefinition entity's identity, Code, Comments and Description as a serializable copy.
 * The constructor reads from the entity and skips members whose IsNull flag is set. CopyBack
 * pushes every held value back, with the identity written through the entity's OID rather than a
 * property of its own.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.OPF;
using Garvidor.Common.BaseContracts;
namespace Garvidor.Enterprise.Entities
{
/// <summary>
/// This class represents the WF_Definition data object.
/// </summary>
[Serializable]
public class WFDefinitionDataObject
{
	#region constructor(s)
	/// <summary>
	/// Copy constructor (copies a WFDefinition).
	/// </summary>
	/// <param name="copyFrom">
	/// WFDefinition The WFDefinition to copy.
	/// </param>
	public WFDefinitionDataObject(WFDefinition copyFrom)
	{

		// This is read unconditionally from copyFrom. A null copyFrom therefore fails here with a
		// NullReferenceException.
		m_OBID = copyFrom.OBID;

		if (!copyFrom.IsNull.Code)
			m_Code = copyFrom.Code; 

		// Comments is copied only when present. A flagged Comments leaves m_Comments null, the
		// same as a new object made by the parameterless constructor.
		if (!copyFrom.IsNull.Comments)
			m_Comments = copyFrom.Comments; 

		if (!copyFrom.IsNull.Description)
			m_Description = copyFrom.Description; 

	}

	public WFDefinitionDataObject()
	{
	}
	#endregion

	#region members
	/// <summary>
	/// CopyBack - Copies data from this instance back to the WFDefinition's members.
	/// </summary>
	/// <param name="copyTo">
	/// WFDefinition The WFDefinition to copy data back to.
	/// </param>
	public void CopyBack(WFDefinition copyTo)
	{
		// Code, Comments and Description are written back unconditionally. Members that were null
		// on the source arrive back as null strings.
		copyTo.OID.OBID  = m_OBID;

		copyTo.Code  = @m_Code;
		copyTo.Comments  = @m_Comments;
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
	/// Guid.Empty is the starting value. It is what CopyBack assigns if neither the copy
	/// constructor nor the OBID setter has run.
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
	/// Comments
	/// </summary>
	public string Comments
	{
		get { return m_Comments; }
		set { m_Comments = value; }
	}
	private string m_Comments;
	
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
