/*
 * Reads and writes one fixed-width record made of the XG header and a 35-character SendObjectID,
 * keeping both directions on the same LengthLookup indexes.
 */
using System;
using System.Diagnostics;

namespace Garvidor.Enterprise.Mappers
{
	/// <summary>
	/// Summary description for XRecord_XG_U8.
	/// </summary>
	class XRecordXG_U8 : XRecordBase
	{

		#region Private Variables
		/// <summary>
		/// The filler here is 3 characters, unlike the 4 in the other XG records. That makes the
		/// header 2+3+1+2 = 8 characters and the whole record 43.
		/// </summary>
		static int[] LengthLookup = new int [] {2, 3, 
												1, 2, 35};	// SendObjectID

		XRecordString m_RecID = new XRecordString();					//  2	XG
		XRecordString m_Filler = new XRecordString();					//  3	(blank)		
		XRecordString m_SubType = new XRecordString();					//  2	U8
		XRecordString m_SendObjectID = new XRecordString();				// 35
		#endregion Private Variables

		public XRecordXG_U8()
		{
		}

		#region Public Methods / Functions
		public override string GetStringFromData()
		{
			// The assert needs all five widths, and each Append takes the width at its field's
			// index.
			Debug.Assert(LengthLookup.Length > 4,"LengthLookup 2XG-U8");

			System.Text.StringBuilder xrecord = new System.Text.StringBuilder();
			try
			{
				xrecord.Append(AsString(m_RecID, LengthLookup[0]));
				xrecord.Append(AsString(m_Filler, LengthLookup[1]));
				xrecord.Append(AsString(base.SequenceNumber, LengthLookup[2]));
				xrecord.Append(AsString(m_SubType, LengthLookup[3]));
				xrecord.Append(AsString(m_SendObjectID, LengthLookup[4]));
			}
			catch (Exception ex)
			{
				throw new XRecordMapperException("Exception mapping " + this.GetType().Name, ex);
			}

			return xrecord.ToString();
		}

		public override void Load(string xRecDataString)
		{
			GetFromString(xRecDataString);
		}

		private void GetFromString(string data)
		{
			// Reads follow the same field order and widths as GetStringFromData.
			Debug.Assert(LengthLookup.Length > 4,"LengthLookup 2XG-U8");

			try
			{
				m_RecID = XRecordString.ReadString(ref data, LengthLookup[0]);
				m_Filler = XRecordString.ReadString(ref data, LengthLookup[1]);
				base.SequenceNumber = XRecordString.ReadString(ref data, LengthLookup[2]);
				m_SubType = XRecordString.ReadString(ref data, LengthLookup[3]);
				m_SendObjectID = XRecordString.ReadString(ref data, LengthLookup[4]);
			}
			catch (Exception ex)
			{
				// Any failure is rethrown with the class name, and the original exception is kept
				// as the inner exception.
				throw new XRecordMapperException("Mapping " + this.GetType().Name, ex);
			}
		}

		public override void MapDoc(XRecordMapper Mapper)
		{
			try
			{
			}
			catch (Exception ex)
			{
				throw new XRecordMapperException("Mapping Document in XRec_XG_U8.cs", ex);
			}
		}

		public override System.Collections.Generic.List<string> GetListStringFromData()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion Public Methods / Functions
	}
}
