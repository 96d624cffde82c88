using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.Services.Authentication.AuthDBProvider;
using Garvidor.Common.Services.Authentication.Entities;
using Garvidor.Common.Services.Messaging;
using Npgsql;
using Oracle.DataAccess.Client;
using Xunit;

namespace Garvidor.Tests.Authentication
{
    /// <summary>
    /// The 030 authentication jobs through AXAuthServices against the AuthDB on PostgreSQL (UnitTest_AuthDB).
    /// Each test works in a company of its own.
    /// </summary>
    public class AXAuthServicesTests
    {
        internal const string App = "Estimating";
        internal const string GoodPassword = "Garage2024x";
        private static readonly Guid Admin = Guid.NewGuid();

        /// <summary>Creates a company with 5 seats for App, and a user with access to App and a current password.</summary>
        internal static string NewCompanyWithUser(string user, string email = null)
        {
            string company = "T" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            BusinessRole co = new BusinessRole();
            co.OID.OBID = Guid.NewGuid();
            co.CompanyCode = company;
            co.Description = "Test garage " + company;
            co.RoleType = BusinessRoleTypeEnum.Company;
            Assert.Equal(AuthResult.Success, AXAuthServices.AddNewCompany(Admin, co));
            Assert.Equal(AuthResult.Success, AXAuthServices.SetCompanyPasswordOptions(Admin, company, 30, 5, 3));
            Assert.Equal(AuthResult.Success, AXAuthServices.SetCompanyLicenceCount(Admin, company, App, 5));

            BusinessRole br = new BusinessRole();
            br.OID.OBID = Guid.NewGuid();
            br.CompanyCode = company;
            br.LoginName = user;
            br.FirstName = "Ann";
            br.LastName = "Smith";
            br.EMail = email;
            br.Password = "Initial99a";
            br.RoleType = BusinessRoleTypeEnum.User;
            Assert.Equal(AuthResult.Success, AXAuthServices.AddNewUser(Admin, br));
            Assert.Equal(AuthResult.Success, AXAuthServices.SetPassword(company, user, GoodPassword, false));
            Assert.Equal(AuthResult.Success, AXAuthServices.GrantUserAccessToApplication(Admin, company, user, App));
            return company;
        }

        private static AuthResult Validate(string company, string user, string password, string app = App)
        {
            BusinessRole busRole;
            return AXAuthServices.ValidateUser(company, user, password, app, out busRole);
        }

        [Fact]
        public void ValidateUser_GoodLogin_ReturnsTheUsersBusinessRole()
        {
            string company = NewCompanyWithUser("ann");
            BusinessRole busRole;
            Assert.Equal(AuthResult.Success, AXAuthServices.ValidateUser(company.ToLower(), "ANN", GoodPassword, App, out busRole));
            Assert.Equal(company, busRole.CompanyCode);
            Assert.Equal("ann", busRole.LoginName);
            Assert.True(busRole.PasswordExpiry > DateTime.Now.AddDays(29));
        }

        [Fact]
        public void ValidateUser_WrongPassword_LocksOutAfterTheCompanysTries_UntilUnlocked()
        {
            string company = NewCompanyWithUser("ann");
            for (int i = 0; i < 3; i++)
                Assert.Equal(AuthResult.InvalidCredentials, Validate(company, "ann", "Wrong" + i));
            Assert.Equal(AuthResult.AccountLockedOut, Validate(company, "ann", "Wrong3"));
            Assert.Equal(AuthResult.AccountLockedOut, Validate(company, "ann", GoodPassword));
            Assert.Equal(AuthResult.AccountLockedOut, AXAuthServices.UnlockPassword(company, "ann", "Wrong4"));

            Assert.Equal(AuthResult.Success, AXAuthServices.UnlockPassword(company, "ann", GoodPassword));
            Assert.Equal(AuthResult.Success, Validate(company, "ann", GoodPassword));
        }

        [Fact]
        public void ValidateUser_AfterReset_PasswordHasExpiredUntilChanged_AndTheNewPasswordIsMailed()
        {
            string company = NewCompanyWithUser("ann", "ann@garage.example");
            List<BaseMessage> mails = new List<BaseMessage>();
            MessagingService.SetMessageDispatchList(mails);
            try
            {
                Assert.Equal(AuthResult.Success, AXAuthServices.ResetUserPassword(company, "ann", "Temp4321b", true));
            }
            finally
            {
                MessagingService.SetMessageDispatchList(null);
            }
            BaseMessage mail = mails.Single();
            Assert.Equal(new[] { "ann@garage.example" }, mail.Recipients);
            Assert.Contains("Temp4321b", mail.Body);
            Assert.Contains("Ann Smith", mail.Body);

            Assert.Equal(AuthResult.InvalidCredentials, Validate(company, "ann", GoodPassword));
            Assert.Equal(AuthResult.PasswordExpired, Validate(company, "ann", "Temp4321b"));
            Assert.Equal(AuthResult.Success, AXAuthServices.ChangePassword(company, "ann", "Temp4321b", "Fresh5678c"));
            Assert.Equal(AuthResult.Success, Validate(company, "ann", "Fresh5678c"));
        }

