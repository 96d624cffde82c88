/*
 * Holds a vehicle body reference entry: a code registered with length 2 and a description
 * registered with length 30. The constructor registers both fields before building the IsNull
 * wrapper. Both properties read through as string, so unset values come back as null. The class
 * declares links to model and vehicle records but exposes no property for them.
 */
using System;
using System.Linq;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "BMSBOD", "Editorial")]
    [AssociationAttribute("BMSBody", "BMSModel", 1, AggregationType.Optional, false)]
    [AssociationAttribute("BMSBody", "BMSVehicle", 1, AggregationType.Single, false)]
    public class BMSBody : DocumentEntity
    {
        private BMSBodyIsNull m_IsNull;
        
        /// <summary>
        /// Row-null handling for attributes and associations
		/// </summary>
        public BMSBodyIsNull IsNull
        {
            get {return m_IsNull;}
        }

        /// <summary>
		/// Create and initialise the attribute information
		/// </summary>
        private void InitialiseAttributes()
        {
            // These lengths are handed to the base class together with each field name; the
            // property keys below must match these names exactly.
            AddAttributeInfo("APSCode", 2, typeof(string));
            AddAttributeInfo("Description", 30, typeof(string));

        }

        /// <summary>
		/// BMSBody default constructor
		/// </summary>
        public BMSBody() : base()
        {
            InitialiseAttributes();
            m_IsNull = new BMSBodyIsNull(Attributes);
        }

        public string APSCode
        {
            get {return Attributes["APSCode"].Value as string;}
            set {Attributes["APSCode"].Value = value;}
        }

        public string Description
        {
            get {return Attributes["Description"].Value as string;}
            set {Attributes["Description"].Value = value;}
        }
	
        public static class Attribute
        {
            public const String APSCode = "APSCode";
            public const String Description = "Description";
        }
    }
}
