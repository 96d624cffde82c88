/*
 * Carries the record of one dashboard mail: the assessment, company and snapshot keys, the grand
 * total excluding VAT, and the mail date. The constructor copies the identifier, then each column
 * the DashboardMail source does not flag as null. CopyBack writes the identifier to the target's
 * OID and assigns all five columns unconditionally.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for DashboardMailDataObject.
	/// </summary>
	[Serializable]
	public class DashboardMailDataObject
	{
        private System.Guid m_OBID = System.Guid.Empty;
        public System.Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		///<summary>
		/// Creates a DashboardMailDataObject dataobject out of a DashboardMail business object
		///</summary>
		///<returns>The created DashboardMailDataObject</returns>
		public DashboardMailDataObject(DashboardMail copyFrom)
		{
            // The identifier is read with no guard, so a null copyFrom throws
            // NullReferenceException on this line.
            m_OBID = copyFrom.OBID;
			#region Copy all public scalar properties
			if (!copyFrom.IsNull.AssessmentId) m_AssessmentId = copyFrom.AssessmentId;
			if (!copyFrom.IsNull.CompanyId) m_CompanyId = copyFrom.CompanyId;
			if (!copyFrom.IsNull.GrandTotalExcludingVat) m_GrandTotalExcludingVat = copyFrom.GrandTotalExcludingVat;
			// When MailDate is null, the field stays DateTime.MinValue. CopyBack then writes that
			// value rather than a null.
			if (!copyFrom.IsNull.MailDate) m_MailDate = copyFrom.MailDate;
			if (!copyFrom.IsNull.SnapshotId) m_SnapshotId = copyFrom.SnapshotId;
			#endregion
		}

        /// <summary>
        /// Creates an object whose identifier is Guid.Empty and whose columns hold defaults until
        /// the setters assign them.
        /// </summary>
        public DashboardMailDataObject()
        {
        }
        
		/// <summary>
		/// The three Guid fields default to Guid.Empty, which is also what CopyBack writes for a
		/// key that was null in the source.
		/// </summary>
		private System.Guid m_AssessmentId;
		private System.Guid m_CompanyId;
		private Garvidor.Common.BaseEntities.Currency m_GrandTotalExcludingVat;
		private System.DateTime m_MailDate;
		private System.Guid m_SnapshotId;

		///<summary>
		/// Copies the data of the DataObject back to a given business object
		///</summary>
		public void CopyBack(DashboardMail copyTo)
		{
            // The identity is set on copyTo.OID.OBID before the columns. No field is skipped,
            // whatever the source's null flags were.
            copyTo.OID.OBID = m_OBID;
			copyTo.AssessmentId = m_AssessmentId;
			copyTo.CompanyId = m_CompanyId;
			copyTo.GrandTotalExcludingVat = m_GrandTotalExcludingVat;
			copyTo.MailDate = m_MailDate;
			copyTo.SnapshotId = m_SnapshotId;
		}

			#region Public AssessmentId column property
		///<summary>
		/// Gets or sets the AssessmentId
		/// </summary>
		public System.Guid AssessmentId
		{
			get {return m_AssessmentId ;}
			set { m_AssessmentId = value; }
		}
		#endregion
			#region Public CompanyId column property (UNIQUEIDENTIFIER)
		/// <summary>
		/// Gets or sets the CompanyId
		/// </summary>
		public System.Guid CompanyId
		{
			get {return m_CompanyId ;}
			set { m_CompanyId = value; }
		}
		#endregion
			#region Public GrandTotalExcludingVat column property (NUMERIC(18,6))
		/// <summary>
		/// Gets or sets the GrandTotalExcludingVat
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency GrandTotalExcludingVat
		{
			get {return m_GrandTotalExcludingVat ;}
			set { m_GrandTotalExcludingVat = value; }
		}
		#endregion
			#region Public MailDate column property (DATETIME)
		/// <summary>
		/// Gets or sets the MailDate
		/// </summary>
		public System.DateTime MailDate
		{
			get {return m_MailDate ;}
			set { m_MailDate = value; }
		}
		#endregion
			#region Public SnapshotId column property (UNIQUEIDENTIFIER)
		/// <summary>
		/// Gets or sets the SnapshotId
		/// </summary>
		public System.Guid SnapshotId
		{
			get {return m_SnapshotId ;}
			set { m_SnapshotId = value; }
		}
		#endregion

	}
}
