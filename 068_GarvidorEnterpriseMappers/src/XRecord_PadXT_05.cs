/*
 * Handles the 105-character XT record with subtype 05, carrying a general-condition text, a
 * previous-damage text, a vehicle value and a VAT code. Load and GetStringFromData split and
 * rebuild it by LengthLookup. MapDoc sets the header constants and, only when reading, appends the
 * general condition to the PreviousDamage vehicle check. It also turns the previous-damage text
 * into a DamageConditionEnum value on the PreDamageType check.
 */
using System;
using System.Collections.Generic;
using Garvidor.Enterprise.Mappers;
using Garvidor.Enterprise.Entities;
using System.Text;
using System.Globalization;

namespace Garvidor.Enterprise.Mappers
{
    internal class XRecord_PadXT_05 : XRecordBase
    {
        private XRecordString m_RecID = new XRecordString();              //2
        private XRecordString m_Filler = new XRecordString();             //4
        private XRecordString m_SubType = new XRecordString();            //2
        private XRecordString m_Filler1 = new XRecordString();         //3

        private XRecordString m_GeneralCondition = new XRecordString();   //40 Condition
        private XRecordString m_Filler2 = new XRecordString();            //2

        private XRecordString m_PreviousDamage = new XRecordString();     //40 Damage condition
        private XRecordDouble m_VehicleValue = new XRecordDouble();       //10 Vehicle rep value
        private XRecordString m_ParticipationVatCode = new XRecordString(); //1 Participation Vat Code

        /// <summary>
        /// Widths by position: 2+4+1+2 for the header, 3 of filler, 40 of general condition, 2 of
        /// filler, 40 of previous damage, 10 for the value and 1 for the VAT code. The
        /// previous-damage text therefore starts at offset 54.
        /// </summary>
        private static int[] LengthLookup = new int[]
        {
            2,
            4,
            1,
            2,
            3,
            40,
            2,
            40,
            10,
            1
        };

        /// <summary>
        /// Maps PAD to object
        /// </summary>
        /// <param name="Mapper"></param>
        public override void MapDoc(XRecordMapper Mapper)
        {
            try
            {
                //General Condition added to the previous damage description
                DDX(m_RecID, "XT");
                DDX(m_Filler, "");
                DDX(m_Gate, "2");
                DDX(m_SubType, "05");

                if (Mapper.IsReading)
                {
                    VC_StringDesc vc = (VC_StringDesc)Mapper.GetOrCreateVehicleType(
                        VehicleCheckEnum.PreviousDamage, Mapper.IsReading);
                    // The general condition is appended after a space and the result is trimmed,
                    // so an empty existing description yields just the condition text.
                    vc.Description = vc.Description + " " + m_GeneralCondition.Value;
                    vc.Description = vc.Description.Trim();

                    // A fixed en-US culture without user overrides keeps the title-casing the same
                    // on every machine.
                    CultureInfo cultureInfo = new CultureInfo("en-US", false);
                    TextInfo textInfo = cultureInfo.TextInfo;

                    // Lower-casing first matters because ToTitleCase leaves all-capital words
                    // unchanged. With the spaces then removed, "MINOR DAMAGE" becomes "minor
                    // damage", then "Minor Damage", and finally "MinorDamage". The normalised text
                    // is stored back into m_PreviousDamage, so a later GetStringFromData writes it
                    // in that form.
                    m_PreviousDamage.Value = textInfo.ToTitleCase(m_PreviousDamage.Value.ToLower());     //XT.05 - DamageCondition (capitals)
                    m_PreviousDamage.Value = m_PreviousDamage.Value.Replace(" ", "").Trim();    //remove spaces and trim

                    // IsDefined compares against enum member names exactly. Only text that
                    // normalises to a member name creates and sets the PreDamageType check;
                    // anything else is skipped without an error.
                    if (Enum.IsDefined(typeof(DamageConditionEnum),
                        m_PreviousDamage.Value))
                    {
                        VC_Lookup vcLookup = (VC_Lookup)
                            Mapper.GetOrCreateVehicleType(VehicleCheckEnum.PreDamageType, Mapper.IsReading);
                        // The enum member's numeric value, not its name, is stored in the lookup.
                        vcLookup.Value = (int)Enum.Parse(typeof(DamageConditionEnum), m_PreviousDamage.Value);
                    }
                }

            }
            catch (System.Exception exc)
            {
                throw new XRecordMapperException("Mapping Document in XRec_PadXT_05.cs", exc);
            }

            //Participation vat not mapped

        }

        /// <summary>
        /// Outputs the parsed PAD message as string
        /// </summary>
        /// <returns></returns>
        public override string GetStringFromData()
        {
            StringBuilder strbuf = new StringBuilder();

            try
            {
                strbuf.Append(base.AsString(this.m_RecID, LengthLookup[0]));
                strbuf.Append(base.AsString(this.m_Filler, LengthLookup[1]));
                strbuf.Append(base.AsString(this.m_Gate, LengthLookup[2]));
                strbuf.Append(base.AsString(this.m_SubType, LengthLookup[3]));
                strbuf.Append(base.AsString(m_Filler1, LengthLookup[4]));
                strbuf.Append(base.AsString(this.m_GeneralCondition, LengthLookup[5]));
                strbuf.Append(base.AsString(m_Filler2, LengthLookup[6]));
                strbuf.Append(base.AsString(this.m_PreviousDamage, LengthLookup[7]));
                // The vehicle value is written with DoubleNDAsString using 2 as the extra
                // argument, matching the 2 passed to ReadDoubleND. MapDoc does not touch
                // m_VehicleValue or m_ParticipationVatCode.
                strbuf.Append(base.DoubleNDAsString(m_VehicleValue, LengthLookup[8], 2, ' '));
                strbuf.Append(base.AsString(this.m_ParticipationVatCode, LengthLookup[9]));
            }
            catch (Exception exc)
            {
                throw new XRecordMapperException("Exception mapping " + GetType().Name, exc);
            }

            return strbuf.ToString();
        }

        public override void Load(string xRecDataString)
        {
            this.GetFromString(xRecDataString);
        }

        private void GetFromString(string data)
        {
            string data1 = data;
            try
            {
                // data1 is passed by ref, so the reads consume the record left to right in
                // LengthLookup order.
                m_RecID = XRecordString.ReadString(ref data1, LengthLookup[0]);
                m_Filler = XRecordString.ReadString(ref data1, LengthLookup[1]);
                m_Gate = XRecordString.ReadString(ref data1, LengthLookup[2]);
                m_SubType = XRecordString.ReadString(ref data1, LengthLookup[3]);
                m_Filler1 = XRecordString.ReadString(ref data1, LengthLookup[4]);
                m_GeneralCondition = XRecordString.ReadString(ref data1, LengthLookup[5]);
                m_Filler2 = XRecordString.ReadString(ref data1, LengthLookup[6]);
                m_PreviousDamage = XRecordString.ReadString(ref data1, LengthLookup[7]);
                m_VehicleValue = XRecordDouble.ReadDoubleND(ref data1, LengthLookup[8], 2);
                m_ParticipationVatCode = XRecordString.ReadString(ref data1, LengthLookup[9]);

            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Mapping " + GetType().Name, e);
            }

        }

        /// <summary>
        /// The method or operation is not implemented.
        /// </summary>
        /// <returns></returns>
        public override List<string> GetListStringFromData()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
    }
}
