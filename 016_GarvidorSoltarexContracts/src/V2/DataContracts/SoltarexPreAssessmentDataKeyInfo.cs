/*
 * Holds the identifiers a caller can supply about one pre-assessment: assessment number, claim
 * reference, policy, plate, WAN, VIN and work-provider ID. Every member is optional text, so any
 * subset may be sent, and a missing element leaves its property null.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    [DataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "SoltarexPreAssessmentDataKeyInfo")]
    public class SoltarexPreAssessmentDataKeyInfo
    {

        private string passessmentNumber;

        /// <summary>
        /// Uses the same element name as the required member in SoltarexPreAssessment but is
        /// optional here, so a key can be sent without it.
        /// </summary>
        [DataMember(Name = "PAssessmentNumber", IsRequired = false, Order = 0)]
        public string PAssessmentNumber
        {
            get { return passessmentNumber; }
            set { passessmentNumber = value; }
        }

        private string pClaimReferenceNumber;

        [DataMember(Name = "PClaimReferenceNumber", IsRequired = false, Order = 1)]
        public string PClaimReferenceNumber
        {
            get { return pClaimReferenceNumber; }
            set { pClaimReferenceNumber = value; }
        }

        private string pPolicy;
        [DataMember(Name = "PPolicy", IsRequired = false, Order = 2)]
        public string PPolicy
        {
            get { return pPolicy; }
            set { pPolicy = value; }
        }

        private string pplate;
        /// <summary>
        /// The wire name Pplate keeps its mixed case exactly, because XML element names are
        /// case-sensitive.
        /// </summary>
        [DataMember(Name = "Pplate", IsRequired = false, Order = 3)]
        public string Pplate
        {
            get { return pplate; }
            set { pplate = value; }
        }

        private string pWAN;
        [DataMember(Name = "PWAN", IsRequired = false, Order = 4)]
        public string PWAN
        {
            get { return pWAN; }
            set { pWAN = value; }
        }

        private string pVin;
        [DataMember(Name = "PVin", IsRequired = false, Order = 5)]
        public string PVin
        {
            get { return pVin; }
            set { pVin = value; }
        }
        private string workproviderID;

        /// <summary>
        /// The wire name begins in lowercase and must match exactly, and the property name uses the
        /// same spelling.
        /// </summary>
        [DataMember(Name = "workProviderID", IsRequired = false, Order = 6)]
        public string workProviderID
        {
            get { return workproviderID; }
            set { workproviderID = value; }
        }

    }
}
