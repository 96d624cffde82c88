using System;
using System.Data;
using Microsoft.Win32;
using System.Net.Mail;
using System.Net;
using System.Text.RegularExpressions;



namespace Garvidor.Common.Services.Messaging
{
   class MessageSettings
   {
      private const string SubkeyName = @"SOFTWARE\Garvidor";
      private const string FolderName = "Messaging";

      /// <summary>
      /// Gets a configuration setting from the registry.
      /// </summary>
      public static object GetConfigSetting(string valueName, object defaultValue)
      {
         object retVal = null;
         RegistryKey root = Registry.LocalMachine.OpenSubKey(SubkeyName);
         RegistryKey settings = null;
         try
         {
            settings = root == null ? null : root.OpenSubKey(FolderName);
            retVal = settings == null ? null : settings.GetValue(valueName);
            if (retVal == null)
               retVal = defaultValue;
         }
         catch (Exception ex)
         {
            throw new MessagingException("Error accessing registry: " + RegistryKeyName + "\\" + valueName, ex);
         }
         finally
         {
            if (settings != null)
               settings.Close();
            if (root != null)
               root.Close();
         }
         return retVal;
      }


      public static string RegistryKeyName
      {
         get
         {
            return @"HKLM\" + SubkeyName + @"\" + FolderName;
         }
      }




      public static string RemoveAllXmlns(string sourceXML)
      {
         // Ignore anything following xmlns= until the next "
         return System.Text.RegularExpressions.Regex.Replace(sourceXML, "xmlns[:xsi|:xsd]*=\".*?\"", "");
      }
      // This will load the HTML body up into the Message. This will also find "image" tags and pull 
      // the image out of a Base-64 string transport object and convert it into an embeded attachment.
      public static void LoadEmailBody(ref MailMessage message, string bodytext)
      {
         string parsedbodytext = System.Text.RegularExpressions.Regex.Replace(bodytext.Replace("<br" + "/>", Environment.NewLine).Replace("</p>", Environment.NewLine), "<[^>]*>", string.Empty);

         parsedbodytext = System.Web.HttpUtility.HtmlDecode(parsedbodytext).Trim();

         bodytext = RemoveAllXmlns(bodytext);
         // Decode the entities one by one, escaping again those that stand for XML markup, so LoadXml still reads the body
         bodytext = Regex.Replace(bodytext, "&(#\\d+|#x[0-9a-fA-F]+|\\w+);", m => System.Security.SecurityElement.Escape(WebUtility.HtmlDecode(m.Value)));
         AlternateView m_PlainView = null;
         AlternateView m_HTMLView = null;

         System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
         xmldoc.XmlResolver = null;
         xmldoc.LoadXml(bodytext);
         System.Xml.XmlNodeList srcList = xmldoc.SelectNodes("//img/@src");
         System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> srcImgs = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();

         // Keep a list of the mimetypes we pull out
         string[] mimeTypes = new string[srcList.Count];
         int imgCount = 0;

         // Run through only the image tags in the bodytext and pull them out.
         foreach (System.Xml.XmlNode attr in srcList)
         {
            // Separate the base-64 string from the othe attribute (data-image:width;length:data base-64 string
            string[] parts = attr.InnerText.Split(new char[] { ',' });
            if (parts.Length > 1)
            {
               // Get rid of CID: tag on the mimetype so it doesn't show up as an unknown file type
               string[] headerparts = parts[0].Split(new char[] { ';' });
               mimeTypes[imgCount] = headerparts[0].Split(new char[] { ':' })[1].Trim();

               // Need to assign this to the outer body of the message too so we can match attachment back to original tag source
               string imgId = string.Format("AUDIMG{0}.{1}@{2}", (imgCount + 1).ToString("000000"), mimeTypes[imgCount].Split(new char[] { '/' })[1], Guid.NewGuid().ToString().Substring(0, 8));
               srcImgs.Add(new System.Collections.Generic.KeyValuePair<string, string>(imgId, parts[1]));

               // Put it back in the inner text of the original tag.
               attr.InnerText = string.Format(@"cid:{0}", imgId);
               imgCount++;
            }
         }

         if (imgCount > 0)
         {
            bodytext = xmldoc.InnerXml;
         }

         m_PlainView = AlternateView.CreateAlternateViewFromString(parsedbodytext, null, "text/plain");
         m_HTMLView = AlternateView.CreateAlternateViewFromString(bodytext, null, "text/html");

         message.AlternateViews.Add(m_PlainView);
         message.AlternateViews.Add(m_HTMLView);

         // Create a bunch of Memory Streams to hold the images we pull out
         System.IO.MemoryStream[] streams = new System.IO.MemoryStream[imgCount];

         // Create each stream and hang it as a Linked Resource
         imgCount = 0;
         foreach (System.Collections.Generic.KeyValuePair<string, string> img in srcImgs)
         {
            byte[] raw = Convert.FromBase64String(img.Value);
            streams[imgCount] = new System.IO.MemoryStream(raw);

            LinkedResource mailResource = new LinkedResource((System.IO.Stream)streams[imgCount], mimeTypes[imgCount]);
            mailResource.ContentId = img.Key;
            mailResource.TransferEncoding = System.Net.Mime.TransferEncoding.Base64;

            m_HTMLView.LinkedResources.Add(mailResource);
            imgCount++;
         }
      }
   }
}
