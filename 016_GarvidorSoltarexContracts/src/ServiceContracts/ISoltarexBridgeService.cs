/*
 * Declares a WCF contract for fetching user and company models, users by company code, entity
 * lists and one attachment. Eleven GetAll operations share the generic SoltaRexReportsRequest<T>
 * and SoltaRexReportsResponse<T> pair, one per entity type. No operation declares a fault
 * contract.
 */
#region

using System.ServiceModel;
using Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary;
using Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary.EvteRas;
using Garvidor.Soltarex.Contracts.FaultContracts.V1;
using Garvidor.Soltarex.Contracts.MessageContracts;

#endregion

namespace Garvidor.Soltarex.Contracts.ServiceContracts
{
    /// <summary>
    /// With no Name or Namespace set, WCF publishes the contract under the interface name and the
    /// default namespace. Each operation gets a default Action built from its method name, so
    /// renaming a method changes its Action.
    /// </summary>
    [ServiceContract]
    public interface ISoltaRexBridgeService
    {
        [OperationContract]
        SoltarexGetUserModelResponse GetUser(SoltarexGetUserModelRequest request);

        [OperationContract]
        SoltarexGetCompanyModelResponse GetCompany(SoltarexGetCompanyModelRequest request);

        [OperationContract]
        SoltarexGetUsersByCompanyCodeResponse GetUserByCompanyCode(SoltarexGetUsersByCompanyCodeRequest request);

        /// <summary>
        /// The eleven GetAll operations differ only in the type argument, for example
        /// SubScriptionQuery from the EvteRas namespace.
        /// </summary>
        [OperationContract]
        SoltaRexReportsResponse<ConnectionString> GetAllConnectionString(SoltaRexReportsRequest<ConnectionString> request);

        [OperationContract]
        SoltaRexReportsResponse<QueryColumn> GetAllQueryColumn(SoltaRexReportsRequest<QueryColumn> request);

        [OperationContract]
        SoltaRexReportsResponse<QueryParameter> GetAllQueryParameter(SoltaRexReportsRequest<QueryParameter> request);

        [OperationContract]
        SoltaRexReportsResponse<ReportQuery> GetAllReportQuery(SoltaRexReportsRequest<ReportQuery> request);

        [OperationContract]
        SoltaRexReportsResponse<ReportTransmissionQueueModel> GetAllReportTransmissionQueue(SoltaRexReportsRequest<ReportTransmissionQueueModel> request);

        [OperationContract]
        SoltaRexReportsResponse<ReportType> GetAllReportType(SoltaRexReportsRequest<ReportType> request);

        [OperationContract]
        SoltaRexReportsResponse<SubScriber> GetAllSubScriber(SoltaRexReportsRequest<SubScriber> request);

        [OperationContract]
        SoltaRexReportsResponse<SubscriptionLeve> GetAllSubscriptionLeve(SoltaRexReportsRequest<SubscriptionLeve> request);

        [OperationContract]
        SoltaRexReportsResponse<SubScriptionOption> GetAllSubScriptionOption(SoltaRexReportsRequest<SubScriptionOption> request);

        [OperationContract]
        SoltaRexReportsResponse<SubscriptionParameter> GetAllSubscriptionParameter(SoltaRexReportsRequest<SubscriptionParameter> request);

        [OperationContract]
        SoltaRexReportsResponse<SubScriptionQuery> GetAllSubScriptionQuery(SoltaRexReportsRequest<SubScriptionQuery> request);

        /// <summary>
        /// Takes SoltarexGetAssessmentImageRequest, a type distinct from the management service's
        /// SoltarexGetAttachment messages, despite the shared method name.
        /// </summary>
        [OperationContract]
        SoltarexGetAssessmentImageResponse GetAttachment(SoltarexGetAssessmentImageRequest request);
    }
}
