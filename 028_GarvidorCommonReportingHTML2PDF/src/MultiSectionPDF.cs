/*
 * Builds one PDF from several HTML sections that all write into a single lazily created Report.
 * ConvertHTML prepares every section in insertion order, running its steps in a fixed sequence,
 * then publishes the shared Report once to a new memory stream.
 */
using System.Collections.Generic;
using System.IO;
using Siberix.Report;

namespace Garvidor.Common.Reporting.HTML2PDF
{
    public class MultiSectionPDF
    {
        List<HTML2PDF> m_Sections;
        private Report m_Report;

        private List<HTML2PDF> Sections
        {
            get
            {
                if (m_Sections == null)
                {
                    m_Sections = new List<HTML2PDF>();
                }
                return m_Sections;
            }
        }
        private Report Report
        {
            get
            {
                if (m_Report == null)
                {
                    m_Report = new Report();
                }
                return m_Report;
            }
        }

        public HTML2PDF AddNewSection(string BodyHTML, string HeaderHTML, string FooterHTML, string StyleSheet)
        {
            HTML2PDF sect = new HTML2PDF(BodyHTML, HeaderHTML, FooterHTML, StyleSheet, Report);
            Sections.Add(sect);
            return sect;
        }

        public MemoryStream ConvertHTML()
        {
            foreach (HTML2PDF sect in Sections)
            {
                // True whenever two or more sections exist, so a lone section is flagged as
                // standalone.
                sect.CombinationReport = Sections.Count > 1;
                sect.InitialiseDocument();
                sect.ProcessHeader();
                sect.ProcessFooter();
                sect.ProcessBody();
                sect.AddPageNumbering();
                sect.AddErrorSection();
            }

            MemoryStream msRetVal = new MemoryStream();
            // Publishing happens once, after the loop, so every section lands in the same
            // document.
            Report.Publish(msRetVal, FileFormat.PDF);

            return msRetVal;
        }

    }
}
