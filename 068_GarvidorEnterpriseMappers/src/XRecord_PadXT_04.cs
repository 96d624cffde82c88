/*
 * Handles the 106-character XT record with subtype 04, which holds a tyre size, five tread depths,
 * a tyre-condition text and an average mileage. Load splits the text by LengthLookup, reading the
 * tread depths as doubles, and GetStringFromData writes them back with the matching formatter.
 * MapDoc sets the header constants and exchanges the tread depths through DDX_Tyre unless the
 * mapper marks the tyres as CVTyres. It then passes the condition text to DDX_TyreCondition and
 * DDX_ConditionRemarks.
 */
using System;
using System.Collections.Generic;
using Garvidor.Enterprise.Mappers;
using Garvidor.Enterprise.Entities;
using System.Text;

namespace Garvidor.Enterprise.Mappers
{
    internal class XRecord_PadXT_04 : XRecordBase
    {
        private XRecordString m_RecID = new XRecordString();                   //2
        private XRecordString m_Filler = new XRecordString();                  //4
        private XRecordString m_SubType = new XRecordString();                  //2
        private XRecordString m_Filler1 = new XRecordString();                 //1

        private XRecordString m_TyreDimension = new XRecordString();           //30
        /// <summary>
        /// The five tread depths are XRecordDouble values, each three characters wide. The read and
        /// the write both pass 1 as the extra argument, so those two calls must change together.
        /// </summary>
        private XRecordDouble m_TypreTreadDepthLeftFront = new XRecordDouble();//3
        private XRecordDouble m_TyreTreadDepthRightFront = new XRecordDouble();//3
        private XRecordDouble m_TyreTreadDepthLeftRear = new XRecordDouble();//3
        private XRecordDouble m_TyreTreadDepthRightRear = new XRecordDouble();//3
        private XRecordDouble m_TyreTreadDepthSpareTyre = new XRecordDouble();//3
        private XRecordString m_Filler2 = new XRecordString();           //15
        private XRecordString m_TyreCondition = new XRecordString();           //30
        private XRecordString m_AverageMilage = new XRecordString();           //6

        /// <summary>
        /// Widths by position: a 10-character header, 30 for the tyre dimension, 3 for each of the
        /// five depths, 15 of filler, 30 of condition and 6 of mileage, 106 in all. The left-front
        /// depth therefore sits at offsets 40 to 42.
        /// </summary>
        private static int[] LengthLookup = new int[]
        {
            2,
            4,
            1,
            2,
            1,
            30,
            3,
            3,
            3,
            3,
            3,
            15,
            30,
            6
        };

