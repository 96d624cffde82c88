using System;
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
            AdminServices admin = new AdminServices(new AEPersistence());
            AeeBusRole br;

            Assert.Equal(LoginResultEnum.LoginUnknown, admin.ValidateUser("NO" + code, "ann", out br, SystemEnum.AE, "pw", PermissionTypeEnum.aeHasAccess).LoginResult);
            Assert.Equal(LoginResultEnum.LoginUnknown, admin.ValidateUser(code, "bob", out br, SystemEnum.AE, "pw", PermissionTypeEnum.aeHasAccess).LoginResult);

            // the company has no licence for the system: the licence check stays in force
            Assert.Equal(LoginResultEnum.LoginCompanyNoAccess, admin.ValidateUser(code, "ann", out br, SystemEnum.AE, "pw", PermissionTypeEnum.aeHasAccess).LoginResult);
            Assert.Equal(userId, br.OBID);

            UserServicesTests.Sql("UPDATE aeebusrole SET aeebusrolestatus_fk = @p0 WHERE obid = @p1", (int)AeeBusRoleStatusEnum.Inactive, company.ToByteArray());
            Assert.Equal(LoginResultEnum.LoginCompanyNoAccess, admin.ValidateUser(code, "ann", out br, SystemEnum.AE, "pw", PermissionTypeEnum.aeHasAccess).LoginResult);
        }
    }
}
