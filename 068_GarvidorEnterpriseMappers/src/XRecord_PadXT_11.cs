/*
 * Holds the 148-character XT record with subtype 11, with weights, a damage type, paint details,
 * mileage fields and a calculation date. Load splits the text into string fields by LengthLookup,
 * and GetStringFromData writes them back in the same order. MapDoc has an empty body, so none of
 * these values reaches or comes from the claim or vehicle; the record only passes through.
 */
using System.Collections.Generic;

namespace Garvidor.Enterprise.Mappers
{
    internal class XRecord_PadXT_11 : XRecordBase
    {
        private XRecordString m_RecID = new XRecordString();           //2
        private XRecordString m_Filler = new XRecordString();           //4
        private XRecordString m_SubType = new XRecordString();         //2
        private XRecordString m_Filler1 = new XRecordString();         //1
        /// <summary>
        /// All fields, including weights, mileage and dates, are kept as XRecordString, so no value
        /// is parsed or checked for format.
        /// </summary>
        private XRecordString m_DamageType = new XRecordString();     //16
        private XRecordString m_BaseWeight = new XRecordString();     //8
        private XRecordString m_GrossWeight = new XRecordString();    //8
        private XRecordString m_LastRegistration = new XRecordString();  //10
        private XRecordString m_Filler2 = new XRecordString();         //2
        private XRecordString m_PaintInformation = new XRecordString();  //40
        /// <summary>
        /// The fillers m_Filler2 and m_Filler3, 2 and 34 characters wide, are read and written like
        /// data so that the positions of later fields are kept.
        /// </summary>
        private XRecordString m_Filler3 = new XRecordString();         //34
        private XRecordString m_MileageCode = new XRecordString();     //1
        private XRecordString m_TotalMileage = new XRecordString();     //6
        private XRecordString m_Mileage2KM_MLS = new XRecordString();     //3
        private XRecordString m_DateOfCalculation = new XRecordString();     //10

        /// <summary>
        /// Widths by position, summing to 148: a 10-character header with filler, then 16, 8, 8,
        /// 10, 2, 40 and 34. That reaches offset 128, where the one-character mileage code sits,
        /// followed by fields of 6, 3 and 10.
        /// </summary>
        private static int[] LengthLookup = new int[]
        {
            2,
            4,
            1,
            2,
            1,
            16,
            8,
            8,
            10,
            2,
            40,
            34,
            1,
            6,
            3,
            10
        };

        /// <summary>
        /// Maps PAD to object
        /// </summary>
        /// <param name="Mapper"></param>
        public override void MapDoc(XRecordMapper Mapper)
        {
        }

        /// <summary>
        /// Outputs the parsed PAD message as string
        /// </summary>
        /// <returns></returns>
        public override string GetStringFromData()
        {
            System.Text.StringBuilder strbuf = new System.Text.StringBuilder();

            try
            {
                // Each field goes out through AsString with its LengthLookup width; m_Gate is
                // inherited from XRecordBase.
                strbuf.Append(base.AsString(this.m_RecID, LengthLookup[0]));
                strbuf.Append(base.AsString(this.m_Filler, LengthLookup[1]));
                strbuf.Append(base.AsString(this.m_Gate, LengthLookup[2]));
                strbuf.Append(base.AsString(this.m_SubType, LengthLookup[3]));
                strbuf.Append(base.AsString(this.m_Filler1, LengthLookup[4]));
                strbuf.Append(base.AsString(this.m_DamageType, LengthLookup[5]));
                strbuf.Append(base.AsString(this.m_BaseWeight, LengthLookup[6]));
                strbuf.Append(base.AsString(this.m_GrossWeight, LengthLookup[7]));
                strbuf.Append(base.AsString(this.m_LastRegistration, LengthLookup[8]));
                strbuf.Append(base.AsString(this.m_Filler2, LengthLookup[9]));
                strbuf.Append(base.AsString(this.m_PaintInformation, LengthLookup[10]));
                strbuf.Append(base.AsString(this.m_Filler3, LengthLookup[11]));
                strbuf.Append(base.AsString(this.m_MileageCode, LengthLookup[12]));
                strbuf.Append(base.AsString(this.m_TotalMileage, LengthLookup[13]));
                strbuf.Append(base.AsString(this.m_Mileage2KM_MLS, LengthLookup[14]));
                strbuf.Append(base.AsString(this.m_DateOfCalculation, LengthLookup[15]));
            }
            catch (System.Exception exc)
            {
                // Any formatting failure is rethrown as XRecordMapperException, with the concrete
                // type name and the original exception inside.
                throw new XRecordMapperException("Exception mapping " + GetType().Name, exc);
            }

            return strbuf.ToString();
        }

        public override void Load(string xRecDataString)
        {
            // Load only parses; because MapDoc is empty, a record loaded here is written back by
            // GetStringFromData from these same fields.
            this.GetFromString(xRecDataString);
        }

        private void GetFromString(string data)
        {
            string data1 = data;
            try
            {
                // data1 is passed by ref, so the sixteen reads consume the record in order; a
                // shorter or longer entry in LengthLookup shifts every later field.
                m_RecID = XRecordString.ReadString(ref data1, LengthLookup[0]);
                m_Filler = XRecordString.ReadString(ref data1, LengthLookup[1]);
                m_Gate = XRecordString.ReadString(ref data1, LengthLookup[2]);
                m_SubType = XRecordString.ReadString(ref data1, LengthLookup[3]);
                m_Filler1 = XRecordString.ReadString(ref data1, LengthLookup[4]);
                m_DamageType = XRecordString.ReadString(ref data1, LengthLookup[5]);
                m_BaseWeight = XRecordString.ReadString(ref data1, LengthLookup[6]);
                m_GrossWeight = XRecordString.ReadString(ref data1, LengthLookup[7]);
                m_LastRegistration = XRecordString.ReadString(ref data1, LengthLookup[8]);
                m_Filler2 = XRecordString.ReadString(ref data1, LengthLookup[9]);
                m_PaintInformation = XRecordString.ReadString(ref data1, LengthLookup[10]);
                m_Filler3 = XRecordString.ReadString(ref data1, LengthLookup[11]);
                m_MileageCode = XRecordString.ReadString(ref data1, LengthLookup[12]);
                m_TotalMileage = XRecordString.ReadString(ref data1, LengthLookup[13]);
                m_Mileage2KM_MLS = XRecordString.ReadString(ref data1, LengthLookup[14]);
                m_DateOfCalculation = XRecordString.ReadString(ref data1, LengthLookup[15]);

            }
            catch (System.Exception exc)
            {
                // Read failures are wrapped as XRecordMapperException with the type name, like
                // write failures.
                throw new XRecordMapperException("Mapping " + GetType().Name, exc);
            }

        }

        /// <summary>
        /// The method or operation is not implemented.
        /// </summary>
        /// <returns></returns>
        public override List<string> GetListStringFromData()
        {
            // Not supported here; callers receive a plain System.Exception.
            throw new System.Exception("The method or operation is not implemented.");
        }
    }
}
