/*
 * Holds an Address record's identifier, five address lines, the numbers NumExt and NumInt, and the
 * post code in a serializable object. The copy constructor fills it from one record, and CopyBack
 * writes it into another. The properties sit between these two steps for reading or editing. A
 * value whose IsNull flag is set is skipped, which leaves null for text and 0 for the two numbers.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data Object for Address
	/// </summary>
	[Serializable]
	public class AddressDataObject
	{
		#region Constructor
		/// <summary>
		/// Reads each member of copyFrom directly, so a null copyFrom throws
		/// NullReferenceException.
		/// </summary>
		public AddressDataObject(Address copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AddressLine1) m_AddressLine1 = copyFrom.AddressLine1;
			if (!copyFrom.IsNull.AddressLine2) m_AddressLine2 = copyFrom.AddressLine2;
			if (!copyFrom.IsNull.AddressLine3) m_AddressLine3 = copyFrom.AddressLine3;
			if (!copyFrom.IsNull.AddressLine4) m_AddressLine4 = copyFrom.AddressLine4;
			if (!copyFrom.IsNull.AddressLine5) m_AddressLine5 = copyFrom.AddressLine5;
			// NumExt and NumInt are ints, so a null number and a stored 0 look the same here: both
			// read as 0.
			if (!copyFrom.IsNull.NumExt) m_NumExt = copyFrom.NumExt;
			if (!copyFrom.IsNull.NumInt) m_NumInt = copyFrom.NumInt;
			if (!copyFrom.IsNull.PostCode) m_PostCode = copyFrom.PostCode;
		}

		public AddressDataObject()
		{ }
		#endregion

		#region CopyBack
		/// <summary>
		/// Assigns all nine values without checks, overwriting the target even where this object
		/// holds only defaults; a source with a null PostCode, for example, assigns null to
		/// copyTo.PostCode.
		/// </summary>
		public void CopyBack(Address copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AddressLine1 = m_AddressLine1;
			copyTo.AddressLine2 = m_AddressLine2;
			copyTo.AddressLine3 = m_AddressLine3;
			copyTo.AddressLine4 = m_AddressLine4;
			copyTo.AddressLine5 = m_AddressLine5;
			copyTo.NumExt = m_NumExt;
			copyTo.NumInt = m_NumInt;
			copyTo.PostCode = m_PostCode;
		}
		#endregion
      
		#region OBID
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		private Guid m_OBID = Guid.Empty;
		#endregion

		#region Attributes
		private string m_AddressLine1;
		public string AddressLine1
		{
			get { return m_AddressLine1; }
			set { m_AddressLine1 = value; }
		}

		private string m_AddressLine2;
		public string AddressLine2
		{
			get { return m_AddressLine2; }
			set { m_AddressLine2 = value; }
		}

		private string m_AddressLine3;
		public string AddressLine3
		{
			get { return m_AddressLine3; }
			set { m_AddressLine3 = value; }
		}

		private string m_AddressLine4;
		public string AddressLine4
		{
			get { return m_AddressLine4; }
			set { m_AddressLine4 = value; }
		}

		private string m_AddressLine5;
		public string AddressLine5
		{
			get { return m_AddressLine5; }
			set { m_AddressLine5 = value; }
		}

		private int m_NumExt;
		public int NumExt
		{
			get { return m_NumExt; }
			set { m_NumExt = value; }
		}

		private int m_NumInt;
		public int NumInt
		{
			get { return m_NumInt; }
			set { m_NumInt = value; }
		}

		private string m_PostCode;
		public string PostCode
		{
			get { return m_PostCode; }
			set { m_PostCode = value; }
		}
		#endregion
	}
}
