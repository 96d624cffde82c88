/*
 * Defines the data contract used to identify a single assessment. It carries the assessment
 * number, claim reference, policy, plate, WAN, VIN and work provider id. Every member is an
 * optional string backed by a private field, so a caller can send any subset of these keys.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [DataContract(Namespace = "http://assessments.example/services/2010/09", Name = "SoltarexPreAssessmentDataKeyInfo")]
    public class SoltarexPreAssessmentDataKeyInfo
    {
        /// <summary>
        /// Every key is optional, so an empty message deserializes cleanly with all properties
        /// null. Which keys must be filled is left to whatever consumes this contract.
        /// </summary>
        private string passessmentNumber;
        private string pClaimReferenceNumber;
        private string pPolicy;
        private string pplate;
        private string pWAN;
        private string pVin;
        private string workproviderID;
        [DataMember(Name = "PAssessmentNumber", IsRequired = false, Order =0)]
        public string PAssessmentNumber
        {
            get { return passessmentNumber; }
            set { passessmentNumber = value; }
        }
        [DataMember(Name = "PClaimReferenceNumber", IsRequired = false, Order =1)]
        public string PClaimReferenceNumber
        {
            get { return pClaimReferenceNumber; }
            set { pClaimReferenceNumber = value; }
        }
        [DataMember(Name = "PPolicy", IsRequired = false, Order =2)]
        public string PPolicy
        {
            get { return pPolicy; }
            set { pPolicy = value; }
        }
        /// <summary>
        /// The plate here corresponds to PRegistration in the full assessment, but it uses its own
        /// element name, Pplate.
        /// </summary>
        [DataMember(Name = "Pplate", IsRequired = false, Order = 3)]
        public string Pplate
        {
            get { return pplate; }
            set { pplate = value; }
        }
        [DataMember(Name = "PWAN", IsRequired = false, Order =4)]
        public string PWAN
        {
            get { return pWAN; }
            set { pWAN = value; }
        }
        /// <summary>
        /// The element name is PVin, which is cased differently from PVIN in the full assessment.
        /// XML names are case-sensitive, so the two elements do not match.
        /// </summary>
        [DataMember(Name = "PVin", IsRequired = false, Order =5)]
        public string PVin
        {
            get { return pVin; }
            set { pVin = value; }
        }

        /// <summary>
        /// The wire name starts with a lowercase w and matches the property name. The backing field
        /// is spelled differently.
        /// </summary>
        [DataMember(Name = "workProviderID", IsRequired = false, Order =6)]
        public string workProviderID
        {
            get { return workproviderID; }
            set { workproviderID = value; }
        }
    }
}
