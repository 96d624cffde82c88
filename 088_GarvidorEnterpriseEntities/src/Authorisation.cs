/*
 * Holds a repair authorisation as a persisted record: its typed fields live in the base class's
 * Attributes collection, and its links to status, reason and document records live in Associated.
 * The constructor registers every field by name, length and type, then builds the IsNull wrapper
 * over the filled collection so callers can test for empty fields before reading them. Each
 * property reads or writes its value by string key, unboxing dates and enums directly. The nested
 * constant classes give callers those same keys.
 */
using System;
using System.Linq;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "AUTHAN")]
    [Versioned]
    [AssociationAttribute("WFStatus", "WFStatus", 1, AggregationType.Single, true)]
    [AssociationAttribute("AuthReason", "AuthReason", 1, AggregationType.Single, true)]
    [AssociationAttribute("AuthDocument", "AuthDocument", 1, AggregationType.Single, true)]
    [AssociationAttribute("Authorisation", "Assessment", 1, AggregationType.Optional, false)]
    public class Authorisation : DocumentEntity
    {
        /// <summary>
        /// Built once in the constructor and only returned afterwards, so every caller of IsNull
        /// gets the same wrapper.
        /// </summary>
        private AuthorisationIsNull m_IsNull;
        
        /// <summary>
        /// Row-null handling for attributes and associations
		/// </summary>
        public AuthorisationIsNull IsNull
        {
            get {return m_IsNull;}
        }

        /// <summary>
		/// Create and initialise the attribute information
		/// </summary>
        private void InitialiseAttributes()
        {
            // The second argument is the length handed to the base class, such as 1024 for the
            // notes and 20 for the code; dates and enums pass 0. Each key must equal the literal
            // its property uses, or that property reads a key that was never registered.
            AddAttributeInfo("ApproveDate", 0, typeof(DateTime));
            AddAttributeInfo("AuthNotes", 1024, typeof(string));
            AddAttributeInfo("AuthorisationCode", 20, typeof(string));
            AddAttributeInfo("AuthorisationDate", 0, typeof(DateTime));
            AddAttributeInfo("AuthorisationStatus", 0, typeof(AuthorisationStatusEnum));
            AddAttributeInfo("AuthorisationTime", 0, typeof(DateTime));
            AddAttributeInfo("DeclineDate", 0, typeof(DateTime));
            AddAttributeInfo("DeclineNotes", 1024, typeof(string));
            AddAttributeInfo("DeclineReason", 0, typeof(DeclineReasonEnum));
            AddAttributeInfo("EngineerReference", 35, typeof(string));
            AddAttributeInfo("RepairsAuthorised", 0, typeof(RepairsAuthorisedEnum));

        }

        /// <summary>
		/// Authorisation default constructor
		/// </summary>
        public Authorisation() : base()
        {
            // Fields are registered first so that the IsNull wrapper, built next from Attributes,
            // is handed a collection that already holds all eleven.
            InitialiseAttributes();
            m_IsNull = new AuthorisationIsNull(Attributes);
        }

        public DateTime ApproveDate
        {
            // This is an unboxing cast, so a null stored value throws NullReferenceException
            // rather than giving a default date. Test IsNull first wherever the date may be empty;
            // the other date and enum properties behave the same way.
            get {return (DateTime)Attributes["ApproveDate"].Value;}
            set {Attributes["ApproveDate"].Value = value;}
        }

        public string AuthNotes
        {
            // Read with as, so an unset note comes back as null without throwing.
            get {return Attributes["AuthNotes"].Value as string;}
            set {Attributes["AuthNotes"].Value = value;}
        }

        public string AuthorisationCode
        {
            get {return Attributes["AuthorisationCode"].Value as string;}
            set {Attributes["AuthorisationCode"].Value = value;}
        }

        public DateTime AuthorisationDate
        {
            get {return (DateTime)Attributes["AuthorisationDate"].Value;}
            set {Attributes["AuthorisationDate"].Value = value;}
        }

        public AuthorisationStatusEnum AuthorisationStatus
        {
            get {return (AuthorisationStatusEnum)Attributes["AuthorisationStatus"].Value;}
            set {Attributes["AuthorisationStatus"].Value = value;}
        }

        public DateTime AuthorisationTime
        {
            get {return (DateTime)Attributes["AuthorisationTime"].Value;}
            set {Attributes["AuthorisationTime"].Value = value;}
        }

        public DateTime DeclineDate
        {
            get {return (DateTime)Attributes["DeclineDate"].Value;}
            set {Attributes["DeclineDate"].Value = value;}
        }

        public string DeclineNotes
        {
            get {return Attributes["DeclineNotes"].Value as string;}
            set {Attributes["DeclineNotes"].Value = value;}
        }

        public DeclineReasonEnum DeclineReason
        {
            get {return (DeclineReasonEnum)Attributes["DeclineReason"].Value;}
            set {Attributes["DeclineReason"].Value = value;}
        }

        public string EngineerReference
        {
            get {return Attributes["EngineerReference"].Value as string;}
            set {Attributes["EngineerReference"].Value = value;}
        }

        public RepairsAuthorisedEnum RepairsAuthorised
        {
            get {return (RepairsAuthorisedEnum)Attributes["RepairsAuthorised"].Value;}
            set {Attributes["RepairsAuthorised"].Value = value;}
        }
	
		public WFStatus WFStatus
        {
            // The link is kept as a list. The getter takes the single record through AsObject, and
            // the setter calls Replace on the list rather than adding to it.
            get {return (WFStatus)Associated["WFStatus"].AsObject;}
            set {Associated["WFStatus"].AsList.Replace(value);}
        }

		public AuthReason AuthReason
        {
            get {return (AuthReason)Associated["AuthReason"].AsObject;}
            set {Associated["AuthReason"].AsList.Replace(value);}
        }

		public AuthDocument AuthDocument
        {
            get {return (AuthDocument)Associated["AuthDocument"].AsObject;}
            set {Associated["AuthDocument"].AsList.Replace(value);}
        }

        /// <summary>
        /// Key strings for the three link properties above; each must equal the literal that
        /// property passes to Associated.
        /// </summary>
        public static class Association
        {
            public const String WFStatus = "WFStatus";
            public const String AuthReason = "AuthReason";
            public const String AuthDocument = "AuthDocument";
		}

        /// <summary>
        /// Each constant equals the name given to AddAttributeInfo, so renaming a field means
        /// changing both places.
        /// </summary>
        public static class Attribute
        {
            public const String ApproveDate = "ApproveDate";
            public const String AuthNotes = "AuthNotes";
            public const String AuthorisationCode = "AuthorisationCode";
            public const String AuthorisationDate = "AuthorisationDate";
            public const String AuthorisationStatus = "AuthorisationStatus";
            public const String AuthorisationTime = "AuthorisationTime";
            public const String DeclineDate = "DeclineDate";
            public const String DeclineNotes = "DeclineNotes";
            public const String DeclineReason = "DeclineReason";
            public const String EngineerReference = "EngineerReference";
            public const String RepairsAuthorised = "RepairsAuthorised";
        }
    }
}
