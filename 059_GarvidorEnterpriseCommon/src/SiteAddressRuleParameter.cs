/*
 * Builds the site address header rows of a report from the damage estimate's four header lines.
 * The constructor splits each line into fields on runs of two or more whitespace characters, then
 * takes the company name, telephone, fax, department and comma-separated address parts from fixed
 * positions. Substitute writes the stored values as HTML tr rows through an XmlTextWriter, with
 * TagManager closing each element when its using block ends. All parsing happens once at
 * construction, and Substitute does not read its arguments.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Xml;
using System.IO;
using System.Web;

using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Common.Properties;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// Provides site address for top of the report.
    /// </summary>
    public class SiteAddressRuleParameter : RuleParameter
    {
        /// <summary>
        /// Writes a start tag when created and the matching end tag when disposed, so nested using
        /// blocks close elements in reverse order. Attributes have to be written before any text
        /// inside the block.
        /// </summary>
        private class TagManager : IDisposable
        {
            private XmlWriter m_xmlWriter = null;

            public TagManager(XmlWriter writer, string startTagName)
            {
                m_xmlWriter = writer;
                m_xmlWriter.WriteStartElement(startTagName);
            }

            public void Dispose()
            {
                m_xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Splits s into fields at runs of at least delimiterMinWSCharsCount whitespace characters;
        /// shorter runs stay inside the field. With a minimum of 2, "Ab  Cd e" gives ["Ab", "Cd
        /// e"]. Trailing whitespace is dropped, and an empty or all-whitespace string gives an
        /// empty array.
        /// </summary>
        private string[] SplitByWhitespace(string s, int delimiterMinWSCharsCount)
        {
            ArrayList list = new ArrayList();
            string item = "";
            string ws = "";
            foreach (char c in s.ToCharArray())
            {
                if (Char.IsWhiteSpace(c))
                {
                    ws += c.ToString();
                    continue;
                }

                // Pending whitespace is only resolved when the next non-space character arrives: a
                // long run ends the current field (a leading long run adds nothing), and a short
                // run is copied into it.
                if (ws.Length >= delimiterMinWSCharsCount)
                {
                    ws = "";
                    if (item.Length > 0)
                    {
                        list.Add(item);
                        item = "";
                    }
                }
                else
                {
                    item += ws;
                    ws = "";
                }
                item += c.ToString();
            }
            if (item.Length > 0)
                list.Add(item);
            return (string[])list.ToArray(typeof(string));
        }

        private string m_companyName = "";
        /// <summary>
        /// Keeps five null entries unless the constructor finds a damage estimate with headers, in
        /// which case Substitute still writes five address rows.
        /// </summary>
        private string[] m_lines = new string[5];
        private string m_department = "";
        private string m_telephoneNumber = "";
        private string m_faxNumber = "";

        public SiteAddressRuleParameter(AssessmentDocument document)
            : base("$SiteAddress", "Print the Site Address")
        {
            Assessment assessment = (Assessment)document.Root;
            ArrayList tempLines = new ArrayList();


            if ((assessment.DamageEstimate != null) && (assessment.DamageEstimate.Headers != null))
            {
                Headers headers = assessment.DamageEstimate.Headers;

                if (headers.Line01 != null)
                {
                    // With one field that field is the company name; with more, the second field
                    // is used and the first is dropped.
                    string[] lineItems = SplitByWhitespace(headers.Line01, 2);
                    if (lineItems.Length == 1)
                        m_companyName = lineItems[0];
                    else if (lineItems.Length > 1)
                        m_companyName = lineItems[1];
                }

                if (headers.Line02 != null)
                {
                    // Field 0 is the telephone number, field 1 is split on commas into address
                    // parts and field 2 is the fax number; any later fields are ignored.
                    string[] lineItems = SplitByWhitespace(headers.Line02, 2);
                    if (lineItems.Length >= 1)
                        m_telephoneNumber = lineItems[0];
                    if (lineItems.Length > 1)
                    {
                        tempLines.AddRange(lineItems[1].Split(','));
                    }
                    if (lineItems.Length > 2)
                        m_faxNumber = lineItems[2];
                }
                if (headers.Line03 != null)
                {
                    // As for Line01: a single field is taken whole, otherwise the second field is
                    // used.
                    string[] lineItems = SplitByWhitespace(headers.Line03, 2);
                    if (lineItems.Length == 1)
                        tempLines.AddRange(lineItems[0].Split(','));
                    else if (lineItems.Length > 1)
                        tempLines.AddRange(lineItems[1].Split(','));
                }

                if (headers.Line04 != null)
                {
                    // A single field is all address; with two or more, the first is the department
                    // and the second holds the address.
                    string[] lineItems = SplitByWhitespace(headers.Line04, 2);
                    if (lineItems.Length == 1)
                        tempLines.AddRange(lineItems[0].Split(','));
                    if (lineItems.Length > 1)
                    {
                        m_department = lineItems[0];
                        tempLines.AddRange(lineItems[1].Split(','));
                    }
                }

                // Trimming removes the spaces left after commas, e.g. "Unit 4, North Road" gives
                // "Unit 4" and "North Road".
                for (int i = 0; i < tempLines.Count; ++i)
                    tempLines[i] = ((string)tempLines[i]).Trim();

                // Address parts keep the order Line02, Line03, Line04.
                m_lines = (string[])tempLines.ToArray(typeof(string));
            }
        }


        /// <summary>
        /// Emits one row with the company name and "Tel: number", then one row per address part.
        /// The fax appears only in the right cell of the first address row, so with no address
        /// parts it is not written. The result is a run of tr elements with no enclosing table, and
        /// the writer escapes the text.
        /// </summary>
        public override string Substitute(string sParameter, string sVarType, ref string outError)
        {
            StringBuilder sb = new StringBuilder();
            XmlTextWriter w = new XmlTextWriter(new StringWriter(sb));

            using (new TagManager(w, "tr"))
            {
                using (new TagManager(w, "td"))
                {
                    w.WriteAttributeString("width", "50%");
                    w.WriteAttributeString("class", "BigHeader");
                    w.WriteString(m_companyName);
                }

                using (new TagManager(w, "td"))
                {
                    w.WriteAttributeString("width", "50%");
                    w.WriteAttributeString("align", "right");
                    w.WriteAttributeString("class", "BigHeader");
                    // A single space is written when no number was parsed, so the cell still has
                    // content.
                    if (m_telephoneNumber != string.Empty)
                        w.WriteString(string.Format("Tel: {0}", m_telephoneNumber));
                    else
                        w.WriteWhitespace(" ");
                }
            }

            for (int i = 0; i < m_lines.Length; ++i)
            {
                using (new TagManager(w, "tr"))
                {
                    using (new TagManager(w, "td"))
                    {
                        w.WriteAttributeString("width", "50%");
                        w.WriteAttributeString("class", "BigHeader");
                        w.WriteString(m_lines[i]);
                    }

                    using (new TagManager(w, "td"))
                    {
                        w.WriteAttributeString("width", "50%");
                        w.WriteAttributeString("align", "right");
                        w.WriteAttributeString("class", "BigHeader");
                        // Only the first address row carries the fax; later rows get a space in
                        // the right cell.
                        if ((i == 0) && (m_faxNumber != string.Empty))
                            w.WriteString(string.Format("Fax: {0}", m_faxNumber));
                        else
                            w.WriteWhitespace(" ");
                    }
                }
            }

            return sb.ToString();
        }
    }
}
