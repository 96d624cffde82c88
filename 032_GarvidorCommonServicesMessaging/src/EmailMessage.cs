using System;
using System.Collections;
using System.Web;
using System.IO;
using System.Net;

using System.Net.Mail;

using Garvidor.Common;

namespace Garvidor.Common.Services.Messaging
{
   public class EmailMessage : BaseMessage
   {
      bool m_MessageIsHTML = false;

      #region CC and BCC Recipients
      // *****************************************************************************************
      //   CC AND BCC RECIPIENTS SUPPORT
      // *****************************************************************************************
      // CC and BCC recipients not currently supported in the base message.
      ArrayList m_CcRecipients = new ArrayList();
      public string[] CcRecipients
      {
         get
         {
            return (string[]) m_CcRecipients.ToArray(typeof(string));
         }
      }
      ArrayList m_BccRecipients = new ArrayList();
      public string[] BccRecipients
      {
         get
         {
            return (string[])m_BccRecipients.ToArray(typeof(string));
         }
      }

      public void AddCcRecipient(string newRecipient)
      {
         m_CcRecipients.Add(newRecipient);
      }
      public void AddBccRecipient(string newRecipient)
      {
         m_BccRecipients.Add(newRecipient);
      }
      #endregion


      /// <summary>
      /// Simple object wrapper for RFC2821 SMTP email protocol message.
      /// </summary>
      public EmailMessage(bool htmlFormatMessage)
      {
         m_MessageIsHTML = htmlFormatMessage;
      }

      #region helper methods for config settings
      string GetSmtpServer()
      {
         string smtpServer = MessageSettings.GetConfigSetting("SMTPServer", "localhost") as string;
         if (string.IsNullOrEmpty(smtpServer))
            throw new MessagingException("Unable to resolve the SMTP Server configuration from Windows Registry. Please check the message settings at " + MessageSettings.RegistryKeyName);
         AxTrace.TraceInformation("SMTPServer: " + smtpServer);
         return smtpServer;
      }
      int GetSmtpPort()
      {
         string smtpPort = MessageSettings.GetConfigSetting("SMTPPort", "25") as string;
         if (string.IsNullOrEmpty(smtpPort))
            throw new MessagingException("Unable to resolve the SMTP Port configuration from Windows Registry. Please check the message settings at " + MessageSettings.RegistryKeyName);
         AxTrace.TraceInformation("SMTPPort: " + smtpPort);
         return int.Parse(smtpPort);
      }
      ICredentialsByHost GetSmtpCredentials()
      {
         string smtpUser = MessageSettings.GetConfigSetting("SMTPUser", null) as string;
         string smtpPwd = MessageSettings.GetConfigSetting("SMTPPwd", null) as string;
         if (!(string.IsNullOrEmpty(smtpUser)) && !(string.IsNullOrEmpty(smtpPwd)))
         {
            AxTrace.TraceInformation("SMTPUser: " + smtpUser);
            AxTrace.TraceInformation("SMTPPwd: ********");
            return new NetworkCredential(smtpUser, smtpPwd);
         }
         else
            return null;
      }
      #endregion helper methods for config settings

      string GetRecipientString(string[] recipients)
      {
         string recipientString = null;
         foreach (string item in recipients)
         {
            recipientString += (recipientString == null ? null : ",");
            recipientString += item;
         }
         return recipientString;
      }


      public override void SendMessage()
      {
         try
         {
            // Retreives the settings for the SMTP email server.
            SmtpClient smtpObject = new SmtpClient(GetSmtpServer(), GetSmtpPort());
            MailMessage emailMessage = null;
            try
            {
            ICredentialsByHost credentials = GetSmtpCredentials();
            if (credentials != null)
            {
               smtpObject.Credentials = credentials;
            }

            // Creates an email message object based on the MailMessage object.
            // Use FromAddress rather than hard-coded protocol.
            emailMessage = new MailMessage(FromAddress, GetRecipientString(Recipients));

            //	Populates the portions of the email message object.
            emailMessage.Subject = this.Subject;
            emailMessage.Body = this.Body;
            emailMessage.IsBodyHtml = m_MessageIsHTML;

            //	Add support for CC whilst using config setting - as it is causing issues on production 25/06/2008
            string sCCAddress = Garvidor.Common.Configuration.ConfigManager.Get<string>("SupportEmailCC", null);
            if (sCCAddress != null) emailMessage.CC.Add(sCCAddress);
            // Add support for CC and BCC recipients directly without using config.
            foreach (string s in this.CcRecipients)
               emailMessage.CC.Add(s);
            foreach (string s in this.BccRecipients)
               emailMessage.Bcc.Add(s);

            //	Adds any attachments to the email message.
            //  Rework as part of HTML email support
            foreach (Attachment attachment in this.Attachments)
            {
               MemoryStream streamData = new System.IO.MemoryStream(attachment.Data);
               System.Net.Mail.Attachment attach = new System.Net.Mail.Attachment(streamData, attachment.AttachmentName);
               emailMessage.Attachments.Add(attach);
            }

            // Process a HTML body for embedded images.
            if (m_MessageIsHTML)
               MessageSettings.LoadEmailBody(ref emailMessage, this.Body);

            // Send the email message.
            smtpObject.Send(emailMessage);
            }
            finally
            {
               // Clean up.
               if (emailMessage != null) emailMessage.Dispose();
               smtpObject.Dispose();
            }
         }
         catch (Exception ex)
         {
            throw new MessagingException(ex);
         }
      }
   }
}
