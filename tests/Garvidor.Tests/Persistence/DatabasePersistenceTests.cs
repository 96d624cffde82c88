using System;
using FentaRel.Persistance;
using Garvidor.Common.BaseEntities;
using Garvidor.CyriNia.Persistence;
using Garvidor.Enterprise.CentralPersistance;
using Xunit;

namespace Garvidor.Tests.Persistence
{
    /// <summary>
    /// The persistence classes of the other databases connect through the connection strings of the
    /// configuration (tests/Garvidor.Tests/App.config) when EnterpriseConfig has no values for them.
    /// </summary>
    [Collection("Database")]
    public class DatabasePersistenceTests
    {
        public DatabasePersistenceTests()
        {
            ProgramConfiguration.Restore();
        }

        [Fact]
        public void CentralPersistance_OpensItsDatabase()
        {
            using (CentralPersistance p = new CentralPersistance())
            {
                Assert.NotEqual(DateTime.MinValue, p.DatabaseDateTime);
                p.OpenConnection();
                p.Enlist(EnlistMethodEnum.Required);
                Assert.NotNull(p.CurrenOracleTransaction);
                p.Abort();
                p.CloseConnection();
            }
        }

        [Fact]
        public void AXPersistence_OpensItsDatabase()
        {
            using (AXPersistence p = new AXPersistence())
            {
                p.OpenConnection();
                p.Enlist(EnlistMethodEnum.Required);
                Assert.NotNull(p.GetCurrentTransaction());
                Assert.NotEqual(DateTime.MinValue, p.DatabaseDateTime);
                p.Abort();
                p.CloseConnection();
            }
        }

        [Fact]
        public void ADPersistance_OpensItsDatabase()
        {
            using (ADPersistance p = new ADPersistance(Guid.NewGuid()))
                Assert.NotEqual(DateTime.MinValue, p.DatabaseDateTime);
        }
    }
}
