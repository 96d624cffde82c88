using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Database.CaseInfoAePersistence;
using Garvidor.Enterprise.Entities;
using Xunit;

namespace Garvidor.Tests.Persistence
{
    /// <summary>069 AEPersistence and 085 CaseInfoAePersistence: their credentials and company sessions.</summary>
    [Collection("Database")]
    public class AEPersistenceTests
    {
        public AEPersistenceTests()
        {
            ProgramConfiguration.Restore();
        }

        [Fact]
        public void ForCompany_CreatesTheSessionRow_WithCredentialsFromEnterpriseConfig()
        {
            using (AEPersistence p = new AEPersistence())
            {
                Assert.Equal("app", p.UserName);
                Assert.Equal("AE", p.DataSource);
                using (AEPersistence company = AEPersistence.ForCompany(p, Guid.NewGuid()))
                {
                    AeeSessionHistory session = company.Find<AeeSessionHistory>(new OID(company.SessionID, true), false);
                    Assert.Equal("Auto-generated session for company access", session.ClientInformation);
                }
                using (AEPersistence global = AEPersistence.ForGlobal())
                    Assert.NotNull(global.Find<AeeSessionHistory>(new OID(global.SessionID, true), false));
            }
        }

        [Fact]
        public void CaseInfoAePersistence_OpensItsDatabaseAndCreatesACompanySession()
        {
            using (CaseInfoAePersistence p = new CaseInfoAePersistence())
            {
                Assert.Equal("caseinfo", p.UserName);
                using (CaseInfoAePersistence company = CaseInfoAePersistence.ForCompany(p, Guid.NewGuid()))
                    Assert.NotNull(company.Find<AeeSessionHistory>(new OID(company.SessionID, true), false));
            }
        }
    }
}
