/*
 * Defines a persisted entity that holds one integer attribute and four single-object associations,
 * plus a companion class that reports whether that attribute is null. The constructor first
 * registers the attribute in the inherited Attributes table and then builds the IsNull helper from
 * that table. The attribute property reads and writes by name through Attributes, and the
 * association properties go through Associated. Both use the same names that appear in the class
 * attributes and the nested constant classes.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Patterns.Persistence;
using Garvidor.Common.Patterns.Specification;

namespace Garvidor.Architectural.LorbeRex.Entities
{
    /// <summary>
    /// The association names declared here match the keys used with Associated in the properties
    /// below and the names in the Association constants class.
    /// </summary>
    [Serializable()]
    [PersistenceInfo("OBID","COMCFG")]
    [AssociationAttribute("CompanyDefinition", "CompanyDefinition", 1, AggregationType.Composition, true)]
    [AssociationAttribute("DataTypeDefinition", "DataTypeDefinition", 1, AggregationType.Composition, true)]
    [AssociationAttribute("SystemDefinition","SystemDefinition",1,AggregationType.Composition,true)]
    [AssociationAttribute("QueueDefinition","QueueDefinition",1,AggregationType.Composition,true)]
    public class CompanyConfiguration : DocumentEntity
    {
        #region IsNull Implementation

        private CompanyConfigurationIsNull m_IsNull;
        public CompanyConfigurationIsNull IsNull {get {return m_IsNull;}} 
        #endregion
        
        #region Association & Attribute Constants
        
        #region Attribute Constants
        
        /// <summary>
        /// Use these names instead of literal strings when addressing this entity's attributes.
        /// Each must match a name registered in InitialiseAttributes.
        /// </summary>
        public static class Attribute
        {
            public const string SequenceNumber = "SequenceNumber";
        }
        #endregion
        #region Association Constants
        
        public static class Association
        {
            public const string CompanyDefinition = "CompanyDefinition";
            public const string DataTypeDefinition = "DataTypeDefinition";
            public const string SystemDefinition = "SystemDefinition";
            public const string QueueDefinition = "QueueDefinition";
        }
        #endregion
        #endregion

        private void InitialiseAttributes()
        {
            this.AddAttributeInfo( "SequenceNumber", 0, typeof(Int32));
        }

        public CompanyConfiguration()
        {
            // Attributes must be registered before the IsNull helper is built and before the
            // SequenceNumber property indexes the table by name.
            this.InitialiseAttributes();
            this.m_IsNull = new CompanyConfigurationIsNull(this.Attributes);
        }

        public Int32 SequenceNumber 
        {
            // The stored value is unboxed directly, so reading this while it is null throws. Test
            // IsNull.SequenceNumber first.
            get { return (Int32)this.Attributes["SequenceNumber"].Value;  }
            set { this.Attributes["SequenceNumber"].Value = value; }
        }
        
        public CompanyDefinition CompanyDefinition
        {
            get { return (CompanyDefinition)this.Associated["CompanyDefinition"].AsObject;  }
            // Writing goes through the association's list view and calls Replace with the given
            // object. Reading uses the single-object view of the same association.
            set { this.Associated["CompanyDefinition"].AsList.Replace(value); }
        }

        public DataTypeDefinition DataTypeDefinition
        {
            get { return (DataTypeDefinition)this.Associated["DataTypeDefinition"].AsObject;  }
            set { this.Associated["DataTypeDefinition"].AsList.Replace(value); }
        }

        public SystemDefinition SystemDefinition
        {
            get { return (SystemDefinition)this.Associated["SystemDefinition"].AsObject;  }
            set { this.Associated["SystemDefinition"].AsList.Replace(value); }
        }

        public QueueDefinition QueueDefinition
        {
            get { return (QueueDefinition)this.Associated["QueueDefinition"].AsObject;  }
            set { this.Associated["QueueDefinition"].AsList.Replace(value); }
        }

    } // end of class CompanyConfiguration

    #region CompanyConfigurationIsNull Helper Class
    [Serializable()]
    public class CompanyConfigurationIsNull : IsNullHelper
    {
        public CompanyConfigurationIsNull(AttributeHashtable attributes) : base(attributes) {}
          
        public Boolean SequenceNumber
        {
            // True while no value has been stored for SequenceNumber.
            get { return (this.m_Attributes["SequenceNumber"].Value == null); }
        }
    }
    #endregion
}
