/*
 * Maps the G0 record. Its only document content is a scratch-resistant flag on a full model,
 * carried as a two-character code in the internal options field, plus two capture fields set from
 * configuration on write. Load splits a line by LengthLookup, whose widths match the start and
 * offset table, and GetStringFromData rebuilds the line. MapDoc converts between these fields and
 * the model.
 */
using System;
using System.Text;
using Nest = Garvidor.Enterprise.Entities;
using Garvidor.Common;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    internal class XRecord_PadG0 : XRecordBase
    {
        private XRecordString recID = new XRecordString();
        private XRecordString filler = new XRecordString();
        private XRecordString recPos = new XRecordString();
        private XRecordString ut = new XRecordString();
        private XRecordString avCodes = new XRecordString();
        private XRecordString rf = new XRecordString();
        /// <summary>
        /// The two RF values are read and written with 2 as the decimal-count argument and are
        /// written zero-padded to their width.
        /// </summary>
        private XRecordDouble rfValue = new XRecordDouble();
        private XRecordString rf2 = new XRecordString();
        private XRecordDouble rfValue2 = new XRecordDouble();
        private XRecordString avCodesInternal = new XRecordString();
        private XRecordString captGraphData = new XRecordString();
        private XRecordString captSoftVersion = new XRecordString();

        // Field Name            Start  Offset
        //
        // Record Identifier:    1      2
        // Filler:               3      4
        // Record Pos:           7      1
        // UT (HPV):             8      2
        // Garvidor Options:      10     12
        // RF (HPV):             22     2
        // RF:                   24     10
        // RF 2 (HPV):           34     2
        // RF 2:                 36     10
        // Internal Options:     46     12
        // Capt Graph data:      58     1
        // Capt SoftwareVersion: 59     3

        private int[] LengthLookup = {2, 4, 1, 2, 12, 2, 10, 2, 10, 12, 1, 3};



        public override void Load(string XG_G0Record)
        {
            GetFromString(XG_G0Record);
        }

        /// <summary>
        /// Fields are consumed from the front of the working copy in table order; the widths add up
        /// to 61 columns.
        /// </summary>
        private void GetFromString(string XRecord)
        {
            string TempString = XRecord; 
            try
            {
                recID = XRecordString.ReadString(ref TempString, LengthLookup[0]);
                filler = XRecordString.ReadString(ref TempString, LengthLookup[1]);
                recPos = XRecordString.ReadString(ref TempString, LengthLookup[2]);  
                ut = XRecordString.ReadString(ref TempString, LengthLookup[3]);
                avCodes = XRecordString.ReadString(ref TempString, LengthLookup[4]);
                rf = XRecordString.ReadString(ref TempString, LengthLookup[5]);
                rfValue = XRecordDouble.ReadDoubleND(ref TempString, LengthLookup[6], 2);
                rf2 = XRecordString.ReadString(ref TempString, LengthLookup[7]);
                rfValue2 = XRecordDouble.ReadDoubleND(ref TempString, LengthLookup[8], 2);
                avCodesInternal = XRecordString.ReadString(ref TempString, LengthLookup[9]);
                captGraphData = XRecordString.ReadString(ref TempString, LengthLookup[10]);
                captSoftVersion = XRecordString.ReadString(ref TempString, LengthLookup[11]);
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping " + GetType().Name, ex);
            }
        }

        /// <summary>
        /// The header fields use explicit padding characters: '0' for the record id and spaces for
        /// the filler and position. The two doubles are zero-padded.
        /// </summary>
        public override string GetStringFromData()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append(StringAsString(recID, LengthLookup[0], '0'));
                sb.Append(StringAsString(filler, LengthLookup[1], ' '));
                sb.Append(StringAsString(recPos, LengthLookup[2], ' '));                
                sb.Append(AsString(ut, LengthLookup[3]));
                sb.Append(AsString(avCodes, LengthLookup[4]));
                sb.Append(AsString(rf, LengthLookup[5]));
                sb.Append(DoubleAsString(rfValue, LengthLookup[6], 2, '0'));
                sb.Append(AsString(rf2, LengthLookup[7]));
                sb.Append(DoubleAsString(rfValue2, LengthLookup[8], 2, '0'));
                sb.Append(AsString(avCodesInternal, LengthLookup[9]));
                sb.Append(AsString(captGraphData, LengthLookup[10]));
                sb.Append(AsString(captSoftVersion, LengthLookup[11]));
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Exception mapping " + GetType().Name, ex);
            }
            return sb.ToString();
        }

        public override void MapDoc(XRecordMapper Mapper)
        {
            try
            {
                DDX(recID, "G0");
                DDX(filler, "");
                DDX(recPos, "2");

                if (Mapper.IsReading)
                {
                    Nest.FullModel FMod = (Nest.FullModel)Mapper.Model;
                    // The flag is cleared before scanning, so it ends up true only when the code
                    // is found in this record.
                    FMod.AZTAddScratchResist = false;

                    if ((Mapper.Model != null) && (Mapper.Model is Nest.FullModel))
                    {
                        // Scans the internal options in aligned two-character pairs. For example,
                        // "ABNL" gives "AB" then "NL" and sets the flag, while "ANL" gives "AN"
                        // and then stops because only one character remains.
                        System.IO.TextReader tr = new System.IO.StringReader(avCodesInternal.Value);
                        Char[] buffer = new Char[2];
                        int offset = 0;

                        while (tr.Read(buffer, 0, 2) == 2)
                        {
                            if (new String(buffer) == "NL")
                            {
                                FMod.AZTAddScratchResist = true;
                                break;
                            }
                            offset += 2;
                        }
                    }
                }
                else //Making G0 string
                {
                    // Writing assumes the model is a FullModel; the cast throws otherwise, and the
                    // error is reported as a mapping error for this record.
                    Nest.FullModel FModel = (Nest.FullModel)Mapper.Model;

                    // On write, the code is emitted only when the attribute has a value that
                    // bool.Parse reads as true. A null attribute or a false value leaves the field
                    // empty.
                    if (FModel.Attributes["AZTAddScratchResist"].Value != null)
                    {
                        if (bool.Parse(FModel.Attributes["AZTAddScratchResist"].Value.ToString()))
                            DDX(avCodesInternal, "NL");
                        else
                            DDX(avCodesInternal, "");
                    }
                    else
                        DDX(avCodesInternal, "");

                    // ForceDTBinAPS defaults to true, in which case both capture fields get fixed
                    // values; when it is false they are left as constructed.
                    bool forceDTBinAPS = ConfigManager.GetBoolean("ForceDTBinAPS", true);
                    if (forceDTBinAPS)
                    {
                        DDX(captGraphData, "D");
                        DDX(captSoftVersion, "282");
                    }
                }
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping Document in XRecord_PadG0.cs", ex);
            }
        }

        public override System.Collections.Generic.List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
