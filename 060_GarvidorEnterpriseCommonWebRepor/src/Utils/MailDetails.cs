/*
 * Holds the metadata of one mail message, with its document attached but kept out of XML
 * serialization; every other property is a plain read/write value.
 */
using System;
using System.Xml.Serialization;
using  Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Common.WebReports.Utils
{
	public class MailDetails
	{		
		private DateTime m_createdDate;
		private string m_subject = "";
		/// <summary>
		/// Each new instance gets its own random id; the setter, including during deserialization,
		/// can replace it.
		/// </summary>
		private Guid m_mailId = Guid.NewGuid();
		private bool m_readOnly = false;
		private bool m_new = false;
        private MailDocument m_mailDoc = null;
		/// <summary>
		/// A new message starts with type Uninitialised and status Initialized until a caller sets
		/// them.
		/// </summary>
		private MailMessageTypeEnum m_mailType = MailMessageTypeEnum.Uninitialised;
		private MailStatusEnum m_mailStatus = MailStatusEnum.Initialized; 
		private bool m_unread = false;
		private bool m_changed = false;

		/// <summary>
		/// CreatedDate starts as the local time of construction, not UTC.
		/// </summary>
		public MailDetails()
		{
			m_createdDate = DateTime.Now;
		}

		#region Properties

		public string Subject
		{
			get{ return m_subject; }
			set{ m_subject = value; }
		}

		public DateTime CreatedDate
		{
			get{ return m_createdDate; }
			set{ m_createdDate = value; }
		}

		public Guid MailId
		{
			get{ return m_mailId; }
			set{ m_mailId = value; }
		}

		public bool ReadOnly
		{
			get{ return m_readOnly; }
			set{ m_readOnly = value; }
		}

		public bool New
		{
			get{ return m_new; }
			set{ m_new = value; }
		}

		public MailMessageTypeEnum MailType
		{
			get{ return m_mailType; }
			set{ m_mailType = value; }
		}

		public bool UnRead
		{
			get{ return m_unread; }
			set{ m_unread = value; }
		}

		public MailStatusEnum MailStatus
		{
			get{ return m_mailStatus; }
			set{ m_mailStatus = value; }
		}

		[XmlIgnore]
		public MailDocument MailDoc
		{
			get{ return m_mailDoc; }
			set{ m_mailDoc = value; }
		}

		public bool Changed
		{
			get { return m_changed;}
			set { m_changed = value;}
		}
		#endregion
	}
}
