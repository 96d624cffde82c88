namespace Garvidor.CyriNia.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities.Messaging;


    [AssociationAttribute("ComAuto", "catalogo", 0, AggregationType.None, true)]
    [AssociationAttribute("sesa_ocra", "sesa_ocra", 0, AggregationType.None, true)]
    [Serializable()]
    [PersistenceInfo("OBID","VCASMC","CYRINIA")]
    public class autos_seg : DocumentEntity
    {
        private autos_segIsNull m_IsNull;
        public autos_segIsNull IsNull { get { return this.m_IsNull; } }

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("D_1",0, typeof(System.Int32));
            this.AddAttributeInfo("D_10",0, typeof(System.Int32));
            this.AddAttributeInfo("D_11",0, typeof(System.Int32));
            this.AddAttributeInfo("D_12",0, typeof(System.Int32));
            this.AddAttributeInfo("D_2",0, typeof(System.Int32));
            this.AddAttributeInfo("D_3",0, typeof(System.Int32));
            this.AddAttributeInfo("D_4",0, typeof(System.Int32));
            this.AddAttributeInfo("D_5",0, typeof(System.Int32));
            this.AddAttributeInfo("D_6",0, typeof(System.Int32));
            this.AddAttributeInfo("D_7",0, typeof(System.Int32));
            this.AddAttributeInfo("D_8",0, typeof(System.Int32));
            this.AddAttributeInfo("D_9",0, typeof(System.Int32));
            this.AddAttributeInfo("id_segmento",0, typeof(System.Int32));
            this.AddAttributeInfo("MARCA",50, typeof(System.String));
            this.AddAttributeInfo("SEGMENTO",60, typeof(System.String));
        }

        public autos_seg()
        {
            this.InitialiseAttributes();
            this.m_IsNull = new autos_segIsNull(base.Attributes);
        }


        public static class Attribute
        {
            public const String D_1 = "D_1";
            public const String D_10 = "D_10";
            public const String D_11 = "D_11";
            public const String D_12 = "D_12";
            public const String D_2 = "D_2";
            public const String D_3 = "D_3";
            public const String D_4 = "D_4";
            public const String D_5 = "D_5";
            public const String D_6 = "D_6";
            public const String D_7 = "D_7";
            public const String D_8 = "D_8";
            public const String D_9 = "D_9";
            public const String id_segmento = "id_segmento";
            public const String MARCA = "MARCA";
            public const String SEGMENTO = "SEGMENTO";
        }
            public System.Int32 D_1
        {
            get { return (System.Int32)base.Attributes["D_1"].Value; }
            set { base.Attributes["D_1"].Value = value; }
        }
        public System.Int32 D_10
        {
            get { return (System.Int32)base.Attributes["D_10"].Value; }
            set { base.Attributes["D_10"].Value = value; }
        }
        public System.Int32 D_11
        {
            get { return (System.Int32)base.Attributes["D_11"].Value; }
            set { base.Attributes["D_11"].Value = value; }
        }
        public System.Int32 D_12
        {
            get { return (System.Int32)base.Attributes["D_12"].Value; }
            set { base.Attributes["D_12"].Value = value; }
        }
        public System.Int32 D_2
        {
            get { return (System.Int32)base.Attributes["D_2"].Value; }
            set { base.Attributes["D_2"].Value = value; }
        }
        public System.Int32 D_3
        {
            get { return (System.Int32)base.Attributes["D_3"].Value; }
            set { base.Attributes["D_3"].Value = value; }
        }
        public System.Int32 D_4
        {
            get { return (System.Int32)base.Attributes["D_4"].Value; }
            set { base.Attributes["D_4"].Value = value; }
        }
        public System.Int32 D_5
        {
            get { return (System.Int32)base.Attributes["D_5"].Value; }
            set { base.Attributes["D_5"].Value = value; }
        }
        public System.Int32 D_6
        {
            get { return (System.Int32)base.Attributes["D_6"].Value; }
            set { base.Attributes["D_6"].Value = value; }
        }
        public System.Int32 D_7
        {
            get { return (System.Int32)base.Attributes["D_7"].Value; }
            set { base.Attributes["D_7"].Value = value; }
        }
        public System.Int32 D_8
        {
            get { return (System.Int32)base.Attributes["D_8"].Value; }
            set { base.Attributes["D_8"].Value = value; }
        }
        public System.Int32 D_9
        {
            get { return (System.Int32)base.Attributes["D_9"].Value; }
            set { base.Attributes["D_9"].Value = value; }
        }
        public System.Int32 id_segmento
        {
            get { return (System.Int32)base.Attributes["id_segmento"].Value; }
            set { base.Attributes["id_segmento"].Value = value; }
        }
        public System.String MARCA
        {
            get { return base.Attributes["MARCA"].Value as System.String; }
            set { base.Attributes["MARCA"].Value = value; }
        }
        public System.String SEGMENTO
        {
            get { return base.Attributes["SEGMENTO"].Value as System.String; }
            set { base.Attributes["SEGMENTO"].Value = value; }
        }
        public static class Association
        {
            public const String ComAuto = "ComAuto";
            public const String sesa_ocra = "sesa_ocra";
        }
        public EntityList<catalogo> ComAuto
        {
            get { return (EntityList<catalogo>)this.Associated["ComAuto"].AsList; }
        }
        public EntityList<sesa_ocra> sesa_ocra
        {
            get { return (EntityList<sesa_ocra>)this.Associated["sesa_ocra"].AsList; }
        }
    }
}
