/*
 * Handles a record of up to four described amounts that follow a two-character ID. GetFromString
 * trims trailing blanks and reads four pairs, each a 20-character description and a 9-character
 * amount. It keeps in m_sections only pairs that have text or a non-zero amount. GetStringFromData
 * writes the ID plus just those kept pairs, and MapDoc turns each kept pair into a
 * CalculationCheck on the mapper's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;
using System.Collections;

namespace Garvidor.Enterprise.Mappers
{
    class XRecord92 : XRecordBase
    {
        protected ArrayList m_sections; // XRecord92Section's

        private XRecordString m_recID = new XRecordString();

        private int[] LengthLookup =
		{
			2
		};
        /// <summary>
        /// Per-section widths, description then amount: 29 characters per section, so four sections
        /// after the ID reach 118 characters.
        /// </summary>
        private int[] SectionLengthLookup =
		{
			20,
			9
		};

        public XRecord92()
        {
            m_sections = new ArrayList();
        }

        public override void Load(string xRecDataString)
        {
            GetFromString(xRecDataString);
        }

        private void GetFromString(string XRecord)
        {
            try
            {

                m_recID = XRecordString.ReadString(ref XRecord, LengthLookup[0]);

                // Runs after the ID read, so only the section area loses its trailing spaces
                // before the four section reads.
                XRecord = XRecord.TrimEnd();

                // Cleared first so that loading the same instance twice does not append a second
                // set of sections.
                m_sections.Clear();
                for (int i = 0; i < 4; i++)
                {
                    XRecord92Section section = new XRecord92Section();
                    section.Description = XRecordString.ReadString(ref XRecord, SectionLengthLookup[0]);
                    section.Amount = XRecordDouble.ReadDoubleND(ref XRecord, SectionLengthLookup[1], TwoDecimalPlaces);
                    // A section is dropped only when its description is blank and its amount is
                    // exactly zero. Blank text with 0.00 is skipped, while blank text with 12.50
                    // is kept.
                    if (!section.Description.IsBlank || section.Amount.Value != 0)
                        m_sections.Add(section);
                }
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping " + GetType().Name, ex);
            }
        }

        public override string GetStringFromData()
        {
            var sb = new StringBuilder();
            try
            {
                sb.Append(AsString(m_recID, LengthLookup[0]));
                // Only kept sections are written, so the output is 2 + 29 × count characters; two
                // kept sections give 60.
                foreach (XRecord92Section section in m_sections)
                {
                    sb.Append(AsString(section.Description, SectionLengthLookup[0]));
                    sb.Append(AsString(section.Amount, SectionLengthLookup[1], TwoDecimalPlaces, '0'));
                }
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Exception mapping " + GetType().Name, ex);
            }
            return sb.ToString();
        }

        public override void MapDoc(XRecordMapper Mapper)
        {

            // Mapping from XRecord -> XAMD
            try
            {
                if (Mapper.IsReading) // XRecord -> XAMD
                {
                    // One new CalculationCheck per kept section is appended to
                    // Mapper.CalculationCheck_List in record order; with no kept sections the list
                    // is left as it was.
                    foreach (XRecord92Section section in m_sections)
                    {
                        CalculationCheck check = new CalculationCheck();
                        
                        DDX(section.Description, check.Attributes["DescriptionText"], Mapper.IsReading);
                        DDX(section.Amount, check.Attributes["Amount"], Mapper.IsReading);

                        Mapper.CalculationCheck_List.Add(check);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping Document in XRec_92.cs", ex);
            }

        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public class XRecord92Section
        {

            public XRecordString Description;
            public XRecordDouble Amount;

            public XRecord92Section()
            {
            }
        }
    }
}
