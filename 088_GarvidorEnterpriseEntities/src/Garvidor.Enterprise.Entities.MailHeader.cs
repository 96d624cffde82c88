/*
 * Holds a mail header's addressing, type, status and timestamps in a serializable object that can
 * be moved between a live MailHeader and a copy. The constructor reads the entity once: it takes
 * OBID unconditionally and takes each other field only where the entity's IsNull flag is false.
 * CopyBack reverses the trip, writing the identity through the entity's OID and then every stored
 * value, without consulting any null flags. The data object keeps no record of which fields were
 * skipped.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class MailHeaderDataObject
	{
		//duplicate Attention
		private string m_Attention;

		//duplicate Created
		private System.DateTime m_Created;

		//duplicate MessageType
		private MailMessageTypeEnum m_MessageType;

		//duplicate Modified
		private System.DateTime m_Modified;

		//duplicate NetworkSendCopy01
		private string m_NetworkSendCopy01;

		//duplicate NetworkSendCopy02
		private string m_NetworkSendCopy02;


		/// <summary>
		/// Guid.Empty is the value of a header built with the parameterless constructor until OBID
		/// is set.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		//duplicate Received
		private System.DateTime m_Received;


		//duplicate SentDate
		private System.DateTime m_SentDate;


		//duplicate Status
		private MailStatusEnum m_Status;


		//duplicate Subject
		private string m_Subject;


		//live entities constructor - create a MailHeaderDataObject from a MailHeader
		public MailHeaderDataObject(MailHeader copyFrom)
		{
			// Taken without a null check, so it is copied even when every other field is flagged
			// null; a null copyFrom throws here.
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Attention) m_Attention = copyFrom.Attention;
			if (!copyFrom.IsNull.Created) m_Created = copyFrom.Created;
			// MessageType and Status are enums, so when they are skipped they keep the value 0,
			// and CopyBack passes that 0 on whether or not the enum names it.
			if (!copyFrom.IsNull.MessageType) m_MessageType = copyFrom.MessageType;
			if (!copyFrom.IsNull.Modified) m_Modified = copyFrom.Modified;
			if (!copyFrom.IsNull.NetworkSendCopy01) m_NetworkSendCopy01 = copyFrom.NetworkSendCopy01;
			if (!copyFrom.IsNull.NetworkSendCopy02) m_NetworkSendCopy02 = copyFrom.NetworkSendCopy02;
			if (!copyFrom.IsNull.Received) m_Received = copyFrom.Received;
			if (!copyFrom.IsNull.SentDate) m_SentDate = copyFrom.SentDate;
			if (!copyFrom.IsNull.Status) m_Status = copyFrom.Status;
			if (!copyFrom.IsNull.Subject) m_Subject = copyFrom.Subject;

		}
		//default constructir for serialization
		public MailHeaderDataObject(){}

		//copy back to MailHeader
		public void CopyBack(MailHeader copyTo)
		{
			// The identity is written first, through OID, and the field values follow it.
			copyTo.OID.OBID = m_OBID;

			copyTo.Attention = m_Attention;
			copyTo.Created = m_Created;
			copyTo.MessageType = m_MessageType;
			copyTo.Modified = m_Modified;
			// A NetworkSendCopy string that was skipped is still null here, so CopyBack assigns
			// null to the entity's property.
			copyTo.NetworkSendCopy01 = m_NetworkSendCopy01;
			copyTo.NetworkSendCopy02 = m_NetworkSendCopy02;
			copyTo.Received = m_Received;
			copyTo.SentDate = m_SentDate;
			copyTo.Status = m_Status;
			copyTo.Subject = m_Subject;
		}




		/// <summary>
		/// The properties only read and write the fields and make no checks, so any value set
		/// through them reaches the entity unchanged on the next CopyBack.
		/// </summary>
		public string Attention
		{
			get { return m_Attention; }
			set { m_Attention = value; }
		}
		public System.DateTime Created
		{
			get { return m_Created; }
			set { m_Created = value; }
		}
		public MailMessageTypeEnum MessageType
		{
			get { return m_MessageType; }
			set { m_MessageType = value; }
		}
		public System.DateTime Modified
		{
			get { return m_Modified; }
			set { m_Modified = value; }
		}
		public string NetworkSendCopy01
		{
			get { return m_NetworkSendCopy01; }
			set { m_NetworkSendCopy01 = value; }
		}
		public string NetworkSendCopy02
		{
			get { return m_NetworkSendCopy02; }
			set { m_NetworkSendCopy02 = value; }
		}
		public System.DateTime Received
		{
			get { return m_Received; }
			set { m_Received = value; }
		}
		public System.DateTime SentDate
		{
			get { return m_SentDate; }
			set { m_SentDate = value; }
		}
		public MailStatusEnum Status
		{
			get { return m_Status; }
			set { m_Status = value; }
		}
		public string Subject
		{
			get { return m_Subject; }
			set { m_Subject = value; }
		}
	}
}
