/*
 * Holds a serializable, flat copy of a SalvagePart entity's values, with one private field and one
 * public property per value. The copying constructor reads each value from the entity, skipping
 * any that the entity's IsNull flags mark as null. CopyBack later writes every held value onto a
 * SalvagePart, including the identity into its OID. Between those two calls the properties can be
 * read or changed freely, since they add no logic of their own. The parameterless constructor
 * builds an empty copy whose values keep their field initial values until set.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities {
/// <summary>
/// The Serializable attribute lets the runtime's serialization formatters persist or transfer
/// instances. The entity itself does not need to support serialization.
/// </summary>
[Serializable]
public class SalvagePartDataObject
{
#region Constructors

   /// <summary>
   /// Initializes a new instance of the SalvagePartDataObject class.
   /// </summary>
   /// <param name="copyFrom">Original object from which data is to be copied.</param>
   public SalvagePartDataObject( SalvagePart copyFrom )
   {
		// The identity is copied without an IsNull check, so it is taken from the source even when
		// every other value is null.
		m_OBID = copyFrom.OBID;
		// Each guarded assignment runs only when the source value is not flagged null. Otherwise
		// the field keeps its initial value. For example, with IsNull.AuthDate set, m_AuthDate
		// stays default(DateTime), which is DateTime.MinValue, and any string field stays null.
		if( !copyFrom.IsNull.Amount )			m_Amount = copyFrom.Amount;
		if( !copyFrom.IsNull.ApplyMarkUp )			m_ApplyMarkUp = copyFrom.ApplyMarkUp;
		if( !copyFrom.IsNull.ZendarexSalvageId )			m_ZendarexSalvageId = copyFrom.ZendarexSalvageId;
		if( !copyFrom.IsNull.AuthCost )			m_AuthCost = copyFrom.AuthCost;
		if( !copyFrom.IsNull.AuthDate )			m_AuthDate = copyFrom.AuthDate;
		if( !copyFrom.IsNull.ConfirmationStatus )			m_ConfirmationStatus = copyFrom.ConfirmationStatus;
		if( !copyFrom.IsNull.ConfirmDate )			m_ConfirmDate = copyFrom.ConfirmDate;
		if( !copyFrom.IsNull.DeleteNoteSent )			m_DeleteNoteSent = copyFrom.DeleteNoteSent;
		if( !copyFrom.IsNull.DescriptionText )			m_DescriptionText = copyFrom.DescriptionText;
		if( !copyFrom.IsNull.DiscountPC )			m_DiscountPC = copyFrom.DiscountPC;
		if( !copyFrom.IsNull.Distance )			m_Distance = copyFrom.Distance;
		if( !copyFrom.IsNull.GuideNumber )			m_GuideNumber = copyFrom.GuideNumber;
		if( !copyFrom.IsNull.MarkUP )			m_MarkUP = copyFrom.MarkUP;
		if( !copyFrom.IsNull.OEMAmount )			m_OEMAmount = copyFrom.OEMAmount;
		if( !copyFrom.IsNull.OEMPartNumber )			m_OEMPartNumber = copyFrom.OEMPartNumber;
		if( !copyFrom.IsNull.PartId )			m_PartId = copyFrom.PartId;
		if( !copyFrom.IsNull.PartNumber )			m_PartNumber = copyFrom.PartNumber;
		if( !copyFrom.IsNull.ReplacementType )			m_ReplacementType = copyFrom.ReplacementType;
		if( !copyFrom.IsNull.RequestDate )			m_RequestDate = copyFrom.RequestDate;
		if( !copyFrom.IsNull.SalvPartProcStatusEnum )			m_SalvPartProcStatusEnum = copyFrom.SalvPartProcStatusEnum;
		if( !copyFrom.IsNull.Saving )			m_Saving = copyFrom.Saving;
		if( !copyFrom.IsNull.SavingPC )			m_SavingPC = copyFrom.SavingPC;
		if( !copyFrom.IsNull.Source )			m_Source = copyFrom.Source;
		if( !copyFrom.IsNull.SupplierCode )			m_SupplierCode = copyFrom.SupplierCode;
		if( !copyFrom.IsNull.SupplierName )			m_SupplierName = copyFrom.SupplierName;
   }

   /// <summary>
   /// Initializes a new instance of the SalvagePartDataObject class.
   /// </summary>
   public SalvagePartDataObject()
   {}

#endregion Constructors

#region Methods

   /// <summary>
   /// Used to copy object properties into the specified entity.
   /// </summary>
   /// <param name="copyTo">Copy Destination</param>
   public void CopyBack( SalvagePart copyTo )
   {
      // The identity goes into the target's OID object rather than onto a top-level property, so
      // copyTo.OID must already be non-null or this line throws.
      copyTo.OID.OBID = m_OBID;
		// From here every assignment is unconditional and nothing consults IsNull. A value that
		// was skipped in the constructor is written back as whatever this object holds: for
		// instance, RequestDate left unset arrives as DateTime.MinValue. Whether the entity's
		// setters then clear its null flags depends on SalvagePart.
		copyTo.Amount = m_Amount;
		copyTo.ApplyMarkUp = m_ApplyMarkUp;
		copyTo.ZendarexSalvageId = m_ZendarexSalvageId;
		copyTo.AuthCost = m_AuthCost;
		copyTo.AuthDate = m_AuthDate;
		copyTo.ConfirmationStatus = m_ConfirmationStatus;
		copyTo.ConfirmDate = m_ConfirmDate;
		copyTo.DeleteNoteSent = m_DeleteNoteSent;
		copyTo.DescriptionText = m_DescriptionText;
		copyTo.DiscountPC = m_DiscountPC;
		copyTo.Distance = m_Distance;
		copyTo.GuideNumber = m_GuideNumber;
		copyTo.MarkUP = m_MarkUP;
		copyTo.OEMAmount = m_OEMAmount;
		copyTo.OEMPartNumber = m_OEMPartNumber;
		copyTo.PartId = m_PartId;
		copyTo.PartNumber = m_PartNumber;
		copyTo.ReplacementType = m_ReplacementType;
		copyTo.RequestDate = m_RequestDate;
		copyTo.SalvPartProcStatusEnum = m_SalvPartProcStatusEnum;
		copyTo.Saving = m_Saving;
		copyTo.SavingPC = m_SavingPC;
		copyTo.Source = m_Source;
		copyTo.SupplierCode = m_SupplierCode;
		copyTo.SupplierName = m_SupplierName;
   }

#endregion Methods

#region Data

	/// <summary>
	/// Guid.Empty equals the default Guid, so an object built with the parameterless constructor
	/// carries an empty identity until OBID is assigned.
	/// </summary>
	private Guid m_OBID = Guid.Empty;
	/// <summary>
	/// Every property in this region is a plain pass-through to its backing field with no
	/// validation. Setters accept any value, including null strings, negative numbers and
	/// out-of-range enum values.
	/// </summary>
	public Guid OBID
	{
		get{ return m_OBID; }
		set{ m_OBID = value; }
	}
	private Currency m_Amount;
	public Currency Amount
	{
		get{ return m_Amount; }
		set{ m_Amount = value; }
	}
	private bool m_ApplyMarkUp;
	public bool ApplyMarkUp
	{
		get{ return m_ApplyMarkUp; }
		set{ m_ApplyMarkUp = value; }
	}
	private Guid m_ZendarexSalvageId;
	public Guid ZendarexSalvageId
	{
		get{ return m_ZendarexSalvageId; }
		set{ m_ZendarexSalvageId = value; }
	}
	private Currency m_AuthCost;
	public Currency AuthCost
	{
		get{ return m_AuthCost; }
		set{ m_AuthCost = value; }
	}
	private DateTime m_AuthDate;
	public DateTime AuthDate
	{
		get{ return m_AuthDate; }
		set{ m_AuthDate = value; }
	}
	/// <summary>
	/// ConfirmationStatus, GuideNumber and SupplierCode are raw ints. Any integer is accepted, and
	/// an unset or skipped value reads as 0.
	/// </summary>
	private int m_ConfirmationStatus;
	public int ConfirmationStatus
	{
		get{ return m_ConfirmationStatus; }
		set{ m_ConfirmationStatus = value; }
	}
	private DateTime m_ConfirmDate;
	public DateTime ConfirmDate
	{
		get{ return m_ConfirmDate; }
		set{ m_ConfirmDate = value; }
	}
	private bool m_DeleteNoteSent;
	public bool DeleteNoteSent
	{
		get{ return m_DeleteNoteSent; }
		set{ m_DeleteNoteSent = value; }
	}
	/// <summary>
	/// String fields start as null, so DescriptionText stays null both when never set and when the
	/// source flagged it null. The two cases cannot be told apart here.
	/// </summary>
	private string m_DescriptionText;
	public string DescriptionText
	{
		get{ return m_DescriptionText; }
		set{ m_DescriptionText = value; }
	}
	private Currency m_DiscountPC;
	public Currency DiscountPC
	{
		get{ return m_DiscountPC; }
		set{ m_DiscountPC = value; }
	}
	/// <summary>
	/// Distance is a double, so it can hold NaN or infinity if a caller assigns one. The value
	/// passes to the entity unchanged in CopyBack.
	/// </summary>
	private double m_Distance;
	public double Distance
	{
		get{ return m_Distance; }
		set{ m_Distance = value; }
	}
	private int m_GuideNumber;
	public int GuideNumber
	{
		get{ return m_GuideNumber; }
		set{ m_GuideNumber = value; }
	}
	private Currency m_MarkUP;
	public Currency MarkUP
	{
		get{ return m_MarkUP; }
		set{ m_MarkUP = value; }
	}
	private Currency m_OEMAmount;
	public Currency OEMAmount
	{
		get{ return m_OEMAmount; }
		set{ m_OEMAmount = value; }
	}
	private string m_OEMPartNumber;
	public string OEMPartNumber
	{
		get{ return m_OEMPartNumber; }
		set{ m_OEMPartNumber = value; }
	}
	private Guid m_PartId;
	public Guid PartId
	{
		get{ return m_PartId; }
		set{ m_PartId = value; }
	}
	private string m_PartNumber;
	public string PartNumber
	{
		get{ return m_PartNumber; }
		set{ m_PartNumber = value; }
	}
	/// <summary>
	/// ReplacementType and SalvPartProcStatusEnum default to the enum value 0 when unset, whether
	/// or not that value is a named member.
	/// </summary>
	private PartTypeEnum m_ReplacementType;
	public PartTypeEnum ReplacementType
	{
		get{ return m_ReplacementType; }
		set{ m_ReplacementType = value; }
	}
	private DateTime m_RequestDate;
	public DateTime RequestDate
	{
		get{ return m_RequestDate; }
		set{ m_RequestDate = value; }
	}
	private SalvagePartProcessStatusEnum m_SalvPartProcStatusEnum;
	public SalvagePartProcessStatusEnum SalvPartProcStatusEnum
	{
		get{ return m_SalvPartProcStatusEnum; }
		set{ m_SalvPartProcStatusEnum = value; }
	}
	private Currency m_Saving;
	public Currency Saving
	{
		get{ return m_Saving; }
		set{ m_Saving = value; }
	}
	private Currency m_SavingPC;
	public Currency SavingPC
	{
		get{ return m_SavingPC; }
		set{ m_SavingPC = value; }
	}
	private string m_Source;
	public string Source
	{
		get{ return m_Source; }
		set{ m_Source = value; }
	}
	private int m_SupplierCode;
	public int SupplierCode
	{
		get{ return m_SupplierCode; }
		set{ m_SupplierCode = value; }
	}
	private string m_SupplierName;
	public string SupplierName
	{
		get{ return m_SupplierName; }
		set{ m_SupplierName = value; }
	}
#endregion Data
}
}
