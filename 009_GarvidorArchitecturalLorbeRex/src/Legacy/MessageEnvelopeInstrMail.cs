/*
 * Builds a mail envelope whose only header field after the type identifier is the creation time.
 * It also provides a static check that an incoming message string parses as XML. The check then
 * looks for the MsgData/Header, MsgData/Header/MsgTypeIdentifier and MsgData/Body elements that
 * MessageEnvelopeBase.ToString produces. It returns an ERRORCODE and reports problems through its
 * ref parameters.
 */
using System.Xml;
using System.Xml.XPath;

using Garvidor.Common;

namespace Garvidor.Architectural.LorbeRex.Legacy
{
    public class MessageEnvelopeInstrMail : MessageEnvelopeBase
    {
        public MessageEnvelopeInstrMail()
            : base(MessageTypeEnum.MSGTYPE_MAIL)
        {
            HeaderFields.Add(new HeaderField(HeaderFieldEnum.MsgCreatedTime, CurrentDateTimeString));
        }

        /// <summary>
        /// When every check passes, returns BOI_OK and leaves both ref strings untouched. Otherwise
        /// errorMessage gets the error code's name, and additionalData gets the parse error text or
        /// the missing path.
        /// </summary>
        public static ERRORCODE Validate(string message, ref string errorMessage, ref string additionalData)
        {
            ERRORCODE errCode = ERRORCODE.BOI_OK;
            AxTrace.TraceEnter();

            XmlTextReader reader = new XmlTextReader(message, XmlNodeType.Document, null);
            // A null resolver stops the reader from fetching external resources such as DTDs the
            // message refers to.
            reader.XmlResolver = null;
            XPathDocument xpDoc;
            try
            {
                // A parse failure closes the reader and returns early with BOI_IM_INVALID_DATA. It
                // traces the exit itself because the shared exit at the end is skipped.
                xpDoc = new XPathDocument(reader);
            }
            catch (XmlException ex)
            {
                reader.Close();
                errCode = ERRORCODE.BOI_IM_INVALID_DATA;
                errorMessage = errCode.ToString();
                additionalData = ex.Message;
                AxTrace.TraceExit();
                return errCode;
            }
            XPathNavigator docNavigator = xpDoc.CreateNavigator();

            // The checks are nested, so only the first missing element is reported: header, then
            // type identifier, then body.
            XPathNodeIterator iterator = docNavigator.Select(@"MsgData/Header");
            if (!iterator.MoveNext())
            {
                errCode = ERRORCODE.BOI_IM_INVALID_DATA;
                errorMessage = errCode.ToString();
                additionalData = @"MsgData/Header does not exist";
            }
            else
            {
                iterator = docNavigator.Select(@"MsgData/Header/MsgTypeIdentifier");
                if (!iterator.MoveNext())
                {
                    errCode = ERRORCODE.BOI_IM_INVALID_DATA;
                    errorMessage = errCode.ToString();
                    additionalData = @"MsgData/Header/MsgTypeIdentifier does not exist";
                }
                else
                {
                    iterator = docNavigator.Select(@"MsgData/Body");
                    if (!iterator.MoveNext())
                    {
                        errCode = ERRORCODE.BOI_IM_INVALID_DATA;
                        errorMessage = errCode.ToString();
                        additionalData = @"MsgData/Body does not exist";
                    }
                }
            }

            reader.Close();
            AxTrace.TraceExit();

            return errCode;
        }
    } //** Class
} //** Namespace
