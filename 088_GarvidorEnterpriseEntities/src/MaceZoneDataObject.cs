/*
 * Carries a MaceZone's Text and ZoneID plus its OBID in serializable form. The constructor copies
 * fields not flagged by IsNull, and CopyBack writes all of them back.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Enterprise.Common;

	[Serializable]
	public class MaceZoneDataObject 
	{
		private string m_Text;
		private int m_ZoneID;

		private Guid m_OBID = Guid.Empty;

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		public MaceZoneDataObject(MaceZone copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Text) m_Text = copyFrom.Text;
			if (!copyFrom.IsNull.ZoneID) m_ZoneID = copyFrom.ZoneID;
		}

		public MaceZoneDataObject()
		{
		}

		/// <summary>
		/// A ZoneID that was null in the source returns to the target as 0. copyTo.OID must not be
		/// null.
		/// </summary>
		public void CopyBack(MaceZone copyTo)
		{
			copyTo.OID.OBID = m_OBID;

			copyTo.Text = m_Text;
			copyTo.ZoneID = m_ZoneID;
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
