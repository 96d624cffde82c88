/*
 * Maps an "XG"/"A9" fixed-width record holding tyre values and an axle count. Load slices 31
 * fields by LengthLookup, and GetStringFromData writes them back in the same order and at the same
 * widths. MapDoc exchanges the values with the mapper through DDX_Tyre and DDX_Axles. When
 * mapper.CVTyres is false, only the two fields for axle 2's outer positions are exchanged. When it
 * is true, the 24 spare and per-axle fields are exchanged instead. On writing, whichever group is
 * not exchanged is set to 99.9, and the axle count is stored as ten times the vehicle's value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
	internal class XRecordXG_A9: XRecordBase
	{
		/// <summary>
		/// Field widths in read and write order: the header is 2 + 4 + 1 + 2 = 9 characters,
		/// followed by 27 three-character numeric fields, so a full record is 9 + 81 = 90
		/// characters. Index n here is the width of the nth field read in GetFromString.
		/// </summary>
		private static int[] LengthLookup = new int[31]{2, 4, 1, 2, 3, 3, 
														  3, 3, 3, 3, 3, 3, 
														  3, 3, 3, 3, 3, 3, 
														  3, 3, 3, 3, 3, 3, 
														  3, 3, 3, 3, 3, 3, 
														  3};
		private XRecordString m_RecID = new XRecordString();
		private XRecordString m_Filler = new XRecordString();
		private XRecordString m_SubType = new XRecordString();
		/// <summary>
		/// The two fields written when mapper.CVTyres is false; on writing with CVTyres true they
		/// are set to 99.9.
		/// </summary>
		private XRecordDouble m_TyreDepthLHRO = new XRecordDouble();
		private XRecordDouble m_TyreDepthRHRO = new XRecordDouble();
		/// <summary>
		/// Holds the axle count multiplied by ten, or 999 when the vehicle's count is absent (see
		/// DDX_Axles).
		/// </summary>
		private XRecordInt m_AxleNumber = new XRecordInt();
		/// <summary>
		/// This field and the 23 after it make up the group exchanged only when mapper.CVTyres is
		/// true.
		/// </summary>
		private XRecordDouble m_TyresSpare2 = new XRecordDouble();
		private XRecordDouble m_TyresSpare3 = new XRecordDouble();
		private XRecordDouble m_TyresAxle1Left = new XRecordDouble();
		private XRecordDouble m_TyresAxle1Right = new XRecordDouble();
		private XRecordDouble m_TyresAxle2LeftOuter = new XRecordDouble();
		private XRecordDouble m_TyresAxle2LeftInner = new XRecordDouble();
		private XRecordDouble m_TyresAxle2RightInner = new XRecordDouble();
		private XRecordDouble m_TyresAxle2RightOuter = new XRecordDouble();
		private XRecordDouble m_TyresAxle3LeftOuter = new XRecordDouble();
		private XRecordDouble m_TyresAxle3LeftInner = new XRecordDouble();
		private XRecordDouble m_TyresAxle3RightInner = new XRecordDouble();
		private XRecordDouble m_TyresAxle3RightOuter = new XRecordDouble();
		private XRecordDouble m_TyresAxle4LeftOuter = new XRecordDouble();
		private XRecordDouble m_TyresAxle4LeftInner = new XRecordDouble();
		private XRecordDouble m_TyresAxle4RightInner = new XRecordDouble();
		private XRecordDouble m_TyresAxle4RightOuter = new XRecordDouble();
		private XRecordDouble m_TyresAxle5LeftOuter = new XRecordDouble();
		private XRecordDouble m_TyresAxle5LeftInner = new XRecordDouble();
		private XRecordDouble m_TyresAxle5RightInner = new XRecordDouble();
		private XRecordDouble m_TyresAxle5RightOuter = new XRecordDouble();
		private XRecordDouble m_TyresAxle6LeftOuter = new XRecordDouble();
		private XRecordDouble m_TyresAxle6LeftInner = new XRecordDouble();
		private XRecordDouble m_TyresAxle6RightInner = new XRecordDouble();
		private XRecordDouble m_TyresAxle6RightOuter = new XRecordDouble();

		public XRecordXG_A9() : base()
		{

		}

		public override string GetStringFromData()
		{

			StringBuilder data = new StringBuilder();
            try
            {

                data.Append(AsString(m_RecID, LengthLookup[0]));
                data.Append(AsString(m_Filler, LengthLookup[1]));
                data.Append(AsString(_sType, LengthLookup[2]));
                data.Append(AsString(m_SubType, LengthLookup[3]));
                // Every double field is written with the argument 1 and the fill character '0'.
                // GetFromString passes the same 1 to ReadDoubleND, so the text form round-trips
                // with the same layout.
                data.Append(DoubleNDAsString(m_TyreDepthLHRO, LengthLookup[4], 1, '0'));
                data.Append(DoubleNDAsString(m_TyreDepthRHRO, LengthLookup[5], 1, '0'));
                // The axle count is the only integer field, and it is written with '0' as the fill
                // character.
                data.Append(IntegerAsString_BlankUsesFillerChar(m_AxleNumber, LengthLookup[6], '0'));
                data.Append(DoubleNDAsString(m_TyresSpare2, LengthLookup[7], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresSpare3, LengthLookup[8], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle1Left, LengthLookup[9], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle1Right, LengthLookup[10], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle2LeftOuter, LengthLookup[11], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle2LeftInner, LengthLookup[12], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle2RightInner, LengthLookup[13], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle2RightOuter, LengthLookup[14], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle3LeftOuter, LengthLookup[15], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle3LeftInner, LengthLookup[16], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle3RightInner, LengthLookup[17], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle3RightOuter, LengthLookup[18], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle4LeftOuter, LengthLookup[19], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle4LeftInner, LengthLookup[20], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle4RightInner, LengthLookup[21], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle4RightOuter, LengthLookup[22], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle5LeftOuter, LengthLookup[23], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle5LeftInner, LengthLookup[24], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle5RightInner, LengthLookup[25], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle5RightOuter, LengthLookup[26], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle6LeftOuter, LengthLookup[27], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle6LeftInner, LengthLookup[28], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle6RightInner, LengthLookup[29], 1, '0'));
                data.Append(DoubleNDAsString(m_TyresAxle6RightOuter, LengthLookup[30], 1, '0'));
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Exception mapping " + this.GetType().Name, e);
            }

			return data.ToString();
		}//GetStringFromData

		public override void Load(string xRecDataString)
		{
			GetFromString(xRecDataString);
		}

		private void GetFromString(string data)
		{
			// The ID is read before the try block, so a failure here is not wrapped in
			// XRecordMapperException.
			m_RecID = XRecordString.ReadString(ref data, LengthLookup[0]);

			try
			{
				m_Filler = XRecordString.ReadString(ref data, LengthLookup[1]);
				_sType = XRecordString.ReadString(ref data, LengthLookup[2]);
				m_SubType = XRecordString.ReadString(ref data, LengthLookup[3]);
				m_TyreDepthLHRO = XRecordDouble.ReadDoubleND(ref data, LengthLookup[4], 1);
				m_TyreDepthRHRO = XRecordDouble.ReadDoubleND(ref data, LengthLookup[5], 1);
				// The axle count lies between the two depth fields and the spare fields, matching
				// its position in GetStringFromData.
				m_AxleNumber = XRecordInt.ReadInt(ref data, LengthLookup[6]);
				m_TyresSpare2 = XRecordDouble.ReadDoubleND(ref data, LengthLookup[7], 1);
				m_TyresSpare3 = XRecordDouble.ReadDoubleND(ref data, LengthLookup[8], 1);
				m_TyresAxle1Left = XRecordDouble.ReadDoubleND(ref data, LengthLookup[9], 1);
				m_TyresAxle1Right = XRecordDouble.ReadDoubleND(ref data, LengthLookup[10], 1);
				m_TyresAxle2LeftOuter = XRecordDouble.ReadDoubleND(ref data, LengthLookup[11], 1);
				m_TyresAxle2LeftInner = XRecordDouble.ReadDoubleND(ref data, LengthLookup[12], 1);
				m_TyresAxle2RightInner = XRecordDouble.ReadDoubleND(ref data, LengthLookup[13], 1);
				m_TyresAxle2RightOuter = XRecordDouble.ReadDoubleND(ref data, LengthLookup[14], 1);
				m_TyresAxle3LeftOuter = XRecordDouble.ReadDoubleND(ref data, LengthLookup[15], 1);
				m_TyresAxle3LeftInner = XRecordDouble.ReadDoubleND(ref data, LengthLookup[16], 1);
				m_TyresAxle3RightInner = XRecordDouble.ReadDoubleND(ref data, LengthLookup[17], 1);
				m_TyresAxle3RightOuter = XRecordDouble.ReadDoubleND(ref data, LengthLookup[18], 1);
				m_TyresAxle4LeftOuter = XRecordDouble.ReadDoubleND(ref data, LengthLookup[19], 1);
				m_TyresAxle4LeftInner = XRecordDouble.ReadDoubleND(ref data, LengthLookup[20], 1);
				m_TyresAxle4RightInner = XRecordDouble.ReadDoubleND(ref data, LengthLookup[21], 1);
				m_TyresAxle4RightOuter = XRecordDouble.ReadDoubleND(ref data, LengthLookup[22], 1);
				m_TyresAxle5LeftOuter = XRecordDouble.ReadDoubleND(ref data, LengthLookup[23], 1);
				m_TyresAxle5LeftInner = XRecordDouble.ReadDoubleND(ref data, LengthLookup[24], 1);
				m_TyresAxle5RightInner = XRecordDouble.ReadDoubleND(ref data, LengthLookup[25], 1);
				m_TyresAxle5RightOuter = XRecordDouble.ReadDoubleND(ref data, LengthLookup[26], 1);
				m_TyresAxle6LeftOuter = XRecordDouble.ReadDoubleND(ref data, LengthLookup[27], 1);
				m_TyresAxle6LeftInner = XRecordDouble.ReadDoubleND(ref data, LengthLookup[28], 1);
				m_TyresAxle6RightInner = XRecordDouble.ReadDoubleND(ref data, LengthLookup[29], 1);
				m_TyresAxle6RightOuter = XRecordDouble.ReadDoubleND(ref data, LengthLookup[30], 1);

			}
			catch (Exception ex)
			{
				throw new XRecordMapperException("Mapping " + this.GetType().Name, ex);
			}

		}//GetFromString

        /// <summary>
        /// True when any of the 24 spare and per-axle fields is not exactly 99.9; the two depth
        /// fields at indices 4 and 5 are not checked. The negated all-equal test over 23 fields,
        /// ORed with Spare3's own test, covers the same 24 fields. Example: if every field is 99.9
        /// except Axle3LeftInner at 4.5, the result is true. Values written after a non-CV MapDoc
        /// are all 99.9, which gives false. The comparison uses exact double equality.
        /// </summary>
        public Boolean CVTyres
        {
            get
            {
                Boolean blnTyre = false;

                if (!(m_TyresAxle1Left.Value == 99.9 && m_TyresAxle1Right.Value == 99.9 && m_TyresAxle2LeftOuter.Value == 99.9 && m_TyresAxle2LeftInner.Value == 99.9 && m_TyresAxle2RightInner.Value == 99.9 && m_TyresAxle2RightOuter.Value == 99.9 && m_TyresAxle3LeftOuter.Value == 99.9 && m_TyresAxle3LeftInner.Value == 99.9 && m_TyresAxle3RightInner.Value == 99.9 && m_TyresAxle3RightOuter.Value == 99.9 && m_TyresAxle4LeftOuter.Value == 99.9 && m_TyresAxle4LeftInner.Value == 99.9 && m_TyresAxle4RightInner.Value == 99.9 && m_TyresAxle4RightOuter.Value == 99.9 && m_TyresAxle5LeftOuter.Value == 99.9 && m_TyresAxle5LeftInner.Value == 99.9 && m_TyresAxle5RightOuter.Value == 99.9 && m_TyresAxle5RightInner.Value == 99.9 && m_TyresAxle6LeftOuter.Value == 99.9 && m_TyresAxle6LeftInner.Value == 99.9 && m_TyresAxle6RightOuter.Value == 99.9 && m_TyresAxle6RightInner.Value == 99.9 && m_TyresSpare2.Value == 99.9) || (!(m_TyresSpare3.Value == 99.9)))
                {
                    blnTyre = true;
                }
                return blnTyre;
            }
        }

		public override void MapDoc(XRecordMapper mapper)
		{
            try
            {
                //NOTE: The mapper "Inverts" the logic of the tranaction mapping if you do
                //a DIFFERENT thing when reading and wrting. Also note that DDX does no
                //initialisition of the object, you need to make sure that the object has been
                //correctly initialised before DDXing it.

                DDX(m_RecID, "XG");
                DDX(m_Filler, "");
                DDX(_sType, "2");
                DDX(m_SubType, "A9");

                //Tyres
                if (!mapper.CVTyres)
                {
                    // In the non-CV case, the two record fields map to the outer left and right
                    // positions of axle 2.
                    DDX_Tyre(TyrePositionEnum.LeftHandOuter, 2, m_TyreDepthLHRO, mapper);
                    DDX_Tyre(TyrePositionEnum.RightHandOuter, 2, m_TyreDepthRHRO, mapper);
                }
                else
				{
					// On writing, the unused pair is set to 99.9 so that a defined value is always
					// output.
					if( ! mapper.IsReading )
					{
						m_TyreDepthLHRO.Value = 99.9;
						m_TyreDepthRHRO.Value = 99.9;
					}
				}
                // The axle count is exchanged in both cases, between the two tyre blocks.
                DDX_Axles(mapper);
                if (mapper.CVTyres)
                {

                    // Each call names a position and an axle number; the spare fields use axle 0,
                    // and Spare3 maps to position YY.
                    DDX_Tyre(TyrePositionEnum.Spare02, 0, m_TyresSpare2, mapper);
                    DDX_Tyre(TyrePositionEnum.YY, 0, m_TyresSpare3, mapper);
                    DDX_Tyre(TyrePositionEnum.LeftHandInner, 1, m_TyresAxle1Left, mapper);
                    DDX_Tyre(TyrePositionEnum.RightHandInner, 1, m_TyresAxle1Right, mapper);
                    DDX_Tyre(TyrePositionEnum.LeftHandOuter, 2, m_TyresAxle2LeftOuter, mapper);
                    DDX_Tyre(TyrePositionEnum.LeftHandInner, 2, m_TyresAxle2LeftInner, mapper);
                    DDX_Tyre(TyrePositionEnum.RightHandInner, 2, m_TyresAxle2RightInner, mapper);
                    DDX_Tyre(TyrePositionEnum.RightHandOuter, 2, m_TyresAxle2RightOuter, mapper);
                    DDX_Tyre(TyrePositionEnum.LeftHandOuter, 3, m_TyresAxle3LeftOuter, mapper);
                    DDX_Tyre(TyrePositionEnum.LeftHandInner, 3, m_TyresAxle3LeftInner, mapper);
                    DDX_Tyre(TyrePositionEnum.RightHandInner, 3, m_TyresAxle3RightInner, mapper);
                    DDX_Tyre(TyrePositionEnum.RightHandOuter, 3, m_TyresAxle3RightOuter, mapper);
                    DDX_Tyre(TyrePositionEnum.LeftHandOuter, 4, m_TyresAxle4LeftOuter, mapper);
                    DDX_Tyre(TyrePositionEnum.LeftHandInner, 4, m_TyresAxle4LeftInner, mapper);
                    DDX_Tyre(TyrePositionEnum.RightHandInner, 4, m_TyresAxle4RightInner, mapper);
                    DDX_Tyre(TyrePositionEnum.RightHandOuter, 4, m_TyresAxle4RightOuter, mapper);
                    DDX_Tyre(TyrePositionEnum.LeftHandOuter, 5, m_TyresAxle5LeftOuter, mapper);
                    DDX_Tyre(TyrePositionEnum.LeftHandInner, 5, m_TyresAxle5LeftInner, mapper);
                    DDX_Tyre(TyrePositionEnum.RightHandInner, 5, m_TyresAxle5RightInner, mapper);
                    DDX_Tyre(TyrePositionEnum.RightHandOuter, 5, m_TyresAxle5RightOuter, mapper);
                    DDX_Tyre(TyrePositionEnum.LeftHandOuter, 6, m_TyresAxle6LeftOuter, mapper);
                    DDX_Tyre(TyrePositionEnum.LeftHandInner, 6, m_TyresAxle6LeftInner, mapper);
                    DDX_Tyre(TyrePositionEnum.RightHandInner, 6, m_TyresAxle6RightInner, mapper);
                    DDX_Tyre(TyrePositionEnum.RightHandOuter, 6, m_TyresAxle6RightOuter, mapper);


                }
                else
                {
                    // Writing a non-CV record sets all 24 fields to 99.9, which is exactly the
                    // state in which the CVTyres property reads false.
                    if (!mapper.IsReading)
                    {
                        m_TyresSpare2.Value = 99.9;
                        m_TyresSpare3.Value = 99.9;
                        m_TyresAxle1Left.Value = 99.9;
                        m_TyresAxle1Right.Value = 99.9;
                        m_TyresAxle2LeftOuter.Value = 99.9;
                        m_TyresAxle2LeftInner.Value = 99.9;
                        m_TyresAxle2RightInner.Value = 99.9;
                        m_TyresAxle2RightOuter.Value = 99.9;
                        m_TyresAxle3LeftOuter.Value = 99.9;
                        m_TyresAxle3LeftInner.Value = 99.9;
                        m_TyresAxle3RightInner.Value = 99.9;
                        m_TyresAxle3RightOuter.Value = 99.9;
                        m_TyresAxle4LeftOuter.Value = 99.9;
                        m_TyresAxle4LeftInner.Value = 99.9;
                        m_TyresAxle4RightInner.Value = 99.9;
                        m_TyresAxle4RightOuter.Value = 99.9;
                        m_TyresAxle5LeftOuter.Value = 99.9;
                        m_TyresAxle5LeftInner.Value = 99.9;
                        m_TyresAxle5RightInner.Value = 99.9;
                        m_TyresAxle5RightOuter.Value = 99.9;
                        m_TyresAxle6LeftOuter.Value = 99.9;
                        m_TyresAxle6LeftInner.Value = 99.9;
                        m_TyresAxle6RightInner.Value = 99.9;
                        m_TyresAxle6RightOuter.Value = 99.9;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Mapping Document in " + "XRec_XG_A9.cs", ex);
            }
		}

		/// <summary>
		/// Exchanges the axle count between m_AxleNumber and mapper.Vehicle, scaling it by ten in
		/// each direction.
		/// </summary>
		private void DDX_Axles(XRecordMapper mapper)
		{
			if (mapper.IsReading)
			{
				// When reading, 999 leaves NumAxles unchanged, and other values are divided using
				// integer division, e.g. 20 gives 2 and 25 also gives 2. No null check is made on
				// mapper.Vehicle in this branch.
				if (m_AxleNumber.Value != 999)
					mapper.Vehicle.NumAxles = m_AxleNumber.Value / 10;
			}
			else
			{
				// When writing with no vehicle, m_AxleNumber is left as it is, so it keeps
				// whatever it held before.
				if (mapper.Vehicle != null)
				{
					if (mapper.Vehicle.Attributes["NumAxles"].Value != null)
					{
						// Example: a vehicle with 3 axles is written as 30; one whose NumAxles
						// attribute has a null value is written as 999.
						int num = mapper.Vehicle.NumAxles * 10;
						DDX(m_AxleNumber, num);
					}
					else
						DDX(m_AxleNumber, 999);
				}
			}
		}
        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
