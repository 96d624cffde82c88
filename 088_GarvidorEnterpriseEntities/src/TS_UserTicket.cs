/*
 * Entity storing an Active flag, a Description and LoginTS as named entries in the inherited
 * Attributes collection. The constructor registers them and then builds the TS_UserTicketIsNull
 * helper over the same collection, which IsNull returns with no further checks.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "TSVUST", "DASHBOARD_NET")]
    [Serializable()]
    [AssociationAttribute( "TS_UserTicket" , "AEEBusRole_Workbook" , 0 , AggregationType.Composition , false)]
    public class TS_UserTicket : DocumentEntity
    {
        public static class Attribute
        {
            public const string Active = "Active";
            public const string Description = "Description";
            public const string LoginTS = "LoginTS";            
        }

        private TS_UserTicketIsNull m_IsNull;
        public TS_UserTicketIsNull IsNull
        {
            get { return m_IsNull;}
        }

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo(Attribute.Active , 0 , typeof(Boolean));
            this.AddAttributeInfo(Attribute.Description , 200 , typeof(String));
            // LoginTS is registered as a String of size 50, not as a DateTime, so its property
            // hands back the stored text and does no parsing.
            this.AddAttributeInfo(Attribute.LoginTS , 50 , typeof(String));            
        }

        public TS_UserTicket() : base()
        {
            this.InitialiseAttributes();
            // The helper is created once per instance and the field is never reassigned, so IsNull
            // always returns this same object.
            m_IsNull = new TS_UserTicketIsNull(Attributes);            
        }

        public bool Active
        {
            get { return (bool)Attributes[Attribute.Active].Value;}
            set { Attributes[Attribute.Active].Value = value;}
        }

        public String Description
        {
            get { return Attributes[Attribute.Description].Value as String;}
            set { Attributes[Attribute.Description].Value = value;}
        }

        public String LoginTS
        {
            get { return Attributes[Attribute.LoginTS].Value as String;}
            set { Attributes[Attribute.LoginTS].Value = value;}
        }
        
    }
}
