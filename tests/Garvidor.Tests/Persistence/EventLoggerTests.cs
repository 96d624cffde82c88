using System;
using System.Diagnostics;
using Garvidor.Architectural.EventLogging;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Common.Services.EventLogging.Entities;
using Xunit;

namespace Garvidor.Tests.Persistence
{
    /// <summary>011 EventLogger writes events and their details to the database.</summary>
    [Collection("Database")]
    public class EventLoggerTests
    {
        public EventLoggerTests()
        {
            ProgramConfiguration.Restore();
        }

        private static EntityList Read(Type type, string where, object value)
        {
            using (OraclePersistence p = new OraclePersistenceWrapper(OraclePersistenceTests.ConnectionString, "DSL_NET"))
                return p.Search(where, "SEQUENCENUMBER", type, new[] { "v" }, new[] { value }, 0);
        }

        [Fact]
        public void LogSimpleEvent_WritesAnEventRow()
        {
            string area = Guid.NewGuid().ToString("N").Substring(0, 20);
            new EventLogger(OraclePersistenceTests.ConnectionString, LoggingApplicationEnum.Ticketing).LogSimpleEvent(area, "simple", TraceLevel.Warning);
            using (OraclePersistence p = new OraclePersistenceWrapper(OraclePersistenceTests.ConnectionString, "DSL_NET"))
            {
                EntityList rows = p.Search("APPLICATIONAREA = :v", null, typeof(ApplicationEvent), new[] { "v" }, new object[] { area }, 0);
                ApplicationEvent evt = (ApplicationEvent)Assert.Single(rows);
                Assert.Equal("simple", evt.EventSummary);
                Assert.Equal(LoggingApplicationEnum.Ticketing, evt.LoggingApplication);
                Assert.Equal(TraceLevelEnum.Warning, evt.TraceLevel);
            }
        }

        [Fact]
        public void ComplexEvent_SavesItsDetails_LongValuesInTheLargeColumn()
        {
            EventLogger logger = new EventLogger(OraclePersistenceTests.ConnectionString, LoggingApplicationEnum.AEMonitor);
            ApplicationEvent evt = logger.CreateComplexEvent(Guid.NewGuid(), "complex", "with details", EventVisibilityEnum.ExternallyVisible,
                Guid.NewGuid(), "user", Guid.NewGuid(), "company", Guid.NewGuid(), TraceLevel.Info);
            string longValue = new string('x', 4001);
            logger.AddDetailRecord(evt, "short", "value");
            logger.AddDetailRecord(evt, "long", longValue);
            logger.SaveEvent(evt);

            EntityList details = Read(typeof(EventDetail), "APPLICATIONEVENT_FK = :v", evt.OID.OBID);
            Assert.Equal(2, details.Count);
            EventDetail first = (EventDetail)details[0], second = (EventDetail)details[1];
            Assert.Equal("value", first.DetailValue);
            Assert.Equal(longValue, second.DetailValueLarge);
            Assert.Null(second.DetailValue);
        }
    }
}
