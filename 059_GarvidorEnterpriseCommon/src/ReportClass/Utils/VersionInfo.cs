/*
 * Plain data holder for one version of an assessment. It stores the version label, authorisation
 * status, creation date, grand total, snapshot id, parked, optimised-calculation and
 * current-version flags, and the assessment document. Only Version changes its value, returning
 * the stored text in upper case.
 */
using System;

namespace Garvidor.Enterprise.Common.ReportClass.Utils
{
	/// <summary>
	/// Summary description for VersionInfo.
	/// </summary>
	public class VersionInfo
	{
		public VersionInfo()
		{
		}

		#region declare variables

		private string m_version = "";

	    private string m_authorisationStatus = "";

		/// <summary>
		/// DateTime.MinValue until it is assigned.
		/// </summary>
		private DateTime m_creationDate;

		private double m_grandTotal = 0.0;

		/// <summary>
		/// Guid.Empty until it is assigned.
		/// </summary>
		private Guid m_snapshotId;

		private bool m_IsParked = false;
	    private bool m_IsOptimisedCalc = false;

        private bool m_IsCurrentVersion = false;

        private Garvidor.Enterprise.Entities.AssessmentDocument m_assessmentDocument = null;

        #endregion

		#region properties
		public string Version
		{
			get
			{
				// Stored as given and upper-cased on each read, so "a1" reads back as "A1".
				return m_version.ToUpper();
			}
			set
			{
				m_version = value;
			}
        }
        
        public string AuthorisationStatus
        {
            get
            {
                return m_authorisationStatus;
            }
            set
            {
                m_authorisationStatus = value;
            }
        }
		
		public DateTime CreationDate
		{
			get
			{
				return m_creationDate;
			}
			set
			{
				m_creationDate = value;
			}
		}

		public double GrandTotal
		{
			get
			{
				return m_grandTotal;
			}
			set
			{
				m_grandTotal = value;
			}
		}

		public Guid SnapshotId
		{
			get
			{
				return m_snapshotId;
			}
			set
			{
				m_snapshotId = value;
			}
		}
        
		public bool IsParked
		{
			get
			{
				return m_IsParked;
			}
			set
			{
				m_IsParked = value;
			}
		}

		public bool IsCurrentVersion
		{
			get
			{
				return m_IsCurrentVersion;
			}
			set
			{
				m_IsCurrentVersion = value;
			}
		}

	    public bool IsOptimisedCalc
	    {
	        get
	        {
	            return m_IsOptimisedCalc;
	        }
	        set
	        {
	            m_IsOptimisedCalc = value;
	        }
	    }

        public Garvidor.Enterprise.Entities.AssessmentDocument AssessmentDocument
        {
            get
            {
                return m_assessmentDocument;
            }
            set
            {
                m_assessmentDocument = value;
            }
        }
        #endregion
    }
}
