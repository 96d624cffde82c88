using System;
using Garvidor.Common.Services.Authentication;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.Authentication;
using Garvidor.Tests.Persistence;
using Xunit;
using static Garvidor.Tests.UserServicesJobs.UserServicesTests;

namespace Garvidor.Tests.UserServicesJobs
{
    /// <summary>053: the single sign-on logons, the internal and AMC logons, and the upkeep of the sessions they write.</summary>
    [Collection("Database")]
    public class UserServicesLogonVariantsTests
    {
        private static readonly Guid Admin = Guid.NewGuid();

        public UserServicesLogonVariantsTests()
        {
            ProgramConfiguration.Restore();
        }

        /// <summary>A user in the AuthDB (password AXAuthServicesTests.GoodPassword) and in the AE tables, of the given type.</summary>
        private static string NewUser(AeeBusRoleTypeEnum type, out Guid userId, out Guid company, out string code)
        {
            string login = "u" + Guid.NewGuid().ToString("N").Substring(0, 10);
            code = AXAuthServicesTests.NewCompanyWithUser(login);
            company = NewCompanyWithUser(code, login, type, out userId);
            return login;
        }

        private static Guid NewSession(Guid userId, Guid company, SystemEnum system, DateTime lastAccessed)
        {
            Guid sessionId = Guid.NewGuid();
            Sql("INSERT INTO aeeactivesession (obid, datecreated, lastaccessed, system_fk, aeebusrole_fk, company_fk) VALUES (@p0, now(), @p1, @p2, @p3, @p4)",
                sessionId.ToByteArray(), lastAccessed, (int)system, userId.ToByteArray(), company.ToByteArray());
            return sessionId;
        }

        private static long Count(string sql, params object[] values)
        {
            return Convert.ToInt64(Scalar(sql, values));
        }

        [Fact]
        public void LogonSSO_ChecksTheApplicationSeat_AndWritesTheSession()
        {
            Guid userId, company;
            string code;
            string login = NewUser(AeeBusRoleTypeEnum.User, out userId, out company, out code);
            Assert.Equal(AuthResult.Success, AXAuthServices.SetCompanyLicenceCount(Admin, code, "Ace", 2));
            // the desktop user's terminal and its customer number
            Guid terminal = Guid.NewGuid(), master = Guid.NewGuid(), customer = Guid.NewGuid();
            Sql("INSERT INTO terminalid (obid, isactive, aeebusrole_fk, masterterminalid_fk) VALUES (@p0, 1, @p1, @p2)", terminal.ToByteArray(), userId.ToByteArray(), master.ToByteArray());
            Sql("INSERT INTO masterlist_customernumber (obid, customernumber) VALUES (@p0, 'C0077')", customer.ToByteArray());
            Sql("INSERT INTO masterlist_terminalid (obid, terminalid, customernumber_fk) VALUES (@p0, 'T0077', @p1)", master.ToByteArray(), customer.ToByteArray());
            Guid sessionId = Guid.Empty;
            LogonData logon;
            string message;

            // no seat of the application granted to the user: the seat check stays in force
            Assert.Equal(ReturnCode.NotAYXRORAuthorized, UserServicesSSO.LogonSSO(login, AXAuthServicesTests.GoodPassword, "127.0.0.1", "client", false, SystemEnum.Ace, ref sessionId, out logon, out message));
            Assert.Equal(AuthResult.Success, AXAuthServices.GrantUserAccessToApplication(Admin, code, login, "Ace"));
            Assert.Equal(ReturnCode.ExternalEnvironmentFailure, UserServicesSSO.LogonSSO(login, "Wrong1234", "127.0.0.1", "client", false, SystemEnum.Ace, ref sessionId, out logon, out message));
            Assert.Equal(ReturnCode.InvalidUsernameOrPassword, UserServicesSSO.LogonSSO("nobody" + login, AXAuthServicesTests.GoodPassword, "127.0.0.1", "client", false, SystemEnum.Ace, ref sessionId, out logon, out message));
            Assert.Equal(Guid.Empty, sessionId);
            // a user whose account stands locked gets no session
            Sql("UPDATE aeebusrole SET aeebusrolestatus_fk = @p0 WHERE obid = @p1", (int)AeeBusRoleStatusEnum.Locked, userId.ToByteArray());
            Assert.Equal(ReturnCode.UserLocked, UserServicesSSO.LogonSSO(login, AXAuthServicesTests.GoodPassword, "127.0.0.1", "client", false, SystemEnum.Ace, ref sessionId, out logon, out message));
            Assert.Equal(0L, Count("SELECT count(*) FROM aeeactivesession WHERE aeebusrole_fk = @p0", userId.ToByteArray()));
            Sql("UPDATE aeebusrole SET aeebusrolestatus_fk = @p0 WHERE obid = @p1", (int)AeeBusRoleStatusEnum.Active, userId.ToByteArray());

            Assert.Equal(ReturnCode.Success, UserServicesSSO.LogonSSO(login, AXAuthServicesTests.GoodPassword, "127.0.0.1", "client", false, SystemEnum.Ace, ref sessionId, out logon, out message));
            Assert.Equal(1L, Count("SELECT count(*) FROM aeeactivesession WHERE obid = @p0 AND system_fk = @p1 AND clientip = '127.0.0.1'", sessionId.ToByteArray(), (int)SystemEnum.Ace));
            Assert.Equal(userId, logon.AeeBusRole.OBID);
            Assert.Equal(code, logon.AeeCompanyOptions.CompanyCode);
            Assert.Equal("C0077", logon.CustomerNumber);
        }

