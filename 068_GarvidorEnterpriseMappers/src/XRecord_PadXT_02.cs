/*
 * Reads and writes one fixed-width XT record with subtype 02, 128 characters long, and copies some
 * of its fields onto the claim and the vehicle. Load cuts the text into fields by the widths in
 * LengthLookup, and GetStringFromData joins the same fields back in the same order. MapDoc acts
 * only while reading with the PadMigration option set. It then parses the claim reference, dates
 * and repair duration into Mapper.Claim and Mapper.Vehicle. The other fields are kept only so the
 * record can be written out again.
 */
using System;
using System.Collections.Generic;
using Garvidor.Enterprise.Mappers;
using Garvidor.Enterprise.Entities;
using System.Text;

namespace Garvidor.Enterprise.Mappers
{
    internal class XRecord_PadXT_02 : XRecordBase
    {
        /// <summary>
        /// The trailing numbers are notes on field widths, but the code reads and writes with
        /// LengthLookup, so a width must be changed there and not here.
        /// </summary>
        private XRecordString m_RecID = new XRecordString();              //2
        private XRecordString m_Filler = new XRecordString();             //4+1
        private XRecordString m_SubType = new XRecordString();            //2

        private XRecordString claimReference = new XRecordString();       //20
        private XRecordString inspectionDate = new XRecordString();       //10 
        private XRecordString accidentDate = new XRecordString();          //10
        private XRecordString previousNumber = new XRecordString();       //2
        private XRecordString firstRegDate = new XRecordString();         //10
        private XRecordString nextMainInspection = new XRecordString();          //10
        private XRecordString nextExhaustGasInspection = new XRecordString();    //10
        private XRecordString performanceCode = new XRecordString();      //1
        private XRecordString overallPerformance = new XRecordString();   //6
        private XRecordString m_LaufleistungKmMls = new XRecordString();     //3
        private XRecordString m_VehicleConditionCode1 = new XRecordString(); //1
        private XRecordString m_RepairReleaseCode = new XRecordString();     //1
        private XRecordString m_RepairDuration = new XRecordString();        //10
        private XRecordString m_ImpactAreaCode1_3 = new XRecordString();     //3
        private XRecordString m_Motorart = new XRecordString();              //10
        private XRecordString m_KBAKey = new XRecordString();                //7
        private XRecordString m_VehicleConditionCode2_3 = new XRecordString(); //2
        private XRecordString m_ImpactAreaCode4_5 = new XRecordString();     //2

        /// <summary>
        /// Widths by position, used in the same order by GetFromString and GetStringFromData, so an
        /// entry cannot be added or moved without changing both. The 23 widths add up to 128. The
        /// first five (2+4+1+2+1) make a 10-character header, so claimReference spans offsets 10 to
        /// 29 and inspectionDate spans 30 to 39.
        /// </summary>
        private static int[] LengthLookup = new int[]
        {
            2,
            4,
            1,
            2,
            1,
            20,
            10,
            10,
            2,
            10,
            10,
            10,
            1,
            6,
            3,
            1,
            1,
            10,
            3,
            10,
            7,
            2,
            2
        };

        /// <summary>
        /// Maps PAD to object
        /// </summary>
        /// <param name="Mapper"></param>
        public override void MapDoc(XRecordMapper Mapper)
        {

            // Both conditions must hold: when writing, or when the PadMigration flag is missing
            // from MapOptions, the method does nothing and no claim or vehicle value changes.
            if (Mapper.IsReading &&
            (Mapper.MapOptions & XRecordMapOptionsEnum.PadMigration) == XRecordMapOptionsEnum.PadMigration)
            {
                // TryParseExact tries these formats in turn. DateTimeStyles.None allows no extra
                // whitespace, so only the formats with leading spaces can match blank-padded
                // values of exactly that length. With a null provider, the current culture decides
                // the century of two-digit years.
                string[] padDateFormats = new string[] 
                { "ddMMyy",
                  "dd.MM.yy",
                  "ddMMyyyy",
                  "dd.MM.yyyy", 
                  "    yy",
                  "  MMyy",
                  "yy",
                  "MM.yy"};

                Claim claim = Mapper.Claim;
                claim.ClaimReferenceNumber = this.claimReference.Value;
                DateTime res;
                // A value that matches none of the formats leaves DateOfInspection unchanged.
                if (DateTime.TryParseExact(this.inspectionDate.Value, padDateFormats, null, System.Globalization.DateTimeStyles.None, out res))
                    claim.DateOfInspection = res;
                // Unlike the inspection date, the outcome is recorded either way: a failed parse
                // sets DateOfIncidentTBA to true and a successful one clears it.
                if (DateTime.TryParseExact(this.accidentDate.Value, padDateFormats, null, System.Globalization.DateTimeStyles.None, out res))
                {
                    claim.DateOfIncident = res;
                    claim.DateOfIncidentTBA = false;
                }
                else
                    claim.DateOfIncidentTBA = true;

                // The first-registration date goes to the vehicle, not the claim; an unparseable
                // value leaves VehicleRegistrationDate as it was.
                if (DateTime.TryParseExact(this.firstRegDate.Value, padDateFormats, null, System.Globalization.DateTimeStyles.None, out res))
                    Mapper.Vehicle.VehicleRegistrationDate = res;
                int tempRepair = 0; //copying repair est to claim object
                // Only whole numbers parse: "12" becomes 12.0 in RepairEstDuration, while "1.5",
                // blanks or text fail and leave the estimate unchanged.
                if (int.TryParse(this.m_RepairDuration.Value, out tempRepair))
                    Mapper.Claim.RepairEstDuration = Convert.ToDouble(tempRepair);
            }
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
                // m_Gate is not declared in this class and comes from XRecordBase; each value is
                // passed to AsString with the width at the matching LengthLookup index.
                strbuf.Append(base.AsString(this.m_RecID, LengthLookup[0]));
                strbuf.Append(base.AsString(this.m_Filler, LengthLookup[1]));
                strbuf.Append(base.AsString(this.m_Gate, LengthLookup[2]));
                strbuf.Append(base.AsString(this.m_SubType, LengthLookup[3]));
                // m_Filler is written a second time, into the one-character slot, so both filler
                // positions come from the same field.
                strbuf.Append(base.AsString(this.m_Filler, LengthLookup[4]));
                strbuf.Append(base.AsString(this.claimReference, LengthLookup[5]));
                strbuf.Append(base.AsString(this.inspectionDate, LengthLookup[6]));
                strbuf.Append(base.AsString(this.accidentDate, LengthLookup[7]));
                strbuf.Append(base.AsString(this.previousNumber, LengthLookup[8]));
                strbuf.Append(base.AsString(this.firstRegDate, LengthLookup[9]));
                strbuf.Append(base.AsString(this.nextMainInspection, LengthLookup[10]));
                strbuf.Append(base.AsString(this.nextExhaustGasInspection, LengthLookup[11]));
                strbuf.Append(base.AsString(this.performanceCode, LengthLookup[12]));
                strbuf.Append(base.AsString(this.overallPerformance, LengthLookup[13]));
                strbuf.Append(base.AsString(this.m_LaufleistungKmMls, LengthLookup[14]));
                strbuf.Append(base.AsString(this.m_VehicleConditionCode1, LengthLookup[15]));
                strbuf.Append(base.AsString(this.m_RepairReleaseCode, LengthLookup[16]));
                strbuf.Append(base.AsString(this.m_RepairDuration, LengthLookup[17]));
                strbuf.Append(base.AsString(this.m_ImpactAreaCode1_3, LengthLookup[18]));
                strbuf.Append(base.AsString(this.m_Motorart, LengthLookup[19]));
                strbuf.Append(base.AsString(this.m_KBAKey, LengthLookup[20]));
                strbuf.Append(base.AsString(this.m_VehicleConditionCode2_3, LengthLookup[21]));
                strbuf.Append(base.AsString(this.m_ImpactAreaCode4_5, LengthLookup[22]));
            }
            catch (Exception exc)
            {
                // Any failure while formatting is rethrown as XRecordMapperException, naming the
                // concrete record type and keeping the original as the inner exception.
                throw new XRecordMapperException("Exception mapping " + GetType().Name, exc);
            }

