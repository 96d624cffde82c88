namespace Garvidor.Soltarex.Contracts.ServiceContracts.V1
{
    using System.Net.Security;
    using System.ServiceModel;
    using Garvidor.Soltarex.Contracts.FaultContracts.V1;
    using Garvidor.Soltarex.Contracts.V2.MessageContracts;

    /// <summary>
    /// Defines the activities that a provider must implement to expose to consumers the ClaimsManagementService.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Allowed, Namespace = "http://garvidor.com.mx/soltarex/services/2010/09", Name = "ClaimsManagementService", ProtectionLevel = ProtectionLevel.None)]
    public interface IClaimsManagementService
    {                
        /// <summary>
        /// Creates a case.
        /// </summary>
        /// <param name="request">The information of the company.</param>
        /// <returns>Contains information about the new case, including the assessment number.</returns>
        [OperationContract(Action = "http://garvidor.com.mx/soltarex/services/2010/09/ClaimsManagementService/CreateCase", ReplyAction = "http://garvidor.com.mx/soltarex/services/2010/09/AssessmentServiceContract/CreateAssessment", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(IncompleteAssessmentFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(InvalidAssessmentInfoFault))]
        [FaultContract(typeof(DuplicatedAssessmentFault))]
        [FaultContract(typeof(InvalidAssignToCompanyFault))]
        [FaultContract(typeof(InvalidVINFault))]
        CreateCaseResponse CreateCase(CreateCaseRequest request);

        /// <summary>
        /// Gets the estimate details including all the assessment events.
        /// </summary>
        /// <param name="request">The assessment number.</param>
        /// <returns>Contains information about the case including additional details.</returns>
        [OperationContract(Action = "http://garvidor.com.mx/soltarex/services/2010/09/ClaimsManagementService/GetCaseDetails", ReplyAction = "http://garvidor.com.mx/soltarex/services/2010/09/AssessmentServiceContract/GetAssessmentDetails", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(CaseNotCalculatedFault))]
        GetCaseDetailsResponse GetCaseDetails(GetCaseDetailsRequest request);

        /// <summary>
        /// Requests a supplement for the assessment.
        /// </summary>
        /// <param name="request">Contains the supplement information and details of the request.</param>
        /// <returns>Contains the response of the request.</returns>
        [OperationContract(Action = "http://garvidor.com.mx/soltarex/services/2010/09/AssessmentServiceContract/RequestSupplement", ReplyAction = "http://garvidor.com.mx/soltarex/services/2010/09/AssessmentServiceContract/RequestSupplement", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(InvalidStatusFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InvalidWanFault))]        
        [FaultContract(typeof(InternalErrorFault))]
        RequestSupplementResponse RequestSupplement(RequestSupplementRequest request);

        /// <summary>
        /// Reassigns a case.
        /// </summary>
        /// <param name="request">The reassignment information.</param>
        /// <returns>Contains the response of the request.</returns>
        [OperationContract(Action = "http://garvidor.com.mx/soltarex/services/2010/09/ClaimsManagementService/ReassignCase", ReplyAction = "http://garvidor.com.mx/soltarex/services/2010/09/AssessmentServiceContract/ReassignAssessment", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(InvalidAssignToUserFault))]
        [FaultContract(typeof(InvalidAssigendToPoolFault))]
        [FaultContract(typeof(InvalidStatusFault))]
        [FaultContract(typeof(InternalErrorFault))]
        ReassignCaseResponse ReassignCase(ReassignCaseRequest request);
    }
}
