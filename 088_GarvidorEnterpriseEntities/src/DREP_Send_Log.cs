/*
 * Stores one timestamped log message against a send recipient, as a persistent document entity
 * whose two fields live in the base Attributes store.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;
    [Serializable]
    [PersistenceInfo("OBID", "DRESEL")]
    [ AssociationAttribute("DREP_Recipient", "DREP_Send_Recipients", 1, AggregationType.DRIVER, true)]
    [ AssociationAttribute("DREP_Send_Log", "DREP_Send", 1, AggregationType.None, false)]

    public class DREP_Send_Log : DocumentEntity
    {
        private DREP_Send_LogIsNull m_IsNull;

        public DREP_Send_LogIsNull IsNull
        {
            get { return m_IsNull; }
        }

        private void InitialiseAttributes()
        {
			// Both fields are registered here, and the properties below look them up by these
			// exact names.
			AddAttributeInfo("Log_Message", 0, typeof(string));
			AddAttributeInfo("Log_Time", 0, typeof(DateTime));
        }

        public DREP_Send_Log()
        {
            InitialiseAttributes();
            m_IsNull = new DREP_Send_LogIsNull(Attributes);            
        }
        
		public string Log_Message
		{
			get { return Attributes["Log_Message"].Value as string; }
			set { Attributes["Log_Message"].Value = value; }
		}

		public DateTime Log_Time
		{
			// Unboxing cast, so a value that is not a boxed DateTime throws instead of returning
			// DateTime.MinValue.
			get { return (DateTime)Attributes["Log_Time"].Value; }
			set { Attributes["Log_Time"].Value = value; }
		}


        /// <summary>
        /// Links the entry to one recipient row: the getter reads the association as a single
        /// object, and the setter passes the value to the list's Replace.
        /// </summary>
        public DREP_Send_Recipients DREP_Recipient
        {
            get { return (DREP_Send_Recipients) Associated["DREP_Recipient"].AsObject; }
            set { Associated["DREP_Recipient"].AsList.Replace(value); }
        }

        public static class Association
        {
            public const string DREP_Recipient = "DREP_Recipient";
        }

        public static class Attribute
        {
            public const string Log_Message = "Log_Message";
			public const string Log_Time = "Log_Time";

        }
    }
}
