using System;
using System.Xml;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers.SAXIFMapper
{
    /// <summary>
    /// A SAXIF data file, opened from the XML string of a SAXIF message.
    /// </summary>
    public class SAXIFXMLDXFile
    {
        private XmlDocument m_document;

        public XmlDocument Document
        {
            get { return m_document; }
        }

        public void OpenXMLString(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(xml);
            m_document = document;
        }
    }

    /// <summary>
    /// Maps the Assessment of a SAXIF file onto an assessment document: its elements are the
    /// entities' attributes and associations, by name.
    /// </summary>
    public class SAXIFXMLMapper
    {
        private OraclePersistence m_persistence;

        public SAXIFXMLMapper(OraclePersistence persistence)
        {
            m_persistence = persistence;
        }

        public void MapXMLToEntities(AssessmentDocument document, SAXIFXMLDXFile file)
        {
            XmlNode assessmentNode = file.Document.SelectSingleNode("//Assessment");
            if (assessmentNode == null)
                throw new ArgumentException("The SAXIF file holds no Assessment.");

            document.Root.LoadFromXml(assessmentNode.OuterXml);
        }
    }
}
