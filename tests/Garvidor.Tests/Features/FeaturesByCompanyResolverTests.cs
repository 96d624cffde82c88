using System;
using System.Linq;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Features;
using Garvidor.Tests.Persistence;
using Garvidor.Tests.UserServicesJobs;
using Xunit;

namespace Garvidor.Tests.Features
{
    /// <summary>063 FeaturesByCompanyResolver: a work provider's feature sets, its company's values over the defaults.</summary>
    [Collection("Database")]
    public class FeaturesByCompanyResolverTests
    {
        public FeaturesByCompanyResolverTests()
        {
            ProgramConfiguration.Restore();
        }

        [Fact]
        public void GetFeatureSets_TheWorkProvidersCompanyOverridesTheDefaults_InactiveOnesLeftOut()
        {
            string code = "FT" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Guid userId;
            Guid company = UserServicesTests.NewCompanyWithUser(code, "ann" + code, AeeBusRoleTypeEnum.User, out userId);
            Guid session = Guid.NewGuid(), workProvider = Guid.NewGuid(), shown = Guid.NewGuid(), hidden = Guid.NewGuid();
            UserServicesTests.Sql("INSERT INTO aeeactivesession (obid, datecreated, system_fk, aeebusrole_fk, company_fk) VALUES (@p0, now(), @p1, @p2, @p3)",
                session.ToByteArray(), (int)SystemEnum.AE, userId.ToByteArray(), company.ToByteArray());
            UserServicesTests.Sql("INSERT INTO workprovider (obid, code, description) VALUES (@p0, 42, 'Insurer')", workProvider.ToByteArray());
            UserServicesTests.Sql("INSERT INTO aeebusrole_workprovider (aeebusrole_fk, workprovider_fk) VALUES (@p0, @p1)", company.ToByteArray(), workProvider.ToByteArray());
            UserServicesTests.Sql("INSERT INTO features (obid, code, name, isactive) VALUES (@p0, @p1, 'Shown', 1), (@p2, @p3, 'Hidden', 0)",
                shown.ToByteArray(), code + "A", hidden.ToByteArray(), code + "B");
            UserServicesTests.Sql("INSERT INTO featuresbycompany (obid, customdata, isactive, features_fk, aeebusrole_fk) VALUES (@p0, 'default', 1, @p1, NULL), (@p2, 'ours', 1, @p1, @p3), (@p4, 'x', 1, @p5, @p3)",
                Guid.NewGuid().ToByteArray(), shown.ToByteArray(), Guid.NewGuid().ToByteArray(), company.ToByteArray(), Guid.NewGuid().ToByteArray(), hidden.ToByteArray());
            try
            {
                FeaturesByCompanyResolver resolver = new FeaturesByCompanyResolver(session);
                FeatureSets[] sets = resolver.GetFeatureSets(workProvider, true).Where(f => f.Code.StartsWith(code)).ToArray();
                FeatureSets set = Assert.Single(sets);
                Assert.Equal(code + "A", set.Code);
                Assert.Equal("ours", set.Value);

                Assert.Equal(2, resolver.GetFeatureSets(workProvider, false).Count(f => f.Code.StartsWith(code)));
            }
            finally
            {
                UserServicesTests.Sql("DELETE FROM featuresbycompany WHERE features_fk IN (@p0, @p1)", shown.ToByteArray(), hidden.ToByteArray());
                UserServicesTests.Sql("DELETE FROM features WHERE obid IN (@p0, @p1)", shown.ToByteArray(), hidden.ToByteArray());
            }
        }
    }
}
