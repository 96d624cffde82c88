/*
 * SMS message type whose SendMessage always fails: it throws a MessagingException, which its own
 * catch wraps in another one.
 */
using System;


namespace Garvidor.Common.Services.Messaging
{
   public class SMSMessage : BaseMessage
   {
      public override void SendMessage()
      {
         try
         {
            // Not yet implemented.
            throw new MessagingException("NOT IMPLEMENTED");
         }
         catch (Exception ex)
         {
            throw new MessagingException(ex);
         }
      }
   }
}
