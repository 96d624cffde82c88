/*
 * Builds a ping envelope whose header carries the construction time and a fixed version number
 * string after the type identifier.
 */
namespace Garvidor.Architectural.LorbeRex.Legacy
{
    public class MessageEnvelopePing : MessageEnvelopeBase
    {
        public MessageEnvelopePing()
            : base(MessageTypeEnum.MSGTYPE_PING)
        {
            HeaderFields.Add(new HeaderField(HeaderFieldEnum.MsgCreatedTime, CurrentDateTimeString));
            HeaderFields.Add(new HeaderField(HeaderFieldEnum.VersionNumber, "PRE_RELEASE"));
        }
    }
}
