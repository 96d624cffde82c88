/*
 * Describes a query for assessment events: optional string filters plus the flags GetLatestEvent
 * and AscendingOrder, which are false when omitted because bool members cannot be null.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [DataContract(Namespace = "http://contracts.example/soltarexMS/services/2010/09", Name = "SoltarexAssessmentEventsKeyInfo")]
    public class SoltarexAssessmentEventsKeyInfo
    {
        string _assessmentId;
        [DataMember(Name = "AssessmentId", IsRequired = false, Order = 0)]
        public string AssessmentId
        {
            get { return _assessmentId; }
            set { _assessmentId = value; }
        }

        string _aeeBusRole;
        [DataMember(Name = "AeeBusRole", IsRequired = false, Order = 1)]
        public string AeeBusRole
        {
            get { return _aeeBusRole; }
            set { _aeeBusRole = value; }
        }

        string _eventTransactionCode;
        [DataMember(Name = "EventTransactionCode", IsRequired = false, Order = 2)]
        public string EventTransactionCode
        {
            get { return _eventTransactionCode; }
            set { _eventTransactionCode = value; }
        }

        /// <summary>
        /// IniReqDate and FinReqDate are strings, so deserialization applies no date validation to
        /// them.
        /// </summary>
        string _iniReqDate;
        [DataMember(Name = "IniReqDate", IsRequired = false, Order = 3)]
        public string IniReqDate
        {
            get { return _iniReqDate; }
            set { _iniReqDate = value; }
        }

        string _finReqDate;
        [DataMember(Name = "FinReqDate", IsRequired = false, Order = 4)]
        public string FinReqDate
        {
            get { return _finReqDate; }
            set { _finReqDate = value; }
        }

        bool _getLatestEvent;
        [DataMember(Name = "GetLatestEvent", IsRequired = false, Order = 5)]
        public bool GetLatestEvent
        {
            get { return _getLatestEvent; }
            set { _getLatestEvent = value; }
        }

        /// <summary>
        /// AscendingOrder and Wan both use Order 6; DataContractSerializer orders members that
        /// share an Order alphabetically by name, so AscendingOrder is written before Wan and Wan
        /// is the last element.
        /// </summary>
        bool _ascendingOrder;
        [DataMember(Name = "AscendingOrder", IsRequired = false, Order = 6)]
        public bool AscendingOrder
        {
            get { return _ascendingOrder; }
            set { _ascendingOrder = value; }
        }

        /// <summary>
        /// Wan differs from WAN in the other contracts only by case; XML names are case-sensitive,
        /// so a sender that writes "WAN" here leaves this member null.
        /// </summary>
        string _wan;
        [DataMember(Name = "Wan", IsRequired = false, Order = 6)]
        public string Wan
        {
            get { return _wan; }
            set { _wan = value; }
        }

    }

}
