/*
 * Turns an Assessment entity into a serializable object of plain fields and back again. The
 * copying constructor reads OBID unconditionally and reads each of the other twenty-four fields
 * only when its IsNull flag is false. Any flagged field keeps its default: null for strings, false
 * for the three bools, 0 for the two ints, DateTime.MinValue for dates, and the zero value for the
 * three enums. CopyBack then assigns every field, with the identity going through OID.OBID,
 * without checking anything.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities.ReferenceTypes;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AssessmentDataObject
	{
		#region Constructors, Destructor
		/// <summary>
		/// A null copyFrom throws on the OBID read before any field is touched.
		/// </summary>
		public AssessmentDataObject ( Assessment copyFrom )
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.AssessmentNumber) m_AssessmentNumber = copyFrom.AssessmentNumber;
			if (!copyFrom.IsNull.AssessmentType) m_AssessmentType = copyFrom.AssessmentType;
			// For the bool fields, a null flag and a false value end up the same: with BackupCar
			// flagged null, m_BackupCar stays false and CopyBack writes false.
			if (!copyFrom.IsNull.BackupCar) m_BackupCar = copyFrom.BackupCar;
			if (!copyFrom.IsNull.CreatedBy) m_CreatedBy = copyFrom.CreatedBy;
			if (!copyFrom.IsNull.CreationDate) m_CreationDate = copyFrom.CreationDate;
			if (!copyFrom.IsNull.CreatorSiteId) m_CreatorSiteId = copyFrom.CreatorSiteId;
			if (!copyFrom.IsNull.CurrentWorkerSiteId) m_CurrentWorkerSiteId = copyFrom.CurrentWorkerSiteId;
			if (!copyFrom.IsNull.CurrentWorkerTI) m_CurrentWorkerTI = copyFrom.CurrentWorkerTI;
			if (!copyFrom.IsNull.CustomerNumber) m_CustomerNumber = copyFrom.CustomerNumber;
			if (!copyFrom.IsNull.InsurerSiteId) m_InsurerSiteId = copyFrom.InsurerSiteId;
			if (!copyFrom.IsNull.InsurerTI) m_InsurerTI = copyFrom.InsurerTI;
			if (!copyFrom.IsNull.LastUpdatedBy) m_LastUpdatedBy = copyFrom.LastUpdatedBy;
			if (!copyFrom.IsNull.LastUpdatedDate) m_LastUpdatedDate = copyFrom.LastUpdatedDate;
			if (!copyFrom.IsNull.Originator) m_Originator = copyFrom.Originator;
			// State, like AssessmentType and VinSearchType, keeps the enum's zero value when
			// flagged null, whether or not that value is a named member.
			if (!copyFrom.IsNull.State) m_State = copyFrom.State;
			if (!copyFrom.IsNull.StatusDescription) m_StatusDescription = copyFrom.StatusDescription;
			// TransmissionFlag is read as a whole int, not a bool, and a flagged null leaves 0.
			if (!copyFrom.IsNull.TransmissionFlag) m_TransmissionFlag = copyFrom.TransmissionFlag;
			if (!copyFrom.IsNull.UnRead) m_UnRead = copyFrom.UnRead;
			if (!copyFrom.IsNull.UserStatus) m_UserStatus = copyFrom.UserStatus;
			// A VersionAssessment of 3 on the entity is copied as 3. If it is flagged null, the
			// field stays 0, which CopyBack then writes back.
			if (!copyFrom.IsNull.VersionAssessment) m_VersionAssessment = copyFrom.VersionAssessment;
			if (!copyFrom.IsNull.VinSearchType) m_VinSearchType = copyFrom.VinSearchType;
			if (!copyFrom.IsNull.VoucherGenerated) m_VoucherGenerated = copyFrom.VoucherGenerated;
			if (!copyFrom.IsNull.WAN) m_WAN = copyFrom.WAN;
			// WorkstationVersion is the last guarded field. A field added to the class needs its
			// own line here and an assignment in CopyBack, or it will never reach the target.
			if (!copyFrom.IsNull.WorkstationVersion) m_WorkstationVersion = copyFrom.WorkstationVersion;
		}

		/// <summary>
		/// Produces an object with OBID at Guid.Empty and all fields at their defaults; a CopyBack
		/// straight after would write those defaults onto the target.
		/// </summary>
		public AssessmentDataObject ( )
		{
		}

		/// <summary>
		/// Assignments follow the field list with no check or conversion, so the target receives
		/// exactly what the fields hold, including defaults left by skipped nulls.
		/// </summary>
		public void CopyBack ( Assessment copyTo )
		{
			// The identity goes through copyTo.OID rather than the OBID property the constructor
			// reads.
			copyTo.OID.OBID = m_OBID;
			copyTo.AssessmentNumber = m_AssessmentNumber;
			copyTo.AssessmentType = m_AssessmentType;
			copyTo.BackupCar = m_BackupCar;
			copyTo.CreatedBy = m_CreatedBy;
			copyTo.CreationDate = m_CreationDate;
			copyTo.CreatorSiteId = m_CreatorSiteId;
			copyTo.CurrentWorkerSiteId = m_CurrentWorkerSiteId;
			copyTo.CurrentWorkerTI = m_CurrentWorkerTI;
			copyTo.CustomerNumber = m_CustomerNumber;
			copyTo.InsurerSiteId = m_InsurerSiteId;
			copyTo.InsurerTI = m_InsurerTI;
			copyTo.LastUpdatedBy = m_LastUpdatedBy;
			copyTo.LastUpdatedDate = m_LastUpdatedDate;
			copyTo.Originator = m_Originator;
			copyTo.State = m_State;
			copyTo.StatusDescription = m_StatusDescription;
			copyTo.TransmissionFlag = m_TransmissionFlag;
			copyTo.UnRead = m_UnRead;
			copyTo.UserStatus = m_UserStatus;
			copyTo.VersionAssessment = m_VersionAssessment;
			copyTo.VinSearchType = m_VinSearchType;
			copyTo.VoucherGenerated = m_VoucherGenerated;
			copyTo.WAN = m_WAN;
			copyTo.WorkstationVersion = m_WorkstationVersion;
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

		public AssessmentTypeEnum AssessmentType
		{
			get { return m_AssessmentType;}
			set { m_AssessmentType = value;}
		}
		private AssessmentTypeEnum m_AssessmentType;

		public bool BackupCar
		{
			get { return m_BackupCar;}
			set { m_BackupCar = value;}
		}
		private bool m_BackupCar;

		public string CreatedBy
		{
			get { return m_CreatedBy;}
			set { m_CreatedBy = value;}
		}
		private string m_CreatedBy;

		public DateTime CreationDate
		{
			get { return m_CreationDate;}
			set { m_CreationDate = value;}
		}
		private DateTime m_CreationDate;

		public string CreatorSiteId
		{
			get { return m_CreatorSiteId;}
			set { m_CreatorSiteId = value;}
		}
		private string m_CreatorSiteId;

		public string CurrentWorkerSiteId
		{
			get { return m_CurrentWorkerSiteId;}
			set { m_CurrentWorkerSiteId = value;}
		}
		private string m_CurrentWorkerSiteId;

		public string CurrentWorkerTI
		{
			get { return m_CurrentWorkerTI;}
			set { m_CurrentWorkerTI = value;}
		}
		private string m_CurrentWorkerTI;

		public string CustomerNumber
		{
			get { return m_CustomerNumber;}
			set { m_CustomerNumber = value;}
		}
		private string m_CustomerNumber;

		public string InsurerSiteId
		{
			get { return m_InsurerSiteId;}
			set { m_InsurerSiteId = value;}
		}
		private string m_InsurerSiteId;

		public string InsurerTI
		{
			get { return m_InsurerTI;}
			set { m_InsurerTI = value;}
		}
		private string m_InsurerTI;

		public string LastUpdatedBy
		{
			get { return m_LastUpdatedBy;}
			set { m_LastUpdatedBy = value;}
		}
		private string m_LastUpdatedBy;

		public DateTime LastUpdatedDate
		{
			get { return m_LastUpdatedDate;}
			set { m_LastUpdatedDate = value;}
		}
		private DateTime m_LastUpdatedDate;

		public string Originator
		{
			get { return m_Originator;}
			set { m_Originator = value;}
		}
		private string m_Originator;

		public AssessmentStateEnum State
		{
			get { return m_State;}
			set { m_State = value;}
		}
		private AssessmentStateEnum m_State;

		public string StatusDescription
		{
			get { return m_StatusDescription;}
			set { m_StatusDescription = value;}
		}
		private string m_StatusDescription;

		/// <summary>
		/// The setter accepts any int; no bit or range rule is enforced here.
		/// </summary>
		public int TransmissionFlag
		{
			get { return m_TransmissionFlag;}
			set { m_TransmissionFlag = value;}
		}
		private int m_TransmissionFlag;

		public bool UnRead
		{
			get { return m_UnRead;}
			set { m_UnRead = value;}
		}
		private bool m_UnRead;

		public string UserStatus
		{
			get { return m_UserStatus;}
			set { m_UserStatus = value;}
		}
		private string m_UserStatus;

		/// <summary>
		/// No check ties VersionAssessment to any other field, so callers may set it freely before
		/// CopyBack.
		/// </summary>
		public int VersionAssessment
		{
			get { return m_VersionAssessment;}
			set { m_VersionAssessment = value;}
		}
		private int m_VersionAssessment;

		public VinSearchTypeEnum VinSearchType
		{
			get { return m_VinSearchType;}
			set { m_VinSearchType = value;}
		}
		private VinSearchTypeEnum m_VinSearchType;

		public bool VoucherGenerated
		{
			get { return m_VoucherGenerated;}
			set { m_VoucherGenerated = value;}
		}
		private bool m_VoucherGenerated;

		public string WAN
		{
			get { return m_WAN;}
			set { m_WAN = value;}
		}
		private string m_WAN;

		public string WorkstationVersion
		{
			get { return m_WorkstationVersion;}
			set { m_WorkstationVersion = value;}
		}
		private string m_WorkstationVersion;

		#endregion


	}
}
