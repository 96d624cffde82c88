/*
 * Declares the billing contract: one operation reads billing status details and one updates
 * billing info, each taking a request message and returning a response message.
 */
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.MessageContracts;

namespace Garvidor.Soltarex.Contracts.ServiceContracts
{
    [ServiceContract(Namespace = "http://assessments.example/soltarex/services/2010/09", Name = "BillingService")]
    public interface IBillingService
    {
        [OperationContract]
        GetBillingStatusDetailsResponse GetBillingStatusDetails(GetBillingStatusDetailsRequest request);

        [OperationContract]
        UpdateBillingInfoResponse UpdateBillingInfo(UpdateBillingInfoRequest request);
    }
}
