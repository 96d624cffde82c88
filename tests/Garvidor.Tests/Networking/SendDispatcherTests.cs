using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Architectural.Networking;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.Persistence;
using Npgsql;
using Xunit;

namespace Garvidor.Tests.Networking
{
    /// <summary>039 SendDispatcher: the route an assessment is sent by, from the sending user's company options.</summary>
    [Collection("Database")]
    public class SendDispatcherTests
    {
        public SendDispatcherTests()
        {
            ProgramConfiguration.Restore();
        }

        private static void Sql(string sql, params object[] args)
        {
            using (NpgsqlConnection c = new NpgsqlConnection("Host=localhost;Username=postgres;Password=postgres;Database=enterprise"))
            {
                c.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, c))
                {
                    for (int i = 0; i < args.Length; i++)
                        cmd.Parameters.AddWithValue("p" + i, args[i] is Guid ? ((Guid)args[i]).ToByteArray() : args[i]);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        private static AeeBusRole UserOf(Guid company)
        {
            AeeBusRole user = new AeeBusRole();
            user.AeeBusRoleType = AeeBusRoleTypeEnum.User;
            user.Associated["Company"].AssociationKey = new OID(company);
            return user;
        }

        [Fact]
        public void Dispatch_SendsInternallyForACompanyThatUsesInternalSendAndByTheHubOtherwise()
        {
            Guid internalCompany = Guid.NewGuid(), hubCompany = Guid.NewGuid();
            Sql("INSERT INTO aeecompanyoptions (obid, company_fk, useinternalsend) VALUES (@p0, @p1, 1), (@p2, @p3, 0)",
                Guid.NewGuid(), internalCompany, Guid.NewGuid(), hubCompany);
            Assessment assessment = new AssessmentDocument().Root;

            using (AEPersistence persistence = new AEPersistence())
            {
                SendDispatcher dispatcher = new SendDispatcher(persistence);
                Assert.Equal(SendStrategy.Internal, dispatcher.Dispatch(DispatchingAgent.AssessmentService, assessment, UserOf(internalCompany)));
                Assert.Equal(SendStrategy.Hub, dispatcher.Dispatch(DispatchingAgent.AssessmentService, assessment, UserOf(hubCompany)));

                // a company with no options at all has no known route
                Assert.Throws<SendServiceException>(() => dispatcher.Dispatch(DispatchingAgent.AssessmentService, assessment, UserOf(Guid.NewGuid())));

                AeeBusRole group = UserOf(internalCompany);
                group.AeeBusRoleType = AeeBusRoleTypeEnum.Group;
                Assert.Throws<ArgumentException>(() => dispatcher.Dispatch(DispatchingAgent.AssessmentService, assessment, group));
            }
        }
    }
}
