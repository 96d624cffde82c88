namespace Garvidor.Common.Services.Authentication
{
    using Garvidor.Common.Configuration;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.Services.Authentication.Entities;
    using Garvidor.Common.Services.Messaging;
    using Garvidor.Common.Services.Authentication.Resources;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Exposes functionality for performing controlled Authentication requests.
    /// </summary>
    public class AXAuthServices
    {
        private static IAuthServiceProvider m_AuthService = null;
        private const string DefaultEmail = "support@helpdesk.example";
        private const string DefaultProducName = "Garvidor";
        private const string DefaultPhone = "0100 000 0000";
        private static readonly string ReminderBodyFormat = @"You recently requested a reminder of your user details. They are:

{0}
If you have any further queries, please contact the Garvidor Helpdesk via:
Telephone: {1}
Email    : {2}".Replace("\r\n", "\n");

        private static bool IsAuthDBProvider
        {
            get
            {
                return Provider is AuthDBAuthenticationProvider;
            }
        }

        private static IAuthServiceProvider Provider
        {
            get
            {
                if (m_AuthService == null)
                {
                    m_AuthService = ConfigManager
                        .CreateInstance<IAuthServiceProvider>("AuthServiceProvider");
           
                    if (m_AuthService == null)
                        m_AuthService = new AuthDBAuthenticationProvider();
                }

                return m_AuthService;
            }
        }

        ///<summary>
        ///Resets the provider - use this to set the provider to null so a different one gets loaded up next time.
        ///<para>Used for testing</para>
        ///</summary>
        internal static void Reset()
        {
            m_AuthService = null;
        }

        ///<summary>
        ///Resets the provider - use this to set a specifc provider
        ///<para>Used for testing</para>
        ///</summary>
        internal static void Reset(IAuthServiceProvider provider)
        {
            m_AuthService = provider;
        }

        // --------------------------------------------------------
        // These are the services and basic versions of the calls
        // --------------------------------------------------------

        /// <summary>
        /// Suspends the user access to the authentication domain.
        /// </summary>
        /// <param name="changingUserId">The id of the user that is making the change.</param>
        /// <param name="companyCode">The company code the user is logged in as.</param>
        /// <param name="userName">The user's login user name.</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult SuspendUser(System.Guid changingUserId, string companyCode, string userName)
        {
            var result = Provider.SuspendUser(companyCode, userName);
            if (result == AuthResult.Success)
            {
                BusinessRole busRole = GetBusinessRole(companyCode, userName);

                AuthDBServices.WriteAuditAction(changingUserId, busRole, AuditActionEnum.SuspendUser, "User suspended");
            }

            return result;
        }

        /// <summary>
        /// Removes a target single user from the authentication domain.
        /// </summary>
        /// <param name="changingUserId">The ID of the user undertaking the action that will be recored in an audit entry.</param>
        /// <param name="companyCode">The CompanyCode of the User to remove.</param>
        /// <param name="userName">The LoginName of the User to remove.</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult DeleteUser(System.Guid changingUserId, string companyCode, string userName)
        {
            BusinessRole busRole = GetBusinessRole(companyCode, userName);
            var result = Provider.DeleteUser(companyCode, userName);
            if (result == AuthResult.Success)
            {
                AuthDBServices.WriteAuditAction(changingUserId, busRole, AuditActionEnum.DeleteUser, "User deleted");
            }

            return result;
        }

        /// <summary>
        /// Suspends access to the authentication domain for an entire company.
        /// </summary>
        /// <param name="changingUserId">The id of the user that is making the change.</param>
        /// <param name="companyCode">The company code to suspend.</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult SuspendCompany(System.Guid changingUserId, string companyCode)
        {
            var result = Provider.SuspendCompany(companyCode);
            if (result == AuthResult.Success)
            {
                AuthDBServices.WriteCompanyAuditAction(changingUserId, companyCode, AuditActionEnum.SuspendCompany,"Company suspended");
            }

            return result;
        }

        /// <summary>
        /// Removes the definition of a target company from the authentication domain.
        /// </summary>
        /// <param name="changingUserId">The ID of the user undertaking the action that will be recored in an audit entry.</param>
        /// <param name="companyCode">The Company Cood for the Company Definition to remove.</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult DeleteCompany(System.Guid changingUserId, string companyCode)
        {
            var result = Provider.DeleteCompany(companyCode);
            if (result == AuthResult.Success)
            {
                AuthDBServices.WriteCompanyAuditAction(changingUserId, companyCode, AuditActionEnum.DeleteCompany, "Company deleted");
            }

            return result;
        }

        /// <summary>
        /// Restores user access to the authentication domain.
        /// </summary>
        /// <param name="changingUserId">The id of the user that is making the change.</param>
        /// <param name="companyCode">The company code the user is logged in as.</param>
        /// <param name="userName">The user's login user name.</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult ReactivateUser(System.Guid changingUserId, string companyCode, string userName)
        {
            var result = Provider.ReactivateUser(companyCode, userName);
            if (result == AuthResult.Success)
            {
                BusinessRole busRole = GetBusinessRole(companyCode, userName);

                AuthDBServices.WriteAuditAction(changingUserId, busRole, AuditActionEnum.ReactivateUser, null);
            }

            return result;
        }

        /// <summary>
        /// Restores access to the authentication domain for an entire company.
        /// </summary>
        /// <param name="changingUserId">The id of the user that is making the change.</param>
        /// <param name="companyCode">The company code to reactivate.</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult ReactivateCompany(System.Guid changingUserId, string companyCode)
        {
            var result = Provider.ReactivateCompany(companyCode);
            if (result == AuthResult.Success)
            {
                AuthDBServices.WriteCompanyAuditAction(changingUserId, companyCode, AuditActionEnum.ReactivateUser, "Company reactivated");
            }

            return result;
        }

        /// <summary>
        /// Adds a <see cref="BusinessRole"/> as a <see cref="UserDefinition"/>
        /// to the authentication domain.
        /// </summary>
        /// <param name="newUser">Business Role to add to the authentication domain.</param>
        /// <param name="changingUserId">User Id of the person adding the new user.</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult AddNewUser(System.Guid changingUserId, BusinessRole newUser)
        {
            AuthResult result = AuthResult.Success;
            try
            {
                if (!newUser.Validate())
                    result = AuthResult.InvalidBusinessRoleSpecification;
                else
                {
                    result = Provider.AddNewUser(newUser);
                    if (result == AuthResult.Success)
                    {
                        if (IsAuthDBProvider)
                            AuthDBServices.WriteAuditAction(changingUserId, newUser, AuditActionEnum.CreateUser, null);
                        else
                        {
                            AuthDBServices.CreateUserDefinition(changingUserId, newUser);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw new AuthenticationException("Attempting to addNewUser", ex);
            }
            return result;
        }

        /// <summary>
        /// Adds a <see cref="BusinessRole"/> as a <see cref="CompanyDefinition"/>
        /// to the auth domain.
        /// </summary>
        /// <param name="newCompany">The <see cref="BusinessRole"/> to add as a new
        /// company entry.</param>
        /// <param name="changingUserId">The user id of the user making changes.</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult AddNewCompany(System.Guid changingUserId, BusinessRole newCompany)
        {
            AuthResult result = AuthResult.Uninitialised;
            try
            {
                if (!newCompany.Validate())
                    result = AuthResult.InvalidBusinessRoleSpecification;
                else
                    result = Provider.AddCompany(newCompany);
                
                    if (result == AuthResult.Success)
                    {
                        if (IsAuthDBProvider)
                            AuthDBServices.WriteCompanyAuditAction(changingUserId, newCompany.OID.OBID
                                , AuditActionEnum.CreateCompany, null);
                        else
                            AuthDBServices.CreateCompanyDefinition(changingUserId, newCompany);
                    }
               
            }
            catch (System.Exception ex)
            {
                throw new AuthenticationException(ex);
            }
            return result;
        }

        /// <summary>
        /// Sets the numer of licenses for the company.
        /// </summary>
        /// <param name="changingUserId">The user id of the user making changes.</param>
        /// <param name="companyCode">The company code.</param>
        /// <param name="applicationName">The application name for the availability.</param>
        /// <param name="numberOfLicences">The number of licences to set to.</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult SetCompanyLicenceCount(System.Guid changingUserId, string companyCode, string applicationName, int numberOfLicences)
        {
            AuthResult result = AuthResult.Uninitialised;
            try
            {
                result = Provider.SetCompanyLicenceCount(companyCode, applicationName, numberOfLicences);
                if (result == AuthResult.Success)
                    AuthDBServices.WriteCompanyAuditAction(changingUserId, companyCode, AuditActionEnum.ChangeNumberOfLicenses, "0", numberOfLicences.ToString(), AuditFieldEnum.NumberOfLicences);
            }
            catch (System.Exception ex)
            {
                throw new AuthenticationException(ex);
            }
            return result;
        }

        /// <summary>
        /// Gets the current company status. This can verify that the site is allowed access to the system.
        /// </summary>
        /// <param name="companyCode">The company code.</param>
        /// <param name="ace">The returned AccessStatusEnum</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult GetCompanyStatus(string companyCode, out AccessStatusEnum ace)
        {
            ace = AccessStatusEnum.Inactive;
            try
            {
                return Provider.GetCompanyStatus(companyCode, out ace);
            }
            catch (System.Exception)
            {
                return AuthResult.OperationNotSupported;
            }
        }

        /// <summary>
        /// Returns the current number of licences for the company.
        /// </summary>
        /// <param name="companyCode">Company code.</param>
        /// <param name="applicationName">The application name for which the licence count should be gotten. Default is 'All Apps'</param>
        /// <param name="numberOfLicenses">Out. The number of licences.</param>
        /// <param name="numberOfActiveLicenses"></param>
        /// <returns>The AuthResult Code</returns>
        public static AuthResult GetCompanyLicenseCount(string companyCode, string applicationName, out int numberOfLicenses, out int numberOfActiveLicenses)
        {
            numberOfLicenses = 0;
            numberOfActiveLicenses = 0;
            try
            {
                var result = Provider.GetCompanyLicenseCount(companyCode, applicationName, out numberOfLicenses, out numberOfActiveLicenses);
                return result;
            }
            catch (System.Exception)
            {
                return AuthResult.OperationNotSupported;
            }
        }

        /// <summary>
        /// Sets the password options. This determines password validity etc for the company.
        /// </summary>
        /// <param name="actionedByUserId">The user id of the user making the change.</param>
        /// <param name="companyCode">The company code.</param>
        /// <param name="passwordValidityDays">The password validity days.</param>
        /// <param name="passwordExpiryNotificationDays">The password expiry notification days.</param>
        /// <param name="maxLoginRetryAttempts">The max login retry attempts.</param>
        /// <returns></returns>
        public static AuthResult SetCompanyPasswordOptions(System.Guid actionedByUserId, string companyCode, int passwordValidityDays, int passwordExpiryNotificationDays, int maxLoginRetryAttempts)
        {
            try
            {
                int oldPasswordValidityDays = 0;
                int oldPasswordExpiryNotificationDays = 0;
                int oldMaxLoginRetryAttempts = 0;
                Provider.GetCompanyPasswordOptions(companyCode, out oldPasswordValidityDays, out oldPasswordExpiryNotificationDays, out oldMaxLoginRetryAttempts);
                
                AuthResult result = Provider.SetCompanyPasswordOptions(companyCode, passwordValidityDays, passwordExpiryNotificationDays, maxLoginRetryAttempts);
                if (result == AuthResult.Success)
                    AuthDBServices.WriteCompanyAuditAction(actionedByUserId, companyCode, AuditActionEnum.ChangePasswordSettings, 
                        string.Format("Validity: {0} Notification: {1} MaxLogin: {2}", oldPasswordValidityDays, oldPasswordExpiryNotificationDays, oldMaxLoginRetryAttempts), 
                        string.Format("Validity: {0} Notification: {1} MaxLogin: {2}", passwordValidityDays, passwordExpiryNotificationDays, maxLoginRetryAttempts), 
                        AuditFieldEnum.PasswordSettings);
                return result;
            }
            catch (System.NotSupportedException)
            {
                return AuthResult.OperationNotSupported;
            }
        }

        /// <summary>
        /// Changes the company code of a company.
        /// </summary>
        /// <param name="changingUserId">The user id of the user making the change.</param>
        /// <param name="oldCompanyCode">The old company code.</param>
        /// <param name="newCompanyCode">The new company code.</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult ChangeCompanyCode(System.Guid changingUserId, string oldCompanyCode, string newCompanyCode)
        {
            try
            {
                AuthResult result = Provider.ChangeCompanyCode(oldCompanyCode, newCompanyCode);
                if (result == AuthResult.Success)
                    AuthDBServices.WriteCompanyAuditAction(changingUserId, newCompanyCode, AuditActionEnum.ChangeCompanyCode, oldCompanyCode, newCompanyCode, AuditFieldEnum.LoginName);
                return result;
            }
            catch (System.NotSupportedException)
            {
                return AuthResult.OperationNotSupported;
            }
        }

        /// <summary>
        /// Gets the company password options. This Gives the current password Validity Days, Notification Days, and the Lockout control.
        /// </summary>
        /// <param name="companyCode">The company code.</param>
        /// <param name="passwordValidityDays">The password validity days.</param>
        /// <param name="passwordExpiryNotificationDays">The password expiry notification days.</param>
        /// <param name="maxLoginRetryAttempts">The max login retry attempts.</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult GetCompanyPasswordOptions(string companyCode, out int passwordValidityDays, out int passwordExpiryNotificationDays, out int maxLoginRetryAttempts)
        {
            passwordValidityDays = 0;
            passwordExpiryNotificationDays = 0;
            maxLoginRetryAttempts = 0;
            try
            {
                return Provider.GetCompanyPasswordOptions(companyCode, out passwordValidityDays, out passwordExpiryNotificationDays, out maxLoginRetryAttempts);
            }
            catch(System.NotSupportedException)
            {
                return AuthResult.OperationNotSupported;
            }
        }

        /// <summary>
        /// Grant(add) a users role to the application.
        /// <para>
        /// A user is required access to every application they need to use.
        /// </para>
        /// </summary>
        /// <param name="changingUserId">The user id of the user making changes.</param>
        /// <param name="companyCode">The company code in whose domain the user can be found.</param>
        /// <param name="userName">The login username of the user.</param>
        /// <param name="applicationName">The application name of the application which the user should
        /// be granted access to.</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult GrantUserAccessToApplication(System.Guid changingUserId, string companyCode, string userName, string applicationName)
        {
            if (IsLicensedForApplication(companyCode, userName, applicationName))            
                // already licensed so return success.
                return AuthResult.Success;
            
            AuthResult result = AuthResult.Uninitialised;
            try
            {
                result = Provider.GrantUserAccessToApplication(companyCode,userName,applicationName);
                if (result == AuthResult.Success)
                {
                    BusinessRole busRole = GetBusinessRole(companyCode, userName);
                    AuthDBServices.WriteAuditAction(changingUserId, busRole, AuditActionEnum.GrantAccess, applicationName);
                }
            }
            catch (System.Exception ex)
            {
                throw new AuthenticationException(ex);
            }
            return result;
        }

        /// <summary>
        /// Changes the password of the nominated user.
        /// </summary>
        /// <param name="CompanyCode">The company code in which the user exists.</param>
        /// <param name="UserName">The login user name of the user whose password is to be set.</param>
        /// <param name="NewPassword">The new password for the Login user.</param>
        /// <param name="IsTempPassword">Whether this is result of a reset password operation or an actual change by the user.</param>
        /// <param name="IsNonExpiring">Whether this password is nonExpiring</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult SetPassword(string CompanyCode, string UserName, string NewPassword, bool IsTempPassword, bool IsNonExpiring )
        {
            AuthResult result = AuthResult.Uninitialised;
            try
            {
                result = Provider.SetPassword(CompanyCode, UserName, NewPassword, IsTempPassword, IsNonExpiring);
                if (result == AuthResult.Success)
                    AuthDBServices.WriteSelfAuditAction(CompanyCode, UserName, AuditActionEnum.ChangePassword, null);
            }
            catch (System.Exception ex)
            {
                throw new AuthenticationException(ex);
            }
            return result;
        }

        /// <summary>
        /// Changes the password of the nominated user.
        /// </summary>
        /// <param name="CompanyCode">The company code in which the user exists.</param>
        /// <param name="UserName">The login user name of the user whose password is to be set.</param>
        /// <param name="NewPassword">The new password for the Login user.</param>
        /// <param name="IsTempPassword">Whether this is result of a reset password operation or an actual change by the user.</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult SetPassword(string CompanyCode, string UserName, string NewPassword, bool IsTempPassword)
        {
            return SetPassword(CompanyCode, UserName, NewPassword, IsTempPassword, false);
        }

        /// <summary>
        /// Resets the password for the <see cref="BusinessRole"/>
        /// with the specified <see cref="BusinessRole"/>.
        /// </summary>
        /// <param name="companyCode">The company code of the doman in which the user can be found.</param>
        /// <param name="userName">The login user name of the user whose password is to be reset.</param>
        /// <param name="newPassword">The new password for the Login user.</param>
        /// <param name="emailPassword">Whether to email the new password to the user (requires a valid email address being held for the user).</param>
        /// <returns>The AuthResult</returns>
        public static AuthResult ResetUserPassword(string companyCode, string userName, string newPassword, bool emailPassword)
        {
            AuthResult result = AuthResult.Uninitialised;
            try
            {
                BusinessRole brUser = GetBusinessRole(companyCode, userName);
                if (brUser == null)
                    result = AuthResult.UserNotFound;
                else
                {
                    if ((emailPassword) && ((brUser.EMail == null)  || (brUser.EMail == "") ))
                        result = AuthResult.NoEmailForUser;
                    else
                    {
                        result = Provider.SetPassword(companyCode, userName, newPassword, true,false);
                        if ((result == AuthResult.Success) && (emailPassword))
                            EmailPasswordToUser(newPassword, brUser);
                        AuthDBServices.WriteAuditAction(brUser.OBID, brUser.OBID, AuditActionEnum.RequestPasswordReset, null, null);
                   }
                }
            }
            catch (System.Exception ex)
            {
                throw new AuthenticationException(ex);
            }
            return result;
        }

        /// <summary>
        /// Resets the password for the <see cref="BusinessRole"/>
        /// with the specified <see cref="BusinessRole"/>.
        /// </summary>
        /// <param name="companyCode">The company code of the doman in which the user can be found.</param>
        /// <param name="userName">The login user name of the user whose password is to be reset.</param>
        /// <param name="emailPassword">Whether to email the new password to the user (requires a valid email address being held for the user).</param>
        /// <returns>The AuthResult</returns>
        public static AuthResult ResetUserPassword(string companyCode, string userName, bool emailPassword)
        {
            string newPassword = BusinessRole.GenerateRandomPassword();
            return ResetUserPassword(companyCode, userName, newPassword, emailPassword);
        }

        /// <summary>
        /// Unlocks a users password.
        /// </summary>
        /// <param name="companyCode">The company code.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="password">The password to set when user password is unlocked.</param>
        /// <returns></returns>
        public static AuthResult UnlockPassword(string companyCode, string userName, string password)
        {
            AuthResult result = AuthResult.Uninitialised;
            try
            {
                BusinessRole brUser = GetBusinessRole(companyCode, userName);
                if (brUser == null)
                    result = AuthResult.UserNotFound;
                else
                {
                    result = Provider.UnlockPassword(companyCode, userName, password);
                    AuthDBServices.WriteAuditAction(brUser.OBID, brUser.OBID, AuditActionEnum.UpdateUserDetails, string.Format("Unlock Password for {0}-{1}", companyCode, userName), null);
                }

             }
            catch (System.Exception ex)
            {
                throw new AuthenticationException(ex);
            }
            return result;
         }

        /// <summary>
        /// Changes the password of the nominated user.
        /// </summary>
        /// <param name="CompanyCode">The company code in which the user exists.</param>
        /// <param name="UserName">The login user name of the user whose password is to be set.</param>
        /// <param name="OldPassword">The old password for the login user.</param>
        /// <param name="NewPassword">The new password for the login user.</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult ChangePassword(string CompanyCode, string UserName, string OldPassword, string NewPassword)
        {
            AuthResult result = AuthResult.Uninitialised;
            try
            {
                if (Password.CalcPasswordDifferences(OldPassword, NewPassword) < 3)
                    result = AuthResult.PasswordNotDifferentEnough;
                else
                {
                    result = Provider.ChangePassword(CompanyCode, UserName, OldPassword, NewPassword);
                    if (result == AuthResult.Success)
                        AuthDBServices.WriteSelfAuditAction(CompanyCode, UserName, AuditActionEnum.ChangePassword, null);
                }
            }
            catch (System.Exception ex)
            {
                throw new AuthenticationException(ex);
            }
            return result;
        }

        /// <summary>
        /// Determines whether the user exists in the Authentication domain.
        /// </summary>
        /// <param name="obid">The ID of the desired User.</param>
        /// <returns>true if user exists, false otherwise.</returns>
        public static bool UserExists(System.Guid obid)
        {
            bool fRes = false;

            UserDefinition user = AuthDBServices.FindUser(obid);
            if (user != null)
            {
                try
                {
                    fRes = UserExists(user.CompanyCode, user.LoginName);
                }
                catch (System.Exception)
                {    
                    return false;
                }
            }

            return fRes;
        }

        /// <summary>
        /// Determines whether the user exists in the Authentication domain.
        /// </summary>
        /// <param name="CompanyCode">The company code of the User to search for.</param>
        /// <param name="UserName">The login user name of the User to search for.</param>
        /// <returns>true if user exists, false otherwise.</returns>
        public static bool UserExists(string CompanyCode, string UserName)
        {
            return Provider.UserExists(CompanyCode, UserName);
        }

        /// <summary>
        /// Removes the specified user from service.
        /// </summary>
        /// <param name="User">Business role to remove from service.</param>
        /// <param name="changingUserId">Change user id.</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult DeleteUser(System.Guid changingUserId, BusinessRole User)
        {
            AuthResult result = AuthResult.Uninitialised;
            try
            {
                result = Provider.DeleteUser(User);
                 if (result == AuthResult.Success)
                    AuthDBServices.WriteAuditAction(changingUserId, User, AuditActionEnum.DeleteUser, null);
            }
            catch (System.Exception ex)
            {
                throw new AuthenticationException(ex);
            }
            return result;
        }

        /// <summary>
        /// Validates the user credentials.
        /// </summary>
        /// <param name="CompanyCode">The company login.</param>
        /// <param name="UserName">The user name.</param>
        /// <param name="Password">The password.</param>
        /// <param name="Application">The application.</param>
        /// <param name="busRole">Out. The BusinessRole.</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult ValidateUser(string CompanyCode, string UserName, string Password, string Application, out BusinessRole busRole)
        {
            var result = Provider.ValidateUser(CompanyCode, UserName, Password, Application, out busRole);

            if (result == AuthResult.Success && busRole != null)
            {
                //Client now has Single Sign On i.e. no popups when opening apps.
                //So to ensure the user has logged in, we create an encrypted security code
                //that is passed to each app, and validated against the Auth service.
                //See AuthToken.cs for details on how this is generated.
                var authToken = new AuthToken(CompanyCode, UserName, Application);
                busRole.EncryptedAuthToken = authToken.Encrypt();
            }

            return result;
        }

        /// <summary>
        /// Sends the access summary email to the specified user.
        /// </summary>
        /// <param name="CompanyCode">User's Company Code.</param>
        /// <param name="UserName">User's User Name.</param>
        /// <returns>The AuthResult</returns>
        /// <remarks>
        /// Renders the user's WELMELIO-specific Access Summary web-page and sends it to
        /// the user's email account.
        /// </remarks>
        public static AuthResult SendAccessSummaryEmail(string CompanyCode, string UserName)
        {
            throw new AuthenticationException("Implement THis");
        }

        /// <summary>
        /// Sends the access summary email to the speficied user.
        /// </summary>
        /// <param name="userForSummary">The user for which to create and send an access summary email.</param>
        /// <returns>The AuthResult</returns>
        /// <remarks>
        /// Renders the user's WELMELIO-specific Access Summary web-page and sends it to
        /// the user's email account.
        /// </remarks>
        public static AuthResult SendAccessSummaryEmail(Garvidor.Common.Services.Authentication.Entities.BusinessRole userForSummary)
        {
            throw new AuthenticationException("Implement THis");
        }

        /// <summary>
        /// Revokes a users role in the application.
        /// <para>
        /// A user is requires access to every application they need to use.
        /// </para>
        /// </summary>
        /// <param name="changingUserId">The user id of the user making changes.</param>
        /// <param name="companyCode">The company code in whose domain the user can be found.</param>
        /// <param name="userName">The login username of the user.</param>
        /// <param name="applicationName">The application name of the application which the user should
        /// be granted access to.</param>
        /// <returns>The AuthResult</returns>
        public static AuthResult RevokeUserAccessToApplication(System.Guid changingUserId, string companyCode, string userName, string applicationName)
        {
            if (!IsLicensedForApplication(companyCode, userName, applicationName))
                // already not licensed so return success.
                return AuthResult.Success;
            
            AuthResult result = AuthResult.Uninitialised;
            try
            {
                result = Provider.RevokeUserAccessToApplication(companyCode, userName, applicationName);
                if (result == AuthResult.Success)
                {
                    BusinessRole busRole = GetBusinessRole(companyCode, userName);
                    AuthDBServices.WriteAuditAction(changingUserId, busRole, AuditActionEnum.RevokeAccess, applicationName);
                }
            }
            catch (System.Exception ex)
            {
                throw new AuthenticationException(ex);
            }
            return result;
        }

        /// <summary>
        /// Finds a <see cref="BusinessRole"/> that matches the specified criteria.
        /// </summary>
        /// <param name="companyName">Company name.</param>
        /// <param name="siteID">The Site ID.</param>
        /// <param name="companyCode">Company code.</param>
        /// <param name="userName">User name.</param>
        /// <param name="fullName">The full name of the User..</param>
        /// <param name="application">The Application Name to which the User should be granted access..</param>
        /// <returns>The BusinessRole that matches the specified criteria.</returns>
        public static BusinessRole[] FindBusinessRoles(string companyName, string siteID, string companyCode, string userName, string fullName, string application )
        {
            return Provider.FindBusinessRoles( companyName, siteID, companyCode, userName, fullName, application );
        }

        /// <summary>
        /// Recurse the User/Group configuration looking for groups which are contained in a group. 
        /// </summary>
        /// <param name="parent">Parent group name.</param>
        /// <returns>Returns an array of all groups which are contained in the specified group.</returns>
        public static GroupDefinition[] GetGroups(string parent)
        {
            return Provider.GetGroups(parent);
        }

        /// <summary>
        /// Determines whether the User for the <see cref="BusinessRole"/>
        /// is a member of the group for the IDirectoryService.
        /// </summary>
        /// <param name="user">The <see cref="BusinessRole"/> for the User..</param>
        /// <param name="application">The Requested Application.</param>
        /// <param name="groupFullName">The group full name.</param>
        /// <returns>
        /// 	<c>true</c> if the user is a member of the group; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsMemberOfGroup(BusinessRole user, string application, string groupFullName)
        {
            return Provider.IsMemberOfGroup(user, application, groupFullName);
        }

        /// <summary>
        /// Find out whether the user has been granted access to the specified application.
        /// </summary>
        /// <param name="companyCode">The company login name.</param>
        /// <param name="userName">The user login name.</param>
        /// <param name="application">The Application Name to which the User should be granted access.</param>
        /// <returns>Returns true if the user has the correct role for the application.</returns>
        public static bool IsLicensedForApplication(string companyCode, string userName, string application)
        {
            BusinessRole user = Provider.GetBusinessRole(companyCode, userName);
            return user != null && Provider.IsMemberOfGroup(user, application, "USERS");
        }

        /// <summary>
        /// Gets the business role.
        /// </summary>
        /// <param name="companyCode">The company login.</param>
        /// <param name="userName">The user login name.</param>
        /// <returns>The BusinessRole.</returns>
        public static BusinessRole GetBusinessRole(string companyCode, string userName)
        {
            return Provider.GetBusinessRole(companyCode, userName);
        }

        /// <summary>
        /// Gets the members of a group of the specified application.
        /// </summary>
        /// <param name="application">The application.</param>
        /// <param name="groupName">The name of the group.</param>
        /// <returns>The business roles that are members of the group.</returns>
        public static BusinessRole[] GetGroupMembers(string application, string groupName)
        {
            return Provider.GetGroupMembers(application, groupName);
        }

        /// <summary>
        /// Gets groups which will have the user as a member (ie. what access rights do they have).
        /// </summary>
        /// <param name="busrole">The busrole.</param>
        /// <param name="application">The application to filter on</param>
        /// <returns>A list of group definitions that the user has access rights to</returns>
        public static GroupDefinition[] GetGroupMembership(BusinessRole busrole, string application)
        {
            return Provider.GetGroupMembership(busrole, application );
        }

        /// <summary>
        /// Updates the company definition in the authentication domain.
        /// </summary>
        /// <param name="changingUserId">The id of the user making the change.</param>
        /// <param name="company">The company to update.</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult UpdateCompany(System.Guid changingUserId, BusinessRole company)
        {

            return AuthDBServices.UpdateCompanyDefinition(changingUserId, company);

        }

        /// <summary>
        /// Updates the user definition in the authentication domain.
        /// </summary>
        /// <param name="changingUserId">The id of the user making the change.</param>
        /// <param name="user">The user to update.</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult UpdateUser(System.Guid changingUserId, BusinessRole user)
        {
            UserDefinition currentUser = AuthDBServices.FindUser(user.OBID);
            if (currentUser == null)
            {
                return AuthResult.UserNotFound;
            }

            //Update user in auth domain
            AuthResult result = Provider.UpdateUser(user, currentUser.LoginName);

            //If successful, then finally update the user definition object in the auth db.
            if (result == AuthResult.Success)
            {
                AuthDBServices.UpdateUser(user);
                
                AuthDBServices.WriteAuditAction(changingUserId, user, AuditActionEnum.UpdateUserDetails, null);

            }

            return result;
        }

        /// <summary>
        /// Emails the password to the user.
        /// </summary>
        /// <param name="password">The password.</param>
        /// <param name="brUser">The business role user.</param>
        /// <remarks>
        /// The Mail From address and the product name are read from the config.
        /// The Mail To address is the eMail address on the BusinessRole.
        /// </remarks>
        public static void EmailPasswordToUser(string password, BusinessRole brUser)
        {
            var body = Provider.GetPasswordResetEmailText(brUser.FirstName, brUser.LastName, password);
            var from = DefaultEmail;
            var productShortName = DefaultProducName;

            //Pull the sender address and product name from the .Config
            try
            {
                from = ConfigManager.Get("SupportFromEmail", DefaultEmail);
                productShortName = ConfigManager.Get("ProductShortName", DefaultProducName);
            }
            catch
            {
                //There's just NO excuse - the config should have all the defaults.
                //So it either isn't there - in which case it is our fault for polluting the config.
                //Or it is because of just the same - not having the config available at all.
            }

            var subject = string.Format(MessageTemplates.EmailSubjectYourPwdHasBeenReset, productShortName);
            MessagingService.SendMessage(productShortName,
                    MessageType.Email,
                    new[] { brUser.EMail },
                    from,
                    subject,
                    body,
                    null);
        }

        /// <summary>
        /// Gets the application definition list.
        /// </summary>
        /// <param name="companyCode">The company code.</param>
        /// <param name="login">The login name.</param>
        /// <returns>A list of application definitions.</returns>
        public static System.Collections.Generic.List<IAppDefinition> GetApplicationDefinitionList(string companyCode, string login)
        {
            BusinessRole busRole = GetBusinessRole(companyCode, login);
            if (busRole == null)
                return null;

            var appDefinitions = GetWELMELIOConfiguration.GetApplicationDefinitionsForUser(busRole.OBID);

            var applicationNames = Provider.FindApplications(busRole);
            foreach (AppDefinitionDataObject appDefinition in appDefinitions)
                appDefinition.IsAvailable = applicationNames.Contains(appDefinition.ApplicationName);

            return appDefinitions;
        }

        /// <summary>
        /// Gets the application definitions.
        /// </summary>
        /// <param name="companyCode">The company code.</param>
        /// <param name="login">The login name.</param>
        /// <returns>An EntityList of application definitions.</returns>
        public static EntityList<AppDefinition> GetApplicationDefinitions(string companyCode, string login)
        {
            var appDefinitions = new EntityList(0, typeof(AppDefinition), null);
            var definitionList = GetApplicationDefinitionList(companyCode, login);
            if (definitionList != null)
            {
                foreach (var appDefinition in definitionList)
                {
                    var definition = appDefinition as AppDefinitionDataObject;
                    if (definition != null)
                    {
                        var appDef = new AppDefinition();
                        definition.CopyBack(appDef);
                        appDefinitions.Add(appDef);
                    }
                }
            }

            return (EntityList<AppDefinition>)appDefinitions;
        }

        /// <summary>
        /// Creates the session.
        /// </summary>
        /// <param name="companyCode">The company code.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="module">The module.</param>
        /// <returns>The session history.</returns>
        public static SessionHistory CreateSession(string companyCode, string userName, ModuleEnum module)
        {
            return AuthDBServices.CreateSession(companyCode, userName, module);
        }

        /// <summary>
        /// Gets the session.
        /// </summary>
        /// <param name="sessionId">The session ID.</param>
        /// <returns>The session history.</returns>
        public static SessionHistory GetSession(System.Guid sessionId)
        {
            return AuthDBServices.GetSession(sessionId);
        }

        /// <summary>
        /// Sends the email containing the users user name(s) for the specified email address.
        /// </summary>
        /// <param name="emailAddress">The email address.</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult SendUserNameReminder(string emailAddress)
        {
            if (!Validation.IsEmailAddress(emailAddress))
            {
                return AuthResult.InvalidEmailAddress;
            }

            var busRoles = new List<BusinessRole>(Provider.GetBusinessRolesByEmail(emailAddress));
            if (busRoles.Count == 0)
            {
                return AuthResult.EmailAddressNotRegistered;
            }

            var body = GenerateUserNameReminderBody(busRoles);

            var mailFrom = DefaultEmail;

            //Pull the sender address from the .Config
            try
            {
                mailFrom = ConfigManager.Get("SupportFromEmail", DefaultEmail);
            }
            catch
            {
                //There's just NO excuse - the config should have all the defaults.
                //So it either isn't there - in which case it is our fault for polluting the config.
                //Or it is because of just the same - not having the config available at all.
            }

            MessagingService.SendMessage(DefaultProducName,
                MessageType.Email,
                new[] { emailAddress },
                mailFrom,
                "Garvidor user details",
                body,
                null);

            AuthDBServices.WriteSelfAuditAction(busRoles[0].CompanyCode,busRoles[0].LoginName,AuditActionEnum.RequestUserInfoEmail,emailAddress);

            return AuthResult.Success;
        }

        private static string GenerateUserNameReminderBody(IEnumerable<BusinessRole> roles)
        {
            var phone = DefaultPhone;
            var supportEmail = DefaultEmail;

            try
            {
                phone = ConfigManager.Get("SupportPhone", DefaultPhone);
                supportEmail = ConfigManager.Get("SupportEmail", DefaultEmail);
            }
            catch { }

            var userDetails = new StringBuilder();
            foreach (BusinessRole br in roles)
            {
                userDetails.AppendFormat("Company Code: {0}\n", br.CompanyCode);
                userDetails.AppendFormat("User Name: {0}\n\n", br.LoginName);
            }
            return string.Format(ReminderBodyFormat, userDetails.ToString(), phone, supportEmail);
        }

        /// <summary>
        /// Creates an extended session for Multi-Worispace Support.
        /// </summary>
        /// <param name="companyCode">The company code.</param>
        /// <param name="userName">The and login name of the user.</param>
        /// <param name="module">The module.</param>
        /// <returns>The extended session history.</returns>
        public static SessionHistoryExtended CreateExtendedSession(string companyCode, string userName, ModuleEnum module)
        {
            return AuthDBServices.CreateExtendedSession(companyCode, userName, module);
        }

        /// <summary>
        /// Gets the session.
        /// </summary>
        /// <param name="extendedSessionId">The extended session ID.</param>
        /// <returns>The extended session history.</returns>
        public static SessionHistoryExtended GetExtendedSession(System.Guid extendedSessionId)
        {
            return AuthDBServices.GetExtendedSession(extendedSessionId);
        }

        /// <summary>
        /// Ends the extended session, for Multi-Workspace Support.
        /// </summary>
        /// <param name="extendedSessionId">The extended session id.</param>
        public static void EndExtendedSession(System.Guid extendedSessionId)
        {
            AuthDBServices.EndExtendedSession(extendedSessionId);
        }

        /// <summary>
        /// Updates the extended session last accessed.
        /// </summary>
        /// <param name="extendedSessionId">The extended session id.</param>
        public static void UpdateExtendedSessionLastAccessed(System.Guid extendedSessionId)
        {
            AuthDBServices.UpdateExtendedSessionLastAccessed(extendedSessionId);
        }

        /// <summary>
        /// Validates/verifies the ExtendedSession.
        /// <para> The validation ensures that the session has not been ended and/or timedout before allowing actioning
        /// to continue.</para>
        /// </summary>
        /// <param name="extendedSessionId">The extendedsesion id.</param>
        /// <param name="idleTimeoutMins">The idle timeout mins.</param>
        /// <param name="module">The module which to validate against.</param>
        /// <param name="updateLastAccessed">if set to <c>true</c> then update the last accessed time stamp.</param>
        /// <param name="history">The orignal history returned from validation service.</param>
        /// <returns>True if validation succeeds, else false.</returns>
        public static bool ValidateExtendedSession(System.Guid extendedSessionId, double idleTimeoutMins, ModuleEnum module, bool updateLastAccessed, out SessionHistoryExtended history)
        {
            return AuthDBServices.ValidateExtendedSession(extendedSessionId, idleTimeoutMins, module, updateLastAccessed, out history);
        }

        /// <summary>
        /// Finds active session for user.
        /// <para> This can be used to check if a user is allowed access to request for two</para>
        /// or more workspaces.
        /// </summary>
        /// <param name="companyCode">The company code.</param>
        /// <param name="username">The username.</param>
        /// <param name="application">The application/module.</param>
        /// <param name="timeoutMins">The idle timeout mins.</param>
        /// <returns>The ExtendedSession if the user has one, else null.</returns>
        public static SessionHistoryExtended FindActiveSessionForUser(string companyCode, string username, ModuleEnum application, int timeoutMins)
        {
            return AuthDBServices.FindActiveSessionForUser(companyCode, username, application, timeoutMins);
        }

        /// <summary>
        /// Gets the WELMELIO configuration instance.
        /// </summary>
        public static IGCCConfiguration GetWELMELIOConfiguration { get { return new WELMELIOConfiguration(); } }

        /// <summary>
        /// Clear the password history.
        /// </summary>
        /// <param name="changingUserId">The user id of the user making changes.</param>
        /// <param name="companyCode">The company code.</param>
        /// <param name="userName">The login user name of the user whose Password History is to be cleared.</param>
        /// <returns>The AuthResult.</returns>
        public static AuthResult ClearPasswordHistory(System.Guid changingUserId, string companyCode, string userName)
        {
            AuthResult result = AuthResult.Uninitialised;
            try
            {
                result = Provider.ClearPasswordHistory(companyCode, userName);
            }
            catch (System.Exception ex)
            {
                throw new AuthenticationException(ex);
            }

            return result;
        }
    }
}
