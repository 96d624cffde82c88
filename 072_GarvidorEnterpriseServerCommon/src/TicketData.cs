/*
 * Defines the persisted data payload linked to a ticket: a string Data attribute and a DateTime
 * TicketDate attribute, both registered with 0 as the number. The constructor registers both
 * before building the IsNull helper over the same base.Attributes collection, and the two
 * properties read and write that collection by the nested constant names.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common;

namespace Garvidor.Enterprise.Server.Common
{
    [Serializable] //Enabling our class for Serialization    
    [PersistenceInfo("OBID", "TIKDAT", "DSL_TICKETING")]
    [Association("TicketData", "Ticket", 1, AggregationType.None, false)]
    public class TicketData : DocumentEntity
    {
        //Implementing the IsNull interface
        private TicketDataIsNull m_IsNull;
        
        public TicketDataIsNull IsNull
        {
            get { return m_IsNull; }
        }
        //End of Implementation of the IsNull interface	
        public static class Attribute
        {
            public const string Data = "Data";
            public const string TicketDate = "TicketDate";
        }
        private void InitialiseAttributes()
        {
            // Data is the only string attribute across these entities that is registered with 0
            // rather than a positive number.
            base.AddAttributeInfo(Attribute.Data, 0, typeof(string));
            base.AddAttributeInfo(Attribute.TicketDate, 0, typeof(DateTime));
        }
        
        public TicketData():base()
        {
            InitialiseAttributes();
            this.m_IsNull = new TicketDataIsNull(base.Attributes);
        }

        //Code Generated Type Safe Access To Attributes
        public string Data
        {
            get { return base.Attributes[Attribute.Data].Value as string; }
            set { base.Attributes[Attribute.Data].Value = value; }
        }
        public DateTime TicketDate
        {
            // This is an unboxing cast, so it throws if the stored value is null or not a
            // DateTime, whereas the Data getter returns null in those cases.
            get { return (DateTime)base.Attributes[Attribute.TicketDate].Value; }
            set { base.Attributes[Attribute.TicketDate].Value = value; }
        }

    }
}
