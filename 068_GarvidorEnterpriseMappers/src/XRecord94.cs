/*
 * Reads a short record made of a two-character ID, an 8-character originator and a 4-character
 * calculation time, and writes it back in that order. When reading, MapDoc stores the originator
 * on the assessment and folds the time into the calculation date the mapper already holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Mappers
{
    class XRecord94 : XRecordBase
    {
        private XRecordString m_recID = new XRecordString();
        private XRecordString m_originator = new XRecordString();
        private XRecordTime m_calculationTime = new XRecordTime();

        private int[] LengthLookup =
		{
			2,
			8,
			4
		};
        public XRecord94()
        {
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
                m_originator = XRecordString.ReadString(ref XRecord, LengthLookup[1]);
                // The last 4 characters are read as a time; MapDoc later uses only its hour and
                // minute.
                m_calculationTime = XRecordTime.ReadTime(ref XRecord, LengthLookup[2]);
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
                sb.Append(AsString(m_originator, LengthLookup[1]));
                sb.Append(AsString(m_calculationTime, LengthLookup[2]));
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
            if (Mapper.IsReading) // XRecord -> XAMD
            {
                DDX(m_originator, Mapper.Assessment.Attributes["Originator"], Mapper.IsReading);
                // Skipped when the calculation date attribute has no value, so the time is then
                // dropped. Unlike the parse and write methods, MapDoc does not wrap its failures
                // in XRecordMapperException.
                if (Mapper.Calculation.Attributes["CalculationDate"].Value != null)
                {
                    XRecordDateTime calcDate = new XRecordDateTime();
                    calcDate.Value = Mapper.Calculation.CalculationDate;
                    // Adds the parsed hour and minute, with zero seconds, to
                    // Mapper.Calculation.CalculationDate. A date at midnight plus a time of 14:35
                    // becomes that date at 14:35:00.
                    calcDate.Value = calcDate.Value + new TimeSpan(m_calculationTime.Value.Hour, m_calculationTime.Value.Minute, 0); ;

                    DDX(calcDate, Mapper.Calculation.Attributes["CalculationDate"], Mapper.IsReading);
                }
            }
        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
