/*
 * Carries a GenericPart record as a serializable value: OBID, description, part reference and
 * TPSCat. Filling from the entity copies OBID directly, and copies each string only when the
 * entity's IsNull flag for that member is clear, so flagged members stay null here. A caller may
 * edit the values through the setters. CopyBack then returns all four values to a target entity
 * with no null filtering.
 */
namespace Garvidor.Enterprise.Entities
{
    // ----------------------------------------------------------------
    // <summary>
    // Version:  * ----------------------
    //           * Version:  1.0.0.0
    //           * ----------------------
    //           * Class for serializing entity GenericPart objects
    // </summary>
    // ----------------------------------------------------------------

    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    #region GenericPartDataObject Object
    /// <summary>
    /// Serializable: the runtime serializer records each private field below.
    /// </summary>
    [Serializable()]
    public class GenericPartDataObject
    {

        /// <summary>
        /// Guid.Empty by default; the entity constructor always replaces it, since it copies OBID
        /// without a check.
        /// </summary>
        private System.Guid						m_OBID					   = Guid.Empty;
        private string m_Description;
        private string m_PartRef;
        private string m_TPSCat;

        #region Implementation of IGenericPartProps
        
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

        // Description Accessors
        public string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                m_Description = value;
            }
        }
        // PartRef Accessors
        public string PartRef
        {
            get
            {
                return m_PartRef;
            }
            set
            {
                m_PartRef = value;
            }
        }
        // TPSCat Accessors
        public string TPSCat
        {
            get
            {
                return m_TPSCat;
            }
            set
            {
                m_TPSCat = value;
            }
        }

        #endregion

        #region Ctor(s)
        // Constructor from Entity object
        public GenericPartDataObject(GenericPart copyFrom)
        {
        	
        	// Unlike the other members, OBID is taken from copyFrom without an IsNull test;
        	// copyFrom must not be null.
        	m_OBID                 = copyFrom.OBID;
                if (!copyFrom.IsNull.Description)
                   m_Description             = copyFrom.Description;
                // PartRef, like Description and TPSCat, is copied only when not flagged null;
                // otherwise it remains null.
                if (!copyFrom.IsNull.PartRef)
                   m_PartRef             = copyFrom.PartRef;
                if (!copyFrom.IsNull.TPSCat)
                   m_TPSCat             = copyFrom.TPSCat;
 
        }

        /// <summary>
        /// Builds an empty part carrier: Guid.Empty and three null strings.
        /// </summary>
        public GenericPartDataObject()
        {
        }
        #endregion

 
        #region Misc
        // Copy Data Back into Entity
        public void CopyBack(GenericPart copyTo)
        {
               // The identity is written through copyTo.OID.OBID, so copyTo must not be null. The
               // strings are then assigned as they stand, null included.
               copyTo.OID.OBID                = m_OBID;
            copyTo.Description            = m_Description;
            copyTo.PartRef            = m_PartRef;
            copyTo.TPSCat            = m_TPSCat;

        }
        #endregion
    }
    #endregion
        
}
