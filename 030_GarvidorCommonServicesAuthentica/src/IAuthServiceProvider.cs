using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Globalization;

using Garvidor.Common.Services.Authentication.Entities;

namespace Garvidor.Common.Services.Authentication
{
    /// <summary>
    /// Defines an "Authentication Service Provider" object.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    public interface IAuthServiceProvider
    {
        /// <summary>
        /// Administrative operation to set a password in the system.
        /// </summary>
        /// <param name="CompanyCode">Company code to administer.</param>
        /// <param name="UserName">User name to administer</param>
        /// <param name="NewPassword">New password to set</param>
        /// <param name="IsTempPassword">Whether the password is to be regarded as temporary.
        /// if this is "true", the user's profile will have to be changed before they will log in.
        /// Typically used for administrative resets.</param>
        /// <param name="IsNonExpiring">Whether the password is to be regarded as non expiring.
        /// if this is "true", the user's profile password will never expires.</param>
        /// <returns>An AuthResult value, indicating the result of the operation.</returns>
        AuthResult SetPassword(string CompanyCode, string UserName, string NewPassword, bool IsTempPassword, bool IsNonExpiring);

        /// <summary>
        /// Changes an account password in the system (as a user request).
        /// </summary>
        /// <param name="CompanyCode">Company code of user being changed</param>
        /// <param name="UserName">User name being changed</param>
        /// <param name="OldPassword">Current password of user, used as validation</param>
        /// <param name="NewPassword">New password</param>
        /// <returns>An AuthResult value, indicating the result of the operation.</returns>
        AuthResult ChangePassword(string CompanyCode, string UserName, string OldPassword, string NewPassword);

        /// <summary>
        /// Will unlock a locked account, if the user/password match.
        /// </summary>
        /// <param name="CompanyCode">Company code of account to unlocl.</param>
        /// <param name="UserName">User name of account to unlock.</param>
        /// <param name="Password">Password to validate.</param>
        /// <returns>An AuthResult value, indicating the result of the operation.</returns>
        AuthResult UnlockPassword(string CompanyCode, string UserName, string Password);

        /// <summary>
        /// Changes the code of a company.
        /// </summary>
        /// <param name="oldCompanyCode">The current company code</param>
        /// <param name="newCompanyCode">The new company code</param>
        /// <returns>An AuthResult value, indicating the result of the operation.</returns>
        AuthResult ChangeCompanyCode(string oldCompanyCode, string newCompanyCode);

        /// <summary>
        /// Determines whether a user exists.
        /// </summary>
        /// <param name="CompanyCode">The user's company code</param>
        /// <param name="UserName">The user's login name</param>
        /// <returns>True if the user exists.</returns>
        bool UserExists(string CompanyCode, string UserName);

        /// <summary>
        /// Removes a BusinessRole from the system
        /// </summary>
        /// <param name="User">BusinessRole to remove</param>
        /// <returns>An AuthResult value, indicating the result of the operation.</returns>
        AuthResult DeleteUser(BusinessRole User);

        /// <summary>
        /// Adds a new user to the system.
        /// </summary>
        /// <param name="newUser">The user business role to add.</param>
        /// <returns>An AuthResult value, indicating the result of the operation.</returns>
        AuthResult AddNewUser(BusinessRole newUser);

        /// <summary>
        /// Validates user account with the specified password.
        /// This is usually called as a result of an authentication service request,
        /// </summary>
        /// <param name="CompanyCode">The company where the account is located.</param>
        /// <param name="UserName">The user name to validate.</param>
        /// <param name="Password">The user password to validate.</param>
        /// <param name="Application">The application being accessed.</param>
        /// <param name="busRole">If successful, populated with the user information.</param>
        /// <returns>The AuthResult value indicates if the account has been succesfully authenticated.</returns>
        AuthResult ValidateUser(string CompanyCode, string UserName, string Password, string Application,out BusinessRole busRole);
        
        /// <summary>
        /// Adds a new company to the system.
        /// </summary>
        /// <param name="newCompany">The company business role to add.</param>
        /// <returns>An AuthResult value, indicating the result of the operation.</returns>
        AuthResult AddCompany(BusinessRole newCompany);

        /// <summary>
        /// Sets the number of allowable licences that exist for a company for a given application.
        /// </summary>
        /// <param name="CompanyCode">Company to modify</param>
        /// <param name="Application">Application to modify</param>
        /// <param name="NumberOfLicences">Number of licences for company</param>
        /// <returns>An AuthResult value, indicating the result of the operation.</returns>
        AuthResult SetCompanyLicenceCount(string CompanyCode, string Application, int NumberOfLicences);

        /// <summary>
        /// Grants a user access to an application
        /// </summary>
        /// <param name="CompanyCode">The user's company code</param>
        /// <param name="UserName">The user's login name</param>
        /// <param name="ApplicationName">The application to grant access to</param>
        AuthResult GrantUserAccessToApplication(string CompanyCode, string UserName, string ApplicationName);

        /// <summary>
        /// Revokes the access a user has to an application.
        /// </summary>
        /// <param name="CompanyCode">The user's company code</param>
        /// <param name="UserName">The user's login name</param>
        /// <param name="ApplicationName">The application to revoke access to</param>
        AuthResult RevokeUserAccessToApplication(string CompanyCode, string UserName, string ApplicationName);

        /// <summary>
        /// Searches the system for User BusinessRoles (i.e. mutiple wildcard criterias)
        /// </summary>
        /// <param name="CompanyName">wildcard search on Company name</param>
        /// <param name="SiteID">exact match on Site ID (i.e. user must belong to a company containing this sideID)</param>
        /// <param name="CompanyCode">wildcard search on Company Code</param>
        /// <param name="UserName">wildcard search on User Name</param>
        /// <param name="FullName">wildcard search on Full Name</param>
        /// <param name="ApplicationName">exact match on Application (i.e. the user must have a license for this application)</param>
        /// <returns>The matching business roles.</returns>
        BusinessRole[] FindBusinessRoles(string CompanyName, string SiteID, string CompanyCode, string UserName, string FullName, string ApplicationName);

        /// <summary>
        /// Finds applications that have been licensed to the user
        /// </summary>
        /// <param name="user">the business role for the user</param>
        /// <returns>a string list of application names</returns>
        List<string> FindApplications(BusinessRole user);

        /// <summary>
        /// Retrieves a list of groups that are sub-groups of the specified group. 
        /// </summary>
        /// <param name="Parent">Parent group name</param>
        /// <returns>An array of group definitions, anempty array if none were found.</returns>
        GroupDefinition[] GetGroups(string Parent);

        /// <summary>
        /// Determines if a user is a member of an app role
        /// </summary>
        /// <param name="User">User to validate.</param>
        /// <param name="Application">Application to search.</param>
        /// <param name="GroupName">Name of group.</param>
        /// <returns>True if user belongs to group.</returns>
        bool IsMemberOfGroup(BusinessRole User, string Application, string GroupName);

        /// <summary>
        /// Determines if a user is a member of a global group
        /// </summary>
        /// <param name="User">User to validate.</param>
        /// <param name="GroupName">Name of group.</param>
        /// <returns>True if user belongs to group.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:DoNotUseTypeNamesInIdentifiers")]
        bool IsMemberOfGlobalGroup(BusinessRole User, string GroupName);

        /// <summary>
        /// Retrieves a list of groups that a user is a member of.
        /// </summary>
        /// <param name="User">The user to retrieve groups for.</param>
        /// <param name="Application">The application to retrieve groups for. If this is null, 
        /// only global groups are retrieved.</param>
        /// <returns>A list of GroupDefinition objects, null if none were found.</returns>
        GroupDefinition[] GetGroupMembership(BusinessRole User, string Application);

        /// <summary>
        /// Get a list of users that are members of a specified group
        /// </summary>
        /// <param name="Application">The application the group belongs to</param>
        /// <param name="GroupName">The group to look up</param>
        /// <returns>A list of business roles (can be companies, sites or users). 
        /// For performance reasons, this is a lightweight 
        /// object mainly containing ids, and was designed to be fed into 
        /// a GetBusinessRole instance for further details.</returns>
        BusinessRole[] GetGroupMembers(string Application, string GroupName);

        /// <summary>
        /// Retrieves a Business Role from the database
        /// </summary>
        /// <param name="CompanyCode">Company code</param>
        /// <param name="UserName">Username</param>
        /// <returns>Null if the user was not found, a populated BusinessRole object otherwise</returns>
        BusinessRole GetBusinessRole(string CompanyCode, string UserName);

        /// <summary>
        /// Retrieves a Business Role from the database
        /// </summary>
        /// <param name="OBID">System obid of the user</param>
        /// <returns>Null if the user was not found, a populated BusinessRole object otherwise</returns>
        BusinessRole GetBusinessRole(Guid OBID);

        /// <summary>
        /// Updates a businessrole object
        /// </summary>
        /// <param name="user">The user to update</param>
        /// <param name="oldLoginName">The user's previous login name</param>
        /// <returns>An AuthResult value, indicating the result of the operation.</returns>
        AuthResult UpdateUser(BusinessRole user, string oldLoginName);

        /// <summary>
        /// Gets password reset email text in the system default language
        /// </summary>
        /// <param name="fName">User's first name</param>
        /// <param name="lName">User's last name</param>
        /// <param name="newPassword">New password</param>
        /// <returns>A pretty email with formatting and stuff</returns>
        string GetPasswordResetEmailText(string fName, string lName, string newPassword);

        /// <summary>
        /// Gets password reset email text in a specified language
        /// </summary>
        /// <param name="fName">User's first name</param>
        /// <param name="lName">User's last name</param>
        /// <param name="newPassword">New password</param>
        /// <param name="cultureInfo">the required culture</param>
        /// <returns>A pretty email with formatting and stuff</returns>
        string GetPasswordResetEmailText(string fName, string lName, string newPassword, CultureInfo cultureInfo);

        /// <summary>
        /// Retrieves a list of business roles based on email
        /// </summary>
        /// <param name="emailAddress">The email address to match</param>
        /// <returns>A zero or more list of business roles</returns>
        IEnumerable<BusinessRole> GetBusinessRolesByEmail(string emailAddress);

        /// <summary>
        /// Sets the password options
        /// </summary>
        /// <param name="companyCode">The company code to set the options for</param>
        /// <param name="passwordValidityDays">Password validity in days</param>
        /// <param name="passwordExpiryNotificationDays">Time before password expires to issue a notification</param>
        /// <param name="maxLoginRetryAttempts">Retry attempts before the account is locked.</param>
        AuthResult SetCompanyPasswordOptions(string companyCode, int passwordValidityDays, int passwordExpiryNotificationDays, int maxLoginRetryAttempts);

        /// <summary>
        /// Gets the password options
        /// </summary>
        /// <param name="companyCode">The company code to get the options for</param>
        /// <param name="passwordValidityDays">Password validity in days</param>
        /// <param name="passwordExpiryNotificationDays">Time before password expires to issue a notification</param>
        /// <param name="maxLoginRetryAttempts">Retry attempts before the account is locked.</param>
        AuthResult GetCompanyPasswordOptions(string companyCode, out int passwordValidityDays, out int passwordExpiryNotificationDays, out int maxLoginRetryAttempts);

        /// <summary>
        /// Changes a user's status to suspended
        /// </summary>
        /// <param name="companyCode">User's company</param>
        /// <param name="userName">User's login</param>
        /// <returns>AuthResult.Success if the suspension succeeded</returns>
        AuthResult SuspendUser(string companyCode, string userName);

        /// <summary>
        /// Removes a user from the system
        /// </summary>
        /// <param name="companyCode">User's company</param>
        /// <param name="userName">User's login</param>
        /// <returns>AuthResult.Success if the removal succeeded</returns>
        AuthResult DeleteUser(string companyCode, string userName);

        /// <summary>
        /// Changes the status of the company to suspended.
        /// </summary>
        /// <param name="companyCode">Company to suspend</param>
        /// <returns>AuthResult.Success if the suspension succeeded</returns>
        AuthResult SuspendCompany(string companyCode);

        /// <summary>
        /// Removes a company from the system.
        /// </summary>
        /// <param name="companyCode">Company to remove</param>
        /// <returns>AuthResult.Success if the removal succeeded</returns>
        AuthResult DeleteCompany(string companyCode);

        /// <summary>
        /// Reactivates a suspended user account
        /// </summary>
        /// <param name="companyCode">User's company</param>
        /// <param name="userName">User's login</param>
        /// <returns>AuthResult.Success if the activation succeeded</returns>
        AuthResult ReactivateUser(string companyCode, string userName);

        /// <summary>
        /// Reactivates a suspended company
        /// </summary>
        /// <param name="companyCode">Company to reactivate</param>
        /// <returns>AuthResult.Success if the activation succeeded</returns>
        AuthResult ReactivateCompany(string companyCode);

        /// <summary>
        /// Gets the number of company licenses and active users for a given company and application.
        /// </summary>
        /// <param name="companyCode">The company being queried</param>
        /// <param name="applicationName">The application being queried</param>
        /// <param name="numberOfLicenses">If successful this out param will be filled with the number of licenses</param>
        /// <param name="numberOfActiveLicenses">If successful this out param will be filled with the number of active licenses</param>
        /// <returns>Returns the authresult</returns>
        AuthResult GetCompanyLicenseCount(string companyCode, string applicationName, out int numberOfLicenses, out int numberOfActiveLicenses);

        /// <summary>
        /// Gets the status of a company
        /// </summary>
        /// <param name="companyCode">The company code of the company to query</param>
        /// <param name="ace">If successful, the status of the company</param>
        /// <returns>Returns the authresult</returns>
        AuthResult GetCompanyStatus(string companyCode, out AccessStatusEnum ace);

        /// <summary>
        /// Clears a user's password history
        /// </summary>
        /// <param name="companyCode">The company of the user whose history is to be cleared</param>
        /// <param name="userName">The login name of teh user whose history is to be cleared</param>
        /// <returns>AuthResult.Success is the operation succeeded.</returns>
        AuthResult ClearPasswordHistory(string companyCode, string userName);
    }

}
