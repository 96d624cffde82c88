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

        [Fact]
        public void Dispatch_SendsInternallyOnlyWhenEveryDestinationCompanyUsesInternalSend()
        {
            Guid sender = Guid.NewGuid(), internalCompany = Guid.NewGuid(), hubCompany = Guid.NewGuid();
            Sql("INSERT INTO aeecompanyoptions (obid, company_fk, useinternalsend) VALUES (@p0, @p1, 1), (@p2, @p3, 1), (@p4, @p5, 0)",
                Guid.NewGuid(), sender, Guid.NewGuid(), internalCompany, Guid.NewGuid(), hubCompany);
            string[] terminals = { "I" + Guid.NewGuid().ToString("N").Substring(0, 7), "H" + Guid.NewGuid().ToString("N").Substring(0, 7) };
            Guid[] companies = { internalCompany, hubCompany };
            for (int i = 0; i < 2; i++)
            {
                Guid master = Guid.NewGuid();
                Sql("INSERT INTO masterlist_terminalid (obid, terminalid) VALUES (@p0, @p1)", master, terminals[i]);
                Sql("INSERT INTO aeebusrole (obid) VALUES (@p0)", companies[i]);
                Sql("INSERT INTO terminalid (obid, aeebusrole_fk, masterterminalid_fk) VALUES (@p0, @p1, @p2)", Guid.NewGuid(), companies[i], master);
            }

            using (AEPersistence persistence = new AEPersistence())
            {
                SendDispatcher dispatcher = new SendDispatcher(persistence);
                Assessment assessment = new AssessmentDocument().Root;
                ((NetworkDestination)assessment.AddAssociated("NetworkDestination")).ToLocation = terminals[0];
                Assert.Equal(SendStrategy.Internal, dispatcher.Dispatch(DispatchingAgent.AssessmentService, assessment, UserOf(sender)));
                ((NetworkDestination)assessment.AddAssociated("NetworkDestination")).ToLocation = terminals[1];
                Assert.Equal(SendStrategy.Hub, dispatcher.Dispatch(DispatchingAgent.AssessmentService, assessment, UserOf(sender)));
            }
        }
    }
}
