/*
 * Holds one mail attachment as a name plus raw bytes; EmailMessage wraps Data in a memory stream
 * and turns it into a mail attachment named by AttachmentName.
 */
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;


namespace Garvidor.Common.Services.Messaging
{
   public class Attachment
   {
      string m_AttachmentName;
      public string AttachmentName
      {
         get
         {
            return m_AttachmentName;
         }
         set
         {
            m_AttachmentName = value;
         }
      }

      /// <summary>
      /// The array is stored by reference and not copied, so later changes to it show up when the
      /// message is built.
      /// </summary>
      byte[] m_Data;
      public byte[] Data
      {
         get
         {
            return m_Data;
         }
         set
         {
            m_Data = value;
         }
      }

   }
}
