namespace Garvidor.CyriNia.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities.Messaging;


    [Serializable()]
    [PersistenceInfo("OBID","ANEXAC","CYRINIA")]
    public class anexowmia : DocumentEntity
    {
        private anexowmiaIsNull m_IsNull;
        public anexowmiaIsNull IsNull { get { return this.m_IsNull; } }

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("a",16, typeof(System.String));
            this.AddAttributeInfo("b",16, typeof(System.String));
            this.AddAttributeInfo("buscar",2, typeof(System.String));
            this.AddAttributeInfo("c",16, typeof(System.String));
            this.AddAttributeInfo("d",16, typeof(System.String));
            this.AddAttributeInfo("e",16, typeof(System.String));
            this.AddAttributeInfo("f",16, typeof(System.String));
            this.AddAttributeInfo("g",16, typeof(System.String));
            this.AddAttributeInfo("h",16, typeof(System.String));
            this.AddAttributeInfo("i",16, typeof(System.String));
            this.AddAttributeInfo("j",16, typeof(System.String));
            this.AddAttributeInfo("k",16, typeof(System.String));
            this.AddAttributeInfo("l",16, typeof(System.String));
            this.AddAttributeInfo("longitud",4, typeof(System.String));
            this.AddAttributeInfo("m",16, typeof(System.String));
            this.AddAttributeInfo("n",16, typeof(System.String));
            this.AddAttributeInfo("o",16, typeof(System.String));
            this.AddAttributeInfo("p",16, typeof(System.String));
            this.AddAttributeInfo("q",16, typeof(System.String));
            this.AddAttributeInfo("wmi",16, typeof(System.String));
        }

        public anexowmia()
        {
            this.InitialiseAttributes();
            this.m_IsNull = new anexowmiaIsNull(base.Attributes);
        }


        public static class Attribute
        {
            public const String a = "a";
            public const String b = "b";
            public const String buscar = "buscar";
            public const String c = "c";
            public const String d = "d";
            public const String e = "e";
            public const String f = "f";
            public const String g = "g";
            public const String h = "h";
            public const String i = "i";
            public const String j = "j";
            public const String k = "k";
            public const String l = "l";
            public const String longitud = "longitud";
            public const String m = "m";
            public const String n = "n";
            public const String o = "o";
            public const String p = "p";
            public const String q = "q";
            public const String wmi = "wmi";
        }

        public System.String a
        {
            get { return base.Attributes["a"].Value as System.String; }
            set { base.Attributes["a"].Value = value; }
        }
        public System.String b
        {
            get { return base.Attributes["b"].Value as System.String; }
            set { base.Attributes["b"].Value = value; }
        }
        public System.String buscar
        {
            get { return base.Attributes["buscar"].Value as System.String; }
            set { base.Attributes["buscar"].Value = value; }
        }
        public System.String c
        {
            get { return base.Attributes["c"].Value as System.String; }
            set { base.Attributes["c"].Value = value; }
        }
        public System.String d
        {
            get { return base.Attributes["d"].Value as System.String; }
            set { base.Attributes["d"].Value = value; }
        }
        public System.String e
        {
            get { return base.Attributes["e"].Value as System.String; }
            set { base.Attributes["e"].Value = value; }
        }
        public System.String f
        {
            get { return base.Attributes["f"].Value as System.String; }
            set { base.Attributes["f"].Value = value; }
        }
        public System.String g
        {
            get { return base.Attributes["g"].Value as System.String; }
            set { base.Attributes["g"].Value = value; }
        }
        public System.String h
        {
            get { return base.Attributes["h"].Value as System.String; }
            set { base.Attributes["h"].Value = value; }
        }
        public System.String i
        {
            get { return base.Attributes["i"].Value as System.String; }
            set { base.Attributes["i"].Value = value; }
        }
        public System.String j
        {
            get { return base.Attributes["j"].Value as System.String; }
            set { base.Attributes["j"].Value = value; }
        }
        public System.String k
        {
            get { return base.Attributes["k"].Value as System.String; }
            set { base.Attributes["k"].Value = value; }
        }
        public System.String l
        {
            get { return base.Attributes["l"].Value as System.String; }
            set { base.Attributes["l"].Value = value; }
        }
        public System.String longitud
        {
            get { return base.Attributes["longitud"].Value as System.String; }
            set { base.Attributes["longitud"].Value = value; }
        }
        public System.String m
        {
            get { return base.Attributes["m"].Value as System.String; }
            set { base.Attributes["m"].Value = value; }
        }
        public System.String n
        {
            get { return base.Attributes["n"].Value as System.String; }
            set { base.Attributes["n"].Value = value; }
        }
        public System.String o
        {
            get { return base.Attributes["o"].Value as System.String; }
            set { base.Attributes["o"].Value = value; }
        }
        public System.String p
        {
            get { return base.Attributes["p"].Value as System.String; }
            set { base.Attributes["p"].Value = value; }
        }
        public System.String q
        {
            get { return base.Attributes["q"].Value as System.String; }
            set { base.Attributes["q"].Value = value; }
        }
        public System.String wmi
        {
            get { return base.Attributes["wmi"].Value as System.String; }
            set { base.Attributes["wmi"].Value = value; }
        }
    }
}
