/*
 * Records one push exchange for history. It stores the action taken; the assessment number, claim
 * reference and WAN it concerns; the request, transformed and response XML; an integration status
 * and a message; and created, modified and send timestamps. Values sit in the keyed attribute
 * collection, and the enum-typed fields are registered with their enum types and unboxed back to
 * them. Three single links, to a business role, a rule group and a work provider, are reached
 * through the associated-object collection. The constructor registers every field before it builds
 * the null-flag helper.
 */
using System;

using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// All three associations end in true, and each has a matching constant and typed property
    /// below.
    /// </summary>
    [PersistenceInfo("OBID", "AGTHST", "GalvoVan_NET")]
    [Serializable]
	[Association("AeeBusRole", "AeeBusRole", 1, AggregationType.Composition, true)]
	[Association("AeeRuleGroup", "AeeRuleGroup", 1, AggregationType.Composition, true)]
	[Association("WorkProvider", "WorkProvider", 1, AggregationType.Composition, true)]
	public class AGTHistory : DocumentEntity 
	{
        #region Properties
        private AGTHistoryIsNull m_IsNull;
        public AGTHistoryIsNull IsNull { get { return m_IsNull; } }

        private void InitialiseAttributes()
        {
            // Action and StatusIntegration are registered with their enum types and size 0. Their
            // getters unbox straight to those types and throw on null.
            AddAttributeInfo("Action", 0, typeof(AGTActionEnum));
            AddAttributeInfo("AssessmentNumber", 8, typeof(String));
            AddAttributeInfo("ClaimReferenceNumber", 50, typeof(String));
            AddAttributeInfo("Created", 0, typeof(DateTime));
            AddAttributeInfo("Message", 255, typeof(String));
            AddAttributeInfo("Modified", 0, typeof(DateTime));
            // RequestXML, ResponseXML and TransformXML carry size 0. AssessmentNumber is capped at
            // 8, ClaimReferenceNumber at 50, Message at 255 and WAN at 20.
            AddAttributeInfo("RequestXML", 0, typeof(String));
            AddAttributeInfo("ResponseXML", 0, typeof(String));
            AddAttributeInfo("SendDate", 0, typeof(DateTime));
            AddAttributeInfo("StatusIntegration", 0, typeof(AGTIntegrationStatusEnum));
            AddAttributeInfo("TransformXML", 0, typeof(String));
            AddAttributeInfo("WAN", 20, typeof(String));
        }

        /// <summary>
        /// These keys must stay identical to the strings in InitialiseAttributes and in the
        /// property bodies, which repeat them as literals.
        /// </summary>
        public static class Attribute
        {
            public const string Action = "Action";
            public const string AssessmentNumber = "AssessmentNumber";
            public const string ClaimReferenceNumber = "ClaimReferenceNumber";
            public const string Created = "Created";
            public const string Message = "Message";
            public const string Modified = "Modified";
            public const string RequestXML = "RequestXML";
            public const string ResponseXML = "ResponseXML";
            public const string SendDate = "SendDate";
            public const string StatusIntegration = "StatusIntegration";
            public const string TransformXML = "TransformXML";
            public const string WAN = "WAN";
        }
        #endregion

        public AGTHistory()
        {
            InitialiseAttributes();
            
            m_IsNull = new AGTHistoryIsNull(Attributes);
        }
        #region "Access to attribute value (Properties)"
        public AGTActionEnum Action {
            get {
                return (AGTActionEnum)(Attributes["Action"].Value);
            }
            set {
                Attributes["Action"].Value = value;
            }
        }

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

        /// <summary>
        /// Created, Modified and SendDate each unbox to a non-nullable DateTime, so reading one
        /// before it is stored throws.
        /// </summary>
        public DateTime Created {
            get {
                return (DateTime)(Attributes["Created"].Value);
            }
            set {
                Attributes["Created"].Value = value;
            }
        }

        /// <summary>
        /// Message is capped at 255 only by its registration; the property itself does not trim it
        /// or check its length.
        /// </summary>
        public String Message {
            get {
                return Attributes["Message"].Value as String;
            }
            set {
                Attributes["Message"].Value = value;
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

        public String RequestXML {
            get {
                return Attributes["RequestXML"].Value as String;
            }
            set {
                Attributes["RequestXML"].Value = value;
            }
        }

        public String ResponseXML {
            get {
                return Attributes["ResponseXML"].Value as String;
            }
            set {
                Attributes["ResponseXML"].Value = value;
            }
        }

        public DateTime SendDate {
            get {
                return (DateTime)(Attributes["SendDate"].Value);
            }
            set {
                Attributes["SendDate"].Value = value;
            }
        }

        /// <summary>
        /// Returns the stored enum value. An unset status throws on unboxing rather than yielding a
        /// default.
        /// </summary>
        public AGTIntegrationStatusEnum StatusIntegration {
            get {
                return (AGTIntegrationStatusEnum)(Attributes["StatusIntegration"].Value);
            }
            set {
                Attributes["StatusIntegration"].Value = value;
            }
        }

        public String TransformXML {
            get {
                return Attributes["TransformXML"].Value as String;
            }
            set {
                Attributes["TransformXML"].Value = value;
            }
        }

        /// <summary>
        /// WAN and ClaimReferenceNumber appear with the same sizes on the push and dynamic-field
        /// records.
        /// </summary>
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
        /// Unlike the attribute properties, the link properties use these constants as their keys.
        /// </summary>
        public static class Association
        {
            public const string AeeBusRole = "AeeBusRole";
            public const string AeeRuleGroup = "AeeRuleGroup";
            public const string WorkProvider = "WorkProvider";
        }

        /// <summary>
        /// Each link getter applies a reference cast to AsObject, so a null passes through and an
        /// object of another type throws. Each setter writes through AsList.Replace on the same
        /// keyed entry.
        /// </summary>
        public AeeBusRole AeeBusRole {
            get {
                return (AeeBusRole)(Associated[Association.AeeBusRole].AsObject);
            }
            set {
                Associated[Association.AeeBusRole].AsList.Replace(value);
            }
        }

        public AeeRuleGroup AeeRuleGroup {
            get {
                return (AeeRuleGroup)(Associated[Association.AeeRuleGroup].AsObject);
            }
            set {
                Associated[Association.AeeRuleGroup].AsList.Replace(value);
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