        [Fact]
        public void LogonSSO_GivesTheControlSetsOfTheUsersRoleForTheCompanysWorkProvider()
        {
            Guid userId, company;
            string code;
            string login = NewUser(AeeBusRoleTypeEnum.User, out userId, out company, out code);
            Assert.Equal(AuthResult.Success, AXAuthServices.SetCompanyLicenceCount(Admin, code, "Ace", 2));
            Assert.Equal(AuthResult.Success, AXAuthServices.GrantUserAccessToApplication(Admin, code, login, "Ace"));
            Guid terminal = Guid.NewGuid(), master = Guid.NewGuid(), customer = Guid.NewGuid();
            Sql("INSERT INTO terminalid (obid, isactive, aeebusrole_fk, masterterminalid_fk) VALUES (@p0, 1, @p1, @p2)", terminal.ToByteArray(), userId.ToByteArray(), master.ToByteArray());
            Sql("INSERT INTO masterlist_customernumber (obid, customernumber) VALUES (@p0, 'C0078')", customer.ToByteArray());
            Sql("INSERT INTO masterlist_terminalid (obid, terminalid, customernumber_fk) VALUES (@p0, 'T0078', @p1)", master.ToByteArray(), customer.ToByteArray());
            Guid workProvider = Guid.NewGuid(), role = Guid.NewGuid(), grant = Guid.NewGuid(), element = Guid.NewGuid();
            Sql("INSERT INTO workprovider (obid, code) VALUES (@p0, 12)", workProvider.ToByteArray());
            Sql("INSERT INTO aeebusrole_workprovider (aeebusrole_fk, workprovider_fk) VALUES (@p0, @p1)", company.ToByteArray(), workProvider.ToByteArray());
            Sql("INSERT INTO aexpressrole (obid, name, isactive, workprovider_fk) VALUES (@p0, 'Assessor', -1, @p1)", role.ToByteArray(), workProvider.ToByteArray());
            Sql("INSERT INTO user_role (aeebusrole_fk, aexpressrole_fk) VALUES (@p0, @p1)", userId.ToByteArray(), role.ToByteArray());
            Sql("INSERT INTO entities_permission (obid, allow, aexpressrole_fk) VALUES (@p0, -1, @p1)", grant.ToByteArray(), role.ToByteArray());
            Sql("INSERT INTO cselement (obid, elementtype_fk, label, selector) VALUES (@p0, @p1, 'Save', '#save')", element.ToByteArray(), (int)CsElementTypeEnum.Button);
            Sql("INSERT INTO csattributes (obid, attributename, attributevalue, cselement_fk, entities_permission_fk) VALUES (@p0, 'disabled', 'true', @p1, @p2)", Guid.NewGuid().ToByteArray(), element.ToByteArray(), grant.ToByteArray());
            Guid sessionId = Guid.Empty;
            LogonData logon;
            string message;

            Assert.Equal(ReturnCode.Success, UserServicesSSO.LogonSSO(login, AXAuthServicesTests.GoodPassword, "127.0.0.1", "client", false, SystemEnum.Ace, ref sessionId, out logon, out message));
            Assert.Equal(12, logon.UserCode);
            Assert.Equal("#save", Assert.Single(logon.ControlSets).Selector);
        }

