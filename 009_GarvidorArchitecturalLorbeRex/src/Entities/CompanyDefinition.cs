/*
 * Defines a persisted entity with a single string Description attribute, plus a helper that
 * reports whether that attribute is null. The constructor registers the attribute before building
 * the helper from the Attributes table. The property then reads and writes it by name.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Patterns.Persistence;
using Garvidor.Common.Patterns.Specification;

namespace Garvidor.Architectural.LorbeRex.Entities
{
    [Serializable()]
    [PersistenceInfo("OBID","COMDEF")]
    [AssociationAttribute("CompanyDefinition", "CompanyConfiguration", 1, AggregationType.Composition, false)]
    public class CompanyDefinition : DocumentEntity
    {
        #region IsNull Implementation

        private CompanyDefinitionIsNull m_IsNull;
        public CompanyDefinitionIsNull IsNull {get {return m_IsNull;}} 
        #endregion
        
        #region Association & Attribute Constants
        
        #region Attribute Constants
        
        public static class Attribute
        {
            public const string Description = "Description";
        }
        #endregion
        #region Association Constants
        #endregion
        #endregion

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo( "Description", 255, typeof(String));
        }

        public CompanyDefinition()
        {
            this.InitialiseAttributes();
            this.m_IsNull = new CompanyDefinitionIsNull(this.Attributes);
        }

        public String Description 
        {
            // The as-cast yields null instead of throwing when no value is stored, so callers get
            // null for an unset description.
            get { return this.Attributes["Description"].Value as String;  }
            set { this.Attributes["Description"].Value = value; }
        }
        
    } // end of class CompanyDefinition

    #region CompanyDefinitionIsNull Helper Class
    [Serializable()]
    public class CompanyDefinitionIsNull : IsNullHelper
    {
        public CompanyDefinitionIsNull(AttributeHashtable attributes) : base(attributes) {}
          
        public Boolean Description
        {
            // True while Description holds no value. This is the same case in which the property
            // above returns null.
            get { return (this.m_Attributes["Description"].Value == null); }
        }
    }
    #endregion
}
