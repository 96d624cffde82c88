namespace Garvidor.CyriNia.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities.Messaging;


    [AssociationAttribute("bitacora", "usuario", 1, AggregationType.None, false)]
    [Serializable()]
    [PersistenceInfo("OBID","BITACC","CYRINIA")]
    public class bitacora : DocumentEntity
    {
        private bitacoraIsNull m_IsNull;
        public bitacoraIsNull IsNull { get { return this.m_IsNull; } }

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("clave_unica",10, typeof(System.String));
            this.AddAttributeInfo("consulta",20, typeof(System.String));
            this.AddAttributeInfo("empresa",30, typeof(System.String));
            this.AddAttributeInfo("feconsul",0, typeof(System.DateTime));
            this.AddAttributeInfo("hora",20, typeof(System.String));
            this.AddAttributeInfo("iduser",25, typeof(System.String));
            this.AddAttributeInfo("ip",15, typeof(System.String));
            this.AddAttributeInfo("modulo",20, typeof(System.String));
            this.AddAttributeInfo("result",0, typeof(System.Int32));
        }

        public bitacora()
        {
            this.InitialiseAttributes();
            this.m_IsNull = new bitacoraIsNull(base.Attributes);
        }


        public static class Attribute
        {
            public const String clave_unica = "clave_unica";
            public const String consulta = "consulta";
            public const String empresa = "empresa";
            public const String feconsul = "feconsul";
            public const String hora = "hora";
            public const String iduser = "iduser";
            public const String ip = "ip";
            public const String modulo = "modulo";
            public const String result = "result";
        }
            public System.String clave_unica
        {
            get { return base.Attributes["clave_unica"].Value as System.String; }
            set { base.Attributes["clave_unica"].Value = value; }
        }
        public System.String consulta
        {
            get { return base.Attributes["consulta"].Value as System.String; }
            set { base.Attributes["consulta"].Value = value; }
        }
        public System.String empresa
        {
            get { return base.Attributes["empresa"].Value as System.String; }
            set { base.Attributes["empresa"].Value = value; }
        }
        public System.DateTime feconsul
        {
            get { return (System.DateTime)base.Attributes["feconsul"].Value; }
            set { base.Attributes["feconsul"].Value = value; }
        }
        public System.String hora
        {
            get { return base.Attributes["hora"].Value as System.String; }
            set { base.Attributes["hora"].Value = value; }
        }
        public System.String iduser
        {
            get { return base.Attributes["iduser"].Value as System.String; }
            set { base.Attributes["iduser"].Value = value; }
        }
        public System.String ip
        {
            get { return base.Attributes["ip"].Value as System.String; }
            set { base.Attributes["ip"].Value = value; }
        }
        public System.String modulo
        {
            get { return base.Attributes["modulo"].Value as System.String; }
            set { base.Attributes["modulo"].Value = value; }
        }
        public System.Int32 result
        {
            get { return (System.Int32)base.Attributes["result"].Value; }
            set { base.Attributes["result"].Value = value; }
        }
    }
}
