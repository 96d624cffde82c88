using System;
using System.Collections.Generic;
using System.Linq;
using Garvidor.Common.Services.Messaging;
using Microsoft.Win32;
using Xunit;

namespace Garvidor.Tests.Messaging
{
    public class MessagingServiceTests
    {
        /// <summary>Points the messaging registry settings at a receiver on this machine.</summary>
        internal static SmtpReceiver.SmtpReceiver StartReceiver()
        {
            SmtpReceiver.SmtpReceiver receiver = new SmtpReceiver.SmtpReceiver(0);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Garvidor\Messaging"))
            {
                key.SetValue("SMTPServer", "localhost");
                key.SetValue("SMTPPort", receiver.Port.ToString());
            }
            return receiver;
        }

        [Fact]
        public void SendMessage_HtmlEmailWithInlineImage_ReachesTheSmtpServer()
        {
            string image = Convert.ToBase64String(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 1, 2, 3 });
            using (SmtpReceiver.SmtpReceiver receiver = StartReceiver())
            {
                MessagingService.SendMessage("Tests", MessageType.HTMLEmail, new[] { "claims@garage.example" }, "support@helpdesk.example",
                    "Assessment ready", "<html><body><p>Your assessment is ready.</p><img src=\"data:image/png;base64," + image + "\" /></body></html>", null);

                SmtpReceiver.ReceivedMail mail = receiver.Mails.Single();
                Assert.Equal("support@helpdesk.example", mail.From);
                Assert.Equal(new[] { "claims@garage.example" }, mail.Recipients);
                Assert.Contains("Subject: Assessment ready", mail.Data);
                // the inline image travels as a linked resource that the HTML refers to by its content id
                string contentId = mail.Data.Split('\n').Single(l => l.StartsWith("content-ID:", StringComparison.OrdinalIgnoreCase)).Split('<', '>')[1];
                Assert.Contains("cid:" + contentId, mail.Data.Replace("=\r\n", ""));
                Assert.Contains(image, mail.Data);
            }
        }

        [Fact]
        public void SendMessage_HtmlEmailWithEscapedCharacters_KeepsThemEscapedInTheHtml()
        {
            using (SmtpReceiver.SmtpReceiver receiver = StartReceiver())
            {
                MessagingService.SendMessage("Tests", MessageType.HTMLEmail, new[] { "claims@garage.example" }, "support@helpdesk.example",
                    "Assessment ready", "<html><body><p>Smith &amp; Sons &lt;Body shop&gt;</p></body></html>", null);

                Assert.Contains("Smith &amp; Sons &lt;Body shop&gt;", receiver.Mails.Single().Data.Replace("=\r\n", ""));
            }
        }

        [Fact]
        public void SendMessage_WithDispatchList_CollectsInsteadOfSending()
        {
            List<BaseMessage> sent = new List<BaseMessage>();
            MessagingService.SetMessageDispatchList(sent);
            try
            {
                MessagingService.SendMessage("Tests", MessageType.Email, new[] { "a@garage.example" }, "b@helpdesk.example", "S", "Body", null);
            }
            finally
            {
                MessagingService.SetMessageDispatchList(null);
            }
            EmailMessage message = Assert.IsType<EmailMessage>(sent.Single());
            Assert.Equal(new[] { "a@garage.example" }, message.Recipients);
        }
    }
}