        [Fact]
        public void CompanyStatus_ActiveWhenAdded_ASuspendedCompanyIsRefusedUntilReactivated()
        {
            string company = NewCompanyWithUser("ann");
            AccessStatusEnum status;
            Assert.Equal(AuthResult.Success, AXAuthServices.GetCompanyStatus(company, out status));
            Assert.Equal(AccessStatusEnum.Active, status);
            Assert.Equal(AuthResult.Success, AXAuthServices.SuspendCompany(Admin, company));
            Assert.Equal(AuthResult.CompanySuspended, Validate(company, "ann", GoodPassword));
            AXAuthServices.GetCompanyStatus(company, out status);
            Assert.Equal(AccessStatusEnum.Suspended, status);

            Assert.Equal(AuthResult.Success, AXAuthServices.ReactivateCompany(Admin, company));
            Assert.Equal(AuthResult.Success, Validate(company, "ann", GoodPassword));
        }

        [Fact]
        public void ChangePassword_FollowsThePolicyAndTheHistory()
        {
            string company = NewCompanyWithUser("ann");
            Assert.Equal(AuthResult.PasswordNotDifferentEnough, AXAuthServices.ChangePassword(company, "ann", GoodPassword, "Garage2024y"));
            Assert.Equal(AuthResult.InvalidNewPassword, AXAuthServices.ChangePassword(company, "ann", GoodPassword, "abc"));
            Assert.Equal(AuthResult.InvalidCredentials, AXAuthServices.ChangePassword(company, "ann", "NotMine11", "Other7777z"));
            Assert.Equal(AuthResult.Success, AXAuthServices.ChangePassword(company, "ann", GoodPassword, "Other7777z"));
            Assert.Equal(AuthResult.PasswordInHistory, AXAuthServices.ChangePassword(company, "ann", "Other7777z", GoodPassword));

            Assert.Equal(AuthResult.Success, AXAuthServices.ClearPasswordHistory(Admin, company, "ann"));
            Assert.Equal(AuthResult.Success, AXAuthServices.ChangePassword(company, "ann", "Other7777z", GoodPassword));
        }

        [Fact]
        public void Users_AddSuspendReactivateDelete()
        {
            string company = NewCompanyWithUser("ann");
            BusinessRole again = AXAuthServices.GetBusinessRole(company, "ann");
            again.Password = "Whatever1a";
            again.RoleType = BusinessRoleTypeEnum.User;
            Assert.Equal(AuthResult.UserAlreadyExists, AXAuthServices.AddNewUser(Admin, again));

            Assert.Equal(AuthResult.Success, AXAuthServices.SuspendUser(Admin, company, "ann"));
            Assert.Equal(AuthResult.UserSuspended, Validate(company, "ann", GoodPassword));
            Assert.Equal(AuthResult.Success, AXAuthServices.ReactivateUser(Admin, company, "ann"));
            Assert.Equal(AuthResult.Success, Validate(company, "ann", GoodPassword));
            Assert.Equal(AuthResult.Success, AXAuthServices.DeleteUser(Admin, company, "ann"));
            Assert.Equal(AuthResult.UserNotFound, Validate(company, "ann", GoodPassword));

            // each change is written to the audit log, by whom and for whom
            using (NpgsqlConnection db = new NpgsqlConnection(OracleConnection.Target))
            {
                db.Open();
                NpgsqlCommand audit = new NpgsqlCommand("SELECT auditaction_fk FROM auditlog WHERE changeduser_fk = @user AND changedby_fk = @admin ORDER BY entrydate", db);
                audit.Parameters.AddWithValue("user", again.OBID.ToByteArray());
                audit.Parameters.AddWithValue("admin", Admin.ToByteArray());
                List<AuditActionEnum> actions = new List<AuditActionEnum>();
                using (NpgsqlDataReader r = audit.ExecuteReader())
                    while (r.Read())
                        actions.Add((AuditActionEnum)r.GetInt32(0));
                Assert.Equal(new[] { AuditActionEnum.CreateUser, AuditActionEnum.GrantAccess, AuditActionEnum.SuspendUser, AuditActionEnum.ReactivateUser, AuditActionEnum.DeleteUser }, actions.ToArray());
            }
        }

