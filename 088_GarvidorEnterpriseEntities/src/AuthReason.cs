/*
 * Holds a reason record with a short code and a description, registered as two text fields of
 * lengths 5 and 100. The constructor registers them before building the IsNull wrapper, and both
 * properties read through as string, so an unset field reads back as null. The class declares
 * links to other records but exposes no property for them.
 */
using System;
using System.Linq;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "AUTRSN", "ADMIN_NET")]
    [AssociationAttribute("AuthReason", "CompanyReason", 0, AggregationType.Single, false)]
    [AssociationAttribute("AuthReason", "SnapshotAssessmentSummary", 1, AggregationType.Single, false)]
    [AssociationAttribute("AuthReason", "Authorisation", 1, AggregationType.Single, false)]
    public class AuthReason : DocumentEntity
    {
        private AuthReasonIsNull m_IsNull;
        
        /// <summary>
        /// Row-null handling for attributes and associations
		/// </summary>
        public AuthReasonIsNull IsNull
        {
            get {return m_IsNull;}
        }

        /// <summary>
		/// Create and initialise the attribute information
		/// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo("Code", 5, typeof(string));
            AddAttributeInfo("Description", 100, typeof(string));

        }

        /// <summary>
		/// AuthReason default constructor
		/// </summary>
        public AuthReason() : base()
        {
            // Fields must be registered first so that the IsNull wrapper built next receives an
            // Attributes collection that already holds them.
            InitialiseAttributes();
            m_IsNull = new AuthReasonIsNull(Attributes);
        }

        public string Code
        {
            get {return Attributes["Code"].Value as string;}
            set {Attributes["Code"].Value = value;}
        }

        public string Description
        {
            get {return Attributes["Description"].Value as string;}
            set {Attributes["Description"].Value = value;}
        }
	
        public static class Attribute
        {
            public const String Code = "Code";
            public const String Description = "Description";
        }
    }
}