        [Fact]
        public void LoginSSO_Systems_JoinsAnotherSystemToTheSignOnSession()
        {
            Guid userId, company;
            string code;
            NewUser(AeeBusRoleTypeEnum.User, out userId, out company, out code);
            Guid sessionId = NewSession(userId, company, SystemEnum.Ace, DateTime.Now);
            LogonData logon;

            Assert.Equal(ReturnCode.Success, UserServicesSSO.LoginSSO_Systems(sessionId, SystemEnum.Amc, out logon));
            Assert.Equal(userId, logon.AeeBusRole.OBID);
            Assert.Equal(code, logon.AeeCompanyOptions.CompanyCode);

            // only a sign-on (Ace) session can be joined
            Guid other = NewSession(userId, company, SystemEnum.AE, DateTime.Now);
            Assert.Equal(ReturnCode.SessionTimedOut, UserServicesSSO.LoginSSO_Systems(other, SystemEnum.Amc, out logon));
        }

        [Fact]
        public void Logon_InternalUser_WritesASession_AndLocksTheUserAfterTheCompanysTries()
        {
            Guid userId, company;
            string code;
            string login = NewUser(AeeBusRoleTypeEnum.InternalUser, out userId, out company, out code);
            Guid sessionId = Guid.Empty;
            LogonData logon;

            Assert.Equal(ReturnCode.OK, UserServices.Logon_InternalUser(login, AXAuthServicesTests.GoodPassword, "127.0.0.1", "client", ref sessionId, out logon));
            Assert.Equal(1L, Count("SELECT count(*) FROM aeeactivesession WHERE obid = @p0", sessionId.ToByteArray()));
            Assert.Equal(userId, logon.AeeBusRole.OBID);

            // an ordinary user is no internal user
            string user = NewUser(AeeBusRoleTypeEnum.User, out userId, out company, out code);
            Assert.Equal(ReturnCode.InvalidLogon, UserServices.Logon_InternalUser(user, AXAuthServicesTests.GoodPassword, "127.0.0.1", "client", ref sessionId, out logon));

            login = NewUser(AeeBusRoleTypeEnum.InternalUser, out userId, out company, out code);
            for (int i = 0; i < 3; i++)
                Assert.Equal(ReturnCode.InvalidLogon, UserServices.Logon_InternalUser(login, "Wrong" + i, "127.0.0.1", "client", ref sessionId, out logon));
            Assert.Equal(ReturnCode.UserLocked, UserServices.Logon_InternalUser(login, "Wrong3", "127.0.0.1", "client", ref sessionId, out logon));
            Assert.Equal((int)AeeBusRoleStatusEnum.Locked, Convert.ToInt32(Scalar("SELECT aeebusrolestatus_fk FROM aeebusrole WHERE obid = @p0", userId.ToByteArray())));
            Assert.Equal(ReturnCode.UserLocked, UserServices.Logon_InternalUser(login, AXAuthServicesTests.GoodPassword, "127.0.0.1", "client", ref sessionId, out logon));
        }

        [Fact]
        public void Logon_AmcAdmin_OneSessionForTheSystem_AnExpiredPasswordGoesToCredentialsManagement()
        {
            Guid userId, company;
            string code;
            string login = NewUser(AeeBusRoleTypeEnum.AmcAdminUser, out userId, out company, out code);
            AeeActiveSession session = null;

            Assert.Equal(ReturnCode.OK, UserServices.Logon_AmcAdmin(login, AXAuthServicesTests.GoodPassword, "127.0.0.1", "client", SystemEnum.Amc, ref session));
            Assert.Equal(1L, Count("SELECT count(*) FROM aeeactivesession WHERE obid = @p0 AND system_fk = @p1", session.OID.OBID.ToByteArray(), (int)SystemEnum.Amc));
            Guid sessionId = Guid.Empty;
#pragma warning disable 618
            Assert.Equal(ReturnCode.OK, UserServices.Logon_AmcAdmin(login, AXAuthServicesTests.GoodPassword, "127.0.0.1", "client", ref sessionId));
#pragma warning restore 618
            Assert.Equal(1L, Count("SELECT count(*) FROM aeeactivesession WHERE obid = @p0 AND system_fk = @p1", sessionId.ToByteArray(), (int)SystemEnum.Default));

            Assert.Equal(AuthResult.Success, AXAuthServices.ResetUserPassword(code, login, "Temp4321b", false));
            Assert.Equal(ReturnCode.CredentialsManagement, UserServices.Logon_AmcAdmin(login, "Temp4321b", "127.0.0.1", "client", SystemEnum.Amc, ref session));
        }

