/*
 * Defines a persisted entity with one string attribute, TypeString, plus a helper that reports
 * whether it is null. The constructor registers the attribute before building the helper from the
 * Attributes table. The property then reads and writes it by name.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Patterns.Persistence;
using Garvidor.Common.Patterns.Specification;

namespace Garvidor.Architectural.LorbeRex.Entities
{
    [Serializable()]
    [PersistenceInfo("OBID","QUETYP")]
    [AssociationAttribute("QueueProviderType", "QueueDefinition", 0, AggregationType.Composition, false)]
    public class QueueProviderType : DocumentEntity
    {
        #region IsNull Implementation

        private QueueProviderTypeIsNull m_IsNull;
        public QueueProviderTypeIsNull IsNull {get {return m_IsNull;}} 
        #endregion
        
        #region Association & Attribute Constants
        
        #region Attribute Constants
        
        public static class Attribute
        {
            public const string TypeString = "TypeString";
        }
        #endregion
        #region Association Constants
        #endregion
        #endregion

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo( "TypeString", 255, typeof(String)); 
        }

        public QueueProviderType()
        {
            this.InitialiseAttributes();
            this.m_IsNull = new QueueProviderTypeIsNull(this.Attributes);
        }

        public String TypeString 
        {
            // The as-cast returns null for an unset value rather than throwing.
            get { return this.Attributes["TypeString"].Value as String;  }
            set { this.Attributes["TypeString"].Value = value; }
        }
        
    } // end of class QueueProviderType

    #region QueueProviderTypeIsNull Helper Class
    [Serializable()]
    public class QueueProviderTypeIsNull : IsNullHelper
    {
        public QueueProviderTypeIsNull(AttributeHashtable attributes) : base(attributes) {}
          
        public Boolean TypeString
        {
            // True while TypeString holds no value, which is when the property above returns null.
            get { return (this.m_Attributes["TypeString"].Value == null); }
        }
    }
    #endregion
}
