using System;
using System.Linq;
using System.Xml;

namespace Garvidor.Architectural.WebServiceUtilities {
    public class FileLogProvider : ILogProvider {
        private const string ROOTNODE = "<LogEntries></LogEntries>";
        
        private string m_filename = @"C:\Web logger {0}.xml";

        public FileLogProvider()
        {
            m_filename = string.Format(m_filename, DateTime.Today.ToString("yyyy_MM_dd"));
        }

        public void LogMessage(CommunicationMode mode, string envelope, string soapAction) {
            XmlNode afterRoot = InitializeLoggingInstrumentation();
            XmlNode logEntryNode = null;

            XmlDocument document = afterRoot.OwnerDocument;
            
            logEntryNode = document.CreateNode(XmlNodeType.Element, "LogEntry", null);
            afterRoot.AppendChild(logEntryNode);

            XmlAttributeCollection attributes = logEntryNode.Attributes;
            XmlAttribute modeAttribute = document.CreateAttribute("CommunicationMode");
            XmlAttribute dateAttribute = document.CreateAttribute("DateCreated");
            XmlAttribute actionAttribute = document.CreateAttribute("SoapAction");

            attributes.Append(modeAttribute);
            attributes.Append(dateAttribute);

            switch (mode) {
                case CommunicationMode.Request:
                    modeAttribute.Value = CommunicationMode.Request.ToString();
                    attributes.Append(actionAttribute);
                    break;

                case CommunicationMode.Response:
                    modeAttribute.Value = CommunicationMode.Response.ToString();
                    break;

                default:
                    throw new InvalidOperationException("Unknown StreamType");
            }

            dateAttribute.Value = DateTime.Now.ToString("s");
            actionAttribute.Value = soapAction;

            XmlCDataSection cData = document.CreateCDataSection(envelope);
            logEntryNode.AppendChild(cData);
            document.Save(m_filename);
        }

        private XmlNode InitializeLoggingInstrumentation() {
            XmlDocument logDoc = new XmlDocument();

            if (System.IO.File.Exists(m_filename)) {
                try {
                    logDoc.Load(m_filename);
                } catch (Exception) { //If theres invalid XML in the file, then create a new file. //#8551
                    System.IO.File.Move(m_filename, String.Format("{0}.{1}", System.IO.Path.GetFileNameWithoutExtension(m_filename), "bak"));
                    logDoc.LoadXml(ROOTNODE);
                }
            } else {
                logDoc.LoadXml(ROOTNODE);
            }

            XmlNode afterRoot = logDoc.SelectSingleNode("LogEntries");
            if (afterRoot == null) {
                afterRoot = logDoc.CreateNode(XmlNodeType.Element, "LogEntries", null);
                logDoc.AppendChild(afterRoot);
            }

            return afterRoot;
        }
    }
}
