/*
 * Moves a document lock record out of the entity layer and back into it. The constructor copies
 * the identifier and each set field. CopyBack writes the identifier to the target's OID and then
 * all four values, whether they were set or not.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common;
	using Garvidor.Common.BaseEntities;
	[Serializable]
	public class AssessmentLockDataObject
	{
		public Guid OBID
		{
			get { return m_OBID;}
			set {m_OBID = value;}
		}
		private Guid m_OBID = Guid.Empty;
		/// <summary>
		/// Fields flagged null keep their defaults: a missing DocumentId or UserLockId stays
		/// Guid.Empty, and a missing IsCheckedOut stays false.
		/// </summary>
		public AssessmentLockDataObject(AssessmentLock copyFrom)
		{
			m_OBID = ((Entity)copyFrom).OBID;
			if(!copyFrom.IsNull.DocumentId) m_DocumentId = copyFrom.DocumentId;
			if(!copyFrom.IsNull.IsCheckedOut) m_IsCheckedOut = copyFrom.IsCheckedOut;
			if(!copyFrom.IsNull.LockTimestamp) m_LockTimestamp = copyFrom.LockTimestamp;
			if(!copyFrom.IsNull.UserLockId) m_UserLockId = copyFrom.UserLockId;
		}
		public AssessmentLockDataObject()
		{
		}
		public void CopyBack(AssessmentLock copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.DocumentId = m_DocumentId;
			copyTo.IsCheckedOut = m_IsCheckedOut;
			copyTo.LockTimestamp = m_LockTimestamp;
			copyTo.UserLockId = m_UserLockId;
		}
		private Guid m_DocumentId;
		public Guid DocumentId
		{
			set
			{					
				m_DocumentId = value;
			}
			get
			{
				return m_DocumentId;
			}
		}
		private bool m_IsCheckedOut;
		public bool IsCheckedOut
		{
			set
			{					
				m_IsCheckedOut = value;
			}
			get
			{
				return m_IsCheckedOut;
			}
		}
		/// <summary>
		/// Holds DateTime.MinValue when the source timestamp was null, and CopyBack writes that
		/// value rather than a null.
		/// </summary>
		private DateTime m_LockTimestamp;
		public DateTime LockTimestamp
		{
			set
			{					
				m_LockTimestamp = value;
			}
			get
			{
				return m_LockTimestamp;
			}
		}
		private Guid m_UserLockId;
		public Guid UserLockId
		{
			set
			{					
				m_UserLockId = value;
			}
			get
			{
				return m_UserLockId;
			}
		}
	}
}
