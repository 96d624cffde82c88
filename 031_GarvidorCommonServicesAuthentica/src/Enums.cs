using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
    #region Enums

    #region BusinessRoleTypeEnum
    /// <summary>
    /// Enum to represent the role type
    /// </summary>
	[Serializable]
	public enum BusinessRoleTypeEnum
	{
        /// <summary>
        /// The user has not yet been initialised
        /// </summary>
		Uninitialised = 0,
        /// <summary>
        /// The user represents a company
        /// </summary>
        Company = 1,
        /// <summary>
        /// The user represents a human user
        /// </summary>
        User = 2,
        /// <summary>
        /// The user represents a service/functionality
        /// </summary>
        Service = 3
	}
    #endregion

    #region AccessStatusEnum
    /// <summary>
    /// Enum to represent the status of a specified user
    /// </summary>
    [Serializable]
    public enum AccessStatusEnum
    {
        /// <summary>
        /// Represents the user as active
        /// </summary>
        Active = 0,

        /// <summary>
        /// Represents the user as Inactive
        /// </summary>
        Inactive = 1,

        /// <summary>
        /// Represents the user as Suspended
        /// </summary>
        Suspended = 2,

        /// <summary>
        /// Represents the user as Locked
        /// </summary>
        Locked = 3,

        /// <summary>
        /// Represents the user as Deleted
        /// </summary>
        Deleted = 4
    }
    #endregion

    #region AuditActionEnum
    /// <summary>
    /// Enum to represent actions that can be performed in an audited system and need an audit trail
    /// </summary>
	[Serializable]
	public enum AuditActionEnum
	{
        /// <summary>
        /// A user logged off the system
        /// </summary>
        LogOff = 0,

        /// <summary>
        /// A user logged on to the system
        /// </summary>
        Logon = 1,

        /// <summary>
        /// A user performed a manual (requested) password reset
        /// </summary>
        ManualPasswordReset = 2,

        /// <summary>
        /// A user performed a password reset request (forgot password)
        /// </summary>
        RequestPasswordReset = 3,

        /// <summary>
        /// A user entered invalid credentials when attempting to logon
        /// </summary>
        InvalidLoginAttempt = 4,

        /// <summary>
        /// A user performed an action to update the personal information on the system
        /// </summary>
        UpdateUserDetails = 5,

        /// <summary>
        /// A user was locked out of the system after too many failed login attempts
        /// </summary>
        LockAccountTooManyAttempts = 6,

        /// <summary>
        /// A user performed an action to change his/her current password
        /// </summary>
        ChangePassword = 7,

        /// <summary>
        /// A new user was created in the system
        /// </summary>
        CreateUser = 8,

        /// <summary>
        /// An existing user's login credentials was suspended from the system
        /// </summary>
        SuspendUser = 9,

        /// <summary>
        /// A specified user was completely deleted from the system
        /// </summary>
        DeleteUser = 10,

        /// <summary>
        /// A previously suspended user's suspension has been lifted 
        /// </summary>
        ReactivateUser = 11,

        /// <summary>
        /// An administator performed an action to update the number of licenses which was assigned to the specified user
        /// </summary>
        ChangeNumberOfLicenses = 12,

        /// <summary>
        /// An administator performed an action to grant access to a specified user
        /// </summary>
        GrantAccess = 13,

        /// <summary>
        /// An administator performed an action to revoke access for a specified user
        /// </summary>
        RevokeAccess = 14,

        /// <summary>
        /// A new company (user) was created in the system
        /// </summary>
        CreateCompany = 15,

        /// <summary>
        /// An administator performed an action to update the password policies for the system
        /// </summary>
        ChangePasswordSettings = 17,

        /// <summary>
        /// A user performed an action to request an email with login information.
        /// </summary>
        RequestUserInfoEmail = 16,

        /// <summary>
        /// A company (user) was suspended from the system
        /// </summary>
        SuspendCompany = 18,

        /// <summary>
        /// An existing company (user) was deleted
        /// </summary>
        DeleteCompany = 19,

        /// <summary>
        /// An existing company's company code was updated 
        /// </summary>
        ChangeCompanyCode = 20

	}
    #endregion

    #region AuditFieldEnum
    /// <summary>
    /// Enum to represent fields in an audited object
    /// </summary>
    [Serializable]
    public enum AuditFieldEnum
    {
        /// <summary>
        /// Represents the login name field of the user table
        /// </summary>
        LoginName = 0,

        /// <summary>
        /// Represents the first name field of the user table
        /// </summary>
        FirstName = 1,

        /// <summary>
        /// Represents the email field of the user table
        /// </summary>
        EmailAddress = 2,

        /// <summary>
        /// Represents the last name field of the user table
        /// </summary>
        LastName = 3,

        /// <summary>
        /// Represents the number of licences field of the license table
        /// </summary>
        NumberOfLicences = 4,
 
        /// <summary>
        /// Represents the password settings of the audit account table
        /// </summary>
        PasswordSettings = 5
    }

    #endregion
    #endregion
}
