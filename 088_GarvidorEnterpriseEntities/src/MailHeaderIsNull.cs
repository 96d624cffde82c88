/*
 * Reports whether each of ten mail-header attributes holds a null Value in the inherited
 * m_Attributes table. Each getter does its own keyed lookup on every read, and no property derives
 * from another.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class MailHeaderIsNull : IsNullHelper
    {
        public MailHeaderIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		/// <summary>
		/// A stored empty string is still a value, so this returns false for it.
		/// </summary>
		public bool Attention
        {
            get { return m_Attributes["Attention"].Value == null; }
        }
		public bool Created
        {
            get { return m_Attributes["Created"].Value == null; }
        }
		public bool MessageType
        {
            get { return m_Attributes["MessageType"].Value == null; }
        }
		public bool Modified
        {
            get { return m_Attributes["Modified"].Value == null; }
        }
		/// <summary>
		/// NetworkSendCopy01 and NetworkSendCopy02 are two keys, so each copy's null state has to
		/// be checked through its own getter.
		/// </summary>
		public bool NetworkSendCopy01
        {
            get { return m_Attributes["NetworkSendCopy01"].Value == null; }
        }
		public bool NetworkSendCopy02
        {
            get { return m_Attributes["NetworkSendCopy02"].Value == null; }
        }
		public bool Received
        {
            get { return m_Attributes["Received"].Value == null; }
        }
		/// <summary>
		/// Reports only on SentDate; Received and Modified are tested by their own getters.
		/// </summary>
		public bool SentDate
        {
            get { return m_Attributes["SentDate"].Value == null; }
        }
		public bool Status
        {
            get { return m_Attributes["Status"].Value == null; }
        }
		public bool Subject
        {
            get { return m_Attributes["Subject"].Value == null; }
        }
    }
}
