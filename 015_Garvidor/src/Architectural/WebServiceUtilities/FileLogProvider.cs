/*
 * Appends each logged SOAP message to a per-day XML file, with one LogEntry element per message
 * under a LogEntries root. Every LogMessage call runs inside a process-wide lock. It recomputes
 * the day's file name, gets the root element through InitializeLoggingInstrumentation, adds the
 * entry and saves the whole file again.
 */
using System;
using System.Linq;
using System.Xml;

namespace Garvidor.Architectural.WebServiceUtilities {
    public class FileLogProvider : ILogProvider {
        /// <summary>
        /// Fallback document used when the file is missing or cannot be parsed as XML.
        /// </summary>
        private const string ROOTNODE = "<LogEntries></LogEntries>";
        
        /// <summary>
        /// {0} receives today's date formatted as yyyy_MM_dd, so each calendar day gets its own
        /// file.
        /// </summary>
        private const string FILENAME_FORMAT = @"C:\Web logger {0}.xml";
        /// <summary>
        /// Static, so all instances in the process share one lock and never read or rewrite the
        /// file at the same time.
        /// </summary>
        private static readonly object s_logLock = new object();
        
        private string m_filename = FILENAME_FORMAT;

        public FileLogProvider()
        {
            m_filename = string.Format(m_filename, DateTime.Today.ToString("yyyy_MM_dd"));
        }

        public void LogMessage(CommunicationMode mode, string envelope, string soapAction) {
            lock (s_logLock) {
            // Recomputed on every call so that an instance kept alive across midnight writes into
            // the new day's file.
            m_filename = string.Format(FILENAME_FORMAT, DateTime.Today.ToString("yyyy_MM_dd"));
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

            // A mode other than the two known values throws before Save, so the file on disk stays
            // unchanged.
            switch (mode) {
                case CommunicationMode.Request:
                    modeAttribute.Value = CommunicationMode.Request.ToString();
                    // Only requests get the SoapAction attribute. For responses it is never
                    // attached, so the value assigned below is not saved.
                    attributes.Append(actionAttribute);
                    break;

                case CommunicationMode.Response:
                    modeAttribute.Value = CommunicationMode.Response.ToString();
                    break;

                default:
                    throw new InvalidOperationException("Unknown StreamType");
            }

            // "s" gives a sortable local time such as yyyy-MM-ddTHH:mm:ss, without a time zone.
            dateAttribute.Value = DateTime.Now.ToString("s");
            actionAttribute.Value = soapAction;

            // CDATA keeps the envelope's markup as literal text rather than merging it into the
            // log document's element tree.
            XmlCDataSection cData = document.CreateCDataSection(envelope);
            logEntryNode.AppendChild(cData);
            document.Save(m_filename);
            }
        }

        /// <summary>
        /// Returns the LogEntries element of the day's document. The document is loaded from disk
        /// when the file exists and parses, and is otherwise built from ROOTNODE.
        /// </summary>
        private XmlNode InitializeLoggingInstrumentation() {
            XmlDocument logDoc = new XmlDocument();

            if (System.IO.File.Exists(m_filename)) {
                try {
                    logDoc.Load(m_filename);
                } catch (Exception) { //If theres invalid XML in the file, then create a new file. //#8551
                    // The unreadable file is kept as a .bak copy beside it, overwriting any
                    // earlier copy, before the later Save replaces the original.
                    System.IO.File.Copy(m_filename, System.IO.Path.ChangeExtension(m_filename, "bak"), true);
                    logDoc.LoadXml(ROOTNODE);
                }
            } else {
                logDoc.LoadXml(ROOTNODE);
            }

            // The path is relative to the document, so only a top-level LogEntries element
            // matches.
            XmlNode afterRoot = logDoc.SelectSingleNode("LogEntries");
            if (afterRoot == null) {
                afterRoot = logDoc.CreateNode(XmlNodeType.Element, "LogEntries", null);
                logDoc.AppendChild(afterRoot);
            }

            return afterRoot;
        }
    }
}
