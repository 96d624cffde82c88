/*
 * Defines the request and reply pairs of IBillingService: the billing status of the company with
 * the given code, and an update of its billing fields, whose reply carries the status after it.
 */
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.DataContracts;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    [MessageContract]
    public class GetBillingStatusDetailsRequest
    {
        [MessageBodyMember]
        public string CompanyCode { get; set; }
    }

    [MessageContract]
    public class GetBillingStatusDetailsResponse
    {
        [MessageBodyMember]
        public BillingStatusDetails BillingStatusDetails { get; set; }
    }

    [MessageContract]
    public class UpdateBillingInfoRequest
    {
        [MessageBodyMember]
        public string CompanyCode { get; set; }

        [MessageBodyMember]
        public BillingUpdateDetails BillingUpdateDetails { get; set; }
    }

    [MessageContract]
    public class UpdateBillingInfoResponse
    {
        [MessageBodyMember]
        public BillingStatusDetails BillingStatusDetails { get; set; }
    }
}
