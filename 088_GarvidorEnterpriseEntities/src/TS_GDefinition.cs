/*
 * Entity storing a Guid, Company_FK, and two string identifiers, Company_ID and Group_ID, as named
 * entries in the inherited Attributes collection. The constructor registers the three entries and
 * then hands the collection to a TS_GDefinitionIsNull helper, which IsNull exposes read-only.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "TSVGRD", "DASHBOARD_NET")]
    [Serializable()]
    [AssociationAttribute( "TS_GDefinition" , "AEEBusRole_Workbook" , 0 , AggregationType.Composition , false)]
    public class TS_GDefinition : DocumentEntity
    {
        public static class Attribute
        {
            public const string Company_FK = "Company_FK";
            public const string Company_ID = "Company_ID";
            public const string Group_ID = "Group_ID";            
        }

        private TS_GDefinitionIsNull m_IsNull;
        public TS_GDefinitionIsNull IsNull
        {
            get { return m_IsNull;}
        }

        private void InitialiseAttributes()
        {
            // The Guid is registered with size 0, and both strings get 30.
            this.AddAttributeInfo(Attribute.Company_FK , 0 , typeof(Guid));
            this.AddAttributeInfo(Attribute.Company_ID , 30 , typeof(String));
            this.AddAttributeInfo(Attribute.Group_ID , 30 , typeof(String));            
        }

        public TS_GDefinition() : base()
        {
            this.InitialiseAttributes();
            m_IsNull = new TS_GDefinitionIsNull(Attributes);            
        }

        public Guid Company_FK
        {
            // Guid is a value type, so this unboxing cast throws when the entry holds null or
            // another type; it never turns a missing value into an empty Guid.
            get { return (Guid)Attributes[Attribute.Company_FK].Value;}
            set { Attributes[Attribute.Company_FK].Value = value;}
        }

        public String Company_ID
        {
            get { return Attributes[Attribute.Company_ID].Value as String;}
            set { Attributes[Attribute.Company_ID].Value = value;}
        }

        public String Group_ID
        {
            get { return Attributes[Attribute.Group_ID].Value as String;}
            set { Attributes[Attribute.Group_ID].Value = value;}
        }
        
    }
}
