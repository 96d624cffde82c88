/*
 * Copies one ArchiveRetrievalHistory entry, with its identity, RetrievalDate and RetrievedBy, into
 * a serializable object and back. Fields flagged null on the source keep their defaults, and
 * CopyBack leaves a RetrievalDate at its default unassigned.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities.ReferenceTypes;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class ArchiveRetrievalHistoryDataObject
	{
		#region Constructors, Destructor
		public ArchiveRetrievalHistoryDataObject ( ArchiveRetrievalHistory copyFrom )
		{
			m_OBID = copyFrom.OBID;

			// A null RetrievalDate leaves DateTime.MinValue, which CopyBack does not assign to the
			// target.
			if (!copyFrom.IsNull.RetrievalDate) m_RetrievalDate = copyFrom.RetrievalDate;
			if (!copyFrom.IsNull.RetrievedBy) m_RetrievedBy = copyFrom.RetrievedBy;
		}

		public ArchiveRetrievalHistoryDataObject ( )
		{
		}

		public void CopyBack ( ArchiveRetrievalHistory copyTo )
		{
			copyTo.OID.OBID = m_OBID;
			if (m_RetrievalDate != DateTime.MinValue) copyTo.RetrievalDate = m_RetrievalDate;
			copyTo.RetrievedBy = m_RetrievedBy;
		}


		#endregion

		#region private members - properties

		public Guid OBID
		{
			get { return m_OBID;}
			set { m_OBID = value;}
		}
		private Guid m_OBID = Guid.Empty;

		public DateTime RetrievalDate
		{
			get { return m_RetrievalDate;}
			set { m_RetrievalDate = value;}
		}
		private DateTime m_RetrievalDate;

		public string RetrievedBy
		{
			get { return m_RetrievedBy;}
			set { m_RetrievedBy = value;}
		}
		private string m_RetrievedBy;

		#endregion


	}
}
