/*
 * Entity holding Active, Code and Description as named entries in the inherited Attributes
 * collection. The constructor registers them and then wraps the collection in a TS_SiteIsNull
 * helper, which is reached through IsNull.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "TSVSIT", "DASHBOARD_NET")]
    [Serializable()]
    [AssociationAttribute( "TS_Site" , "AEEBusRole_Workbook" , 0 , AggregationType.Composition , false)]
    public class TS_Site : DocumentEntity
    {
        public static class Attribute
        {
            public const string Active = "Active";
            public const string Code = "Code";
            public const string Description = "Description";            
        }

        private TS_SiteIsNull m_IsNull;
        public TS_SiteIsNull IsNull
        {
            get { return m_IsNull;}
        }

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo(Attribute.Active , 0 , typeof(Boolean));
            // Sizes differ per string entry: 25 for Code and 200 for Description, while the
            // Boolean passes 0.
            this.AddAttributeInfo(Attribute.Code , 25 , typeof(String));
            this.AddAttributeInfo(Attribute.Description , 200 , typeof(String));            
        }

        public TS_Site() : base()
        {
            this.InitialiseAttributes();
            m_IsNull = new TS_SiteIsNull(Attributes);            
        }

        public bool Active
        {
            get { return (bool)Attributes[Attribute.Active].Value;}
            set { Attributes[Attribute.Active].Value = value;}
        }

        public String Code
        {
            // Because the getter uses as, a null entry or one holding a non-string yields null
            // rather than an exception.
            get { return Attributes[Attribute.Code].Value as String;}
            set { Attributes[Attribute.Code].Value = value;}
        }

        public String Description
        {
            get { return Attributes[Attribute.Description].Value as String;}
            set { Attributes[Attribute.Description].Value = value;}
        }
        
    }
}
