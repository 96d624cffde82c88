namespace Garvidor.CyriNia.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities.Messaging;


    [AssociationAttribute("cod_ax_prueba", "cod_ax_prueba", 0, AggregationType.None, true)]
    [AssociationAttribute("val_com", "val_com", 0, AggregationType.None, true)]
    [AssociationAttribute("catalogo_ep", "catalogo_ep", 0, AggregationType.None, true)]
    [AssociationAttribute("catalogo", "catalogo", 0, AggregationType.None, true)]
    [Serializable()]
    [PersistenceInfo("OBID","ANOSWQ","CYRINIA")]
    public class anos : DocumentEntity
    {
        private anosIsNull m_IsNull;
        public anosIsNull IsNull { get { return this.m_IsNull; } }

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("anclave",3, typeof(System.String));
            this.AddAttributeInfo("andescrip",10, typeof(System.String));
        }

        public anos()
        {
            this.InitialiseAttributes();
            this.m_IsNull = new anosIsNull(base.Attributes);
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
        public static class Association
        {
            public const String cod_ax_prueba = "cod_ax_prueba";
            public const String val_com = "val_com";
            public const String catalogo_ep = "catalogo_ep";
            public const String catalogo = "catalogo";
        }
        public EntityList<cod_ax_prueba> cod_ax_prueba
        {
            get { return (EntityList<cod_ax_prueba>)this.Associated["cod_ax_prueba"].AsList; }
        }
        public EntityList<val_com> val_com
        {
            get { return (EntityList<val_com>)this.Associated["val_com"].AsList; }
        }
        public EntityList<catalogo_ep> catalogo_ep
        {
            get { return (EntityList<catalogo_ep>)this.Associated["catalogo_ep"].AsList; }
        }
        public EntityList<catalogo> catalogo
        {
            get { return (EntityList<catalogo>)this.Associated["catalogo"].AsList; }
        }
    }
}
