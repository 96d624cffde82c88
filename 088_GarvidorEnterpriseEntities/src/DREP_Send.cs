/*
 * Records one request to send assessment data. It holds who asked and from which machine, the
 * assessment and data it concerns, its status, the requested, started and completed times, and how
 * often it was resubmitted. Values sit in the base Attributes store under the names registered in
 * InitialiseAttributes, and the typed properties cast them back. Recipients and log entries hang
 * off the request as entity lists, and a request can point to a parent request of the same type,
 * so requests can form a chain.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    [Serializable]
    [PersistenceInfo("OBID", "DRESEN")]
    [ AssociationAttribute("DREP_Send_Recipients", "DREP_Send_Recipients", 0, AggregationType.None, true)]
    [ AssociationAttribute("DREP_Send_Log", "DREP_Send_Log", 0, AggregationType.None, true)]
    [ AssociationAttribute("DREP_Send", "DREP_Send_Processing", 1, AggregationType.DRIVER, false)]
    [ AssociationAttribute("Parent_Request", "DREP_Send", 1, AggregationType.DRIVER, true)]
    [ AssociationAttribute("Parent_Request", "DREP_Send", 1, AggregationType.DRIVER, false)]

    public class DREP_Send : DocumentEntity
    {
        /// <summary>
        /// Null-state helper created from Attributes once, in the constructor.
        /// </summary>
        private DREP_SendIsNull m_IsNull;

        public DREP_SendIsNull IsNull
        {
            get { return m_IsNull; }
        }

        /// <summary>
        /// Three fields are Guid-typed and three are DateTime-typed; every property below reads its
        /// value by the exact name registered here.
        /// </summary>
        private void InitialiseAttributes()
        {
			AddAttributeInfo("AssessmentNumber", 8, typeof(string));
			AddAttributeInfo("Completed_Date", 0, typeof(DateTime));
			AddAttributeInfo("DataKey", 0, typeof(Guid));
			AddAttributeInfo("DataType", 25, typeof(string));
			AddAttributeInfo("Originator", 8, typeof(string));
			AddAttributeInfo("Request_Machine", 255, typeof(string));
			AddAttributeInfo("Requested_Date", 0, typeof(DateTime));
			AddAttributeInfo("Resubmit_Count", 0, typeof(int));
			AddAttributeInfo("Send_Machine", 255, typeof(string));
			AddAttributeInfo("Sender_Assessment_FK", 0, typeof(Guid));
			AddAttributeInfo("Sender_Session_FK", 0, typeof(Guid));
			AddAttributeInfo("SendStatus", 0, typeof(DREPStatusEnum));
			AddAttributeInfo("Started_Date", 0, typeof(DateTime));
        }

        public DREP_Send()
        {
            // Registration must come first, because the IsNull helper is constructed from the
            // Attributes collection.
            InitialiseAttributes();
            m_IsNull = new DREP_SendIsNull(Attributes);            
        }
        
		public string AssessmentNumber
		{
			get { return Attributes["AssessmentNumber"].Value as string; }
			set { Attributes["AssessmentNumber"].Value = value; }
		}

		public DateTime Completed_Date
		{
			get { return (DateTime)Attributes["Completed_Date"].Value; }
			set { Attributes["Completed_Date"].Value = value; }
		}

		public Guid DataKey
		{
			// Unboxing cast: a value that is not a boxed Guid makes this throw instead of
			// returning Guid.Empty.
			get { return (Guid)Attributes["DataKey"].Value; }
			set { Attributes["DataKey"].Value = value; }
		}

		public string DataType
		{
			get { return Attributes["DataType"].Value as string; }
			set { Attributes["DataType"].Value = value; }
		}

		public string Originator
		{
			get { return Attributes["Originator"].Value as string; }
			set { Attributes["Originator"].Value = value; }
		}

		public string Request_Machine
		{
			get { return Attributes["Request_Machine"].Value as string; }
			set { Attributes["Request_Machine"].Value = value; }
		}

		public DateTime Requested_Date
		{
			get { return (DateTime)Attributes["Requested_Date"].Value; }
			set { Attributes["Requested_Date"].Value = value; }
		}

		public int Resubmit_Count
		{
			// Cast straight to int, so reading the count throws while the stored value is null or
			// of another type.
			get { return (int)Attributes["Resubmit_Count"].Value; }
			set { Attributes["Resubmit_Count"].Value = value; }
		}

		public string Send_Machine
		{
			get { return Attributes["Send_Machine"].Value as string; }
			set { Attributes["Send_Machine"].Value = value; }
		}

		public Guid Sender_Assessment_FK
		{
			get { return (Guid)Attributes["Sender_Assessment_FK"].Value; }
			set { Attributes["Sender_Assessment_FK"].Value = value; }
		}

		public Guid Sender_Session_FK
		{
			get { return (Guid)Attributes["Sender_Session_FK"].Value; }
			set { Attributes["Sender_Session_FK"].Value = value; }
		}

		public DREPStatusEnum SendStatus
		{
			// Uses the same DREPStatusEnum as the import statistics status, so both record kinds
			// share one set of states.
			get { return (DREPStatusEnum)Attributes["SendStatus"].Value; }
			set { Attributes["SendStatus"].Value = value; }
		}

		public DateTime Started_Date
		{
			get { return (DateTime)Attributes["Started_Date"].Value; }
			set { Attributes["Started_Date"].Value = value; }
		}


        /// <summary>
        /// Returns the association list cast to a typed EntityList; there is no setter, so callers
        /// add or remove recipients through the returned list.
        /// </summary>
        public EntityList<DREP_Send_Recipients> DREP_Send_Recipients
        {
            get
            {
                return (EntityList<DREP_Send_Recipients>)Associated["DREP_Send_Recipients"].AsList;
            }
        }
        /// <summary>
        /// Follows the same pattern as the recipients list: log entries for this request are
        /// reached only through the returned list.
        /// </summary>
        public EntityList<DREP_Send_Log> DREP_Send_Log
        {
            get
            {
                return (EntityList<DREP_Send_Log>)Associated["DREP_Send_Log"].AsList;
            }
        }

        /// <summary>
        /// Self-reference: the parent is another DREP_Send, read as one object and set through the
        /// association list's Replace.
        /// </summary>
        public DREP_Send Parent_Request
        {
            get { return (DREP_Send) Associated["Parent_Request"].AsObject; }
            set { Associated["Parent_Request"].AsList.Replace(value); }
        }

        /// <summary>
        /// Keys for the navigable associations; each must equal the string used in the matching
        /// property accessor above.
        /// </summary>
        public static class Association
        {
            public const string DREP_Send_Recipients = "DREP_Send_Recipients";
            public const string DREP_Send_Log = "DREP_Send_Log";

            public const string Parent_Request = "Parent_Request";
        }

        public static class Attribute
        {
            public const string AssessmentNumber = "AssessmentNumber";
			public const string Completed_Date = "Completed_Date";
			public const string DataKey = "DataKey";
			public const string DataType = "DataType";
			public const string Originator = "Originator";
			public const string Request_Machine = "Request_Machine";
			public const string Requested_Date = "Requested_Date";
			public const string Resubmit_Count = "Resubmit_Count";
			public const string Send_Machine = "Send_Machine";
			public const string Sender_Assessment_FK = "Sender_Assessment_FK";
			public const string Sender_Session_FK = "Sender_Session_FK";
			public const string SendStatus = "SendStatus";
			public const string Started_Date = "Started_Date";

        }
    }
}