        [Fact]
        public void ApplicationAccess_GrantAndRevoke_AndSeatLicenceCounts()
        {
            string company = NewCompanyWithUser("ann");
            int licences, active;
            Assert.Equal(AuthResult.Success, AXAuthServices.GetCompanyLicenseCount(company, App, out licences, out active));
            Assert.Equal(5, licences);
            Assert.Equal(1, active);
            Assert.True(AXAuthServices.IsLicensedForApplication(company, "ann", App));

            Assert.Equal(AuthResult.Success, AXAuthServices.RevokeUserAccessToApplication(Admin, company, "ann", App));
            Assert.False(AXAuthServices.IsLicensedForApplication(company, "ann", App));
            Assert.Equal(AuthResult.InsufficientPermission, Validate(company, "ann", GoodPassword));
            AXAuthServices.GetCompanyLicenseCount(company, App, out licences, out active);
            Assert.Equal(0, active);

            // an application the company holds no seats for
            Assert.Equal(AuthResult.CompanyHasNoApplicationAccess, AXAuthServices.GetCompanyLicenseCount(company, "Other", out licences, out active));
            Assert.Equal(AuthResult.CompanyHasNoApplicationAccess, AXAuthServices.GrantUserAccessToApplication(Admin, company, "ann", "Other"));
        }

        [Fact]
        public void ExtendedSessions_CreateFindValidateEnd()
        {
            string company = NewCompanyWithUser("ann");
            SessionHistoryExtended session = AXAuthServices.CreateExtendedSession(company, "ann", ModuleEnum.Dashboard);
            Assert.Equal(session.OBID, AXAuthServices.FindActiveSessionForUser(company, "ann", ModuleEnum.Dashboard, 20).OBID);
            // idle for ten minutes: still open within a 20 minute limit, not within a 5 minute one
            using (NpgsqlConnection db = new NpgsqlConnection(OracleConnection.Target))
            {
                db.Open();
                NpgsqlCommand idle = new NpgsqlCommand("UPDATE sessionhistoryextended SET lastaccessed = lastaccessed - interval '10 minutes' WHERE obid = @obid", db);
                idle.Parameters.AddWithValue("obid", session.OBID.ToByteArray());
                idle.ExecuteNonQuery();
            }
            Assert.Null(AXAuthServices.FindActiveSessionForUser(company, "ann", ModuleEnum.Dashboard, 5));
            Assert.NotNull(AXAuthServices.FindActiveSessionForUser(company, "ann", ModuleEnum.Dashboard, 20));
            SessionHistoryExtended found;
            Assert.True(AXAuthServices.ValidateExtendedSession(session.OBID, 20, ModuleEnum.Dashboard, true, out found));

            AXAuthServices.EndExtendedSession(session.OBID);
            Assert.False(AXAuthServices.ValidateExtendedSession(session.OBID, 20, ModuleEnum.Dashboard, true, out found));
            Assert.Null(AXAuthServices.FindActiveSessionForUser(company, "ann", ModuleEnum.Dashboard, 20));
        }

        [Fact]
        public void SendUserNameReminder_MailsTheUsersLogins()
        {
            string company = NewCompanyWithUser("ann", "ann." + Guid.NewGuid().ToString("N") + "@garage.example");
            string email = AXAuthServices.GetBusinessRole(company, "ann").EMail;
            List<BaseMessage> mails = new List<BaseMessage>();
            MessagingService.SetMessageDispatchList(mails);
            try
            {
                Assert.Equal(AuthResult.Success, AXAuthServices.SendUserNameReminder(email));
                Assert.Equal(AuthResult.InvalidEmailAddress, AXAuthServices.SendUserNameReminder("not an address"));
            }
            finally
            {
                MessagingService.SetMessageDispatchList(null);
            }
            Assert.Contains("Company Code: " + company, mails.Single().Body);
            Assert.Contains("User Name: ann", mails.Single().Body);
        }

        [Fact]
        public void AspNetProviders_AnswerForAUser()
        {
            string company = NewCompanyWithUser("ann");
            AuthDBMembershipProvider membership = new AuthDBMembershipProvider();
            membership.Initialize(null, new NameValueCollection { { "applicationName", App } });
            Assert.True(membership.ValidateUser(company + "\\ann", GoodPassword));
            Assert.False(membership.ValidateUser(company + "\\ann", "Wrong1234"));
            Assert.Equal("ann", membership.GetUser(company + "\\ann", false).UserName.Split('\\').Last());

            AuthDBRoleProvider roles = new AuthDBRoleProvider();
            roles.Initialize("roles", new NameValueCollection { { "applicationName", App } });
            if (!roles.RoleExists("Assessors"))
                roles.CreateRole("Assessors");
            roles.AddUsersToRoles(new[] { company + "\\ann" }, new[] { "Assessors" });
            Assert.True(roles.IsUserInRole(company + "\\ann", "Assessors"));
            Assert.Contains("Assessors", roles.GetRolesForUser(company + "\\ann"));
        }
    }
}
