/*
 * Serializable copy of an ATRSOPhase entity: a Closed flag, a creation date and three sheet or
 * order numbers held as strings. The entity constructor copies OBID and the fields that the entity
 * does not flag as null. CopyBack writes all of them back, setting the key through OID.OBID.
 */
using System;

namespace Garvidor.ValdeTia.Entities
{
	[Serializable] 
	public class ATRSOPhaseDataObject
	{
		private bool m_Closed;
		private System.DateTime m_CreateDate;
		private string m_EntryTicketSheetNumber;
		private string m_OrderAdmissionSheetNumber;
		private string m_OrderServiceNumber;


		public System.Guid OBID
		{
			get{ return m_OBID; }
			set{ m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;

		public ATRSOPhaseDataObject(ATRSOPhase copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// A null Closed leaves false, so a loaded phase with no stored state reads as not
			// closed.
			if (!copyFrom.IsNull.Closed) m_Closed = copyFrom.Closed;
			if (!copyFrom.IsNull.CreateDate) m_CreateDate = copyFrom.CreateDate;
			if (!copyFrom.IsNull.EntryTicketSheetNumber) m_EntryTicketSheetNumber = copyFrom.EntryTicketSheetNumber;
			if (!copyFrom.IsNull.OrderAdmissionSheetNumber) m_OrderAdmissionSheetNumber = copyFrom.OrderAdmissionSheetNumber;
			if (!copyFrom.IsNull.OrderServiceNumber) m_OrderServiceNumber = copyFrom.OrderServiceNumber;
		}

		/// <summary>
		/// Starts with OBID as Guid.Empty and all other fields at their defaults.
		/// </summary>
		public ATRSOPhaseDataObject()
		{
		}

		/// <summary>
		/// No field is checked. A null number string is assigned to the entity as null, and a
		/// default CreateDate is assigned as DateTime.MinValue.
		/// </summary>
		public void CopyBack(ATRSOPhase copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Closed = m_Closed;
			copyTo.CreateDate = m_CreateDate;
			copyTo.EntryTicketSheetNumber = m_EntryTicketSheetNumber;
			copyTo.OrderAdmissionSheetNumber = m_OrderAdmissionSheetNumber;
			copyTo.OrderServiceNumber = m_OrderServiceNumber;
		}


		public bool Closed
		{
			get{ return m_Closed; }
			set{ m_Closed = value;}
		}

		public System.DateTime CreateDate
		{
			get{ return m_CreateDate; }
			set{ m_CreateDate = value;}
		}

		public string EntryTicketSheetNumber
		{
			get{ return m_EntryTicketSheetNumber; }
			set{ m_EntryTicketSheetNumber = value;}
		}

		public string OrderAdmissionSheetNumber
		{
			get{ return m_OrderAdmissionSheetNumber; }
			set{ m_OrderAdmissionSheetNumber = value;}
		}

		public string OrderServiceNumber
		{
			get{ return m_OrderServiceNumber; }
			set{ m_OrderServiceNumber = value;}
		}

	}
}
