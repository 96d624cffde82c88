/*
 * Converts a four-field fixed-width record to and from text. While the mapper is reading, each
 * record becomes a new Extra in Mapper.Extra_List. Reading and writing walk LengthLookup in the
 * same order, and MapDoc copies the description, labour text and amount onto the Extra's
 * attributes.
 */
using System;
using System.Text;
using System.Collections.Generic;

using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
	internal class XRecord80 : XRecordBase
	{
		#region Declarations

		public XRecordString recID;
		public XRecordString descriptionText;
		public XRecordString labourText;
		public XRecordDouble extraAmount;

		/// <summary>
		/// Widths for recID, descriptionText, labourText and extraAmount, adding up to 49
		/// characters.
		/// </summary>
		int[] LengthLookup = { 2, 20, 18, 9 };
 
		#endregion

		public XRecord80() 
		{
			recID = new XRecordString();
			descriptionText = new XRecordString();
			labourText = new XRecordString();
			extraAmount = new XRecordDouble();
		}

		#region IRecord Members

		public override void Load(String X80Record)
		{
			GetFromString(X80Record);
		}
		private void  GetFromString(String XRecord)
		{
			String XRecGlobalString = @XRecord;
			try
			{
                recID = XRecordString.ReadString(ref XRecGlobalString, LengthLookup[0]);
                descriptionText = XRecordString.ReadString(ref XRecGlobalString, LengthLookup[1]);
                labourText = XRecordString.ReadString(ref XRecGlobalString, LengthLookup[2]);
				// extraAmount is the only numeric field, and the reader and the writer both give
				// it the argument 2.
				extraAmount = XRecordDouble.ReadSignDoubleND(ref XRecGlobalString, LengthLookup[3], 2);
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
                XRecord.Append(AsString(descriptionText, LengthLookup[1]));
                XRecord.Append(AsString(labourText, LengthLookup[2]));
                XRecord.Append(SignDoubleNDAsString(extraAmount, LengthLookup[3], 2, '0'));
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
                // Writing maps nothing. Each reading call appends one Extra, built in full before
                // it is added, so a failed DDX leaves Extra_List as it was. recID is not copied to
                // the Extra.
                if (Mapper.IsReading)
                {
                    Extra E1 = new Extra();
                    DDX(descriptionText, E1.Attributes["DescriptionText"], Mapper.IsReading);
                    DDX(labourText, E1.Attributes["LabourText"], Mapper.IsReading);
                    DDX(extraAmount, E1.Attributes["Amount"], Mapper.IsReading);

                    Mapper.Extra_List.Add(E1);
                }
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Mapping Document in XRec_80.cs", e);
            }
        }

        public override List<String> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

    }
}
