using System;
using System.IO;
using System.Xml;

using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.LorbeRex.Mappers
{
  /// <summary>
  /// Class that encapsulates the functionality of converting a XML string into a Mail Document object.
  /// </summary>
  public sealed class XmlToMailMapperDefault : XmlToMailMapperBase
  {
    /// <summary>
    /// Constructor of the <see cref="XmlToMailMapperDefault" /> class.
    /// </summary>
    /// <param name="XmlBodyToMap">XML body to be mapped.</param>
    public XmlToMailMapperDefault(string XmlBodyToMap)
      : base(XmlBodyToMap)
    {
    }

    /// <summary>
    /// Constructor of the <see cref="XmlToMailMapperDefault" /> class.
    /// </summary>
    /// <param name="mailDocumentToMapTo">Mail Document object that xml is to be mapped onto.</param>
    /// <param name="XmlBodyToMap">XML body to be mapped.</param>
    public XmlToMailMapperDefault(MailDocument mailDocumentToMapTo, string XmlBodyToMap)
      : base(mailDocumentToMapTo, XmlBodyToMap)
    {
    }

    /// <summary>
    /// Processes the mapping of a XML document to a mail document.
    /// </summary>
    /// <returns>The mail document instance.</returns>
    public override MailDocument Process(OraclePersistence persistence)
    {
      if (persistence == null)
      {
        throw new System.ArgumentNullException("persistence");
      }
      m_persistence = persistence;

      PreProcess();

      // create the memory stream
      MemoryStream xmldata = new MemoryStream();

      //write the given string, which is not CDATA data (it's raw xml) to the stream
      using (StreamWriter sw = new StreamWriter(xmldata))
      {
        sw.Write(m_xmlString);
        sw.Flush();

        //reset the stream
        xmldata.Seek(0, SeekOrigin.Begin);

        // create the persistance layer for the stream and load the document
        XmlPersistence xmlPersistence = new XmlPersistence(xmldata);
        m_mailDocument.Load(xmlPersistence, xmldata);
      }

      // return the mapped mail document
      return m_mailDocument;
    }

    /// <summary>
    /// Prepare the xml-string for processing.
    /// </summary>
    protected override void PreProcess()
    {
      int currentPosition = 0;
      int endTypePosition = 0;
      string typeString = string.Empty;
      string replaceString = string.Empty;

      while (!((currentPosition = m_xmlString.IndexOf("xsi:type=\"", currentPosition)) < 0))
      {
        currentPosition += "xsi:type=\"".Length;
        endTypePosition = m_xmlString.IndexOf("\"", currentPosition);
        if (endTypePosition >= 0)
        {
          typeString = m_xmlString.Substring(currentPosition, (endTypePosition - currentPosition));
          if (typeString.EndsWith("Type"))
          {
            replaceString = typeString.Substring(0, typeString.Length - "Type".Length);
            m_xmlString = m_xmlString.Replace(typeString, replaceString);
          }
        }
      }
    }

    /// <summary>
    /// Maps the xml to the Mail document.
    /// </summary>
    /// <param name="xmlBodyNode">Body node of the xml message.</param>
    protected override void Map_Assessment(XmlNode xmlBodyNode)
    {
      throw new System.NotSupportedException();
    }
  }
}
