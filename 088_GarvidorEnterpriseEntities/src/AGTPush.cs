/*
 * Holds a persisted push-queue entry: the assessment number, claim reference and WAN of the item;
 * the request XML to send; a push status; a retry count; and created, modified and processed
 * timestamps. Values sit in the keyed attribute collection behind typed properties. Three single
 * links, to a rule group, a business role and a work provider, are reached through the
 * associated-object collection. It shares its identifying fields and their sizes with the history
 * record, but keeps only the request XML and adds the retry count and the processed time.
 */
using System;

using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "AGTPSH", "GalvoVan_NET")]
    [Serializable]
	[Association("AeeRuleGroup", "AeeRuleGroup", 1, AggregationType.Composition, true)]
	[Association("AeeBusRole", "AeeBusRole", 1, AggregationType.Composition, true)]
	[Association("WorkProvider", "WorkProvider", 1, AggregationType.Composition, true)]
	public class AGTPush : DocumentEntity 
	{
        #region Properties
        private AGTPushIsNull m_IsNull;
        public AGTPushIsNull IsNull { get { return m_IsNull; } }

        private void InitialiseAttributes()
        {
            AddAttributeInfo("AssessmentNumber", 8, typeof(String));
            AddAttributeInfo("ClaimReferenceNumber", 50, typeof(String));
            AddAttributeInfo("Created", 0, typeof(DateTime));
            AddAttributeInfo("Modified", 0, typeof(DateTime));
            // Processed, like Created and Modified, is a non-nullable DateTime. Its getter throws
            // on an unset value instead of returning a marker for an entry not yet processed.
            AddAttributeInfo("Processed", 0, typeof(DateTime));
            AddAttributeInfo("PushStatus", 0, typeof(AGTPushStatusEnum));
            AddAttributeInfo("RequestXML", 0, typeof(String));
            // RetryCount is a plain Int32 with no bound enforced in this record, so the setter
            // stores any value, including a negative one.
            AddAttributeInfo("RetryCount", 0, typeof(Int32));
            AddAttributeInfo("WAN", 20, typeof(String));
        }

        /// <summary>
        /// These keys match the literal strings in InitialiseAttributes and in the property bodies,
        /// so renaming one means changing all three places.
        /// </summary>
        public static class Attribute
        {
            public const string AssessmentNumber = "AssessmentNumber";
            public const string ClaimReferenceNumber = "ClaimReferenceNumber";
            public const string Created = "Created";
            public const string Modified = "Modified";
            public const string Processed = "Processed";
            public const string PushStatus = "PushStatus";
            public const string RequestXML = "RequestXML";
            public const string RetryCount = "RetryCount";
            public const string WAN = "WAN";
        }
        #endregion

        public AGTPush()
        {
            InitialiseAttributes();
            
            m_IsNull = new AGTPushIsNull(Attributes);
        }
        #region "Access to attribute value (Properties)"
        public String AssessmentNumber {
            get {
                return Attributes["AssessmentNumber"].Value as String;
            }
            set {
                Attributes["AssessmentNumber"].Value = value;
            }
        }

        public String ClaimReferenceNumber {
            get {
                return Attributes["ClaimReferenceNumber"].Value as String;
            }
            set {
                Attributes["ClaimReferenceNumber"].Value = value;
            }
        }

        public DateTime Created {
            get {
                return (DateTime)(Attributes["Created"].Value);
            }
            set {
                Attributes["Created"].Value = value;
            }
        }

        public DateTime Modified {
            get {
                return (DateTime)(Attributes["Modified"].Value);
            }
            set {
                Attributes["Modified"].Value = value;
            }
        }

        public DateTime Processed {
            get {
                return (DateTime)(Attributes["Processed"].Value);
            }
            set {
                Attributes["Processed"].Value = value;
            }
        }

        /// <summary>
        /// PushStatus unboxes to AGTPushStatusEnum and throws if no status has been stored.
        /// </summary>
        public AGTPushStatusEnum PushStatus {
            get {
                return (AGTPushStatusEnum)(Attributes["PushStatus"].Value);
            }
            set {
                Attributes["PushStatus"].Value = value;
            }
        }

        /// <summary>
        /// RequestXML is registered with size 0, the same as on the history record.
        /// </summary>
        public String RequestXML {
            get {
                return Attributes["RequestXML"].Value as String;
            }
            set {
                Attributes["RequestXML"].Value = value;
            }
        }

        public Int32 RetryCount {
            get {
                return (Int32)(Attributes["RetryCount"].Value);
            }
            set {
                Attributes["RetryCount"].Value = value;
            }
        }

        public String WAN {
            get {
                return Attributes["WAN"].Value as String;
            }
            set {
                Attributes["WAN"].Value = value;
            }
        }

        #endregion // Access to attribute value (Properties)

        #region "Access to Associated DocumentEntity objects (Properties)"
        /// <summary>
        /// The associations are declared in a different order from the history record (rule group,
        /// business role, work provider). The properties look entries up by key, so the order does
        /// not affect them.
        /// </summary>
        public static class Association
        {
            public const string AeeRuleGroup = "AeeRuleGroup";
            public const string AeeBusRole = "AeeBusRole";
            public const string WorkProvider = "WorkProvider";
        }

        /// <summary>
        /// Each getter applies a reference cast to the AsObject value, so null passes through and a
        /// mismatched type throws. The setter writes through AsList.Replace on the same keyed
        /// entry.
        /// </summary>
        public AeeRuleGroup AeeRuleGroup {
            get {
                return (AeeRuleGroup)(Associated[Association.AeeRuleGroup].AsObject);
            }
            set {
                Associated[Association.AeeRuleGroup].AsList.Replace(value);
            }
        }

        public AeeBusRole AeeBusRole {
            get {
                return (AeeBusRole)(Associated[Association.AeeBusRole].AsObject);
            }
            set {
                Associated[Association.AeeBusRole].AsList.Replace(value);
            }
        }

        public WorkProvider WorkProvider {
            get {
                return (WorkProvider)(Associated[Association.WorkProvider].AsObject);
            }
            set {
                Associated[Association.WorkProvider].AsList.Replace(value);
            }
        }

        #endregion // Access to Associated DocumentEntity objects (Properties)
    }
}
