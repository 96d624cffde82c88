/*
 * Serializable copy of an ATRServiceOrder entity: the service order number, an assessment key, a
 * creation date, three promised delivery dates and a reopen reason. The entity constructor copies
 * OBID and every field that the entity does not flag as null. CopyBack copies all fields onto
 * another entity and writes the key to its OID. The two directions are independent, so a caller
 * may edit properties between them.
 */
using System;

namespace Garvidor.ValdeTia.Entities
{
	[Serializable] 
	public class ATRServiceOrderDataObject
	{
		private System.Guid m_Assessment_FK;
		private System.DateTime m_CreateDate;
		private string m_OrderServiceNumber;
		/// <summary>
		/// The three promise dates are separate fields. Nothing here keeps them in any order
		/// relative to each other or to CreateDate.
		/// </summary>
		private System.DateTime m_PromiseDelivDateQAInspector;
		private System.DateTime m_PromiseDeliveryDate;
		private System.DateTime m_PromiseDeliveryDateBS;
		private string m_ReopenMotive;


		public System.Guid OBID
		{
			get{ return m_OBID; }
			set{ m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;

		public ATRServiceOrderDataObject(ATRServiceOrder copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Assessment_FK) m_Assessment_FK = copyFrom.Assessment_FK;
			if (!copyFrom.IsNull.CreateDate) m_CreateDate = copyFrom.CreateDate;
			// A null OrderServiceNumber or ReopenMotive stays null. Null dates stay
			// DateTime.MinValue, and a null Assessment_FK stays Guid.Empty.
			if (!copyFrom.IsNull.OrderServiceNumber) m_OrderServiceNumber = copyFrom.OrderServiceNumber;
			if (!copyFrom.IsNull.PromiseDelivDateQAInspector) m_PromiseDelivDateQAInspector = copyFrom.PromiseDelivDateQAInspector;
			if (!copyFrom.IsNull.PromiseDeliveryDate) m_PromiseDeliveryDate = copyFrom.PromiseDeliveryDate;
			if (!copyFrom.IsNull.PromiseDeliveryDateBS) m_PromiseDeliveryDateBS = copyFrom.PromiseDeliveryDateBS;
			if (!copyFrom.IsNull.ReopenMotive) m_ReopenMotive = copyFrom.ReopenMotive;
		}

		public ATRServiceOrderDataObject()
		{
		}

		/// <summary>
		/// Every field is assigned, even those left at defaults by a null source, so an order
		/// loaded with no ReopenMotive writes null back.
		/// </summary>
		public void CopyBack(ATRServiceOrder copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Assessment_FK = m_Assessment_FK;
			copyTo.CreateDate = m_CreateDate;
			copyTo.OrderServiceNumber = m_OrderServiceNumber;
			copyTo.PromiseDelivDateQAInspector = m_PromiseDelivDateQAInspector;
			copyTo.PromiseDeliveryDate = m_PromiseDeliveryDate;
			copyTo.PromiseDeliveryDateBS = m_PromiseDeliveryDateBS;
			copyTo.ReopenMotive = m_ReopenMotive;
		}


		public System.Guid Assessment_FK
		{
			get{ return m_Assessment_FK; }
			set{ m_Assessment_FK = value;}
		}

		public System.DateTime CreateDate
		{
			get{ return m_CreateDate; }
			set{ m_CreateDate = value;}
		}

		public string OrderServiceNumber
		{
			get{ return m_OrderServiceNumber; }
			set{ m_OrderServiceNumber = value;}
		}

		public System.DateTime PromiseDelivDateQAInspector
		{
			get{ return m_PromiseDelivDateQAInspector; }
			set{ m_PromiseDelivDateQAInspector = value;}
		}

		public System.DateTime PromiseDeliveryDate
		{
			get{ return m_PromiseDeliveryDate; }
			set{ m_PromiseDeliveryDate = value;}
		}

		public System.DateTime PromiseDeliveryDateBS
		{
			get{ return m_PromiseDeliveryDateBS; }
			set{ m_PromiseDeliveryDateBS = value;}
		}

		public string ReopenMotive
		{
			get{ return m_ReopenMotive; }
			set{ m_ReopenMotive = value;}
		}

	}
}
