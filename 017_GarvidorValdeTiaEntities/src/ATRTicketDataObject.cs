/*
 * Holds a detached, serializable copy of an ATRTicket's key, dates, sheet numbers and statuses,
 * and can write them back onto a ticket. The copying constructor reads each attribute only when
 * the ticket's IsNull flag for it is false, so an unset attribute leaves its field at the default.
 * CopyBack then assigns every field without any check. A ticket whose CreateDate was unset
 * therefore comes back with DateTime.MinValue assigned, not with an unset value.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.ValdeTia.Entities
{
	[Serializable]
	public class ATRTicketDataObject
	{
		/// <summary>
		/// OBID is copied without an IsNull check, unlike every other field read here.
		/// </summary>
		public ATRTicketDataObject(ATRTicket copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.CreateDate)
				m_CreateDate = copyFrom.CreateDate;
			if (!copyFrom.IsNull.EntryTicketSheetNumber)
				m_EntryTicketSheetNumber = copyFrom.EntryTicketSheetNumber;
			if (!copyFrom.IsNull.LastUpdate)
				m_LastUpdate = copyFrom.LastUpdate;
			if (!copyFrom.IsNull.OrderAdmissionSheetNumber)
				m_OrderAdmissionSheetNumber = copyFrom.OrderAdmissionSheetNumber;
			if (!copyFrom.IsNull.TicketStatus)
				m_TicketStatus = copyFrom.TicketStatus;
			if (!copyFrom.IsNull.VehicleStatus)
				m_VehicleStatus = copyFrom.VehicleStatus;
			if (!copyFrom.IsNull.LastUpdate)
				m_LastUpdate = copyFrom.LastUpdate;
		}

		/// <summary>
		/// Leaves every field at its default: OBID is Guid.Empty, both dates are DateTime.MinValue,
		/// both strings are null and both statuses hold their enum's zero value.
		/// </summary>
		public ATRTicketDataObject()
		{
		}

		/// <summary>
		/// Writes the identifier through copyTo.OID rather than a top-level OBID setter, and
		/// overwrites every other field, including fields still at their defaults.
		/// </summary>
		public void CopyBack(ATRTicket copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.CreateDate = m_CreateDate;
			copyTo.EntryTicketSheetNumber = m_EntryTicketSheetNumber;
			copyTo.LastUpdate = m_LastUpdate;
			copyTo.OrderAdmissionSheetNumber = m_OrderAdmissionSheetNumber;
			copyTo.TicketStatus = m_TicketStatus;
			copyTo.VehicleStatus = m_VehicleStatus;
			copyTo.LastUpdate = m_LastUpdate;
		}

		public Guid OBID
		{
			set
			{
				m_OBID = value;
			}
			get
			{
				return m_OBID;
			}
		}
		public DateTime CreateDate
		{
			set
			{
				m_CreateDate = value;
			}
			get
			{
				return m_CreateDate;
			}
		}
		public string EntryTicketSheetNumber
		{
			set
			{
				m_EntryTicketSheetNumber = value;
			}
			get
			{
				return m_EntryTicketSheetNumber;
			}
		}
		public DateTime LastUpdate
		{
			set
			{
				m_LastUpdate = value;
			}
			get
			{
				return m_LastUpdate;
			}
		}
		public string OrderAdmissionSheetNumber
		{
			set
			{
				m_OrderAdmissionSheetNumber = value;
			}
			get
			{
				return m_OrderAdmissionSheetNumber;
			}
		}
		public ATRTicketStatusEnum TicketStatus
		{
			set
			{
				m_TicketStatus = value;
			}
			get
			{
				return m_TicketStatus;
			}
		}
		public ATRVehicleStatusEnum VehicleStatus
		{
			set
			{
				m_VehicleStatus = value;
			}
			get
			{
				return m_VehicleStatus;
			}
		}


		#region Storage

		private Guid m_OBID = System.Guid.Empty;
		private DateTime m_CreateDate;
		private string m_EntryTicketSheetNumber;
		private DateTime m_LastUpdate;
		private string m_OrderAdmissionSheetNumber;
		private ATRTicketStatusEnum m_TicketStatus;
		private ATRVehicleStatusEnum m_VehicleStatus;

		#endregion Storage
	}
}
