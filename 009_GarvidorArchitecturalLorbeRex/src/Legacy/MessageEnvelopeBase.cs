/*
 * Base for the legacy envelopes, holding a message type, a header field list seeded with the type
 * identifier, and a body. It renders them as MsgData with Header and Body children. Subclasses
 * append their own header fields in their constructors, after the identifier.
 */
using System;
using System.Text;

namespace Garvidor.Architectural.LorbeRex.Legacy
{
    public abstract class MessageEnvelopeBase
    {
        protected string m_body;
        protected MessageTypeEnum m_msgType;
        protected HeaderFieldList m_headerList;

        /// <summary>
        /// Initialises an instance of the base envelope implementation.
        /// </summary>
        /// <param name="messageType">The type of message the envelope carries.</param>
        public MessageEnvelopeBase(MessageTypeEnum messageType)
        {
            m_msgType = messageType;
            m_headerList = new HeaderFieldList();
            // Runs before any subclass constructor body, so the type identifier is the first field
            // added.
            m_headerList.Add(new HeaderField(HeaderFieldEnum.MsgTypeIdentifier, m_msgType.ToString()));
        }

        public MessageTypeEnum MessageType { get { return m_msgType; } }
        public string MessageHeader
        {
            get 
            {
                // Each field's own ToString output is concatenated, with no separator, in list
                // enumeration order.
                StringBuilder header = new StringBuilder();
                foreach (HeaderField field in m_headerList)
                {
                    header.Append(field.ToString());
                }
                return header.ToString();
            }
        }

        public string MessageBody 
        {
            get { return m_body; }
            set 
            {
                // Null and empty are both rejected.
                if (string.IsNullOrEmpty(value)) { throw new ArgumentNullException("MessageBody"); }
                m_body = value;
            }
        }
        
        public HeaderFieldList HeaderFields { get { return m_headerList; } }
        protected string CurrentDateTimeString
        {
            // Local time in sortable form without a time zone, read afresh each time it is asked
            // for.
            get {  return DateTime.Now.ToString("s"); }
        }

        public override string ToString()
        {
            // If MessageBody was never set, the null body formats as an empty string inside Body.
            return string.Format("<MsgData><Header>{0}</Header><Body>{1}</Body></MsgData>", MessageHeader, MessageBody);
        }
    }
}
