/*
 * Holds the header details of one mail message, plus a list type that XmlSerializer writes as a
 * mailsList element with one mailDetails element per entry.
 */
using System;
using System.Collections;

namespace Garvidor.Enterprise.Common.ReportClass.Utils
{
    public class MailDetails
    {
        private string m_subject = "";
        private DateTime m_createdDate;
        /// <summary>
        /// Each new instance gets a fresh id, which a setter or the deserialiser can overwrite.
        /// </summary>
        private Guid m_mailId = Guid.NewGuid();
        private bool m_readOnly = false;
        private bool m_new = false;
        private Garvidor.Enterprise.Entities.MailDocument m_mailDoc = null;
        private Garvidor.Enterprise.Entities.MailMessageTypeEnum m_mailType = Garvidor.Enterprise.Entities.MailMessageTypeEnum.Uninitialised;
        /// <summary>
        /// Status starts as Unread while the separate UnRead flag starts false; the two fields are
        /// independent.
        /// </summary>
        private Garvidor.Enterprise.Entities.MailStatusEnum m_mailStatus = Garvidor.Enterprise.Entities.MailStatusEnum.Unread;
        private bool m_unread = false;
        private bool m_changed = false;

        /// <summary>
        /// The creation date defaults to local time at construction.
        /// </summary>
        public MailDetails()
        {
            m_createdDate = DateTime.Now;
        }

        public string Subject
        {
            get { return m_subject; }
            set { m_subject = value; }
        }

        public DateTime CreatedDate
        {
            get { return m_createdDate; }
            set { m_createdDate = value; }
        }

        public Guid MailId
        {
            get { return m_mailId; }
            set { m_mailId = value; }
        }

        public bool ReadOnly
        {
            get { return m_readOnly; }
            set { m_readOnly = value; }
        }

        public bool New
        {
            get { return m_new; }
            set { m_new = value; }
        }

        public Garvidor.Enterprise.Entities.MailMessageTypeEnum MailType
        {
            get { return m_mailType; }
            set { m_mailType = value; }
        }

        public bool UnRead
        {
            get { return m_unread; }
            set { m_unread = value; }
        }

        public Garvidor.Enterprise.Entities.MailStatusEnum MailStatus
        {
            get { return m_mailStatus; }
            set { m_mailStatus = value; }
        }

        /// <summary>
        /// Excluded from XML, so the loaded mail document is not saved with the details.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Garvidor.Enterprise.Entities.MailDocument MailDoc
        {
            get { return m_mailDoc; }
            set { m_mailDoc = value; }
        }

		public bool Changed
		{
			get {return m_changed;}
			set {m_changed = value;}
        }
    }

    [System.Xml.Serialization.XmlRoot("mailsList")]
    public class MailsList
	{
		
		private ArrayList m_Mails = new ArrayList();

        /// <summary>
        /// Entries are written as mailDetails elements of type MailDetails, and the list starts
        /// empty rather than null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("mailDetails", typeof(MailDetails))]

		public ArrayList Mails
		{
			get {return m_Mails;}
			set {m_Mails = value;}
		}
	}

}
