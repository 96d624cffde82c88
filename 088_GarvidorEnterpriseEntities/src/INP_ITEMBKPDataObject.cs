/*
 * Holds one backup purchased-item record in an object that can be serialized. It carries the item
 * values plus four Guid links and an OperationType value, and it lacks some item fields such as
 * CancelledBy, InvoiceDate and SentDate. The INP_ITEMBKP constructor always copies the key and
 * copies each other value only when the record's IsNull flag for it is false, leaving skipped
 * fields at their defaults. CopyBack assigns every field into a target record without IsNull
 * checks, so those defaults are written as ordinary values.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// Runtime serialization copies every private field, including the OperationTypeEnum value, so
    /// that type must be serializable as well.
    /// </summary>
    [Serializable]
    public class INP_ITEMBKPDataObject
    {
        /// <summary>
        /// Key field. It starts as Guid.Empty, and only the copying constructor or the OBID setter
        /// changes it.
        /// </summary>
        private Guid m_OBID = Guid.Empty;

        //BUYER_FK property
        private Guid m_BUYER_FK;

        /// <summary>
        /// Guid links such as this one stay Guid.Empty when the source column is null, so
        /// Guid.Empty here can mean either no value or an empty stored key.
        /// </summary>
        public Guid BUYER_FK
        {
            get { return m_BUYER_FK; }
            set { m_BUYER_FK = value; }
        }

        //Delivery_Date property
        private DateTime m_Delivery_Date;

        /// <summary>
        /// DateTime fields in this class read DateTime.MinValue after a null column or when nothing
        /// has set them.
        /// </summary>
        public DateTime Delivery_Date
        {
            get { return m_Delivery_Date; }
            set { m_Delivery_Date = value; }
        }

        //Delivery_Name property
        private string m_Delivery_Name;

        public string Delivery_Name
        {
            get { return m_Delivery_Name; }
            set { m_Delivery_Name = value; }
        }

        //Description property
        private string m_Description;

        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        //EstimatedDateArrive property
        private DateTime m_EstimatedDateArrive;

        public DateTime EstimatedDateArrive
        {
            get { return m_EstimatedDateArrive; }
            set { m_EstimatedDateArrive = value; }
        }

        //EVENTTYPE_FK property
        private Guid m_EVENTTYPE_FK;

        public Guid EVENTTYPE_FK
        {
            get { return m_EVENTTYPE_FK; }
            set { m_EVENTTYPE_FK = value; }
        }

        //IdNumber property
        private int m_IdNumber;

        /// <summary>
        /// Int fields read 0 both for a stored zero and for a null column.
        /// </summary>
        public int IdNumber
        {
            get { return m_IdNumber; }
            set { m_IdNumber = value; }
        }

        //IdStatus property
        private int m_IdStatus;

        public int IdStatus
        {
            get { return m_IdStatus; }
            set { m_IdStatus = value; }
        }

        //IdStatusCompany property
        private int m_IdStatusCompany;

        public int IdStatusCompany
        {
            get { return m_IdStatusCompany; }
            set { m_IdStatusCompany = value; }
        }

        //INP_SUPPLIER_FK property
        private Guid m_INP_SUPPLIER_FK;

        public Guid INP_SUPPLIER_FK
        {
            get { return m_INP_SUPPLIER_FK; }
            set { m_INP_SUPPLIER_FK = value; }
        }

        //InvoiceNumber property
        private string m_InvoiceNumber;

        public string InvoiceNumber
        {
            get { return m_InvoiceNumber; }
            set { m_InvoiceNumber = value; }
        }

        //LastUpdated property
        private DateTime m_LastUpdated;

        public DateTime LastUpdated
        {
            get { return m_LastUpdated; }
            set { m_LastUpdated = value; }
        }

        //New property
        private bool m_New;

        public bool New
        {
            get { return m_New; }
            set { m_New = value; }
        }

        //OperationType property
        private OperationTypeEnum m_OperationType;

        /// <summary>
        /// After a null column this holds default(OperationTypeEnum), because the constructor never
        /// calls the record's OperationType getter in that case.
        /// </summary>
        public OperationTypeEnum OperationType
        {
            get { return m_OperationType; }
            set { m_OperationType = value; }
        }

        //PartNumber property
        private string m_PartNumber;

        public string PartNumber
        {
            get { return m_PartNumber; }
            set { m_PartNumber = value; }
        }

        //PartserialNumber property
        private string m_PartserialNumber;

        public string PartserialNumber
        {
            get { return m_PartserialNumber; }
            set { m_PartserialNumber = value; }
        }

        //Price property
        private double m_Price;

        /// <summary>
        /// A null price and a stored zero both read 0.0.
        /// </summary>
        public double Price
        {
            get { return m_Price; }
            set { m_Price = value; }
        }

        //PurchaseDate property
        private DateTime m_PurchaseDate;

        public DateTime PurchaseDate
        {
            get { return m_PurchaseDate; }
            set { m_PurchaseDate = value; }
        }

        //Quantity property
        private int m_Quantity;

        public int Quantity
        {
            get { return m_Quantity; }
            set { m_Quantity = value; }
        }

        //Received_Date property
        private DateTime m_Received_Date;

        public DateTime Received_Date
        {
            get { return m_Received_Date; }
            set { m_Received_Date = value; }
        }

        //Received_Name property
        private string m_Received_Name;

        public string Received_Name
        {
            get { return m_Received_Name; }
            set { m_Received_Name = value; }
        }

        //SGN property
        private string m_SGN;

        public string SGN
        {
            get { return m_SGN; }
            set { m_SGN = value; }
        }

        //Status property
        private string m_Status;

        public string Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

        //StatusTypeDesc property
        private string m_StatusTypeDesc;

        public string StatusTypeDesc
        {
            get { return m_StatusTypeDesc; }
            set { m_StatusTypeDesc = value; }
        }

        //TOT_CODE property
        private string m_TOT_CODE;

        public string TOT_CODE
        {
            get { return m_TOT_CODE; }
            set { m_TOT_CODE = value; }
        }

        //Type property
        private string m_Type;

        public string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        //WFSTATUS_FK property
        private Guid m_WFSTATUS_FK;

        /// <summary>
        /// Last of the Guid links. Like BUYER_FK, EVENTTYPE_FK and INP_SUPPLIER_FK, it reads
        /// Guid.Empty after a null column.
        /// </summary>
        public Guid WFSTATUS_FK
        {
            get { return m_WFSTATUS_FK; }
            set { m_WFSTATUS_FK = value; }
        }    
   
        //OBID property
        public Guid OBID
        {
            // Returns Guid.Empty until the copying constructor or this setter assigns a key.
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        #region .ctors
                
        /// <summary>
        /// Fills the object from an INP_ITEMBKP record, and a null copyFrom throws
        /// NullReferenceException at the key read. For example, a record with a supplier link set
        /// and BUYER_FK null yields m_INP_SUPPLIER_FK equal to that link and m_BUYER_FK equal to
        /// Guid.Empty.
        /// </summary>
        public INP_ITEMBKPDataObject(INP_ITEMBKP copyFrom)
        {
            // The key is taken without any IsNull check, unlike the values below.
            m_OBID = copyFrom.OBID;
    
            if (!copyFrom.IsNull.BUYER_FK) m_BUYER_FK = copyFrom.BUYER_FK;
    
            if (!copyFrom.IsNull.Delivery_Date) m_Delivery_Date = copyFrom.Delivery_Date;
    
            if (!copyFrom.IsNull.Delivery_Name) m_Delivery_Name = copyFrom.Delivery_Name;
    
            if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
    
            if (!copyFrom.IsNull.EstimatedDateArrive) m_EstimatedDateArrive = copyFrom.EstimatedDateArrive;
    
            if (!copyFrom.IsNull.EVENTTYPE_FK) m_EVENTTYPE_FK = copyFrom.EVENTTYPE_FK;
    
            if (!copyFrom.IsNull.IdNumber) m_IdNumber = copyFrom.IdNumber;
    
            if (!copyFrom.IsNull.IdStatus) m_IdStatus = copyFrom.IdStatus;
    
            if (!copyFrom.IsNull.IdStatusCompany) m_IdStatusCompany = copyFrom.IdStatusCompany;
    
            if (!copyFrom.IsNull.INP_SUPPLIER_FK) m_INP_SUPPLIER_FK = copyFrom.INP_SUPPLIER_FK;
    
            if (!copyFrom.IsNull.InvoiceNumber) m_InvoiceNumber = copyFrom.InvoiceNumber;
    
            if (!copyFrom.IsNull.LastUpdated) m_LastUpdated = copyFrom.LastUpdated;
    
            if (!copyFrom.IsNull.New) m_New = copyFrom.New;
    
            // The enum is guarded like the other values, so a null column keeps
            // default(OperationTypeEnum).
            if (!copyFrom.IsNull.OperationType) m_OperationType = copyFrom.OperationType;
    
            if (!copyFrom.IsNull.PartNumber) m_PartNumber = copyFrom.PartNumber;
    
            if (!copyFrom.IsNull.PartserialNumber) m_PartserialNumber = copyFrom.PartserialNumber;
    
            if (!copyFrom.IsNull.Price) m_Price = copyFrom.Price;
    
            if (!copyFrom.IsNull.PurchaseDate) m_PurchaseDate = copyFrom.PurchaseDate;
    
            if (!copyFrom.IsNull.Quantity) m_Quantity = copyFrom.Quantity;
    
            if (!copyFrom.IsNull.Received_Date) m_Received_Date = copyFrom.Received_Date;
    
            if (!copyFrom.IsNull.Received_Name) m_Received_Name = copyFrom.Received_Name;
    
            if (!copyFrom.IsNull.SGN) m_SGN = copyFrom.SGN;
    
            if (!copyFrom.IsNull.Status) m_Status = copyFrom.Status;
    
            if (!copyFrom.IsNull.StatusTypeDesc) m_StatusTypeDesc = copyFrom.StatusTypeDesc;
    
            if (!copyFrom.IsNull.TOT_CODE) m_TOT_CODE = copyFrom.TOT_CODE;
    
            if (!copyFrom.IsNull.Type) m_Type = copyFrom.Type;
    
            // WFSTATUS_FK is the last value read. A value added to INP_ITEMBKP needs a field, a
            // property, a check here and an assignment in CopyBack to make the round trip.
            if (!copyFrom.IsNull.WFSTATUS_FK) m_WFSTATUS_FK = copyFrom.WFSTATUS_FK;
            
        }
        /// <summary>
        /// Leaves every field at its default, OBID as Guid.Empty, for callers that set the
        /// properties themselves before calling CopyBack.
        /// </summary>
        public INP_ITEMBKPDataObject(){}
        
        # endregion .ctors

        /// <summary>
        /// Overwrites every listed property of copyTo with no IsNull checks, so a null skipped on
        /// the way in returns as null, 0, false, DateTime.MinValue or Guid.Empty. A null copyTo
        /// throws NullReferenceException at the first line.
        /// </summary>
        public void CopyBack(INP_ITEMBKP copyTo)
        {
            // The key is written through copyTo.OID.OBID, while the constructor read
            // copyFrom.OBID.
            copyTo.OID.OBID = m_OBID;     
            copyTo.BUYER_FK = m_BUYER_FK;       
            copyTo.Delivery_Date = m_Delivery_Date;       
            copyTo.Delivery_Name = m_Delivery_Name;       
            copyTo.Description = m_Description;       
            copyTo.EstimatedDateArrive = m_EstimatedDateArrive;       
            copyTo.EVENTTYPE_FK = m_EVENTTYPE_FK;       
            copyTo.IdNumber = m_IdNumber;       
            copyTo.IdStatus = m_IdStatus;       
            copyTo.IdStatusCompany = m_IdStatusCompany;       
            copyTo.INP_SUPPLIER_FK = m_INP_SUPPLIER_FK;       
            copyTo.InvoiceNumber = m_InvoiceNumber;       
            copyTo.LastUpdated = m_LastUpdated;       
            copyTo.New = m_New;       
            // The enum is written even when it only holds its default from a skipped null.
            copyTo.OperationType = m_OperationType;       
            copyTo.PartNumber = m_PartNumber;       
            copyTo.PartserialNumber = m_PartserialNumber;       
            copyTo.Price = m_Price;       
            copyTo.PurchaseDate = m_PurchaseDate;       
            copyTo.Quantity = m_Quantity;       
            copyTo.Received_Date = m_Received_Date;       
            copyTo.Received_Name = m_Received_Name;       
            copyTo.SGN = m_SGN;       
            copyTo.Status = m_Status;       
            copyTo.StatusTypeDesc = m_StatusTypeDesc;       
            copyTo.TOT_CODE = m_TOT_CODE;       
            copyTo.Type = m_Type;       
            copyTo.WFSTATUS_FK = m_WFSTATUS_FK;         
        }
    }
}
