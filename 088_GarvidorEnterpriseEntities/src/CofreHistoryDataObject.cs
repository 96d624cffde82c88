/*
 * Holds a serializable snapshot of a CofreHistory entity whose fields match CofreDataObject's,
 * name for name and type for type. The CofreHistory constructor copies OBID and then each data
 * field whose IsNull flag is false. CopyBack later writes OBID to the entity's OID and assigns
 * every data field back. A field skipped as null keeps its type default, and CopyBack passes that
 * default on like any other value. The parameterless constructor and public properties allow the
 * object to be filled directly, with OBID at Guid.Empty until assigned.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
  [Serializable()]
  public class CofreHistoryDataObject
  {
		/// <summary>
		/// Read from copyFrom.OBID on construction but written through copyTo.OID.OBID in CopyBack.
		/// It stays Guid.Empty until the entity constructor or this setter assigns it.
		/// </summary>
		public Guid OBID 
    { 
      get { return m_OBID; } 
      set { m_OBID = value; } 
    } private Guid m_OBID = Guid.Empty; 
    /// <summary>
    /// Strings stay null when they are flagged null in the source or when the object was built
    /// empty.
    /// </summary>
    private string m_AssessmentNumber;
    private string m_ClaimReferenceNumber;
    /// <summary>
    /// An unset DateTime is DateTime.MinValue; CopyBack hands that value to the entity unchanged.
    /// </summary>
    private DateTime m_CofreMatchDate;
    private string m_CofreReference;
    private string m_CompanyCode;
    private string m_CountryState;
    private DateTime m_CreationDate;
    private string m_InternalReference;
    /// <summary>
    /// Defaults to 0 when skipped, which cannot be told apart from a stored 0.
    /// </summary>
    private int m_InternalValidation;
    private string m_ManufacturerText;
    private string m_ModelText;
    private string m_OracleMXID;
    private string m_Origen;
    private string m_OtherReference;
    private string m_Plate;
    private string m_RFC;
    /// <summary>
    /// Both flags default to false, so a null flag in the source and a false one end up equal here.
    /// </summary>
    private bool m_SendingInternalMail;
    private bool m_SendingMail;
    /// <summary>
    /// Skipped status fields hold the enum's zero value even if no member is defined as 0.
    /// </summary>
    private StatusCofreEnum m_StatusCofre;
    private StatusOcraEnum m_StatusOcra;
    private string m_SubModelText;
    private string m_SystemName;
    private DateTime m_TheftDate;
    /// <summary>
    /// A skipped Total holds 0.0, and a skipped ValidationNumber or WPCode holds 0.
    /// </summary>
    private double m_Total;
    private string m_UserGroup;
    private string m_UserID;
    private string m_UserLastName;
    private string m_UserName;
    private string m_UserRole;
    private long m_ValidationNumber;
    private string m_VIN;
    private string m_WAN;
    private long m_WPCode;

    /// <summary>
    /// There is no null check on copyFrom, so reading its OBID first throws NullReferenceException
    /// for a null argument. Every later line consults one IsNull flag and calls the getter only
    /// when that flag is false. For instance, IsNull.TheftDate true leaves m_TheftDate at
    /// DateTime.MinValue without reading copyFrom.TheftDate.
    /// </summary>
    public CofreHistoryDataObject(CofreHistory copyFrom)
		{
      // Taken as is, without consulting any IsNull flag.
      m_OBID = copyFrom.OBID;
      if (!copyFrom.IsNull.AssessmentNumber) m_AssessmentNumber = copyFrom.AssessmentNumber;
      if (!copyFrom.IsNull.ClaimReferenceNumber) m_ClaimReferenceNumber = copyFrom.ClaimReferenceNumber;
      if (!copyFrom.IsNull.CofreMatchDate) m_CofreMatchDate = copyFrom.CofreMatchDate;
      if (!copyFrom.IsNull.CofreReference) m_CofreReference = copyFrom.CofreReference;
      if (!copyFrom.IsNull.CompanyCode) m_CompanyCode = copyFrom.CompanyCode;
      if (!copyFrom.IsNull.CountryState) m_CountryState = copyFrom.CountryState;
      if (!copyFrom.IsNull.CreationDate) m_CreationDate = copyFrom.CreationDate;
      if (!copyFrom.IsNull.InternalReference) m_InternalReference = copyFrom.InternalReference;
      if (!copyFrom.IsNull.InternalValidation) m_InternalValidation = copyFrom.InternalValidation;
      if (!copyFrom.IsNull.ManufacturerText) m_ManufacturerText = copyFrom.ManufacturerText;
      if (!copyFrom.IsNull.ModelText) m_ModelText = copyFrom.ModelText;
      if (!copyFrom.IsNull.OracleMXID) m_OracleMXID = copyFrom.OracleMXID;
      if (!copyFrom.IsNull.Origen) m_Origen = copyFrom.Origen;
      if (!copyFrom.IsNull.OtherReference) m_OtherReference = copyFrom.OtherReference;
      if (!copyFrom.IsNull.Plate) m_Plate = copyFrom.Plate;
      if (!copyFrom.IsNull.RFC) m_RFC = copyFrom.RFC;
      if (!copyFrom.IsNull.SendingInternalMail) m_SendingInternalMail = copyFrom.SendingInternalMail;
      if (!copyFrom.IsNull.SendingMail) m_SendingMail = copyFrom.SendingMail;
      if (!copyFrom.IsNull.StatusCofre) m_StatusCofre = copyFrom.StatusCofre;
      if (!copyFrom.IsNull.StatusOcra) m_StatusOcra = copyFrom.StatusOcra;
      if (!copyFrom.IsNull.SubModelText) m_SubModelText = copyFrom.SubModelText;
      if (!copyFrom.IsNull.SystemName) m_SystemName = copyFrom.SystemName;
      if (!copyFrom.IsNull.TheftDate) m_TheftDate = copyFrom.TheftDate;
      if (!copyFrom.IsNull.Total) m_Total = copyFrom.Total;
      if (!copyFrom.IsNull.UserGroup) m_UserGroup = copyFrom.UserGroup;
      if (!copyFrom.IsNull.UserID) m_UserID = copyFrom.UserID;
      if (!copyFrom.IsNull.UserLastName) m_UserLastName = copyFrom.UserLastName;
      if (!copyFrom.IsNull.UserName) m_UserName = copyFrom.UserName;
      if (!copyFrom.IsNull.UserRole) m_UserRole = copyFrom.UserRole;
      if (!copyFrom.IsNull.ValidationNumber) m_ValidationNumber = copyFrom.ValidationNumber;
      if (!copyFrom.IsNull.VIN) m_VIN = copyFrom.VIN;
      if (!copyFrom.IsNull.WAN) m_WAN = copyFrom.WAN;
      if (!copyFrom.IsNull.WPCode) m_WPCode = copyFrom.WPCode;
    }

    /// <summary>
    /// Creates an object with every field at its default, for serializers or callers that set
    /// values through the properties.
    /// </summary>
    public CofreHistoryDataObject()
    {
    }

    /// <summary>
    /// Assigns all fields regardless of how they were filled, so each null the constructor skipped
    /// reaches the entity as its type default. A null copyTo throws NullReferenceException on the
    /// first line.
    /// </summary>
    public void CopyBack(CofreHistory copyTo)
    {
      // Goes through copyTo.OID, which must already refer to an object. The identifier is set
      // before the data fields.
      copyTo.OID.OBID = m_OBID;
      copyTo.AssessmentNumber = m_AssessmentNumber;
      copyTo.ClaimReferenceNumber = m_ClaimReferenceNumber;
      copyTo.CofreMatchDate = m_CofreMatchDate;
      copyTo.CofreReference = m_CofreReference;
      copyTo.CompanyCode = m_CompanyCode;
      copyTo.CountryState = m_CountryState;
      copyTo.CreationDate = m_CreationDate;
      copyTo.InternalReference = m_InternalReference;
      copyTo.InternalValidation = m_InternalValidation;
      copyTo.ManufacturerText = m_ManufacturerText;
      copyTo.ModelText = m_ModelText;
      copyTo.OracleMXID = m_OracleMXID;
      copyTo.Origen = m_Origen;
      copyTo.OtherReference = m_OtherReference;
      copyTo.Plate = m_Plate;
      copyTo.RFC = m_RFC;
      copyTo.SendingInternalMail = m_SendingInternalMail;
      copyTo.SendingMail = m_SendingMail;
      copyTo.StatusCofre = m_StatusCofre;
      copyTo.StatusOcra = m_StatusOcra;
      copyTo.SubModelText = m_SubModelText;
      copyTo.SystemName = m_SystemName;
      copyTo.TheftDate = m_TheftDate;
      copyTo.Total = m_Total;
      copyTo.UserGroup = m_UserGroup;
      copyTo.UserID = m_UserID;
      copyTo.UserLastName = m_UserLastName;
      copyTo.UserName = m_UserName;
      copyTo.UserRole = m_UserRole;
      copyTo.ValidationNumber = m_ValidationNumber;
      copyTo.VIN = m_VIN;
      copyTo.WAN = m_WAN;
      // Last of the field writes. To make the round trip, a field added to this class needs a line
      // here, a guarded line in the constructor and a property.
      copyTo.WPCode = m_WPCode;
    }

    /// <summary>
    /// Simple pass-through properties with no checks; edits affect only this object until CopyBack
    /// copies them to an entity.
    /// </summary>
    public string AssessmentNumber { get { return m_AssessmentNumber; } set { m_AssessmentNumber = value; }}
    public string ClaimReferenceNumber { get { return m_ClaimReferenceNumber; } set { m_ClaimReferenceNumber = value; }}
    public DateTime CofreMatchDate { get { return m_CofreMatchDate; } set { m_CofreMatchDate = value; }}
    public string CofreReference { get { return m_CofreReference; } set { m_CofreReference = value; }}
    public string CompanyCode { get { return m_CompanyCode; } set { m_CompanyCode = value; }}
    public string CountryState { get { return m_CountryState; } set { m_CountryState = value; }}
    public DateTime CreationDate { get { return m_CreationDate; } set { m_CreationDate = value; }}
    public string InternalReference { get { return m_InternalReference; } set { m_InternalReference = value; }}
    public int InternalValidation { get { return m_InternalValidation; } set { m_InternalValidation = value; }}
    public string ManufacturerText { get { return m_ManufacturerText; } set { m_ManufacturerText = value; }}
    public string ModelText { get { return m_ModelText; } set { m_ModelText = value; }}
    public string OracleMXID { get { return m_OracleMXID; } set { m_OracleMXID = value; }}
    public string Origen { get { return m_Origen; } set { m_Origen = value; }}
    public string OtherReference { get { return m_OtherReference; } set { m_OtherReference = value; }}
    public string Plate { get { return m_Plate; } set { m_Plate = value; }}
    public string RFC { get { return m_RFC; } set { m_RFC = value; }}
    public bool SendingInternalMail { get { return m_SendingInternalMail; } set { m_SendingInternalMail = value; }}
    public bool SendingMail { get { return m_SendingMail; } set { m_SendingMail = value; }}
    public StatusCofreEnum StatusCofre { get { return m_StatusCofre; } set { m_StatusCofre = value; }}
    public StatusOcraEnum StatusOcra { get { return m_StatusOcra; } set { m_StatusOcra = value; }}
    public string SubModelText { get { return m_SubModelText; } set { m_SubModelText = value; }}
    public string SystemName { get { return m_SystemName; } set { m_SystemName = value; }}
    public DateTime TheftDate { get { return m_TheftDate; } set { m_TheftDate = value; }}
    public double Total { get { return m_Total; } set { m_Total = value; }}
    public string UserGroup { get { return m_UserGroup; } set { m_UserGroup = value; }}
    public string UserID { get { return m_UserID; } set { m_UserID = value; }}
    public string UserLastName { get { return m_UserLastName; } set { m_UserLastName = value; }}
    public string UserName { get { return m_UserName; } set { m_UserName = value; }}
    public string UserRole { get { return m_UserRole; } set { m_UserRole = value; }}
    public long ValidationNumber { get { return m_ValidationNumber; } set { m_ValidationNumber = value; }}
    public string VIN { get { return m_VIN; } set { m_VIN = value; }}
    public string WAN { get { return m_WAN; } set { m_WAN = value; }}
    public long WPCode { get { return m_WPCode; } set { m_WPCode = value; }}
  }
}
