/*
 * Serializable copy of an ATRPhByCompany entity, a company's settings for one phase. It holds a
 * business-role key, the Enabled and SendNotification flags, and the integers HoursAfterClosing,
 * ImageAmount and Sequence. The entity constructor skips fields that the entity flags as null, and
 * CopyBack writes all of them back.
 */
using System;

namespace Garvidor.ValdeTia.Entities
{
	[Serializable] 
	public class ATRPhByCompanyDataObject
	{
		private System.Guid m_AeeBusRole_FK;
		private bool m_Enabled;
		private int m_HoursAfterClosing;
		private int m_ImageAmount;
		private bool m_SendNotification;
		private int m_Sequence;


		public System.Guid OBID
		{
			get{ return m_OBID; }
			set{ m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;

		public ATRPhByCompanyDataObject(ATRPhByCompany copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AeeBusRole_FK) m_AeeBusRole_FK = copyFrom.AeeBusRole_FK;
			if (!copyFrom.IsNull.Enabled) m_Enabled = copyFrom.Enabled;
			// Null integer fields stay 0, so a loaded object cannot tell an unset Sequence or
			// ImageAmount from a stored 0.
			if (!copyFrom.IsNull.HoursAfterClosing) m_HoursAfterClosing = copyFrom.HoursAfterClosing;
			if (!copyFrom.IsNull.ImageAmount) m_ImageAmount = copyFrom.ImageAmount;
			if (!copyFrom.IsNull.SendNotification) m_SendNotification = copyFrom.SendNotification;
			if (!copyFrom.IsNull.Sequence) m_Sequence = copyFrom.Sequence;
		}

		/// <summary>
		/// OBID starts as Guid.Empty, and the other fields keep their type defaults.
		/// </summary>
		public ATRPhByCompanyDataObject()
		{
		}

		/// <summary>
		/// No range checks are made, so negative HoursAfterClosing or ImageAmount values pass
		/// through unchanged.
		/// </summary>
		public void CopyBack(ATRPhByCompany copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AeeBusRole_FK = m_AeeBusRole_FK;
			copyTo.Enabled = m_Enabled;
			copyTo.HoursAfterClosing = m_HoursAfterClosing;
			copyTo.ImageAmount = m_ImageAmount;
			copyTo.SendNotification = m_SendNotification;
			copyTo.Sequence = m_Sequence;
		}


		public System.Guid AeeBusRole_FK
		{
			get{ return m_AeeBusRole_FK; }
			set{ m_AeeBusRole_FK = value;}
		}

		public bool Enabled
		{
			get{ return m_Enabled; }
			set{ m_Enabled = value;}
		}

		public int HoursAfterClosing
		{
			get{ return m_HoursAfterClosing; }
			set{ m_HoursAfterClosing = value;}
		}

		public int ImageAmount
		{
			get{ return m_ImageAmount; }
			set{ m_ImageAmount = value;}
		}

		public bool SendNotification
		{
			get{ return m_SendNotification; }
			set{ m_SendNotification = value;}
		}

		public int Sequence
		{
			get{ return m_Sequence; }
			set{ m_Sequence = value;}
		}

	}
}
