/*
 * Carries an AeeSchedule_Excluded row, an ExcludedDate with an IsRecurring flag, in serializable
 * form. It is filled from the entity by the constructor and written back by CopyBack.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// AeeSchedule_ExcludedDataObject - data object serialiazable version of AeeSchedule_Excluded entity. 
	/// This code is generated.
	/// </summary>
	[Serializable()]
	public class AeeSchedule_ExcludedDataObject
	{
		/// <summary>
		/// A null ExcludedDate on the source leaves DateTime.MinValue here, and CopyBack writes
		/// that value rather than a null.
		/// </summary>
		private  DateTime m_ExcludedDate = DateTime.MinValue;
		private  bool m_IsRecurring = false;
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Constructor from Entity to DataObjecttype.
		/// </summary>
		public AeeSchedule_ExcludedDataObject(AeeSchedule_Excluded copyFrom)
		{
			// Each field is copied only when its IsNull flag on the source is clear.
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.ExcludedDate) m_ExcludedDate = copyFrom.ExcludedDate;
			if (!copyFrom.IsNull.IsRecurring) m_IsRecurring = copyFrom.IsRecurring;
		}

		/// <summary>
		/// Blank constructor.
		/// </summary>
		public AeeSchedule_ExcludedDataObject()
		{
		}

		/// <summary>
		/// Copy back from DataObject to Entity
		/// </summary>
		public void CopyBack(AeeSchedule_Excluded copyTo)
		{
			// Writes the key through OID, then both fields with no checks.
			copyTo.OID.OBID = m_OBID;
			copyTo.ExcludedDate = m_ExcludedDate;
			copyTo.IsRecurring = m_IsRecurring;
		}

		/// <summary>
		/// Property to return ExcludedDate
		/// </summary>
		public  DateTime ExcludedDate
		{
			get{ return m_ExcludedDate; }
			set{ m_ExcludedDate = value; }
		}

		/// <summary>
		/// Property to return IsRecurring
		/// </summary>
		public  bool IsRecurring
		{
			get{ return m_IsRecurring; }
			set{ m_IsRecurring = value; }
		}

	}
}
