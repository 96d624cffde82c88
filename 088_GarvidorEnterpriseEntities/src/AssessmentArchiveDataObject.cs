/*
 * Copies an AssessmentArchive entity, with its identity, AssessmentNumber, Originator and two
 * archive dates, into a serializable object that CopyBack can write onto another entity. Only
 * fields the source does not flag null are taken. The rest keep their defaults and are written
 * back as such.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities.ReferenceTypes;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AssessmentArchiveDataObject
	{
		#region Constructors, Destructor
		public AssessmentArchiveDataObject ( AssessmentArchive copyFrom )
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.AssessmentNumber) m_AssessmentNumber = copyFrom.AssessmentNumber;
			// The two dates are copied independently. If FirstArchivedDate is flagged null and
			// MostRecentArchivedDate is set, the first stays DateTime.MinValue, and nothing here
			// requires the first date to be earlier than the most recent.
			if (!copyFrom.IsNull.FirstArchivedDate) m_FirstArchivedDate = copyFrom.FirstArchivedDate;
			if (!copyFrom.IsNull.MostRecentArchivedDate) m_MostRecentArchivedDate = copyFrom.MostRecentArchivedDate;
			if (!copyFrom.IsNull.Originator) m_Originator = copyFrom.Originator;
		}

		public AssessmentArchiveDataObject ( )
		{
		}

		public void CopyBack ( AssessmentArchive copyTo )
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AssessmentNumber = m_AssessmentNumber;
			copyTo.FirstArchivedDate = m_FirstArchivedDate;
			copyTo.MostRecentArchivedDate = m_MostRecentArchivedDate;
			copyTo.Originator = m_Originator;
		}


		#endregion

		#region private members - properties

		public Guid OBID
		{
			get { return m_OBID;}
			set { m_OBID = value;}
		}
		private Guid m_OBID = Guid.Empty;

		public string AssessmentNumber
		{
			get { return m_AssessmentNumber;}
			set { m_AssessmentNumber = value;}
		}
		private string m_AssessmentNumber;

		public DateTime FirstArchivedDate
		{
			get { return m_FirstArchivedDate;}
			set { m_FirstArchivedDate = value;}
		}
		private DateTime m_FirstArchivedDate;

		public DateTime MostRecentArchivedDate
		{
			get { return m_MostRecentArchivedDate;}
			set { m_MostRecentArchivedDate = value;}
		}
		private DateTime m_MostRecentArchivedDate;

		public string Originator
		{
			get { return m_Originator;}
			set { m_Originator = value;}
		}
		private string m_Originator;

		#endregion


	}
}
