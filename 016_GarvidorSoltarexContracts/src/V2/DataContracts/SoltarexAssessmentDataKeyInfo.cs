/*
 * Carries the search keys for looking up assessment data as a WCF data contract. Every member is
 * optional and is written as an XML element in ascending Order under the shared services
 * namespace. A caller fills only the keys it has, and any it leaves out arrive as null strings.
 */
namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Changing Name or Namespace here changes the wire contract for every client.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/soltarexMS/services/2010/09", Name = "SoltarexAssessmentDataKeyInfo")]
    public class SoltarexAssessmentDataKeyInfo
    {
        /// <summary>
        /// Assessment number
        /// </summary>
        [DataMember(Name = "AssessmentNumber", IsRequired = false, Order = 0)]
        public string AssessmentNumber { get; set; }

        [DataMember(Name = "ClaimReferenceNumber", IsRequired = false, Order = 1)]
        public string ClaimReferenceNumber { get; set; }

        /// <summary>
        /// Plate
        /// </summary>
        [DataMember(Name = "Plate", IsRequired = false, Order = 2)]
        public string Plate { get; set; }

        /// <summary>
        /// VIN
        /// </summary>
        [DataMember(Name = "VIN", IsRequired = false, Order = 3)]
        public string VIN { get; set; }

        /// <summary>
        /// Sistem VIN
        /// </summary>
        [DataMember(Name = "VIN2", IsRequired = false, Order = 4)]
        public string VIN2 { get; set; }

        [DataMember(Name = "EventCode", IsRequired = false, Order = 5)]
        public string EventCode { get; set; }

        [DataMember(Name = "WAN", IsRequired = false, Order = 6)]
        public string WAN { get; set; }

        /// <summary>
        /// Dates are carried as plain strings and no format is checked in this type, so IniDate and
        /// FinDate pass through exactly as sent.
        /// </summary>
        [DataMember(Name = "IniDate", IsRequired = false, Order = 7)]
        public string IniDate { get; set; }

        [DataMember(Name = "FinDate", IsRequired = false, Order = 8)]
        public string FinDate { get; set; }
    }
}
