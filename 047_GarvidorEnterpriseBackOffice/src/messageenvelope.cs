/*
 * Builds back-office messages as XML text and checks incoming ones for the expected outline. A
 * MessageEnvelope keeps a list of HeaderAttribute name/value pairs and a body string, and ToString
 * renders them as MsgData with a Header of one element per attribute, followed by a Body. Each
 * derived constructor sets MsgTypeId first, which adds the MsgTypeIdentifier attribute ahead of
 * the rest. It then adds one empty attribute per name of its ATTRIBUTES enum and fills a few
 * defaults. MessageImplMail.Validate parses a message string and reports the first missing Header,
 * MsgTypeIdentifier or Body element.
 */
using System;
using System.Xml;
using Garvidor.Common;
using Garvidor.Enterprise.BackOffice;

namespace Garvidor.Enterprise.BackOffice
{
    ////////////////////////////////////////////////////////////////////////////////
    //
    // Header attributes
    //
    ////////////////////////////////////////////////////////////////////////////////
    /**	<summary>
     *  The header attribute class. 
     *  </summary>
     */
    public class HeaderAttribute
    {
        protected string m_sName;

        protected string m_sValue; 

        public HeaderAttribute( string Name, string Value )
        { 
            m_sValue = Value; 
            m_sName = Name;
        }
        public HeaderAttribute( string Name )
        { 
            m_sValue = ""; 
            m_sName = Name; 
        }

        /// <summary>
        /// Until Name is set, this attribute renders as
        /// &lt;uninitialised&gt;&lt;/uninitialised&gt;.
        /// </summary>
        public HeaderAttribute()
        { 
            m_sValue = ""; 
            m_sName = "uninitialised"; 
        }

        public string Value
        { 
            get{ return m_sValue; }
            set{ m_sValue = value; }
        }
        public string Name		
        { 
            get{ return m_sName; }
            set{ m_sName = value; }
        }

        /// <summary>
        /// Only the value is escaped: SecurityElement.Escape turns &lt;, &gt;, &amp;, " and ' into
        /// entities, so Name Reference with Value A&amp;B renders as
        /// &lt;Reference&gt;A&amp;amp;B&lt;/Reference&gt;. The name is written as is, so it has to
        /// be a valid XML element name.
        /// </summary>
        public override string ToString( )
        {
            return	
            string.Format("<{0}>{1}</{2}>", Name, System.Security.SecurityElement.Escape(Value), Name);
        }

    }

    ////////////////////////////////////////////////////////////////////////////////
    //
    // MessageEnvelope
    //
    ////////////////////////////////////////////////////////////////////////////////
    /**	<summary>
     *  The message envelope, holding a list of header attributes and a body,
     *  rendered as a MsgData document. Derived classes define the header
     *  attributes of each message type.
     *  </summary> 
     */
    public class MessageEnvelope
    {
        /// <summary>
        /// The enum names are the wire text: MsgTypeId writes them into the header with ToString,
        /// and SessionManager matches incoming type strings against them by exact name, so renaming
        /// a member changes both.
        /// </summary>
        public enum MSGTYPE_IDENTIFIER
        {
            ERROR                                   = 0,
            MSGTYPE_ANY											= 1,
            MSGTYPE_ASSESSMENT							= 2,
            MSGTYPE_CONF										= 3,
            MSGTYPE_MAIL										= 4,
            MSGTYPE_MAIL_EXT								= 5,
            MSGTYPE_PING										= 6,
            MSGTYPE_IMAGE										= 7,
            MSGTYPE_MAIL_ADMIN							= 8,
            MSGTYPE_MAIL_INTADV							= 9,
            MSGTYPE_INVOICE_CREATEALTER			= 10,
            MSGTYPE_INVOICE_UPDATE					= 11,
            MSGTYPE_INVOICE_RESPONSE				= 12,
            MSGTYPE_INVOICE_CONF						= 13,
            MSGTYPE_INVOICE_ROLLBACK				= 14,
            MSGTYPE_BILLABLE_TICKETS        = 15,
            MSGTYPE_AUDAINVOICE_SUBSCRIBERS = 16,
            MSGTYPE_IND_INSTRMAIL_CB        = 17,
            MSGTYPE_MAIL_SAXIF              = 18,
            MSGTYPE_MAIL_SYNC               = 19,
            MSGTYPE_MAIL_SUPPLEMENTARY_APPROVAL = 20,
        };

