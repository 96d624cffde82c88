using System;
using System.Collections.Generic;
using System.Linq;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.Services.Authentication.Entities;
using Garvidor.Common.Services.Messaging;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.Authentication;
using Garvidor.Tests.Persistence;
using Xunit;

namespace Garvidor.Tests.UserServicesJobs
{
    /// <summary>053 UserServices: a user's roles and permissions, and password change and reset, on PostgreSQL.</summary>
    [Collection("Database")]
    public class UserServicesRolesTests
    {
        public UserServicesRolesTests()
        {
            ProgramConfiguration.Restore();
        }

        private static Guid NewPermission(string code)
        {
            Guid id = Guid.NewGuid();
            UserServicesTests.Sql("INSERT INTO permission (obid, code, description, system_fk) VALUES (@p0, @p1, @p1, @p2)", id.ToByteArray(), code, (int)SystemEnum.AE);
            return id;
        }

        /// <summary>A user in 030's AuthDB and in 053's AEEBUSROLE under the same company code and login.</summary>
        private static string NewUser(out string login, out Guid userId)
        {
            login = "ann" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string code = AXAuthServicesTests.NewCompanyWithUser(login, "ann@garage.example");
            Guid company = UserServicesTests.NewCompanyWithUser(code, login, AeeBusRoleTypeEnum.User, out userId);
            UserServicesTests.Sql("UPDATE aeecompanyoptions SET passwordvalidity = 30 WHERE company_fk = @p0", company.ToByteArray());
            return code;
        }

        [Fact]
        public void GetUserAccess_GivesTheRolesPermissionsForTheWorkProvider_UntilTheUserHasOwnOnes()
        {
            Guid userId;
            UserServicesTests.NewCompanyWithUser("R" + Guid.NewGuid().ToString("N").Substring(0, 8), "ann" + Guid.NewGuid().ToString("N").Substring(0, 8), AeeBusRoleTypeEnum.User, out userId);
            Guid workProvider = Guid.NewGuid(), role = Guid.NewGuid();
            UserServicesTests.Sql("INSERT INTO aexpressrole (obid, name, isactive, workprovider_fk) VALUES (@p0, 'Assessor', -1, @p1)", role.ToByteArray(), workProvider.ToByteArray());
            UserServicesTests.Sql("INSERT INTO user_role (aeebusrole_fk, aexpressrole_fk) VALUES (@p0, @p1)", userId.ToByteArray(), role.ToByteArray());
            UserServicesTests.Sql("INSERT INTO entities_permission (permission_fk, aexpressrole_fk) VALUES (@p0, @p1)", NewPermission("ViewClaims").ToByteArray(), role.ToByteArray());

            using (AEPersistence p = new AEPersistence())
            {
                p.OpenConnection();
                Assert.Equal(role, Assert.Single(UserServices.GetUserRoles(userId, workProvider, p)).OBID);
                Assert.Empty(UserServices.GetUserRoles(userId, Guid.NewGuid(), p));
                bool customized;
                var access = UserServices.GetUserAccess(userId, workProvider, out customized, SystemEnum.AE, p);
                Assert.Equal("ViewClaims", Assert.Single(access).Code);
                Assert.False(customized);

                UserServicesTests.Sql("INSERT INTO entities_permission (permission_fk, user_fk) VALUES (@p0, @p1)", NewPermission("EditClaims").ToByteArray(), userId.ToByteArray());
                access = UserServices.GetUserAccess(userId, workProvider, out customized, p);
                Assert.Equal("EditClaims", Assert.Single(access).Code);
                Assert.True(customized);
            }
        }

