/*
 * Describes one batch import job: its company key, confirmation address, creation date and first
 * and last processing dates, plus single links to its status, origin and target records. The
 * constructor registers the five fields and then builds the IsNull wrapper over them. Fields are
 * read by string key, with unboxing casts for the Guid and the dates. Links are read through
 * AsObject and written through Replace on the association list, and the nested classes repeat the
 * keys for callers.
 */
using System;
using System.Linq;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "BTHPRO", "PKGBATCHPROCESS_NET")]
    [AssociationAttribute("ProcStatus", "ProcStatus", 1, AggregationType.Single, true)]
    [AssociationAttribute("ProcOrigin", "ProcOrigin", 1, AggregationType.Single, true)]
    [AssociationAttribute("BatchProcess", "BatchRecord", 0, AggregationType.Single, false)]
    [AssociationAttribute("ProcTarget", "ProcTarget", 1, AggregationType.Single, true)]
    public class BatchProcess : DocumentEntity
    {
        private BatchProcessIsNull m_IsNull;
        
        /// <summary>
        /// Row-null handling for attributes and associations
		/// </summary>
        public BatchProcessIsNull IsNull
        {
            get {return m_IsNull;}
        }

        /// <summary>
		/// Create and initialise the attribute information
		/// </summary>
        private void InitialiseAttributes()
        {
            // The company key is a bare Guid field rather than a declared association, so it is
            // read and written like any other field and not through Associated.
            AddAttributeInfo("Company_FK", 0, typeof(Guid));
            AddAttributeInfo("CreatedDate", 0, typeof(DateTime));
            // 255 is the length passed for the confirmation address; the other four fields pass 0.
            AddAttributeInfo("EmailForConfirmation", 255, typeof(string));
            AddAttributeInfo("FinalProcDate", 0, typeof(DateTime));
            AddAttributeInfo("InitialProcDate", 0, typeof(DateTime));

        }

        /// <summary>
		/// BatchProcess default constructor
		/// </summary>
        public BatchProcess() : base()
        {
            InitialiseAttributes();
            m_IsNull = new BatchProcessIsNull(Attributes);
        }

        public Guid Company_FK
        {
            get {return (Guid)Attributes["Company_FK"].Value;}
            set {Attributes["Company_FK"].Value = value;}
        }

        public DateTime CreatedDate
        {
            get {return (DateTime)Attributes["CreatedDate"].Value;}
            set {Attributes["CreatedDate"].Value = value;}
        }

        public string EmailForConfirmation
        {
            get {return Attributes["EmailForConfirmation"].Value as string;}
            set {Attributes["EmailForConfirmation"].Value = value;}
        }

        public DateTime FinalProcDate
        {
            get {return (DateTime)Attributes["FinalProcDate"].Value;}
            set {Attributes["FinalProcDate"].Value = value;}
        }

        public DateTime InitialProcDate
        {
            get {return (DateTime)Attributes["InitialProcDate"].Value;}
            set {Attributes["InitialProcDate"].Value = value;}
        }
	
		public ProcStatus ProcStatus
        {
            // Each link getter casts AsObject to the expected type, so a record of another type
            // stored under this key would make the cast throw InvalidCastException.
            get {return (ProcStatus)Associated["ProcStatus"].AsObject;}
            set {Associated["ProcStatus"].AsList.Replace(value);}
        }

		public ProcOrigin ProcOrigin
        {
            get {return (ProcOrigin)Associated["ProcOrigin"].AsObject;}
            set {Associated["ProcOrigin"].AsList.Replace(value);}
        }

		public ProcTarget ProcTarget
        {
            get {return (ProcTarget)Associated["ProcTarget"].AsObject;}
            set {Associated["ProcTarget"].AsList.Replace(value);}
        }

        /// <summary>
        /// Keys for the three link properties; each equals the literal that property passes to
        /// Associated.
        /// </summary>
        public static class Association
        {
            public const String ProcStatus = "ProcStatus";
            public const String ProcOrigin = "ProcOrigin";
            public const String ProcTarget = "ProcTarget";
		}

        public static class Attribute
        {
            public const String Company_FK = "Company_FK";
            public const String CreatedDate = "CreatedDate";
            public const String EmailForConfirmation = "EmailForConfirmation";
            public const String FinalProcDate = "FinalProcDate";
            public const String InitialProcDate = "InitialProcDate";
        }
    }
}
