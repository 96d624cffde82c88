/*
 * Returns assessment details as a single optional string; the contract does not describe any
 * structure inside ResultXML, so the reader has to parse it.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [DataContract(Namespace = "http://contracts.example/soltarexMS/services/2010/09", Name = "SoltarexAssessmentDetails")]
    public class SoltarexAssessmentDetails
    {
        string resultXML;
        [DataMember(Name = "ResultXML", IsRequired = false, Order = 0)]
        public string ResultXML
        {
            get { return resultXML; }
            set { resultXML = value; }
        }
    }
}
