using System;
using System.IO;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Common.Services.EventLogging.Entities;
using Garvidor.Enterprise.Entities;
using Microsoft.Data.Sqlite;
using Xunit;

namespace Garvidor.Tests.Persistence
{
    /// <summary>
    /// 074 BaseDBPersistence/BaseDBEntity through 076 VistaPersistence, and 081 VistaDBHelper, on a
    /// local database file (the VistaDB stand-in keeps it in SQLite).
    /// </summary>
    [Collection("Database")]
    public class VistaPersistenceTests
    {
        public VistaPersistenceTests()
        {
            ProgramConfiguration.Restore();
        }

        private static string NewDatabase()
        {
            string file = Path.Combine(Path.GetTempPath(), "vista-" + Guid.NewGuid().ToString("N") + ".vdb");
            SQLitePCL.Batteries_V2.Init();
            using (SqliteConnection c = new SqliteConnection("Data Source=" + file))
            {
                c.Open();
                SqliteCommand create = c.CreateCommand();
                create.CommandText = "CREATE TABLE APPLICATIONEVENT (OBID GUID PRIMARY KEY, JOBTRACKINGID GUID, LOGGINGAPPLICATION_FK INT, " +
                    "APPLICATIONAREA NVARCHAR(25), EVENTSUMMARY NVARCHAR(4000), EVENTDATETIME DATETIME, EVENTVISIBILITY_FK INT, DATAKEY GUID, " +
                    "USERID GUID, COMPANYID GUID, USERNAME NVARCHAR(25), COMPANYNAME NVARCHAR(25), TRACELEVEL_FK INT, EVENTDETAIL_FK GUID); " +
                    "CREATE INDEX AREA ON APPLICATIONEVENT (APPLICATIONAREA); " +
                    "CREATE TABLE EVENTDETAIL (OBID GUID PRIMARY KEY, DETAILKEY NVARCHAR(255), DETAILVALUE NVARCHAR(4000), DETAILVALUELARGE NTEXT, " +
                    "SEQUENCENUMBER INT, APPLICATIONEVENT_FK GUID)";
                create.ExecuteNonQuery();
            }
            return file;
        }

        private static ApplicationEvent NewEvent(string area)
        {
            ApplicationEvent evt = new ApplicationEvent();
            evt.ApplicationArea = area;
            evt.EventSummary = "summary " + area;
            evt.EventDateTime = new DateTime(2024, 5, 6, 7, 8, 9);
            evt.UserID = Guid.NewGuid();
            evt.LoggingApplication = LoggingApplicationEnum.FNOL;
            return evt;
        }

        [Fact]
        public void SaveEntityAndFind_WriteAndReadTheFile()
        {
            string file = NewDatabase();
            ApplicationEvent evt = NewEvent("area");
            using (VistaPersistence p = new VistaPersistence("DataSource=" + file))
            {
                p.SaveEntity(evt);
                ApplicationEvent found = p.Find<ApplicationEvent>(evt.OID, false);
                Assert.Equal("summary area", found.EventSummary);
                Assert.Equal(evt.UserID, found.UserID);
                Assert.Equal(evt.EventDateTime, found.EventDateTime);
                Assert.Equal(LoggingApplicationEnum.FNOL, found.LoggingApplication);
            }
        }

        [Fact]
        public void SaveEntityGroup_AnEventsDetailsLoadBackWithIt()
        {
            string file = NewDatabase();
            ApplicationEvent evt = OraclePersistenceTests.WithDetails(NewEvent("area"));
            using (VistaPersistence p = new VistaPersistence("DataSource=" + file))
            {
                p.SaveEntityGroup(evt);
                Assert.Equal(3, p.Find<ApplicationEvent>(evt.OID, true).EventDetail.Count);
            }
        }

        [Fact]
        public void FastSaveList_IndexSearch_CountAndDeleteAll()
        {
            string file = NewDatabase();
            using (VistaPersistence p = new VistaPersistence("DataSource=" + file))
            {
                EntityList list = new EntityList(0, typeof(ApplicationEvent), null);
                list.Add(NewEvent("b"));
                list.Add(NewEvent("a"));
                list.Add(NewEvent("b"));
                p.SaveList(list, true);
                Assert.Equal(3, p.GetNumberOfEntities(typeof(ApplicationEvent)));

                EntityList found = p.IndexSearch(typeof(ApplicationEvent), "AREA", new[] { "APPLICATIONAREA" }, new[] { "b" }, false);
                Assert.Equal(2, found.Count);
                Assert.Equal("summary b", ((ApplicationEvent)found[0]).EventSummary);
                Assert.Single(p.IndexSearch(typeof(ApplicationEvent), "AREA", new[] { "APPLICATIONAREA" }, new[] { "a" }, true));

                p.DeleteAllEntities(typeof(ApplicationEvent));
                Assert.Equal(0, p.GetNumberOfEntities(typeof(ApplicationEvent)));

                // a list whose table the file lacks is refused, not dropped
                EntityList missing = new EntityList(0, typeof(NetworkDestination), null);
                missing.Add(new NetworkDestination());
                Assert.Throws<VistaPersistenceException>(() => p.SaveList(missing, true));
            }
        }

        [Fact]
        public void VistaDBHelper_DoesTableExist()
        {
            string file = NewDatabase();
            Assert.True(VistaDBHelper.DoesTableExist(file, "ApplicationEvent"));
            Assert.False(VistaDBHelper.DoesTableExist(file, "Missing"));
            Assert.Throws<FileNotFoundException>(() => VistaDBHelper.DoesTableExist(file + ".none", "ApplicationEvent"));
        }
    }
}
