/*
 * Declares the WCF contract for case, pre-assessment, assessment, attachment and event operations.
 * Each operation takes one request message contract from the V2 message contracts and returns its
 * matching response, and may fail with fault types from the V1 fault contracts. Every operation
 * sets its Action and ReplyAction by hand and sets ProtectionLevel.None. SessionMode.Allowed lets
 * a binding run with or without a session, and the contract itself does not require calls in any
 * order. So each request must carry everything its operation needs.
 */
namespace Garvidor.Soltarex.Contracts.V2.ServiceContracts
{
    using System.Net.Security;
    using System.ServiceModel;
    using Garvidor.Soltarex.Contracts.FaultContracts.V1;
    using Garvidor.Soltarex.Contracts.V2.MessageContracts;

    /// <summary>
    /// Defines the activities that a provider must implement to expose to consumers the SoltarexManagement Service.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Allowed, Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "SoltarexManagementService", ProtectionLevel = ProtectionLevel.None)]
    public interface ISoltaRexManagementService
    {
        /// <summary>
        /// Creates a case.
        /// </summary>
        /// <param name="request">The information of the company.</param>
        /// <returns>Contains information about the new case, including the assessment number.</returns>
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexCreateCase", ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/CreateAssessment", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(IncompleteAssessmentFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(InvalidAssessmentInfoFault))]
        [FaultContract(typeof(DuplicatedAssessmentFault))]
        [FaultContract(typeof(InvalidVINFault))]
        [FaultContract(typeof(InvalidBlockCodesFault))]
        SoltarexCreateCaseResponse SoltarexCreateCase(SoltarexCreateCaseRequest request);

