/*
 * Copies a WFFiltersHistory entity into a serializable object. The copy holds the entity's
 * identity and a set of filter fields: filter type, author, two SQL texts, default order, key
 * fields, description, notes, last update and version. The constructor takes each member only when
 * its IsNull flag is clear. CopyBack writes every field back onto the entity, assigning the
 * identity through OID. Values that were absent on the source come back as language defaults, not
 * as nulls.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.OPF;
using Garvidor.Common.BaseContracts;
namespace Garvidor.Enterprise.Entities
{
/// <summary>
/// This class represents the NetApplication_WFFiltersHistory data object.
/// </summary>
[Serializable]
public class WFFiltersHistoryDataObject
{
	#region constructor(s)
	/// <summary>
	/// Copy constructor (copies a WFFiltersHistory).
	/// </summary>
	/// <param name="copyFrom">
	/// WFFiltersHistory The WFFiltersHistory to copy.
	/// </param>
	public WFFiltersHistoryDataObject(WFFiltersHistory copyFrom)
	{

		// This is read without an IsNull check. A null copyFrom throws here before any other field
		// is set.
		m_OBID = copyFrom.OBID;

		// The enum field keeps its zero value when AeeFilterType is flagged null, which makes it
		// indistinguishable from an explicit zero member.
		if (!copyFrom.IsNull.AeeFilterType)
			m_AeeFilterType = copyFrom.AeeFilterType; 

		if (!copyFrom.IsNull.Author)
			m_Author = copyFrom.Author; 

		// CountSQL and ExecuteSQL are copied as plain strings. No check or change is made to their
		// text.
		if (!copyFrom.IsNull.CountSQL)
			m_CountSQL = copyFrom.CountSQL; 

		if (!copyFrom.IsNull.DefaultOrder)
			m_DefaultOrder = copyFrom.DefaultOrder; 

		if (!copyFrom.IsNull.Description)
			m_Description = copyFrom.Description; 

		if (!copyFrom.IsNull.Display_KeyField)
			m_Display_KeyField = copyFrom.Display_KeyField; 

		if (!copyFrom.IsNull.ExecuteSQL)
			m_ExecuteSQL = copyFrom.ExecuteSQL; 

		if (!copyFrom.IsNull.FilterName)
			m_FilterName = copyFrom.FilterName; 

		if (!copyFrom.IsNull.KeyField)
			m_KeyField = copyFrom.KeyField; 

		// When LastUpdate is flagged null, m_LastUpdate stays at default(DateTime), which is
		// DateTime.MinValue.
		if (!copyFrom.IsNull.LastUpdate)
			m_LastUpdate = copyFrom.LastUpdate; 

		if (!copyFrom.IsNull.Notes)
			m_Notes = copyFrom.Notes; 

		// When Version is flagged null, m_Version stays at 0, as DefaultOrder does at 398.
		if (!copyFrom.IsNull.Version)
			m_Version = copyFrom.Version; 

	}

	public WFFiltersHistoryDataObject()
	{
	}
	#endregion

	#region members
	/// <summary>
	/// CopyBack - Copies data from this instance back to the WFFiltersHistory's members.
	/// </summary>
	/// <param name="copyTo">
	/// WFFiltersHistory The WFFiltersHistory to copy data back to.
	/// </param>
	public void CopyBack(WFFiltersHistory copyTo)
	{
		// The identity goes into copyTo.OID.OBID, while the constructor reads it from
		// copyFrom.OBID.
		copyTo.OID.OBID  = m_OBID;

		// All twelve values are assigned unconditionally. For example, a source with a null
		// Version and LastUpdate is written back with Version 0 and LastUpdate DateTime.MinValue.
		copyTo.AeeFilterType  = @m_AeeFilterType;
		copyTo.Author  = @m_Author;
		copyTo.CountSQL  = @m_CountSQL;
		copyTo.DefaultOrder  = @m_DefaultOrder;
		copyTo.Description  = @m_Description;
		copyTo.Display_KeyField  = @m_Display_KeyField;
		copyTo.ExecuteSQL  = @m_ExecuteSQL;
		copyTo.FilterName  = @m_FilterName;
		copyTo.KeyField  = @m_KeyField;
		copyTo.LastUpdate  = @m_LastUpdate;
		copyTo.Notes  = @m_Notes;
		copyTo.Version  = @m_Version;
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
	/// Guid.Empty until the copy constructor or the setter assigns it. CopyBack writes whatever is
	/// held here.
	/// </summary>
	private Guid m_OBID = Guid.Empty;
	
	/// <summary> 
	/// AeeFilterType
	/// </summary>
	public AeeFilterTypeEnum AeeFilterType
	{
		get { return m_AeeFilterType; }
		set { m_AeeFilterType = value; }
	}
	/// <summary>
	/// A value type, so it can never be null. An unset AeeFilterType reads as the enum's zero
	/// value.
	/// </summary>
	private AeeFilterTypeEnum m_AeeFilterType;
	
	/// <summary> 
	/// Author
	/// </summary>
	public string Author
	{
		get { return m_Author; }
		set { m_Author = value; }
	}
	private string m_Author;
	
	/// <summary> 
	/// CountSQL
	/// </summary>
	public string CountSQL
	{
		get { return m_CountSQL; }
		set { m_CountSQL = value; }
	}
	private string m_CountSQL;
	
	/// <summary> 
	/// DefaultOrder
	/// </summary>
	public int DefaultOrder
	{
		get { return m_DefaultOrder; }
		set { m_DefaultOrder = value; }
	}
	private int m_DefaultOrder;
	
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
	/// Display_KeyField
	/// </summary>
	public string Display_KeyField
	{
		get { return m_Display_KeyField; }
		set { m_Display_KeyField = value; }
	}
	private string m_Display_KeyField;
	
	/// <summary> 
	/// ExecuteSQL
	/// </summary>
	public string ExecuteSQL
	{
		get { return m_ExecuteSQL; }
		set { m_ExecuteSQL = value; }
	}
	private string m_ExecuteSQL;
	
	/// <summary> 
	/// FilterName
	/// </summary>
	public string FilterName
	{
		get { return m_FilterName; }
		set { m_FilterName = value; }
	}
	private string m_FilterName;
	
	/// <summary> 
	/// KeyField
	/// </summary>
	public string KeyField
	{
		get { return m_KeyField; }
		set { m_KeyField = value; }
	}
	private string m_KeyField;
	
	/// <summary> 
	/// LastUpdate
	/// </summary>
	public System.DateTime LastUpdate
	{
		get { return m_LastUpdate; }
		set { m_LastUpdate = value; }
	}
	/// <summary>
	/// The default for this value type is DateTime.MinValue, and that is the value CopyBack writes
	/// when LastUpdate was never copied.
	/// </summary>
	private System.DateTime m_LastUpdate;
	
	/// <summary> 
	/// Notes
	/// </summary>
	public string Notes
	{
		get { return m_Notes; }
		set { m_Notes = value; }
	}
	private string m_Notes;
	
	/// <summary> 
	/// Version
	/// </summary>
	public int Version
	{
		get { return m_Version; }
		set { m_Version = value; }
	}
	private int m_Version;
	
	#endregion
}
}
