/*
 * Reads an XML message from a seekable stream, checks the caller's session and runs a subclass's
 * import inside one explicit database transaction. ImportData validates its arguments and decodes
 * the stream into m_message, as UTF-16 first and UTF-8 if that fails. It then confirms the
 * session, which also fills m_sessionOwner, enlists the persistence, calls the abstract DoImport
 * and commits; any exception aborts the transaction and is rethrown. Subclasses call
 * ValidateMessage to split m_message into a MessageHeader and a MessageBody before they read
 * m_header or m_body, and may check the header reference with ValidateBOIReference. The nested
 * MessagePart types parse their section once, in their constructor, and expose the outcome through
 * IsValid.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

using Garvidor.Common;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Database;
using Garvidor.Architectural.Services.Ticketing;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Common;

namespace Garvidor.Enterprise.LorbeRex.Importers
{
    /// <summary>
    /// This is a generic Message Importer class that implments the 
    /// IBODataImporter interface and must be derived by a specific 
    /// Message importer class for a given message type.
    /// </summary>
    public abstract class MessageImporterBase : IBODataImporter
    {
        #region private/protected memebers

        /// <summary>
        /// Parsed message; set by ImportData and null until then.
        /// </summary>
        protected XmlDocument m_message = null;
        /// <summary>
        /// m_header and m_body stay null until ValidateMessage runs.
        /// </summary>
        protected MessageHeader m_header = null;
        protected MessageBody m_body = null;
        /// <summary>
        /// Decoded text of the last stream that ReadMessageStream parsed successfully.
        /// </summary>
        protected String m_bodyString = null;
        protected Guid m_sessionId = Guid.Empty;
        /// <summary>
        /// Filled by the session check in ImportData, or by a subclass that creates its own
        /// session, and read through SessionOwner.
        /// </summary>
        protected AeeBusRole m_sessionOwner;
        protected String m_terminalId = null;
        protected ImportSourceEnum m_dataSource;
        /// <summary>
        /// Created on the first read of TicketingProvider unless the setter supplied a provider.
        /// </summary>
        protected ITicketingProvider m_TicketingProvider = null;

        #endregion

        #region protected abstract methods
        /// <summary>
        /// Runs the message-specific work on a persistence that is already opened and enlisted.
        /// ImportData commits after it returns normally, whatever ImportResultEnum it returns, and
        /// aborts if it throws. The errors text goes straight back to the caller.
        /// </summary>
        protected abstract ImportResultEnum DoImport(  OraclePersistence persistence,
                                                    out Guid snapshotId, 
                                                    out String errors );
        #endregion

        #region public methods
        /// <summary>
        /// Argument failures are reported through the return value and errors rather than thrown.
        /// Exceptions from reading the stream, checking the session or DoImport propagate, after
        /// the transaction is aborted where one is open.
        /// </summary>
        public virtual ImportResultEnum ImportData( Guid sessionId, String terminalId, Stream dataToImport, 
                                                    ImportSourceEnum dataSource, 
                                                    out Guid snapshotId, out String errors )
        {
            snapshotId = Guid.Empty;
            errors = String.Empty;
            AxTrace.TraceEnter();

            // Checks run in this order and the first failure returns. For example, an empty
            // sessionId together with a null stream reports only the sessionId.
            if( sessionId == Guid.Empty )
            {
                AxTrace.Trace( "The sessionId argument is an empty Guid." );
                errors = "The sessionId argument is an empty Guid.";
                return ImportResultEnum.Error;
            }
            if( String.IsNullOrEmpty( terminalId ) )
            {
                AxTrace.Trace( "The terminalId argument is null or an empty string." );
                errors = "The terminalId argument is null or an empty string.";
                return ImportResultEnum.Error;
            }
            // Length is read only when CanSeek is true, because Stream.Length throws
            // NotSupportedException on streams that cannot seek. Such streams fall through to the
            // next check.
            if( dataToImport == null || ( dataToImport.CanSeek && dataToImport.Length == 0 ) )
            {
                AxTrace.Trace( "The dataToImport argument is null or has a length of 0." );
                errors = "The dataToImport argument is null or has a length of 0.";
                return ImportResultEnum.Error;
            }
            // ReadMessageStream seeks back to offset 0, possibly twice, so a seekable stream is
            // required.
            if( dataToImport.CanSeek == false )
            {
                AxTrace.Trace( "The dataToImport stream is not seekable." );
                errors = "The dataToImport stream is not seekable.";
                return ImportResultEnum.Error;
            }

            this.m_sessionId = sessionId;
            this.m_terminalId = terminalId;
            // A stream that is neither UTF-16 nor UTF-8 XML throws BODataImporterException here,
            // before any connection is opened.
            m_message = this.ReadMessageStream( dataToImport );
            this.m_dataSource = dataSource;

            ImportResultEnum result = ImportResultEnum.Completed;

            using( AEPersistence persistence = new AEPersistence( m_sessionId ) )
            {
                try
                {
                    persistence.OpenConnection();

                    AxTrace.TraceVerbose( "Checking to see if the sessionId is valid." );
                    // On success this also sets m_sessionOwner, which DoImport implementations
                    // read through SessionOwner.
                    if( Business.UserServices.IsSessionIdValid( m_sessionId, out m_sessionOwner, false, persistence ) )
                    {
                        AxTrace.TraceVerbose( "Reading the stream into an XmlDocument." );
                        m_message = this.ReadMessageStream( dataToImport );

                        AxTrace.TraceVerbose( "Doing import...." );

                        // Explicit enlistment starts the transaction that is closed by the Commit
                        // below or by the Abort in the catch block.
                        persistence.Enlist( EnlistMethodEnum.Explicit );
                        result = this.DoImport( persistence, out snapshotId, out errors );
                        // Commit runs whatever result DoImport returned; only an exception leads
                        // to Abort.
                        persistence.Commit();
                    }
                    else
                    {
                        AxTrace.Trace("Invalid sessionId.");
                        result = ImportResultEnum.Error;
                        errors = "Invalid session Id.";
                    }
                }
                catch( Exception )
                {
                    // Abort is called only when a transaction is open, because the failure may
                    // come from OpenConnection or the session check, both of which run before
                    // Enlist.
                    if( persistence.IsInTransaction() )
                        persistence.Abort();

                    //Bubble Up This Exception
                    throw;
                }
                finally
                {
                    // Runs on both success and failure; the using block then disposes the
                    // persistence.
                    persistence.CloseConnection();
                }
            }
            return result;
        }
        #endregion
        #region protected properties

        internal XmlDocument Message
        {
            get
            {
                return m_message;
            }
        }

        protected MessageHeader Header
        {
            get
            {
                return m_header;
            }
        }

        protected MessageBody Body
        {
            get
            {
                return m_body;
            }
        }

        protected AeeBusRole SessionOwner
        {
            get
            {
                return m_sessionOwner;
            }
        }

        #endregion

        #region protected methods
        /// <summary>
        /// Must run before m_header or m_body is used. Header parsing throws by itself when a
        /// Header node lacks MsgTypeIdentifier. Otherwise, a missing Header or Body node gives
        /// IsValid false and the matching exception here.
        /// </summary>
        protected void ValidateMessage()
        {
            System.Diagnostics.Debug.Assert( m_message != null, "m_message is null");

            m_header = new MessageHeader( m_message );
            if( this.Header.IsValid == false )
            {
                throw new BODataImporterException( "The message envelope must have a Header node defined." );
            }
            m_body = new MessageBody( m_message );
            if( this.Body.IsValid == false )
            {
                throw new BODataImporterException( "The message envelope must have a Body node defined." );
            }
        }

        /// <summary>
        /// Accepts a null or empty reference. Otherwise every character must be a letter, digit,
        /// underscore, hyphen or slash: "AB-12/x" passes, while "AB 12" throws on the space.
        /// </summary>
        protected void ValidateBOIReference( string reference )
        {
            if( !String.IsNullOrEmpty( reference ) )
            {
                // The pattern matches a single allowed character and is tested against each
                // character on its own, so the exception names the first disallowed character.
                Regex regularExpression = new Regex( @"[a-zA-Z0-9_\-/]" );
                foreach( char ch in reference )
                {
                    if( !regularExpression.IsMatch( ch.ToString() ) )
                    {
                        throw new BODataImporterException(
                                    String.Format( "Illegal character ({0}) found in the Reference node of the message header.", ch ) );
                    }
                }
            }
        }
        #endregion
        #region private methods
        /// <summary>
        /// Decodes the whole stream as UTF-16 (Encoding.Unicode) and parses it. If parsing fails,
        /// it rereads from the start as UTF-8 and parses again, throwing BODataImporterException
        /// when both attempts fail. The text that parsed is kept in m_bodyString.
        /// </summary>
        protected XmlDocument ReadMessageStream( Stream stream )
        {
            AxTrace.TraceEnter();

            StringBuilder xmlString = new StringBuilder();
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities.
            xmlDocument.XmlResolver = null;

            byte[] buffer = new byte[8192];
            int iChars;
            String encodingUsed = String.Empty;

            // Reading always starts at offset 0, regardless of the caller's stream position.
            stream.Seek( 0, SeekOrigin.Begin );
            while( ( iChars = stream.Read( buffer, 0, buffer.Length ) ) > 0 )
            {
                xmlString.Append( Encoding.Unicode.GetString( buffer, 0, iChars ) );
            }

            try
            {
                xmlDocument.LoadXml( xmlString.ToString() );
            }
            catch( Exception unicodeDecodingException )
            {
                //try UTF-8 
                xmlString.Length = 0;
                stream.Seek( 0, SeekOrigin.Begin );
                // One Decoder keeps its state between reads, so a multi-byte UTF-8 character split
                // across two 8192-byte chunks still decodes correctly.
                Decoder utf8Decoder = Encoding.UTF8.GetDecoder();
                // GetMaxCharCount sizes the array so that a full chunk, plus any bytes the decoder
                // carried over, always fits.
                char[] chars = new char[ Encoding.UTF8.GetMaxCharCount( buffer.Length ) ];
                while( ( iChars = stream.Read( buffer, 0, buffer.Length ) ) > 0 )
                {
                    int charCount = utf8Decoder.GetChars( buffer, 0, iChars, chars, 0 );
                    xmlString.Append( chars, 0, charCount );
                }
                try
                {
                    xmlDocument.LoadXml( xmlString.ToString() );
                }
                catch( Exception utf8DecodingException )
                {
                    throw new BODataImporterException(
                        "The incoming data is not valid xml or the byte encoding being used is not supported, " +
                        "we only support Unicode and UTF8." , utf8DecodingException );
                }
            }
            m_bodyString = xmlString.ToString();
            return xmlDocument;
        }
        #endregion

        #region public properties
        /// <summary>
        /// Returns the provider given to the setter if there is one; otherwise it creates a
        /// WebServiceTicketProvider on first read. Setting null makes the next read create the
        /// default again.
        /// </summary>
        public ITicketingProvider TicketingProvider
        {
            get
            {
                if( m_TicketingProvider == null )
                    m_TicketingProvider = new WebServiceTicketProvider();

                return m_TicketingProvider;
            }

            set
            {
                m_TicketingProvider = value;
            }
        }
        #endregion

        #region protected nested class : MessagePart
        /// <summary>
        /// Base for message sections. The constructor stores the document and calls the subclass's
        /// Parse, so IsValid is fixed when the object is built. Parse runs before the subclass's
        /// constructor body, so it can rely only on fields that MessagePart sets.
        /// </summary>
        protected internal abstract class MessagePart
        {
            private bool m_isValid = false;

            protected XmlDocument m_xmlDocument = null;
            protected abstract bool Parse();

            internal MessagePart( XmlDocument xmlDocument )
            {
                m_xmlDocument = xmlDocument;
                m_isValid = this.Parse();
            }

            internal bool IsValid
            {
                get
                {
                    return m_isValid;
                }
            }

        }
        #endregion

        #region protected nested class : MessageHeader
        protected internal sealed class MessageHeader : MessagePart
        {
            #region private members

            private string m_assessmentNumber;
            private string m_originator;
            private string m_msgType;
            private string m_reference;
            private string m_assignToCompany;
            private string m_assignToUser;

            #endregion

            #region constructors
            internal MessageHeader( XmlDocument xmlDocument )
                : base( xmlDocument )
            {
            }
            #endregion

            #region internal properties

            internal string AssessmentNumber
            {
                get
                {
                    return m_assessmentNumber;
                }
            }

            internal string Originator
            {
                get
                {
                    return m_originator;
                }
            }

            internal string MessageType
            {
                get
                {
                    return m_msgType;
                }
            }

            internal string Reference
            {
                get
                {
                    return m_reference;
                }
            }

            internal string AssignToCompany
            {
                get
                {
                    return m_assignToCompany;
                }
            }

            internal string AssignToUser
            {
                get
                {
                    return m_assignToUser;
                }
            }

            #endregion

            #region protected overriden methods

            /// <summary>
            /// Reads the first MsgData/Header element anywhere in the document. MsgTypeIdentifier
            /// is mandatory and its absence throws. AssessmentNumber and Originator default to an
            /// empty string, while Reference, AssignToCompany and AssignToUser default to null, so
            /// callers test the first two against String.Empty and the rest against null.
            /// </summary>
            protected override bool Parse()
            {
                XmlNode node = null;

                if( ( node = m_xmlDocument.SelectSingleNode( "//MsgData/Header" ) ) != null )
                {
                    if( node[ "MsgTypeIdentifier" ] == null )
                    {
                        throw new BODataImporterException(
                            "The message header must have a valid MsgTypeIdentifier node." );
                    }
                    else
                        m_msgType = node[ "MsgTypeIdentifier" ].InnerText;

                    if( node[ "AssessmentNumber" ] == null )
                        m_assessmentNumber = String.Empty;
                    else
                        m_assessmentNumber = node[ "AssessmentNumber" ].InnerText;

                    if( node[ "Originator" ] == null )
                        m_originator = String.Empty;
                    else
                        m_originator = node[ "Originator" ].InnerText;

                    if( node[ "Reference" ] != null )
                        m_reference = node[ "Reference" ].InnerText;
                    else
                        m_reference = null;

                    if( node[ "AssignToCompany" ] != null )
                        m_assignToCompany = node[ "AssignToCompany" ].InnerText;
                    else
                        m_assignToCompany = null;

                    if( node[ "AssignToUser" ] != null )
                        m_assignToUser = node[ "AssignToUser" ].InnerText;
                    else
                        m_assignToUser = null;

                    return true;
                }
                else
                    return false;
            }
            #endregion
        }
        #endregion

        #region protected nested class : MessageBody
        protected internal sealed class MessageBody : MessagePart
        {
            private string m_bodyXml;

            #region constructor
            internal MessageBody( XmlDocument xmlDocument )
                : base( xmlDocument )
            {
            }
            #endregion

            #region internal properties

            internal string BodyXml
            {
                get
                {
                    return m_bodyXml;
                }
            }

            internal void SetBodyXml( string BodyXml )
            {
                m_bodyXml = BodyXml;
            }

            #endregion

            #region protected overriden methods

            protected override bool Parse()
            {
                XmlNode node = null;

                // Keeps the inner markup of the first MsgData/Body element as a string for
                // subclasses to parse; SetBodyXml can replace it afterwards.
                if( ( node = m_xmlDocument.SelectSingleNode( "//MsgData/Body" ) ) != null )
                {
                    this.m_bodyXml = node.InnerXml;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            #endregion

        }
        #endregion
    }
}
