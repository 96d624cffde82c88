using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Tests.BaseEntities
{
    // A small entity model in the form of the entity parts: an order owning its lines and
    // referring to a shared customer.
    [AssociationAttribute("Lines", "OrderLine", -1, AggregationType.Composite, true)]
    [AssociationAttribute("Customer", "Customer", 1, AggregationType.Shared, true)]
    [Serializable]
    public class Order : DocumentEntity
    {
        public Order()
        {
            AddAttributeInfo("Reference", 20, typeof(string));
            AddAttributeInfo("Status", 10, typeof(string));
            AddAttributeInfo("Raised", 0, typeof(DateTime));
        }
    }

    [AssociationAttribute("Lines", "Order", 1, AggregationType.Composite, false)]
    [Serializable]
    public class OrderLine : DocumentEntity
    {
        public OrderLine()
        {
            AddAttributeInfo("Description", 40, typeof(string));
            AddAttributeInfo("Qty", 0, typeof(int));
            AddAttributeInfo("Price", 0, typeof(double));
        }
    }

    [Serializable]
    public class Customer : DocumentEntity
    {
        public Customer()
        {
            AddAttributeInfo("Name", 40, typeof(string));
        }
    }

    internal static class TestOrders
    {
        public static Order Create()
        {
            Order order = new Order();
            order.Attributes["Reference"].Value = "R-1";
            order.Attributes["Status"].Value = "Open";
            order.Attributes["Raised"].Value = new DateTime(2026, 3, 4);
            Customer customer = new Customer();
            customer.Attributes["Name"].Value = "Acme";
            order.Associated["Customer"].AsList.Replace(customer);
            AddLine(order, "Bolt", 2, 0.5);
            AddLine(order, "Nut", 5, 0.25);
            return order;
        }

        public static OrderLine AddLine(Order order, string description, int qty, double price)
        {
            OrderLine line = (OrderLine)order.AddAssociated("Lines");
            line.Attributes["Description"].Value = description;
            line.Attributes["Qty"].Value = qty;
            line.Attributes["Price"].Value = price;
            return line;
        }
    }
}
