/*
 * Copies a compromise record from an AoCompromise into a serializable object: its date, type,
 * active flag, last notification date and sales type. CopyBack returns all of them to a target
 * entity.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities {
	[Serializable]
	public class AoCompromiseDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		private DateTime m_CompromiseDate;
		private AoCompromiseTypeEnum m_CompromiseType;
		private bool m_IsActive;
		private DateTime m_LastNotifDate;
		private AoSalesTypeEnum m_SalesType;

		/// <summary>
		/// Dates null in the source stay DateTime.MinValue, IsActive stays false, and both enums
		/// keep their zero value.
		/// </summary>
		public AoCompromiseDataObject(AoCompromise copyFrom)
		{
			OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.CompromiseDate) m_CompromiseDate = copyFrom.CompromiseDate;
			if (!copyFrom.IsNull.CompromiseType) m_CompromiseType = copyFrom.CompromiseType;
			if (!copyFrom.IsNull.IsActive) m_IsActive = copyFrom.IsActive;
			if (!copyFrom.IsNull.LastNotifDate) m_LastNotifDate = copyFrom.LastNotifDate;
			if (!copyFrom.IsNull.SalesType) m_SalesType = copyFrom.SalesType;
		}
		public AoCompromiseDataObject()
		{
		}

		/// <summary>
		/// Every property on copyTo is overwritten. A target that held values the source lacked
		/// ends up with these defaults instead.
		/// </summary>
		public void CopyBack(AoCompromise copyTo)
		{
			copyTo.OID.OBID = OBID;
			copyTo.CompromiseDate = m_CompromiseDate;
			copyTo.CompromiseType = m_CompromiseType;
			copyTo.IsActive = m_IsActive;
			copyTo.LastNotifDate = m_LastNotifDate;
			copyTo.SalesType = m_SalesType;
		}

		public DateTime CompromiseDate
		{
			get { return m_CompromiseDate; }
			set { m_CompromiseDate = value; }
		}

		public AoCompromiseTypeEnum CompromiseType
		{
			get { return m_CompromiseType; }
			set { m_CompromiseType = value; }
		}

		public bool IsActive
		{
			get { return m_IsActive; }
			set { m_IsActive = value; }
		}

		public DateTime LastNotifDate
		{
			get { return m_LastNotifDate; }
			set { m_LastNotifDate = value; }
		}

		public AoSalesTypeEnum SalesType
		{
			get { return m_SalesType; }
			set { m_SalesType = value; }
		}

	}
}
