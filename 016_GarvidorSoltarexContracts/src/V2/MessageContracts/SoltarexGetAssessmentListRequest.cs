/*
 * Wrapped request with no body members, so the message carries only its empty wrapper element.
 */
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(WrapperName = "SoltarexGetAssessmentListRequest"
            , WrapperNamespace = "http://claims.example/casesvcMS/services/2010/09")]
    public class SoltarexGetAssessmentListRequest
    {
    }
}
