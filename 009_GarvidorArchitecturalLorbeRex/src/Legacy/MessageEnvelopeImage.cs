/*
 * Builds an image envelope whose header carries, after the type identifier, an empty sequence, the
 * construction time and an empty assessment number.
 */
namespace Garvidor.Architectural.LorbeRex.Legacy
{
    public class MessageEnvelopeImage : MessageEnvelopeBase
    {
        public MessageEnvelopeImage()
            : base(MessageTypeEnum.MSGTYPE_IMAGE)
        {
            HeaderFields.Add(new HeaderField(HeaderFieldEnum.MsgSequence, string.Empty));
            HeaderFields.Add(new HeaderField(HeaderFieldEnum.MsgCreatedTime, CurrentDateTimeString));
            HeaderFields.Add(new HeaderField(HeaderFieldEnum.AssessmentNumber, string.Empty));
        }
    }
}
