using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.Persistence;
using Xunit;
using Garvidor.Common.UserManager;
using static Garvidor.Common.UserManager.AdminServices;

namespace Garvidor.Tests.UserServicesJobs
{
    /// <summary>022 AdminServices: the logon checks against the AE tables, in their order.</summary>
    [Collection("Database")]
    public class AdminServicesTests
    {
        public AdminServicesTests()
        {
            ProgramConfiguration.Restore();
        }

        [Fact]
        public void ValidateUser_RefusesUnknownNamesAnInactiveCompanyAndACompanyWithoutASystemLicence()
        {
            string code = "AS" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Guid userId;
            Guid company = UserServicesTests.NewCompanyWithUser(code, "ann", AeeBusRoleTypeEnum.User, out userId);
            AEPersistence persistence = new AEPersistence();
            AdminServices admin = new AdminServices(persistence);
            AeeBusRole br;

            Assert.Equal(LoginResultEnum.LoginUnknown, admin.ValidateUser("NO" + code, "ann", out br, SystemEnum.AE, "pw", PermissionTypeEnum.aeHasAccess).LoginResult);
            Assert.Equal(LoginResultEnum.LoginUnknown, admin.ValidateUser(code, "bob", out br, SystemEnum.AE, "pw", PermissionTypeEnum.aeHasAccess).LoginResult);

            // the company has no licence for the system: the licence check stays in force
            Assert.Equal(LoginResultEnum.LoginCompanyNoAccess, admin.ValidateUser(code, "ann", out br, SystemEnum.AE, "pw", PermissionTypeEnum.aeHasAccess).LoginResult);
            Assert.Equal(userId, br.OBID);

            UserServicesTests.Sql("UPDATE aeebusrole SET aeebusrolestatus_fk = @p0 WHERE obid = @p1", (int)AeeBusRoleStatusEnum.Inactive, company.ToByteArray());
            Assert.Equal(LoginResultEnum.LoginCompanyNoAccess, admin.ValidateUser(code, "ann", out br, SystemEnum.AE, "pw", PermissionTypeEnum.aeHasAccess).LoginResult);
            Assert.Equal(System.Data.ConnectionState.Closed, persistence.State);
        }

        [Fact]
        public void Login_IsRefusedBehindTheSystemLicence_WithNoSession()
        {
            string code = "AS" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Guid userId;
            UserServicesTests.NewCompanyWithUser(code, "ann", AeeBusRoleTypeEnum.User, out userId);
            AdminServices admin = new AdminServices(new AEPersistence());

            Assert.Equal(LoginResultEnum.LoginUnknown, admin.Login(code, "bob", "pw", SystemEnum.AE, PermissionTypeEnum.aeHasAccess, true).LoginResult);
            LoginResultStruct result = admin.Login(code, "ann", "pw", SystemEnum.AE, PermissionTypeEnum.aeHasAccess, true);
            Assert.Equal(LoginResultEnum.LoginCompanyNoAccess, result.LoginResult);
            Assert.Equal(Guid.Empty, result.SessionId);
            Assert.Equal(0L, UserServicesTests.Scalar("SELECT count(*) FROM aeeactivesession WHERE aeebusrole_fk = @p0", userId.ToByteArray()));
        }

        [Fact]
        public void CreateUser_ThenSuspend_ByTheAdministratorsSession()
        {
            string code;
            Guid adminId, company;
            Guid session = AdminSession(out code, out adminId, out company);
            AdminServices admin = new AdminServices(new AEPersistence());

            BusRoleStruct bob = new BusRoleStruct { LoginName = "bobjones", FirstName = "Bob", LastName = code, Email = "bob@garage.example", Password = "Secret12ab",
                brType = AeeBusRoleTypeEnum.User, brStatus = AeeBusRoleStatusEnum.Active, Permissions = new[] { PermissionTypeEnum.chHasAccess, PermissionTypeEnum.aeHasAccess } };
            AeeBusRole created = admin.CreateUser(session, bob);

            AeeBusRole loaded = admin.GetBusRole(created.OID);
            Assert.Equal("bobjones", loaded.Login_Name);
            Assert.Equal("Bob " + code, loaded.Description);
            Assert.Equal(Garvidor.Enterprise.Common.EncryptIt.Encrypt("Secret12ab"), loaded.Password);
            Assert.True(loaded.PasswordExpiry < DateTime.Today, "a new user must change the password at the first logon");
            Assert.True(Convert.ToInt64(UserServicesTests.Scalar("SELECT count(*) FROM aeebusroleaudit WHERE description = @p0", "Created user Bob " + code)) > 0);

            admin.SuspendUser(session, created.OID);
            Assert.Equal(AeeBusRoleStatusEnum.Inactive, admin.GetBusRole(created.OID).AeeBusRoleStatus);
            Assert.True(Convert.ToInt64(UserServicesTests.Scalar("SELECT count(*) FROM aeebusroleaudit WHERE description = @p0", "Suspended user Bob " + code)) > 0);
        }

