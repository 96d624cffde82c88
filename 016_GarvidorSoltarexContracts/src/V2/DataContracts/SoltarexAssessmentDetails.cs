/*
 * Wraps an assessment result as one optional string element, so the XML travels as text inside the
 * message and is null when omitted.
 */
namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "http://contracts.example/soltarexMS/services/2010/09", Name = "SoltarexAssessmentDetails")]
    public class SoltarexAssessmentDetails
    {
        /// <summary>
        /// Result XML
        /// </summary>
        [DataMember(Name = "ResultXML", IsRequired = false, Order = 0)]
        public string ResultXML { get; set; }
    }
}
