/*
 * Implements authentication and user administration over the AuthDB tables: users, companies with
 * per-application license records, role definitions with their memberships, and a per-user
 * password history. Every public method opens its own AuthServicePersistence in a using block,
 * loads entities through private lookups such as GetUser and GetCompanyDefinition, changes them
 * and saves before returning, so no database state is held between calls. Login validation takes
 * the instance defaults for retry limit and password lifetime, overrides them with non-zero
 * company settings, counts failed attempts, locks the account past the limit and reports expiry.
 * Password changes reuse that validation and then call SetPassword, which checks and extends a
 * rolling history. Application access is modelled as membership in a role named USERS that is
 * scoped to a company and an application.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Data;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services;
using Garvidor.Common.Services.Authentication.Entities;
using System.Web.Security;
using PasswordStrength = Garvidor.Common.Password.PasswordStrength;
using Garvidor.Common.Configuration;
using Garvidor.Common.Services.Authentication.Resources;
using System.Globalization;
using System.Security.Principal;


namespace Garvidor.Common.Services.Authentication
{
    /// <summary>
    /// Stateless apart from the five settings properties, so one instance can serve many calls;
    /// each operation works inside its own persistence scope.
    /// </summary>
    public class AuthDBAuthenticationProvider : IAuthServiceProvider
    {
        /// <summary>
        /// Role name whose membership grants a user access to an application.
        /// SetCompanyLicenceCount creates it per company and application,
        /// GrantUserAccessToApplication and RevokeUserAccessToApplication edit its members, and
        /// FindApplications and IsUserInApplicationRole read it.
        /// </summary>
        private const String GROUPNAME_USERS = "USERS";

        /// <summary>
        /// Fallback password lifetime in days, used by ValidateUser and BusinessRoleFromUserDef
        /// whenever the company's PasswordValidity is null or zero.
        /// </summary>
        public int PasswordExpireDays { get; set; }
        /// <summary>
        /// Fallback lockout threshold, used when the company's MaxLoginRetryAttempts is null or
        /// zero. CheckUserPassword locks once the failed count exceeds it, so with 5 the sixth
        /// consecutive wrong password locks the account.
        /// </summary>
        public int PasswordAttemptsBeforeLockout { get; set; }
        public int PasswordAttemptWindow { get; set; }
        public int MinRequiredNonAlphanumericCharacters { get; set; }
        public int MinRequiredPasswordLength { get; set; }

        /// <summary>
        /// Defaults apply until a caller assigns the properties; company settings read in
        /// ValidateUser still take priority over the two that it consults.
        /// </summary>
        public AuthDBAuthenticationProvider()
        {
            PasswordAttemptsBeforeLockout = 5;
            PasswordAttemptWindow = 10;
            MinRequiredNonAlphanumericCharacters = 1;
            MinRequiredPasswordLength = 7;
            PasswordExpireDays = 30;
        }

        /// <summary>
        /// Sets a new password without checking the old one; ChangePassword does that check before
        /// calling here. A missing or Deleted user gives UserNotFound, a Suspended one
        /// UserSuspended, and a hash already in the history gives PasswordInHistory. Otherwise it
        /// clears lockout, reactivates Inactive or Locked users, stamps the change date and saves.
        /// </summary>
        public AuthResult SetPassword(string CompanyCode, string UserName, string NewPassword, bool IsTempPassword, bool IsNonExpiring)
        {
            if (String.IsNullOrEmpty(CompanyCode))
                throw new ArgumentException("CompanyCode");
            if (String.IsNullOrEmpty(UserName))
                throw new ArgumentException("UserName");
            if (String.IsNullOrEmpty(NewPassword))
                throw new ArgumentException("NewPassword");
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                // GetUser throws ArgumentException on an empty company or login, but those are
                // already rejected above.
                UserDefinition user = GetUser(ps, CompanyCode, UserName);

                if (user == null || user.Status == AccessStatusEnum.Deleted)
                    return AuthResult.UserNotFound;

                if (user.Status == AccessStatusEnum.Suspended )
                    return AuthResult.UserSuspended;

                // ValidatePasswordHistory loads the user again through AuthDBServices and compares
                // the hash of NewPassword with each stored hash, so a reused password is refused
                // before anything is changed.
                if (!ValidatePasswordHistory(CompanyCode, UserName, NewPassword))
                    return AuthResult.PasswordInHistory;

                // A successful password set also ends any lockout and zeroes the failure counter,
                // the same reset UnlockPassword performs.
                user.IsLockedOut = false;
                user.FailedPwdCount = 0;

                user.Password = PasswordHelper.HashPassword(NewPassword);
                // The database clock is the base from which ValidateUser later measures the
                // password's age.
                user.LastPasswordChangedDate = ps.DatabaseDateTime;

                // A user whose status was never set becomes Active here.
                if (user.IsNull.Status)
                    user.Status = AccessStatusEnum.Active;

                if (IsNonExpiring)
                    user.LastPasswordChangedDate = new DateTime(4000, 12, 1, 12, 0, 0);

                if (user.Status == AccessStatusEnum.Inactive || user.Status == AccessStatusEnum.Locked)
                    user.Status = AccessStatusEnum.Active;

                // Only permanent passwords enter the history. A temporary one instead gets
                // DateTime.MinValue as its change date, which puts its age at hundreds of
                // thousands of days, so the next ValidateUser returns PasswordExpired and the user
                // must choose a new password.
                if (!IsTempPassword) // add the password to the password hostory
                    AddPasswordHashToHistory(CompanyCode, UserName, user.Password);
                else
                    user.LastPasswordChangedDate = DateTime.MinValue;

                // The user was loaded by GetUser together with its PasswordHistory association,
                // and is written back here through SaveEntityGroup.
                ps.SaveEntityGroup(user);

                return AuthResult.Success;
            }
        }

       

        /// <summary>
        /// Changes a password after proving the old one. The private ValidateUser runs with
        /// ignoreLockout true and no application, so a locked-out user who knows the old password
        /// can still change it, and the role check is skipped. A null or empty OldPassword makes
        /// ValidateUser throw ArgumentException.
        /// </summary>
        public AuthResult ChangePassword(String CompanyCode, String UserName, String OldPassword, String NewPassword)
        {
            if (String.IsNullOrEmpty(CompanyCode))
                throw new ArgumentException("CompanyCode");
            if (String.IsNullOrEmpty(UserName))
                throw new ArgumentException("UserName");
            if (String.IsNullOrEmpty(NewPassword))
                throw new ArgumentException("NewPassword");

            BusinessRole busRole = null;

            // A wrong old password here still goes through CheckUserPassword, which increments
            // FailedPwdCount and may lock the account.
            AuthResult authResult = ValidateUser(CompanyCode, UserName, OldPassword, null, out busRole, true);

            // Success and PasswordExpired both mean the old password matched, since expiry is
            // checked only after the password. Any other result, such as InvalidCredentials,
            // UserSuspended or CompanySuspended, is returned unchanged.
            if (authResult != AuthResult.Success &&
                 authResult != AuthResult.PasswordExpired)  // not a password related problem
            {
                return authResult;
            }

            // correct old password entered and password expiration doesn't matter, check new password strength

            if (Password.IsPasswordFormatValid(NewPassword))
                return (SetPassword(CompanyCode, UserName, NewPassword, false, false));
            else
                return AuthResult.InvalidNewPassword;

            
        }

        /// <summary>
        /// Lifts a lockout for a caller who supplies the correct current password. Verification
        /// ignores the lockout flag, and the user is then reloaded and reset in a fresh persistence
        /// scope.
        /// </summary>
        public AuthResult UnlockPassword(String CompanyCode, String UserName, String Password)
        {
            if (String.IsNullOrEmpty(CompanyCode))
                throw new ArgumentException("CompanyCode");
            if (String.IsNullOrEmpty(UserName))
                throw new ArgumentException("UserName");
            if (String.IsNullOrEmpty(Password))
                throw new ArgumentException("NewPassword");

            BusinessRole busRole = null;
            // With ignoreLockout true, the lockout check is skipped, so a Locked user with the
            // right password reaches the expiry check and gets Success or PasswordExpired.
            AuthResult authResult = ValidateUser(CompanyCode, UserName, Password, null, out busRole, true);

            if (authResult != AuthResult.Success &&
                 authResult != AuthResult.PasswordExpired)  // not a password related problem
            {
                return authResult;
            }

            // reset permissions that lose to un-lockout and save

            using (AuthServicePersistence ps = new AuthServicePersistence())
            {

                // Reloaded because ValidateUser worked in its own persistence scope, which is
                // disposed by now.
                UserDefinition user = GetUser(ps, CompanyCode, UserName);

                if (user == null || user.Status == AccessStatusEnum.Deleted)
                    return AuthResult.UserNotFound;

                if (user.Status == AccessStatusEnum.Suspended )
                    return AuthResult.UserSuspended;

                // Clearing the flag, the counter and the Locked status together matters:
                // ValidateUser refuses a login if either IsLockedOut or the Locked status remains.
                user.IsLockedOut = false;
                user.FailedPwdCount = 0;

                if (user.IsNull.Status)
                    user.Status = AccessStatusEnum.Active;

                if (user.Status == AccessStatusEnum.Inactive || user.Status == AccessStatusEnum.Locked)
                    user.Status = AccessStatusEnum.Active;

                ps.SaveEntityGroup(user);

                return AuthResult.Success;
            }
        }

        /// <summary>
        /// Deleted users still count as existing, because GetUser does not filter by status. Empty
        /// arguments make GetUser throw ArgumentException.
        /// </summary>
        public bool UserExists(string CompanyCode, string UserName)
        {
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                return (GetUser(ps, CompanyCode, UserName) != null);
            }
        }

        /// <summary>
        /// A soft delete: the record stays with status Deleted. Because GetUser still finds it,
        /// AddNewUser with the same company and login later returns UserAlreadyExists.
        /// </summary>
        public AuthResult DeleteUser(BusinessRole User)
        {
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                UserDefinition user = GetUser(ps, User.CompanyCode, User.LoginName);

                if (user == null)
                    return AuthResult.UserNotFound;

                user.Status= AccessStatusEnum.Deleted;
                ps.SaveEntity(user);

                return AuthResult.Success;
            }
        }

        /// <summary>
        /// Creates a user in an existing company with status Active, a hashed password, zeroed
        /// counters and IsApproved false. The new entity takes the business role's OBID, so both
        /// objects share one id.
        /// </summary>
        public AuthResult AddNewUser(BusinessRole newUser)
        {
            if (newUser == null)
                throw new ArgumentException("newUser");

            using (AuthServicePersistence ps = new AuthServicePersistence())
            {

                // Lookup is case-insensitive on company and login, so adding "User1" where "user1"
                // exists is refused.
                UserDefinition existingUser = GetUser(ps, newUser.CompanyCode, newUser.LoginName);

                if (existingUser != null)
                    return AuthResult.UserAlreadyExists;

                // retrieve the company definition so we can set the password validity days
                CompanyDefinition companyDef = GetCompanyDefinition(ps, newUser.CompanyCode);
                // A company must exist before its users; AddCompany creates it.
                if (companyDef == null)
                    return AuthResult.CompanyNotFound;

                existingUser = new UserDefinition();

                existingUser.OID.OBID = newUser.OID.OBID;


                existingUser.LoginName = newUser.LoginName;
                existingUser.FirstName = newUser.FirstName;
                existingUser.LastName = newUser.LastName;
                existingUser.CompanyCode = newUser.CompanyCode;
                existingUser.Status = AccessStatusEnum.Active;
                existingUser.Description = newUser.Description;

                existingUser.Password = PasswordHelper.HashPassword(newUser.Password);
                existingUser.EMail = newUser.EMail;

                // The chained assignment zeroes both the password failure counter and
                // FailedPwdAnsCount.
                existingUser.FailedPwdCount = existingUser.FailedPwdAnsCount = 0;
                existingUser.IsLockedOut = false;
                existingUser.CreationDate = ps.DatabaseDateTime;
                existingUser.IsApproved = false;

                // By default the new password counts as expired at once, since its age measured
                // from MinValue exceeds any lifetime, so the first login returns PasswordExpired.
                existingUser.LastPasswordChangedDate = DateTime.MinValue;

                // When the caller asks for a future expiry, the change date is backdated so that
                // change date plus company validity equals it. For example, with validity 30 and
                // expiry 10 days from now, the change date becomes 20 days ago, and
                // BusinessRoleFromUserDef recomputes the same expiry.
                if (!newUser.IsNull.PasswordExpiry && newUser.PasswordExpiry > ps.DatabaseDateTime)
                {
                    existingUser.LastPasswordChangedDate = newUser.PasswordExpiry - new TimeSpan(companyDef.PasswordValidity, 0, 0, 0); // back up by how many days the password is valids
                }

                ps.SaveEntity(existingUser);

                return AuthResult.Success;
            }
        }

        /// <summary>
        /// Public login check; lockout is always enforced on this path.
        /// </summary>
        public AuthResult ValidateUser(string CompanyCode, string UserName, string Password, string Application, out BusinessRole busRole)
        {
            return ValidateUser(CompanyCode, UserName, Password, Application, out busRole, false);
        }

        /// <summary>
        /// Checks run in a fixed order: user existence, lockout unless ignored, Suspended, Deleted,
        /// company lookup and overrides, company status, password, application role, expiry. Only a
        /// full pass records the login time and zeroes the failure counter.
        /// </summary>
        private AuthResult ValidateUser(string CompanyCode, string UserName, string password, string Application, out BusinessRole busRole, bool ignoreLockout)
        {
            if (String.IsNullOrEmpty(CompanyCode))
                throw new ArgumentException("CompanyCode");
            if (String.IsNullOrEmpty(UserName))
                throw new ArgumentException("UserName");
            if (String.IsNullOrEmpty(password))
                throw new ArgumentException("Password");
            // The out parameter is cleared first so that every early return, and every exception,
            // leaves it null.
            busRole = null;

            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                UserDefinition user = GetUser(ps, CompanyCode, UserName);

                if (user == null)
                    return AuthResult.UserNotFound;

                // Either the flag or the Locked status blocks login, so both must be cleared to
                // unlock.
                if ((user.IsLockedOut || user.Status == AccessStatusEnum.Locked) && !ignoreLockout)
                    return AuthResult.AccountLockedOut;

                if (user.Status == AccessStatusEnum.Suspended)
                    return AuthResult.UserSuspended;

                if (user.Status == AccessStatusEnum.Deleted)
                    return AuthResult.UserNotFound;

                // set the default password attempt count
                int passwordExpireDays = this.PasswordExpireDays;
                int passwordAttemptsBeforeLockout = PasswordAttemptsBeforeLockout;

                // we also need to take into account the company setting for passwords, so we set them at this level here and pass them on.
                CompanyDefinition companyDefinition = GetCompanyDefinition(ps, CompanyCode);
                // A missing company throws AuthenticationException here instead of returning
                // CompanyNotFound.
                if (companyDefinition == null)
                    throw new AuthenticationException(string.Format("Could not retrieve company definition for company {0}", CompanyCode));

                // Company values override the instance defaults only when set and non-zero. For
                // example, MaxLoginRetryAttempts 3 locks on the fourth failure, while 0 keeps the
                // default of 5.
                if (!companyDefinition.IsNull.MaxLoginRetryAttempts && companyDefinition.MaxLoginRetryAttempts != 0)
                    passwordAttemptsBeforeLockout = companyDefinition.MaxLoginRetryAttempts;
                if (!companyDefinition.IsNull.PasswordValidity && companyDefinition.PasswordValidity != 0)
                    passwordExpireDays = companyDefinition.PasswordValidity;

                // Company status is checked only when set, and only Deleted and Suspended block
                // login; an Inactive or Locked company does not.
                if (!companyDefinition.IsNull.Status)
                {
                    if (companyDefinition.Status == AccessStatusEnum.Deleted)
                        return AuthResult.CompanyNotFound;
                    if (companyDefinition.Status == AccessStatusEnum.Suspended)
                        return AuthResult.CompanySuspended;
                }

                // The password is checked before the application and expiry checks, so wrong
                // passwords are counted even for users without access to the application.
                AuthResult authCheck = CheckUserPassword(password, ps, user, passwordAttemptsBeforeLockout);

                if (authCheck != AuthResult.Success)
                    return authCheck;

                // The business role is filled before the permission and expiry checks, so callers
                // receive it along with InsufficientPermission or PasswordExpired.
                busRole = BusinessRoleFromUserDef(user);

                // The application check runs only when a name is given; ChangePassword and
                // UnlockPassword pass null.
                if (!String.IsNullOrEmpty(Application) && !IsUserInApplicationRole(CompanyCode, user.OBID, Application))
                    return AuthResult.InsufficientPermission;

               // Age is measured against the local clock. With a lifetime of 30, a password
               // changed 31 days ago gives PasswordExpired, and the return comes before the login
               // date and failure reset below, so those are left unchanged.
               if ((DateTime.Now - user.LastPasswordChangedDate).TotalDays > passwordExpireDays)
                    return AuthResult.PasswordExpired;

                // Update last login and clear any existing lockout
                user.LastActivityDate = user.LastLoginDate = ps.DatabaseDateTime;
                // A full success resets the failure streak, so lockout counts only consecutive
                // failures between successful logins.
                user.FailedPwdCount = 0;
                ps.SaveEntity(user);
            }
            return AuthResult.Success;
        }

        /// <summary>
        /// Compares the hash of the supplied password with the stored hash. On a mismatch it
        /// increments FailedPwdCount, locks the account when the count exceeds
        /// companyMaxPasswordAttempts, and saves in either case.
        /// </summary>
        private AuthResult CheckUserPassword(string password, AuthServicePersistence ps, UserDefinition user, int companyMaxPasswordAttempts)
        {
            if (string.Compare(PasswordHelper.HashPassword(password), user.Password) != 0)
            {
                user.FailedPwdCount++;

                // With a limit of 5, failures 1 to 5 return InvalidCredentials and failure 6 sets
                // Locked status and the flag.
                if (user.FailedPwdCount > companyMaxPasswordAttempts)
                {
                    user.Status = AccessStatusEnum.Locked;
                    user.IsLockedOut = true;
                } 

                ps.SaveEntity(user);

                // The result depends on the flag as it now stands, so a user already locked out
                // and checked with ignoreLockout true gets AccountLockedOut for a wrong password
                // rather than InvalidCredentials.
                return (user.IsLockedOut ? AuthResult.AccountLockedOut : AuthResult.InvalidCredentials);
            }
            return AuthResult.Success; 
        }

        /// <summary>
        /// Refuses a company code that already exists, compared case-insensitively, and delegates
        /// creation to AuthDBServices.CreateCompanyDefinition. A null result from that call is
        /// reported as InvalidBusinessRoleSpecification.
        /// </summary>
        public AuthResult AddCompany(BusinessRole newCompany)
        {
            if (newCompany == null)
                throw new ArgumentNullException("newCompany");

            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                CompanyDefinition companyDefinition = GetCompanyDefinition(ps, newCompany.CompanyCode);
                if (companyDefinition != null)
                    return AuthResult.CompanyAlreadyExists;

                companyDefinition = AuthDBServices.CreateCompanyDefinition(Guid.Empty, newCompany);

                if (companyDefinition != null)
                    return AuthResult.Success;
                else
                    return AuthResult.InvalidBusinessRoleSpecification;
            }
        }

        public AuthResult SetCompanyLicenceCount(String CompanyCode, String Application, int NumberOfLicences)
        {
            // DateTime.MinValue as the effective date means "now", and ChangedBy is left null.
            return SetCompanyLicenceCount(CompanyCode, Application, NumberOfLicences, DateTime.MinValue, null);
        }

        /// <summary>
        /// Records a new license count by adding a new CompanyLicense record rather than editing
        /// one; GetEffectiveLicenseCount later picks the latest record already in force. Also makes
        /// sure the company's USERS role for the application exists, so
        /// GrantUserAccessToApplication can work.
        /// </summary>
        public AuthResult SetCompanyLicenceCount(String CompanyCode, String Application, int NumberOfLicences, DateTime EffectiveDate, String ChangedBy)
        {
            if (string.IsNullOrEmpty(CompanyCode))
                throw new ArgumentException("CompanyCode");
            if (string.IsNullOrEmpty(Application))
                throw new ArgumentException("Application");
            int currentLicenseCount = 0;
            int activeLicCount = 0;
            // The short-circuit compares with the count in force at the database's current time,
            // even when EffectiveDate is in the future. A current count of 0 yields
            // CompanyHasNoApplicationAccess, not Success, so a request for 0 still adds a record.
            AuthResult licResult = GetCompanyLicenseCount(CompanyCode, Application, out currentLicenseCount, out activeLicCount);
            if (licResult == AuthResult.Success && NumberOfLicences == currentLicenseCount)
                return AuthResult.Success;

            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                CompanyDefinition coDef = GetCompanyDefinition(ps, CompanyCode);

                if (coDef == null)
                    return AuthResult.CompanyNotFound;

                // The role is created scoped to this company; CreateRoleDefinition returns false
                // without change if it already exists.
                RoleDefinition roleDef = GetRoleDefinition(CompanyCode, Application, GROUPNAME_USERS);

                if (roleDef == null)
                    CreateRoleDefinition(CompanyCode, Application, GROUPNAME_USERS);

                CompanyLicense license;

                // The database time is rebuilt from whole seconds, dropping the fraction, so the
                // equality test below and the one-second back-off work on whole seconds.
                if (EffectiveDate == DateTime.MinValue)
                {
                    DateTime currentDatabaseTime = ps.DatabaseDateTime;
                    EffectiveDate = new DateTime(currentDatabaseTime.Year, currentDatabaseTime.Month, currentDatabaseTime.Day,
                                                            currentDatabaseTime.Hour, currentDatabaseTime.Minute, currentDatabaseTime.Second);
                }

                // check for a license on this effective date, and change it
                foreach (CompanyLicense lic in coDef.CompanyLicense)
                {
                    // An earlier record with exactly this start moves back one second so the new
                    // record is later and wins. For example, an existing record at 10:00:00
                    // becomes 09:59:59 when a new one is added at 10:00:00. The loop checks every
                    // license of the company, whatever its application.
                    if (lic.ValidFrom == EffectiveDate)
                        lic.ValidFrom = EffectiveDate - new TimeSpan(0, 0, 1); // go back one second
                }

                // Note: New versions of the license record are created when new licenses are added. If a previous license
                //          count was increased to 5 and an existing license count of 5 is already effective, then a new license
                //          set to 5 becomes effective on the new date anyway.

                license = (CompanyLicense)coDef.AddAssociated("CompanyLicense");
                // AddAssociated creates the record under the company definition, and it is filled
                // in here.
                license.LicenseCount = NumberOfLicences;
                license.ValidFrom = EffectiveDate == DateTime.MinValue ? ps.DatabaseDateTime : EffectiveDate;
                license.ChangedBy = ChangedBy;
                license.ApplicationName = Application;

                // Saves the company together with its licenses, including any shifted ValidFrom
                // values and the new record.
                ps.SaveEntityGroup(coDef);

                return AuthResult.Success;
            }
        }

        /// <summary>
        /// Counts the users of the company who may use the application. Returns CompanyNotFound,
        /// leaving the count at 0, when the company does not exist.
        /// </summary>
        public AuthResult GetCompanyActiveLicenseCount(String companyCode,String application,out int activeLicenseCount)
        {
            activeLicenseCount = 0;
            if (string.IsNullOrEmpty(companyCode))
                throw new ArgumentException("CompanyCode");
            if (string.IsNullOrEmpty(application))
                throw new ArgumentException("Application");

            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                CompanyDefinition coDef = GetCompanyDefinition(ps, companyCode);
                if (coDef == null)
                    return AuthResult.CompanyNotFound;


                // Counts users with Active or Locked status who belong to any role of this company
                // and application, not only USERS. Company and application names are compared
                // case-insensitively. Each user is counted once even if they hold several such
                // roles, and Suspended, Inactive and Deleted users are not counted.
                activeLicenseCount = Convert.ToInt32(ps.ExecuteScalar("select count(*) from userdefinition where status_fk in (:active, :locked) and obid in \r\n              (select userdefinition_fk from rolemembership where roledefinition_fk in \r\n                (select obid from RoleDefinition where UPPER(companyCode)=UPPER(:companyCode) and UPPER(applicationName)=UPPER(:appName)))", new string[] {"active", "locked", "companyCode", "appName" }, new object[] { (int)AccessStatusEnum.Active, (int)AccessStatusEnum.Locked, companyCode, application }));

                return AuthResult.Success;
            }
        }

        /// <summary>
        /// Returns the licensed count in force now and the number of active users. When no license
        /// is in force, or the count is 0, it returns CompanyHasNoApplicationAccess with the active
        /// count left at 0.
        /// </summary>
        public AuthResult GetCompanyLicenseCount(string companyCode, string application, out int licenseCount, out int activeLicenseCount)
        {
            licenseCount = 0;
            activeLicenseCount = 0;
            if (string.IsNullOrEmpty(companyCode))
                throw new ArgumentException("CompanyCode");
            if (string.IsNullOrEmpty(application))
                throw new ArgumentException("Application");

            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                CompanyDefinition companyDefinition = GetCompanyDefinition(ps, companyCode);
                if (companyDefinition == null)
                    return AuthResult.CompanyNotFound;

                // retrieve the effective company license that is valid today and return it
                licenseCount = GetEffectiveLicenseCount(companyDefinition.CompanyLicense, application, ps.DatabaseDateTime);

                if (licenseCount == 0)
                    return AuthResult.CompanyHasNoApplicationAccess;
            }

            // The active count is fetched in a second persistence scope, once the licensed count
            // is known to be non-zero.
            return GetCompanyActiveLicenseCount(companyCode, application, out activeLicenseCount);
        }



        
        /// <summary>
        /// Picks the count of the latest record for the application, matched case-insensitively,
        /// whose ValidFrom is not after currentDate. For example, records starting on day 1 (5),
        /// day 30 (8) and day 90 (10), read on day 60, give 8. Undated records count only while
        /// latestDateFound still holds MinValue. With no match the result is 0.
        /// </summary>
        private int GetEffectiveLicenseCount(EntityList<CompanyLicense> entityList, string application, DateTime currentDate)
        {
            int licenceCount = 0;
            DateTime latestDateFound = DateTime.MinValue;
            foreach (CompanyLicense license in entityList)
            {
                // we only retrieve the license count for the latest valid license starting before now and for the application
                if (string.Compare(application, license.ApplicationName, true) == 0)
                {
                    if ((license.IsNull.ValidFrom && latestDateFound == DateTime.MinValue) ||
                        ((!license.IsNull.ValidFrom && license.ValidFrom > latestDateFound) && license.ValidFrom <= currentDate))
                    {
                        licenceCount = license.LicenseCount;
                        latestDateFound = license.ValidFrom;
                    }
                }
                // if the applications are different then we ignore this license
            }
            return licenceCount;
        }

        /// <summary>
        /// Creates the role only if no role with the same application, name and company exists, and
        /// returns true when it creates one. A null or empty company code leaves CompanyCode unset,
        /// which makes an application-level role.
        /// </summary>
        public bool CreateRoleDefinition(String CompanyCode, String Application, String RoleName)
        {
            if (!RoleExists(Application, RoleName, CompanyCode)) // doesn't exist...
            {
                using (AuthServicePersistence ps = new AuthServicePersistence())
                {
                    RoleDefinition roleDef = new RoleDefinition();
                    if (!String.IsNullOrEmpty(CompanyCode))
                        roleDef.CompanyCode = CompanyCode;
                    roleDef.ApplicationName = Application;
                    roleDef.RoleName = RoleName;
                    ps.SaveEntity(roleDef);
                }
                return true;
            }
            else                                             // exists
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the first application-level role (no company) with this name and application.
        /// The role is loaded together with its RoleMembership association and saved as a group
        /// after Delete(). Does nothing when none matches.
        /// </summary>
        internal void DeleteRoleDefintion(String ApplicationName, String RoleName)
        {

            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                EntityList<RoleDefinition> roles = (EntityList<RoleDefinition>)ps.Search("UPPER(rolename)=UPPER(:rolename) and companycode is null and UPPER(ApplicationName)=UPPER(:appname)", null, typeof(RoleDefinition), new String[] { "RoleMembership" }, new String[] { "roleName", "appname" }, new Object[] { RoleName, ApplicationName }, 0);
                if (roles.Count > 0)
                {
                    RoleDefinition roleDef = roles[0];
                    roleDef.Delete();
                    ps.SaveEntityGroup(roleDef);
                }
            }
        }

        /// <summary>
        /// A null company code searches application-level roles (company null); any other value,
        /// including empty, searches roles of that company. All comparisons are case-insensitive,
        /// and the first match is returned.
        /// </summary>
        internal RoleDefinition GetRoleDefinition(String CompanyCode, String Application, String RoleName)
        {
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                EntityList<RoleDefinition> roles = null;
                if (CompanyCode == null)
                {
                    roles = (EntityList<RoleDefinition>)ps.Search("UPPER(ApplicationName) = UPPER(:appName) and UPPER(Rolename)=UPPER(:roleName) and companycode is null", null, typeof(RoleDefinition), new String[] { "appName", "rolename" }, new Object[] { Application, RoleName }, 0);
                }
                else
                {
                    roles = (EntityList<RoleDefinition>)ps.Search("UPPER(CompanyCode) = UPPER(:cocode) AND UPPER(ApplicationName) = UPPER(:appName) and UPPER(Rolename)=UPPER(:roleName)", null, typeof(RoleDefinition), new String[] { "cocode", "appName", "rolename" }, new Object[] { CompanyCode, Application, RoleName }, 0);
                }
                if (roles.Count > 0)
                    return roles[0];
            }
            return null;
        }

        /// <summary>
        /// Uppercases the code in .NET and compares it with the uppercased column, so lookups
        /// ignore case. Also loads the CompanyLicense association that the license methods read.
        /// Throws ArgumentException on an empty code.
        /// </summary>
        private CompanyDefinition GetCompanyDefinition(AuthServicePersistence ps, String CompanyCode)
        {
            if (String.IsNullOrEmpty(CompanyCode))
                throw new ArgumentException("CompanyCode");

            EntityList<CompanyDefinition> companies = (EntityList<CompanyDefinition>)ps.Search("UPPER(CompanyCode) = :companyCode", null, typeof(CompanyDefinition), new String[] { "CompanyLicense" }, new String[] { "companyCode" }, new Object[] { CompanyCode.ToUpper() }, 0);

            if (companies.Count > 0)
                return companies[0];

            return null;
        }

        /// <summary>
        /// Gives a user access by making them a member of the company's USERS role for the
        /// application. Returns CompanyHasNoApplicationAccess when that role has not been created
        /// by SetCompanyLicenceCount. Licence counts are not checked here.
        /// </summary>
        public AuthResult GrantUserAccessToApplication(String CompanyCode, String UserName, String ApplicationName)
        {
            RoleDefinition roleDef = GetRoleDefinition(CompanyCode, ApplicationName, GROUPNAME_USERS);

            if (roleDef == null)
                return AuthResult.CompanyHasNoApplicationAccess;

            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                UserDefinition user = GetUser(ps, CompanyCode, UserName);

                if (user == null)
                    return AuthResult.UserNotFound;

                // Calling this twice is harmless: an existing membership is left alone, so no
                // duplicate row is created.
                EntityList<RoleMembership> roleMembers = (EntityList<RoleMembership>)ps.Search("userdefinition_fk=:userDefId AND roledefinition_fk=:roleDefId", null, typeof(RoleMembership), new String[] { "userDefId", "roleDefId" }, new Object[] { user.OBID, roleDef.OBID }, 0);

                if (roleMembers.Count == 0)
                {
                    RoleMembership newMembership = (RoleMembership)roleDef.AddAssociated("RoleMembership");

                    newMembership.UserDefinition = user;

                    // The new membership is marked with the Add entity state before SaveEntity is
                    // called.
                    newMembership.PersistenceHelper.RestoreState(Entity.EntityState.Add);

                    ps.SaveEntity(newMembership);
                }
                return AuthResult.Success;
            }
        }

        /// <summary>
        /// Removes the first USERS-role membership for the user, and returns Success even when
        /// there was none.
        /// </summary>
        public AuthResult RevokeUserAccessToApplication(String CompanyCode, String UserName, String ApplicationName)
        {
            RoleDefinition roleDef = GetRoleDefinition(CompanyCode, ApplicationName, GROUPNAME_USERS);

            if (roleDef == null)
                return AuthResult.CompanyHasNoApplicationAccess;

            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                UserDefinition user = GetUser(ps, CompanyCode, UserName);

                if (user == null)
                    return AuthResult.UserNotFound;

                EntityList<RoleMembership> roleMembers = (EntityList<RoleMembership>)ps.Search("userdefinition_fk=:userDefId AND roledefinition_fk=:roleDefId", null, typeof(RoleMembership), new String[] { "userDefId", "roleDefId" }, new Object[] { user.OBID, roleDef.OBID }, 0);

                if (roleMembers.Count > 0)
                {
                    RoleMembership roleMembership = roleMembers[0];
                    roleMembership.Delete();
                    ps.SaveEntity(roleMembership);
                }
                return AuthResult.Success;
            }
        }
        /// <summary>
        ///  Removes user from a specified non-company role
        /// </summary>
        /// <param name="br">BusinessRole of the user to be removed from the group</param>
        /// <param name="applicationName">Application of the group</param>
        /// <param name="roleName">Name of the group</param>
        /// <returns>Whether the user has been removed from the group or not</returns>
        public Boolean RemoveUserFromRole(BusinessRole br, String applicationName, String roleName)
        {
            // A null company selects the application-level role of that name.
            RoleDefinition roleDef = GetRoleDefinition(null, applicationName, roleName);
            if (roleDef == null)
                return false;
            return RemoveRoleMembership(br, roleDef);
        }

        /// <summary>
        /// Looks up the role in the user's own company.
        /// </summary>
        public Boolean RemoveUserFromCompanyLocalRole(BusinessRole br, String applicationName, String roleName)
        {
            RoleDefinition roleDef = GetRoleDefinition(br.CompanyCode, applicationName, roleName);
            if (roleDef == null)
                return false;
            return RemoveRoleMembership(br, roleDef);
        }

        /// <summary>
        /// Deletes the first membership linking the user's OBID to the role; returns false when
        /// there is none.
        /// </summary>
        static private Boolean RemoveRoleMembership(BusinessRole br, RoleDefinition roleDef)
        {
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                EntityList<RoleMembership> roleMembers = (EntityList<RoleMembership>)ps.Search("userdefinition_fk=:userDefId AND roledefinition_fk=:roleDefId", null, typeof(RoleMembership), new String[] { "userDefId", "roleDefId" }, new Object[] { br.OBID, roleDef.OBID }, 0);

                if (roleMembers.Count > 0)
                {
                    RoleMembership roleMembership = roleMembers[0];
                    roleMembership.Delete();
                    ps.SaveEntity(roleMembership);

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same as the three-argument overload, but the role's company is given explicitly and may
        /// differ from the user's own.
        /// </summary>
        public Boolean RemoveUserFromCompanyLocalRole(BusinessRole br, String applicationName, String roleName, String companyCode)
        {
            RoleDefinition roleDef = GetRoleDefinition(companyCode, applicationName, roleName);
            if (roleDef == null)
                return false;
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                EntityList<RoleMembership> roleMembers = (EntityList<RoleMembership>)ps.Search("userdefinition_fk=:userDefId AND roledefinition_fk=:roleDefId", null, typeof(RoleMembership), new String[] { "userDefId", "roleDefId" }, new Object[] { br.OBID, roleDef.OBID }, 0);

                if (roleMembers.Count > 0)
                {
                    RoleMembership roleMembership = roleMembers[0];
                    roleMembership.Delete();

                    ps.SaveEntity(roleMembership);

                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Checks only application-level roles, those without a company.
        /// </summary>
        public Boolean RoleExists(String applicationName, String roleName)
        {
            return (GetRoleDefinition(null, applicationName, roleName) != null);
        }

        public Boolean RoleExists(String applicationName, String roleName, string companyCode)
        {
            return (GetRoleDefinition(companyCode, applicationName, roleName) != null);
        }


        /// <summary>
        /// Lists the applications for which the user belongs to a USERS role, whatever the role's
        /// company. The role name is compared exactly, not uppercased, and the dictionary removes
        /// repeated application names, compared exactly.
        /// </summary>
        public List<String> FindApplications(BusinessRole user)
        {
            Dictionary<String, String> roleApps = new Dictionary<string, string>();

            using (AuthServicePersistence ps = new AuthServicePersistence())
            {

                EntityList<RoleDefinition> roles = (EntityList<RoleDefinition>)ps.SearchDistinct("obid in (select roledefinition_fk from rolemembership where userdefinition_fk=:userId) and rolename=:specialGroupName", new String[] { "applicationName" }, null, typeof(RoleDefinition), new String[] { "userId", "specialGroupName" }, new Object[] { user.OBID, GROUPNAME_USERS }, 0);
                foreach (RoleDefinition roleDef in roles)
                {
                    if (!roleApps.ContainsKey(roleDef.ApplicationName))
                        roleApps.Add(roleDef.ApplicationName, roleDef.ApplicationName);
                }
                
            }

            return new List<String>(roleApps.Values);
        }

        /// <summary>
        /// Returns the application-level roles of an application as groups, each carrying the
        /// role's OID and name.
        /// </summary>
        public GroupDefinition[] GetAllGroups(string applicationName)
        {
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                EntityList<RoleDefinition> roleDefs = (EntityList<RoleDefinition>)ps.Search("UPPER(ApplicationName)=UPPER(:appname) and companycode is null", null, typeof(RoleDefinition), new String[] { "appname" }, new Object[] { applicationName }, 0);
                var roleDefArray = new List<GroupDefinition>();
                foreach (RoleDefinition roleDef in roleDefs)
                {
                    GroupDefinition groupDef = new GroupDefinition();
                    groupDef.OID.CopyFrom(roleDef.OID);
                    groupDef.Name = roleDef.RoleName;
                    roleDefArray.Add(groupDef);
                }
                return roleDefArray.ToArray();
            }
        }

        /// <summary>
        /// The groups of the AuthDB are the application groups (role definitions without a company);
        /// the parent is the application they belong to.
        /// </summary>
        public GroupDefinition[] GetGroups(string Parent)
        {
            return GetAllGroups(Parent);
        }

        /// <summary>
        /// Finds users by company name (the company description), company code, login name and full name,
        /// each a LIKE pattern where '*' stands for any text, and by an application they have access to.
        /// Empty criteria are ignored; the AuthDB keeps no site ids, so SiteID cannot narrow the search.
        /// </summary>
        public BusinessRole[] FindBusinessRoles(string CompanyName, string SiteID, string CompanyCode, string UserName, string FullName, string ApplicationName)
        {
            // Each non-empty criterion adds one condition, and the conditions are joined with AND.
            // For example, UserName "jo*" with FullName "*smith" becomes LoginName LIKE "jo%" and
            // first name plus space plus last name LIKE "%smith", both matched case-insensitively.
            // With no criteria every user is read, ordered by company code and login.
            List<String> where = new List<String>();
            List<String> names = new List<String>();
            List<Object> values = new List<Object>();
            AddLikeCriterion(where, names, values, "UPPER(CompanyCode) LIKE UPPER(:companyCode)", "companyCode", CompanyCode);
            AddLikeCriterion(where, names, values, "UPPER(LoginName) LIKE UPPER(:userName)", "userName", UserName);
            AddLikeCriterion(where, names, values, "UPPER(FirstName || ' ' || LastName) LIKE UPPER(:fullName)", "fullName", FullName);
            // The company name is matched against CompanyDefinition.Description through a subquery
            // on company code.
            AddLikeCriterion(where, names, values, "UPPER(CompanyCode) IN (SELECT UPPER(CompanyCode) FROM CompanyDefinition WHERE UPPER(Description) LIKE UPPER(:companyName))", "companyName", CompanyName);

            List<BusinessRole> busRoles = new List<BusinessRole>();
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                // Names and values become null when empty, matching the null filter.
                EntityList<UserDefinition> users = (EntityList<UserDefinition>)ps.Search(where.Count == 0 ? null : String.Join(" AND ", where.ToArray()), "CompanyCode,LoginName", typeof(UserDefinition),
                    null, names.Count == 0 ? null : names.ToArray(), values.Count == 0 ? null : values.ToArray(), 0);
                foreach (UserDefinition user in users)
                {
                    // Deleted users are dropped in memory. The application filter then runs one
                    // role lookup per remaining user.
                    if (user.Status == AccessStatusEnum.Deleted)
                        continue;
                    if (!String.IsNullOrEmpty(ApplicationName) && !IsUserInApplicationRole(user.CompanyCode, user.OBID, ApplicationName))
                        continue;
                    busRoles.Add(BusinessRoleFromUserDef(user));
                }
            }
            return busRoles.ToArray();
        }

        /// <summary>
        /// Only '*' is converted to '%'. A '%' or '_' typed by the caller keeps its LIKE meaning.
        /// </summary>
        private static void AddLikeCriterion(List<String> where, List<String> names, List<Object> values, String criterion, String name, String pattern)
        {
            if (String.IsNullOrEmpty(pattern))
                return;
            where.Add(criterion);
            names.Add(name);
            values.Add(pattern.Replace('*', '%'));
        }

        /// <summary>
        /// True when the user belongs to the named role of their own company for the application.
        /// Role name and application are compared case-insensitively, the company code exactly.
        /// </summary>
        public Boolean IsMemberOfGroup(BusinessRole user, String Application, String GroupName)
        {
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                EntityList<RoleDefinition> roleDefs = (EntityList<RoleDefinition>)ps.SearchDistinct("obid in (select roledefinition_fk from rolemembership where userdefinition_fk=:userId) and UPPER(rolename)=UPPER(:groupName) and UPPER(applicationname)=UPPER(:applicationName) and companycode=:companyCode", new string[] { "rolename", "applicationName", "companyCode" }, null, typeof(RoleDefinition), new String[] { "userId", "groupName", "applicationName", "companyCode" }, new Object[] { user.OBID, GroupName, Application, user.CompanyCode }, 0);
                return roleDefs.Count > 0;
            }
        }
        /// <summary>
        /// Same test against the application-level role (no company).
        /// </summary>
        public Boolean IsMemberOfAppGroup(BusinessRole user, String Application, String GroupName)
        {
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                EntityList<RoleDefinition> roleDefs = (EntityList<RoleDefinition>)ps.SearchDistinct("obid in (select roledefinition_fk from rolemembership where userdefinition_fk=:userId) and UPPER(rolename)=UPPER(:groupName) and UPPER(applicationname)=UPPER(:applicationName) and companycode is null", new string[] { "RoleName" }, null, typeof(RoleDefinition), new String[] { "userId", "groupName", "applicationName" }, new Object[] { user.OBID, GroupName, Application }, 0);
                return roleDefs.Count > 0;
            }
        }
        /// <summary>
        /// Same test against a global role that has neither application nor company.
        /// </summary>
        public Boolean IsMemberOfGlobalGroup(BusinessRole user, String GroupName)
        {
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                EntityList<RoleDefinition> roleDefs = (EntityList<RoleDefinition>)ps.SearchDistinct("obid in (select roledefinition_fk from rolemembership where userdefinition_fk=:userId) and UPPER(rolename)=UPPER(:groupName) and applicationname is null and companycode is null", new string[] { "RoleName" }, null, typeof(RoleDefinition), new String[] { "userId", "groupName" }, new Object[] { user.OBID, GroupName }, 0);
                return roleDefs.Count > 0;
            }
        }

        /// <summary>
        /// Adds the user to a role of their own company. Returns false when they already belong to
        /// it or the role does not exist. Only the user's OBID is set on the association key, so
        /// the user entity is not loaded.
        /// </summary>
        public Boolean AddUserToCompanyLocalRole(BusinessRole user, String applicationName, String roleName)
        {
            if (!IsMemberOfGroup(user, applicationName, roleName))
            {
                RoleDefinition roleDefinition = GetRoleDefinition(user.CompanyCode, applicationName, roleName);
                if (roleDefinition == null)
                    return false;
                RoleMembership roleMembership = (RoleMembership)roleDefinition.AddAssociated("RoleMembership");

                roleMembership.Associated["UserDefinition"].AssociationKey.OBID = user.OBID;
                roleMembership.PersistenceHelper.RestoreState(Entity.EntityState.Add, true);
                using (AuthServicePersistence ps = new AuthServicePersistence())
                {
                    ps.SaveEntity(roleMembership);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same as AddUserToCompanyLocalRole, but for the application-level role.
        /// </summary>
        public Boolean AddUserToRole(BusinessRole user, String applicationName, String roleName)
        {
            if (!IsMemberOfAppGroup(user, applicationName, roleName))
            {
                RoleDefinition roleDefinition = GetRoleDefinition(null, applicationName, roleName);
                if (roleDefinition == null)
                    return false;
                RoleMembership roleMembership = (RoleMembership)roleDefinition.AddAssociated("RoleMembership");

                roleMembership.Associated["UserDefinition"].AssociationKey.OBID = user.OBID;
                roleMembership.PersistenceHelper.RestoreState(Entity.EntityState.Add, true);
                using (AuthServicePersistence ps = new AuthServicePersistence())
                {
                    ps.SaveEntity(roleMembership);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        internal String LoginNamePart(String username)
        {
            string[] userArray = username.Split(new char[] { '\\', '/' });

            if (userArray.Length > 0)
                return userArray[userArray.Length - 1];

            throw new AuthenticationException(string.Format("Username {0} is invalid or not of the correct format", username));
        }

        /// <summary>
        /// Requires exactly one separator: "CO1/user1" gives "CO1", while "user1" or "a/b/c" throws
        /// AuthenticationException.
        /// </summary>
        internal String CompanyCodePart(String username)
        {
            string[] userArray = username.Split(new char[] { '\\', '/' });

            if (userArray.Length == 2)
                return userArray[0];

            throw new AuthenticationException(string.Format("Username {0} is invalid or not of the correct format", username));
        }
        
        /// <summary>
        /// Deleted users are returned as well, with their Deleted status; null only when no record
        /// exists.
        /// </summary>
        public BusinessRole GetBusinessRole(String companyCode, String loginName)
        {
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                UserDefinition userDef = GetUser(ps, companyCode, loginName);

                if (userDef != null)
                    return BusinessRoleFromUserDef(userDef);

                return null;
            }
        }

        /// <summary>
        /// Null when the user does not exist; otherwise the same application-level groups as the
        /// BusinessRole overload.
        /// </summary>
        public GroupDefinition[] GetGroupMembership(String companyCode, String loginName, String Application)
        {
            BusinessRole user = GetBusinessRole(companyCode, loginName);

            if (user != null)
                return GetGroupMembership(user, Application);

            return null;
        }

        /// <summary>
        /// Lists the application-level roles of the application, those without a company, that the
        /// user belongs to. Company-scoped roles are left out.
        /// </summary>
        public GroupDefinition[] GetGroupMembership(BusinessRole user, String Application)
        {

            List<GroupDefinition> groupDefArray = new List<GroupDefinition>();

            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                EntityList<RoleDefinition> roleDefs = (EntityList<RoleDefinition>)ps.SearchDistinct("obid in (select roledefinition_fk from rolemembership where userdefinition_fk=:userId) and UPPER(applicationname)=UPPER(:applicationName) and companycode is null", new string[] { "roleName", "applicationname" }, null, typeof(RoleDefinition), new String[] { "userId", "applicationName" }, new Object[] { user.OBID, Application }, 0);

                foreach (RoleDefinition roleDef in roleDefs)
                {
                    GroupDefinition groupDef = new GroupDefinition();
                    groupDef.Name = roleDef.RoleName;
                    groupDef.OID.CopyFrom(roleDef.OID);
                    groupDefArray.Add(groupDef);
                }
            }
            return groupDefArray.ToArray();
        }

        /// <summary>
        /// Returns the members of a company-scoped role. The query joins memberships (alias RM) and
        /// their users (alias UD), so each membership arrives with its UserDefinition loaded. Only
        /// the first matching role is read, and deleted users are not filtered out.
        /// </summary>
        public BusinessRole[] GetGroupMembers(String Application, String GroupName, string CompanyCode)
        {
            List<BusinessRole> busRoles = new List<BusinessRole>();

            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                EntityQuery query = new EntityQuery(typeof(RoleDefinition), "UPPER(ApplicationName)=UPPER(:appName) and UPPER(RoleName)=UPPER(:rolename) and upper(companycode)=upper(:companycode)", new String[] { "appName", "rolename", "companycode" }, new Object[] { Application, GroupName,CompanyCode });

                query.AddAssociation(new QueryAssociation(typeof(RoleDefinition), null, "RoleMembership", "RM"));
                query.AddAssociation(new QueryAssociation(typeof(UserDefinition), "RM", "UserDefinition", "UD"));

                EntityList<RoleDefinition> roleDefs = (EntityList<RoleDefinition>)ps.ExecuteQuery(query);

                if (roleDefs.Count > 0)
                {
                    RoleDefinition roleDef = roleDefs[0];
                    foreach (RoleMembership member in roleDef.RoleMembership) 
                        busRoles.Add(BusinessRoleFromUserDef(member.UserDefinition));
                }
            }
       
            return busRoles.ToArray();
        }
        /// <summary>
        /// Same as the three-argument overload, but for the application-level role (company null).
        /// </summary>
        public BusinessRole[] GetGroupMembers(String Application, String GroupName)
        {
            List<BusinessRole> busRoles = new List<BusinessRole>();

            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                EntityQuery query = new EntityQuery(typeof(RoleDefinition), "UPPER(ApplicationName)=UPPER(:appName) and UPPER(RoleName)=UPPER(:rolename) and roledefinition.companycode is null", new String[] { "appName", "rolename" }, new Object[] { Application, GroupName });

                query.AddAssociation(new QueryAssociation(typeof(RoleDefinition), null, "RoleMembership", "RM"));
                query.AddAssociation(new QueryAssociation(typeof(UserDefinition), "RM", "UserDefinition", "UD"));

                EntityList<RoleDefinition> roleDefs = (EntityList<RoleDefinition>)ps.ExecuteQuery(query);

                if (roleDefs.Count > 0)
                {
                    RoleDefinition roleDef = roleDefs[0];
                    foreach (RoleMembership member in roleDef.RoleMembership)
                        busRoles.Add(BusinessRoleFromUserDef(member.UserDefinition));
                }
            }

            return busRoles.ToArray();
        }

        
        /// <summary>
        /// Looks the user up by id through AuthDBServices and returns null when not found.
        /// </summary>
        public BusinessRole GetBusinessRole(Guid OBID)
        {
            UserDefinition userDef = AuthDBServices.FindUser(OBID);

            if (userDef != null)
                return BusinessRoleFromUserDef(userDef);

            return null;
        }

        /// <summary>
        /// Looks the user up by the old login name, so a rename works. Copies the editable fields,
        /// including the failure counter and lock flag, so an administrator can clear a lockout
        /// here. Status and password are left unchanged.
        /// </summary>
        public AuthResult UpdateUser(BusinessRole user, String oldLoginName )
        {
            UserDefinition userDef = AuthDBServices.FindUser(user.CompanyCode,oldLoginName, false);

            if (userDef != null)
            {
                userDef.LoginName = user.LoginName;
                userDef.EMail = user.EMail;
                userDef.FirstName = user.FirstName;
                userDef.LastName = user.LastName;
                userDef.Description = user.Description;

                // Setting IsLocked false clears only the flag; a Locked status set by
                // CheckUserPassword stays and still blocks ValidateUser.
                userDef.FailedPwdCount = user.IncorrectLoginCount;
                userDef.IsLockedOut = user.IsLocked;

                AuthDBServices.UpdateUser(userDef);
                return AuthResult.Success;
            }
            else
                return AuthResult.UserNotFound;

        }

        /// <summary>
        /// Gets the HTML text template used for password reset emails
        /// </summary>
        public string GetPasswordResetEmailText(string fName, string lName, string newPassword)
        {
            // Uses the calling thread's current culture.
            return GetPasswordResetEmailText(fName, lName, newPassword, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Gets the HTML text template used for password reset emails
        /// </summary>
        public string GetPasswordResetEmailText(string fName, string lName, string newPassword, CultureInfo cultureInfo)
        {
            // The built-in values stay in use when configuration lookup throws, since the catch
            // below ignores the error.
            string supportPhoneNumber = "0100 000 0000";
            string supportEmail = "support@helpdesk.example";

            try
            {
                supportPhoneNumber = ConfigManager.Get<string>("SupportPhone", "0100 000 0000");
                supportEmail = ConfigManager.Get<string>("SupportEmail", "support@helpdesk.example");
            }
            catch { }

            // The template is read from the MessageTemplates resources for the given culture, and
            // each #...# placeholder is replaced. The password strength instructions are generated
            // for the same culture.
            StringBuilder sb = new StringBuilder(MessageTemplates.ResourceManager.GetString("PasswordResetEmail", cultureInfo));

            sb = sb.Replace("#fName#", fName)
                   .Replace("#lName#", lName)
                   .Replace("#newPassword#", newPassword)
                   .Replace("#GenerateStrengthInstructions#", new PasswordStrength().GenerateStrengthInstructions(cultureInfo))
                   .Replace("#supportPhone#", supportPhoneNumber)
                   .Replace("#supportEmail#", supportEmail);

            return sb.ToString();

        }


        /// <summary>
        /// Converts every user whose e-mail contains the given text into a business role; each
        /// conversion does its own company lookup.
        /// </summary>
        public IEnumerable<BusinessRole> GetBusinessRolesByEmail(string emailAddress)
        {
            EntityList<BusinessRole> busRoleList = new EntityList<BusinessRole>(0);

            foreach (UserDefinition userDef in GetUsersByEmail(emailAddress))
            {
                busRoleList.Add(BusinessRoleFromUserDef(userDef));
            }

            return busRoleList;
        }

        /// <summary>
        /// Builds the business role returned to callers. PasswordExpiry is the change date plus the
        /// company's password lifetime. For example, a change on day 1 with validity 30 gives
        /// expiry on day 31. A null change date is treated as now.
        /// </summary>
        private BusinessRole BusinessRoleFromUserDef(UserDefinition userDef)
        {
            BusinessRole role = new BusinessRole();

            role.OID.CopyFrom(userDef.OID);
            
            role.CompanyCode = userDef.CompanyCode;
            role.LoginName = userDef.LoginName;
            role.EMail = userDef.EMail;
            role.FirstName = userDef.FirstName;
            role.LastName = userDef.LastName;
            role.IncorrectLoginCount = userDef.FailedPwdCount;
            role.IsLocked = userDef.IsLockedOut;
            role.PasswordChangedDate = (userDef.IsNull.LastPasswordChangedDate ? DateTime.Now : userDef.LastPasswordChangedDate);
            role.Status = userDef.Status;

            // now get the password expiration date from the company data
            int passwordValidityDays;
            int passwordExpiryNotificationDays;
            int maxLoginRetryAttempts;
            // The instance default replaces the company value when the company lookup fails or its
            // validity is 0, the same rule ValidateUser applies.
            if (GetCompanyPasswordOptions(userDef.CompanyCode, out passwordValidityDays,
                                            out passwordExpiryNotificationDays,
                                            out maxLoginRetryAttempts) != AuthResult.Success || passwordValidityDays == 0)
            {
                passwordValidityDays = PasswordExpireDays;
            }

            // A non-expiring password, dated in the year 4000, gets an expiry far in the future; a
            // temporary one, dated MinValue, gets MinValue plus the lifetime.
            role.PasswordExpiry = role.PasswordChangedDate + new TimeSpan(passwordValidityDays, 0, 0, 0);

            role.Description = userDef.Description;

            return role;
        }

        /// <summary>
        /// Finds a user by company and login, both ignoring case, and loads the PasswordHistory
        /// association. Returns the first match or null; status is not filtered, so Deleted users
        /// are found too.
        /// </summary>
        private UserDefinition GetUser(AuthServicePersistence ps, String CompanyCode, String UserName)
        {
            if (String.IsNullOrEmpty(CompanyCode))
                throw new ArgumentException("CompanyCode");
            if (String.IsNullOrEmpty(UserName))
                throw new ArgumentException("UserName");

            // The login is escaped and anchored with ^ and $, and regexp_like with the 'i' flag
            // matches it whole and case-insensitively. For example, "j.doe" becomes "^j\.doe$",
            // which does not match "jxdoe" or "j.doe2".
            EntityList<UserDefinition> users = (EntityList<UserDefinition>)ps.Search("UPPER(CompanyCode) = :companyCode AND regexp_like(LoginName, :userName, 'i')", null, typeof(UserDefinition), new String[] { "PasswordHistory" }, new String[] { "companyCode", "userName" }, new Object[] { CompanyCode.ToUpper(), "^" + EscapeRegexPattern(UserName) + "$"  }, 0);

            if (users.Count > 0)
                return users[0];

            return null;
        }

        private static string EscapeRegexPattern(string value)
        {
            // Capacity covers the worst case, in which every character gets a backslash.
            StringBuilder sb = new StringBuilder(value.Length * 2);
            foreach (char c in value)
            {
                // Each regular-expression metacharacter in the set is prefixed with a backslash so
                // it matches literally.
                if ("\\.^$*+?()[]{}|".IndexOf(c) >= 0)
                    sb.Append('\\');
                sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Appends a password hash to the user's history, keeping at most 12 entries. After sorting
        /// newest first, index 11 is the oldest. With exactly 12 entries it is deleted before the
        /// new one is added, so the count stays at 12.
        /// </summary>
        private void AddPasswordHashToHistory(String CompanyCode, String UserName, String passwordHash)
        {
            UserDefinition userDef = AuthDBServices.FindUser(CompanyCode, UserName, false, true);

            if (userDef != null)
            {
                List<PasswordHistory> passwords = new List<PasswordHistory>();
                foreach (PasswordHistory oldPassword in userDef.PasswordHistory)
                    passwords.Add(oldPassword);

                passwords.Sort(PasswordHistory.CompareByDateLatestFirst);

                if (passwords.Count == 12) // max for audit
                {
                    userDef.PasswordHistory.Delete(passwords[11]);
                }

                PasswordHistory passwordHistory = new PasswordHistory();
                // The date comes from the static AuthServicePersistence.DateTime rather than a
                // persistence instance.
                passwordHistory.DateUsed = AuthServicePersistence.DateTime;
                passwordHistory.Password = passwordHash;
                userDef.PasswordHistory.Add(passwordHistory);
                AuthDBServices.UpdateUser(userDef);
            }
        }

        /// <summary>
        /// Returns false when the new password's hash exactly matches any stored history hash
        /// (case-sensitive). Returns true when there is no match or the user is not found.
        /// </summary>
        private bool ValidatePasswordHistory(String CompanyCode, String UserName, String NewPassword)
        {
            UserDefinition userDef = AuthDBServices.FindUser(CompanyCode, UserName, false, true);

            if (userDef != null)
            {
                Boolean alreadyUsed = false;
                String newPasswordHash = PasswordHelper.HashPassword(NewPassword);
                foreach (PasswordHistory passwordHistory in userDef.PasswordHistory)
                    if (String.Compare(passwordHistory.Password, newPasswordHash, false) == 0)
                        alreadyUsed = true;

                return !alreadyUsed;
            }
            return true;
        }
        /// <summary>
        /// True only when the user's id is a member of the company's USERS role for the
        /// application; false also when that role does not exist.
        /// </summary>
        private bool IsUserInApplicationRole(string companyCode, Guid userId, string applicationName)
        {
            RoleDefinition roleDef = GetRoleDefinition(companyCode, applicationName, GROUPNAME_USERS);

            if (roleDef == null)
                return false;

            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                EntityList<RoleMembership> roleMembers = (EntityList<RoleMembership>)ps.Search("userdefinition_fk=:userDefId AND roledefinition_fk=:roleDefId", null, typeof(RoleMembership), new String[] { "userDefId", "roleDefId" }, new Object[] { userId, roleDef.OBID }, 0);

                if (roleMembers.Count == 0)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Matches e-mail addresses containing the text anywhere, through LIKE with % on both
        /// sides, ordered by company code and login.
        /// </summary>
        public IEnumerable<UserDefinition> GetUsersByEmail(string emailToMatch)
        {
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                EntityList<UserDefinition> users = (EntityList<UserDefinition>)ps.Search(
                    "email like :email"
                    , "CompanyCode,LoginName", typeof(UserDefinition),
                    null, new String[] { "email" }
                        , new Object[] { string.Format("%{0}%",emailToMatch)}, 0);

                return users;
            }
        }

        /// <summary>
        /// Returns every user, Deleted ones included, ordered by company code and login.
        /// </summary>
        public IEnumerable<UserDefinition> GetAllUsers()
        {
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                EntityList<UserDefinition> users = (EntityList<UserDefinition>)ps.Search(null, "CompanyCode,Loginname", typeof(UserDefinition),
                    null, null, null, 0);

                return users;
            }
        }

        /// <summary>
        /// Expects "company\\login" or "company/login", and throws otherwise through
        /// CompanyCodePart. The company part is used in a case-insensitive LIKE, so % wildcards
        /// work. The login part becomes an anchored regular expression matched case-insensitively.
        /// </summary>
        public IEnumerable<UserDefinition> GetUsersByName(string usernameToMatch)
        {
            string companyCode = CompanyCodePart(usernameToMatch);
            string loginName = LoginNamePart(usernameToMatch);


            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                EntityList<UserDefinition> users = (EntityList<UserDefinition>)ps.Search(
                    "regexp_like(LoginName, :loginName, 'i') and UPPER(COMPANYCODE) like UPPER(:companyCode)"
                    , "CompanyCode,LoginName", typeof(UserDefinition),
                    null, new String[] {"loginName", "companyCode" }
                        , new Object[] {"^" + loginName + "$", companyCode }, 0);

                return users;
            }

        }


        /// <summary>
        /// Returns users whose LastActivityDate falls within the last given minutes by the database
        /// clock. For example, with 15 it returns activity after database time minus 15 minutes.
        /// LastActivityDate is set only by a fully successful ValidateUser.
        /// </summary>
        public IEnumerable<UserDefinition> GetOnlineUsers(int minutes)
        {
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                TimeSpan timeSpan = new TimeSpan(0, minutes, 0);
                DateTime compareTime = ps.DatabaseDateTime.Subtract(timeSpan);

                EntityList<UserDefinition> users = (EntityList<UserDefinition>)ps.Search(
                    "LastActivityDate > :compareTime"
                    , "CompanyCode,Loginname", typeof(UserDefinition),
                    null, new String[] { "compareTime" }
                        , new Object[] { compareTime }, 0);

                return users;
            }
        }

        


        /// <summary>
        /// Returns the stored company values as they are, including 0, which ValidateUser and
        /// BusinessRoleFromUserDef read as "use the provider default".
        /// </summary>
        public AuthResult GetCompanyPasswordOptions(string companyCode, out int passwordValidityDays, out int passwordExpiryNotificationDays, out int maxLoginRetryAttempts)
        {
            passwordValidityDays = 0;
            passwordExpiryNotificationDays = 0;
            maxLoginRetryAttempts = 0;
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                try
                {
                    CompanyDefinition coDef = GetCompanyDefinition(ps, companyCode);
                    if (coDef == null)
                        return AuthResult.CompanyNotFound;

                    passwordValidityDays = coDef.PasswordValidity;
                    passwordExpiryNotificationDays = coDef.PasswordExpiryNotification;
                    maxLoginRetryAttempts = coDef.MaxLoginRetryAttempts;

                    return AuthResult.Success;
                }
                catch (Exception)
                {
                    return AuthResult.ServerConnectionError;
                }
            }
        }

        /// <summary>
        /// Overwrites all three company settings. A value of 0 makes ValidateUser fall back to the
        /// provider's own defaults. Failures are rethrown as AuthenticationException with the cause
        /// as inner exception.
        /// </summary>
        public AuthResult SetCompanyPasswordOptions(string companyCode, int passwordValidityDays, int passwordExpiryNotificationDays, int maxLoginRetryAttempts)
        {
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                try
                {
                    CompanyDefinition coDef = GetCompanyDefinition(ps, companyCode);
                    if (coDef == null)
                        return AuthResult.CompanyNotFound;

                    coDef.PasswordValidity = passwordValidityDays;
                    coDef.PasswordExpiryNotification = passwordExpiryNotificationDays;
                    coDef.MaxLoginRetryAttempts = maxLoginRetryAttempts;

                    ps.SaveEntity(coDef);

                    return AuthResult.Success;
                }
                catch (Exception ex)
                {
                    throw new AuthenticationException("Could not update Company Definition to set password options, please see inner exception for more information", ex);
                }
            }
        }

        /// <summary>
        /// A suspended user gets UserSuspended from ValidateUser and is refused by SetPassword and
        /// UnlockPassword.
        /// </summary>
        public AuthResult SuspendUser(string companyCode, string userName) 
        {
            return SetUserStatus(companyCode, userName, AccessStatusEnum.Suspended); 
        }

        /// <summary>
        /// A soft delete by name, with the same effect as the BusinessRole overload.
        /// </summary>
        public AuthResult DeleteUser(string companyCode, string userName)
        {
            return SetUserStatus(companyCode, userName, AccessStatusEnum.Deleted);
        }

        /// <summary>
        /// Changes only the status. Reactivating does not clear IsLockedOut or FailedPwdCount, so a
        /// user with the flag still set keeps getting AccountLockedOut.
        /// </summary>
        private AuthResult SetUserStatus(string companyCode, string userName, AccessStatusEnum accessStatusEnum)
        {
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                UserDefinition user = GetUser(ps, companyCode, userName);

                if (user == null)
                    return AuthResult.UserNotFound;

                user.Status = accessStatusEnum;
                ps.SaveEntity(user);
            }
            return AuthResult.Success;
        }

        public AuthResult SuspendCompany(string companyCode)
        {
            return SetCompanyStatus(companyCode, AccessStatusEnum.Suspended);
        }

        /// <summary>
        /// Changes only the company's status. The users keep theirs but are refused by ValidateUser
        /// while the company is Deleted or Suspended.
        /// </summary>
        private AuthResult SetCompanyStatus(string companyCode, AccessStatusEnum accessStatusEnum)
        {
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                CompanyDefinition company = GetCompanyDefinition(ps, companyCode);

                if (company == null)
                    return AuthResult.CompanyNotFound;

                company.Status = accessStatusEnum;
                ps.SaveEntity(company);
            }
            return AuthResult.Success;
        }


        public AuthResult GetCompanyStatus(string companyCode, out AccessStatusEnum accessStatusEnum)
        {
            // Inactive is returned alongside CompanyNotFound.
            accessStatusEnum = AccessStatusEnum.Inactive; // default if not found
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                CompanyDefinition company = GetCompanyDefinition(ps, companyCode);

                if (company == null)
                    return AuthResult.CompanyNotFound;

                accessStatusEnum = company.Status;
            }
            return AuthResult.Success;
        }

        /// <summary>
        /// Deletes every history entry so old passwords may be reused, then saves through
        /// AuthDBServices. Returns Success even when the user is not found, and wraps any failure
        /// in AuthenticationException.
        /// </summary>
        public AuthResult ClearPasswordHistory(string companyCode, string userName)
        {
            AuthResult success = AuthResult.Success;

            try
            {
                UserDefinition userDef = AuthDBServices.FindUser(companyCode, userName, false, true);

                if (userDef != null)
                {
                    foreach (PasswordHistory passwordHistory in userDef.PasswordHistory)
                    {
                        userDef.PasswordHistory.Delete(passwordHistory);
                    }
                    AuthDBServices.UpdateUser(userDef);
                }
            }
            catch (Exception ex)
            {
                throw new AuthenticationException("Could not clear the password history for the given user, please see inner exception for more details.", ex);
            }

            return success;
        }


        /// <summary>
        /// A soft delete: the company record stays and its users then get CompanyNotFound from
        /// ValidateUser.
        /// </summary>
        public AuthResult DeleteCompany(string companyCode)
        {
            return SetCompanyStatus(companyCode, AccessStatusEnum.Deleted);
        }

        /// <summary>
        /// Sets status Active only; see SetUserStatus for the lockout flag.
        /// </summary>
        public AuthResult ReactivateUser(string companyCode, string userName) 
        {
            return SetUserStatus(companyCode, userName, AccessStatusEnum.Active);
        }

        public AuthResult ReactivateCompany(string companyCode) 
        {
            return SetCompanyStatus(companyCode, AccessStatusEnum.Active);
        }

        /// <summary>
        /// Renames a company code across company definitions, users and company-scoped roles in a
        /// single transaction. The old code is matched case-insensitively, and the new one is
        /// stored exactly as given.
        /// </summary>
        public AuthResult ChangeCompanyCode(string oldCompanyCode, string newCompanyCode)
        {
            AuthResult success = AuthResult.Success;
            using (AuthServicePersistence ps = new AuthServicePersistence())
            {
                // The connection is opened and the transaction begun before the searches, so the
                // reads and the three saves below all run inside it.
                ps.OpenConnection();
                ps.Enlist(EnlistMethodEnum.BEGIN_TRANSACTION);
                try
                {
                    // rename any companies with the old company code
                    EntityList<CompanyDefinition> compDefs = (EntityList<CompanyDefinition>)ps.Search("UPPER(companycode) = :cocode", null, typeof(CompanyDefinition), new String[] { "cocode" }, new Object[] { oldCompanyCode.ToUpper(), }, 0 );
                    foreach (CompanyDefinition compDef in compDefs)
                        compDef.CompanyCode = newCompanyCode;

                    // move any users with old company code
                    EntityList<UserDefinition> userDefs = (EntityList<UserDefinition>)ps.Search("UPPER(companyCode) = :cocode", null, typeof(UserDefinition), new String[] { "cocode" }, new Object[] { oldCompanyCode.ToUpper(), }, 0);
                    foreach (UserDefinition userDef in userDefs)
                        userDef.CompanyCode = newCompanyCode;

                    EntityList<RoleDefinition> roleDefs = (EntityList<RoleDefinition>)ps.Search("UPPER(companyCode) = :cocode", null, typeof(RoleDefinition), new String[] { "cocode" }, new Object[] { oldCompanyCode.ToUpper(), }, 0);
                    foreach (RoleDefinition roleDef in roleDefs)
                        roleDef.CompanyCode = newCompanyCode;

                    // All three lists are saved before Commit; if any save throws, the catch
                    // aborts the transaction so no partial rename is kept.
                    ps.SaveList(compDefs);
                    ps.SaveList(userDefs);
                    ps.SaveList(roleDefs);

                    ps.Commit();
                    ps.CloseConnection();
                }
                catch (Exception ex)
                {
                    // Rolls back, closes the connection and rethrows wrapped in
                    // AuthenticationException, so callers never see Success after a failed rename.
                    ps.Abort();
                    ps.CloseConnection();
                    throw new AuthenticationException("Could not update company code, please see inner exception for more details", ex);
                }
            }
            return success;
        }
    }
}
