/*
 * Wraps a GenericConfig entry in a serializable object: its OBID, its name and its data string.
 * The entity constructor reads OBID unconditionally, and reads Name and Data only when their
 * IsNull flags are clear. CopyBack assigns all three back to an entity, so strings skipped on the
 * way in are written as null.
 */
namespace Garvidor.Enterprise.Entities
{
    // ----------------------------------------------------------------
    // <summary>
    // Version:  * ----------------------
    //           * Version:  1.0.0.0
    //           * ----------------------
    //           * Class for serializing entity GenericConfig objects
    // </summary>
    // ----------------------------------------------------------------

    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    #region GenericConfigDataObject Object
    /// <summary>
    /// Serializable, so the runtime serializer stores m_OBID, m_Data and m_Name as they stand.
    /// </summary>
    [Serializable()]
    public class GenericConfigDataObject
    {

        private System.Guid						m_OBID					   = Guid.Empty;
        /// <summary>
        /// No initializer, so it stays null when the entity flags Data as null; m_Name behaves the
        /// same way.
        /// </summary>
        private string m_Data;
        private string m_Name;

        #region Implementation of IGenericConfigProps
        
        public Guid                             OBID
        {
            get
            {
                return m_OBID;
            }
            set
            {
                m_OBID = value;
            }
        }

        // Accessors for Data members 

        // Data Accessors
        public string Data
        {
            get
            {
                return m_Data;
            }
            set
            {
                m_Data = value;
            }
        }
        // Name Accessors
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }

        #endregion

        #region Ctor(s)
        // Constructor from Entity object
        public GenericConfigDataObject(GenericConfig copyFrom)
        {
        	
        	// OBID is the only value taken without consulting IsNull, and a null copyFrom throws
        	// here.
        	m_OBID                 = copyFrom.OBID;
                if (!copyFrom.IsNull.Data)
                   m_Data             = copyFrom.Data;
                if (!copyFrom.IsNull.Name)
                   m_Name             = copyFrom.Name;
 
        }

        /// <summary>
        /// Empty instance: OBID is Guid.Empty, and Data and Name are null until the setters run.
        /// </summary>
        public GenericConfigDataObject()
        {
        }
        #endregion

 
        #region Misc
        // Copy Data Back into Entity
        public void CopyBack(GenericConfig copyTo)
        {
               // The identity goes into copyTo.OID.OBID; Data and Name follow unconditionally,
               // whether null or not.
               copyTo.OID.OBID                = m_OBID;
            copyTo.Data            = m_Data;
            copyTo.Name            = m_Name;

        }
        #endregion
    }
    #endregion
        
}
