/*
 * Defines a persisted entity that describes one data type: eight attributes such as category,
 * handler type, processing order and flags, and two associations. The constructor registers every
 * attribute in the inherited Attributes table, then builds the IsNull helper from it, so the
 * attribute properties only work after that registration. The XSL transform association is exposed
 * as a list. TransformationService walks that list in order, feeding each transform's output into
 * the next one.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Patterns.Persistence;
using Garvidor.Common.Patterns.Specification;

namespace Garvidor.Architectural.LorbeRex.Entities
{
    [Serializable()]
    [PersistenceInfo("OBID","DATDEF")]
    [AssociationAttribute("XslTransformDefinition", "XslTransformDefinition", 0, AggregationType.None, true)]
    [AssociationAttribute("DataTypeDefinition", "CompanyConfiguration", 1, AggregationType.Composition, false)]
    [AssociationAttribute("DataTypeDefQueueDef","DataTypeDefQueueDef",1,AggregationType.None,true)]
    public class DataTypeDefinition : DocumentEntity
    {
        #region IsNull Implementation

        private DataTypeDefinitionIsNull m_IsNull;
        public DataTypeDefinitionIsNull IsNull {get {return m_IsNull;}} 
        #endregion
        
        #region Association & Attribute Constants
        
        #region Attribute Constants
        
        /// <summary>
        /// Attribute names for this entity. Each string must match the name registered in
        /// InitialiseAttributes and the key used in the property of the same name.
        /// </summary>
        public static class Attribute
        {
            public const string Category = "Category";
            public const string DataType = "DataType";
            public const string DoNotProcess = "DoNotProcess";
            public const string HandlerType = "HandlerType";
            public const string MessageEnvelopeType = "MessageEnvelopeType";
            public const string MessageTemplate = "MessageTemplate";
            public const string ProcessingOrder = "ProcessingOrder";
            public const string Ticketable = "Ticketable";
        }
        #endregion
        #region Association Constants
        
        public static class Association
        {
            public const string XslTransformDefinition = "XslTransformDefinition";
            public const string DataTypeDefQueueDef = "DataTypeDefQueueDef";
        }
        #endregion
        #endregion

        /// <summary>
        /// Registers all eight attributes by name with their .NET types. Category is stored as
        /// DataTypeCategoryEnum, DoNotProcess and Ticketable as bool, and ProcessingOrder as Int32.
        /// </summary>
        private void InitialiseAttributes()
        {
            this.AddAttributeInfo( "Category", 0, typeof(DataTypeCategoryEnum)); 
            this.AddAttributeInfo( "DataType", 255, typeof(String)); 
            this.AddAttributeInfo( "DoNotProcess", 0, typeof(bool)); 
            this.AddAttributeInfo( "HandlerType", 255, typeof(String)); 
            this.AddAttributeInfo( "MessageEnvelopeType", 255, typeof(String)); 
            this.AddAttributeInfo( "MessageTemplate", 0, typeof(String)); 
            this.AddAttributeInfo( "ProcessingOrder", 0, typeof(Int32)); 
            this.AddAttributeInfo( "Ticketable", 0, typeof(bool)); 
        }

        public DataTypeDefinition()
        {
            this.InitialiseAttributes();
            this.m_IsNull = new DataTypeDefinitionIsNull(this.Attributes);
        }

        public DataTypeCategoryEnum Category 
        {
            // The stored value is unboxed straight to the enum, so reading while it is null
            // throws. Test IsNull.Category first.
            get { return (DataTypeCategoryEnum)this.Attributes["Category"].Value;  }
            set { this.Attributes["Category"].Value = value; }
        }
        
        public String DataType 
        {
            get { return this.Attributes["DataType"].Value as String;  }
            set { this.Attributes["DataType"].Value = value; }
        }
        
        public bool DoNotProcess 
        {
            // The value is unboxed to bool, so an unset value throws rather than reading as false.
            // The same holds for ProcessingOrder and Ticketable below.
            get { return (bool)this.Attributes["DoNotProcess"].Value;  }
            set { this.Attributes["DoNotProcess"].Value = value; }
        }
        
        public String HandlerType 
        {
            get { return this.Attributes["HandlerType"].Value as String;  }
            set { this.Attributes["HandlerType"].Value = value; }
        }
        
        public String MessageEnvelopeType 
        {
            get { return this.Attributes["MessageEnvelopeType"].Value as String;  }
            set { this.Attributes["MessageEnvelopeType"].Value = value; }
        }
        
        public String MessageTemplate 
        {
            get { return this.Attributes["MessageTemplate"].Value as String;  }
            set { this.Attributes["MessageTemplate"].Value = value; }
        }
        
        public Int32 ProcessingOrder 
        {
            get { return (Int32)this.Attributes["ProcessingOrder"].Value;  }
            set { this.Attributes["ProcessingOrder"].Value = value; }
        }
        
        public bool Ticketable 
        {
            get { return (bool)this.Attributes["Ticketable"].Value;  }
            set { this.Attributes["Ticketable"].Value = value; }
        }
        
        /// <summary>
        /// There is no setter. Transforms are added through the returned list.
        /// TransformationService.HasTransformsToProcess treats a null or empty list as nothing to
        /// do. With two items, the first's output XML becomes the second's input.
        /// </summary>
        public EntityList<XslTransformDefinition> XslTransformDefinition
        {
            get { return (EntityList<XslTransformDefinition>)this.Associated["XslTransformDefinition"].AsList;  }
        }

        /// <summary>
        /// Read-only. It returns the single linked object cast from the association's object view.
        /// </summary>
        public DataTypeDefQueueDef DataTypeDefQueueDef
        {
            get { return (DataTypeDefQueueDef)this.Associated["DataTypeDefQueueDef"].AsObject;  }
        }

    } // end of class DataTypeDefinition

    #region DataTypeDefinitionIsNull Helper Class
    [Serializable()]
    public class DataTypeDefinitionIsNull : IsNullHelper
    {
        public DataTypeDefinitionIsNull(AttributeHashtable attributes) : base(attributes) {}
          
        /// <summary>
        /// Each flag below is true while the attribute of the same name holds no value. The
        /// value-type properties above can only be read safely when the matching flag is false.
        /// </summary>
        public Boolean Category
        {
            get { return (this.m_Attributes["Category"].Value == null); }
        }
        public Boolean DataType
        {
            get { return (this.m_Attributes["DataType"].Value == null); }
        }
        public Boolean DoNotProcess
        {
            get { return (this.m_Attributes["DoNotProcess"].Value == null); }
        }
        public Boolean HandlerType
        {
            get { return (this.m_Attributes["HandlerType"].Value == null); }
        }
        public Boolean MessageEnvelopeType
        {
            get { return (this.m_Attributes["MessageEnvelopeType"].Value == null); }
        }
        public Boolean MessageTemplate
        {
            get { return (this.m_Attributes["MessageTemplate"].Value == null); }
        }
        public Boolean ProcessingOrder
        {
            get { return (this.m_Attributes["ProcessingOrder"].Value == null); }
        }
        public Boolean Ticketable
        {
            get { return (this.m_Attributes["Ticketable"].Value == null); }
        }
    }
    #endregion
}
