/*
 * Holds the state of one assessment job as a set of settable properties, plus a few flags derived
 * from them. Local change is found by comparing two CRC values, server change by reading the
 * attached difference info, and read-only status by combining the parked, locked and completed
 * flags. Nothing here loads or saves data; callers fill the values in. XmlSerializer writes the
 * public read/write properties but skips the three marked XmlIgnore and the get-only derived ones.
 */
using System;
using System.Xml.Serialization;
using Garvidor.Enterprise.Entities;


namespace Garvidor.Enterprise.Common.WebReports.Utils
{
	public class JobItem
	{
		private Guid m_snapshotId;
		private Guid m_originalSessionId;
		private Guid m_downloadedSnapshotId;
		private string m_assessmentNumber = "";
		private bool m_localJob = false;
		private bool m_mirroredJob = false;
		private int m_filter = 0;
		private bool m_read=false;
		private bool m_hasWorkProvider=true;
		private Garvidor.Enterprise.Business.AssessmentDifferenceInfo m_currentStatus = null;
		private long m_originalCrc = 0;
		private long m_currentCrc = 0;
		private decimal m_versionCount = 0;
		private Garvidor.Enterprise.Business.AssessmentUploadType m_uploadType=Garvidor.Enterprise.Business.AssessmentUploadType.OnlineUpload;
		private bool m_parked=false;
		private bool m_completed = false;
		private bool m_locked = false;
		private bool m_hasParkedAssessment=false;
		private DateTime m_checkedOut;
		private string m_assessmentGroup = "";
		/// <summary>
		/// No member of this class assigns this after initialization, so LoadedSuccessfully returns
		/// true.
		/// </summary>
		private bool m_loadSuccessful=true;
		private TTSEstimate m_ttsEstimate = null;
		private string m_output90Data = null;
		private string m_classReport = null;

		public JobItem()
		{
		}

		#region Properties

		public bool LoadedSuccessfully 
		{ 
			get 
			{ 
				return m_loadSuccessful; 
			} 
		}
		public string AssessmentGroup
		{
			get{ return m_assessmentGroup; }
			set{ m_assessmentGroup = value; }
		}

		/// <summary>
		/// Shares its backing field with AssessmentGroup, so setting Filename changes
		/// AssessmentGroup. Reading it returns the group upper-cased: a group of "ab12" reads back
		/// as "AB12". If either setter stores null, this getter throws.
		/// </summary>
		public string Filename
		{
			get{ return m_assessmentGroup.ToUpper(); }
			set{ m_assessmentGroup = value; }
		}

		public Guid SnapshotId
		{
			get{ return m_snapshotId; }
			set{ m_snapshotId = value; }
		}

		public Guid OriginalSessionId
		{
			get{ return m_originalSessionId; }
			set{ m_originalSessionId = value; }
		}

		public Guid DownloadedSnapshotId
		{
			get{ return m_downloadedSnapshotId; }
			set{ m_downloadedSnapshotId = value; }
		}

		public string AssessmentNumber
		{
			get{ return m_assessmentNumber; }
			set{ m_assessmentNumber = value; }
		}

		public bool LocalJob
		{
			get{ return m_localJob; }
			set{ m_localJob = value; }
		}

		public int Filter
		{
			get{ return m_filter; }
			set{ m_filter = value; }
		}

		/// <summary>
		/// A job that is not local is never reported as mirrored. In that case the getter also
		/// clears the stored flag, so a true value is lost if Mirrored is read while LocalJob is
		/// still false.
		/// </summary>
		public bool Mirrored
		{
			get
			{
 				if(!LocalJob)
				{
					m_mirroredJob = false;
				}
				return m_mirroredJob; 
			}
			set{ m_mirroredJob = value; }
		}

        public bool Read
        {
            get => m_read; 
            set => m_read = value; 
        }

        public bool HasWorkProvider
        {
            get => m_hasWorkProvider; 
            set => m_hasWorkProvider = value; 
        }

		public Garvidor.Enterprise.Business.AssessmentDifferenceInfo CurrentStatus
		{
            get => m_currentStatus; 
            set => m_currentStatus = value; 
        }

		/// <summary>
		/// Both CRCs default to 0, so a new item reports no local change until one of them is set
		/// to a different value.
		/// </summary>
		public bool ChangedLocally
		{
            get => OriginalCrc != CurrentCrc; 
        }

		public bool HasLaterVersionOnServer
		{
            get {
                if (m_currentStatus == null)
                    return false;

                return m_currentStatus.UpdatedVersionAvailable;
            } 
        }

		/// <summary>
		/// False when there is no status, no header array, or an empty one; only a non-empty
		/// UnreadMailHeaders array makes it true.
		/// </summary>
		public bool HasMailsOnServer
		{
            get {
                if (m_currentStatus == null)
                    return false;

                if (m_currentStatus.UnreadMailHeaders == null)
                    return false;

                return m_currentStatus.UnreadMailHeaders.Length != 0;
            } 
        }

		/// <summary>
		/// True when the server holds a newer version, unread mail headers, or both; with no
		/// CurrentStatus, both inputs are false.
		/// </summary>
		public bool HasChangesOnServer
		{
            get {
                if (m_currentStatus == null)
                    return false;

                return HasLaterVersionOnServer || HasMailsOnServer;
            } 
        }

		public bool HasParkedAssessment
		{
            get => m_hasParkedAssessment; 
            set => m_hasParkedAssessment = value; 
        }

		public long OriginalCrc
		{
            get => m_originalCrc; 
            set => m_originalCrc = value; 
        }

		public long CurrentCrc
		{
            get => m_currentCrc; 
            set => m_currentCrc = value; 
        }
		public decimal VersionCount
		{
            get => m_versionCount; 
            set => m_versionCount = value; 
        }

        public Garvidor.Enterprise.Business.AssessmentUploadType UploadType
        {
            get => m_uploadType; 
            set => m_uploadType = value; 
        }

        public bool Parked
        {
            get => m_parked; 
            set => m_parked = value; 
        }

        public bool Completed
        {
            get => m_completed; 
            set => m_completed = value; 
        }

        public bool Locked
        {
            get => m_locked; 
            set => m_locked = value; 
        }

		/// <summary>
		/// Any one of Parked, Locked or Completed makes the job read-only; all three start as
		/// false.
		/// </summary>
		public bool IsReadOnly
		{
            get => Parked || Locked || Completed; 
        }

		public DateTime CheckedOut
		{
            get => m_checkedOut; 
            set => m_checkedOut = value; 
        }


		/// <summary>
		/// The three properties below are left out of XML serialization, so an item that is
		/// serialized and read back has them null.
		/// </summary>
		[XmlIgnore]
		public TTSEstimate TTSEstimate
		{
            get => m_ttsEstimate; 
            set => m_ttsEstimate = value; 
        }

		[XmlIgnore]
		public string Output90Data
		{
            get => m_output90Data; 
            set => m_output90Data = value; 
        }

		[XmlIgnore]
		public string ClassReport
		{
            get => m_classReport; 
            set => m_classReport = value; 
        }
		#endregion
	}
}
