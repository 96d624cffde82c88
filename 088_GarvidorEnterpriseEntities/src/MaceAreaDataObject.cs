/*
 * Holds a MaceArea's Area, Text and ZoneID, together with its OBID, for serialization. The
 * constructor copies the fields not flagged by IsNull, and CopyBack writes all of them back
 * unconditionally.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Enterprise.Common;

	[Serializable]
	public class MaceAreaDataObject 
	{
		private int m_Area;
		private string m_Text;
		private int m_ZoneID;

		private Guid m_OBID = Guid.Empty;

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		public MaceAreaDataObject(MaceArea copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Area) m_Area = copyFrom.Area;
			if (!copyFrom.IsNull.Text) m_Text = copyFrom.Text;
			if (!copyFrom.IsNull.ZoneID) m_ZoneID = copyFrom.ZoneID;
		}

		public MaceAreaDataObject()
		{
		}

		/// <summary>
		/// A field that was null in the source comes back as 0 or null. copyTo and its OID must not
		/// be null.
		/// </summary>
		public void CopyBack(MaceArea copyTo)
		{
			copyTo.OID.OBID = m_OBID;

			copyTo.Area = m_Area;
			copyTo.Text = m_Text;
			copyTo.ZoneID = m_ZoneID;
		}

		public int Area
		{
			get { return m_Area; }
			set { m_Area = value; }
		}

		public string Text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}

		public int ZoneID
		{
			get { return m_ZoneID; }
			set { m_ZoneID = value; }
		}
	}
}
