/*
 * Holds a serializable copy of a vehicle check entity. The constructor takes the identifier and
 * every field the entity does not mark null. CopyBack writes all values, including the identifier,
 * onto a target entity. A field that was null at copy time keeps its default, so CopyBack writes
 * null strings, false or the enum's default value instead of leaving the target's value alone.
 */
namespace Garvidor.Enterprise.Entities
{
	#region Using Libraries
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	#endregion

[Serializable()]
public class VehicleCheckDataObject
{
	#region ObjectID 
	public Guid OBID
	{
		get{
			return m_OBID;
		}
		set{
			m_OBID = value;
		}
	}
	/// <summary>
	/// Stays Guid.Empty after the parameterless constructor until OBID is assigned.
	/// </summary>
	private Guid m_OBID = Guid.Empty;
	#endregion
	//Construcor to copy from an entity
	public VehicleCheckDataObject(VehicleCheck copyFrom) 
	{ 
		  m_OBID = copyFrom.OBID ; 
		  if (!copyFrom.IsNull.Name) m_Name = copyFrom.Name;
		  if (!copyFrom.IsNull.Note) m_Note = copyFrom.Note;
		  if (!copyFrom.IsNull.Required) m_Required = copyFrom.Required;
		  if (!copyFrom.IsNull.VCType) m_VCType = copyFrom.VCType;
	}
	//Constructor to allow implicit DataObject instantiation 
	public VehicleCheckDataObject() 
	{ 
	}
    /// <summary>
	/// Copy data back to the entity.
	/// </summary>
	public void CopyBack(VehicleCheck copyTo)
	{ 
		// The identifier is written through copyTo.OID, while the constructor reads copyFrom.OBID
		// directly.
		copyTo.OID.OBID = m_OBID ; 
		copyTo.Name = m_Name;
		copyTo.Note = m_Note;
		copyTo.Required = m_Required;
		copyTo.VCType = m_VCType;
	}
	#region Entity Properties
	public string Name
	{
		get
		{
			return m_Name;
		}
		set
		{
			 m_Name = value;
		}
	}
	#region Member Variable 
	private string m_Name;
	#endregion
	public string Note
	{
		get
		{
			return m_Note;
		}
		set
		{
			 m_Note = value;
		}
	}
	#region Member Variable 
	private string m_Note;
	#endregion
	public bool Required
	{
		get
		{
			return m_Required;
		}
		set
		{
			 m_Required = value;
		}
	}
	#region Member Variable 
	private bool m_Required;
	#endregion
	public VehicleCheckEnum VCType
	{
		get
		{
			return m_VCType;
		}
		set
		{
			 m_VCType = value;
		}
	}
	#region Member Variable 
	private VehicleCheckEnum m_VCType;
	#endregion
	#endregion
}
}
