namespace Garvidor.CyriNia.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities.Messaging;


    [Serializable()]
    [PersistenceInfo("OBID","ANO17S","CYRINIA")]
    public class ano17 : DocumentEntity
    {
        private ano17IsNull m_IsNull;
        public ano17IsNull IsNull { get { return this.m_IsNull; } }

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("anclave",2, typeof(System.String));
            this.AddAttributeInfo("andescrip",30, typeof(System.String));
        }

        public ano17()
        {
            this.InitialiseAttributes();
            this.m_IsNull = new ano17IsNull(base.Attributes);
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
