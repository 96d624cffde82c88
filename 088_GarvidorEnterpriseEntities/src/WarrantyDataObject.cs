/*
 * Copies a Warranty entity's identity and its AvasCode, Code and Description text into a
 * serializable object. The constructor takes only the members the entity has not flagged in
 * IsNull. CopyBack writes all four values back onto a Warranty, putting the identity into its OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.OPF;
using Garvidor.Common.BaseContracts;
namespace Garvidor.Enterprise.Entities
{
/// <summary>
/// This class represents the NetApplication_Warranty data object.
/// </summary>
[Serializable]
public class WarrantyDataObject
{
	#region constructor(s)
	/// <summary>
	/// Copy constructor (copies a Warranty).
	/// </summary>
	/// <param name="copyFrom">
	/// Warranty The Warranty to copy.
	/// </param>
	public WarrantyDataObject(Warranty copyFrom)
	{

		// The identity is copied with no IsNull check. Every constructed object therefore carries
		// the source's OBID.
		m_OBID = copyFrom.OBID;

		// Each string is taken only when its IsNull flag is clear. Otherwise it stays null.
		if (!copyFrom.IsNull.AvasCode)
			m_AvasCode = copyFrom.AvasCode; 

		if (!copyFrom.IsNull.Code)
			m_Code = copyFrom.Code; 

		if (!copyFrom.IsNull.Description)
			m_Description = copyFrom.Description; 

	}

	public WarrantyDataObject()
	{
	}
	#endregion

	#region members
	/// <summary>
	/// CopyBack - Copies data from this instance back to the Warranty's members.
	/// </summary>
	/// <param name="copyTo">
	/// Warranty The Warranty to copy data back to.
	/// </param>
	public void CopyBack(Warranty copyTo)
	{
		// All three strings are assigned, including ones left null because the source flagged
		// them. A round trip therefore writes null into those members of copyTo.
		copyTo.OID.OBID  = m_OBID;

		copyTo.AvasCode  = @m_AvasCode;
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
	/// This stays Guid.Empty for objects made without a source entity unless OBID is assigned
	/// before CopyBack.
	/// </summary>
	private Guid m_OBID = Guid.Empty;
	
	/// <summary> 
	/// AvasCode
	/// </summary>
	public string AvasCode
	{
		get { return m_AvasCode; }
		set { m_AvasCode = value; }
	}
	private string m_AvasCode;
	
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
	
	#endregion
}
}
