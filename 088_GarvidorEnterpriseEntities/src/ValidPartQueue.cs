/*
 * Holds one queue record: an assessment key and number, a claim reference, timestamps, a status, a
 * type, a retry count and a WAN string, each registered as a typed attribute and reached through a
 * property keyed on a nested Attribute constant. Two get-only list properties expose the linked
 * ValidPartQueueHistory and ValidPartHistory records. Both of those classes declare the same
 * association names back toward ValidPartQueue, so each link is declared from both ends.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// Like ValidPartQueueHistory but unlike ValidPartHistory, PersistenceInfo here takes a third
    /// argument, "Inpart". Both associations pass 0 where the opposite ends pass 1, and here they
    /// are exposed as EntityList properties rather than single objects.
    /// </summary>
    [Serializable]
    [Garvidor.Common.BaseEntities.PersistenceInfo("OBID", "VLDQUE", "Inpart")]
    [Garvidor.Common.BaseEntities.AssociationAttribute("ValidPartQueueHistory", "ValidPartQueueHistory", 0, Garvidor.Common.BaseEntities.AggregationType.None, true)]
    [Garvidor.Common.BaseEntities.AssociationAttribute("ValidPartHistory", "ValidPartHistory", 0, Garvidor.Common.BaseEntities.AggregationType.None, true)]
    public class ValidPartQueue : DocumentEntity
    {

        private ValidPartQueueIsNull m_IsNull;
        public ValidPartQueueIsNull IsNull
        {
            get { return m_IsNull; }
        }


        /// <summary>
        /// String attributes get a nonzero integer (8, 50, 20) and every other type gets 0, the
        /// same pattern as in the other entities.
        /// </summary>
        private void InitialiseAttributes()
        {
            this.AddAttributeInfo(ValidPartQueue.Attribute.Assessment_FK, 0, typeof(System.Guid));
            this.AddAttributeInfo(ValidPartQueue.Attribute.AssessmentNumber, 8, typeof(string));
            this.AddAttributeInfo(ValidPartQueue.Attribute.ClaimReferenceNumber, 50, typeof(string));
            this.AddAttributeInfo(ValidPartQueue.Attribute.CreatedDate, 0, typeof(System.DateTime));
            this.AddAttributeInfo(ValidPartQueue.Attribute.Modified, 0, typeof(System.DateTime));
            // The queue status uses AGTPushStatusEnum, while ValidPartQueueHistory records its
            // status with AGTIntegrationStatusEnum, a separate type.
            this.AddAttributeInfo(ValidPartQueue.Attribute.QueueStatus, 0, typeof(AGTPushStatusEnum));
            this.AddAttributeInfo(ValidPartQueue.Attribute.QueueType, 0, typeof(QueueTypeEnum));
            this.AddAttributeInfo(ValidPartQueue.Attribute.RetryCount, 0, typeof(int));
            this.AddAttributeInfo(ValidPartQueue.Attribute.ValidPartType, 0, typeof(ValidPartTypeEnum));
            this.AddAttributeInfo(ValidPartQueue.Attribute.WAN, 20, typeof(string));
        }


        /// <summary>
        /// Registration runs before the ValidPartQueueIsNull helper is built, so Attributes is
        /// complete when it is passed in.
        /// </summary>
        public ValidPartQueue()
        {
            InitialiseAttributes();
            m_IsNull = new ValidPartQueueIsNull(Attributes);
        }


        public static class Association
        {
            public const string ValidPartQueueHistory = "ValidPartQueueHistory";
            public const string ValidPartHistory = "ValidPartHistory";
        }

        public static class Attribute
        {
            public const string Assessment_FK = "Assessment_FK";
            public const string AssessmentNumber = "AssessmentNumber";
            public const string ClaimReferenceNumber = "ClaimReferenceNumber";
            public const string CreatedDate = "CreatedDate";
            public const string Modified = "Modified";
            public const string QueueStatus = "QueueStatus";
            public const string QueueType = "QueueType";
            public const string RetryCount = "RetryCount";
            public const string ValidPartType = "ValidPartType";
            public const string WAN = "WAN";
        }

        public Guid Assessment_FK
        {
            get { return (System.Guid)Attributes[Attribute.Assessment_FK].Value; }
            set { Attributes[Attribute.Assessment_FK].Value = value; }

        } // Assessment_FK


        public string AssessmentNumber
        {
            get { return Attributes[Attribute.AssessmentNumber].Value as string; }
            set { Attributes[Attribute.AssessmentNumber].Value = value; }

        } // AssessmentNumber


        public string ClaimReferenceNumber
        {
            get { return Attributes[Attribute.ClaimReferenceNumber].Value as string; }
            set { Attributes[Attribute.ClaimReferenceNumber].Value = value; }

        } // ClaimReferenceNumber


        public DateTime CreatedDate
        {
            get { return (System.DateTime)Attributes[Attribute.CreatedDate].Value; }
            set { Attributes[Attribute.CreatedDate].Value = value; }

        } // CreatedDate


        public DateTime Modified
        {
            get { return (System.DateTime)Attributes[Attribute.Modified].Value; }
            set { Attributes[Attribute.Modified].Value = value; }

        } // Modified


        public AGTPushStatusEnum QueueStatus
        {
            get { return (AGTPushStatusEnum)Attributes[Attribute.QueueStatus].Value; }
            set { Attributes[Attribute.QueueStatus].Value = value; }

        } // QueueStatus


        public QueueTypeEnum QueueType
        {
            get { return (QueueTypeEnum)Attributes[Attribute.QueueType].Value; }
            set { Attributes[Attribute.QueueType].Value = value; }

        } // QueueType


        /// <summary>
        /// A plain stored int: the accessor neither increments nor caps it, and a null stored value
        /// makes the getter throw.
        /// </summary>
        public int RetryCount
        {
            get { return (int)Attributes[Attribute.RetryCount].Value; }
            set { Attributes[Attribute.RetryCount].Value = value; }

        } // RetryCount


        public ValidPartTypeEnum ValidPartType
        {
            get { return (ValidPartTypeEnum)Attributes[Attribute.ValidPartType].Value; }
            set { Attributes[Attribute.ValidPartType].Value = value; }

        } // ValidPartType


        public string WAN
        {
            get { return Attributes[Attribute.WAN].Value as string; }
            set { Attributes[Attribute.WAN].Value = value; }

        } // WAN




        /// <summary>
        /// Get-only, so callers work with the returned list itself and cannot assign a new one. The
        /// explicit cast throws if the association's list is not an EntityList of
        /// ValidPartQueueHistory.
        /// </summary>
        public EntityList<ValidPartQueueHistory> ValidPartQueueHistory
        {
            get { return (Garvidor.Common.BaseEntities.EntityList<Garvidor.Enterprise.Entities.ValidPartQueueHistory>)Associated[Association.ValidPartQueueHistory].AsList; }
        }
        /// <summary>
        /// The other end of the "ValidPartHistory" association declared on ValidPartHistory. That
        /// class points back at ValidPartQueue but exposes no property for the link.
        /// </summary>
        public EntityList<ValidPartHistory> ValidPartHistory
        {
            get { return (Garvidor.Common.BaseEntities.EntityList<Garvidor.Enterprise.Entities.ValidPartHistory>)Associated[Association.ValidPartHistory].AsList; }
        }



    } // Class: ValidPartQueue

} // namespace Garvidor.Enterprise.Entities
