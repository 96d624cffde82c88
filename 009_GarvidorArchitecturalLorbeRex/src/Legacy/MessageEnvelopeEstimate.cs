/*
 * Builds an assessment envelope that adds sequence, creation time, assessment number, originator
 * and reference header fields after the type identifier.
 */
namespace Garvidor.Architectural.LorbeRex.Legacy
{
    public class MessageEnvelopeEstimate : MessageEnvelopeBase
    {
        public MessageEnvelopeEstimate() : 
            base(MessageTypeEnum.MSGTYPE_ASSESSMENT)
        {
            // The sequence holds a {0} composite-format placeholder, not an empty value like the
            // other fields.
            HeaderFields.Add(new HeaderField(HeaderFieldEnum.MsgSequence, "{0}"));
            HeaderFields.Add(new HeaderField(HeaderFieldEnum.MsgCreatedTime, CurrentDateTimeString));
            HeaderFields.Add(new HeaderField(HeaderFieldEnum.AssessmentNumber, string.Empty));
            HeaderFields.Add(new HeaderField(HeaderFieldEnum.Originator, string.Empty));
            HeaderFields.Add(new HeaderField(HeaderFieldEnum.Reference, string.Empty));
        }
    }
}
