/*
 * An empty wrapped response whose body holds only the SoltarexGetAssessmentListResponse wrapper
 * element, so it carries no list data.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Garvidor.Soltarex.Contracts.MessageContracts {
    [MessageContractAttribute(IsWrapped=true, WrapperName="SoltarexGetAssessmentListResponse", WrapperNamespace="http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexGetAssessmentListResponse {
    }
}
