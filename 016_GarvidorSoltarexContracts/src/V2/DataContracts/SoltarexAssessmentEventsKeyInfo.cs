/*
 * Holds the filters for querying the events of one assessment. It has string keys and date bounds
 * that may be omitted, plus two flags that shape the result.
 */
namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "http://contracts.example/soltarexMS/services/2010/09", Name = "SoltarexAssessmentEventsKeyInfo")]
    public class SoltarexAssessmentEventsKeyInfo
    {
        /// <summary>
        /// Assessment Id
        /// </summary>
        [DataMember(Name = "AssessmentId", IsRequired = false, Order = 0)]
        public string AssessmentId { get; set; }

        /// <summary>
        /// Role
        /// </summary>
        [DataMember(Name = "AeeBusRole", IsRequired = false, Order = 1)]
        public string AeeBusRole { get; set; }

        /// <summary>
        /// Event type
        /// </summary>
        [DataMember(Name = "EventTransactionCode", IsRequired = false, Order = 2)]
        public string EventTransactionCode { get; set; }

        /// <summary>
        /// The request dates are plain strings, and this type enforces no format on them.
        /// </summary>
        [DataMember(Name = "IniReqDate", IsRequired = false, Order = 3)]
        public string IniReqDate { get; set; }

        [DataMember(Name = "FinReqDate", IsRequired = false, Order = 4)]
        public string FinReqDate { get; set; }

        /// <summary>
        /// Both flags are bool, so each arrives as false when its element is omitted, and a caller
        /// cannot tell an absent flag from an explicit false.
        /// </summary>
        [DataMember(Name = "GetLatestEvent", IsRequired = false, Order = 5)]
        public bool GetLatestEvent { get; set; }

        [DataMember(Name = "AscendingOrder", IsRequired = false, Order = 6)]
        public bool AscendingOrder { get; set; }
    }
}
