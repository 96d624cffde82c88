/*
 * Holds one ArchiveHistory record as a serializable object. The copying constructor always takes
 * OBID but takes each other field only when the entity does not flag it null. CopyBack then
 * assigns all six values to a target entity, with the identity going through OID.OBID.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities.ReferenceTypes;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class ArchiveHistoryDataObject
	{
		#region Constructors, Destructor
		public ArchiveHistoryDataObject ( ArchiveHistory copyFrom )
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.ArchiveMachine) m_ArchiveMachine = copyFrom.ArchiveMachine;
			if (!copyFrom.IsNull.ArchiveStatus) m_ArchiveStatus = copyFrom.ArchiveStatus;
			if (!copyFrom.IsNull.AssessmentOBID) m_AssessmentOBID = copyFrom.AssessmentOBID;
			if (!copyFrom.IsNull.Details) m_Details = copyFrom.Details;
			// If RunDate is flagged null, m_RunDate keeps DateTime.MinValue, and CopyBack hands
			// that value to the target instead of leaving the target's date untouched.
			if (!copyFrom.IsNull.RunDate) m_RunDate = copyFrom.RunDate;
		}

		public ArchiveHistoryDataObject ( )
		{
		}

		public void CopyBack ( ArchiveHistory copyTo )
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.ArchiveMachine = m_ArchiveMachine;
			copyTo.ArchiveStatus = m_ArchiveStatus;
			copyTo.AssessmentOBID = m_AssessmentOBID;
			copyTo.Details = m_Details;
			copyTo.RunDate = m_RunDate;
		}


		#endregion

		#region private members - properties

		public Guid OBID
		{
			get { return m_OBID;}
			set { m_OBID = value;}
		}
		private Guid m_OBID = Guid.Empty;

		public string ArchiveMachine
		{
			get { return m_ArchiveMachine;}
			set { m_ArchiveMachine = value;}
		}
		private string m_ArchiveMachine;

		public ArchiveStatusEnum ArchiveStatus
		{
			get { return m_ArchiveStatus;}
			set { m_ArchiveStatus = value;}
		}
		/// <summary>
		/// Keeps the enum's zero value when ArchiveStatus was flagged null in the source.
		/// </summary>
		private ArchiveStatusEnum m_ArchiveStatus;

		public Guid AssessmentOBID
		{
			get { return m_AssessmentOBID;}
			set { m_AssessmentOBID = value;}
		}
		/// <summary>
		/// Stays Guid.Empty when the source's AssessmentOBID was flagged null.
		/// </summary>
		private Guid m_AssessmentOBID;

		public string Details
		{
			get { return m_Details;}
			set { m_Details = value;}
		}
		private string m_Details;

		public DateTime RunDate
		{
			get { return m_RunDate;}
			set { m_RunDate = value;}
		}
		private DateTime m_RunDate;

		#endregion


	}
}
