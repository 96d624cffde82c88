using System;
using Garvidor.Common.BaseEntities;
using Xunit;

namespace Garvidor.Tests.BaseEntities
{
    public class DocumentEntityXmlTests
    {
        [Fact]
        public void ToXml_ThenLoadFromXml_GivesBackTheEntitiesTheirAssociationsAndDeletes()
        {
            Order order = TestOrders.Create();
            order.IsRoot = true;
            OrderLine bolt = (OrderLine)order.Associated["Lines"].AsList[0];
            Assert.Equal(order.OID.OBID, bolt.Associated["Lines", false].AssociationKey.OBID);
            Assert.Equal(order.Associated["Customer"].AsObject.OID.OBID, order.Associated["Customer"].AssociationKey.OBID);

            string xml = order.ToXml(XmlOutputFlags.IncludeOIDs | XmlOutputFlags.IncludeState);
            Order copy = new Order();
            copy.LoadFromXml(xml);

            Assert.Equal(order.OID.OBID, copy.OID.OBID);
            Assert.Equal("R-1", copy.Attributes["Reference"].Value);
            Assert.Equal(new DateTime(2026, 3, 4), copy.Attributes["Raised"].Value);
            Assert.Equal("Acme", copy.Associated["Customer"].AsObject.Attributes["Name"].Value);
            EntityList lines = copy.Associated["Lines"].AsList;
            Assert.Equal(2, lines.Count);
            Assert.Equal("Nut", lines[1].Attributes["Description"].Value);
            Assert.Equal(5, lines[1].Attributes["Qty"].Value);
            Assert.Equal(0.25, lines[1].Attributes["Price"].Value);
            Assert.Equal(bolt.OID.OBID, lines.FindEntity("Description", "Bolt").OID.OBID);
        }

        [Fact]
        public void LoadFromXml_KeepsAccentedLettersOfAnElementsOuterXml()
        {
            Customer customer = new Customer();
            customer.Attributes["Name"].Value = "Peña Hermanos";
            System.Xml.XmlDocument stored = new System.Xml.XmlDocument();
            stored.LoadXml(customer.ToXml(XmlOutputFlags.IncludeOIDs));

            Customer copy = new Customer();
            copy.LoadFromXml(stored.DocumentElement.OuterXml);
            Assert.Equal("Peña Hermanos", copy.Attributes["Name"].Value);
        }

        [Fact]
        public void Attribute_RefusingAValueOfAnotherType_KeepsItsValue()
        {
            OrderLine bolt = (OrderLine)TestOrders.Create().Associated["Lines"].AsList[0];
            Assert.Throws<BaseEntityException>(() => bolt.Attributes["Qty"].Value = "two");
            Assert.Equal(2, bolt.Attributes["Qty"].Value);
        }

        [Fact]
        public void AssociationLists_KeepDeletedEntitiesForTheSaveAndSortByAttribute()
        {
            Order order = TestOrders.Create();
            EntityList lines = order.Associated["Lines"].AsList;
            foreach (DocumentEntity line in lines)
                line.OnAfterSave();
            TestOrders.AddLine(order, "Washer", 1, 0.1);

            lines.Sort("Description");
            Assert.Equal(new[] { "Bolt", "Nut", "Washer" }, new[] { lines[0]["Description"], lines[1]["Description"], lines[2]["Description"] });
            lines.Sort("Qty", false, false);
            Assert.Equal("Nut", lines[0]["Description"]);

            DocumentEntity nut = lines[0];
            lines.Delete(nut);
            lines.Delete(lines.FindEntity("Description", "Washer"));   // new, never saved: nothing to delete
            Assert.Equal(1, lines.Count);
            Assert.Equal(new object[] { nut }, lines.DeletedEntities.ToArray());
            Assert.Equal(Entity.EntityState.Deleted, nut.PersistState);
            Assert.Contains("Nut", order.ToXml(XmlOutputFlags.IncludeDeleted));
            Assert.DoesNotContain("Nut", order.ToXml());

            order.Delete();
            Assert.Equal(0, lines.Count);
            Assert.Equal(2, lines.DeletedCount);
        }
    }
}
