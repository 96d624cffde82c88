/*
 * Handles a seven-character record made of a two-character ID, a four-character filler and a
 * one-character position value. Fields are read and written in that order. MapDoc pairs them with
 * the fixed values "G0", an empty string and "2".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garvidor.Enterprise.Mappers;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;


namespace Garvidor.Enterprise.Mappers
{
    class XRecordG0 : XRecordBase
    {
        private XRecordString recID;
        private XRecordString filler;
        private XRecordString recPos;

        public const int MAX_G0_SECTIONS = 10;
        private int[] LengthLookup =
		{
			2,
			4,
			1
		};
        private int[] SectionLookup =
		{
			12
		};

        public XRecordG0()
        {
            recID = new XRecordString();
            filler = new XRecordString();
            recPos = new XRecordString();
        }



        public override void Load(string XG_G0Record)
        {
            GetFromString(XG_G0Record);
        }

        private void GetFromString(string XRecord)
        {
            try
            {
                // Each read uses the next LengthLookup width: 2, then 4, then 1.
                recID = XRecordString.ReadString(ref XRecord, LengthLookup[0]);
                filler = XRecordString.ReadString(ref XRecord, LengthLookup[1]);
                recPos = XRecordString.ReadString(ref XRecord, LengthLookup[2]);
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
                // StringAsString takes the fill character as its third argument: '0' for the ID
                // and a space for the filler and position.
                sb.Append(StringAsString(recID, LengthLookup[0], '0'));
                sb.Append(StringAsString(filler, LengthLookup[1], ' '));
                sb.Append(StringAsString(recPos, LengthLookup[2], ' '));
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Exception mapping " + GetType().Name, ex);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Unlike the other records, this MapDoc does not check Mapper.IsReading, so the three
        /// pairings run whichever way the mapper is going.
        /// </summary>
        public override void MapDoc(XRecordMapper Mapper)
        {

            try
            {
                DDX(recID, "G0");
                DDX(filler, "");
                DDX(recPos, "2");
            }
            catch (Exception ex)
            {
                // The message names the record file rather than the runtime type.
                throw new XRecordMapperException("Mapping Document in XRec_G0.cs", ex);
            }
        }

        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

}
