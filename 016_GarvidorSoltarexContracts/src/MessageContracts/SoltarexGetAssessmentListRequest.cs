/*
 * An empty wrapped request whose body holds only the SoltarexGetAssessmentListRequest wrapper
 * element, with no child data.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Garvidor.Soltarex.Contracts.MessageContracts {
    [MessageContractAttribute(IsWrapped=true, WrapperName="SoltarexGetAssessmentListRequest", WrapperNamespace="http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexGetAssessmentListRequest {
    }
}
