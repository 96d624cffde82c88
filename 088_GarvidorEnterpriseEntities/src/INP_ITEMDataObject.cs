/*
 * Holds one purchased-item record's values in an object that can be serialized and used without
 * the record itself. The constructor that takes an INP_ITEM always reads the key. It reads every
 * other value only when the record's IsNull flag for that value is false, so a null column leaves
 * its backing field at the type default. Callers read or change the values through plain
 * properties. CopyBack then pushes every field, key included, into a target record with no IsNull
 * checks, so defaults left by skipped nulls are written out as ordinary values.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// Runtime serialization copies every private field of a class marked Serializable. Every field
    /// here is a string, DateTime, int, bool, double or Guid, all of which the runtime can
    /// serialize.
    /// </summary>
    [Serializable]
    public class INP_ITEMDataObject
    {
        /// <summary>
        /// Record key. It starts as Guid.Empty and stays that way on an object built with the
        /// parameterless constructor until OBID is set. The copying constructor always overwrites
        /// it from the record.
        /// </summary>
        private Guid m_OBID = Guid.Empty;

        //CancelledBy property
        private string m_CancelledBy;

        /// <summary>
        /// String fields such as this one stay null when the source column is null, and CopyBack
        /// then hands that null to the record's setter.
        /// </summary>
        public string CancelledBy
        {
            get { return m_CancelledBy; }
            set { m_CancelledBy = value; }
        }

        //CancelledOrReturnDate property
        private DateTime m_CancelledOrReturnDate;

        /// <summary>
        /// Like every DateTime field here, this has no initializer. It reads DateTime.MinValue when
        /// the source column was null or nothing has set it.
        /// </summary>
        public DateTime CancelledOrReturnDate
        {
            get { return m_CancelledOrReturnDate; }
            set { m_CancelledOrReturnDate = value; }
        }

        //DeadlineDate property
        private DateTime m_DeadlineDate;

        public DateTime DeadlineDate
        {
            get { return m_DeadlineDate; }
            set { m_DeadlineDate = value; }
        }

        //Delivery_Date property
        private DateTime m_Delivery_Date;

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

        //GeneratedOdrDate property
        private DateTime m_GeneratedOdrDate;

        public DateTime GeneratedOdrDate
        {
            get { return m_GeneratedOdrDate; }
            set { m_GeneratedOdrDate = value; }
        }

        //IdNumber property
        private int m_IdNumber;

        /// <summary>
        /// Int fields such as this one read 0 both when the column held 0 and when it was null,
        /// because this object does not keep the IsNull information.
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

        //InvoiceDate property
        private DateTime m_InvoiceDate;

        public DateTime InvoiceDate
        {
            get { return m_InvoiceDate; }
            set { m_InvoiceDate = value; }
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

        /// <summary>
        /// Stays false when the column was null, which is the same value as a stored false.
        /// </summary>
        public bool New
        {
            get { return m_New; }
            set { m_New = value; }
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
        /// A double, so a null price and a stored price of zero both read 0.0 here.
        /// </summary>
        public double Price
        {
            get { return m_Price; }
            set { m_Price = value; }
        }

        //ProccessingDate property
        private DateTime m_ProccessingDate;

        public DateTime ProccessingDate
        {
            get { return m_ProccessingDate; }
            set { m_ProccessingDate = value; }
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

        /// <summary>
        /// Nothing here limits Quantity. Zero or negative values set through the property are
        /// stored and written back as given.
        /// </summary>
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

        //SentDate property
        private DateTime m_SentDate;

        public DateTime SentDate
        {
            get { return m_SentDate; }
            set { m_SentDate = value; }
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

        //SustitutePartNumber property
        private string m_SustitutePartNumber;

        public string SustitutePartNumber
        {
            get { return m_SustitutePartNumber; }
            set { m_SustitutePartNumber = value; }
        }

        //TOT_CODE property
        private string m_TOT_CODE;

        public string TOT_CODE
        {
            get { return m_TOT_CODE; }
            set { m_TOT_CODE = value; }
        }

        //TradeName property
        private string m_TradeName;

        public string TradeName
        {
            get { return m_TradeName; }
            set { m_TradeName = value; }
        }

        //Type property
        private string m_Type;

        public string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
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
        /// Builds the object from an INP_ITEM record, and a null copyFrom throws
        /// NullReferenceException on the first read. For each value, the record's IsNull flag
        /// decides whether it is copied. For example, a record with PartNumber set and Price null
        /// leaves m_PartNumber holding that part number and m_Price at 0.0.
        /// </summary>
        public INP_ITEMDataObject(INP_ITEM copyFrom)
        {
            // The key is copied without an IsNull check, unlike every value after it.
            m_OBID = copyFrom.OBID;
    
            // Each check below reads one flag and sets one field, so the checks are independent
            // and their order has no effect on the result.
            if (!copyFrom.IsNull.CancelledBy) m_CancelledBy = copyFrom.CancelledBy;
    
            if (!copyFrom.IsNull.CancelledOrReturnDate) m_CancelledOrReturnDate = copyFrom.CancelledOrReturnDate;
    
            if (!copyFrom.IsNull.DeadlineDate) m_DeadlineDate = copyFrom.DeadlineDate;
    
            if (!copyFrom.IsNull.Delivery_Date) m_Delivery_Date = copyFrom.Delivery_Date;
    
            if (!copyFrom.IsNull.Delivery_Name) m_Delivery_Name = copyFrom.Delivery_Name;
    
            if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
    
            if (!copyFrom.IsNull.EstimatedDateArrive) m_EstimatedDateArrive = copyFrom.EstimatedDateArrive;
    
            if (!copyFrom.IsNull.GeneratedOdrDate) m_GeneratedOdrDate = copyFrom.GeneratedOdrDate;
    
            if (!copyFrom.IsNull.IdNumber) m_IdNumber = copyFrom.IdNumber;
    
            if (!copyFrom.IsNull.IdStatus) m_IdStatus = copyFrom.IdStatus;
    
            if (!copyFrom.IsNull.IdStatusCompany) m_IdStatusCompany = copyFrom.IdStatusCompany;
    
            if (!copyFrom.IsNull.InvoiceDate) m_InvoiceDate = copyFrom.InvoiceDate;
    
            if (!copyFrom.IsNull.InvoiceNumber) m_InvoiceNumber = copyFrom.InvoiceNumber;
    
            if (!copyFrom.IsNull.LastUpdated) m_LastUpdated = copyFrom.LastUpdated;
    
            if (!copyFrom.IsNull.New) m_New = copyFrom.New;
    
            if (!copyFrom.IsNull.PartNumber) m_PartNumber = copyFrom.PartNumber;
    
            if (!copyFrom.IsNull.PartserialNumber) m_PartserialNumber = copyFrom.PartserialNumber;
    
            if (!copyFrom.IsNull.Price) m_Price = copyFrom.Price;
    
            if (!copyFrom.IsNull.ProccessingDate) m_ProccessingDate = copyFrom.ProccessingDate;
    
            if (!copyFrom.IsNull.PurchaseDate) m_PurchaseDate = copyFrom.PurchaseDate;
    
            if (!copyFrom.IsNull.Quantity) m_Quantity = copyFrom.Quantity;
    
            if (!copyFrom.IsNull.Received_Date) m_Received_Date = copyFrom.Received_Date;
    
            if (!copyFrom.IsNull.Received_Name) m_Received_Name = copyFrom.Received_Name;
    
            if (!copyFrom.IsNull.SentDate) m_SentDate = copyFrom.SentDate;
    
            if (!copyFrom.IsNull.SGN) m_SGN = copyFrom.SGN;
    
            if (!copyFrom.IsNull.Status) m_Status = copyFrom.Status;
    
            if (!copyFrom.IsNull.StatusTypeDesc) m_StatusTypeDesc = copyFrom.StatusTypeDesc;
    
            if (!copyFrom.IsNull.SustitutePartNumber) m_SustitutePartNumber = copyFrom.SustitutePartNumber;
    
            if (!copyFrom.IsNull.TOT_CODE) m_TOT_CODE = copyFrom.TOT_CODE;
    
            if (!copyFrom.IsNull.TradeName) m_TradeName = copyFrom.TradeName;
    
            // Type is the last value copied. A new column on INP_ITEM needs a field, a property, a
            // check here and an assignment in CopyBack to survive a round trip.
            if (!copyFrom.IsNull.Type) m_Type = copyFrom.Type;
            
        }
        /// <summary>
        /// Leaves every field at its default, OBID as Guid.Empty, for callers that fill the
        /// properties themselves before calling CopyBack.
        /// </summary>
        public INP_ITEMDataObject(){}
        
        # endregion .ctors

        /// <summary>
        /// Writes every field into copyTo, overwriting whatever the record held, and consults no
        /// IsNull flag. A value skipped as null on the way in therefore comes back as its default;
        /// for example, a null InvoiceDate arrives as DateTime.MinValue and a null Quantity as 0. A
        /// null copyTo throws NullReferenceException at the first line.
        /// </summary>
        public void CopyBack(INP_ITEM copyTo)
        {
            // The key goes into copyTo.OID.OBID, while the constructor read it from copyFrom.OBID.
            copyTo.OID.OBID = m_OBID;     
            copyTo.CancelledBy = m_CancelledBy;       
            copyTo.CancelledOrReturnDate = m_CancelledOrReturnDate;       
            copyTo.DeadlineDate = m_DeadlineDate;       
            copyTo.Delivery_Date = m_Delivery_Date;       
            copyTo.Delivery_Name = m_Delivery_Name;       
            copyTo.Description = m_Description;       
            copyTo.EstimatedDateArrive = m_EstimatedDateArrive;       
            copyTo.GeneratedOdrDate = m_GeneratedOdrDate;       
            copyTo.IdNumber = m_IdNumber;       
            copyTo.IdStatus = m_IdStatus;       
            copyTo.IdStatusCompany = m_IdStatusCompany;       
            copyTo.InvoiceDate = m_InvoiceDate;       
            copyTo.InvoiceNumber = m_InvoiceNumber;       
            copyTo.LastUpdated = m_LastUpdated;       
            copyTo.New = m_New;       
            copyTo.PartNumber = m_PartNumber;       
            copyTo.PartserialNumber = m_PartserialNumber;       
            copyTo.Price = m_Price;       
            copyTo.ProccessingDate = m_ProccessingDate;       
            copyTo.PurchaseDate = m_PurchaseDate;       
            copyTo.Quantity = m_Quantity;       
            copyTo.Received_Date = m_Received_Date;       
            copyTo.Received_Name = m_Received_Name;       
            copyTo.SentDate = m_SentDate;       
            copyTo.SGN = m_SGN;       
            copyTo.Status = m_Status;       
            copyTo.StatusTypeDesc = m_StatusTypeDesc;       
            copyTo.SustitutePartNumber = m_SustitutePartNumber;       
            copyTo.TOT_CODE = m_TOT_CODE;       
            copyTo.TradeName = m_TradeName;       
            // The assignments follow field declaration order, and each sets one distinct property
            // of copyTo.
            copyTo.Type = m_Type;         
        }
    }
}
