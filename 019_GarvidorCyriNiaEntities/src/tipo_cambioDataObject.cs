/*
 * Holds the single integer cambio of one record, plus its OBID, so it can move between the
 * persistence entity and serializable form.
 */
using System;
using Garvidor.CyriNia.Entities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
    /// <summary>
    /// This is a class definition for the Persistent Entity "tipo_cambio".
    /// </summary>
    [System.Serializable]
    public class tipo_cambioDataObject
    {
        private System.Guid m_OBID = System.Guid.Empty;
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private int m_cambio;

        public tipo_cambioDataObject(tipo_cambio copyFrom)
        {

            this.m_OBID = copyFrom.OBID;
            // When the source column is null this line is skipped and m_cambio stays 0, so a null
            // and a stored 0 look the same here.
            if( ! copyFrom.IsNull.cambio ) this.m_cambio= copyFrom.cambio;

        }

        // This constructor that starts the data objet with its default values.
        public tipo_cambioDataObject()
        {
        }
        
        /// <summary>
        /// Copy data into this object back into a business object
        /// </summary>
        /// <param name="copyTo">Entity object to copy data to.</param>
        public void CopyBack(Entities.tipo_cambio copyTo)
        {
            // Writes both values back with no null test, so the 0 left by a null column is written
            // as 0.
            copyTo.OID.OBID = this.m_OBID;
            copyTo.cambio = this.m_cambio;
        }
        
        
        ///<summary>
        /// Property for cambio
        ///</summary>
        public int cambio
        {
             get { return this.m_cambio; }
             set { this.m_cambio = value; }
        }
        
	}
    
}
