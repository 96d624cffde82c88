/*
 * Holds a GenericCategory's identity, reference and description so they can be serialized and
 * passed between layers. The entity constructor copies OBID unconditionally, and copies each
 * string only when its IsNull flag is clear, leaving it null otherwise. CopyBack pushes all three
 * values into a target entity, nulls included.
 */
namespace Garvidor.Enterprise.Entities
{
    // ----------------------------------------------------------------
    // <summary>
    // Version:  * ----------------------
    //           * Version:  1.0.0.0
    //           * ----------------------
    //           * Class for serializing entity GenericCategory objects
    // </summary>
    // ----------------------------------------------------------------

    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    #region GenericCategoryDataObject Object
    /// <summary>
    /// Serializable: the runtime serializer writes every private field below.
    /// </summary>
    [Serializable()]
    public class GenericCategoryDataObject
    {

        /// <summary>
        /// Guid.Empty until filled from an entity or set through OBID.
        /// </summary>
        private System.Guid						m_OBID					   = Guid.Empty;
        private string m_CategoryRef;
        private string m_Description;

        #region Implementation of IGenericCategoryProps
        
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

        // CategoryRef Accessors
        public string CategoryRef
        {
            get
            {
                return m_CategoryRef;
            }
            set
            {
                m_CategoryRef = value;
            }
        }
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

        #endregion

        #region Ctor(s)
        // Constructor from Entity object
        public GenericCategoryDataObject(GenericCategory copyFrom)
        {
        	
        	// Read directly from copyFrom.OBID with no IsNull test; a null copyFrom fails here.
        	m_OBID                 = copyFrom.OBID;
                // Each string is taken only when the entity reports it non-null, so a string
                // flagged null keeps its initial null.
                if (!copyFrom.IsNull.CategoryRef)
                   m_CategoryRef             = copyFrom.CategoryRef;
                if (!copyFrom.IsNull.Description)
                   m_Description             = copyFrom.Description;
 
        }

        /// <summary>
        /// Creates an empty carrier with Guid.Empty and null strings, to be filled through the
        /// setters.
        /// </summary>
        public GenericCategoryDataObject()
        {
        }
        #endregion

 
        #region Misc
        // Copy Data Back into Entity
        public void CopyBack(GenericCategory copyTo)
        {
               // Writes the identity into copyTo.OID.OBID, then every value with no null test, so
               // a null CategoryRef or Description here is assigned to the entity as null.
               copyTo.OID.OBID                = m_OBID;
            copyTo.CategoryRef            = m_CategoryRef;
            copyTo.Description            = m_Description;

        }
        #endregion
    }
    #endregion
        
}
