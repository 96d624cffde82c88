/*
 * Defines wrapped request and reply pairs for two case-detail lookups, a GC variant and a plain
 * one, each keyed by a single Wan string. Wrapper names, body element names and namespaces are all
 * fixed in the attributes, so the XML does not follow class or property names. Each reply carries
 * one case-details object that is null until assigned.
 */
using System.ServiceModel;
using System.ServiceModel.Security;
using Garvidor.Soltarex.Contracts.DataContracts;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    /// <summary>
    /// The wrapper is spelled Soltarex while the class is spelled SoltaRex; the attribute value is
    /// what appears on the wire.
    /// </summary>
    [MessageContract(WrapperName = "SoltarexGetCaseDetailsGCRequest", WrapperNamespace = "http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltaRexGetCaseDetailsGCRequest
    {
        private string wan;
        /// <summary>
        /// Element name and namespace are pinned here, so renaming the property does not change the
        /// message.
        /// </summary>
        [System.ServiceModel.MessageBodyMember(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "Wan")]
        public string Wan
        {
            get { return wan; }
            set { wan = value; }
        }
        
    }

    [MessageContract(WrapperName = "SoltarexGetCaseDetailsGCResponse", WrapperNamespace = "http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexGetCaseDetailsGCResponse
    {
        /// <summary>
        /// No initializer, so a reply sent without assigning this carries no details object.
        /// </summary>
        private SoltarexCaseDetailsGC soltarexCaseDetailsGC;
        [System.ServiceModel.MessageBodyMember(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "SoltarexCaseDetailsGC")]
        public SoltarexCaseDetailsGC SoltarexCaseDetailsGC
        {
            get { return soltarexCaseDetailsGC; }
            set { soltarexCaseDetailsGC = value; }
        }
    }

    /// <summary>
    /// Same single Wan part as the GC request; only the wrapper name distinguishes the two
    /// operations' messages.
    /// </summary>
    [MessageContract(WrapperName = "SoltarexGetCaseDetailsRequest", WrapperNamespace = "http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltaRexGetCaseDetailsRequest
    {
        private string wan;
        [System.ServiceModel.MessageBodyMember(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "Wan")]
        public string Wan
        {
            get { return wan; }
            set { wan = value; }
        }
    }

    [MessageContract(WrapperName = "SoltarexGetCaseDetailsResponse", WrapperNamespace = "http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexGetCaseDetailsResponse
    {
        /// <summary>
        /// Null until assigned, like the GC reply's member.
        /// </summary>
        private SoltarexCaseDetails soltarexCaseDetails;
        [System.ServiceModel.MessageBodyMember(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "SoltarexCaseDetails")]
        public SoltarexCaseDetails SoltarexCaseDetails
        {
            get { return soltarexCaseDetails; }
            set { soltarexCaseDetails = value; }
        }
    }
}
