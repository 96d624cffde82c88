/*
 * Holds one phone record's key, DDD, IdNumber, PhoneNumber and Ramal in an object that can be
 * serialized. It reads them from an INP_PHONE with IsNull checks, and CopyBack writes them back
 * without those checks.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class INP_PHONEDataObject
    {
        private Guid m_OBID = Guid.Empty;

        //DDD property
        private string m_DDD;

        public string DDD
        {
            get { return m_DDD; }
            set { m_DDD = value; }
        }

        //IdNumber property
        private int m_IdNumber;

        public int IdNumber
        {
            get { return m_IdNumber; }
            set { m_IdNumber = value; }
        }

        //PhoneNumber property
        private string m_PhoneNumber;

        public string PhoneNumber
        {
            get { return m_PhoneNumber; }
            set { m_PhoneNumber = value; }
        }

        //Ramal property
        private string m_Ramal;

        public string Ramal
        {
            get { return m_Ramal; }
            set { m_Ramal = value; }
        }    
   
        //OBID property
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        #region .ctors
                
        /// <summary>
        /// A null copyFrom throws NullReferenceException. A record with only PhoneNumber set gives
        /// null DDD and Ramal, and IdNumber 0.
        /// </summary>
        public INP_PHONEDataObject(INP_PHONE copyFrom)
        {
            m_OBID = copyFrom.OBID;
    
            if (!copyFrom.IsNull.DDD) m_DDD = copyFrom.DDD;
    
            if (!copyFrom.IsNull.IdNumber) m_IdNumber = copyFrom.IdNumber;
    
            if (!copyFrom.IsNull.PhoneNumber) m_PhoneNumber = copyFrom.PhoneNumber;
    
            if (!copyFrom.IsNull.Ramal) m_Ramal = copyFrom.Ramal;
            
        }
        public INP_PHONEDataObject(){}
        
        # endregion .ctors

        /// <summary>
        /// Writes all four values and the key, through OID.OBID, into copyTo, so nulls skipped on
        /// the way in reach the record as null strings or 0.
        /// </summary>
        public void CopyBack(INP_PHONE copyTo)
        {
            copyTo.OID.OBID = m_OBID;     
            copyTo.DDD = m_DDD;       
            copyTo.IdNumber = m_IdNumber;       
            copyTo.PhoneNumber = m_PhoneNumber;       
            copyTo.Ramal = m_Ramal;         
        }
    }
}
