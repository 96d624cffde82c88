/*
 * Holds a MaceLine's values as a serializable object of fields and pass-through properties. The
 * constructor copies OBID, then each of the twelve fields whose IsNull flag is clear, leaving the
 * others at their defaults. CopyBack writes OBID into the target's OID and assigns all twelve
 * fields unconditionally, so defaults from null-flagged fields overwrite the target.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Enterprise.Common;

	[Serializable]
	public class MaceLineDataObject 
	{
		private int m_Area;
		private bool m_Blend;
		private bool m_Chk;
		private int m_Guide;
		private bool m_NewPart;
		private bool m_Paint;
		private bool m_Remove;
		private bool m_Renew;
		private bool m_Repair;
		private int m_Side;
		private string m_Text;
		private int m_ZoneID;

		private Guid m_OBID = Guid.Empty;

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		/// <summary>
		/// A null copyFrom throws on the unguarded OBID read before any field is copied.
		/// </summary>
		public MaceLineDataObject(MaceLine copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Area) m_Area = copyFrom.Area;
			// The boolean flags are copied independently, so any combination can be set at once,
			// including Repair together with Renew. A null-flagged flag becomes false.
			if (!copyFrom.IsNull.Blend) m_Blend = copyFrom.Blend;
			if (!copyFrom.IsNull.Chk) m_Chk = copyFrom.Chk;
			if (!copyFrom.IsNull.Guide) m_Guide = copyFrom.Guide;
			if (!copyFrom.IsNull.NewPart) m_NewPart = copyFrom.NewPart;
			if (!copyFrom.IsNull.Paint) m_Paint = copyFrom.Paint;
			if (!copyFrom.IsNull.Remove) m_Remove = copyFrom.Remove;
			if (!copyFrom.IsNull.Renew) m_Renew = copyFrom.Renew;
			if (!copyFrom.IsNull.Repair) m_Repair = copyFrom.Repair;
			if (!copyFrom.IsNull.Side) m_Side = copyFrom.Side;
			if (!copyFrom.IsNull.Text) m_Text = copyFrom.Text;
			if (!copyFrom.IsNull.ZoneID) m_ZoneID = copyFrom.ZoneID;
		}

		public MaceLineDataObject()
		{
		}

		/// <summary>
		/// Every field is assigned even if it was never set on this object. An object from the
		/// parameterless constructor therefore writes zeros, falses, a null Text and Guid.Empty.
		/// </summary>
		public void CopyBack(MaceLine copyTo)
		{
			copyTo.OID.OBID = m_OBID;

			copyTo.Area = m_Area;
			copyTo.Blend = m_Blend;
			copyTo.Chk = m_Chk;
			copyTo.Guide = m_Guide;
			copyTo.NewPart = m_NewPart;
			copyTo.Paint = m_Paint;
			copyTo.Remove = m_Remove;
			copyTo.Renew = m_Renew;
			copyTo.Repair = m_Repair;
			copyTo.Side = m_Side;
			copyTo.Text = m_Text;
			copyTo.ZoneID = m_ZoneID;
		}

		/// <summary>
		/// Properties store whatever they are given, with no range check on Area, Side, Guide or
		/// ZoneID.
		/// </summary>
		public int Area
		{
			get { return m_Area; }
			set { m_Area = value; }
		}

		public bool Blend
		{
			get { return m_Blend; }
			set { m_Blend = value; }
		}

		public bool Chk
		{
			get { return m_Chk; }
			set { m_Chk = value; }
		}

		public int Guide
		{
			get { return m_Guide; }
			set { m_Guide = value; }
		}

		public bool NewPart
		{
			get { return m_NewPart; }
			set { m_NewPart = value; }
		}

		public bool Paint
		{
			get { return m_Paint; }
			set { m_Paint = value; }
		}

		public bool Remove
		{
			get { return m_Remove; }
			set { m_Remove = value; }
		}

		public bool Renew
		{
			get { return m_Renew; }
			set { m_Renew = value; }
		}

		public bool Repair
		{
			get { return m_Repair; }
			set { m_Repair = value; }
		}

		public int Side
		{
			get { return m_Side; }
			set { m_Side = value; }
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
