/*
 * Holds a serializable copy of a vehicle check definition. The constructor copies the identifier,
 * plus the lookup type, name and type number where the entity does not mark them null. CopyBack
 * writes all four onto a target entity. Unset fields keep their defaults, so a null name returns
 * as null and null numbers return as 0.
 */
namespace Garvidor.Enterprise.Entities
{
	#region Using Libraries
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	#endregion

[Serializable()]
public class VehicleCheckDefDataObject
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
	/// Guid.Empty unless copied from an entity or set through OBID.
	/// </summary>
	private Guid m_OBID = Guid.Empty;
	#endregion
	//Construcor to copy from an entity
	public VehicleCheckDefDataObject(VehicleCheckDef copyFrom) 
	{ 
		  m_OBID = copyFrom.OBID ; 
		  if (!copyFrom.IsNull.LookupType) m_LookupType = copyFrom.LookupType;
		  if (!copyFrom.IsNull.Name) m_Name = copyFrom.Name;
		  if (!copyFrom.IsNull.TypeID) m_TypeID = copyFrom.TypeID;
	}
	//Constructor to allow implicit DataObject instantiation 
	public VehicleCheckDefDataObject() 
	{ 
	}
    /// <summary>
	/// Copy data back to the entity.
	/// </summary>
	public void CopyBack(VehicleCheckDef copyTo)
	{ 
		// Always overwrites the target's identifier, so the target takes this object's OBID even
		// when it is Guid.Empty.
		copyTo.OID.OBID = m_OBID ; 
		copyTo.LookupType = m_LookupType;
		copyTo.Name = m_Name;
		copyTo.TypeID = m_TypeID;
	}
	#region Entity Properties
	public int LookupType
	{
		get
		{
			return m_LookupType;
		}
		set
		{
			 m_LookupType = value;
		}
	}
	#region Member Variable 
	private int m_LookupType;
	#endregion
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
	public int TypeID
	{
		get
		{
			return m_TypeID;
		}
		set
		{
			 m_TypeID = value;
		}
	}
	#region Member Variable 
	private int m_TypeID;
	#endregion
	#endregion
}
}
