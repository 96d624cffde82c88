using System;
using Garvidor.Enterprise.Common;

namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// Return codes from AE methods.
    /// </summary>
    [Serializable]
    public enum ReturnCode
    {
        Ok = 0,
        Exception = 1,
        InvalidSessionId = 2,
        InvalidSnapshotId = 3,
        AssessmentLockedBySystem = 4,
        AssessmentLockedByUser = 5,
        AssessmentComplete = 6,
        AssessmentParked = 7,
        AssessmentNumberInUse = 8,
        NoAssessmentNumbersLeftInPrefix = 9, // e.g. Prefix no longer valid/ no of instances remaining
        AssessmentNotParked = 10, // e.g. Assessment has been deleted
        ErrorGettingMailHeaders = 11,
        InvalidImageId = 12,
        LogonOK_NewSession = 13,
        LogonOK_SessionResumed = 14,
        AlreadyLoggedIn = 15,
        AccountLocked = 16,
        InvalidLogon = 17,
        AccountSuspended = 18,
        PasswordExpired = 19,
        UnableToContactServer = 20,
        InvalidUser = 21,
        NoEmailAddress = 22,
        PasswordsDontMatch = 23,
        PasswordAlreadyUsed = 24,
        PasswordDoesntConform = 25,
        InvalidCurrentPassword = 26,
        PasswordNotDifferentEnough = 27,
        TooManyRows = 28,
        CalculationEngineError = 29,
        AssessmentCheckedOut = 30,  // file is undergoing a copy to another database. Cannot work on it.
        UserOnlineOnly = 31,  // This user has a property 'Online Only' set.
        RestrictedUserOnlineOnly = 32,  // Restricted user has a property 'Online Only' set.
        ProxyAuthenticationRequired = 33,  // The server was unable to contact the internet through the proxy as we have a configuration for proxy as Authertication required.
        UserMustHavePreviouslyLoggedOnline = 34,  // This user has a property 'Must Previously Have Logged On Online' set.        
        TTSAssessmentTypeNotSupported = 35, // The type of assessment is not supported, for example Total Salvage.
        ManualEstimateNotConfigured = 36, // Manual estimates not configured
        CreateManualEstimatesNotConfigured = 37, // An estimate was flagged for Create manual, but isn't configured
        InvalidAttachmentId = 38, // An attachment was not found using the attachment id
        VirusScanFailed = 39, // A file upload failed the virus scan
        RestrictedMimeType = 40, // An attachment MIME type is restricted
        WorkproviderReferenceNumberInUse = 41, // WP reference number already in use
        NoWorkproviderReferenceNumbersLeft = 42, // No subsequent numbers available from workprovider reference number
        AssessmentIsAuthorisedAndComplete = 43, // Corresponds with AEPARKEDSTATUSISAUTHORISEDANDCOMPLETE
		OutOfHours = 44, // Corresponds with method failing as we are outside the API hours of operation
		SupplementReadOnly = 45,  // File is a supplement that is closed, hence read only
        ClientVersionExpired = 46,  // The client version in use by a world sync wp is now unable to connect to a server/ more recent version
        AssessmentAssignedInOtherWP = 47, // Cannot work on item as member of another WP
        ClaimReferenceNumberInUse = 48,  // Claim number already in use
		InsufficientPermission = 49,  // User lacks permission for annotations on an XDPFile during SetImageProperties
        InvalidNewPassword = 50,  // Invalid new password provided
        MailboxUnavailable = 51,  // Mailbox currently unavailable
        AssessmentDataMissing = 52, // Assessment data missing (null)
        CalculationServerBusy = 53, // Calculation server busy (all WCF instances busy)
        // The names that the callers in 045, 053, 059, 060 and 080 use.
        LoggedOn = 54,
        ExistingSession = 55,
        InvalidUsernameOrPassword = 56,
        UsernameOrPasswordIncorrect = 57,
        NoSuchUserOrWrongPassword = 58,
        UserLocked = 59,
        MaximumLoginAttemptsReached = 60,
        CompanyNotActive = 61,
        ClientVersionNotSupported = 62,
        IncorrectApplicationPermissionSet = 63,
        AuthDbServer_NoConnection = 64,
        AmcAdminSessionAlreadyActive = 65,
        CredentialsManagement = 66,
        InactiveUserAccount = 67,
        Inactive = 68,
        Authenticated = 69,
        ExternalEnvironmentFailure = 70,
        NotAYXRORAuthorized = 71,
        SessionExists = 72,
        SessionResumed = 73,
        SessionTimedOut = 74,
        ArgumentNullOrEmpty = 75,
        NotOverwritingActiveSession = 76,
        PasswordMissing = 77,
        ResumeSession = 78,
        VerificationOK = 79,
        UserServicesAuthenticationFailed = 80,
        UserServicesChangePasswordFailed = 81,
        UserServicesChangePasswordFailedRepeatedPassword = 82,
        UserServicesChangePasswordTooFrequent = 83,
        UserServicesConfigurationError = 84,
        UserServicesPasswordsDoNotMatch = 85,
        UserServicesUserNameOrPasswordInvalid = 86,
        UserServicesUserNotFound = 87,
        LogStatus_AlreadyExists = 88,
        LockNotFound = 89,
        SessionNotFound = 90,
        DBSessionAlreadyExists = 91,
        SaveFailed = 92,
        SessionCreated = Ok,
        AoCaseCreationError = 94,
        BadParameters = 95,
        err_no_resultados = 96,
        OK = Ok,
        Success = Ok,
        Successful = Ok,
        InvalidSessionID = InvalidSessionId,
        Error = Exception,
        GeneralError = Exception,
        InternalError = Exception,
        Failure = Exception,
        Failed = Exception,
        NonSuccess = Exception,
        OPERATION_SUCCESS = Ok,
        USER_LOGGED_ON = VerificationOK,
    }
}