        protected string													m_sBody;
        /// <summary>
        /// Holds only the last text built by MessageHeader; it is rebuilt on every read.
        /// </summary>
        protected string													m_sHeader;
        protected MSGTYPE_IDENTIFIER							m_msgTypeId;
        /// <summary>
        /// Looked up by attribute name through the list's string indexer; MessageHeader renders the
        /// entries in the list's enumeration order.
        /// </summary>
        protected HeaderAttributeList							m_lstHeaderAttributes;

        public MessageEnvelope()
        {
            m_lstHeaderAttributes = new HeaderAttributeList();
        }

        public MSGTYPE_IDENTIFIER MsgTypeId
        {
            get
            { 
                return m_msgTypeId; 
            }
            set
            { 
                // Keeps the enum and the header text in step, e.g. MSGTYPE_CONF gives
                // <MsgTypeIdentifier>MSGTYPE_CONF</MsgTypeIdentifier>; writing MsgTypeIdString
                // directly does not change m_msgTypeId.
                m_msgTypeId = value; 
                MsgTypeIdString = m_msgTypeId.ToString(); 
            }
        }

        public string MsgTypeIdString
        {
            get
            {
                return m_lstHeaderAttributes["MsgTypeIdentifier"].Value;
            }
            set
            {
                // Adds the attribute when the lookup returns null and otherwise updates it in
                // place, so setting the type again does not add a second MsgTypeIdentifier.
                HeaderAttribute objAttribute = m_lstHeaderAttributes["MsgTypeIdentifier"];
                if (objAttribute == null)
                    m_lstHeaderAttributes.Add(new HeaderAttribute("MsgTypeIdentifier",value));
                else
                    objAttribute.Value = value;
            }
        }

        public string MessageHeader
        { 
            get{
                // Reset before the loop so each read rebuilds from the current attributes instead
                // of appending to the previous result.
                m_sHeader = ""; 
                foreach( HeaderAttribute attribute in m_lstHeaderAttributes ) 
                {
                    m_sHeader += attribute.ToString();
                }
                return m_sHeader;
            }
        }
        /// <summary>
        /// The body is stored and later rendered verbatim, with no escaping, so it must already be
        /// valid XML content.
        /// </summary>
        public string MessageBody
        { 
            get{ return m_sBody; }
            set{ m_sBody = value; }
        }

        public HeaderAttributeList HeaderAttributes
        { 
            get{ return m_lstHeaderAttributes; }
        }

        public override string ToString( )
        {
            string sTemp;

            // Concatenates <MsgData><Header>header elements</Header><Body>body</Body></MsgData>;
            // with no attributes and a null body this yields
            // <MsgData><Header></Header><Body></Body></MsgData>.
            sTemp = "<MsgData>";
            sTemp += "<Header>";
            sTemp += this.MessageHeader;
            sTemp +="</Header><Body>";
            sTemp += this.MessageBody;
            sTemp +="</Body>";
            sTemp +="</MsgData>";
            return sTemp;
        }

    } // MessageEnvelope

    ////////////////////////////////////////////////////////////////////////////////
    //
    // MessageImplInstrConf
    //
    ////////////////////////////////////////////////////////////////////////////////
    /**	<summary>
     *  Defines the MessageImplInstrConf class.
     *  </summary>
     */
    public class MessageImplInstrConf : MessageEnvelope
    {
        /// <summary>
        /// Enum.GetNames returns these names in declaration order, which is the order the
        /// constructor adds them.
        /// </summary>
        public enum ATTRIBUTES
        {
            AssessmentNumber,
            Originator,
            MsgSequence,
            MsgCreatedTime,
            Reference,
            InstrResultCode,
            InstrResultMessage
        };


        // note: 
        // for every addition to this enum above there must be the corresponding value added
        // to the constructor below for the header attributes collection

        public MessageImplInstrConf()
        {
            // Set first so MsgTypeIdentifier is added before the enum-named attributes.
            MsgTypeId = MSGTYPE_IDENTIFIER.MSGTYPE_CONF;
            foreach( string name in Enum.GetNames(typeof(ATTRIBUTES)))
            {
                m_lstHeaderAttributes.Add( new HeaderAttribute( name ) );
            }
            // The indexer finds the attributes just added by name; only these four get values,
            // while AssessmentNumber, Originator and Reference stay empty.
            HeaderAttributes[ATTRIBUTES.MsgSequence.ToString()].Value = "";
            // "s" is the sortable yyyy-MM-ddTHH:mm:ss pattern in local time, independent of
            // culture, unlike the short date and time used by the other message types.
            HeaderAttributes[ATTRIBUTES.MsgCreatedTime.ToString()].Value = DateTime.Now.ToString("s");
            HeaderAttributes[ATTRIBUTES.InstrResultCode.ToString()].Value = "0";
            HeaderAttributes[ATTRIBUTES.InstrResultMessage.ToString()].Value = "";
        }

    }

