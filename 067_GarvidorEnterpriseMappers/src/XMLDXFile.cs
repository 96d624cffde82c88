using System;
using System.Globalization;
using System.Xml;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// A cursor over an XML data file (050's EstimorphPartsList reads the Estimorph output with it):
    /// BeginNode with an absolute path moves to that node, or with isList opens the list of nodes it
    /// names; BeginNode with a node name then steps through that list. The Read*Value calls read a
    /// child element of the current node (null or 0 when it is absent).
    /// </summary>
    public class XMLDXFile
    {
        private XmlDocument m_document;
        private XmlNode m_current;
        private XmlNodeList m_list;
        private int m_listIndex;

        public void OpenXMLString(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            try
            {
                document.LoadXml(xml);
            }
            catch (XmlException ex)
            {
                throw new XMLDXFileException("Could not read the XML data file", ex);
            }
            m_document = document;
            m_current = document.DocumentElement;
        }

        public bool BeginNode(string path, bool isList)
        {
            return BeginNode(path, isList, false);
        }

        public bool BeginNode(string path, bool isList, bool mustExist)
        {
            if (m_document == null)
                return false;
            if (path.StartsWith("/"))
            {
                if (isList)
                {
                    m_list = m_document.SelectNodes(path);
                    m_listIndex = 0;
                    return m_list.Count > 0;
                }
                XmlNode node = m_document.SelectSingleNode(path);
                if (node == null)
                {
                    if (mustExist)
                        throw new XMLDXFileException("Node " + path + " not found", null);
                    return false;
                }
                m_current = node;
                return true;
            }
            if (m_list != null && m_listIndex < m_list.Count && m_list[m_listIndex].Name == path)
            {
                m_current = m_list[m_listIndex++];
                return true;
            }
            return false;
        }

        public string ReadValue(string name)
        {
            XmlNode node = m_current == null ? null : m_current.SelectSingleNode(name);
            return node == null ? null : node.InnerText;
        }

        public int ReadIntValue(string name)
        {
            string value = ReadValue(name);
            return string.IsNullOrEmpty(value) ? 0 : int.Parse(value.Trim(), CultureInfo.InvariantCulture);
        }

        public double ReadFloatValue(string name)
        {
            string value = ReadValue(name);
            return string.IsNullOrEmpty(value) ? 0 : double.Parse(value.Trim(), CultureInfo.InvariantCulture);
        }

        public void Close()
        {
            m_document = null;
            m_current = null;
            m_list = null;
        }
    }
}
