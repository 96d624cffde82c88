/*
 * Applies an XSL template to an XML text (used by the version compare reports); failures are
 * wrapped in an XmlHelperException.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Xsl;

namespace Garvidor.Common.XmlHelper
{
    public class AxXmlHelper
    {
        /// <summary>
        /// Transforms the XML with the XSL template and returns the output as text.
        /// </summary>
        public string ApplyXslTemplate(string Xml, XsltArgumentList Arguments, string XslTemplate)
        {
            try
            {
                XslCompiledTransform oTransform = new XslCompiledTransform();
                using (XmlReader oXsl = XmlReader.Create(new StringReader(XslTemplate)))
                {
                    oTransform.Load(oXsl);
                }

                using (XmlReader oXml = XmlReader.Create(new StringReader(Xml)))
                using (StringWriter oOutput = new StringWriter())
                {
                    oTransform.Transform(oXml, Arguments, oOutput);
                    return oOutput.ToString();
                }
            }
            catch (Exception ex)
            {
                throw new XmlHelperException("ApplyXslTemplate failed: " + ex.Message, ex);
            }
        }
    }
}
