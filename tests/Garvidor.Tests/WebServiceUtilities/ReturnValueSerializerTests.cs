using System;
using Garvidor.Architectural.WebServiceUtilities;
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
