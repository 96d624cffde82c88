/*
 * Declares the central service contract for reading distributions and their details, listing and
 * detailing assessment images, and saving an assessment note. Each operation takes one
 * data-contract request object and returns one response object.
 */
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.DataContracts.Central;

namespace Garvidor.Soltarex.Contracts.ServiceContracts
{
    [ServiceContract(Namespace = "http://www.assessments.example/Central", Name = "CentralService")]
    public interface ICentralService
    {
        /// <summary>
        /// ServiceKnownType registers each request type with the serializer for that operation. No
        /// ProtectionLevel is set anywhere in this contract, so message protection follows the
        /// binding's settings.
        /// </summary>
        [OperationContract()]
        [ServiceKnownType(typeof(GetDistributionRequest))]
        GetDistributionResponse GetDistribution(GetDistributionRequest objGetDistributionRequest);

        [OperationContract()]
        [ServiceKnownType(typeof(GetDistributionDetailRequest))]
        GetDistributionDetailResponse GetDistributionDetail(GetDistributionDetailRequest objGetDistributionDetailsRequest);

        [OperationContract()]
        [ServiceKnownType(typeof(GetAssessmentsImageListRequest))]
        GetAssessmentsImageListResponse GetAssessmentImageList(GetAssessmentsImageListRequest objGetAssessmentsImageListRequest);
        
        [OperationContract()]
        [ServiceKnownType(typeof(GetAssessmentImageDetailRequest))]
        GetAssessmentImageDetailResponse GetAssessmentImageDetails(GetAssessmentImageDetailRequest objGetAssessmentImageDetailRequest);
        
        [OperationContract()]
        [ServiceKnownType(typeof(SaveAssessmentNoteRequest))]
        SaveAssessmentNoteResponse SaveAssessmentNote(SaveAssessmentNoteRequest objSaveAssessmentNoteRequest);
    }
}
