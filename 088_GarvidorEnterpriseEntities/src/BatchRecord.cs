/*
 * Holds one imported row of a batch job: assessment, claim and policy numbers, the insured person,
 * vehicle details and a contact number. It also carries any error text, the time it was processed,
 * and links to its status and its owning BatchProcess. Nearly every field is text, including the
 * incident date and year of manufacture, so those arrive as raw strings that whoever reads them
 * must parse. The constructor registers the twelve fields before building the IsNull wrapper. Only
 * ProcessedDate is read with an unboxing cast; every other property returns null when unset.
 */
using System;
using System.Linq;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "BTHREC", "PKGBATCHPROCESS_NET")]
    [AssociationAttribute("ProcStatus", "ProcStatus", 1, AggregationType.Single, true)]
    [AssociationAttribute("BatchProcess", "BatchProcess", 1, AggregationType.Single, true)]
    public class BatchRecord : DocumentEntity
    {
        private BatchRecordIsNull m_IsNull;
        
        /// <summary>
        /// Row-null handling for attributes and associations
		/// </summary>
        public BatchRecordIsNull IsNull
        {
            get {return m_IsNull;}
        }

        /// <summary>
		/// Create and initialise the attribute information
		/// </summary>
        private void InitialiseAttributes()
        {
            // Every imported text field is registered with the same length, 255, whatever the
            // column holds.
            AddAttributeInfo("AssessmentNumber", 255, typeof(string));
            AddAttributeInfo("ClaimReferenceNumber", 255, typeof(string));
            // Stored as text rather than DateTime, so no date conversion happens on this record;
            // the value is kept as the string it was given.
            AddAttributeInfo("DateOfIncident", 255, typeof(string));
            // Errors is the one text field registered with length 0 rather than 255.
            AddAttributeInfo("Errors", 0, typeof(string));
            AddAttributeInfo("InsuredName", 255, typeof(string));
            AddAttributeInfo("InsuredSurname", 255, typeof(string));
            AddAttributeInfo("PolicyNumber", 255, typeof(string));
            // The only non-text field. Reading it before it is set throws, because a null value
            // cannot be unboxed to DateTime.
            AddAttributeInfo("ProcessedDate", 0, typeof(DateTime));
            AddAttributeInfo("Registration", 255, typeof(string));
            AddAttributeInfo("TelContact", 255, typeof(string));
            AddAttributeInfo("VIN", 255, typeof(string));
            // Also text, so a year such as "2015" comes back as a string and has to be converted
            // before any numeric comparison.
            AddAttributeInfo("YearManufacture", 255, typeof(string));

        }

        /// <summary>
		/// BatchRecord default constructor
		/// </summary>
        public BatchRecord() : base()
        {
            InitialiseAttributes();
            m_IsNull = new BatchRecordIsNull(Attributes);
        }

        public string AssessmentNumber
        {
            get {return Attributes["AssessmentNumber"].Value as string;}
            set {Attributes["AssessmentNumber"].Value = value;}
        }

        public string ClaimReferenceNumber
        {
            get {return Attributes["ClaimReferenceNumber"].Value as string;}
            set {Attributes["ClaimReferenceNumber"].Value = value;}
        }

        public string DateOfIncident
        {
            get {return Attributes["DateOfIncident"].Value as string;}
            set {Attributes["DateOfIncident"].Value = value;}
        }

        public string Errors
        {
            get {return Attributes["Errors"].Value as string;}
            set {Attributes["Errors"].Value = value;}
        }

        public string InsuredName
        {
            get {return Attributes["InsuredName"].Value as string;}
            set {Attributes["InsuredName"].Value = value;}
        }

        public string InsuredSurname
        {
            get {return Attributes["InsuredSurname"].Value as string;}
            set {Attributes["InsuredSurname"].Value = value;}
        }

        public string PolicyNumber
        {
            get {return Attributes["PolicyNumber"].Value as string;}
            set {Attributes["PolicyNumber"].Value = value;}
        }

        public DateTime ProcessedDate
        {
            get {return (DateTime)Attributes["ProcessedDate"].Value;}
            set {Attributes["ProcessedDate"].Value = value;}
        }

        public string Registration
        {
            get {return Attributes["Registration"].Value as string;}
            set {Attributes["Registration"].Value = value;}
        }

        public string TelContact
        {
            get {return Attributes["TelContact"].Value as string;}
            set {Attributes["TelContact"].Value = value;}
        }

        public string VIN
        {
            get {return Attributes["VIN"].Value as string;}
            set {Attributes["VIN"].Value = value;}
        }

        public string YearManufacture
        {
            get {return Attributes["YearManufacture"].Value as string;}
            set {Attributes["YearManufacture"].Value = value;}
        }
	
		public ProcStatus ProcStatus
        {
            get {return (ProcStatus)Associated["ProcStatus"].AsObject;}
            set {Associated["ProcStatus"].AsList.Replace(value);}
        }

		public BatchProcess BatchProcess
        {
            // Links the row to its parent job. The setter calls Replace on the association list
            // rather than adding to it.
            get {return (BatchProcess)Associated["BatchProcess"].AsObject;}
            set {Associated["BatchProcess"].AsList.Replace(value);}
        }

        /// <summary>
        /// Keys that must equal the literals used by the two link properties.
        /// </summary>
        public static class Association
        {
            public const String ProcStatus = "ProcStatus";
            public const String BatchProcess = "BatchProcess";
		}

        public static class Attribute
        {
            public const String AssessmentNumber = "AssessmentNumber";
            public const String ClaimReferenceNumber = "ClaimReferenceNumber";
            public const String DateOfIncident = "DateOfIncident";
            public const String Errors = "Errors";
            public const String InsuredName = "InsuredName";
            public const String InsuredSurname = "InsuredSurname";
            public const String PolicyNumber = "PolicyNumber";
            public const String ProcessedDate = "ProcessedDate";
            public const String Registration = "Registration";
            public const String TelContact = "TelContact";
            public const String VIN = "VIN";
            public const String YearManufacture = "YearManufacture";
        }
    }
}
