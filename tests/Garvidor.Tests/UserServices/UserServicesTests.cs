using System;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.Persistence;
using Npgsql;
using Xunit;

namespace Garvidor.Tests.UserServicesJobs
{
    /// <summary>053 UserServices: logon, sessions and data-service sessions against the AE tables on PostgreSQL.</summary>
    [Collection("Database")]
    public class UserServicesTests
    {
        private const string Db = "Host=localhost;Username=postgres;Password=postgres;Database=enterprise";

        public UserServicesTests()
        {
            ProgramConfiguration.Restore();
        }

        internal static void Sql(string sql, params object[] values)
        {
            using (NpgsqlConnection c = new NpgsqlConnection(Db))
            {
                c.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, c))
                {
                    for (int i = 0; i < values.Length; i++)
                        cmd.Parameters.AddWithValue("p" + i, values[i]);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        internal static object Scalar(string sql, params object[] values)
        {
            using (NpgsqlConnection c = new NpgsqlConnection(Db))
            {
                c.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, c))
                {
                    for (int i = 0; i < values.Length; i++)
                        cmd.Parameters.AddWithValue("p" + i, values[i]);
                    return cmd.ExecuteScalar();
                }
            }
        }

        /// <summary>A company row and a user row of the given type in AEEBUSROLE, and the company's options.</summary>
        internal static Guid NewCompanyWithUser(string companyCode, string login, AeeBusRoleTypeEnum type, out Guid userId)
        {
            Guid company = Guid.NewGuid();
            userId = Guid.NewGuid();
            Sql("INSERT INTO aeebusrole (obid, aeebusroletype_fk, aeebusrolestatus_fk, description, login_name) VALUES (@p0, @p1, 0, 'Test garage', @p2)",
                company.ToByteArray(), (int)AeeBusRoleTypeEnum.Company, companyCode);
            Sql("INSERT INTO aeebusrole (obid, aeebusroletype_fk, aeebusrolestatus_fk, description, login_name, email, incorrectlogincount, passwordexpiry, company_fk) VALUES (@p0, @p1, 0, 'Ann Smith', @p2, 'ann@garage.example', 0, @p3, @p4)",
                userId.ToByteArray(), (int)type, login, DateTime.Now.AddDays(30), company.ToByteArray());
            Sql("INSERT INTO aeecompanyoptions (obid, companycode, passwordexpirynotification, maxloginretryattempts, company_fk) VALUES (@p0, @p1, 5, 3, @p2)",
                Guid.NewGuid().ToByteArray(), companyCode, company.ToByteArray());
            return company;
        }

        private static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        [Fact]
        public void CreateDataServiceSession_WritesAnActiveSessionForTheCompanysInternalUser()
        {
            Guid userId;
            Guid company = NewCompanyWithUser(Unique("DS"), Unique("internal"), AeeBusRoleTypeEnum.InternalUser, out userId);

            Guid sessionId;
            LogonData logon;
            Assert.Equal(ReturnCode.Success, UserServices.CreateDataServiceSession(company, out sessionId, out logon));
            Assert.Equal(userId, logon.AeeBusRole.OBID);
            Assert.Equal((int)SystemEnum.ABSServer, Convert.ToInt32(Scalar("SELECT system_fk FROM aeeactivesession WHERE obid = @p0", sessionId.ToByteArray())));

            // a company without an internal user gets no session
            Guid other = NewCompanyWithUser(Unique("DS"), Unique("user"), AeeBusRoleTypeEnum.User, out userId);
            Assert.Equal(ReturnCode.NoSuchUserOrWrongPassword, UserServices.CreateDataServiceSession(other, out sessionId, out logon));
            Assert.Equal(Guid.Empty, sessionId);
        }

        [Fact]
        public void LogonWithPermission_ClientOlderThanTheServersMotorApi_IsRefusedBeforeTheUserIsRead()
        {
            Sql("INSERT INTO changeshistory (motorapiversion, changedate) VALUES ('3.2.0', now())");
            Guid sessionId = Guid.Empty;
            LogonData logon;
            string message;
            string client = "<ClientMachineInfo><LocalData><MotorApiVersion>{0}</MotorApiVersion></LocalData></ClientMachineInfo>";
            Assert.Equal(ReturnCode.ClientVersionNotSupported, UserServices.LogonWithPermission("nobody", Garvidor.Common.Encryption.EncryptString("pw", "nobody"),
                "127.0.0.1", string.Format(client, "3.1.9"), false, SystemEnum.ZendarexPad, ref sessionId, out logon, out message));
            Assert.Equal("http://localhost/ClientUpgrade", message);
            // a current client passes the check and is refused as an unknown user
            Assert.Equal(ReturnCode.InvalidUser, UserServices.LogonWithPermission("nobody", Garvidor.Common.Encryption.EncryptString("pw", "nobody"),
                "127.0.0.1", string.Format(client, "3.2.0"), false, SystemEnum.ZendarexPad, ref sessionId, out logon, out message));
        }