        /// <summary>
        /// Maps values to document
        /// </summary>
        /// <param name="mapper"></param>
        public override void MapDoc(XRecordMapper mapper)
        {
            try
            {
                DDX(m_RecID, "XT");
                DDX(m_Filler, "");
                DDX(m_Gate, "2");
                DDX(m_SubType, "04");

                // When mapper.CVTyres is set, none of the five depth fields is mapped, but the
                // condition text below still is.
                if (!mapper.CVTyres)
                {
                    // The second argument is 1 for the front pair, 2 for the rear pair and 0 for
                    // the spare; the position enum separates left, right and spare.
                    DDX_Tyre(TyrePositionEnum.LeftHandOuter, 1, m_TypreTreadDepthLeftFront, mapper);
                    DDX_Tyre(TyrePositionEnum.RightHandOuter, 1, m_TyreTreadDepthRightFront, mapper);
                    DDX_Tyre(TyrePositionEnum.LeftHandOuter, 2, m_TyreTreadDepthLeftRear, mapper);
                    DDX_Tyre(TyrePositionEnum.RightHandOuter, 2, m_TyreTreadDepthRightRear, mapper);
                    DDX_Tyre(TyrePositionEnum.Spare01, 0, m_TyreTreadDepthSpareTyre, mapper);
                }
                // The tyre-condition field feeds two mappings: the StdTyres vehicle check through
                // DDX_TyreCondition, and the remarks through DDX_ConditionRemarks with 1 as its
                // last argument.
                DDX_TyreCondition(mapper);
                DDX_ConditionRemarks(mapper, m_TyreCondition, 1);
            }
            catch (Exception exc)
            {
                throw new XRecordMapperException("Mapping Document in XRec_PadXT_04.cs", exc);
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
                strbuf.Append(base.AsString(this.m_RecID, LengthLookup[0]));
                strbuf.Append(base.AsString(this.m_Filler, LengthLookup[1]));
                strbuf.Append(base.AsString(this.m_Gate, LengthLookup[2]));
                strbuf.Append(base.AsString(this.m_SubType, LengthLookup[3]));
                strbuf.Append(base.AsString(m_Filler1, LengthLookup[4]));
                strbuf.Append(base.AsString(this.m_TyreDimension, LengthLookup[5]));
                // Depths go through DoubleNDAsString rather than AsString, with width 3, argument
                // 1 and a space as the padding character, mirroring ReadDoubleND in GetFromString.
                strbuf.Append(base.DoubleNDAsString(m_TypreTreadDepthLeftFront, LengthLookup[6], 1, ' '));
                strbuf.Append(base.DoubleNDAsString(m_TyreTreadDepthRightFront, LengthLookup[7], 1, ' '));
                strbuf.Append(base.DoubleNDAsString(m_TyreTreadDepthLeftRear, LengthLookup[8], 1, ' '));
                strbuf.Append(base.DoubleNDAsString(m_TyreTreadDepthRightRear, LengthLookup[9], 1, ' '));
                strbuf.Append(base.DoubleNDAsString(m_TyreTreadDepthSpareTyre, LengthLookup[10], 1, ' '));
                // MapDoc never sets m_Filler1, m_Filler2, m_TyreDimension or m_AverageMilage, so
                // they hold whatever Load read, or their newly created values.
                strbuf.Append(base.AsString(m_Filler2, LengthLookup[11]));
                strbuf.Append(base.AsString(this.m_TyreCondition, LengthLookup[12]));
                strbuf.Append(base.AsString(this.m_AverageMilage, LengthLookup[13]));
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
                // data1 is passed by ref, so each read continues where the last one stopped; the
                // order must match LengthLookup and GetStringFromData.
                m_RecID = XRecordString.ReadString(ref data1, LengthLookup[0]);
                m_Filler = XRecordString.ReadString(ref data1, LengthLookup[1]);
                m_Gate = XRecordString.ReadString(ref data1, LengthLookup[2]);
                m_SubType = XRecordString.ReadString(ref data1, LengthLookup[3]);
                m_Filler1 = XRecordString.ReadString(ref data1, LengthLookup[4]);
                m_TyreDimension = XRecordString.ReadString(ref data1, LengthLookup[5]);
                m_TypreTreadDepthLeftFront = XRecordDouble.ReadDoubleND(ref data1, LengthLookup[6], 1);
                m_TyreTreadDepthRightFront = XRecordDouble.ReadDoubleND(ref data1, LengthLookup[7], 1);
                m_TyreTreadDepthLeftRear = XRecordDouble.ReadDoubleND(ref data1, LengthLookup[8], 1);
                m_TyreTreadDepthRightRear = XRecordDouble.ReadDoubleND(ref data1, LengthLookup[9], 1);
                m_TyreTreadDepthSpareTyre = XRecordDouble.ReadDoubleND(ref data1, LengthLookup[10], 1);
                m_Filler2 = XRecordString.ReadString(ref data1, LengthLookup[11]);
                m_TyreCondition = XRecordString.ReadString(ref data1, LengthLookup[12]);
                m_AverageMilage = XRecordString.ReadString(ref data1, LengthLookup[13]);
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Mapping " + GetType().Name, e);
            }
        }

        /// <summary>
        /// When writing, the StdTyres check is always looked up and copied. When reading, this
        /// happens only if the condition field is not blank, so a blank field creates no vehicle
        /// check. A null result from GetOrCreateVehicleType skips the copy.
        /// </summary>
        private void DDX_TyreCondition(XRecordMapper mapper)
        {
            if (!mapper.IsReading || !m_TyreCondition.IsBlank)
            {
                VC_StringDesc vc = (VC_StringDesc)mapper.GetOrCreateVehicleType(VehicleCheckEnum.StdTyres, mapper.IsReading);
                if (vc != null)
                    DDX(m_TyreCondition, vc.Attributes["Description"], mapper.IsReading);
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
