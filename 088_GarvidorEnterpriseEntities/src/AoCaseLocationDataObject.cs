/*
 * Carries a case location record across a serialization boundary. The copying constructor pulls
 * the identifier and each stored value out of an AoCaseLocation. CopyBack pushes all of them into
 * a target AoCaseLocation. A field the source marks null keeps its type default here, so CopyBack
 * writes that default rather than leaving the target field unset.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities {
	[Serializable]
	public class AoCaseLocationDataObject
	{
		/// <summary>
		/// Starts as Guid.Empty, which is what the parameterless constructor leaves and what
		/// CopyBack then writes as the target's identifier.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		private DateTime m_EntryDate;
		private DateTime m_LastNotifDate;
		private string m_LocationCode;
		private int m_LocationDaysAllowed;
		private int m_LocationDaysLeft;
		private int m_LocationDaysUsed;
		private AoVehicleLocationEnum m_VehicleLocation;
		private DateTime m_WithdrawnDate;

		/// <summary>
		/// OBID is copied with no null check. Every other field is copied only when copyFrom.IsNull
		/// reports it set. For example, a null WithdrawnDate leaves m_WithdrawnDate at
		/// DateTime.MinValue, and a null LocationDaysLeft leaves 0. A null copyFrom throws
		/// NullReferenceException on the first line.
		/// </summary>
		public AoCaseLocationDataObject(AoCaseLocation copyFrom)
		{
			OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.EntryDate) m_EntryDate = copyFrom.EntryDate;
			if (!copyFrom.IsNull.LastNotifDate) m_LastNotifDate = copyFrom.LastNotifDate;
			if (!copyFrom.IsNull.LocationCode) m_LocationCode = copyFrom.LocationCode;
			if (!copyFrom.IsNull.LocationDaysAllowed) m_LocationDaysAllowed = copyFrom.LocationDaysAllowed;
			if (!copyFrom.IsNull.LocationDaysLeft) m_LocationDaysLeft = copyFrom.LocationDaysLeft;
			if (!copyFrom.IsNull.LocationDaysUsed) m_LocationDaysUsed = copyFrom.LocationDaysUsed;
			if (!copyFrom.IsNull.VehicleLocation) m_VehicleLocation = copyFrom.VehicleLocation;
			if (!copyFrom.IsNull.WithdrawnDate) m_WithdrawnDate = copyFrom.WithdrawnDate;
		}
		public AoCaseLocationDataObject()
		{
		}

		/// <summary>
		/// Writes every field unconditionally. The identifier goes to copyTo.OID.OBID rather than
		/// to an OBID property, so the target takes this object's identity.
		/// </summary>
		public void CopyBack(AoCaseLocation copyTo)
		{
			copyTo.OID.OBID = OBID;
			copyTo.EntryDate = m_EntryDate;
			copyTo.LastNotifDate = m_LastNotifDate;
			copyTo.LocationCode = m_LocationCode;
			copyTo.LocationDaysAllowed = m_LocationDaysAllowed;
			copyTo.LocationDaysLeft = m_LocationDaysLeft;
			copyTo.LocationDaysUsed = m_LocationDaysUsed;
			copyTo.VehicleLocation = m_VehicleLocation;
			copyTo.WithdrawnDate = m_WithdrawnDate;
		}

		public DateTime EntryDate
		{
			get { return m_EntryDate; }
			set { m_EntryDate = value; }
		}

		public DateTime LastNotifDate
		{
			get { return m_LastNotifDate; }
			set { m_LastNotifDate = value; }
		}

		public string LocationCode
		{
			get { return m_LocationCode; }
			set { m_LocationCode = value; }
		}

		public int LocationDaysAllowed
		{
			get { return m_LocationDaysAllowed; }
			set { m_LocationDaysAllowed = value; }
		}

		public int LocationDaysLeft
		{
			get { return m_LocationDaysLeft; }
			set { m_LocationDaysLeft = value; }
		}

		public int LocationDaysUsed
		{
			get { return m_LocationDaysUsed; }
			set { m_LocationDaysUsed = value; }
		}

		public AoVehicleLocationEnum VehicleLocation
		{
			get { return m_VehicleLocation; }
			set { m_VehicleLocation = value; }
		}

		public DateTime WithdrawnDate
		{
			get { return m_WithdrawnDate; }
			set { m_WithdrawnDate = value; }
		}

	}
}
