namespace Garvidor.CyriNia.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities.Messaging;


    [AssociationAttribute("AmPartByVersion", "AmPartByVersion", 0, AggregationType.None, true)]
    [AssociationAttribute("AmModAudapad", "AmModAudapad", 0, AggregationType.None, true)]
    [AssociationAttribute("AmVersion", "AmModel", 1, AggregationType.None, false)]
    [Serializable()]
    [PersistenceInfo("OBID","AVERSN","CYRINIA")]
    public class AmVersion : DocumentEntity
    {
        private AmVersionIsNull m_IsNull;
        public AmVersionIsNull IsNull { get { return this.m_IsNull; } }

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo("Country",2, typeof(System.String));
            this.AddAttributeInfo("DateCreated",0, typeof(System.DateTime));
            this.AddAttributeInfo("DateUpdated",0, typeof(System.DateTime));
            this.AddAttributeInfo("Description",50, typeof(System.String));
            this.AddAttributeInfo("Status",0, typeof(System.Boolean));
            this.AddAttributeInfo("VersionCode",2, typeof(System.String));
        }

        public AmVersion()
        {
            this.InitialiseAttributes();
            this.m_IsNull = new AmVersionIsNull(base.Attributes);
        }


        public static class Attribute
        {
            public const String Country = "Country";
            public const String DateCreated = "DateCreated";
            public const String DateUpdated = "DateUpdated";
            public const String Description = "Description";
            public const String Status = "Status";
            public const String VersionCode = "VersionCode";
        }
            public System.String Country
        {
            get { return base.Attributes["Country"].Value as System.String; }
            set { base.Attributes["Country"].Value = value; }
        }
        public System.DateTime DateCreated
        {
            get { return (System.DateTime)base.Attributes["DateCreated"].Value; }
            set { base.Attributes["DateCreated"].Value = value; }
        }
        public System.DateTime DateUpdated
        {
            get { return (System.DateTime)base.Attributes["DateUpdated"].Value; }
            set { base.Attributes["DateUpdated"].Value = value; }
        }
        public System.String Description
        {
            get { return base.Attributes["Description"].Value as System.String; }
            set { base.Attributes["Description"].Value = value; }
        }
        public System.Boolean Status
        {
            get { return (System.Boolean)base.Attributes["Status"].Value; }
            set { base.Attributes["Status"].Value = value; }
        }
        public System.String VersionCode
        {
            get { return base.Attributes["VersionCode"].Value as System.String; }
            set { base.Attributes["VersionCode"].Value = value; }
        }
        public static class Association
        {
            public const String AmPartByVersion = "AmPartByVersion";
            public const String AmModAudapad = "AmModAudapad";
        }
        public EntityList<AmPartByVersion> AmPartByVersion
        {
            get { return (EntityList<AmPartByVersion>)this.Associated["AmPartByVersion"].AsList; }
        }
        public EntityList<AmModAudapad> AmModAudapad
        {
            get { return (EntityList<AmModAudapad>)this.Associated["AmModAudapad"].AsList; }
        }
    }
}
