/*
 * Wraps a single vin text column and the record's OBID so that the entity can be serialized and
 * restored.
 */
using System;
using Garvidor.CyriNia.Entities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
    /// <summary>
    /// This is a class definition for the Persistent Entity "tmp_setravi3".
    /// </summary>
    [System.Serializable]
    public class tmp_setravi3DataObject
    {
        private System.Guid m_OBID = System.Guid.Empty;
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        private string m_vin;

        public tmp_setravi3DataObject(tmp_setravi3 copyFrom)
        {

            this.m_OBID = copyFrom.OBID;
            // Skipped when the column is null, which leaves m_vin null. A null copyFrom has
            // already thrown on the line above.
            if( ! copyFrom.IsNull.vin ) this.m_vin= copyFrom.vin;

        }

        // This constructor that starts the data objet with its default values.
        public tmp_setravi3DataObject()
        {
        }
        
        /// <summary>
        /// Copy data into this object back into a business object
        /// </summary>
        /// <param name="copyTo">Entity object to copy data to.</param>
        public void CopyBack(Entities.tmp_setravi3 copyTo)
        {
            // Writes OBID through the target's OID and then writes vin without an IsNull test, so
            // a null vin that was read in comes back as null.
            copyTo.OID.OBID = this.m_OBID;
            copyTo.vin = this.m_vin;
        }
        
        
        ///<summary>
        /// Property for vin
        ///</summary>
        public string vin
        {
             get { return this.m_vin; }
             set { this.m_vin = value; }
        }
        
	}
    
}
