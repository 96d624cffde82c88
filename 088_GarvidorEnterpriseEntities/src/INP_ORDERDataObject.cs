/*
 * Holds one order record's key, five integer values, a Status value and the Wan string in an
 * object that can be serialized. The INP_ORDER constructor always copies the key and copies each
 * other value only when its IsNull flag is false. CopyBack writes all of them back with no checks,
 * so a skipped null returns as 0, null or default(AsyncProcStateEnum).
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class INP_ORDERDataObject
    {
        /// <summary>
        /// Key field, Guid.Empty until the copying constructor or the OBID setter assigns it.
        /// </summary>
        private Guid m_OBID = Guid.Empty;

        //Claim property
        private int m_Claim;

        public int Claim
        {
            get { return m_Claim; }
            set { m_Claim = value; }
        }

        //IdCompany property
        private int m_IdCompany;

        public int IdCompany
        {
            get { return m_IdCompany; }
            set { m_IdCompany = value; }
        }

        //IdQuotationStatus property
        private int m_IdQuotationStatus;

        public int IdQuotationStatus
        {
            get { return m_IdQuotationStatus; }
            set { m_IdQuotationStatus = value; }
        }

        //OrderNumber property
        private int m_OrderNumber;

        public int OrderNumber
        {
            get { return m_OrderNumber; }
            set { m_OrderNumber = value; }
        }

        //QuoteNumber property
        private int m_QuoteNumber;

        public int QuoteNumber
        {
            get { return m_QuoteNumber; }
            set { m_QuoteNumber = value; }
        }

        //Status property
        private AsyncProcStateEnum m_Status;

        /// <summary>
        /// After a null column, or on an object built with the parameterless constructor, this
        /// holds default(AsyncProcStateEnum).
        /// </summary>
        public AsyncProcStateEnum Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

        //Wan property
        private string m_Wan;

        public string Wan
        {
            get { return m_Wan; }
            set { m_Wan = value; }
        }    
   
        //OBID property
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        #region .ctors
                
        /// <summary>
        /// A null copyFrom throws NullReferenceException at the key read. For example, OrderNumber
        /// 120 with QuoteNumber null gives m_OrderNumber 120 and m_QuoteNumber 0.
        /// </summary>
        public INP_ORDERDataObject(INP_ORDER copyFrom)
        {
            m_OBID = copyFrom.OBID;
    
            if (!copyFrom.IsNull.Claim) m_Claim = copyFrom.Claim;
    
            if (!copyFrom.IsNull.IdCompany) m_IdCompany = copyFrom.IdCompany;
    
            if (!copyFrom.IsNull.IdQuotationStatus) m_IdQuotationStatus = copyFrom.IdQuotationStatus;
    
            if (!copyFrom.IsNull.OrderNumber) m_OrderNumber = copyFrom.OrderNumber;
    
            if (!copyFrom.IsNull.QuoteNumber) m_QuoteNumber = copyFrom.QuoteNumber;
    
            if (!copyFrom.IsNull.Status) m_Status = copyFrom.Status;
    
            if (!copyFrom.IsNull.Wan) m_Wan = copyFrom.Wan;
            
        }
        /// <summary>
        /// Leaves all values at their defaults and OBID at Guid.Empty.
        /// </summary>
        public INP_ORDERDataObject(){}
        
        # endregion .ctors

        /// <summary>
        /// Assigns all seven values plus the key into copyTo, with the key going through
        /// copyTo.OID.OBID. A null copyTo throws NullReferenceException.
        /// </summary>
        public void CopyBack(INP_ORDER copyTo)
        {
            copyTo.OID.OBID = m_OBID;     
            copyTo.Claim = m_Claim;       
            copyTo.IdCompany = m_IdCompany;       
            copyTo.IdQuotationStatus = m_IdQuotationStatus;       
            copyTo.OrderNumber = m_OrderNumber;       
            copyTo.QuoteNumber = m_QuoteNumber;       
            copyTo.Status = m_Status;       
            copyTo.Wan = m_Wan;         
        }
    }
}