    ////////////////////////////////////////////////////////////////////////////////
    //
    // MessageImplEstimate
    //
    ////////////////////////////////////////////////////////////////////////////////
    /**	<summary>
     *  Defines the MessageImplEstimate class.
     *  </summary>
     */
    public class MessageImplEstimate : MessageEnvelope
    {
        public enum ATTRIBUTES
        {
            MsgSequence,
            MsgCreatedTime,
            AssessmentNumber,
            Originator,
            Reference
        };


        // note: 
        // for every addition to this enum above there must be the corresponding value added
        // to the constructor below for the header attributes collection

        public MessageImplEstimate()
        {
            MsgTypeId = MSGTYPE_IDENTIFIER.MSGTYPE_ASSESSMENT;
            foreach( string name in Enum.GetNames(typeof(ATTRIBUTES)))
            {
                m_lstHeaderAttributes.Add( new HeaderAttribute( name ) );
            }
            // The literal text {0} is stored and, since escaping leaves braces alone, renders as
            // <MsgSequence>{0}</MsgSequence>.
            HeaderAttributes[ATTRIBUTES.MsgSequence.ToString()].Value = "{0}";
            // Short date and short time follow the current culture, so the timestamp text differs
            // between machines with different regional settings.
            HeaderAttributes[ATTRIBUTES.MsgCreatedTime.ToString()].Value = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
        }

    }


    ////////////////////////////////////////////////////////////////////////////////
    //
    // MessageImplImage
    //
    ////////////////////////////////////////////////////////////////////////////////
    /**	<summary>
     *  Defines the MessageImplImage class.
     *  </summary>
     */
    public class MessageImplImage : MessageEnvelope
    {
        public enum ATTRIBUTES
        {
            MsgSequence,
            MsgCreatedTime,
            AssessmentNumber
        };


        // note: 
        // for every addition to this enum above there must be the corresponding value added
        // to the constructor below for the header attributes collection

        public MessageImplImage()
        {
            MsgTypeId = MSGTYPE_IDENTIFIER.MSGTYPE_IMAGE;
            foreach( string name in Enum.GetNames(typeof(ATTRIBUTES)))
            {
                m_lstHeaderAttributes.Add( new HeaderAttribute( name ) );
            }
            // MsgSequence and AssessmentNumber stay empty; only the creation time is filled.
            HeaderAttributes[ATTRIBUTES.MsgCreatedTime.ToString()].Value = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
        }
    }

    ////////////////////////////////////////////////////////////////////////////////
    //
    // MessageImplPing
    //
    ////////////////////////////////////////////////////////////////////////////////
    /**	<summary>
     *  Defines the Ping Message object.
     *  </summary>
     */
    public class MessageImplPing : MessageEnvelope
    {
        public enum ATTRIBUTES
        {
            MsgCreatedTime,
            VersionNumber,
        };

        // note: 
        // for every addition to this enum above there must be the corresponding value added
        // to the constructor below for the header attributes collection
        public MessageImplPing()
        {
            MsgTypeId = MSGTYPE_IDENTIFIER.MSGTYPE_PING;
            foreach( string name in Enum.GetNames(typeof(ATTRIBUTES)))
            {
                m_lstHeaderAttributes.Add( new HeaderAttribute( name ) );
            }
            HeaderAttributes[ATTRIBUTES.MsgCreatedTime.ToString()].Value = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
            // The version is a fixed text value, not read from the assembly.
            HeaderAttributes[ATTRIBUTES.VersionNumber.ToString()].Value = "3.3";
        }
    }

    ////////////////////////////////////////////////////////////////////////////////
    //
    // MessageImplMail
    //
    ////////////////////////////////////////////////////////////////////////////////
    /**	<summary>
     *  Defines the Mail Message object.
     *  </summary>
     */
    public class MessageImplMail : MessageEnvelope
    {
        public enum ATTRIBUTES
        {
            MsgCreatedTime,
        };


        // note: 
        // for every addition to this enum above there must be the corresponding value added
        // to the constructor below for the header attributes collection
        public MessageImplMail()
        {
            MsgTypeId = MSGTYPE_IDENTIFIER.MSGTYPE_MAIL;
            foreach( string name in Enum.GetNames(typeof(ATTRIBUTES)))
            {
                m_lstHeaderAttributes.Add( new HeaderAttribute( name ) );
            }
            HeaderAttributes[ATTRIBUTES.MsgCreatedTime.ToString()].Value = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
        }