        [Fact]
        public void LogonWithPermission_GoodCredentials_WritesOneSessionValidUntilLoggedOff_AWrongPasswordIsRefused()
        {
            Sql("INSERT INTO changeshistory (motorapiversion, changedate) VALUES ('3.2.0', now())");
            string login = Unique("ann");
            string code = Garvidor.Tests.Authentication.AXAuthServicesTests.NewCompanyWithUser(login);
            Guid admin = Guid.NewGuid();
            Assert.Equal(Garvidor.Common.Services.Authentication.AuthResult.Success, Garvidor.Common.Services.Authentication.AXAuthServices.SetCompanyLicenceCount(admin, code, "ZendarexPad", 5));
            Assert.Equal(Garvidor.Common.Services.Authentication.AuthResult.Success, Garvidor.Common.Services.Authentication.AXAuthServices.GrantUserAccessToApplication(admin, code, login, "ZendarexPad"));
            Guid userId;
            Guid company = NewCompanyWithUser(code, login, AeeBusRoleTypeEnum.User, out userId);
            Guid terminal = Guid.NewGuid(), master = Guid.NewGuid();
            Sql("INSERT INTO terminalid (obid, isactive, aeebusrole_fk, masterterminalid_fk) VALUES (@p0, 1, @p1, @p2)", terminal.ToByteArray(), userId.ToByteArray(), master.ToByteArray());
            Guid customer = Guid.NewGuid();
            Sql("INSERT INTO masterlist_customernumber (obid, customernumber, addressline1) VALUES (@p0, 'C0042', 'Garage Road 1')", customer.ToByteArray());
            Sql("INSERT INTO masterlist_terminalid (obid, terminalid, customernumber_fk) VALUES (@p0, 'T0042', @p1)", master.ToByteArray(), customer.ToByteArray());

            string client = "<ClientMachineInfo><LocalData><MotorApiVersion>3.2.0</MotorApiVersion></LocalData></ClientMachineInfo>";
            Guid sessionId = Guid.Empty;
            LogonData logon;
            string message;
            Assert.Equal(ReturnCode.InvalidUser, UserServices.LogonWithPermission(login, Garvidor.Common.Encryption.EncryptString("Wrong1234", login),
                "127.0.0.1", client, false, SystemEnum.ZendarexPad, ref sessionId, out logon, out message));
            Assert.Equal(ReturnCode.LoggedOn, UserServices.LogonWithPermission(login, Garvidor.Common.Encryption.EncryptString(Garvidor.Tests.Authentication.AXAuthServicesTests.GoodPassword, login),
                "127.0.0.1", client, false, SystemEnum.ZendarexPad, ref sessionId, out logon, out message));
            Assert.Equal(1L, Scalar("SELECT count(*) FROM aeeactivesession WHERE obid = @p0 AND aeebusrole_fk = @p1 AND company_fk = @p2", sessionId.ToByteArray(), userId.ToByteArray(), company.ToByteArray()));
            Assert.Equal(userId, logon.AeeBusRole.OBID);
            Assert.Equal("C0042", logon.CustomerNumber);
            Assert.Equal("T0042", logon.TerminalId);

            // a second logon, not overwriting, finds the session open
            Guid again = Guid.Empty;
            Assert.Equal(ReturnCode.ExistingSession, UserServices.LogonWithPermission(login, Garvidor.Common.Encryption.EncryptString(Garvidor.Tests.Authentication.AXAuthServicesTests.GoodPassword, login),
                "127.0.0.1", client, false, SystemEnum.ZendarexPad, ref again, out logon, out message));
            Assert.Equal(1L, Scalar("SELECT count(*) FROM aeeactivesession WHERE aeebusrole_fk = @p0", userId.ToByteArray()));

            // the session is valid for its user and company until logged off
            using (AEPersistence p = new AEPersistence())
            {
                p.OpenConnection();
                AeeBusRole user;
                Assert.True(UserServices.IsSessionIdValid(sessionId, out user, p));
                Assert.Equal(userId, user.OBID);
                Assert.Equal(company, user.Company.OBID);
                Assert.False(UserServices.IsSessionIdValid(Guid.NewGuid(), p));
            }
            UserServices.Logoff(sessionId);
            using (AEPersistence p = new AEPersistence())
            {
                p.OpenConnection();
                Assert.False(UserServices.IsSessionIdValid(sessionId, p));
            }
        }
        [Fact]
        public void LogonBackOffice_GoodCredentials_WritesASessionForTheUserAndCompany()
        {
            string login = Unique("bo");
            string code = Garvidor.Tests.Authentication.AXAuthServicesTests.NewCompanyWithUser(login);
            Guid userId;
            Guid company = NewCompanyWithUser(code, login, AeeBusRoleTypeEnum.User, out userId);
            Guid sessionId = Guid.Empty;
            LogonData logon;
            Assert.Equal(ReturnCode.OK, UserServices.Logon_BackOffice(login, Garvidor.Tests.Authentication.AXAuthServicesTests.GoodPassword, "127.0.0.1", "client", ref sessionId, out logon));
            Assert.Equal(1L, Scalar("SELECT count(*) FROM aeeactivesession WHERE obid = @p0 AND aeebusrole_fk = @p1 AND company_fk = @p2", sessionId.ToByteArray(), userId.ToByteArray(), company.ToByteArray()));
        }
    }
}
