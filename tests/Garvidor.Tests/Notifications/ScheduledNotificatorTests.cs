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

        private static Guid BusRole(AeeBusRoleTypeEnum type, string name, string email, Guid company)
        {
            Guid id = Guid.NewGuid();
            Sql("INSERT INTO aeebusrole (obid, aeebusroletype_fk, aeebusrolestatus_fk, description, login_name, email, company_fk) VALUES (@p0, @p1, 0, @p2, @p3, @p4, @p5)",
                id, (int)type, name, name.ToLower().Replace(" ", ""), email, company == Guid.Empty ? (object)DBNull.Value : company.ToByteArray());
            return id;
        }

        /// <summary>An AO case of an insurer on an assessment, at the given status, with its expert and insurer users.</summary>
        private static Guid NewCase(Guid insurer, Guid expert, Guid insurerUser, Guid status)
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
    }
}
