/*
 * Builds a message of the requested kind from plain arguments, then either sends it at once or
 * queues it. SendMessage picks a plain or HTML EmailMessage or an SMSMessage, and fills in
 * recipients, attachments and header fields. It then checks the static dispatch list shared by all
 * callers. When that list is null the message sends itself; otherwise the message is only added to
 * the list, and nothing is sent here.
 */
using System;
using System.Collections.Generic;

namespace Garvidor.Common.Services.Messaging
{
   /// <summary>
   /// Represents the type of message to send.
   /// </summary>
    public enum MessageType
   {
      /// <summary>
      /// Email is an alias of PlainTextEmail, so both have one value and take the same switch case.
      /// </summary>
      PlainTextEmail, HTMLEmail, SMS, Email = PlainTextEmail
   }

    public static class MessagingService
    {
        /// <summary>
        /// This affects every later SendMessage call in the process; passing null restores
        /// immediate sending.
        /// </summary>
        public static void SetMessageDispatchList(IList<BaseMessage> list)
        {
            m_messageDispatchList = list;
        }

        static IList<BaseMessage> m_messageDispatchList = null;

        public static void SendMessage(string originatingSystem, MessageType messageType, string[] toAddress, string fromAddress, string subject, string body, Attachment[] attachments)
        {
            try
            {
                // Creates an object based on the type of email message the requested.
                BaseMessage messageObject = null;
                switch (messageType)
                {
                    case MessageType.PlainTextEmail:
                        messageObject = new EmailMessage(false);
                        break;
                    case MessageType.HTMLEmail:
                        messageObject = new EmailMessage(true);
                        break;
                    case MessageType.SMS:
                        messageObject = new SMSMessage();
                        break;
                    default:
                        // This case is reached only for values outside the named members, such as
                        // a cast integer.
                        throw new MessagingException("Unknown Message Type: " + messageType.ToString());
                }

                //	Populates the email object and add any attachments.
                foreach (String s in toAddress)
                    messageObject.AddRecipient(s);

                // A null attachments array is skipped, but a null toAddress makes the loop above
                // throw.
                if (attachments != null)
                {
                    foreach (Attachment a in attachments)
                        messageObject.AddAttachment(a);
                }

                messageObject.OriginatingSystem = originatingSystem;
                messageObject.Body = body;
                messageObject.FromAddress = fromAddress;
                messageObject.Subject = subject;

                if (m_messageDispatchList == null)
                {
                    // Sends the email message.
                    messageObject.SendMessage();
                }
                else
                {
                    m_messageDispatchList.Add(messageObject);
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the MessagingException from the default case or from
                // sending, is wrapped in a new MessagingException.
                throw new MessagingException(ex);
            }
        }
    }
}