            return strbuf.ToString();
        }

        /// <summary>
        /// Load only forwards to GetFromString and maps nothing into the claim; MapDoc must be
        /// called afterwards for the parsed values to reach it.
        /// </summary>
        public override void Load(string xRecDataString)
        {
            this.GetFromString(xRecDataString);
        }

        private void GetFromString(string data)
        {
            string data1 = data;
            try
            {
                // data1 is passed by ref, so each ReadString call continues where the previous one
                // stopped, and the calls must stay in LengthLookup order.
                m_RecID = XRecordString.ReadString(ref data1, LengthLookup[0]);
                m_Filler = XRecordString.ReadString(ref data1, LengthLookup[1]);
                m_Gate = XRecordString.ReadString(ref data1, LengthLookup[2]);
                m_SubType = XRecordString.ReadString(ref data1, LengthLookup[3]);
                // This second read of m_Filler replaces the four-character value read at index 1
                // with the one-character field at index 4.
                m_Filler = XRecordString.ReadString(ref data1, LengthLookup[4]);
                this.claimReference = XRecordString.ReadString(ref data1, LengthLookup[5]);
                this.inspectionDate = XRecordString.ReadString(ref data1, LengthLookup[6]);
                this.accidentDate = XRecordString.ReadString(ref data1, LengthLookup[7]);
                this.previousNumber = XRecordString.ReadString(ref data1, LengthLookup[8]);
                this.firstRegDate = XRecordString.ReadString(ref data1, LengthLookup[9]);
                this.nextMainInspection = XRecordString.ReadString(ref data1, LengthLookup[10]);
                this.nextExhaustGasInspection = XRecordString.ReadString(ref data1, LengthLookup[11]);
                this.performanceCode = XRecordString.ReadString(ref data1, LengthLookup[12]);
                this.overallPerformance = XRecordString.ReadString(ref data1, LengthLookup[13]);
                m_LaufleistungKmMls = XRecordString.ReadString(ref data1, LengthLookup[14]);
                m_VehicleConditionCode1 = XRecordString.ReadString(ref data1, LengthLookup[15]);
                m_RepairReleaseCode = XRecordString.ReadString(ref data1, LengthLookup[16]);
                m_RepairDuration = XRecordString.ReadString(ref data1, LengthLookup[17]);
                m_ImpactAreaCode1_3 = XRecordString.ReadString(ref data1, LengthLookup[18]);
                m_Motorart = XRecordString.ReadString(ref data1, LengthLookup[19]);
                m_KBAKey = XRecordString.ReadString(ref data1, LengthLookup[20]);
                m_VehicleConditionCode2_3 = XRecordString.ReadString(ref data1, LengthLookup[21]);
                m_ImpactAreaCode4_5 = XRecordString.ReadString(ref data1, LengthLookup[22]);

            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Mapping " + GetType().Name, e);
            }
        }

        /// <summary>
        /// The method or operation is not implemented.
        /// </summary>
        public override List<string> GetListStringFromData()
        {
            // Not supported for this record: any caller gets a plain System.Exception.
            throw new System.Exception("The method or operation is not implemented.");
        }
    }
}
