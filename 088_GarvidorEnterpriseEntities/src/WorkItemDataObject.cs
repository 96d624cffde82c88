/*
 * Copies a WorkItem entity's identity and repair work values into a serializable object. These are
 * code and description text, the WHCount and WUCount doubles with their indicators, a Currency
 * Amount, the guide and reference numbers, and a repair method enum. The constructor skips every
 * member the entity flags in IsNull. CopyBack assigns all fields back onto the entity, writing the
 * identity through OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.OPF;
using Garvidor.Common.BaseContracts;
namespace Garvidor.Enterprise.Entities
{
/// <summary>
/// This class represents the BSKPRDTA_WorkItem data object.
/// </summary>
[Serializable]
public class WorkItemDataObject
{
	#region constructor(s)
	/// <summary>
	/// Copy constructor (copies a WorkItem).
	/// </summary>
	/// <param name="copyFrom">
	/// WorkItem The WorkItem to copy.
	/// </param>
	public WorkItemDataObject(WorkItem copyFrom)
	{

		// OBID is read without checks. If copyFrom is null, a NullReferenceException is thrown
		// here.
		m_OBID = copyFrom.OBID;

		if (!copyFrom.IsNull.CodeText)
			m_CodeText = copyFrom.CodeText; 

		// WHCount and WUCount are doubles and stay 0.0 when flagged null.
		if (!copyFrom.IsNull.WHCount)
			m_WHCount = copyFrom.WHCount; 

		if (!copyFrom.IsNull.WUCount)
			m_WUCount = copyFrom.WUCount; 

		if (!copyFrom.IsNull.WUIndicator)
			m_WUIndicator = copyFrom.WUIndicator; 

		m_OBID = copyFrom.OBID;

		// Amount is a Garvidor.Common.BaseEntities.Currency. When it is flagged null, the field
		// keeps that type's default.
		if (!copyFrom.IsNull.Amount)
			m_Amount = copyFrom.Amount; 

		if (!copyFrom.IsNull.AmountIndicator)
			m_AmountIndicator = copyFrom.AmountIndicator; 

		if (!copyFrom.IsNull.DescriptionText)
			m_DescriptionText = copyFrom.DescriptionText; 

		if (!copyFrom.IsNull.GuideNumber)
			m_GuideNumber = copyFrom.GuideNumber; 

		// GuideNumber and ReferenceSequence stay 0 when flagged null.
		if (!copyFrom.IsNull.ReferenceSequence)
			m_ReferenceSequence = copyFrom.ReferenceSequence; 

		// When RepairMethod is flagged null, the field keeps RepairMethodEnum's zero value.
		if (!copyFrom.IsNull.RepairMethod)
			m_RepairMethod = copyFrom.RepairMethod; 

	}

	public WorkItemDataObject()
	{
	}
	#endregion

	#region members
	/// <summary>
	/// CopyBack - Copies data from this instance back to the WorkItem's members.
	/// </summary>
	/// <param name="copyTo">
	/// WorkItem The WorkItem to copy data back to.
	/// </param>
	public void CopyBack(WorkItem copyTo)
	{
		copyTo.OID.OBID  = m_OBID;

		// Every value is assigned whether or not it came in. For example, a WorkItem with a null
		// WUCount is written back with WUCount 0.0.
		copyTo.CodeText  = @m_CodeText;
		copyTo.WHCount  = @m_WHCount;
		copyTo.WUCount  = @m_WUCount;
		copyTo.WUIndicator  = @m_WUIndicator;
		copyTo.OID.OBID  = m_OBID;

		// Amount is assigned as the stored Currency value, with no conversion or rounding.
		copyTo.Amount  = @m_Amount;
		copyTo.AmountIndicator  = @m_AmountIndicator;
		copyTo.DescriptionText  = @m_DescriptionText;
		copyTo.GuideNumber  = @m_GuideNumber;
		copyTo.ReferenceSequence  = @m_ReferenceSequence;
		copyTo.RepairMethod  = @m_RepairMethod;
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
	/// Guid.Empty until it is set. A WorkItemDataObject built by the parameterless constructor
	/// writes Guid.Empty into the entity's OID unless OBID is assigned first.
	/// </summary>
	private Guid m_OBID = Guid.Empty;
	
	/// <summary> 
	/// CodeText
	/// </summary>
	public string CodeText
	{
		get { return m_CodeText; }
		set { m_CodeText = value; }
	}
	private string m_CodeText;
	
	/// <summary> 
	/// WHCount
	/// </summary>
	public double WHCount
	{
		get { return m_WHCount; }
		set { m_WHCount = value; }
	}
	private double m_WHCount;
	
	/// <summary> 
	/// WUCount
	/// </summary>
	public double WUCount
	{
		get { return m_WUCount; }
		set { m_WUCount = value; }
	}
	private double m_WUCount;
	
	/// <summary> 
	/// WUIndicator
	/// </summary>
	public string WUIndicator
	{
		get { return m_WUIndicator; }
		set { m_WUIndicator = value; }
	}
	private string m_WUIndicator;
	
	/// <summary> 
	/// Amount
	/// </summary>
	public Garvidor.Common.BaseEntities.Currency Amount
	{
		get { return m_Amount; }
		set { m_Amount = value; }
	}
	/// <summary>
	/// The field's initial value is default(Currency). CopyBack writes it when Amount was never
	/// copied.
	/// </summary>
	private Garvidor.Common.BaseEntities.Currency m_Amount;
	
	/// <summary> 
	/// AmountIndicator
	/// </summary>
	public string AmountIndicator
	{
		get { return m_AmountIndicator; }
		set { m_AmountIndicator = value; }
	}
	private string m_AmountIndicator;
	
	/// <summary> 
	/// DescriptionText
	/// </summary>
	public string DescriptionText
	{
		get { return m_DescriptionText; }
		set { m_DescriptionText = value; }
	}
	private string m_DescriptionText;
	
	/// <summary> 
	/// GuideNumber
	/// </summary>
	public int GuideNumber
	{
		get { return m_GuideNumber; }
		set { m_GuideNumber = value; }
	}
	private int m_GuideNumber;
	
	/// <summary> 
	/// ReferenceSequence
	/// </summary>
	public int ReferenceSequence
	{
		get { return m_ReferenceSequence; }
		set { m_ReferenceSequence = value; }
	}
	private int m_ReferenceSequence;
	
	/// <summary> 
	/// RepairMethod
	/// </summary>
	public RepairMethodEnum RepairMethod
	{
		get { return m_RepairMethod; }
		set { m_RepairMethod = value; }
	}
	private RepairMethodEnum m_RepairMethod;
	
	#endregion
}
}
