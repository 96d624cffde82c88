namespace Garvidor.CyriNia.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities.Messaging;


    [Serializable()]
    [PersistenceInfo("OBID","ANOANS","CYRINIA")]
    public class anonissana : DocumentEntity
    {
        private anonissanaIsNull m_IsNull;
        public anonissanaIsNull IsNull { get { return this.m_IsNull; } }

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("nclave",2, typeof(System.String));
            this.AddAttributeInfo("ndescrip",5, typeof(System.String));
        }

        public anonissana()
        {
            this.InitialiseAttributes();
            this.m_IsNull = new anonissanaIsNull(base.Attributes);
        }


        public static class Attribute
        {
            public const String nclave = "nclave";
            public const String ndescrip = "ndescrip";
        }

        public System.String nclave
        {
            get { return base.Attributes["nclave"].Value as System.String; }
            set { base.Attributes["nclave"].Value = value; }
        }
        public System.String ndescrip
        {
            get { return base.Attributes["ndescrip"].Value as System.String; }
            set { base.Attributes["ndescrip"].Value = value; }
        }
    }
}
