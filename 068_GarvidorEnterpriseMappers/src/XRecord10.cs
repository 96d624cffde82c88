/*
 * Maps one fixed-width text record of fourteen fields to and from the calculation data held by an
 * XRecordMapper. Load slices an input line into the typed fields using the widths in LengthLookup.
 * GetStringFromData rebuilds a line with the same layout. MapDoc exchanges the fields with
 * Mapper.Calculation, in the direction set by Mapper.IsReading. Failures in each of the three are
 * rethrown as XRecordMapperException, with the original exception kept as the inner one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
    class XRecord10 : XRecordBase
    {
        public XRecordString recID;
        public XRecordString assessmentNumber;
        public XRecordInt controlGlassCalcIndex;
        public XRecordInt optimised;
        public XRecordDate controlPartPriceDate;
        public XRecordString controlClassRelease;
        public XRecordString controlCustomerNumber;
        public XRecordString controlTerminalID;
        public XRecordInt controlInputPositions;
        public XRecordInt controlPaintTimeBasis;
        public XRecordInt controlErrorCode;
        public XRecordDate controlCalculationDate;
        public XRecordString controlOptionCodeOrError;
        public XRecordInt controlNonPaintTimeBasis;

        /// <summary>
        /// Field widths in characters, in the order the fields are read and written. The fourteen
        /// widths add up to 139, so a complete record is 139 characters long. Load and
        /// GetStringFromData both index this table, so changing one width moves every later field
        /// in both directions.
        /// </summary>
        int[] LengthLookup = { 2, 10, 1, 1, 6, 3, 6, 8, 4, 4, 4, 6, 80, 4 };

        public XRecord10()
        {
            recID = new XRecordString();
            assessmentNumber = new XRecordString();
            controlGlassCalcIndex = new XRecordInt();
            optimised = new XRecordInt();
            controlPartPriceDate = new XRecordDate();
            controlClassRelease = new XRecordString();
            controlCustomerNumber = new XRecordString();
            controlTerminalID = new XRecordString();
            controlInputPositions = new XRecordInt();
            controlPaintTimeBasis = new XRecordInt();
            controlErrorCode = new XRecordInt();
            controlCalculationDate = new XRecordDate();
            controlOptionCodeOrError = new XRecordString();
            controlNonPaintTimeBasis = new XRecordInt();
        }

        public override void Load(String X10Record)
        {
            GetFromString (X10Record);
        }

        /// <summary>
        /// Each Read call takes its field from the front of inString and cuts the consumed
        /// characters off through the ref argument, so these calls must keep LengthLookup's order.
        /// String and int readers shorten a final short field instead of failing. ReadDate,
        /// however, needs six characters left, so a record cut off before a date field throws here.
        /// Digits that do not parse throw as well.
        /// </summary>
        void GetFromString(string XRecord)
        {
            String inString = XRecord;
            try
            {
                recID = XRecordString.ReadString(ref inString, LengthLookup[0]);
                assessmentNumber = XRecordString.ReadString(ref inString, LengthLookup[1]);
                controlGlassCalcIndex = XRecordInt.ReadInt(ref inString, LengthLookup[2]);
                optimised = XRecordInt.ReadInt(ref inString, LengthLookup[3]);
                controlPartPriceDate = XRecordDate.ReadDate(ref inString, LengthLookup[4]);
                controlClassRelease = XRecordString.ReadString(ref inString, LengthLookup[5]);
                controlCustomerNumber = XRecordString.ReadString(ref inString, LengthLookup[6]);
                controlTerminalID = XRecordString.ReadString(ref inString, LengthLookup[7]);
                controlInputPositions = XRecordInt.ReadInt(ref inString, LengthLookup[8]);
                controlPaintTimeBasis = XRecordInt.ReadInt(ref inString, LengthLookup[9]);
                controlErrorCode = XRecordInt.ReadInt(ref inString, LengthLookup[10]);
                controlCalculationDate = XRecordDate.ReadDate(ref inString, LengthLookup[11]);
                controlOptionCodeOrError = XRecordString.ReadString(ref inString, LengthLookup[12]);
                controlNonPaintTimeBasis = XRecordInt.ReadInt(ref inString, LengthLookup[13]);
            }
            catch(Exception e)
            {
                throw new XRecordMapperException("Mapping " + GetType().Name, e);
            }
        }

        /// <summary>
        /// Writes the fields in the same order and at the same widths that Load reads them. The
        /// filler is a space for the strings and the two one-character ints, and '0' for the dates
        /// and the other ints.
        /// </summary>
        public override String GetStringFromData()
        {
            StringBuilder strOut = new StringBuilder();
            
            try
            {
                strOut.Append(AsString(recID, LengthLookup[0], ' '));
                strOut.Append(AsString(assessmentNumber, LengthLookup[1], ' '));
                strOut.Append(AsString(controlGlassCalcIndex, LengthLookup[2], ' '));
                strOut.Append(AsString(optimised, LengthLookup[3], ' '));
                strOut.Append(AsString(controlPartPriceDate, LengthLookup[4], '0'));
                strOut.Append(AsString(controlClassRelease, LengthLookup[5], ' '));
                strOut.Append(AsString(controlCustomerNumber, LengthLookup[6], ' '));
                strOut.Append(AsString(controlTerminalID, LengthLookup[7], ' '));
                strOut.Append(AsString(controlInputPositions, LengthLookup[8], '0'));
                strOut.Append(AsString(controlPaintTimeBasis, LengthLookup[9], '0'));
                strOut.Append(AsString(controlErrorCode, LengthLookup[10], '0'));
                strOut.Append(AsString(controlCalculationDate, LengthLookup[11], '0'));
                strOut.Append(AsString(controlOptionCodeOrError, LengthLookup[12], ' '));
                strOut.Append(AsString(controlNonPaintTimeBasis, LengthLookup[13], '0'));
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Exception mapping " + GetType().Name, e);
            }
            return strOut.ToString();
        }

        public override void MapDoc(XRecordMapper Mapper)
        {
            try
            {
                // The record id is paired with the literal "10" rather than with a calculation
                // attribute.
                DDX(recID, "10");

                DDX_Optimised(Mapper);
                DDX(controlPartPriceDate, Mapper.Calculation.Attributes["PartPriceDate"], Mapper.IsReading);
                if (Mapper.IsReading)
                {
                    Mapper.Calculation.ClassRelease = Convert.ToDouble(controlClassRelease.Value);
                }
                else
                {
                    DDX(controlClassRelease, Mapper.Calculation.Attributes["ClassRelease"], Mapper.IsReading);
                }

                // In read mode the loaded value is discarded and Mapper.LKP_PaintUnits is used
                // before the clamp and DDX.
                if (Mapper.IsReading)
                {
                    controlPaintTimeBasis.Value = Mapper.LKP_PaintUnits;
                    
                }
                // Values below 10 are raised to 10 in both modes: 6 becomes 10, while 12 stays 12.
                // After DDX the clamp runs again only when writing, so in that mode the field
                // never leaves MapDoc below 10.
                if (controlPaintTimeBasis.Value < 10)
                    controlPaintTimeBasis.Value = 10;
                DDX(controlPaintTimeBasis, Mapper.Calculation.Attributes["PaintTimeBasis"], Mapper.IsReading);
                if (!Mapper.IsReading && controlPaintTimeBasis.Value < 10)
                    controlPaintTimeBasis.Value = 10;

                // MapDoc does not touch assessmentNumber, controlGlassCalcIndex,
                // controlCustomerNumber, controlTerminalID or controlInputPositions, so they keep
                // what Load or the constructor gave them.
                DDX(controlErrorCode, Mapper.Calculation.Attributes["ErrorCode"], Mapper.IsReading);
                DDX(controlCalculationDate, Mapper.Calculation.Attributes["CalculationDate"], Mapper.IsReading);
                DDX(controlOptionCodeOrError, Mapper.Calculation.Attributes["ErrorOptionCode"], Mapper.IsReading);
                DDX(controlNonPaintTimeBasis, Mapper.Calculation.Attributes["NonPaintTimeBasis"], Mapper.IsReading);
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Mapping XRec_10", e);
            }
        }

        private void DDX_Optimised(XRecordMapper Mapper)
        {
            DDX_Enum(Mapper, optimised, Mapper.Calculation.Attributes["CalculationType"], typeof(CalculationTypeEnum));
        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