        [Fact]
        public void GetControlSetByRole_GivesTheElementAttributesOfTheRolesPermissions()
        {
            Guid role = Guid.NewGuid(), grant = Guid.NewGuid(), element = Guid.NewGuid();
            UserServicesTests.Sql("INSERT INTO entities_permission (obid, allow, permission_fk, aexpressrole_fk) VALUES (@p0, -1, @p1, @p2)", grant.ToByteArray(), NewPermission("EditClaims").ToByteArray(), role.ToByteArray());
            UserServicesTests.Sql("INSERT INTO cselement (obid, elementtype_fk, label, parenturl, selector) VALUES (@p0, @p1, 'Save', '/claims/edit', '#save')", element.ToByteArray(), (int)CsElementTypeEnum.Button);
            UserServicesTests.Sql("INSERT INTO csattributes (obid, attributename, attributevalue, cselement_fk, entities_permission_fk) VALUES (@p0, 'disabled', 'true', @p1, @p2)", Guid.NewGuid().ToByteArray(), element.ToByteArray(), grant.ToByteArray());

            using (AEPersistence p = new AEPersistence())
            {
                p.OpenConnection();
                var set = Assert.Single(UserServices.GetControlSetByRole(role, p));
                Assert.Equal("disabled", set.AttributeName);
                Assert.Equal("#save", set.Selector);
                Assert.Equal(CsElementTypeEnum.Button, set.ElementType);
                Assert.Empty(UserServices.GetControlSetByRole(Guid.NewGuid(), p));
            }
        }

        [Fact]
        public void ResetPassword_WithTheCurrentPassword_ChangesItInBothStoresAndKeepsHistory()
        {
            string login;
            Guid userId;
            string code = NewUser(out login, out userId);
            string current = Garvidor.Common.Encryption.EncryptString(AXAuthServicesTests.GoodPassword, login);
            string fresh = "Lorry7" + Guid.NewGuid().ToString("N").Substring(0, 6) + "Qz";
            string next = Garvidor.Common.Encryption.EncryptString(fresh, login);

            Assert.Equal(ReturnCode.UserServicesPasswordsDoNotMatch, UserServices.ResetPassword(login, current, next, current));
            Assert.Equal(ReturnCode.UserServicesAuthenticationFailed, UserServices.ResetPassword(login, next, next, next));
            Assert.Equal(ReturnCode.Successful, UserServices.ResetPassword(login, current, next, next));

            BusinessRole busRole;
            Assert.Equal(AuthResult.Success, AXAuthServices.ValidateUser(code, login, fresh, null, out busRole));
            Assert.Equal(1L, UserServicesTests.Scalar("SELECT count(*) FROM aeepasswordhistory WHERE password = @p0 AND aeebusrole_fk = @p1", EncryptIt.Encrypt(fresh), userId.ToByteArray()));
            Assert.True((bool)UserServicesTests.Scalar("SELECT passwordexpiry > now() + interval '29 days' AND incorrectlogincount = 0 FROM aeebusrole WHERE obid = @p0", userId.ToByteArray()));
        }

        [Fact]
        public void GenerateAndResetPassword_OnlyForAJudgementUser_GivesANewPasswordThatMustBeChanged()
        {
            string login;
            Guid userId;
            string code = NewUser(out login, out userId);
            string newPassword;
            Assert.Equal(ReturnCode.UserServicesUserNameOrPasswordInvalid, UserServices.GenerateAndResetPassword(login, out newPassword, false));

            string app = ApplicationNames.GetName(SystemEnum.JudgementUK);
            Guid admin = Guid.NewGuid();
            Assert.Equal(AuthResult.Success, AXAuthServices.SetCompanyLicenceCount(admin, code, app, 5));
            Assert.Equal(AuthResult.Success, AXAuthServices.GrantUserAccessToApplication(admin, code, login, app));
            List<BaseMessage> mails = new List<BaseMessage>();
            MessagingService.SetMessageDispatchList(mails);
            try
            {
                Assert.Equal(ReturnCode.Successful, UserServices.GenerateAndResetPassword(login, out newPassword, false));
            }
            finally
            {
                MessagingService.SetMessageDispatchList(null);
            }

            string clear = Garvidor.Common.Encryption.DecryptString(newPassword, login);
            Assert.Matches("^([0-9][a-z]){4}$", clear);
            Assert.Contains(clear, mails.Single().Body);
            BusinessRole busRole;
            Assert.Equal(AuthResult.PasswordExpired, AXAuthServices.ValidateUser(code, login, clear, null, out busRole));
            Assert.True((bool)UserServicesTests.Scalar("SELECT passwordexpiry < now() FROM aeebusrole WHERE obid = @p0", userId.ToByteArray()));
        }
    }
}
