/*
 * Converts a fixed-width "XG" record with subtype "A5" to and from a string. GetStringFromData
 * appends each field at the width LengthLookup gives for its position, and Load reads the fields
 * back in the same order. Both directions index LengthLookup by position, so field order and
 * widths must stay matched on both sides. Errors while building or parsing are wrapped in
 * XRecordMapperException with the class name.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;



namespace Garvidor.Enterprise.Mappers
{
    internal class XRecordXG_A5 : XRecordBase
    {
		// Record Layout
		//Client Info

		//From            To               
		//Col   Col Length   Description
		//--------------------------------------------------
		//       1-2    2    Record ID, always "XG"
		//       3-6    4    Blanks
		//         7    1    Always "2"
		//      8-9    2    Always "A5"
		//     10-102 93    Reserved for client term info
		//     
		
		private XRecordString m_Record_ID = new XRecordString();
		private XRecordString m_Filler = new XRecordString();
		private XRecordString m_SubType = new XRecordString();
		private XRecordString m_TermFileField1 = new XRecordString();
		private XRecordString m_TermFileField2 = new XRecordString();
		private XRecordString m_TermFileField3 = new XRecordString();

        /// <summary>
        /// Widths in field order: ID 2, filler 4, record code 1, subtype 2, then three term fields
        /// of 3 each, 18 characters in all.
        /// </summary>
        private static int[] LengthLookup = { 2,4,1,2,3,3,3 };

        public XRecordXG_A5() {
        }

		#region Public
		public override string GetStringFromData()
		{
			StringBuilder sbData = new StringBuilder();

			try 
			{
				sbData.Append(AsString(m_Record_ID,LengthLookup[0]));
				sbData.Append(AsString(m_Filler,LengthLookup[1]));
				// The record code fills column 7, between the filler and the subtype.
				sbData.Append(AsString(m_RecCode,LengthLookup[2]));
				sbData.Append(AsString(m_SubType,LengthLookup[3]));
				sbData.Append(AsString(m_TermFileField1,LengthLookup[4]));
				sbData.Append(AsString(m_TermFileField2,LengthLookup[5]));
				sbData.Append(AsString(m_TermFileField3,LengthLookup[6]));
			} 
			catch (Exception exc) 
			{
				throw new XRecordMapperException("Exception mapping " + this.GetType().Name, exc);
			}

			return sbData.ToString();
		}

		public override void Load(string xRecDataString)
		{
			GetFromString(xRecDataString);
		}
		#endregion

		#region Private

		private void GetFromString(string data)
		{
			// The record ID is read outside the try, so a failure here is not wrapped in
			// XRecordMapperException.
			m_Record_ID = XRecordString.ReadString(ref data, LengthLookup[0]);
			try
			{
				// The same data is passed by ref to each read in layout order, so reordering these
				// lines would misread every later field.
				m_Filler = XRecordString.ReadString(ref data, LengthLookup[1]);
				m_RecCode = XRecordString.ReadString(ref data, LengthLookup[2]);
				m_SubType = XRecordString.ReadString(ref data, LengthLookup[3]);
				m_TermFileField1 = XRecordString.ReadString(ref data, LengthLookup[4]);
				m_TermFileField2 = XRecordString.ReadString(ref data, LengthLookup[5]);
				m_TermFileField3 = XRecordString.ReadString(ref data, LengthLookup[6]);
			}
			catch (Exception exc)
			{
				throw new XRecordMapperException("Mapping " + this.GetType().Name, exc);
			}
		}

		public override void MapDoc(XRecordMapper Mapper)
		{
			try 
			{
			}
			catch (Exception exc)
			{
				throw new XRecordMapperException("Mapping Document in XRec_XG_A5.cs",exc);
			}
		}

		public override List<string> GetListStringFromData()
		{
			throw new Exception("The method or operation is not implemented.");
		}
    }
}

		#endregion