        [Fact]
        public void GetCompanyForSession_IsTheSessionUsersCompany_AndNullForAnUnknownSession()
        {
            string code;
            Guid adminId, company;
            Guid session = AdminSession(out code, out adminId, out company);
            AdminServices admin = new AdminServices(new AEPersistence());

            Assert.Equal(company, admin.GetCompanyForSession(session).OBID);
            Assert.Null(admin.GetCompanyForSession(Guid.NewGuid()));
        }

        [Fact]
        public void ReassignAssessments_OfAUserWithNoAssessments_LeavesLaterChangesWorking()
        {
            string code;
            Guid adminId, company;
            Guid session = AdminSession(out code, out adminId, out company);
            AdminServices admin = new AdminServices(new AEPersistence());

            admin.ReassignAssessments(session, new OID(adminId), new OID(adminId), false);
            admin.SuspendUser(session, new OID(adminId));
            Assert.Equal(AeeBusRoleStatusEnum.Inactive, new AdminServices(new AEPersistence()).GetBusRole(new OID(adminId)).AeeBusRoleStatus);
        }

        [Fact]
        public void SuspendUser_InsideTheCallersTransaction_IsUndoneWhenTheCallerAborts()
        {
            string code;
            Guid adminId, company;
            Guid session = AdminSession(out code, out adminId, out company);
            AEPersistence persistence = new AEPersistence();
            AdminServices admin = new AdminServices(persistence);

            persistence.OpenConnection();
            persistence.Enlist();
            admin.SuspendUser(session, new OID(adminId));
            persistence.Abort();
            persistence.CloseConnection();
            Assert.Equal(AeeBusRoleStatusEnum.Active, admin.GetBusRole(new OID(adminId)).AeeBusRoleStatus);

            // deleting oneself skips one's own sessions and still keeps the deletion
            admin.DeleteUser(session, new OID(adminId));
            Assert.Equal(AeeBusRoleStatusEnum.Deleted, new AdminServices(new AEPersistence()).GetBusRole(new OID(adminId)).AeeBusRoleStatus);
        }

        [Fact]
        public void UpdateUser_InsideTheCallersTransaction_IsUndoneWithItsAuditEntryWhenTheCallerAborts()
        {
            string code;
            Guid adminId, company;
            Guid session = AdminSession(out code, out adminId, out company);
            AEPersistence persistence = new AEPersistence();
            AdminServices admin = new AdminServices(persistence);
            BusRoleStruct ann = new BusRoleStruct { UserOID = new OID(adminId), FirstName = "Annie", LastName = code, Email = "annie@garage.example",
                Permissions = new[] { PermissionTypeEnum.aeHasAccess } };

            persistence.OpenConnection();
            persistence.Enlist();
            admin.UpdateUser(session, ann, SystemEnum.AE);
            persistence.Abort();
            persistence.CloseConnection();
            Assert.Equal("ann@garage.example", admin.GetBusRole(new OID(adminId)).Email);
            Assert.Equal(0L, UserServicesTests.Scalar("SELECT count(*) FROM aeebusroleaudit WHERE description = @p0", "Updated user Annie " + code));

            admin.UpdateUser(session, ann, SystemEnum.AE);
            Assert.Equal("annie@garage.example", admin.GetBusRole(new OID(adminId)).Email);
            Assert.Equal(1L, UserServicesTests.Scalar("SELECT count(*) FROM aeebusroleaudit WHERE description = @p0", "Updated user Annie " + code));
        }

        /// <summary>
        /// A new company whose user "admin" has an open AE session; returns the session.
        /// </summary>
        private static Guid AdminSession(out string code, out Guid adminId, out Guid company)
        {
            code = "AS" + Guid.NewGuid().ToString("N").Substring(0, 8);
            company = UserServicesTests.NewCompanyWithUser(code, "admin", AeeBusRoleTypeEnum.User, out adminId);
            Guid session = Guid.NewGuid();
            UserServicesTests.Sql("INSERT INTO aeeactivesession (obid, datecreated, lastaccessed, system_fk, aeebusrole_fk, company_fk) VALUES (@p0, now(), now(), @p1, @p2, @p3)",
                session.ToByteArray(), (int)SystemEnum.AE, adminId.ToByteArray(), company.ToByteArray());
            return session;
        }
    }
}
