/*
 * Defines a persisted entity with one string attribute, SystemName, plus a helper that reports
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
    [PersistenceInfo("OBID","SYSDEF")]
    [AssociationAttribute("SystemDefinition", "CompanyConfiguration", 1, AggregationType.Composition, false)]
    public class SystemDefinition : DocumentEntity
    {
        #region IsNull Implementation

        private SystemDefinitionIsNull m_IsNull;
        public SystemDefinitionIsNull IsNull {get {return m_IsNull;}} 
        #endregion
        
        #region Association & Attribute Constants
        
        #region Attribute Constants
        
        public static class Attribute
        {
            public const string SystemName = "SystemName";
        }
        #endregion
        #region Association Constants
        #endregion
        #endregion

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo( "SystemName", 255, typeof(String)); 
        }

        public SystemDefinition()
        {
            this.InitialiseAttributes();
            this.m_IsNull = new SystemDefinitionIsNull(this.Attributes);
        }

        public String SystemName 
        {
            // The as-cast returns null for an unset value rather than throwing.
            get { return this.Attributes["SystemName"].Value as String;  }
            set { this.Attributes["SystemName"].Value = value; }
        }
        
    } // end of class SystemDefinition

    #region SystemDefinitionIsNull Helper Class
    [Serializable()]
    public class SystemDefinitionIsNull : IsNullHelper
    {
        public SystemDefinitionIsNull(AttributeHashtable attributes) : base(attributes) {}
          
        public Boolean SystemName
        {
            // True while SystemName holds no value, which is when the property above returns null.
            get { return (this.m_Attributes["SystemName"].Value == null); }
        }
    }
    #endregion
}
