/*
 * Moves a WANSequence entity's identity, country code and current sequence into a serializable
 * object and back again. The copy constructor reads the entity, skipping members the entity flags
 * as null. The properties expose the copied values. CopyBack then writes every value onto the
 * entity, with the identity going through its OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.OPF;
using Garvidor.Common.BaseContracts;
namespace Garvidor.Enterprise.Entities
{
/// <summary>
/// This class represents the NetApplication_WANSequence data object.
/// </summary>
[Serializable]
public class WANSequenceDataObject
{
	#region constructor(s)
	/// <summary>
	/// Copy constructor (copies a WANSequence).
	/// </summary>
	/// <param name="copyFrom">
	/// WANSequence The WANSequence to copy.
	/// </param>
	public WANSequenceDataObject(WANSequence copyFrom)
	{

		// If copyFrom is null, a NullReferenceException is thrown here, before any field is set.
		m_OBID = copyFrom.OBID;

		// A member flagged in IsNull is skipped and its field keeps the language default. For
		// example, a null CurrentSequence leaves m_CurrentSequence at 0.
		if (!copyFrom.IsNull.CountryCode)
			m_CountryCode = copyFrom.CountryCode; 

		if (!copyFrom.IsNull.CurrentSequence)
			m_CurrentSequence = copyFrom.CurrentSequence; 

	}

	public WANSequenceDataObject()
	{
	}
	#endregion

	#region members
	/// <summary>
	/// CopyBack - Copies data from this instance back to the WANSequence's members.
	/// </summary>
	/// <param name="copyTo">
	/// WANSequence The WANSequence to copy data back to.
	/// </param>
	public void CopyBack(WANSequence copyTo)
	{
		// Every field is written back, whether or not it was copied in. A CurrentSequence that was
		// null on the source therefore returns as 0. The @ prefix is only a verbatim identifier
		// and does not change the value.
		copyTo.OID.OBID  = m_OBID;

		copyTo.CountryCode  = @m_CountryCode;
		copyTo.CurrentSequence  = @m_CurrentSequence;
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
	/// Objects made with the parameterless constructor keep Guid.Empty here until OBID is set.
	/// CopyBack writes that Guid.Empty onto the entity's OID.
	/// </summary>
	private Guid m_OBID = Guid.Empty;
	
	/// <summary> 
	/// CountryCode
	/// </summary>
	public string CountryCode
	{
		get { return m_CountryCode; }
		set { m_CountryCode = value; }
	}
	private string m_CountryCode;
	
	/// <summary> 
	/// CurrentSequence
	/// </summary>
	public int CurrentSequence
	{
		get { return m_CurrentSequence; }
		set { m_CurrentSequence = value; }
	}
	private int m_CurrentSequence;
	
	#endregion
}
}
