/*
 * Holds the OBID of a Headers entity and its four text lines, Line01 to Line04, in serializable
 * form. The constructor from the entity copies OBID outright and each line only when its IsNull
 * flag is clear, so a flagged line stays null. CopyBack writes the identity into copyTo.OID.OBID
 * and then all four lines in order, nulls included. The setters allow edits between the two calls.
 */
namespace Garvidor.Enterprise.Entities
{
    // ----------------------------------------------------------------
    // <summary>
    // Version:  * ----------------------
    //           * Version:  1.0.0.0
    //           * ----------------------
    //           * Class for serializing entity Headers objects
    // </summary>
    // ----------------------------------------------------------------

    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    #region HeadersDataObject Object
    /// <summary>
    /// Serializable: the runtime serializer stores OBID and the four line strings.
    /// </summary>
    [Serializable()]
    public class HeadersDataObject
    {

        private System.Guid						m_OBID					   = Guid.Empty;
        /// <summary>
        /// The four line fields have no initializer, so they start null.
        /// </summary>
        private string m_Line01;
        private string m_Line02;
        private string m_Line03;
        private string m_Line04;

        #region Implementation of IHeadersProps
        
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

        // Line01 Accessors
        public string Line01
        {
            get
            {
                return m_Line01;
            }
            set
            {
                m_Line01 = value;
            }
        }
        // Line02 Accessors
        public string Line02
        {
            get
            {
                return m_Line02;
            }
            set
            {
                m_Line02 = value;
            }
        }
        // Line03 Accessors
        public string Line03
        {
            get
            {
                return m_Line03;
            }
            set
            {
                m_Line03 = value;
            }
        }
        // Line04 Accessors
        public string Line04
        {
            get
            {
                return m_Line04;
            }
            set
            {
                m_Line04 = value;
            }
        }

        #endregion

        #region Ctor(s)
        // Constructor from Entity object
        public HeadersDataObject(Headers copyFrom)
        {
        	
        	// OBID is the only member read without an IsNull test; copyFrom must not be null.
        	m_OBID                 = copyFrom.OBID;
                // Lines are checked independently, so a flagged Line02 leaves m_Line02 null while
                // Line01, Line03 and Line04 are still copied.
                if (!copyFrom.IsNull.Line01)
                   m_Line01             = copyFrom.Line01;
                if (!copyFrom.IsNull.Line02)
                   m_Line02             = copyFrom.Line02;
                if (!copyFrom.IsNull.Line03)
                   m_Line03             = copyFrom.Line03;
                if (!copyFrom.IsNull.Line04)
                   m_Line04             = copyFrom.Line04;
 
        }

        /// <summary>
        /// Empty instance: Guid.Empty and four null lines.
        /// </summary>
        public HeadersDataObject()
        {
        }
        #endregion

 
        #region Misc
        // Copy Data Back into Entity
        public void CopyBack(Headers copyTo)
        {
               // The identity is assigned via copyTo.OID.OBID, so copyTo must not be null.
               copyTo.OID.OBID                = m_OBID;
            // Lines go back with no null test; a line skipped in the constructor and never set is
            // assigned as null.
            copyTo.Line01            = m_Line01;
            copyTo.Line02            = m_Line02;
            copyTo.Line03            = m_Line03;
            copyTo.Line04            = m_Line04;

        }
        #endregion
    }
    #endregion
        
}