        [Fact]
        public void Logon_AmcProvisioningUser_WritesASession_ForThatUserTypeOnly()
        {
            Guid userId, company;
            string code;
            string login = NewUser(AeeBusRoleTypeEnum.AmcProvisioningUser, out userId, out company, out code);
            Guid sessionId = Guid.Empty;

            Assert.Equal(ReturnCode.InvalidLogon, UserServices.Logon_AmcProvisioningUser(login, "Wrong1234", "127.0.0.1", "client", ref sessionId));
            Assert.Equal(ReturnCode.OK, UserServices.Logon_AmcProvisioningUser(login, AXAuthServicesTests.GoodPassword, "127.0.0.1", "client", ref sessionId));
            Assert.Equal(1L, Count("SELECT count(*) FROM aeeactivesession WHERE obid = @p0", sessionId.ToByteArray()));

            UserServicesTests.Sql("UPDATE aeebusrole SET aeebusrolestatus_fk = @p0 WHERE obid = @p1", (int)AeeBusRoleStatusEnum.Inactive, userId.ToByteArray());
            Assert.Equal(ReturnCode.InactiveUserAccount, UserServices.Logon_AmcProvisioningUser(login, AXAuthServicesTests.GoodPassword, "127.0.0.1", "client", ref sessionId));
        }

        [Fact]
        public void SessionUpkeep_RefreshAndDelete()
        {
            Guid userId, company;
            string code;
            NewUser(AeeBusRoleTypeEnum.User, out userId, out company, out code);
            DateTime old = DateTime.Now.AddHours(-2);
            Guid sso = NewSession(userId, company, SystemEnum.Ace, old);
            Guid ae = NewSession(userId, company, SystemEnum.AE, old);
            string lastAccessed = "SELECT lastaccessed > now() - interval '1 minute' FROM aeeactivesession WHERE obid = @p0";

            // AMC_SERVICES.UpdateSessionTime
            UserServicesSSO.UpdateRefreshTimeActiveSession(sso, SystemEnum.Amc);
            Assert.True((bool)Scalar(lastAccessed, sso.ToByteArray()));
            Assert.False((bool)Scalar(lastAccessed, ae.ToByteArray()));
            // through the entity
            using (AEPersistence p = new AEPersistence())
            {
                p.OpenConnection();
                Assert.True(UserServices.UpdateRefreshTimeActiveSession(UserServicesSSO.GetActiveSessionInformation(p, ae, SystemEnum.AE)));
            }
            Assert.True((bool)Scalar(lastAccessed, ae.ToByteArray()));

            // AMC_SERVICES.DeleteActiveSession
            UserServicesSSO.DeleteActiveSession(sso);
            Assert.Equal(0L, Count("SELECT count(*) FROM aeeactivesession WHERE obid = @p0", sso.ToByteArray()));
            UserServices.DeleteActiveSession(ae);
            Assert.Equal(0L, Count("SELECT count(*) FROM aeeactivesession WHERE obid = @p0", ae.ToByteArray()));

            // AMC_SERVICES.DeleteActiveSessions: the user's sessions of one system
            Guid ace1 = NewSession(userId, company, SystemEnum.Ace, old), amc = NewSession(userId, company, SystemEnum.Amc, old);
            AeeBusRole user = new AeeBusRole();
            user.OID.OBID = userId;
            UserServices.DeleteActiveSessions(user, SystemEnum.Ace);
            Assert.Equal(0L, Count("SELECT count(*) FROM aeeactivesession WHERE obid = @p0", ace1.ToByteArray()));
            Assert.Equal(1L, Count("SELECT count(*) FROM aeeactivesession WHERE obid = @p0", amc.ToByteArray()));
            UserServicesSSO.DeleteActiveSessions(user, SystemEnum.Amc);
            Assert.Equal(0L, Count("SELECT count(*) FROM aeeactivesession WHERE obid = @p0", amc.ToByteArray()));
        }
    }
}
