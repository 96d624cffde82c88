/*
 * Holds the state of one assessment job: server identifiers, flags, checksums and the latest
 * status reported for it. Several read-only properties are computed from these fields rather than
 * stored. As a result, ChangedLocally, the HasXxxOnServer properties and IsReadOnly change as soon
 * as their inputs are set. XmlSerializer leaves out the three XmlIgnore properties at the end.
 */
using Garvidor.Enterprise.Business;
using static Garvidor.Enterprise.Business.AssessmentServiceCommon;
using Garvidor.Enterprise.Common.Properties;
using Garvidor.Enterprise.Entities;
using System;

namespace Garvidor.Enterprise.Common.ReportClass.Utils
{

    public class JobItem
    {

        private Guid m_snapshotId;
        private Guid m_originalSessionId;
        private Guid m_downloadedSnapshotId;
        private DateTime m_checkedOut;
        private string m_assessmentNumber = "";
        private bool m_localJob = false;
        private bool m_mirroredJob = false;
        private int m_filter = 0;
        private bool m_read = false;
        private bool m_hasWorkProvider = true;
        private AssessmentDifferenceInfo m_currentStatus = null;
        private long m_originalCrc = 0;
        private long m_currentCrc = 0;
        private decimal m_versionCount = 0;
        private AssessmentUploadType m_uploadType = AssessmentUploadType.OnlineUpload;
        private bool m_parked = false;
        private bool m_completed = false;
        private bool m_locked = false;
        private bool m_hasParkedAssessment = false;

        #region "Assessment Group Object and Properties"

		/// <summary>
		/// AssessmentGroup and Filename share this field, and both setters write to it.
		/// </summary>
		private string m_assessmentGroup = "";
        private bool m_loadSuccessful = true;

		public string AssessmentGroup
		{
			get {return m_assessmentGroup;}
			set {m_assessmentGroup = value;}
		}
		/// <summary>
		/// Upper-cases the group on read; for example, a group of "ab12" reads as "AB12". Setting
		/// the group to null makes this getter throw NullReferenceException.
		/// </summary>
		public string Filename
		{
			get {return m_assessmentGroup.ToUpper();}
			set {m_assessmentGroup = value;}
		}

        #endregion "Assessment Group Object and Properties"

        public JobItem() { }

        /// <summary>
        /// Builds a placeholder for an assessment that failed to load. The resource error text
        /// stands in as the number, and the job is marked local with no work provider. This is the
        /// only path in this class that makes LoadedSuccessfully false, since that property has no
        /// setter. The Debug.Assert runs in debug builds only.
        /// </summary>
        public static JobItem createInvalidJob()
        {
            JobItem invalidJob = new JobItem();
            invalidJob.AssessmentNumber = Properties.Resources.ErrorLoadingAssessment;
            invalidJob.LocalJob = true;
            invalidJob.HasWorkProvider = false;
            invalidJob.m_loadSuccessful = false;
            System.Diagnostics.Debug.Assert(!invalidJob.LoadedSuccessfully);
            return invalidJob;

        }

        public bool LoadedSuccessfully
        {
            get { return m_loadSuccessful; }
        }

        #region Public properties and fields
        public Guid SnapshotId
        {
            set { m_snapshotId = value; }
            get { return m_snapshotId; }
        }
        public Guid OriginalSessionId
        {
            set { m_originalSessionId = value; }
            get { return m_originalSessionId; }
        }
        public Guid DownloadedSnapshotId
        {
            set { m_downloadedSnapshotId = value; }
            get { return m_downloadedSnapshotId; }
        }
        public String AssessmentNumber
        {
            set { m_assessmentNumber = value; }
            get { return m_assessmentNumber; }
        }
        public bool LocalJob
        {
            set { m_localJob = value; }
            get { return m_localJob; }
        }
        public int Filter
        {
            set { m_filter = value; }
            get { return m_filter; }
        }
        public bool Read
        {
            set { m_read = value; }
            get { return m_read; }
        }
        public bool HasWorkProvider
        {
            set { m_hasWorkProvider = value; }
            get { return m_hasWorkProvider; }
        }
        public AssessmentDifferenceInfo CurrentStatus
        {
            set { m_currentStatus = value; }
            get { return m_currentStatus; }
        }
        /// <summary>
        /// Compares the two checksums. Both start at 0, so a fresh item reads as unchanged until
        /// they differ; for example, original 1234 and current 1240 reads as changed.
        /// </summary>
        public bool ChangedLocally
        {
            get
            {
                return this.OriginalCrc != this.CurrentCrc;
            }
        }
        /// <summary>
        /// With no status recorded yet, this and the related server properties return false instead
        /// of throwing.
        /// </summary>
        public bool HasLaterVersionOnServer
        {
            get
            {
                if (this.m_currentStatus == null)
                    return false;
                return m_currentStatus.UpdatedVersionAvailable;
            }
        }
        /// <summary>
        /// True only when the status has a non-null array of unread mail headers with at least one
        /// entry. An empty array counts as no mail.
        /// </summary>
        public bool HasMailsOnServer
        {
            get
            {
                if (this.m_currentStatus == null)
                    return false;
                if (this.m_currentStatus.UnreadMailHeaders == null)
                    return false;
                return this.m_currentStatus.UnreadMailHeaders.Length != 0;
            }
        }
		/// <summary>
		/// True when either a newer version or unread mail is reported.
		/// </summary>
		public bool HasChangesOnServer
		{
			get
			{
				if (this.m_currentStatus == null)
					return false;
				return HasLaterVersionOnServer || HasMailsOnServer;
			}
		}
        public bool HasParkedAssessment
        {
            set { m_hasParkedAssessment = value; }
            get { return m_hasParkedAssessment; }
        }
        #endregion Public properties

        #region Crc and upload properties
        public long OriginalCrc
        {
            set { m_originalCrc = value; }
            get { return m_originalCrc; }
        }
        public long CurrentCrc
        {
            set { m_currentCrc = value; }
            get { return m_currentCrc; }
        }
        public AssessmentUploadType UploadType
        {
            set { m_uploadType = value; }
            get { return m_uploadType; }
        }

        #endregion Crc and upload properties

        #region Before it was PublicAssessment
        public bool Parked
        {
            set { m_parked = value; }
            get { return m_parked; }
        }
        public bool Completed
        {
            set { m_completed = value; }
            get { return m_completed; }
        }
        public bool Locked
        {
            set { m_locked = value; }
            get { return m_locked; }
        }
        /// <summary>
        /// Any one of parked, locked or completed makes the job read-only, and all three start
        /// false.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return this.Parked || this.Locked || this.Completed;
            }
        }

        public DateTime CheckedOut
        {
            set { m_checkedOut = value; }
            get { return m_checkedOut; }
        }
        #endregion

        /// <summary>
        /// Excluded from XML serialisation, so these values are lost when an item is saved and
        /// reloaded that way.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public TTSEstimate TTSEstimate { get; set; }

        [System.Xml.Serialization.XmlIgnore]
		public string Output90Data { get; set; }

		[System.Xml.Serialization.XmlIgnore]
		public string ClassReport { get; set; }
    }

}
