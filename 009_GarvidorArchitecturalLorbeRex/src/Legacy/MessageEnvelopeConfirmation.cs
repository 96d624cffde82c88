/*
 * Builds a confirmation envelope whose header adds seven fields after the type identifier. All
 * start empty except the creation time, taken at construction, and the result code.
 */
namespace Garvidor.Architectural.LorbeRex.Legacy
{
    public class MessageEnvelopeConfirmation : MessageEnvelopeBase
    {
        public MessageEnvelopeConfirmation()
            : base(MessageTypeEnum.MSGTYPE_CONF)
        {
            HeaderFields.Add(new HeaderField(HeaderFieldEnum.AssessmentNumber, string.Empty));
            HeaderFields.Add(new HeaderField(HeaderFieldEnum.Originator, string.Empty));
            HeaderFields.Add(new HeaderField(HeaderFieldEnum.MsgSequence, string.Empty));
            HeaderFields.Add(new HeaderField(HeaderFieldEnum.MsgCreatedTime, CurrentDateTimeString));
            HeaderFields.Add(new HeaderField(HeaderFieldEnum.Reference, string.Empty));
            // The result code starts as "0" rather than empty.
            HeaderFields.Add(new HeaderField(HeaderFieldEnum.InstrResultCode, "0"));
            HeaderFields.Add(new HeaderField(HeaderFieldEnum.InstrResultMessage, string.Empty));
        }
    }
}
