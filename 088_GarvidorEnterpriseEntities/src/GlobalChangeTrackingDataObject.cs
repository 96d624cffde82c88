/*
 * Carries one GlobalChangeTracking record as a serializable object. It holds the identity,
 * creation and update times, entity type, operation, event details, status, updating client ID and
 * WAN value. The entity constructor copies OBID unconditionally and each other member only when
 * its IsNull flag is clear, so skipped members keep their initial defaults. CopyBack writes every
 * member back in declaration order, defaults included.
 */
namespace Garvidor.Enterprise.Entities
{
    // ----------------------------------------------------------------
    // <summary>
    // Version:  * ----------------------
    //           * Version:  1.0.0.0
    //           * ----------------------
    //           * Class for serializing entity GlobalChangeTracking objects
    // </summary>
    // ----------------------------------------------------------------

    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    #region GlobalChangeTrackingDataObject Object
    /// <summary>
    /// Serializable; the runtime serializer stores every private field, including the enum Status
    /// and the two DateTime fields.
    /// </summary>
    [Serializable()]
    public class GlobalChangeTrackingDataObject
    {

        private System.Guid						m_OBID					   = Guid.Empty;
        /// <summary>
        /// new System.DateTime() is DateTime.MinValue, which is what a DateCreated flagged null
        /// becomes here.
        /// </summary>
        private System.DateTime					m_DateCreated = new System.DateTime();
        /// <summary>
        /// Same default as DateCreated: DateTime.MinValue when the entity flags DateUpdated as
        /// null.
        /// </summary>
        private System.DateTime					m_DateUpdated = new System.DateTime();
        private string m_EntityType;
        private string m_EventDetails;
        private string m_Operation;
        /// <summary>
        /// new on an enum type yields the value 0, whether or not AsyncProcStateEnum names a member
        /// for it; a Status flagged null stays at 0.
        /// </summary>
        private Garvidor.Enterprise.Entities.AsyncProcStateEnum	m_Status = new Garvidor.Enterprise.Entities.AsyncProcStateEnum();
        /// <summary>
        /// new System.Guid() equals Guid.Empty, the value kept when UpdateClientID is flagged null.
        /// </summary>
        private System.Guid						m_UpdateClientID = new System.Guid();
        private string m_WAN;

        #region Implementation of IGlobalChangeTrackingProps
        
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

        // DateCreated Accessors
        public System.DateTime DateCreated
        {
            get
            {
                return m_DateCreated;
            }
            set
            {
                m_DateCreated = value;
            }
        }
        // DateUpdated Accessors
        public System.DateTime DateUpdated
        {
            get
            {
                return m_DateUpdated;
            }
            set
            {
                m_DateUpdated = value;
            }
        }
        // EntityType Accessors
        public string EntityType
        {
            get
            {
                return m_EntityType;
            }
            set
            {
                m_EntityType = value;
            }
        }
        // EventDetails Accessors
        public string EventDetails
        {
            get
            {
                return m_EventDetails;
            }
            set
            {
                m_EventDetails = value;
            }
        }
        // Operation Accessors
        public string Operation
        {
            get
            {
                return m_Operation;
            }
            set
            {
                m_Operation = value;
            }
        }
        // Status Accessors
        public Garvidor.Enterprise.Entities.AsyncProcStateEnum Status
        {
            get
            {
                return m_Status;
            }
            set
            {
                m_Status = value;
            }
        }
        // UpdateClientID Accessors
        public System.Guid UpdateClientID
        {
            get
            {
                return m_UpdateClientID;
            }
            set
            {
                m_UpdateClientID = value;
            }
        }
        // WAN Accessors
        public string WAN
        {
            get
            {
                return m_WAN;
            }
            set
            {
                m_WAN = value;
            }
        }

        #endregion

        #region Ctor(s)
        // Constructor from Entity object
        public GlobalChangeTrackingDataObject(GlobalChangeTracking copyFrom)
        {
        	
        	// OBID is read without an IsNull test; a null copyFrom fails here, before any flag is
        	// checked.
        	m_OBID                 = copyFrom.OBID;
                // The dates, Status and UpdateClientID are guarded by IsNull like the strings, so
                // a value-type member flagged null leaves its default in place.
                if (!copyFrom.IsNull.DateCreated)
                   m_DateCreated              = copyFrom.DateCreated;
                if (!copyFrom.IsNull.DateUpdated)
                   m_DateUpdated              = copyFrom.DateUpdated;
                // A string member skipped because of its IsNull flag remains null.
                if (!copyFrom.IsNull.EntityType)
                   m_EntityType             = copyFrom.EntityType;
                if (!copyFrom.IsNull.EventDetails)
                   m_EventDetails             = copyFrom.EventDetails;
                if (!copyFrom.IsNull.Operation)
                   m_Operation             = copyFrom.Operation;
                if (!copyFrom.IsNull.Status)
                   m_Status              = copyFrom.Status;
                if (!copyFrom.IsNull.UpdateClientID)
                   m_UpdateClientID              = copyFrom.UpdateClientID;
                if (!copyFrom.IsNull.WAN)
                   m_WAN             = copyFrom.WAN;
 
        }

        /// <summary>
        /// Leaves OBID and UpdateClientID at Guid.Empty, both dates at DateTime.MinValue, Status at
        /// 0 and the strings null.
        /// </summary>
        public GlobalChangeTrackingDataObject()
        {
        }
        #endregion

 
        #region Misc
        // Copy Data Back into Entity
        public void CopyBack(GlobalChangeTracking copyTo)
        {
               // The identity is assigned through copyTo.OID.OBID; copyTo must not be null.
               copyTo.OID.OBID                = m_OBID;
            // All remaining members are assigned with no null test. A DateCreated skipped on the
            // way in therefore reaches the entity as DateTime.MinValue, and a skipped Status as 0.
            copyTo.DateCreated            = m_DateCreated;
            copyTo.DateUpdated            = m_DateUpdated;
            copyTo.EntityType            = m_EntityType;
            copyTo.EventDetails            = m_EventDetails;
            copyTo.Operation            = m_Operation;
            copyTo.Status            = m_Status;
            copyTo.UpdateClientID            = m_UpdateClientID;
            copyTo.WAN            = m_WAN;

        }
        #endregion
    }
    #endregion
        
}
