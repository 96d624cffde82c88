/*
 * Moves the wmi and subcadena text of one record between its persistence entity and serializable
 * form. Each column is copied in only when its IsNull flag is false, and CopyBack writes both back
 * without conditions.
 */
using System;
using Garvidor.CyriNia.Entities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
    /// <summary>
    /// This is a class definition for the Persistent Entity "subcadena".
    /// </summary>
    [System.Serializable]
    public class subcadenaDataObject
    {
        private System.Guid m_OBID = System.Guid.Empty;
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private string m_subcadena;
        private string m_wmi;

        public subcadenaDataObject(subcadena copyFrom)
        {

            this.m_OBID = copyFrom.OBID;
            if( ! copyFrom.IsNull.wmi ) this.m_wmi= copyFrom.wmi;
            // The entity's member is _subcadena because a C# member cannot have the same name as
            // its enclosing type; the IsNull flag keeps the plain name. A null column leaves
            // m_subcadena null.
            if( ! copyFrom.IsNull.subcadena ) this.m_subcadena= copyFrom._subcadena;

        }

        // This constructor that starts the data objet with its default values.
        public subcadenaDataObject()
        {
        }
        
        /// <summary>
        /// Copy data into this object back into a business object
        /// </summary>
        /// <param name="copyTo">Entity object to copy data to.</param>
        public void CopyBack(Entities.subcadena copyTo)
        {
            // Both columns are written even when they are null, so a null that was read in is
            // written back as null.
            copyTo.OID.OBID = this.m_OBID;
            copyTo.wmi = this.m_wmi;
            copyTo._subcadena = this.m_subcadena;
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
