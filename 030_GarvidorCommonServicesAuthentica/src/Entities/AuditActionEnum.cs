using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
    /// <summary>
    /// Contains all audit trail action codes
    /// </summary>
    [Serializable]
    public enum AuditActionEnum : int
    {
        /// <summary>
        /// Corresponds to a user logging off the system.
        /// </summary>
        LogOff,
        /// <summary>
        /// Corresponds to a user logging on the system (this is more than just validating a user 
        /// account against their password - this is logged on by a human or machine).
        /// </summary>
        Logon,
        /// <summary>
        /// Corresponds to the user request to change his password.
        /// </summary>
        ManualPasswordReset,
        /// <summary>
        /// Corresponds to the user requesting a password email.
        /// </summary>
        RequestPasswordReset,
        /// <summary>
        /// Corresponds to an invalid log on attempt (bad password).
        /// </summary>
        InvalidLoginAttempt,
        /// <summary>
        /// Corresponds to a request to update the user details.
        /// </summary>
        UpdateUserDetails,
        /// <summary>
        /// Corresponds to a user too many invalid login attempts and the account
        /// has been locked.
        /// </summary>
        LockAccountTooManyAttempts,
        /// <summary>
        /// Corresponds to a change password operation (other than manual password reset).
        /// </summary>
        ChangePassword,
        /// <summary>
        /// Corresponds to a CreateUserAccount execution.
        /// </summary>
        CreateUser,
        /// <summary>
        /// Corresponds to a SuspendUser execution.
        /// </summary>
        SuspendUser,
        /// <summary>
        /// Corresponds to a RemoveUser execution.
        /// </summary>
        DeleteUser,
        /// <summary>
        /// Corresponds to a ReactivateUser execution.
        /// </summary>
        ReactivateUser,
        /// <summary>
        /// Corresponds to a ChangeNumberOfLicenses execution.
        /// </summary>
        ChangeNumberOfLicenses,
        /// <summary>
        /// Corresponds to a GrantAccess execution.
        /// </summary>
        GrantAccess,
        /// <summary>
        /// Corresponds to a RevokeAccess execution.
        /// </summary>
        RevokeAccess,
        /// <summary>
        /// Corresponds to a CreateCompany execution.
        /// </summary>
        CreateCompany,
        /// <summary>
        /// Corresponds to a change of a company settings execution.
        /// </summary>
        ChangePasswordSettings = 17,
        /// <summary>
        /// Corresponds to a request to retrieve or reset user password.
        /// </summary>
        RequestUserInfoEmail = 16,
        /// <summary>
        /// Corresponds to a SuspendCompany execution.
        /// </summary>
        SuspendCompany = 18,
        /// <summary>
        /// Corresponds to a RemoveCompany execution.
        /// </summary>
        DeleteCompany,
        /// <summary>
        /// Corresponds to a ChangeCompanyCode execution.
        /// </summary>
        ChangeCompanyCode
    }
}
