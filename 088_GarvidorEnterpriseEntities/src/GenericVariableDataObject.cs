/*
 * Holds a GenericVariable record for serialization: a Name, a string cValue, an int iValue and
 * OBID. The entity constructor copies OBID outright, and copies each of the three values only when
 * its IsNull flag is clear. CopyBack writes all of them back unconditionally, so a skipped iValue
 * returns to the entity as 0 and a skipped string as null.
 */
namespace Garvidor.Enterprise.Entities
{
    // ----------------------------------------------------------------
    // <summary>
    // Version:  * ----------------------
    //           * Version:  1.0.0.0
    //           * ----------------------
    //           * Class for serializing entity GenericVariable objects
    // </summary>
    // ----------------------------------------------------------------

    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    #region GenericVariableDataObject Object
    /// <summary>
    /// Serializable; each private field is stored by the runtime serializer.
    /// </summary>
    [Serializable()]
    public class GenericVariableDataObject
    {

        private System.Guid						m_OBID					   = Guid.Empty;
        private string m_cValue;
        /// <summary>
        /// Starts at 0. Since an int cannot hold null, an iValue flagged null and a real 0 look the
        /// same here.
        /// </summary>
        private int					m_iValue = new int();
        private string m_Name;

        #region Implementation of IGenericVariableProps
        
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

        // cValue Accessors
        public string cValue
        {
            get
            {
                return m_cValue;
            }
            set
            {
                m_cValue = value;
            }
        }
        // iValue Accessors
        public int iValue
        {
            get
            {
                return m_iValue;
            }
            set
            {
                m_iValue = value;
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
        public GenericVariableDataObject(GenericVariable copyFrom)
        {
        	
        	// OBID is copied with no IsNull check; a null copyFrom throws here.
        	m_OBID                 = copyFrom.OBID;
                if (!copyFrom.IsNull.cValue)
                   m_cValue             = copyFrom.cValue;
                // Only an iValue that is not flagged null overwrites the 0 default.
                if (!copyFrom.IsNull.iValue)
                   m_iValue              = copyFrom.iValue;
                if (!copyFrom.IsNull.Name)
                   m_Name             = copyFrom.Name;
 
        }

        /// <summary>
        /// Empty carrier: Guid.Empty, null cValue and Name, and iValue 0.
        /// </summary>
        public GenericVariableDataObject()
        {
        }
        #endregion

 
        #region Misc
        // Copy Data Back into Entity
        public void CopyBack(GenericVariable copyTo)
        {
               // OBID goes to copyTo.OID.OBID; cValue, iValue and Name follow without any null
               // test.
               copyTo.OID.OBID                = m_OBID;
            copyTo.cValue            = m_cValue;
            copyTo.iValue            = m_iValue;
            copyTo.Name            = m_Name;

        }
        #endregion
    }
    #endregion
        
}
