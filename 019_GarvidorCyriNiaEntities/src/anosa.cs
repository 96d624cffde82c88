namespace Garvidor.CyriNia.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities.Messaging;


    [Serializable()]
    [PersistenceInfo("OBID","ANOSAS","CYRINIA")]
    public class anosa : DocumentEntity
    {
        private anosaIsNull m_IsNull;
        public anosaIsNull IsNull { get { return this.m_IsNull; } }

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("anclave",3, typeof(System.String));
            this.AddAttributeInfo("andescrip",10, typeof(System.String));
        }

        public anosa()
        {
            this.InitialiseAttributes();
            this.m_IsNull = new anosaIsNull(base.Attributes);
        }


        public static class Attribute
        {
            public const String anclave = "anclave";
            public const String andescrip = "andescrip";
        }

        public System.String anclave
        {
            get { return base.Attributes["anclave"].Value as System.String; }
            set { base.Attributes["anclave"].Value = value; }
        }
        public System.String andescrip
        {
            get { return base.Attributes["andescrip"].Value as System.String; }
            set { base.Attributes["andescrip"].Value = value; }
        }
    }
}
