/*
 * Moves the wmi and subcadena text of one record between its persistence entity and serializable
 * form. Unlike the subcadena entity, this entity exposes the column under its plain name.
 */
using System;
using Garvidor.CyriNia.Entities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
    /// <summary>
    /// This is a class definition for the Persistent Entity "subcadenaa".
    /// </summary>
    [System.Serializable]
    public class subcadenaaDataObject
    {
        private System.Guid m_OBID = System.Guid.Empty;
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private string m_subcadena;
        private string m_wmi;

        public subcadenaaDataObject(subcadenaa copyFrom)
        {

            // OBID is copied as it is. Each text column is taken only when its IsNull flag is
            // false; otherwise the field stays null. A null copyFrom throws here.
            this.m_OBID = copyFrom.OBID;
            if( ! copyFrom.IsNull.wmi ) this.m_wmi= copyFrom.wmi;
            if( ! copyFrom.IsNull.subcadena ) this.m_subcadena= copyFrom.subcadena;

        }

        // This constructor that starts the data objet with its default values.
        public subcadenaaDataObject()
        {
        }
        
        /// <summary>
        /// Copy data into this object back into a business object
        /// </summary>
        /// <param name="copyTo">Entity object to copy data to.</param>
        public void CopyBack(Entities.subcadenaa copyTo)
        {
            // Overwrites both target columns without checks, so a column that was null on the way
            // in is set to null on the way back.
            copyTo.OID.OBID = this.m_OBID;
            copyTo.wmi = this.m_wmi;
            copyTo.subcadena = this.m_subcadena;
        }
        
        
        ///<summary>
        /// Property for subcadena
        ///</summary>
        public string subcadena
        {
             get { return this.m_subcadena; }
             set { this.m_subcadena = value; }
        }
        
        ///<summary>
        /// Property for wmi
        ///</summary>
        public string wmi
        {
             get { return this.m_wmi; }
             set { this.m_wmi = value; }
        }
        
	}
    
}
