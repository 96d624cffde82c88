/*
 * Builds a billable-tickets message envelope by setting its message type and adding one header
 * attribute per ATTRIBUTES name. It then sets the sequence to a "{0}" format placeholder and the
 * created time to the local short date and time, and leaves AssessmentNumber unset.
 */
using System;

namespace Garvidor.Enterprise.BackOffice
{
    public class MessageImplBillableTickets : MessageEnvelope
    {
        public enum ATTRIBUTES
        {
            MsgSequence = 0,
            MsgCreatedTime,
            AssessmentNumber
        }

        public MessageImplBillableTickets()
        {
            MsgTypeId = MSGTYPE_IDENTIFIER.MSGTYPE_BILLABLE_TICKETS;
            foreach (string strAttributeName in Enum.GetNames(typeof(ATTRIBUTES)))
            {
                m_lstHeaderAttributes.Add(new HeaderAttribute(strAttributeName));
            }
            HeaderAttributes[ATTRIBUTES.MsgSequence.ToString()].Value = "{0}";
            HeaderAttributes[ATTRIBUTES.MsgCreatedTime.ToString()].Value = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
        }
    }
}
