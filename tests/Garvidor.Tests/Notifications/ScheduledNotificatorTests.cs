using System;
using AlneTia.NotificationEngine;
using AlneTia.NotificationEngine.Repositories;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.Persistence;
using Npgsql;
using Xunit;

namespace Garvidor.Tests.Notifications
{
    /// <summary>078 AlneTia notification engine: a case's notification e-mail queued as an AGTPush row.</summary>
    [Collection("Database")]
    public class ScheduledNotificatorTests
    {
        private const string Db = "Host=localhost;Username=postgres;Password=postgres;Database=enterprise";

        public ScheduledNotificatorTests()
        {
            ProgramConfiguration.Restore();
        }

        private static object Sql(string sql, params object[] values)
        {
            using (NpgsqlConnection c = new NpgsqlConnection(Db))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, c))
            {
                c.Open();
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("p" + i, values[i] is Guid ? ((Guid)values[i]).ToByteArray() : values[i] ?? DBNull.Value);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>The engine as 045's AoWorkFlow sets it up.</summary>
        private static ScheduledNotificator Notificator(AEPersistence persistence)
        {
            return new ScheduledNotificator(new NotificationContext(new CaseRepository(persistence), new CommonRepository(persistence),
                new CaseLocationRepository(persistence), new CompromiseRepository(persistence), new CaseConfigRepository(persistence)));
        }

        internal static Guid BusRole(AeeBusRoleTypeEnum type, string name, string email, Guid company)
        {
            Guid id = Guid.NewGuid();
            Sql("INSERT INTO aeebusrole (obid, aeebusroletype_fk, aeebusrolestatus_fk, description, login_name, email, company_fk) VALUES (@p0, @p1, 0, @p2, @p3, @p4, @p5)",
                id, (int)type, name, name.ToLower().Replace(" ", ""), email, company == Guid.Empty ? (object)DBNull.Value : company.ToByteArray());
            return id;
        }

        /// <summary>An AO case of an insurer on an assessment, at the given status, with its expert and insurer users.</summary>
        internal static Guid NewCase(Guid insurer, Guid expert, Guid insurerUser, Guid status)
        {
            Guid workProvider = Guid.NewGuid(), assessment = Guid.NewGuid(), aoCase = Guid.NewGuid();
            Sql("INSERT INTO workprovider (obid, code, description) VALUES (@p0, 1, 'Seguros Uno')", workProvider);
            Sql("INSERT INTO assessment (obid, assessmentnumber, wan, workprovider_fk) VALUES (@p0, 'A-78', 'WAN78', @p1)", assessment, workProvider);
            Sql("INSERT INTO assessmentsnapshot (vid, documentid, branchid) VALUES (@p0, @p1, 1)", Guid.NewGuid(), assessment);
            Sql("INSERT INTO aoassessment (obid, assessment_fk, assessmenttype_fk, assessmentnumber, valuationnumber, manufacturer, modelname, vin, claimdate, ownerfirstname, ownercellphone, marketvalue, company_fk, wfstatus_fk) " +
                "VALUES (@p0, @p1, 0, 'A-78', 'VAL-78', 'Nissan', 'Tsuru', 'VIN78', now(), 'Juan', '555-78', 1000, @p2, @p3)", aoCase, assessment, insurer, status);
            Sql("INSERT INTO aoassignedusers (obid, relationtype_fk, assignedcase_fk, assigneduser_fk) VALUES (@p0, @p1, @p2, @p3)",
                Guid.NewGuid(), (int)AoRelationTypeEnum.Expert, aoCase, expert);
            Sql("INSERT INTO aoassignedusers (obid, relationtype_fk, assignedcase_fk, assigneduser_fk) VALUES (@p0, @p1, @p2, @p3)",
                Guid.NewGuid(), (int)AoRelationTypeEnum.Insurer, aoCase, insurerUser);
            return aoCase;
        }

        [Fact]
        public void SendNotification_Status_QueuesTheCasesMailToItsExpertAndInsurerUser()
        {
            Guid insurer = BusRole(AeeBusRoleTypeEnum.Company, "Seguros Uno", null, Guid.Empty);
            Guid expert = BusRole(AeeBusRoleTypeEnum.User, "Eva Experta", "eva@ao.example", insurer);
            Guid insurerUser = BusRole(AeeBusRoleTypeEnum.User, "Ivan Seguro", "ivan@seguros.example", insurer);
            Guid status = Guid.NewGuid();
            Sql("INSERT INTO wfstatus (obid, code, description) VALUES (@p0, 'INV', 'En inventario')", status);
            Guid aoCase = NewCase(insurer, expert, insurerUser, status);

            using (AEPersistence persistence = new AEPersistence())
            {
                Guid push = Notificator(persistence).SendNotification(NotificationTypes.Status, aoCase);

                string xml = (string)Sql("SELECT requestxml FROM agtpsh WHERE obid = @p0", push);
                Assert.Contains("eva@ao.example", xml);
                Assert.Contains("ivan@seguros.example", xml);
                Assert.Contains("VAL-78", xml);
                Assert.Contains("En inventario", xml);
            }
        }
            /// <summary>A role of the company's work provider held by a new user of the company with the given e-mail.</summary>
        private static void UserWithRole(Guid company, int workProviderCode, string role, string email)
        {
            Guid workProvider = Guid.NewGuid(), expressRole = Guid.NewGuid(), user = BusRole(AeeBusRoleTypeEnum.User, role, email, company);
            Sql("INSERT INTO workprovider (obid, code, description) VALUES (@p0, @p1, 'WP')", workProvider, workProviderCode);
            Sql("INSERT INTO aexpressrole (obid, name, isactive, workprovider_fk) VALUES (@p0, @p1, -1, @p2)", expressRole, role, workProvider);
            Sql("INSERT INTO user_role VALUES (@p0, @p1)", user, expressRole);
        }

        [Fact]
        public void ExecuteProcess_SendsTheCompanysDueAppointmentAndInventoryMails_TheStatusStrategyHasNoScheduledCases()
        {
            int code = new Random().Next(700000, 799999);
            if (Sql("SELECT 1 FROM aeecompanyoptions WHERE companycode = 'AUTO'") == null)
            {
                Guid auto = BusRole(AeeBusRoleTypeEnum.Company, "AO", null, Guid.Empty);
                Sql("INSERT INTO aeecompanyoptions (obid, companycode, workprovidercode, company_fk) VALUES (@p0, 'AUTO', @p1, @p2)", Guid.NewGuid(), code, auto);
                UserWithRole(auto, code, "AO - Supervisor", "super@ao.example");
            }
            Guid insurer = BusRole(AeeBusRoleTypeEnum.Company, "Seguros Dos", null, Guid.Empty);
            Sql("INSERT INTO aeecompanyoptions (obid, companycode, workprovidercode, company_fk) VALUES (@p0, @p1, @p2, @p3)", Guid.NewGuid(), "S" + code, code + 1, insurer);
            UserWithRole(insurer, code + 1, "INS - Total Loss Handler", "lot@seguros.example");
            Guid expert = BusRole(AeeBusRoleTypeEnum.User, "Eva Experta", "eva@ao.example", insurer);
            Guid status = Guid.NewGuid(), aoCase = NewCase(insurer, expert, BusRole(AeeBusRoleTypeEnum.User, "Ivan Seguro", "ivan@seguros.example", insurer), status);
            Sql("INSERT INTO wfstatus (obid, code, description) VALUES (@p0, 'INV', 'En inventario')", status);
            // the lot the car stands in, ten days of five allowed, and an appointment in an hour
            Guid lot = BusRole(AeeBusRoleTypeEnum.Company, "Lote Norte", null, Guid.Empty), terminal = Guid.NewGuid(), master = Guid.NewGuid(), site = Guid.NewGuid();
            Sql("UPDATE aeebusrole SET terminalid_fk = @p0 WHERE obid = @p1", terminal, lot);
            Sql("INSERT INTO terminalid (obid, isactive, aeebusrole_fk, masterterminalid_fk) VALUES (@p0, 1, @p1, @p2)", terminal, lot, master);
            Sql("INSERT INTO masterlist_terminalid (obid, terminalid, siteid_fk) VALUES (@p0, 'T0078', @p1)", master, site);
            Sql("INSERT INTO masterlist_siteid (obid, siteid) VALUES (@p0, 'S0078')", site);
            Guid location = Guid.NewGuid(), compromise = Guid.NewGuid();
            Sql("INSERT INTO aocaselocation (obid, entrydate, locationdaysallowed, vehiclelocation_fk, aoassessment_fk, lotcompany_fk) VALUES (@p0, localtimestamp - interval '10 days', 5, @p1, @p2, @p3)",
                location, (int)AoVehicleLocationEnum.Lot, aoCase, lot);
            Sql("INSERT INTO aocompromise (obid, compromisedate, compromisetype_fk, isactive, aoassessment_fk, registeredby_fk) VALUES (@p0, localtimestamp + interval '1 hour', 0, -1, @p1, @p2)",
                compromise, aoCase, expert);
            Sql("INSERT INTO aocaseconfig (obid, configurationtype_fk, hoursnotifycompromise, insurercompany_fk) VALUES (@p0, @p1, 2, @p3), (@p2, @p4, NULL, @p3)",
                Guid.NewGuid(), (int)AoConfigurationTypeEnum.Custom, Guid.NewGuid(), insurer, (int)AoConfigurationTypeEnum.Location);

            using (AEPersistence persistence = new AEPersistence())
            {
                ScheduledNotificator notificator = Notificator(persistence);
                notificator.ExecuteProcess(NotificationTypes.Appointment, insurer);
                notificator.ExecuteProcess(NotificationTypes.LocationInventory, insurer);
                Assert.Throws<NotSupportedException>(() => notificator.ExecuteProcess(NotificationTypes.Status, insurer));
                // both are registered as sent today, so a second run sends nothing
                notificator.ExecuteProcess(NotificationTypes.Appointment, insurer);
                notificator.ExecuteProcess(NotificationTypes.LocationInventory, insurer);
            }

            Assert.Equal(2L, Sql("SELECT count(*) FROM agtpsh WHERE requestxml LIKE '%VAL-78%' AND aeebusrole_fk = @p0", insurer));
            Assert.NotNull(Sql("SELECT 1 FROM agtpsh WHERE aeebusrole_fk = @p0 AND requestxml LIKE '%compromiso%' AND requestxml LIKE '%eva@ao.example%'", insurer));
            Assert.NotNull(Sql("SELECT 1 FROM agtpsh WHERE aeebusrole_fk = @p0 AND requestxml LIKE '%Lote Norte%' AND requestxml LIKE '%lot@seguros.example%' AND requestxml LIKE '%super@ao.example%'", insurer));
            Assert.NotNull(Sql("SELECT 1 FROM aocaselocation WHERE obid = @p0 AND lastnotifdate IS NOT NULL", location));
            Assert.NotNull(Sql("SELECT 1 FROM aocompromise WHERE obid = @p0 AND lastnotifdate IS NOT NULL", compromise));
        }

        [Fact]
        public void ExecuteProcess_LocationInventory_NotifiesAtALaterConfiguredPercentage()
        {
            int code = new Random().Next(800000, 899999);
            if (Sql("SELECT 1 FROM aeecompanyoptions WHERE companycode = 'AUTO'") == null)
            {
                Guid auto = BusRole(AeeBusRoleTypeEnum.Company, "AO", null, Guid.Empty);
                Sql("INSERT INTO aeecompanyoptions (obid, companycode, workprovidercode, company_fk) VALUES (@p0, 'AUTO', @p1, @p2)", Guid.NewGuid(), code, auto);
                UserWithRole(auto, code, "AO - Supervisor", "super@ao.example");
            }
            Guid insurer = BusRole(AeeBusRoleTypeEnum.Company, "Seguros Tres", null, Guid.Empty);
            Sql("INSERT INTO aeecompanyoptions (obid, companycode, workprovidercode, company_fk) VALUES (@p0, @p1, @p2, @p3)", Guid.NewGuid(), "S" + code, code + 1, insurer);
            UserWithRole(insurer, code + 1, "INS - Total Loss Handler", "lot@seguros.example");
            Guid expert = BusRole(AeeBusRoleTypeEnum.User, "Eva Experta", "eva@ao.example", insurer);
            Guid status = Guid.NewGuid(), aoCase = NewCase(insurer, expert, BusRole(AeeBusRoleTypeEnum.User, "Ivan Seguro", "ivan@seguros.example", insurer), status);
            Sql("INSERT INTO wfstatus (obid, code, description) VALUES (@p0, 'INV', 'En inventario')", status);
            Guid lot = BusRole(AeeBusRoleTypeEnum.Company, "Lote Sur", null, Guid.Empty), terminal = Guid.NewGuid(), master = Guid.NewGuid(), site = Guid.NewGuid();
            Sql("UPDATE aeebusrole SET terminalid_fk = @p0 WHERE obid = @p1", terminal, lot);
            Sql("INSERT INTO terminalid (obid, isactive, aeebusrole_fk, masterterminalid_fk) VALUES (@p0, 1, @p1, @p2)", terminal, lot, master);
            Sql("INSERT INTO masterlist_terminalid (obid, terminalid, siteid_fk) VALUES (@p0, 'T0079', @p1)", master, site);
            Sql("INSERT INTO masterlist_siteid (obid, siteid) VALUES (@p0, 'S0079')", site);
            // six days of ten allowed: the first percentage configured, 90, is not reached, the second, 50 (its description holds a colon), is
            Guid location = Guid.NewGuid();
            Sql("INSERT INTO aocaselocation (obid, entrydate, locationdaysallowed, vehiclelocation_fk, aoassessment_fk, lotcompany_fk) VALUES (@p0, localtimestamp - interval '6 days', 10, @p1, @p2, @p3)",
                location, (int)AoVehicleLocationEnum.Lot, aoCase, lot);
            Sql("INSERT INTO aocaseconfig (obid, configurationtype_fk, locationpctnotif, insurercompany_fk) VALUES (@p0, @p1, '1:Aviso final:90|2:Aviso: mitad del plazo:50|', @p2)",
                Guid.NewGuid(), (int)AoConfigurationTypeEnum.Location, insurer);

            using (AEPersistence persistence = new AEPersistence())
            {
                Notificator(persistence).ExecuteProcess(NotificationTypes.LocationInventory, insurer);
            }

            Assert.NotNull(Sql("SELECT 1 FROM agtpsh WHERE aeebusrole_fk = @p0 AND requestxml LIKE '%Lote Sur%'", insurer));
            Assert.NotNull(Sql("SELECT 1 FROM aocaselocation WHERE obid = @p0 AND lastnotifdate IS NOT NULL", location));
        }
    }
}
