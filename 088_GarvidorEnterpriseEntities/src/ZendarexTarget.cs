/*
 * Holds one queued asynchronous request and its outcome. It keeps an identifier, creation and
 * execution dates, a ProcessStatus state, the raw request and response strings, short status and
 * auto-authorise codes, and a points total. Unlike the other records here it declares no
 * associations, so everything it carries sits in the base Attributes collection under the keys of
 * the nested Attribute class. The constructor registers all nine fields before building the IsNull
 * helper. Readers and writers then go through the typed properties, which cast the stored objects
 * back to the registered types.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
    /// <summary> 
    ///Subscriptions to Asnc Tasks - Autoauth, RRA, DRA
    /// </summary> 
    [Serializable]
    [PersistenceInfo("OBID", "AUDTRG", "ZendarexTarget_NET")]
    public class ZendarexTarget : DocumentEntity
    {
        private ZendarexTargetIsNull m_IsNull;
        public ZendarexTargetIsNull IsNull
        {
            get
            {
                return m_IsNull;
            }
        }

        /// <summary>
        /// Request and Response are strings registered with size 0, unlike AutoAuthorise and
        /// Status, which use 20. ZendarexTargetId is a Guid and TotalPoints is a Double.
        /// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.ZendarexTargetId, 0, typeof(System.Guid));
            AddAttributeInfo(Attribute.AutoAuthorise, 20, typeof(System.String));
            AddAttributeInfo(Attribute.CreatedDate, 0, typeof(System.DateTime));
            AddAttributeInfo(Attribute.ExecutedDate, 0, typeof(System.DateTime));
            AddAttributeInfo(Attribute.ProcessStatus, 0, typeof(Garvidor.Enterprise.Entities.AsyncProcStateEnum));
            AddAttributeInfo(Attribute.Request, 0, typeof(System.String));
            AddAttributeInfo(Attribute.Response, 0, typeof(System.String));
            AddAttributeInfo(Attribute.Status, 20, typeof(System.String));
            AddAttributeInfo(Attribute.TotalPoints, 0, typeof(System.Double));
        }

        public ZendarexTarget()
        { 
            InitialiseAttributes();
            m_IsNull = new ZendarexTargetIsNull(base.Attributes);
        }

        #region Attributes

        /// <summary>
        /// This is a system unique assessment id to allow the Assessment to be updated.
        /// </summary>
        public System.Guid ZendarexTargetId
        {
            get
            {
                // Unboxed as Guid, so a null Value throws NullReferenceException instead of
                // returning Guid.Empty.
                return (System.Guid)base.Attributes[Attribute.ZendarexTargetId].Value;
            }
            set
            {
                base.Attributes[Attribute.ZendarexTargetId].Value = value;                
            }
        }

        /// <summary>
        /// The code describing the reason for AutoAuthorising to be non-starter.
        /// </summary>
        public System.String AutoAuthorise
        {
            get
            {
                // AutoAuthorise and Status are both size-20 codes read with as, so a null value
                // comes back as null.
                return base.Attributes[Attribute.AutoAuthorise].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.AutoAuthorise].Value = value;                
            }
        }

        /// <summary>
        /// The date at which the ZendarexTarget was invoked.
        /// </summary>
        public System.DateTime CreatedDate
        {
            get
            {
                return (System.DateTime)base.Attributes[Attribute.CreatedDate].Value;
            }
            set
            {
                base.Attributes[Attribute.CreatedDate].Value = value;                
            }
        }

        /// <summary>
        /// The date at which the ZendarexTarget request was actual executed.
        /// </summary>
        public System.DateTime ExecutedDate
        {
            // CreatedDate and ExecutedDate are independent fields. Nothing here requires
            // ExecutedDate to be later or sets either date automatically.
            get
            {
                return (System.DateTime)base.Attributes[Attribute.ExecutedDate].Value;
            }
            set
            {
                base.Attributes[Attribute.ExecutedDate].Value = value;                
            }
        }

        /// <summary>
        /// Async process state enum.
        /// </summary>
        public Garvidor.Enterprise.Entities.AsyncProcStateEnum ProcessStatus
        {
            get
            {
                // ProcessStatus holds the AsyncProcStateEnum state. This class only stores it and
                // does not move it between states.
                return (Garvidor.Enterprise.Entities.AsyncProcStateEnum)base.Attributes[Attribute.ProcessStatus].Value;
            }
            set
            {
                base.Attributes[Attribute.ProcessStatus].Value = value;                
            }
        }

        /// <summary>
        /// Async process request.
        /// </summary>
        public System.String Request
        {
            get
            {
                // Request and Response hold their whole payload as text and are read with as. This
                // class does not parse them.
                return base.Attributes[Attribute.Request].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.Request].Value = value;                
            }
        }

        /// <summary>
        /// Async process response.
        /// </summary>
        public System.String Response
        {
            get
            {
                return base.Attributes[Attribute.Response].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.Response].Value = value;                
            }
        }

        /// <summary>
        /// The resultant status of the autoauth or zero = either RRA or DRA have run.
        /// </summary>
        public System.String Status
        {
            get
            {
                return base.Attributes[Attribute.Status].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.Status].Value = value;                
            }
        }

        /// <summary>
        /// The total number of points for this Event.
        /// </summary>
        public System.Double TotalPoints
        {
            get
            {
                // Stored as a Double. A null Value makes the cast throw NullReferenceException
                // rather than yield 0.0.
                return (System.Double)base.Attributes[Attribute.TotalPoints].Value;
            }
            set
            {
                base.Attributes[Attribute.TotalPoints].Value = value;                
            }
        }
        #endregion

        #region Attribute Names
        
        /// <summary>
        /// Keys for all nine attributes. There is no Association class because no links are
        /// declared.
        /// </summary>
        public static class Attribute
        {
            public const string ZendarexTargetId = "ZendarexTargetId";
            public const string AutoAuthorise = "AutoAuthorise";
            public const string CreatedDate = "CreatedDate";
            public const string ExecutedDate = "ExecutedDate";
            public const string ProcessStatus = "ProcessStatus";
            public const string Request = "Request";
            public const string Response = "Response";
            public const string Status = "Status";
            public const string TotalPoints = "TotalPoints";
        }
        #endregion        
    }
}
