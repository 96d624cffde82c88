/*
 * Holds one import-statistics record as a persistent document entity. The record covers a terminal
 * and data-type pair with its record count, receive date, status, and average import and receive
 * times, and it links to one company. Every value lives in the base class's Attributes store under
 * a string key that the constructor registers first, and the typed properties cast the stored
 * values back. The Attribute and Association constants repeat those keys so callers can name a
 * field without a literal.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    [Serializable]
    [PersistenceInfo("OBID", "DREPIS", "DREP_Net")]
    [ AssociationAttribute("Company", "AeeBusRole", 1, AggregationType.DRIVER, true)]

    public class DREP_Import_Statistics : DocumentEntity
    {
        /// <summary>
        /// Null-state helper built over the Attributes collection; it is set once in the
        /// constructor and never replaced.
        /// </summary>
        private DREP_Import_StatisticsIsNull m_IsNull;

        public DREP_Import_StatisticsIsNull IsNull
        {
            get { return m_IsNull; }
        }

        /// <summary>
        /// Registers each persisted field with its name, a numeric argument and its CLR type; every
        /// property below looks its value up by the exact name listed here.
        /// </summary>
        private void InitialiseAttributes()
        {
			AddAttributeInfo("Aee_DataType", 255, typeof(string));
			AddAttributeInfo("Avg_Import_Time", 0, typeof(int));
			AddAttributeInfo("Avg_Receive_Time", 0, typeof(int));
			AddAttributeInfo( "Hub_DataType", 255, typeof(string));
			AddAttributeInfo("NumberOfRecords", 0, typeof(int));
			AddAttributeInfo("ReceivedDate", 0, typeof(DateTime));
			AddAttributeInfo("Status", 0, typeof(DREPStatusEnum));
			AddAttributeInfo( "TerminalID", 8, typeof(string));
        }

        public DREP_Import_Statistics()
        {
            // Attributes are registered before the IsNull helper is built, so the helper receives
            // the fully populated collection.
            InitialiseAttributes();
            m_IsNull = new DREP_Import_StatisticsIsNull(Attributes);            
        }
        
		public string Aee_DataType
		{
			get { return Attributes["Aee_DataType"].Value as string; }
			set { Attributes["Aee_DataType"].Value = value; }
		}

		public int Avg_Import_Time
		{
			// The cast unboxes directly, so a null or non-int value throws instead of giving zero;
			// the string properties use 'as' and return null instead.
			get { return (int)Attributes["Avg_Import_Time"].Value; }
			set { Attributes["Avg_Import_Time"].Value = value; }
		}

		public int Avg_Receive_Time
		{
			get { return (int)Attributes["Avg_Receive_Time"].Value; }
			set { Attributes["Avg_Receive_Time"].Value = value; }
		}

		public string Hub_DataType
		{
			get { return Attributes["Hub_DataType"].Value as string; }
			set { Attributes["Hub_DataType"].Value = value; }
		}

		public int NumberOfRecords
		{
			get { return (int)Attributes["NumberOfRecords"].Value; }
			set { Attributes["NumberOfRecords"].Value = value; }
		}

		public DateTime ReceivedDate
		{
			get { return (DateTime)Attributes["ReceivedDate"].Value; }
			set { Attributes["ReceivedDate"].Value = value; }
		}

		public DREPStatusEnum Status
		{
			get { return (DREPStatusEnum)Attributes["Status"].Value; }
			set { Attributes["Status"].Value = value; }
		}

		public string TerminalID
		{
			get { return Attributes["TerminalID"].Value as string; }
			set { Attributes["TerminalID"].Value = value; }
		}


        /// <summary>
        /// The getter reads the association as a single object cast to AeeBusRole, and the setter
        /// passes the value to the association list's Replace.
        /// </summary>
        public AeeBusRole Company
        {
            get { return (AeeBusRole) Associated["Company"].AsObject; }
            set { Associated["Company"].AsList.Replace(value); }
        }

        public static class Association
        {
            public const string Company = "Company";
        }

        public static class Attribute
        {
            public const string Aee_DataType = "Aee_DataType";
			public const string Avg_Import_Time = "Avg_Import_Time";
			public const string Avg_Receive_Time = "Avg_Receive_Time";
			public const string Hub_DataType = "Hub_DataType";
			public const string NumberOfRecords = "NumberOfRecords";
			public const string ReceivedDate = "ReceivedDate";
			public const string Status = "Status";
			public const string TerminalID = "TerminalID";

        }
    }
}
