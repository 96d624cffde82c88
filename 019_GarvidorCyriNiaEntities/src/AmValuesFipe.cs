namespace Garvidor.CyriNia.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities.Messaging;


    [AssociationAttribute("AmValuesFipe", "AmModel", 1, AggregationType.None, false)]
    [Serializable()]
    [PersistenceInfo("OBID","AMVAFI","CYRINIA")]
    public class AmValuesFipe : DocumentEntity
    {
        private AmValuesFipeIsNull m_IsNull;
        public AmValuesFipeIsNull IsNull { get { return this.m_IsNull; } }

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("Ano",0, typeof(System.Int32));
            this.AddAttributeInfo("CodFipe",50, typeof(System.String));
            this.AddAttributeInfo("Combus",50, typeof(System.String));
            this.AddAttributeInfo("ValueFipe",0, typeof(System.Double));
        }

        public AmValuesFipe()
        {
            this.InitialiseAttributes();
            this.m_IsNull = new AmValuesFipeIsNull(base.Attributes);
        }


        public static class Attribute
        {
            public const String Ano = "Ano";
            public const String CodFipe = "CodFipe";
            public const String Combus = "Combus";
            public const String ValueFipe = "ValueFipe";
        }

        public System.Int32 Ano
        {
            get { return (System.Int32)base.Attributes["Ano"].Value; }
            set { base.Attributes["Ano"].Value = value; }
        }
        public System.String CodFipe
        {
            get { return base.Attributes["CodFipe"].Value as System.String; }
            set { base.Attributes["CodFipe"].Value = value; }
        }
        public System.String Combus
        {
            get { return base.Attributes["Combus"].Value as System.String; }
            set { base.Attributes["Combus"].Value = value; }
        }
        public System.Double ValueFipe
        {
            get { return (System.Double)base.Attributes["ValueFipe"].Value; }
            set { base.Attributes["ValueFipe"].Value = value; }
        }
    }
}
