/*
 * Serializes a GroupRepairer by its identity alone, since OBID is the only field. The entity
 * constructor copies it without any IsNull check, and CopyBack writes it into copyTo.OID.OBID.
 */
namespace Garvidor.Enterprise.Entities
{
    // ----------------------------------------------------------------
    // <summary>
    // Version:  * ----------------------
    //           * Version:  1.0.0.0
    //           * ----------------------
    //           * Class for serializing entity GroupRepairer objects
    // </summary>
    // ----------------------------------------------------------------

    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    #region GroupRepairerDataObject Object
    /// <summary>
    /// Serializable; the single Guid field is all the runtime serializer stores.
    /// </summary>
    [Serializable()]
    public class GroupRepairerDataObject
    {

        /// <summary>
        /// Guid.Empty until filled from an entity or through the setter.
        /// </summary>
        private System.Guid						m_OBID					   = Guid.Empty;

        #region Implementation of IGroupRepairerProps
        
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

        #endregion

        #region Ctor(s)
        // Constructor from Entity object
        public GroupRepairerDataObject(GroupRepairer copyFrom)
        {
        	
        	// A null copyFrom throws here.
        	m_OBID                 = copyFrom.OBID;

        }

        /// <summary>
        /// Creates a carrier whose OBID is Guid.Empty.
        /// </summary>
        public GroupRepairerDataObject()
        {
        }
        #endregion

 
        #region Misc
        // Copy Data Back into Entity
        public void CopyBack(GroupRepairer copyTo)
        {
               // The identity is written through the entity's OID rather than a top-level OBID
               // property; copyTo must not be null.
               copyTo.OID.OBID                = m_OBID;

        }
        #endregion
    }
    #endregion
        
}
