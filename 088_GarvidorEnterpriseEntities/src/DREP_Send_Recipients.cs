/*
 * The DREP_Send_Recipients entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "DREPSE", "LEGACY_NET")]
	public class DREP_Send_Recipients : DocumentEntity
	{
		private DREP_Send_RecipientsIsNull m_IsNull;
		public DREP_Send_RecipientsIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("AssignTo", 0, typeof(string));
			AddAttributeInfo("Date_Added", 0, typeof(System.DateTime));
			AddAttributeInfo("DREP_Status", 0, typeof(DREPStatusEnum));
			AddAttributeInfo("Recipient", 0, typeof(string));
			AddAttributeInfo("Recipient_DataKey", 0, typeof(System.Guid));
			AddAttributeInfo("Recipient_DateRead", 0, typeof(System.DateTime));
			AddAttributeInfo("Recipient_DateReceived", 0, typeof(System.DateTime));
			AddAttributeInfo("Recipient_SessionID", 0, typeof(System.Guid));
			AddAttributeInfo("Resubmit_Count", 0, typeof(int));
			AddAttributeInfo("StatisticsRecorded", 0, typeof(bool));
		}

		public DREP_Send_Recipients()
		{
			InitialiseAttributes();
			m_IsNull = new DREP_Send_RecipientsIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string AssignTo = "AssignTo";
			public const string Date_Added = "Date_Added";
			public const string DREP_Status = "DREP_Status";
			public const string Recipient = "Recipient";
			public const string Recipient_DataKey = "Recipient_DataKey";
			public const string Recipient_DateRead = "Recipient_DateRead";
			public const string Recipient_DateReceived = "Recipient_DateReceived";
			public const string Recipient_SessionID = "Recipient_SessionID";
			public const string Resubmit_Count = "Resubmit_Count";
			public const string StatisticsRecorded = "StatisticsRecorded";
		}

		public string AssignTo
		{
			get { return Attributes["AssignTo"].Value as string; }
			set { Attributes["AssignTo"].Value = value; }
		}

		public System.DateTime Date_Added
		{
			get { return (System.DateTime)Attributes["Date_Added"].Value; }
			set { Attributes["Date_Added"].Value = value; }
		}

		public DREPStatusEnum DREP_Status
		{
			get { return (DREPStatusEnum)Attributes["DREP_Status"].Value; }
			set { Attributes["DREP_Status"].Value = value; }
		}

		public string Recipient
		{
			get { return Attributes["Recipient"].Value as string; }
			set { Attributes["Recipient"].Value = value; }
		}

		public System.Guid Recipient_DataKey
		{
			get { return (System.Guid)Attributes["Recipient_DataKey"].Value; }
			set { Attributes["Recipient_DataKey"].Value = value; }
		}

		public System.DateTime Recipient_DateRead
		{
			get { return (System.DateTime)Attributes["Recipient_DateRead"].Value; }
			set { Attributes["Recipient_DateRead"].Value = value; }
		}

		public System.DateTime Recipient_DateReceived
		{
			get { return (System.DateTime)Attributes["Recipient_DateReceived"].Value; }
			set { Attributes["Recipient_DateReceived"].Value = value; }
		}

		public System.Guid Recipient_SessionID
		{
			get { return (System.Guid)Attributes["Recipient_SessionID"].Value; }
			set { Attributes["Recipient_SessionID"].Value = value; }
		}

		public int Resubmit_Count
		{
			get { return (int)Attributes["Resubmit_Count"].Value; }
			set { Attributes["Resubmit_Count"].Value = value; }
		}

		public bool StatisticsRecorded
		{
			get { return (bool)Attributes["StatisticsRecorded"].Value; }
			set { Attributes["StatisticsRecorded"].Value = value; }
		}
	}
}
