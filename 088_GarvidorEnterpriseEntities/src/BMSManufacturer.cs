/*
 * Holds a vehicle manufacturer reference entry with a code, a code text and a name text. The
 * constructor registers the three text fields and then builds the IsNull wrapper over them. Every
 * property reads through as string, so a missing value reads as null. Links to model and company
 * records are declared on the class but are not exposed as properties here.
 */
using System;
using System.Linq;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "ZAMANF", "Editorial")]
    [AssociationAttribute("BMSManufacturer", "BMSModel", 1, AggregationType.Single, false)]
    [AssociationAttribute("Manuf", "Manuf_Company", 0, AggregationType.Single, false)]
    public class BMSManufacturer : DocumentEntity
    {
        private BMSManufacturerIsNull m_IsNull;
        
        /// <summary>
        /// Row-null handling for attributes and associations
		/// </summary>
        public BMSManufacturerIsNull IsNull
        {
            get {return m_IsNull;}
        }

        /// <summary>
		/// Create and initialise the attribute information
		/// </summary>
        private void InitialiseAttributes()
        {
            // Code and CodeText are both registered with length 2, and Text with 50. The two short
            // fields are separate keys, so setting one does not change the other.
            AddAttributeInfo("Code", 2, typeof(string));
            AddAttributeInfo("CodeText", 2, typeof(string));
            AddAttributeInfo("Text", 50, typeof(string));

        }

        /// <summary>
		/// BMSManufacturer default constructor
		/// </summary>
        public BMSManufacturer() : base()
        {
            InitialiseAttributes();
            m_IsNull = new BMSManufacturerIsNull(Attributes);
        }

        public string Code
        {
            get {return Attributes["Code"].Value as string;}
            set {Attributes["Code"].Value = value;}
        }

        public string CodeText
        {
            get {return Attributes["CodeText"].Value as string;}
            set {Attributes["CodeText"].Value = value;}
        }

        public string Text
        {
            get {return Attributes["Text"].Value as string;}
            set {Attributes["Text"].Value = value;}
        }
	
        public static class Attribute
        {
            public const String Code = "Code";
            public const String CodeText = "CodeText";
            public const String Text = "Text";
        }
    }
}
