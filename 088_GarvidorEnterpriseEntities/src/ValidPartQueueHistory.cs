/*
 * Holds one record with assessment and claim numbers, a message, two timestamps, an integration
 * status and a WAN string, each registered as a typed attribute and reached through a property
 * keyed on a nested Attribute constant. Its only declared association points to ValidPartQueue, as
 * the other end of ValidPartQueue's ValidPartQueueHistory list, and no property here exposes that
 * link.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [Garvidor.Common.BaseEntities.PersistenceInfo("OBID", "VLDQUH", "Inpart")]
    [Garvidor.Common.BaseEntities.AssociationAttribute("ValidPartQueueHistory", "ValidPartQueue", 1, Garvidor.Common.BaseEntities.AggregationType.None, false)]
    public class ValidPartQueueHistory : DocumentEntity
    {

        private ValidPartQueueHistoryIsNull m_IsNull;
        public ValidPartQueueHistoryIsNull IsNull
        {
            get { return m_IsNull; }
        }


        /// <summary>
        /// Message is registered with 1000, the largest integer of any attribute in these entities.
        /// The other strings take 8, 50 or 20, and the non-string attributes take 0.
        /// </summary>
        private void InitialiseAttributes()
        {
            this.AddAttributeInfo(ValidPartQueueHistory.Attribute.AssessmentNumber, 8, typeof(string));
            this.AddAttributeInfo(ValidPartQueueHistory.Attribute.ClaimReferenceNumber, 50, typeof(string));
            this.AddAttributeInfo(ValidPartQueueHistory.Attribute.Created, 0, typeof(System.DateTime));
            this.AddAttributeInfo(ValidPartQueueHistory.Attribute.Message, 1000, typeof(string));
            this.AddAttributeInfo(ValidPartQueueHistory.Attribute.Modified, 0, typeof(System.DateTime));
            this.AddAttributeInfo(ValidPartQueueHistory.Attribute.StatusIntegration, 0, typeof(AGTIntegrationStatusEnum));
            this.AddAttributeInfo(ValidPartQueueHistory.Attribute.WAN, 20, typeof(string));
        }


        /// <summary>
        /// Attributes are registered before the ValidPartQueueHistoryIsNull helper is built over
        /// them.
        /// </summary>
        public ValidPartQueueHistory()
        {
            InitialiseAttributes();
            m_IsNull = new ValidPartQueueHistoryIsNull(Attributes);
        }


        /// <summary>
        /// No Association constants are defined in this class, because the ValidPartQueue link
        /// declared on it is not exposed by any property.
        /// </summary>
        public static class Attribute
        {
            public const string AssessmentNumber = "AssessmentNumber";
            public const string ClaimReferenceNumber = "ClaimReferenceNumber";
            public const string Created = "Created";
            public const string Message = "Message";
            public const string Modified = "Modified";
            public const string StatusIntegration = "StatusIntegration";
            public const string WAN = "WAN";
        }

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


        /// <summary>
        /// Keyed as "Created", whereas the other two entities use "CreatedDate". It reads a
        /// different attribute name.
        /// </summary>
        public DateTime Created
        {
            get { return (System.DateTime)Attributes[Attribute.Created].Value; }
            set { Attributes[Attribute.Created].Value = value; }

        } // Created


        public string Message
        {
            get { return Attributes[Attribute.Message].Value as string; }
            set { Attributes[Attribute.Message].Value = value; }

        } // Message


        public DateTime Modified
        {
            get { return (System.DateTime)Attributes[Attribute.Modified].Value; }
            set { Attributes[Attribute.Modified].Value = value; }

        } // Modified


        /// <summary>
        /// Unboxing to AGTIntegrationStatusEnum accepts a boxed enum value or its underlying
        /// integer, and throws when the stored value is null.
        /// </summary>
        public AGTIntegrationStatusEnum StatusIntegration
        {
            get { return (AGTIntegrationStatusEnum)Attributes[Attribute.StatusIntegration].Value; }
            set { Attributes[Attribute.StatusIntegration].Value = value; }

        } // StatusIntegration


        public string WAN
        {
            get { return Attributes[Attribute.WAN].Value as string; }
            set { Attributes[Attribute.WAN].Value = value; }

        } // WAN




    } // Class: ValidPartQueueHistory

} // namespace Garvidor.Enterprise.Entities
