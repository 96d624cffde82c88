/*
 * Copies a WorkFlowFilters entity's identity and filter fields into a serializable object. The
 * fields are filter type, the count and execute SQL texts, default order, key fields, name,
 * description and notes. The set matches WFFiltersHistoryDataObject except that there is no
 * Author, LastUpdate or Version. The constructor takes each member only when its IsNull flag is
 * clear. CopyBack writes every field back onto the entity, the identity through OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.OPF;
using Garvidor.Common.BaseContracts;
namespace Garvidor.Enterprise.Entities
{
/// <summary>
/// This class represents the NetApplication_WorkFlowFilters data object.
/// </summary>
[Serializable]
public class WorkFlowFiltersDataObject
{
	#region constructor(s)
	/// <summary>
	/// Copy constructor (copies a WorkFlowFilters).
	/// </summary>
	/// <param name="copyFrom">
	/// WorkFlowFilters The WorkFlowFilters to copy.
	/// </param>
	public WorkFlowFiltersDataObject(WorkFlowFilters copyFrom)
	{

		// This is read unconditionally. A null copyFrom throws before any filter field is copied.
		m_OBID = copyFrom.OBID;

		// The enum keeps its zero value when AeeFilterType is flagged null.
		if (!copyFrom.IsNull.AeeFilterType)
			m_AeeFilterType = copyFrom.AeeFilterType; 

		// The SQL texts are copied as strings, with no change to their contents.
		if (!copyFrom.IsNull.CountSQL)
			m_CountSQL = copyFrom.CountSQL; 

		// DefaultOrder stays 0 when flagged null, the same as an explicit 0.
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

		if (!copyFrom.IsNull.Notes)
			m_Notes = copyFrom.Notes; 

	}

	public WorkFlowFiltersDataObject()
	{
	}
	#endregion

	#region members
	/// <summary>
	/// CopyBack - Copies data from this instance back to the WorkFlowFilters's members.
	/// </summary>
	/// <param name="copyTo">
	/// WorkFlowFilters The WorkFlowFilters to copy data back to.
	/// </param>
	public void CopyBack(WorkFlowFilters copyTo)
	{
		// The identity goes into copyTo.OID.OBID. The constructor reads it from copyFrom.OBID
		// instead.
		copyTo.OID.OBID  = m_OBID;

		// All nine values are written without checks. For example, a source with a null
		// DefaultOrder and Notes is written back with DefaultOrder 0 and Notes null.
		copyTo.AeeFilterType  = @m_AeeFilterType;
		copyTo.CountSQL  = @m_CountSQL;
		copyTo.DefaultOrder  = @m_DefaultOrder;
		copyTo.Description  = @m_Description;
		copyTo.Display_KeyField  = @m_Display_KeyField;
		copyTo.ExecuteSQL  = @m_ExecuteSQL;
		copyTo.FilterName  = @m_FilterName;
		copyTo.KeyField  = @m_KeyField;
		copyTo.Notes  = @m_Notes;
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
	/// Guid.Empty until it is set by the copy constructor or the OBID setter. CopyBack writes the
	/// value held here.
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
	/// A value type, so it has no null state of its own. Its zero member stands in for an absent
	/// filter type.
	/// </summary>
	private AeeFilterTypeEnum m_AeeFilterType;
	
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
	/// <summary>
	/// This int defaults to 0, and that is the value CopyBack writes when DefaultOrder was never
	/// copied.
	/// </summary>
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
	/// Notes
	/// </summary>
	public string Notes
	{
		get { return m_Notes; }
		set { m_Notes = value; }
	}
	private string m_Notes;
	
	#endregion
}
}
