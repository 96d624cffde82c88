/*
 * Defines a persisted entity describing one queue: a name, a connection string and two scheduling
 * attributes, plus one associated QueueProviderType. The constructor registers the four attributes
 * before building the IsNull helper from the Attributes table. Attribute properties go through
 * Attributes by name, and the provider type goes through Associated. DataTypeDefQueueDef and
 * CompanyConfiguration each hold a QueueDefinition through their own associations.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Patterns.Persistence;
using Garvidor.Common.Patterns.Specification;

namespace Garvidor.Architectural.LorbeRex.Entities
{
    [Serializable()]
    [PersistenceInfo("OBID","QUEDEF")]
    [AssociationAttribute("QueueDefinition", "CompanyConfiguration", 1, AggregationType.Composition, false)]
    [AssociationAttribute("QueueProviderType", "QueueProviderType", 1, AggregationType.Composition, true)]
    [AssociationAttribute("QueueDefinition","DataTypeDefQueueDef",1,AggregationType.Composition,false)]
    public class QueueDefinition : DocumentEntity
    {
        #region IsNull Implementation

        private QueueDefinitionIsNull m_IsNull;
        public QueueDefinitionIsNull IsNull {get {return m_IsNull;}} 
        #endregion
        
        #region Association & Attribute Constants
        
        #region Attribute Constants
        
        /// <summary>
        /// Attribute names for this entity. Each must match the name registered in
        /// InitialiseAttributes.
        /// </summary>
        public static class Attribute
        {
            public const string ConnectionString = "ConnectionString";
            public const string Name = "Name";
            public const string ScheduleNextRunTime = "ScheduleNextRunTime";
            public const string ScheduleRunMachine = "ScheduleRunMachine";
        }
        #endregion
        #region Association Constants
        
        public static class Association
        {
            public const string QueueProviderType = "QueueProviderType";
        }
        #endregion
        #endregion

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo( "ConnectionString", 255, typeof(String)); 
            this.AddAttributeInfo( "Name", 255, typeof(String)); 
            // ScheduleNextRunTime is the only value-typed attribute here. The three strings read
            // back as null when unset.
            this.AddAttributeInfo( "ScheduleNextRunTime", 0, typeof(DateTime)); 
            this.AddAttributeInfo( "ScheduleRunMachine", 255, typeof(String)); 
        }

        public QueueDefinition()
        {
            this.InitialiseAttributes();
            this.m_IsNull = new QueueDefinitionIsNull(this.Attributes);
        }

        public String ConnectionString 
        {
            get { return this.Attributes["ConnectionString"].Value as String;  }
            set { this.Attributes["ConnectionString"].Value = value; }
        }
        
        public String Name 
        {
            get { return this.Attributes["Name"].Value as String;  }
            set { this.Attributes["Name"].Value = value; }
        }
        
        public DateTime ScheduleNextRunTime 
        {
            // The stored value is unboxed straight to DateTime, so reading it unset throws. Check
            // IsNull.ScheduleNextRunTime first.
            get { return (DateTime)this.Attributes["ScheduleNextRunTime"].Value;  }
            set { this.Attributes["ScheduleNextRunTime"].Value = value; }
        }
        
        public String ScheduleRunMachine 
        {
            get { return this.Attributes["ScheduleRunMachine"].Value as String;  }
            set { this.Attributes["ScheduleRunMachine"].Value = value; }
        }
        
        public QueueProviderType QueueProviderType
        {
            get { return (QueueProviderType)this.Associated["QueueProviderType"].AsObject;  }
            // Replaces the associated provider type through the list view. The getter casts the
            // single-object view.
            set { this.Associated["QueueProviderType"].AsList.Replace(value); }
        }

    } // end of class QueueDefinition

    #region QueueDefinitionIsNull Helper Class
    [Serializable()]
    public class QueueDefinitionIsNull : IsNullHelper
    {
        public QueueDefinitionIsNull(AttributeHashtable attributes) : base(attributes) {}
          
        /// <summary>
        /// Each flag below is true while the attribute of the same name has no stored value.
        /// </summary>
        public Boolean ConnectionString
        {
            get { return (this.m_Attributes["ConnectionString"].Value == null); }
        }
        public Boolean Name
        {
            get { return (this.m_Attributes["Name"].Value == null); }
        }
        public Boolean ScheduleNextRunTime
        {
            get { return (this.m_Attributes["ScheduleNextRunTime"].Value == null); }
        }
        public Boolean ScheduleRunMachine
        {
            get { return (this.m_Attributes["ScheduleRunMachine"].Value == null); }
        }
    }
    #endregion
}
