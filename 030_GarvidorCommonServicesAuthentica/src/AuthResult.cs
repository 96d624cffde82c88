using System.Diagnostics.CodeAnalysis;

namespace Garvidor.Common.Services.Authentication
{
    /// <summary>
    /// Returns the results of an authentication request.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1717:OnlyFlagsEnumsShouldHavePluralNames")]
    public enum AuthResult
    {
        /// <summary>
        /// Operation not specified.
        /// </summary>
        Uninitialised,

        /// <summary>
        /// Operation succeeded.
        /// </summary>
        Success,

        /// <summary>
        /// Could not connect to database.
        /// </summary>
        ServerConnectionError,

        /// <summary>
        /// Authentication credentials invalid.
        /// </summary>
        UserNotFound,

        /// <summary>
        /// Authentication credentials invalid.
        /// </summary>
        CompanyNotFound,

        /// <summary>
        /// Authentication credentials invalid.
        /// </summary>
        InvalidPassword,

        /// <summary>
        /// Operation was not supported.
        /// </summary>
        OperationNotSupported,

        /// <summary>
        /// The requesting agent is lacking privilleges to execute the operation.
        /// </summary>
        InsufficientPermission,

        /// <summary>
        /// Could not determine the user file if the user actually exists.
        /// </summary>
        RequestingUserInvalid,

        /// <summary>
        /// Login name is already in use by another user
        /// </summary>
        UserAlreadyExists,

        /// <summary>
        /// BusinessRole specified is not a Company.
        /// </summary>
        InvalidBusinessRoleSpecification,

        /// <summary>
        /// The system name specified is invalid.
        /// </summary>
        InvalidSystemName,

        /// <summary>
        /// The company code specified already exists in another company.
        /// </summary>
        CompanyAlreadyExists,

        /// <summary>
        /// The business role specified does not have the application in its licence list.
        /// </summary>
        CompanyHasNoApplicationAccess,

        /// <summary>
        /// The account is locked out.
        /// </summary>
        AccountLockedOut,

        /// <summary>
        /// The password specified has already been used previously
        /// </summary>
        PasswordInHistory,

        /// <summary>
        /// The password has expired.
        /// </summary>
        PasswordExpired,

        /// <summary>
        /// The new password specified does not meet the company password criterias.
        /// </summary>
        InvalidNewPassword,

        /// <summary>
        /// The user has no email address to send confirmation to
        /// </summary>
        NoEmailForUser,

        /// <summary>
        /// Invalid e-mail address specified
        /// </summary>
        InvalidEmailAddress,

        /// <summary>
        /// No user account found with the specified e-mail address
        /// </summary>
        EmailAddressNotRegistered,

        /// <summary>
        /// The company has no license count configured for the specified application
        /// </summary>
        CompanyHasNoMoreLicenses,

        /// <summary>
        /// The user has been suspended, the account is inaccessible until it is reactivated.
        /// </summary>
        UserSuspended,

        /// <summary>
        /// The user has been deleted.
        /// </summary>
        UserDeleted,

        /// <summary>
        /// The company has been suspended.
        /// </summary>
        CompanySuspended,

        /// <summary>
        /// The company has been deleted, the company cannot be used.
        /// </summary>
        CompanyDeleted,

        /// <summary>
        /// The password specified is not different enough to previous passwords.
        /// </summary>
        PasswordNotDifferentEnough,

        /// <summary>
        /// The user name and password do not match.
        /// </summary>
        InvalidCredentials,

        /// <summary>
        /// No password was given (053's logon).
        /// </summary>
        MissingPassword,

        /// <summary>
        /// The password was changed too short a time ago (053's password change).
        /// </summary>
        ChangePasswordTooFrequent
    }
}
