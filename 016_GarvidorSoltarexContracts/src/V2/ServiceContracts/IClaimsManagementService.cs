/*
 * Declares a WCF service contract for creating, reading, supplementing and reassigning claims
 * cases, with each operation taking one request message and returning one response message.
 * Clients and the service match messages by the Action and ReplyAction URIs, and each operation
 * lists the fault types it may send back as typed SOAP faults.
 */
namespace Garvidor.Soltarex.Contracts.V2.ServiceContracts
{
    #region "using namespaces"

	using System;
	using System.ServiceModel;

	using Garvidor.Soltarex.Contracts.V2.DataContracts;
	using Garvidor.Soltarex.Contracts.FaultContracts.V1;
	using Garvidor.Soltarex.Contracts.V2.MessageContracts;
	
    #endregion

    /// <summary>
    /// SessionMode.Allowed lets this contract be hosted on bindings with or without sessions, and
    /// ProtectionLevel.None means the contract itself asks for neither signing nor encryption.
    /// </summary>
    [ServiceContract(
        Namespace = "http://claims.example/services/2010/09",
		Name = "ClaimsManagementService",
		SessionMode = SessionMode.Allowed,
        ProtectionLevel = System.Net.Security.ProtectionLevel.None)]

	public interface IClaimsManagementService
	{
		/// <summary>
		/// The reply action names AssessmentServiceContract/CreateAssessment, not this operation;
		/// clients match replies by this exact URI, so changing it breaks existing callers.
		/// </summary>
		[OperationContract(
			Action = "http://claims.example/services/2010/09/ClaimsManagementService/CreateCase",
			ReplyAction = "http://claims.example/services/2010/09/AssessmentServiceContract/CreateAssessment",
			ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
		[FaultContract(typeof(IncompleteAssessmentFault))]
		[FaultContract(typeof(UnauthorizedFault))]
		[FaultContract(typeof(InternalErrorFault))]
		[FaultContract(typeof(InvalidAssessmentInfoFault))]
		[FaultContract(typeof(DuplicatedAssessmentFault))]
		[FaultContract(typeof(InvalidAssignToCompanyFault))]
		[FaultContract(typeof(InvalidVINFault))]
		CreateCaseResponse CreateCase(CreateCaseRequest request);

		/// <summary>
		/// The fault types listed here are the ones this operation declares to clients as typed
		/// faults.
		/// </summary>
		[OperationContract(
			Action = "http://claims.example/services/2010/09/ClaimsManagementService/GetCaseDetails",
			ReplyAction = "http://claims.example/services/2010/09/AssessmentServiceContract/GetAssessmentDetails",
			ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
		[FaultContract(typeof(UnauthorizedFault))]
		[FaultContract(typeof(InvalidWanFault))]
		[FaultContract(typeof(InternalErrorFault))]
		[FaultContract(typeof(CaseNotCalculatedFault))]
		GetCaseDetailsResponse GetCaseDetails(GetCaseDetailsRequest request);

		/// <summary>
		/// Unlike the other operations, the Action and ReplyAction here are the same URI.
		/// </summary>
		[OperationContract(
			Action = "http://claims.example/services/2010/09/AssessmentServiceContract/RequestSupplement",
			ReplyAction = "http://claims.example/services/2010/09/AssessmentServiceContract/RequestSupplement",
			ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
		[FaultContract(typeof(UnauthorizedFault))]
		[FaultContract(typeof(InvalidWanFault))]
		[FaultContract(typeof(InvalidStatusFault))]
		[FaultContract(typeof(InternalErrorFault))]
		RequestSupplementResponse RequestSupplement(RequestSupplementRequest request);

		/// <summary>
		/// Six fault types are declared here, covering the target user, the target pool and the
		/// case status.
		/// </summary>
		[OperationContract(
			Action = "http://claims.example/services/2010/09/ClaimsManagementService/ReassignCase",
			ReplyAction = "http://claims.example/services/2010/09/AssessmentServiceContract/ReassignAssessment",
			ProtectionLevel = System.Net.Security.ProtectionLevel.None)]
		[FaultContract(typeof(UnauthorizedFault))]
		[FaultContract(typeof(InvalidWanFault))]
		[FaultContract(typeof(InvalidAssignToUserFault))]
		[FaultContract(typeof(InvalidAssigendToPoolFault))]
		[FaultContract(typeof(InvalidStatusFault))]
		[FaultContract(typeof(InternalErrorFault))]
		ReassignCaseResponse ReassignCase(ReassignCaseRequest request);
	}
}
