/*
 * Converts an eight-field fixed-width record to and from text. While the mapper is reading, each
 * loaded record becomes a new ValidPart appended to Mapper.ValidPart_List. GetFromString and
 * GetStringFromData walk the fields in the same order using the widths in LengthLookup, and MapDoc
 * copies the fields onto ValidPart attributes.
 */
using System;
using System.Text;
using System.Collections.Generic;

using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
	internal class XRecord70 : XRecordBase
	{
		#region Declarations

		/// <summary>
		/// Public fields, each replaced by a newly read instance when Load runs.
		/// </summary>
		public XRecordString recID;
		public XRecordInt codeNumber;
		public XRecordString description;
		public XRecordString number;
		public XRecordDouble priceAmt;
		public XRecordString priceIndicator;
		public XRecordDouble priceChangeAmt;
        public XRecordInt bettermentDeductionPcnt;

        /// <summary>
        /// Widths in record order, adding up to 61 characters: recID, codeNumber, description,
        /// number, priceAmt, priceIndicator, priceChangeAmt, bettermentDeductionPcnt.
        /// </summary>
        int[] LengthLookup = { 2, 4, 20, 18, 9, 1, 5, 2 };
 
		#endregion

		public XRecord70() 
		{
			recID = new XRecordString();
			codeNumber = new XRecordInt();
			description = new XRecordString();
			number = new XRecordString();
			priceAmt = new XRecordDouble();
			priceIndicator = new XRecordString();
			priceChangeAmt = new XRecordDouble();
            bettermentDeductionPcnt = new XRecordInt();
		}

		#region IRecord Members

		public override void Load(String X70Record)
		{
			GetFromString(X70Record);
		}
		/// <summary>
		/// codeNumber and bettermentDeductionPcnt use ReadInt rather than the signed double reader
		/// used for the two amounts; the writer pads both with '0'.
		/// </summary>
		private void  GetFromString(String XRecord)
		{
			String XRecGlobalString = @XRecord;
			try
			{
                recID = XRecordString.ReadString(ref XRecGlobalString, LengthLookup[0]);
                codeNumber = XRecordInt.ReadInt(ref XRecGlobalString, LengthLookup[1]);
                description = XRecordString.ReadString(ref XRecGlobalString, LengthLookup[2]);
                number = XRecordString.ReadString(ref XRecGlobalString, LengthLookup[3]);
				priceAmt = XRecordDouble.ReadSignDoubleND(ref XRecGlobalString, LengthLookup[4], 2);
                priceIndicator = XRecordString.ReadString(ref XRecGlobalString, LengthLookup[5]);
				priceChangeAmt = XRecordDouble.ReadSignDoubleND(ref XRecGlobalString, LengthLookup[6], 2);
                bettermentDeductionPcnt = XRecordInt.ReadInt(ref XRecGlobalString, LengthLookup[7]);
			}
			catch (Exception e)
			{
				throw new XRecordMapperException("Mapping " + GetType().Name, e);
			}
		}

        public override String GetStringFromData()
        {
            StringBuilder XRecord = new StringBuilder();
            try
            {
                XRecord.Append(AsString(recID, LengthLookup[0]));
                XRecord.Append(AsString(codeNumber, LengthLookup[1], '0'));
                XRecord.Append(AsString(description, LengthLookup[2]));
                XRecord.Append(AsString(number, LengthLookup[3]));
                XRecord.Append(SignDoubleNDAsString(priceAmt, LengthLookup[4], 2, '0'));
                XRecord.Append(AsString(priceIndicator, LengthLookup[5]));
                XRecord.Append(SignDoubleNDAsString(priceChangeAmt, LengthLookup[6], 2, '0'));
                XRecord.Append(AsString(bettermentDeductionPcnt, LengthLookup[7], '0'));
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Exception mapping " + GetType().Name, e);
            }
            return XRecord.ToString();
        }

        public override void MapDoc(XRecordMapper Mapper)
        {
            try
            {
                // Nothing is mapped when writing, so GetStringFromData only emits what Load
                // stored. Each reading call adds exactly one ValidPart, so mapping the same record
                // twice adds two.
                if (Mapper.IsReading)
                {
                    ValidPart V1 = new ValidPart();
                    // recID is not mapped; codeNumber goes to the GuideNumber attribute and number
                    // to PartNumber.
                    DDX(codeNumber, V1.Attributes["GuideNumber"], Mapper.IsReading);
                    DDX(description, V1.Attributes["DescriptionText"], Mapper.IsReading);
                    DDX(number, V1.Attributes["PartNumber"], Mapper.IsReading);
                    DDX(priceAmt, V1.Attributes["Amount"], Mapper.IsReading);
                    DDX(priceIndicator, V1.Attributes["AmountIndicator"], Mapper.IsReading);
                    DDX(priceChangeAmt, V1.Attributes["ChangeAmount"], Mapper.IsReading);
                    DDX(bettermentDeductionPcnt, V1.Attributes["BettermentDeductionPcnt"], Mapper.IsReading);

                    // The part is added only after all its attributes are set, so a failure
                    // part-way leaves the list unchanged and is rethrown as
                    // XRecordMapperException.
                    Mapper.ValidPart_List.Add(V1);
                }
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Mapping Document in XRec_70.cs", e);
            }
        }

        public override List<String> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

    }
}
