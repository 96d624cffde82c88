/*
 * Carries the fields of a HistoryCheckRequest as a serializable object, together with the record's
 * OBID. The fields are the assessment and claim reference numbers, engine number, originator,
 * registration and VIN, and every member except OBID is a string. The entity constructor copies
 * OBID unconditionally and each string only when its IsNull flag is clear. CopyBack assigns all of
 * them back to an entity, writing null for any string that was skipped and never set.
 */
namespace Garvidor.Enterprise.Entities
{
    // ----------------------------------------------------------------
    // <summary>
    // Version:  * ----------------------
    //           * Version:  1.0.0.0
    //           * ----------------------
    //           * Class for serializing entity HistoryCheckRequest objects
    // </summary>
    // ----------------------------------------------------------------

    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    #region HistoryCheckRequestDataObject Object
    /// <summary>
    /// Serializable; the runtime serializer writes OBID and the six strings.
    /// </summary>
    [Serializable()]
    public class HistoryCheckRequestDataObject
    {

        /// <summary>
        /// Guid.Empty until the entity constructor or the setter supplies a value.
        /// </summary>
        private System.Guid						m_OBID					   = Guid.Empty;
        /// <summary>
        /// All six strings lack initializers, so they start null.
        /// </summary>
        private string m_AssessmentNumber;
        private string m_ClaimReferenceNumber;
        private string m_EngineNumber;
        private string m_Originator;
        private string m_Registration;
        private string m_VIN;

        #region Implementation of IHistoryCheckRequestProps
        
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

        // AssessmentNumber Accessors
        public string AssessmentNumber
        {
            get
            {
                return m_AssessmentNumber;
            }
            set
            {
                m_AssessmentNumber = value;
            }
        }
        // ClaimReferenceNumber Accessors
        public string ClaimReferenceNumber
        {
            get
            {
                return m_ClaimReferenceNumber;
            }
            set
            {
                m_ClaimReferenceNumber = value;
            }
        }
        // EngineNumber Accessors
        public string EngineNumber
        {
            get
            {
                return m_EngineNumber;
            }
            set
            {
                m_EngineNumber = value;
            }
        }
        // Originator Accessors
        public string Originator
        {
            get
            {
                return m_Originator;
            }
            set
            {
                m_Originator = value;
            }
        }
        // Registration Accessors
        public string Registration
        {
            get
            {
                return m_Registration;
            }
            set
            {
                m_Registration = value;
            }
        }
        // VIN Accessors
        public string VIN
        {
            get
            {
                return m_VIN;
            }
            set
            {
                m_VIN = value;
            }
        }

        #endregion

        #region Ctor(s)
        // Constructor from Entity object
        public HistoryCheckRequestDataObject(HistoryCheckRequest copyFrom)
        {
        	
        	// OBID alone is taken without an IsNull test; copyFrom must not be null.
        	m_OBID                 = copyFrom.OBID;
                // Each string is copied under its own IsNull check, so a missing member leaves
                // only its own field null.
                if (!copyFrom.IsNull.AssessmentNumber)
                   m_AssessmentNumber             = copyFrom.AssessmentNumber;
                if (!copyFrom.IsNull.ClaimReferenceNumber)
                   m_ClaimReferenceNumber             = copyFrom.ClaimReferenceNumber;
                if (!copyFrom.IsNull.EngineNumber)
                   m_EngineNumber             = copyFrom.EngineNumber;
                if (!copyFrom.IsNull.Originator)
                   m_Originator             = copyFrom.Originator;
                if (!copyFrom.IsNull.Registration)
                   m_Registration             = copyFrom.Registration;
                if (!copyFrom.IsNull.VIN)
                   m_VIN             = copyFrom.VIN;
 
        }

        /// <summary>
        /// Empty request: Guid.Empty and six null strings, to be filled through the setters.
        /// </summary>
        public HistoryCheckRequestDataObject()
        {
        }
        #endregion

 
        #region Misc
        // Copy Data Back into Entity
        public void CopyBack(HistoryCheckRequest copyTo)
        {
               // The identity is written to copyTo.OID.OBID rather than to a top-level property;
               // copyTo must not be null.
               copyTo.OID.OBID                = m_OBID;
            // The strings are assigned without a null test, so a null held here is passed to the
            // entity's setter as null.
            copyTo.AssessmentNumber            = m_AssessmentNumber;
            copyTo.ClaimReferenceNumber            = m_ClaimReferenceNumber;
            copyTo.EngineNumber            = m_EngineNumber;
            copyTo.Originator            = m_Originator;
            copyTo.Registration            = m_Registration;
            copyTo.VIN            = m_VIN;

        }
        #endregion
    }
    #endregion
        
}
