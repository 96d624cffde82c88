/*
 * Holds an AssessmentEvents entity's OBID, BranchId and two dates in a serializable object. The
 * copying constructor takes each field the source does not flag null, and CopyBack assigns them
 * to a target entity, except a date still at DateTime.MinValue.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities.ReferenceTypes;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AssessmentEventsDataObject
	{
		#region Constructors, Destructor
		public AssessmentEventsDataObject ( AssessmentEvents copyFrom )
		{
			m_OBID = copyFrom.OBID;

			// A null BranchId leaves 0, so after CopyBack it cannot be told apart from a BranchId
			// that really is 0.
			if (!copyFrom.IsNull.BranchId) m_BranchId = copyFrom.BranchId;
			if (!copyFrom.IsNull.LastUpdatedDate) m_LastUpdatedDate = copyFrom.LastUpdatedDate;
			// RequestedDate and LastUpdatedDate are independent, and either can be
			// DateTime.MinValue after a null source.
			if (!copyFrom.IsNull.RequestedDate) m_RequestedDate = copyFrom.RequestedDate;
		}

		public AssessmentEventsDataObject ( )
		{
		}

		public void CopyBack ( AssessmentEvents copyTo )
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.BranchId = m_BranchId;
			if (m_LastUpdatedDate != DateTime.MinValue) copyTo.LastUpdatedDate = m_LastUpdatedDate;
			if (m_RequestedDate != DateTime.MinValue) copyTo.RequestedDate = m_RequestedDate;
		}


		#endregion

		#region private members - properties

		public Guid OBID
		{
			get { return m_OBID;}
			set { m_OBID = value;}
		}
		private Guid m_OBID = Guid.Empty;

		public int BranchId
		{
			get { return m_BranchId;}
			set { m_BranchId = value;}
		}
		private int m_BranchId;

		public DateTime LastUpdatedDate
		{
			get { return m_LastUpdatedDate;}
			set { m_LastUpdatedDate = value;}
		}
		private DateTime m_LastUpdatedDate;

		public DateTime RequestedDate
		{
			get { return m_RequestedDate;}
			set { m_RequestedDate = value;}
		}
		private DateTime m_RequestedDate;

		#endregion


	}
}