        /** <summary>
         *  Sanity checks message to ensure correct usage of MS BOI object.
         *  </summary>
         */
        public static Garvidor.Enterprise.BackOffice.ERRORCODE Validate( string sMessage, ref string ErrorMessage, ref string AdditionalData )
        {
            // Stays BOI_OK only if parsing succeeds and all three elements are found; ErrorMessage
            // and AdditionalData are set only on failure.
            Garvidor.Enterprise.BackOffice.ERRORCODE ret = Garvidor.Enterprise.BackOffice.ERRORCODE.BOI_OK;
            AxTrace.TraceEnter();

            // Parses sMessage as a complete XML document, with no parser context supplied.
            System.Xml.XmlTextReader reader = new XmlTextReader(sMessage, XmlNodeType.Document, null);	
            // With no resolver, external DTD and entity references are not fetched while parsing.
            reader.XmlResolver = null;
            System.Xml.XPath.XPathDocument doc;
            try
            {
                // XPathDocument reads the whole input into memory, so malformed XML surfaces here
                // as an XmlException.
                doc = new System.Xml.XPath.XPathDocument(reader);
            }
            catch( XmlException e )
            {
                // The parser's own error text, which includes the line and position, goes to
                // AdditionalData.
                reader.Close();
                ret = Garvidor.Enterprise.BackOffice.ERRORCODE.BOI_IM_INVALID_DATA;
                ErrorMessage = ret.ToString();
                AdditionalData = e.Message;
                AxTrace.TraceExit();
                return ret;
            }
            System.Xml.XPath.XPathNavigator nav = doc.CreateNavigator();	

            System.Xml.XPath.XPathNodeIterator it;
            
            // Paths are relative to the document root, so the root element must be MsgData. The
            // checks run in order and only the first missing element is reported; only presence is
            // checked, so any MsgTypeIdentifier text passes.
            it = nav.Select("MsgData/Header");
            if( !it.MoveNext() )
            {
                ret = Garvidor.Enterprise.BackOffice.ERRORCODE.BOI_IM_INVALID_DATA;
                ErrorMessage = ret.ToString();
                AdditionalData = "MsgData/Header does not exist";
            }
            else
            {
                it = nav.Select("MsgData/Header/MsgTypeIdentifier");
                if( !it.MoveNext() )
                {
                    ret = Garvidor.Enterprise.BackOffice.ERRORCODE.BOI_IM_INVALID_DATA;
                    ErrorMessage = ret.ToString();
                    AdditionalData = "MsgData/Header/MsgTypeIdentifier does not exist";
                }
                else
                {
                    it = nav.Select("MsgData/Body");
                    if( !it.MoveNext() )
                    {
                        ret = Garvidor.Enterprise.BackOffice.ERRORCODE.BOI_IM_INVALID_DATA;
                        ErrorMessage = ret.ToString();
                        AdditionalData = "MsgData/Body does not exist";
                    }

                }
            }
            // Reached both on success and on a missing element; the reader is no longer needed
            // once XPathDocument has loaded the input.
            reader.Close();
            AxTrace.TraceExit();
            return ret;
        }
    }

    ////////////////////////////////////////////////////////////////////////////////
    //
    // Implmentation of MessageEnvelope object to create MessageImplInvoiceSubscribers
    //
    ////////////////////////////////////////////////////////////////////////////////
    /**	<summary>
     *  Defines the MessageImplInvoiceSubscribers class.
     *  </summary>
     */
    public class MessageImplInvoiceSubscribers : MessageEnvelope
    {
        public enum ATTRIBUTES
        {
            MsgCreatedTime
        };

        // note: 
        // for every addition to this enum above there must be the corresponding value added
        // to the constructor below for the header attributes collection
        public MessageImplInvoiceSubscribers()
        {
            // As in the mail message, only MsgCreatedTime follows MsgTypeIdentifier in the header.
            MsgTypeId = MSGTYPE_IDENTIFIER.MSGTYPE_AUDAINVOICE_SUBSCRIBERS;
            foreach( string name in Enum.GetNames(typeof(ATTRIBUTES)))
            {
                m_lstHeaderAttributes.Add( new HeaderAttribute( name ) );
            }
            HeaderAttributes[ATTRIBUTES.MsgCreatedTime.ToString()].Value = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(); 
        }
    }
}
