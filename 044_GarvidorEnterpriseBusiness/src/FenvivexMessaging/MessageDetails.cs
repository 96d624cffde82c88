/*
 * Holds an outgoing mail: recipients, subject, body, the Output90 and report PDF payloads, and
 * image and document attachments. It turns itself into XML bytes and back. The
 * MailAddressCollection properties are XmlIgnore and travel as comma-separated strings through the
 * XmlFriendly properties. LoadXml deserializes into a fresh instance and copies every property
 * onto this one.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.Xml;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Business.FenvivexMessaging
{
    public class MessageDetails
    {
        private MailAddressCollection m_ToRecipients;
        private MailAddressCollection m_ccRecipients;
        private string m_subject;
        private string m_body;
        private bool m_attachOutput90;
        private AttachmentSource m_output90Source;
        private byte[] m_output90Data;
        private byte[] m_reportPdfData;
        private List<AttachmentDetails> m_imageAttachments;
        private List<AttachmentDetails> m_documentAttachments;

        /// <summary>
        /// Starts with empty collections, so the getters return no null before anything is
        /// assigned.
        /// </summary>
        public MessageDetails()
        {
            m_ToRecipients = new MailAddressCollection();
            m_ccRecipients = new MailAddressCollection();
            m_imageAttachments = new List<AttachmentDetails>();
            m_documentAttachments = new List<AttachmentDetails>();
        }

        public List<AttachmentDetails> ImageAttachments
        {
            get { return m_imageAttachments; }
            set { m_imageAttachments = value; }
        }

        public List<AttachmentDetails> DocumentAttachments
        {
            get { return m_documentAttachments; }
            set { m_documentAttachments = value; }
        }

        [XmlElement("ToRecipients")]
        public string ToRecipientsXmlFriendly
        {
            get { return m_ToRecipients.ToString(); }
            set
            {
                var toRecipients = new MailAddressCollection();
                // A null or empty value returns before the assignment, so the current collection
                // stays; during deserialization that is the constructor's empty one.
                if (string.IsNullOrEmpty(value)) return;
                toRecipients.Add(value);
                m_ToRecipients = toRecipients;
            }
        }

        [XmlIgnore]
        public MailAddressCollection ToRecipients
        {
            get { return m_ToRecipients; }
            set { m_ToRecipients = value; }
        }

        /// <summary>
        /// Same string round trip as ToRecipientsXmlFriendly, for the copy list.
        /// </summary>
        [XmlElement("CCRecipients")]
        public string CCRecipientsXmlFriendly
        {
            get { return m_ccRecipients.ToString(); }
            set
            {
                var ccRecipients = new MailAddressCollection();
                if (string.IsNullOrEmpty(value)) return;
                ccRecipients.Add(value);
                m_ccRecipients = ccRecipients;
            }
        }

        [XmlIgnore]
        public MailAddressCollection CCRecipients
        {
            get { return m_ccRecipients; }
            set { m_ccRecipients = value; }
        }

        public string Subject
        {
            get { return m_subject; }
            set { m_subject = value; }
        }

        public string Body
        {
            get { return m_body; }
            set { m_body = value; }
        }

        public bool AttachOutput90
        {
            get { return m_attachOutput90; }
            set { m_attachOutput90 = value; }
        }

        public AttachmentSource Output90Source
        {
            get { return m_output90Source; }
            set { m_output90Source = value; }
        }

        public byte[] Output90Data
        {
            get { return m_output90Data; }
            set { m_output90Data = value; }
        }

        public byte[] ReportPdfData
        {
            get { return m_reportPdfData; }
            set { m_reportPdfData = value; }
        }

        /// <summary>
        /// Byte arrays serialize as base64 text; ToArray returns the whole stream whatever its
        /// position.
        /// </summary>
        public byte[] ToXml()
        {
            using (var stream = new MemoryStream())
            {
                var xmlSerializer = new XmlSerializer(typeof(MessageDetails));
                xmlSerializer.Serialize(stream, this);
                stream.Seek(0, SeekOrigin.Begin);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Malformed data throws from Deserialize and leaves this object unchanged, because copying
        /// starts only after it succeeds.
        /// </summary>
        public void LoadXml(byte[] xmlSerializedData)
        {
            using (var memoryStream = new MemoryStream(xmlSerializedData))
            {
                var xmlSerializer = new XmlSerializer(typeof(MessageDetails));
                // The reader rejects documents with a DTD and has no resolver, so no external
                // entities are fetched.
                var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                MessageDetails messageDetails;
                using (var xmlReader = XmlReader.Create(memoryStream, readerSettings))
                    messageDetails = (MessageDetails)xmlSerializer.Deserialize(xmlReader);

                // The attachment lists and recipient collections are assigned by reference, so
                // they are shared with the deserialized instance, not copied.
                AttachOutput90 = messageDetails.AttachOutput90;
                Body = messageDetails.Body;
                CCRecipients = messageDetails.CCRecipients;
                ImageAttachments = messageDetails.ImageAttachments;
                DocumentAttachments = messageDetails.DocumentAttachments;
                Output90Data = messageDetails.Output90Data;
                Output90Source = messageDetails.Output90Source;
                ReportPdfData = messageDetails.ReportPdfData;
                Subject = messageDetails.Subject;
                ToRecipients = messageDetails.ToRecipients;
            }
        }
    }
}
