/*
 * Carries one attachment: its id, where its bytes come from, and optionally the bytes. The
 * parameterless constructor lets XmlSerializer rebuild instances inside MessageDetails, and Source
 * starts as Uninitialised.
 */
using System;

namespace Garvidor.Enterprise.Business.FenvivexMessaging
{
    public class AttachmentDetails
    {
        private Guid m_attachmentId;
        private AttachmentSource m_source;
        private byte[] m_data;

        public AttachmentDetails()
        {
        }

        public AttachmentDetails(Guid attachmentId)
            : this()
        {
            m_attachmentId = attachmentId;
        }

        public Guid AttachmentId
        {
            get { return m_attachmentId; }
            set { m_attachmentId = value; }
        }

        public AttachmentSource Source
        {
            get { return m_source; }
            set { m_source = value; }
        }

        public byte[] Data
        {
            get { return m_data; }
            set { m_data = value; }
        }
    }
}
