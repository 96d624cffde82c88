using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Common.Services.EventLogging.Entities;
using Garvidor.Enterprise.Entities;
using Npgsql;
using Oracle.DataAccess.Client;
using Xunit;

namespace Garvidor.Tests.Persistence
{
    /// <summary>075 OraclePersistence against the local PostgreSQL (database/, through the Oracle stand-in).</summary>
    [Collection("Database")]
    public class OraclePersistenceTests
    {
        public OraclePersistenceTests()
        {
            ProgramConfiguration.Restore();
        }

        internal const string ConnectionString = "Data Source=AE;User Id=app;Password=pw";

        private static OraclePersistence NewPersistence()
        {
            return new OraclePersistenceWrapper(ConnectionString, "DSL_NET");
        }

        private static ApplicationEvent NewEvent(string area)
        {
            ApplicationEvent evt = new ApplicationEvent();
            evt.LoggingApplication = LoggingApplicationEnum.ZendarexEnterprise;
            evt.ApplicationArea = area;
            evt.EventSummary = "summary";
            evt.EventDateTime = new DateTime(2024, 5, 6, 7, 8, 9);
            evt.EventVisibility = EventVisibilityEnum.ExternallyVisible;
            evt.UserID = Guid.NewGuid();
            return evt;
        }

        private static string NewArea()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 20);
        }

        [Fact]
        public void SaveFindAndSearch_RoundTripAnEntity()
        {
            string area = NewArea();
            ApplicationEvent evt = NewEvent(area);
            using (OraclePersistence p = NewPersistence())
            {
                p.SaveEntity(evt);
                ApplicationEvent found = p.Find<ApplicationEvent>(evt.OID, false);
                Assert.Equal(area, found.ApplicationArea);
                Assert.Equal(evt.UserID, found.UserID);
                Assert.Equal(evt.EventDateTime, found.EventDateTime);
                Assert.Equal(LoggingApplicationEnum.ZendarexEnterprise, found.LoggingApplication);

                found.EventSummary = "changed";
                p.SaveEntity(found);
                EntityList list = p.Search("APPLICATIONAREA = :area", null, typeof(ApplicationEvent), new[] { "area" }, new object[] { area }, 0);
                Assert.Single(list);
                Assert.Equal("changed", ((ApplicationEvent)list[0]).EventSummary);
            }
        }

        [Fact]
        public void SearchDistinct_FillsOnlyTheListedColumns()
        {
            string area = NewArea();
            using (OraclePersistence p = NewPersistence())
            {
                p.SaveEntity(NewEvent(area));
                p.SaveEntity(NewEvent(area));
                EntityList list = p.SearchDistinct("APPLICATIONAREA = :area", new[] { "APPLICATIONAREA" }, null, typeof(ApplicationEvent), new[] { "area" }, new object[] { area }, 0);
                ApplicationEvent found = (ApplicationEvent)Assert.Single(list);
                Assert.Equal(area, found.ApplicationArea);
                Assert.Null(found.Attributes["EventSummary"].Value);
            }
        }

        internal static ApplicationEvent WithDetails(ApplicationEvent evt)
        {
            for (int i = 0; i < 3; i++)
                ((EventDetail)evt.AddAssociated(ApplicationEvent.Association.EventDetail)).DetailKey = "key" + i;
            return evt;
        }

        [Fact]
        public void SaveEntityGroup_AListsMembersLoadBackWithTheirOwner()
        {
            ApplicationEvent evt = WithDetails(NewEvent(NewArea()));
            // a work provider's rule sets name it back by a shared role of their own
            WorkProvider provider = new WorkProvider { Code = 7, Description = "provider" };
            foreach (string key in new[] { "A", "B" })
                ((AeeRuleSet)provider.AddAssociated(WorkProvider.Association.AeeRuleSet)).DataKey = key;
            using (OraclePersistence p = NewPersistence())
            {
                p.SaveEntityGroup(evt);
                Assert.Equal(3, p.Find<ApplicationEvent>(evt.OID, true).EventDetail.Count);
                EntityList loaded = p.LoadEntity("APPLICATIONAREA = :area", null, typeof(ApplicationEvent), new[] { "area" }, new object[] { evt.ApplicationArea });
                Assert.Equal(3, ((ApplicationEvent)Assert.Single(loaded)).EventDetail.Count);

                p.SaveEntityGroup(provider);
                Assert.Equal(new[] { "A", "B" }, p.Find<WorkProvider>(provider.OID, true).AeeRuleSet.Select(r => r.DataKey).OrderBy(k => k));
            }
        }

        [Fact]
        public void SaveInTransaction_IsUndoneByAbortAndKeptByCommit_AndLockedRowsRefuseASecondLock()
        {
            ApplicationEvent aborted = NewEvent(NewArea());
            ApplicationEvent committed = NewEvent(NewArea());
            using (OraclePersistence p = NewPersistence())
            using (OraclePersistence other = NewPersistence())
            {
                p.OpenConnection();
                p.Enlist(EnlistMethodEnum.Required);
                p.SaveEntity(aborted);
                p.Abort();
                p.Enlist(EnlistMethodEnum.Required);
                p.SaveEntity(committed);
                p.Commit();
                p.CloseConnection();
                Assert.Null(other.Find<ApplicationEvent>(aborted.OID, false));
                Assert.NotNull(other.Find<ApplicationEvent>(committed.OID, false));

                p.OpenConnection();
                p.Enlist(EnlistMethodEnum.Required);
                Assert.NotNull(p.FindAndLock<ApplicationEvent>(committed.OID, false));
                other.OpenConnection();
                other.Enlist(EnlistMethodEnum.Required);
                Assert.Throws<OracleLockAcquisitionException>(() => other.FindAndLock<ApplicationEvent>(committed.OID, false));
                other.Abort();
                other.CloseConnection();
                p.Commit();
                p.CloseConnection();
            }
        }

        [Fact]
        public void OpenConnection_RetriesWhenThePooledSessionWasDropped()
        {
            ApplicationEvent evt = NewEvent(NewArea());
            using (OraclePersistence p = NewPersistence())
            {
                p.SessionID = Guid.NewGuid();
                p.SaveEntity(evt);
                // The server ends the session that the pool keeps for the next open.
                using (NpgsqlConnection admin = new NpgsqlConnection(OracleConnection.Target))
                {
                    admin.Open();
                    NpgsqlCommand kill = new NpgsqlCommand("SELECT count(pg_terminate_backend(pid)) FROM pg_stat_activity WHERE application_name = @app", admin);
                    kill.Parameters.AddWithValue("app", BitConverter.ToString(p.SessionID.ToByteArray()).Replace("-", "").ToLowerInvariant());
                    Assert.Equal(1L, kill.ExecuteScalar());
                }
                Assert.NotNull(p.Find<ApplicationEvent>(evt.OID, false));
            }
        }

        [Fact]
        public void DatabaseDateTime_AndExecuteQuery_RunOracleSql()
        {
            using (OraclePersistence p = NewPersistence())
            {
                Assert.True(Math.Abs((p.DatabaseDateTime - DateTime.Now).TotalMinutes) < 5);
                DataTable t = p.ExecuteQuery("SELECT DUMMY FROM DUAL WHERE ROWNUM = 1 AND DUMMY = :d", new[] { "d" }, new object[] { "X" });
                Assert.Equal("X", t.Rows[0]["DUMMY"]);
            }
        }
    }
}
