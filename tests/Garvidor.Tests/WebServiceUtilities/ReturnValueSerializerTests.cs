using System;
using Garvidor.Architectural.WebServiceUtilities;
using Garvidor.Common.BaseEntities;
using Xunit;

namespace Garvidor.Tests.WebServiceUtilities
{
    public class ReturnValueSerializerTests
    {
        [Fact]
        public void Serialize_CarriesTypedValuesAcrossTheWire()
        {
            ReturnValueSerializer serializer = new ReturnValueSerializer();
            Guid id = Guid.NewGuid();
            DateTime when = new DateTime(2026, 12, 18, 10, 30, 0, DateTimeKind.Utc);

            string xml = serializer.Serialize(delegate(ReturnValue result)
            {
                result["Status"] = "Success";
                result["Cookie"] = "a<b&\"c\"";
                result.SetInt32("DaysBeforePasswordExpiry", 12);
                result.SetGuid(id);
                result.SetDateTime("When", when);
                result["Empty"] = null;
            });
            ReturnValue read = serializer.Deserialize(xml);

            Assert.True(read.Success);
            Assert.Equal("Success", read["Status"]);
            Assert.Equal("a<b&\"c\"", read["Cookie"]);
            Assert.Equal(12, read.GetInt32("DaysBeforePasswordExpiry"));
            Assert.Equal(id, read.GetGuid());
            Assert.Equal(when, read.GetDateTime("When").ToUniversalTime());
            Assert.True(read.ContainsKey("Empty"));
            Assert.Null(read["Empty"]);
            serializer.PropagateException(read);
        }

        [PersistenceInfo("OBID", "TSTAPP")]
        public class Application : DocumentEntity
        {
            public Application()
            {
                AddAttributeInfo("Name", 32, typeof(string));
            }

            public string Name
            {
                get { return Attributes["Name"].Value as string; }
                set { Attributes["Name"].Value = value; }
            }
        }

        [Fact]
        public void SetEntityList_CarriesEntitiesAcrossTheWire()
        {
            ReturnValueSerializer serializer = new ReturnValueSerializer();
            EntityList<Application> applications = new EntityList<Application>(0);
            applications.Add(new Application { Name = "Claims" });
            applications.Add(new Application { Name = "Notes" });

            ReturnValue read = serializer.Deserialize(serializer.Serialize(delegate(ReturnValue result)
            {
                result.SetEntityList("Applications", applications);
                result.SetEntity("Configuration", new Application { Name = "Portal" });
            }));

            EntityList<Application> list = read.GetEntityList<Application>("Applications");
            Assert.Equal(new[] { "Claims", "Notes" }, new[] { list[0].Name, list[1].Name });
            Assert.Equal(applications[1].OID, list[1].OID);
            Assert.Equal("Portal", read.GetEntity<Application>("Configuration").Name);
        }

        [Fact]
        public void Serialize_TurnsAServerExceptionIntoARemoteExceptionOnTheClient()
        {
            ReturnValueSerializer serializer = new ReturnValueSerializer();

            string xml = serializer.Serialize(delegate(ReturnValue result)
            {
                result["Status"] = "Success";
                throw new InvalidOperationException("The database is closed");
            });
            ReturnValue read = serializer.Deserialize(xml);

            Assert.False(read.Success);
            RemoteException remote = Assert.Throws<RemoteException>(() => serializer.PropagateException(read));
            Assert.Equal("The database is closed", remote.Message);
            Assert.Equal(typeof(InvalidOperationException).FullName, remote.OriginalType);
            Assert.Contains("The database is closed", remote.Description);
        }
    }
}
