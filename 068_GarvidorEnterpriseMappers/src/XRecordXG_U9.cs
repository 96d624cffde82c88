/*
 * Reads and writes one fixed-width record: the XG header followed by three 35-character
 * identifiers and a 6-character SendUnitID. One LengthLookup table serves both directions.
 */
using System;
using System.Diagnostics;

namespace Garvidor.Enterprise.Mappers
{
	/// <summary>
	/// Summary description for XRecord_XG_U9.
	/// </summary>
	class XRecordXG_U9 : XRecordBase
	{
		#region Private Variables
		/// <summary>
		/// Eight widths totalling 120 characters: a 9-character header, 3 × 35 for DossierID,
		/// DamagedID and AssignmentID, and 6 for SendUnitID.
		/// </summary>
		static int[] LengthLookup = new int [] {2, 4, 
												1, 2,
												35,		// DossierID
												35,		// DamagedID
												35,		// AssignmentID
												6};		// SendUnitID

		XRecordString m_RecID = new XRecordString();					//  2	XG
		XRecordString m_Filler = new XRecordString();					//  4	(blank)		
		XRecordString m_SubType = new XRecordString();					//  2	U9
		XRecordString m_DossierID = new XRecordString();				// 35
		XRecordString m_DamagedID = new XRecordString();				// 35
		XRecordString m_AssignmentID = new XRecordString();				// 35
		XRecordString m_SendUnitID = new XRecordString();				//  6
		#endregion Private Variables

		public XRecordXG_U9()
		{
		}

		#region Public Methods / Functions
		public override string GetStringFromData()
		{
			// Length > 7 requires all eight widths before indexes 0 to 7 are used.
			Debug.Assert(LengthLookup.Length > 7,"LengthLookup 2XG-U9");

			System.Text.StringBuilder xrecord = new System.Text.StringBuilder();
			try
			{
				xrecord.Append(AsString(m_RecID, LengthLookup[0]));
				xrecord.Append(AsString(m_Filler, LengthLookup[1]));
				xrecord.Append(AsString(base.SequenceNumber, LengthLookup[2]));
				xrecord.Append(AsString(m_SubType, LengthLookup[3]));
				// The three identifiers sit back to back with no separator, so where each one
				// starts depends on every preceding width staying as listed.
				xrecord.Append(AsString(m_DossierID, LengthLookup[4]));
				xrecord.Append(AsString(m_DamagedID, LengthLookup[5]));
				xrecord.Append(AsString(m_AssignmentID, LengthLookup[6]));
				xrecord.Append(AsString(m_SendUnitID, LengthLookup[7]));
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
			// Field order and widths mirror GetStringFromData exactly, so a change on one side
			// must be made on the other as well.
			Debug.Assert(LengthLookup.Length > 7,"LengthLookup 2XG-U9");

			try
			{
				m_RecID = XRecordString.ReadString(ref data, LengthLookup[0]);
				m_Filler = XRecordString.ReadString(ref data, LengthLookup[1]);
				base.SequenceNumber = XRecordString.ReadString(ref data, LengthLookup[2]);
				m_SubType = XRecordString.ReadString(ref data, LengthLookup[3]);
				m_DossierID = XRecordString.ReadString(ref data, LengthLookup[4]);
				m_DamagedID = XRecordString.ReadString(ref data, LengthLookup[5]);
				m_AssignmentID = XRecordString.ReadString(ref data, LengthLookup[6]);
				m_SendUnitID = XRecordString.ReadString(ref data, LengthLookup[7]);
			}
			catch (Exception ex)
			{
				// The original exception is kept as the inner exception, and this class is named
				// in the message.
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
				throw new XRecordMapperException("Mapping Document in XRec_XG_U9.cs", ex);
			}
		}

		public override System.Collections.Generic.List<string> GetListStringFromData()
		{
			throw new Exception("The method or operation is not implemented.");
		}
		#endregion Public Methods / Functions
	}

}
