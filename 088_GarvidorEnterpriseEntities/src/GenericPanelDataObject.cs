/*
 * Moves a GenericPanel record between the entity and a serializable object: its OBID, description,
 * panel reference and TPSCat value. The constructor that takes the entity reads OBID first and
 * without any test. It then copies each string only when the entity's IsNull flag for it is clear.
 * CopyBack runs the other way, assigning the identity through copyTo.OID and every string without
 * a null test.
 */
namespace Garvidor.Enterprise.Entities
{
    // ----------------------------------------------------------------
    // <summary>
    // Version:  * ----------------------
    //           * Version:  1.0.0.0
    //           * ----------------------
    //           * Class for serializing entity GenericPanel objects
    // </summary>
    // ----------------------------------------------------------------

    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    #region GenericPanelDataObject Object
    /// <summary>
    /// Serializable; every private field is part of the serialized form, so any field added here
    /// must be of a serializable type.
    /// </summary>
    [Serializable()]
    public class GenericPanelDataObject
    {

        private System.Guid						m_OBID					   = Guid.Empty;
        /// <summary>
        /// The three string fields start null and stay null for any value the entity marks as null.
        /// </summary>
        private string m_Description;
        private string m_PanelRef;
        private string m_TPSCat;

        #region Implementation of IGenericPanelProps
        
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
        // PanelRef Accessors
        public string PanelRef
        {
            get
            {
                return m_PanelRef;
            }
            set
            {
                m_PanelRef = value;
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
        public GenericPanelDataObject(GenericPanel copyFrom)
        {
        	
        	// A null copyFrom throws a NullReferenceException on this first read.
        	m_OBID                 = copyFrom.OBID;
                // When a flag is set, the matching field is left untouched, which in this
                // constructor means it stays null.
                if (!copyFrom.IsNull.Description)
                   m_Description             = copyFrom.Description;
                if (!copyFrom.IsNull.PanelRef)
                   m_PanelRef             = copyFrom.PanelRef;
                if (!copyFrom.IsNull.TPSCat)
                   m_TPSCat             = copyFrom.TPSCat;
 
        }

        /// <summary>
        /// Parameterless form: OBID is Guid.Empty and the strings are null until set through the
        /// properties.
        /// </summary>
        public GenericPanelDataObject()
        {
        }
        #endregion

 
        #region Misc
        // Copy Data Back into Entity
        public void CopyBack(GenericPanel copyTo)
        {
               // Writes OBID into copyTo.OID.OBID. The following assignments copy whatever the
               // strings hold, null included, so a value flagged null at the source reaches the
               // target as null.
               copyTo.OID.OBID                = m_OBID;
            copyTo.Description            = m_Description;
            copyTo.PanelRef            = m_PanelRef;
            copyTo.TPSCat            = m_TPSCat;

        }
        #endregion
    }
    #endregion
        
}
