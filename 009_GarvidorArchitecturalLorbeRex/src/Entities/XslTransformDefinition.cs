/*
 * Defines a persisted entity holding one XSL stylesheet with its name, description and version,
 * plus a helper that reports which attributes are null. The constructor registers the four string
 * attributes before building the helper from the Attributes table. DataTypeDefinition lists these
 * objects. TransformationService takes each one in list order, compiles its Transform text and
 * applies it to the current document.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Patterns.Persistence;
using Garvidor.Common.Patterns.Specification;

namespace Garvidor.Architectural.LorbeRex.Entities
{
    [Serializable()]
    [PersistenceInfo("OBID","XSLDEF")]
    [AssociationAttribute("XslTransformDefinition", "DataTypeDefinition", 1, AggregationType.None, false)]
    public class XslTransformDefinition : DocumentEntity
    {
        #region IsNull Implementation

        private XslTransformDefinitionIsNull m_IsNull;
        public XslTransformDefinitionIsNull IsNull {get {return m_IsNull;}} 
        #endregion
        
        #region Association & Attribute Constants
        
        #region Attribute Constants
        
        public static class Attribute
        {
            public const string Description = "Description";
            public const string Name = "Name";
            public const string Transform = "Transform";
            public const string Version = "Version";
        }
        #endregion
        #region Association Constants
        #endregion
        #endregion

        private void InitialiseAttributes()
        {
            // All four attributes are strings, so each property below returns null when unset
            // instead of throwing.
            this.AddAttributeInfo( "Description", 255, typeof(String)); 
            this.AddAttributeInfo( "Name", 25, typeof(String)); 
            this.AddAttributeInfo( "Transform", 0, typeof(String)); 
            this.AddAttributeInfo( "Version", 25, typeof(String)); 
        }

        public XslTransformDefinition()
        {
            this.InitialiseAttributes();
            this.m_IsNull = new XslTransformDefinitionIsNull(this.Attributes);
        }

        public String Description 
        {
            get { return this.Attributes["Description"].Value as String;  }
            set { this.Attributes["Description"].Value = value; }
        }
        
        public String Name 
        {
            // TransformationService writes this name to its trace as each transform is loaded.
            get { return this.Attributes["Name"].Value as String;  }
            set { this.Attributes["Name"].Value = value; }
        }
        
        /// <summary>
        /// TransformationService reads this text through an XmlTextReader as a whole XML document
        /// and loads it into XslCompiledTransform. Text that is not a well-formed stylesheet makes
        /// that step fail, and the failure is raised as a TransformationException.
        /// </summary>
        public String Transform 
        {
            get { return this.Attributes["Transform"].Value as String;  }
            set { this.Attributes["Transform"].Value = value; }
        }
        
        public String Version 
        {
            get { return this.Attributes["Version"].Value as String;  }
            set { this.Attributes["Version"].Value = value; }
        }
        
    } // end of class XslTransformDefinition

    #region XslTransformDefinitionIsNull Helper Class
    [Serializable()]
    public class XslTransformDefinitionIsNull : IsNullHelper
    {
        public XslTransformDefinitionIsNull(AttributeHashtable attributes) : base(attributes) {}
          
        /// <summary>
        /// Each flag below is true while the attribute of the same name has no stored value.
        /// </summary>
        public Boolean Description
        {
            get { return (this.m_Attributes["Description"].Value == null); }
        }
        public Boolean Name
        {
            get { return (this.m_Attributes["Name"].Value == null); }
        }
        public Boolean Transform
        {
            get { return (this.m_Attributes["Transform"].Value == null); }
        }
        public Boolean Version
        {
            get { return (this.m_Attributes["Version"].Value == null); }
        }
    }
    #endregion
}
