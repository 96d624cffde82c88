/*
 * Holds an "XG"/"FA" fixed-width record of 21 text fields. Load cuts each field from the front of
 * the input at the width given in LengthLookup. GetStringFromData joins the fields back in that
 * same order with AsString. Every field, including the amounts and totals, is kept as an
 * XRecordString, so their text is not parsed or checked as a number.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
	internal class XRecordXG_FA: XRecordBase
	{
		/// <summary>
		/// Widths of the 21 fields in read and write order: header 2 + 4 + 1 + 2 = 9, then 9, 7, 3,
		/// 3, eight fields of 9 and five of 4, giving 123 characters in total. Changing a width
		/// shifts every later field.
		/// </summary>
		private static int[] LengthLookup = new int[]{2, 4, 1, 2, 9, 7, 
														  3, 3, 9, 9, 9, 9, 
														  9, 9, 9, 9, 4, 4, 
														  4, 4, 4};

		/// <summary>
		/// Field n below is read and written with LengthLookup[n]; _sType from the base class takes
		/// slot 2, between m_Filler and m_SubType.
		/// </summary>
		private XRecordString m_RecID = new XRecordString();
		private XRecordString m_Filler = new XRecordString();
		private XRecordString m_SubType = new XRecordString();
		private XRecordString m_GrandTotalIncludingVAT = new XRecordString();
		private XRecordString m_VATAmount = new XRecordString();
		private XRecordString m_UserInputs = new XRecordString();
		private XRecordString m_Inputs = new XRecordString();
		private XRecordString m_TotalAdditionalAmount = new XRecordString();
		private XRecordString m_TotalPartsAmount = new XRecordString();
		private XRecordString m_LabourPanelMechAmount = new XRecordString();
		private XRecordString m_TotalPaintMaterialAmount = new XRecordString();
		private XRecordString m_TotalPaintCost = new XRecordString();
		private XRecordString m_SundryPartsAmount = new XRecordString();
		private XRecordString m_BettermentDEDPartsAmount = new XRecordString();
		private XRecordString m_GrandTotalExcludingVAT = new XRecordString();
		private XRecordString m_TotalPanelMechWU = new XRecordString();
		/// <summary>
		/// The three unused fields are still read and written, so the fields after them keep their
		/// offsets.
		/// </summary>
		private XRecordString m_UnusedFiller1 = new XRecordString();
		private XRecordString m_UnusedFiller2 = new XRecordString();
		private XRecordString m_UnusedFiller3 = new XRecordString();
		private XRecordString m_TotalPaintWU = new XRecordString();

		public override string GetStringFromData()
		{

			StringBuilder data = new StringBuilder();
            try
            {

                // AsString is given no fill character, unlike the double and integer writers used
                // in other records.
                data.Append(AsString(m_RecID, LengthLookup[0]));
                data.Append(AsString(m_Filler, LengthLookup[1]));
                data.Append(AsString(_sType, LengthLookup[2]));

                data.Append(AsString(m_SubType, LengthLookup[3]));
                data.Append(AsString(m_GrandTotalIncludingVAT, LengthLookup[4]));
                data.Append(AsString(m_VATAmount, LengthLookup[5]));
                data.Append(AsString(m_UserInputs, LengthLookup[6]));
                data.Append(AsString(m_Inputs, LengthLookup[7]));
                data.Append(AsString(m_TotalAdditionalAmount, LengthLookup[8]));
                data.Append(AsString(m_TotalPartsAmount, LengthLookup[9]));
                data.Append(AsString(m_LabourPanelMechAmount, LengthLookup[10]));
                data.Append(AsString(m_TotalPaintMaterialAmount, LengthLookup[11]));
                data.Append(AsString(m_TotalPaintCost, LengthLookup[12]));
                data.Append(AsString(m_SundryPartsAmount, LengthLookup[13]));
                data.Append(AsString(m_BettermentDEDPartsAmount, LengthLookup[14]));
                data.Append(AsString(m_GrandTotalExcludingVAT, LengthLookup[15]));
                data.Append(AsString(m_TotalPanelMechWU, LengthLookup[16]));
                data.Append(AsString(m_UnusedFiller1, LengthLookup[17]));
                data.Append(AsString(m_UnusedFiller2, LengthLookup[18]));
                data.Append(AsString(m_UnusedFiller3, LengthLookup[19]));
                data.Append(AsString(m_TotalPaintWU, LengthLookup[20]));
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
			// The ID is read outside the try block, so an error here is not wrapped in
			// XRecordMapperException.
			m_RecID = XRecordString.ReadString(ref data, LengthLookup[0]);

			try
			{

				m_Filler = XRecordString.ReadString(ref data, LengthLookup[1]);
				_sType = XRecordString.ReadString(ref data, LengthLookup[2]);
				m_SubType = XRecordString.ReadString(ref data, LengthLookup[3]);
				// The amounts are taken as raw text, e.g. a 9-character total is copied exactly as
				// it appears, with no numeric conversion.
				m_GrandTotalIncludingVAT = XRecordString.ReadString(ref data, LengthLookup[4]);
				m_VATAmount = XRecordString.ReadString(ref data, LengthLookup[5]);
				m_UserInputs = XRecordString.ReadString(ref data, LengthLookup[6]);
				m_Inputs = XRecordString.ReadString(ref data, LengthLookup[7]);
				m_TotalAdditionalAmount = XRecordString.ReadString(ref data, LengthLookup[8]);
				m_TotalPartsAmount = XRecordString.ReadString(ref data, LengthLookup[9]);
				m_LabourPanelMechAmount = XRecordString.ReadString(ref data, LengthLookup[10]);
				m_TotalPaintMaterialAmount = XRecordString.ReadString(ref data, LengthLookup[11]);
				m_TotalPaintCost = XRecordString.ReadString(ref data, LengthLookup[12]);
				m_SundryPartsAmount = XRecordString.ReadString(ref data, LengthLookup[13]);
				m_BettermentDEDPartsAmount = XRecordString.ReadString(ref data, LengthLookup[14]);
				m_GrandTotalExcludingVAT = XRecordString.ReadString(ref data, LengthLookup[15]);
				m_TotalPanelMechWU = XRecordString.ReadString(ref data, LengthLookup[16]);
				m_UnusedFiller1 = XRecordString.ReadString(ref data, LengthLookup[17]);
				m_UnusedFiller2 = XRecordString.ReadString(ref data, LengthLookup[18]);
				m_UnusedFiller3 = XRecordString.ReadString(ref data, LengthLookup[19]);
				m_TotalPaintWU = XRecordString.ReadString(ref data, LengthLookup[20]);


			}
			catch (Exception ex)
			{
				throw new XRecordMapperException("Mapping " + this.GetType().Name, ex);
			}

		}//GetFromString

		public override void MapDoc(XRecordMapper Mapper)
		{
			try
			{
				//NOTE: The mapper "Inverts" the logic of the tranaction mapping if you do
				//a DIFFERENT thing when reading and wrting. Also note that DDX does no
				//initialisition of the object, you need to make sure that the object has been
				//correctly initialised before DDXing it.

			}
			catch(Exception ex)
			{
				throw new XRecordMapperException("Mapping Document in " + "XRec_XG_FA.cs", ex);
			}

		}
        public override List<string> GetListStringFromData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
