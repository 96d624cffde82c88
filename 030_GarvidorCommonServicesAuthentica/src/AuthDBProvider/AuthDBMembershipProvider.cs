/*
 * Adapts the ASP.NET membership API to an authentication store whose users are named by a company
 * code plus a login name, written as one username such as "ACME\jdoe". Usernames are split by the
 * Provider's CompanyCodePart and LoginNamePart before each call into the store. The provider
 * object sits in a static field, so it is shared by every instance of this class, and Initialize
 * writes the configured password policy onto it. Single-user reads go through
 * AuthDBServices.FindUser and are converted by UserFromUserDefinition. Searches fetch the whole
 * match set and page it in memory through PageResults. Most failures are written to the
 * application event log and rethrown, but ValidateUser returns false instead.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Diagnostics;
using System.Linq;
using System.Web.Security;

using Garvidor.Common.Services.Authentication;
using Garvidor.Common.Services.Authentication.Entities;

namespace Garvidor.Common.Services.Authentication.AuthDBProvider
{
    /// <summary>
    /// Membership provider implementation for the new auth DB
    /// </summary>
    public class AuthDBMembershipProvider : MembershipProvider
    {
        #region Private Members

        /// The name application is storing membership info under
        string applicationName;

        /// Our DB provider
        AuthDBAuthenticationProvider Provider
        {
            get
            {
                // The instance is created on first use and stored in the static field, so every
                // instance of this class and its policy properties read the same object.
                if (provider == null)
                    provider = new AuthDBAuthenticationProvider();
                return provider;
            }
        }

        /// A static instance of the provider class
        static AuthDBAuthenticationProvider provider = null;

        #endregion


        #region Public Members

        /// <summary>
        /// Sets the Application Name
        /// </summary>
        public override string ApplicationName
        {
            get
            {
                return applicationName;
            }

            set
            {
                applicationName = value;
            }
        }


        #endregion


        #region Public Methods

        /// <summary>
        /// Runs base.Initialize first and then parses settings, so a missing config throws before
        /// anything is set. Every numeric setting goes through Convert.ToInt32, which throws
        /// FormatException on a non-numeric value. The lockout count reads
        /// maxInvalidPasswordAttempts, then the key spelled maxInvalidPasswordAttemps, then falls
        /// back to "5". With no applicationName entry, ApplicationName is null.
        /// </summary>
        public override void Initialize(string name, NameValueCollection config)
        {
            // Verify that config isn't null
            if (config == null)
                throw new ArgumentNullException("config");
            // set a default name
            if (string.IsNullOrEmpty(name))
                name = "SoltaRexAuthDBMembershipProvider";
            // Initialize base
            base.Initialize(name, config);

            // parse configuration settings
            Provider.PasswordAttemptsBeforeLockout = Convert.ToInt32(
                GetConfigValue(config["maxInvalidPasswordAttempts"], GetConfigValue(config["maxInvalidPasswordAttemps"], "5")));
            Provider.PasswordAttemptWindow = Convert.ToInt32(
                GetConfigValue(config["passwordAttemptWindow"], "10"));
            Provider.MinRequiredNonAlphanumericCharacters = Convert.ToInt32(
                GetConfigValue(config["minRequiredNonAlphanumericCharacters"], "1"));
            Provider.MinRequiredPasswordLength = Convert.ToInt32(
                GetConfigValue(config["minRequiredPasswordLength"], "7"));
            Provider.PasswordExpireDays = Convert.ToInt32(
                GetConfigValue(config["passwordExpireDays"], "30"));
            ApplicationName = config["applicationName"];
        }

        /// <summary>
        /// Only null or empty values fall back to the default. A value of spaces is returned
        /// unchanged and then reaches Convert.ToInt32.
        /// </summary>
        private string GetConfigValue(string configValue, string defaultValue)
        {
            if (String.IsNullOrEmpty(configValue))
                return defaultValue;
            return configValue;
        }

        /// <summary>
        /// Only AuthResult.Success maps to true. Every other result, such as PasswordInHistory or
        /// InvalidNewPassword, returns false with no reason given to the caller.
        /// </summary>
        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            AuthResult result = Provider.ChangePassword(Provider.CompanyCodePart(username), Provider.LoginNamePart(username), oldPassword, newPassword);
            if (result == AuthResult.Success)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Splits on either backslash or forward slash and needs exactly two parts. "ACME\jdoe" and
        /// "ACME/jdoe" pass, "jdoe" (one part) and "A\b\c" (three parts) fail, and "ACME\" passes
        /// because the empty second part still counts. A null username throws.
        /// </summary>
        private bool ValidateUsername(string username)
        {
            string[] parts = username.Split(new char[] { '\\', '/' });
            if (parts.Length == 2)
                return true;
            return false;
        }

        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Checks run in a fixed order: the ValidatingPassword event first, then the username
        /// format, then a duplicate lookup through GetUser, and only then the insert. The insert is
        /// the only step that writes to the store.
        /// </summary>
        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            var e = new ValidatePasswordEventArgs(username, password, true);
            OnValidatingPassword(e);
            if (e.Cancel)
            {
                status = MembershipCreateStatus.InvalidPassword;
                return null;
            }
            else if (!ValidateUsername(username))
            {
                status = MembershipCreateStatus.InvalidUserName;
                return null;
            }
            else
            {
                try
                {
                    // first check if the user exists
                    MembershipUser mUser = GetUser(username, false);
                    if (mUser == null)
                    {
                        // The new role carries only the split name, email and password.
                        // Description is set to the login name.
                        BusinessRole businessRole = new BusinessRole();
                        businessRole.LoginName = Provider.LoginNamePart(username);
                        businessRole.CompanyCode = Provider.CompanyCodePart(username);
                        businessRole.EMail = email;
                        businessRole.Password = password;
                        businessRole.Description = businessRole.LoginName;

                        try
                        {
                            // send it to the provider
                            AuthResult result = Provider.AddNewUser(businessRole);

                            // set the status
                            if (result == AuthResult.Success)
                                status = MembershipCreateStatus.Success;
                            else
                            {
                                // The store answered but did not accept the user. Its AuthResult
                                // is logged as a warning with event id 2002.
                                status = MembershipCreateStatus.UserRejected;
                                EventLogWriter.WriteToApplicationLog(Guid.Empty, "Membership Provider", String.Format("Could not create new user {0}/{1}: {2}", username, email, result.ToString()), EventLogEntryType.Warning, 2002);
                            }
                        }
                        catch (Exception e1)
                        {
                            // Exceptions from AddNewUser are logged and turned into ProviderError
                            // and are not rethrown. The outer catch handles only failures from the
                            // earlier lookup, and that one rethrows.
                            status = MembershipCreateStatus.ProviderError;
                            EventLogWriter.WriteToApplicationLog(Guid.Empty, "Membership Provider", e1, EventLogEntryType.Error, 2001);
                        }
                    }
                    else
                        status = MembershipCreateStatus.DuplicateUserName;
                }
                catch (Exception e2)
                {
                    status = MembershipCreateStatus.ProviderError;
                    EventLogWriter.WriteToApplicationLog(Guid.Empty, "Membership Provider", e2, EventLogEntryType.Error, 2001);
                    throw;
                }
                // On success the user is read back from the store, so the caller gets the stored
                // values. Any other status returns null.
                if (status == MembershipCreateStatus.Success)
                    return GetUser(username, false);
                return null;
            }
        }

        public override bool DeleteUser(string username, bool deleteAllRelatedData)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// ResetPassword checks this flag before doing anything, so returning false here would make
        /// every reset throw NotSupportedException.
        /// </summary>
        public override bool EnablePasswordReset {
            get { return true; } 
        }

        public override bool EnablePasswordRetrieval {
            get { return false; } 
        }

        /// <summary>
        /// The full email match set is loaded before paging. Errors are logged with event id 2000
        /// and rethrown.
        /// </summary>
        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            try
            {
                // send the request to the provider
                var result = Provider.GetUsersByEmail(emailToMatch);
                // paginate
                return PageResults(pageIndex, pageSize, result, out totalRecords);
            }
            catch (Exception ex)
            {
                EventLogWriter.WriteToApplicationLog(Guid.Empty, "Membership Provider", ex, EventLogEntryType.Error, 2000);
                throw;
            }
        }

        /// <summary>
        /// Takes a full set of user definitions from the provider and paginates
        /// the items into a MembershipUserCollection, returning the total number of matching records.
        /// </summary>
        MembershipUserCollection PageResults(int pageIndex, int pageSize, IEnumerable<UserDefinition> userDefs, out int totalRecords)
        {
            // the resulting set
            MembershipUserCollection result = new MembershipUserCollection();
            // Counts every item in the sequence, including those past the page, so totalRecords is
            // the full match count.
            int totalRecs = 0;

            // pageIndex is zero-based. For pageIndex 2 and pageSize 10, indexStart is 20 and
            // indexEnd is 29, so items 20 to 29 are added. A pageSize of 0 gives indexEnd =
            // indexStart - 1, which adds nothing but still counts the total.
            int indexStart = pageSize * pageIndex;
            int indexEnd = indexStart + pageSize - 1;

            foreach (UserDefinition def in userDefs)
            {
                // compare the record index against the page start
                if (totalRecs >= indexStart && totalRecs <= indexEnd)
                {
                    // convert from user definition to MembershipUser object
                    var addUser = UserFromUserDefinition(def);
                    // and add it to the result
                    result.Add(addUser);
                }
                // keep counting past the page to get the total number of records
                totalRecs++;
            }
            totalRecords = totalRecs;
            return result;
        }

        /// <summary>
        /// A null definition returns null, which is how both GetUser overloads report "not found".
        /// </summary>
        private MembershipUser UserFromUserDefinition(UserDefinition userDef)
        {
            // Modifies the passed definition in place: fields flagged null in IsNull become
            // DateTime.MinValue or false before MembershipUser is built.
            if (userDef == null)
                return null;
            // blank out properties if they are null on the entities
            if (userDef.IsNull.CreationDate)
                userDef.CreationDate = DateTime.MinValue;
            if (userDef.IsNull.LastActivityDate)
                userDef.LastActivityDate = DateTime.MinValue;
            if (userDef.IsNull.LastLockedOutDate)
                userDef.LastLockedOutDate = DateTime.MinValue;
            if (userDef.IsNull.LastPasswordChangedDate)
                userDef.LastPasswordChangedDate = DateTime.MinValue;
            if (userDef.IsNull.LastLoginDate)
                userDef.LastLoginDate = DateTime.MinValue;
            if (userDef.IsNull.IsApproved)
                userDef.IsApproved = false;
            if (userDef.IsNull.IsLockedOut)
                userDef.IsLockedOut = false;

            // The username is rebuilt as CompanyCode\LoginName with a backslash, so it passes
            // ValidateUsername and splits back the same way. OBID becomes ProviderUserKey, and
            // Description becomes the membership Comment.
            MembershipUser result = new MembershipUser(this.Name,
                String.Format("{0}\\{1}", userDef.CompanyCode, userDef.LoginName), 
                userDef.OBID,
                userDef.EMail,
                userDef.PasswordQuestion,
                userDef.Description, 
                userDef.IsApproved, 
                userDef.IsLockedOut,
                userDef.CreationDate, 
                userDef.LastLoginDate, 
                userDef.LastActivityDate, 
                userDef.LastPasswordChangedDate, 
                userDef.LastLockedOutDate);
            return result;
        }

        /// <summary>
        /// Same flow as FindUsersByEmail, with the username pattern passed to GetUsersByName
        /// unchanged.
        /// </summary>
        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            try
            {
                // send the request to the provider
                var result = Provider.GetUsersByName(usernameToMatch);
                // paginate
                return PageResults(pageIndex, pageSize, result, out totalRecords);
            }
            catch (Exception ex)
            {
                EventLogWriter.WriteToApplicationLog(Guid.Empty, "Membership Provider", ex, EventLogEntryType.Error, 2000);
                throw;
            }
        }

        /// <summary>
        /// Loads every user and pages in memory. Failures are logged with event id 2002 and
        /// rethrown.
        /// </summary>
        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords)
        {
            try
            {
                var result = Provider.GetAllUsers();
                return PageResults(pageIndex, pageSize, result, out totalRecords);
            }
            catch (Exception ex)
            {
                EventLogWriter.WriteToApplicationLog(Guid.Empty, "Membership Provider", ex, EventLogEntryType.Error, 2002);
                throw;
            }
        }

        /// <summary>
        /// The fixed argument 20 is passed to GetOnlineUsers, and the result is simply the number
        /// of entries returned.
        /// </summary>
        public override int GetNumberOfUsersOnline()
        {
            try
            {
                // call the provider
                IEnumerable<UserDefinition> users = Provider.GetOnlineUsers(20);
                return users.Count();
            }
            catch (Exception ex)
            {
                EventLogWriter.WriteToApplicationLog(Guid.Empty, "Membership Provider", ex, EventLogEntryType.Error, 2003);
                throw;
            }
        }

        public override string GetPassword(string username, string answer)
        {
            throw new NotSupportedException();
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            // userIsOnline is passed through to FindUser unchanged. A missing user comes back as
            // null through UserFromUserDefinition.
            return UserFromUserDefinition(AuthDBServices.FindUser(Provider.CompanyCodePart(username), Provider.LoginNamePart(username), userIsOnline));
        }

        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
        {
            // The key must be the Guid that UserFromUserDefinition stored as ProviderUserKey. Any
            // other type throws InvalidCastException, and null throws NullReferenceException.
            return UserFromUserDefinition(AuthDBServices.FindUser((Guid)providerUserKey, userIsOnline));
        }

        /// <summary>
        /// Asks for page 0 with size 1, so only the first match is converted. Because
        /// RequiresUniqueEmail is false, several users may share the address, and the one returned
        /// depends on the store's order. Returns null when nothing matches.
        /// </summary>
        public override string GetUserNameByEmail(string email)
        {
            int numRec = 0;
            var res = FindUsersByEmail(email, 0, 1, out numRec);
            foreach (MembershipUser name in res)
                return name.UserName;
            return null;
        }

        /// <summary>
        /// These four policy values come from the shared provider object that Initialize fills, so
        /// they reflect whichever instance was initialized last.
        /// </summary>
        public override int MaxInvalidPasswordAttempts {
            get { return Provider.PasswordAttemptsBeforeLockout; } 
        }

        public override int MinRequiredNonAlphanumericCharacters {
            get { return Provider.MinRequiredNonAlphanumericCharacters; } 
        }

        public override int MinRequiredPasswordLength {
            get { return Provider.MinRequiredPasswordLength; } 
        }

        public override int PasswordAttemptWindow {
            get { return Provider.PasswordAttemptWindow; } 
        }

        public override MembershipPasswordFormat PasswordFormat
        {
            // ResetPassword stores PasswordHelper.HashPassword of the new password, in line with
            // this value.
            get { return MembershipPasswordFormat.Hashed; }
        }

        public override string PasswordStrengthRegularExpression {
            get { return null; } 
        }

        public override bool RequiresQuestionAndAnswer {
            get { return false; } 
        }

        public override bool RequiresUniqueEmail
        {
            get { return false; }
        }

        /// <summary>
        /// Order matters: look up the user, check for a missing answer, generate a password and
        /// raise ValidatingPassword, compare the answer, and only then persist. A failure at any
        /// step throws before the stored password changes.
        /// </summary>
        public override string ResetPassword(string username, string answer)
        {
            if (!EnablePasswordReset)
                throw new NotSupportedException("Password reset is not enabled");

            // find user
            var user =  AuthDBServices.FindUser(Provider.CompanyCodePart(username), Provider.LoginNamePart(username), false);
            if (user == null)
                throw new MembershipPasswordException(String.Format("The supplied Username {0} is not found", username));

            // Runs only when RequiresQuestionAndAnswer is true. The account locks once
            // FailedPwdCount exceeds the limit, so with a limit of 5 the sixth failure sets
            // IsLockedOut.
            if (answer == null && RequiresQuestionAndAnswer)
            {
                user.FailedPwdCount++;
                if (user.FailedPwdCount > MaxInvalidPasswordAttempts)
                    user.IsLockedOut = true;
                AuthDBServices.UpdateUser(user);

                throw new MembershipPasswordException("Password answer required for password reset.");
            }
            // create new password and make sure it's okay with the password validator
            var newPassword = BusinessRole.GenerateRandomPassword();
            var e = new ValidatePasswordEventArgs(username, newPassword, false);
            OnValidatingPassword(e);
            if (e.Cancel)
            {
                // Throws the validator's own exception when it supplied one, otherwise a generic
                // MembershipPasswordException naming the user.
                if (e.FailureInformation != null)
                    throw e.FailureInformation;
                else
                    throw new MembershipPasswordException(String.Format("Reset password cancelled due to password validation failure for user {0}", username));
            }

            // Both the supplied answer and the stored PasswordAnswer are passed through
            // HashPassword, and the two results are compared. Counting and locking work as in the
            // missing-answer branch.
            if (RequiresQuestionAndAnswer && (PasswordHelper.HashPassword(answer) != PasswordHelper.HashPassword(user.PasswordAnswer)))
            {
                user.FailedPwdCount++;
                if (user.FailedPwdCount > MaxInvalidPasswordAttempts)
                    user.IsLockedOut = true;
                AuthDBServices.UpdateUser(user);

                throw new MembershipPasswordException("Incorrect password answer.");
            }
            // actually update the settings on the server
            user.Password = PasswordHelper.HashPassword(newPassword);
            user.LastPasswordChangedDate = AuthServicePersistence.DateTime;
            user.FailedPwdCount = 0;
            user.FailedPwdAnsCount = 0;
            user.IsLockedOut = false;
            AuthDBServices.UpdateUser(user);
            EventLogWriter.WriteToApplicationLog(Guid.Empty, "Membership Provider", String.Format("Reset password for user {0}", username), EventLogEntryType.Information, 2006);
            return newPassword;
        }

        /// <summary>
        /// Returns false for an unknown user rather than throwing. Store errors are logged with
        /// event id 2004 and rethrown, and a successful unlock is logged with event id 2005.
        /// </summary>
        public override bool UnlockUser(string userName)
        {
            try
            {
                var userDef = AuthDBServices.FindUser(Provider.CompanyCodePart(userName), Provider.LoginNamePart(userName), false);
                if (userDef == null)
                    return false;
                userDef.FailedPwdAnsCount = userDef.FailedPwdCount = 0;
                userDef.IsLockedOut = false;
                AuthDBServices.UpdateUser(userDef);
                EventLogWriter.WriteToApplicationLog(Guid.Empty, "Membership Provider", String.Format("Unlocked user {0}", userName), EventLogEntryType.Information, 2005);
                return true;
            }
            catch (Exception e)
            {
                EventLogWriter.WriteToApplicationLog(Guid.Empty, "Membership Provider", e, EventLogEntryType.Error, 2004);
                throw;
            }
        }

        /// <summary>
        /// Copies dates, email, approval and lock state from the MembershipUser, and clears both
        /// failure counters on every update. An unknown username changes nothing and raises no
        /// error.
        /// </summary>
        public override void UpdateUser(MembershipUser mUser)
        {
            // might be a login reset or an email change; updates dates, email, approval and lock state
            try
            {
                var user = AuthDBServices.FindUser(Provider.CompanyCodePart(mUser.UserName), Provider.LoginNamePart(mUser.UserName), false);
                if (user != null)
                {
                    user.LastLoginDate = mUser.LastLoginDate;
                    user.LastPasswordChangedDate = mUser.LastPasswordChangedDate;
                    user.EMail = mUser.Email;
                    user.CreationDate = mUser.CreationDate;
                    user.IsApproved = mUser.IsApproved;
                    user.FailedPwdCount = user.FailedPwdAnsCount = 0;
                    user.IsLockedOut = mUser.IsLockedOut;
                    AuthDBServices.UpdateUser(user);
                }
            }
            catch (Exception e)
            {
                EventLogWriter.WriteToApplicationLog(Guid.Empty, "Membership Provider", e, EventLogEntryType.Error, 2007);
                throw;
            }
        }

        /// <summary>
        /// PasswordExpired is treated as a successful login, just like Success. Every other result
        /// returns false. Exceptions are logged with event id 2001 and swallowed, so callers cannot
        /// tell a store failure from bad credentials.
        /// </summary>
        public override bool ValidateUser(string username, string password)
        {
            BusinessRole busRole = null;
            try
            {
                // delegate authentication to the provider
                AuthResult authResult = Provider.ValidateUser(Provider.CompanyCodePart(username), Provider.LoginNamePart(username), password, null, out busRole);
                if (authResult == AuthResult.PasswordExpired || authResult == AuthResult.Success)
                    return true;
            }
            catch (Exception ex)
            {
                EventLogWriter.WriteToApplicationLog(Guid.Empty, "Membership Provider", ex, EventLogEntryType.Error, 2001);
                return false;
            }
            return false;
        }

        #endregion
    }
}