        /// <summary>
        /// Requests a supplement for the assessment.
        /// </summary>
        /// <param name="request">Contains the supplement information and details of the request.</param>
        /// <returns>Contains the response of the request.</returns>
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/RequestSupplement", ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/RequestSupplement", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(InvalidStatusFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(InternalErrorFault))]
        SoltarexRequestSupplementResponse SoltarexRequestSupplement(SoltarexRequestSupplementRequest request);

        /// <summary>
        /// Reassigns a case.
        /// </summary>
        /// <param name="request">The reassignment information.</param>
        /// <returns>Contains the response of the request.</returns>
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexReassignCase", ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/SoltarexReassignAssessment", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(InvalidAssignToUserFault))]
        [FaultContract(typeof(InvalidAssigendToPoolFault))]
        [FaultContract(typeof(InvalidStatusFault))]
        [FaultContract(typeof(InternalErrorFault))]
        SoltarexReassignCaseResponse ReassignCase(SoltarexReassignCaseRequest request);

        /// <summary>
        /// Gets the estimate details including all the assessment events.
        /// </summary>
        /// <param name="request">The assessment number.</param>
        /// <returns>Contains information about the case including additional details.</returns>
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltarexManagementService/SoltarexGetCaseDetails", ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/GetAssessmentDetails", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(CaseNotCalculatedFault))]
        SoltarexGetCaseDetailsResponse SoltarexGetCaseDetails(SoltaRexGetCaseDetailsRequest request);

        /// <summary>
        /// Updates a case.
        /// </summary>
        /// <param name="request">The case information to update.</param>
        /// <returns>Contains the response of the request.</returns>
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltarexManagementService/SoltarexUpdateCase", ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/UpdateCase", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        SoltarexUpdateCaseResponse SoltarexUpdateCase(SoltarexUpdateCaseRequest request);

        /// <summary>
        /// Creates a pre-assessment.
        /// </summary>
        /// <param name="request">The pre-assessment information.</param>
        /// <returns>Contains the response of the request.</returns>
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexCreatePreAssessment", ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/CreatePreAssessment", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(IncompleteAssessmentFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(InvalidAssessmentInfoFault))]
        [FaultContract(typeof(DuplicatedAssessmentFault))]
        [FaultContract(typeof(InvalidVINFault))]
        [FaultContract(typeof(InvalidBlockCodesFault))]
        SoltarexCreatePreAssessmentResponse SoltarexCreatePreAssessment(SoltarexCreatePreAssessmentRequest request);

        /// <summary>
        /// Updates a pre-assessment.
        /// </summary>
        /// <param name="request">The pre-assessment information to update.</param>
        /// <returns>Contains the response of the request.</returns>
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexUpdatePreAssessment", ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/UpdatePreAssessment", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(IncompleteAssessmentFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(InvalidAssessmentInfoFault))]
        [FaultContract(typeof(DuplicatedAssessmentFault))]
        [FaultContract(typeof(InvalidVINFault))]
        [FaultContract(typeof(InvalidBlockCodesFault))]
        SoltarexUpdatePreAssessmentResponse SoltarexUpdatePreAssessment(SoltarexUpdatePreAssessmentRequest request);

        /// <summary>
        /// Creates a case without an assessment number.
        /// </summary>
        /// <param name="request">The information of the company.</param>
        /// <returns>Contains information about the new case.</returns>
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexCreateCaseNoAssNumber", ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/CreateAssessmentNoAssNumber", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(IncompleteAssessmentFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(InvalidAssessmentInfoFault))]
        [FaultContract(typeof(DuplicatedAssessmentFault))]
        [FaultContract(typeof(InvalidVINFault))]
        [FaultContract(typeof(InvalidBlockCodesFault))]
        SoltarexCreateCaseNoAssNumberResponse SoltarexCreateCaseNoAssNumber(SoltarexCreateCaseNoAssNumberRequest request);

        /// <summary>
        /// Creates a pre-assessment without an assessment number.
        /// </summary>
        /// <param name="request">The pre-assessment information.</param>
        /// <returns>Contains the response of the request.</returns>
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexCreatePreAssessmentNoAssNumber", ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/SoltarexCreatePreAssessmentNoAssNumber", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(IncompleteAssessmentFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(InvalidAssessmentInfoFault))]
        [FaultContract(typeof(DuplicatedAssessmentFault))]
        [FaultContract(typeof(InvalidVINFault))]
        [FaultContract(typeof(InvalidBlockCodesFault))]
        SoltarexCreatePreAssessmentNoAssNumberResponse SoltarexCreatePreAssessmentNoAssNumber(SoltarexCreatePreAssessmentNoAssNumberRequest request);

        /// <summary>
        /// Searches assessments.
        /// </summary>
        /// <param name="request">The search criteria.</param>
        /// <returns>Contains the assessments found.</returns>
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexSearchAssessment", ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/SoltarexSearchAssessment", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(CaseNotCalculatedFault))]
        SoltarexSearchAssessmentResponse SoltarexSearchAssessment(SoltarexSearchAssessmentRequest request);

        /// <summary>
        /// WCF routes an incoming message to this method by exact string match on its Action
        /// header, so renaming the Action breaks existing clients even if the method is unchanged.
        /// Without the explicit Action, WCF would build it from the contract Namespace, the
        /// contract Name "SoltarexManagementService" and the method name, giving
        /// ".../2010/09/SoltarexManagementService/SoltarexGetAssessmentDetails". The written value
        /// uses "SoltaRexManagementService" with a capital R, which is a different string. Clients
        /// must therefore send the form given here.
        /// </summary>
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexGetAssessmentDetails", ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/SoltarexGetAssessmentDetails", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(CaseNotCalculatedFault))]
        SoltarexGetAssessmentDetailsResponse SoltarexGetAssessmentDetails(SoltarexGetAssessmentDetailsRequest request);

        /// <summary>
        /// The reply to this call carries the ReplyAction as its action header, which uses the
        /// AssessmentServiceContract segment rather than the SoltaRexManagementService segment of
        /// the request. Anything that matches replies by action must expect that form. The three
        /// declared fault types are published in the service metadata, so generated clients can
        /// catch FaultException of UnauthorizedFault, InvalidAttachmentFault or InternalErrorFault
        /// as typed exceptions. The order of the FaultContract attributes has no effect on the
        /// contract.
        /// </summary>
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexGetAttachmentsInformation", ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/SoltarexGetAttachmentsInformation", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InvalidAttachmentFault))]
        [FaultContract(typeof(InternalErrorFault))]
        SoltarexGetAttachmentsInformationResponse SoltarexGetAttachmentsInformation(SoltarexGetAttachmentsInformationRequest request);

        /// <summary>
        /// This operation declares the same three fault types as SoltarexGetAttachmentsInformation
        /// above, so a client can share its fault handling between the two calls.
        /// ProtectionLevel.None at the operation level means WCF requires neither signing nor
        /// encryption of these messages. Whatever protection they get is left to the binding. The
        /// request and response are message contracts, so their header and body layout is set by
        /// those types rather than by this interface.
        /// </summary>
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexGetAttachment", ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/SoltarexGetAttachment", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InvalidAttachmentFault))]
        [FaultContract(typeof(InternalErrorFault))]
        SoltarexGetAttachmentResponse SoltarexGetAttachment(SoltarexGetAttachmentRequest request);

        /// <summary>
        /// Only UnauthorizedFault, InvalidAttachmentFault and InternalErrorFault are declared here.
        /// If an implementation throws FaultException with any other detail type, such as
        /// InvalidWanFault, clients built from this contract cannot receive it as a typed fault.
        /// Adding a new FaultContract changes the published metadata, and existing clients must
        /// regenerate their proxies to catch the new type.
        /// </summary>
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexGetInpartInformation", ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/SoltarexGetInpartInformation", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InvalidAttachmentFault))]
        [FaultContract(typeof(InternalErrorFault))]
        SoltarexGetInpartInformationResponse SoltarexGetInpartInformation(SoltarexGetInpartInformationRequest request);

        /// <summary>
        /// Unlike every other operation in this interface that declares faults, this one declares
        /// no UnauthorizedFault. Its typed faults are InvalidEventInformationFault and
        /// InternalErrorFault. A client therefore has no typed authorization failure to catch on
        /// this call. Like the other operations, the Action and ReplyAction are fixed strings that
        /// clients and the service must agree on character for character.
        /// </summary>
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexGetAssessmentEvents", ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/SoltarexGetAssessmentEvents", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(InvalidEventInformationFault))]
        [FaultContract(typeof(InternalErrorFault))]
        SoltarexGetAssessmentEventsResponse SoltarexGetAssessmentEvents(SoltarexGetAssessmentEventsRequest request);

        /// <summary>
        /// The declared pre-assessment fault here is InvalidPreAssessmentInfoFault. The create and
        /// update pre-assessment operations above declare InvalidAssessmentInfoFault instead, so a
        /// client working with pre-assessments needs to handle both types. InternalErrorFault is
        /// the only other fault type declared for this call.
        /// </summary>
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexGetPreAssessmentDetails", ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/SoltarexGetPreAssessmentDetails", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(InvalidPreAssessmentInfoFault))]
        [FaultContract(typeof(InternalErrorFault))]
        SoltarexGetPreAssessmentDetailsResponse SoltarexGetPreAssessmentDetails(SoltarexGetPreAssessmentDetailsRequest request);
    }
}
