/*
 * Holds a snapshot of one assessment's dashboard figures: the company, site, estimator, work
 * provider and snapshot keys, the creation date, the image flag and count, the salvage category,
 * and the labour, paint, parts, other and grand totals. The constructor copies each column only
 * when DashboardAssessment's IsNull does not flag it. An unset column keeps its C# default:
 * Guid.Empty for keys, DateTime.MinValue for the date, 0 for the ints and the hours, and false for
 * ImagesSent. CopyBack writes all sixteen columns with no checks, so those defaults are what the
 * target receives for columns that were null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for DashboardAssessmentDataObject.
	/// </summary>
	[Serializable]
	public class DashboardAssessmentDataObject
	{
        private System.Guid m_OBID = System.Guid.Empty;
        public System.Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		///<summary>
		/// Creates a DashboardAssessmentDataObject dataobject out of a DashboardAssessment business object
		///</summary>
		///<returns>The created DashboardAssessmentDataObject</returns>
		public DashboardAssessmentDataObject(DashboardAssessment copyFrom)
		{
            // The identifier is copied unconditionally and before the null-guarded columns. A null
            // copyFrom throws NullReferenceException here.
            m_OBID = copyFrom.OBID;
			#region Copy all public scalar properties
			// Each line tests its own IsNull flag, so one null column never blocks the others. For
			// example, a record with only AssessmentId and TotalParts set yields an object whose
			// other fourteen columns hold defaults.
			if (!copyFrom.IsNull.AssessmentId) m_AssessmentId = copyFrom.AssessmentId;
			if (!copyFrom.IsNull.CompanyId) m_CompanyId = copyFrom.CompanyId;
			if (!copyFrom.IsNull.CreationDate) m_CreationDate = copyFrom.CreationDate;
			if (!copyFrom.IsNull.EstimatorId) m_EstimatorId = copyFrom.EstimatorId;
			// The currency totals follow the same rule. When a total is flagged null, its field is
			// left untouched by the source.
			if (!copyFrom.IsNull.GrandTotalExcludingVat) m_GrandTotalExcludingVat = copyFrom.GrandTotalExcludingVat;
			if (!copyFrom.IsNull.ImagesSent) m_ImagesSent = copyFrom.ImagesSent;
			if (!copyFrom.IsNull.NumberImagesSent) m_NumberImagesSent = copyFrom.NumberImagesSent;
			if (!copyFrom.IsNull.SalvageCategory) m_SalvageCategory = copyFrom.SalvageCategory;
			if (!copyFrom.IsNull.SiteId) m_SiteId = copyFrom.SiteId;
			if (!copyFrom.IsNull.SnapshotId) m_SnapshotId = copyFrom.SnapshotId;
			if (!copyFrom.IsNull.TotalLabour) m_TotalLabour = copyFrom.TotalLabour;
			// The labour hours are a double kept apart from the TotalLabour currency amount. A
			// null hours column leaves 0.0 here, and CopyBack then writes 0.0.
			if (!copyFrom.IsNull.TotalLabourHours) m_TotalLabourHours = copyFrom.TotalLabourHours;
			if (!copyFrom.IsNull.TotalOther) m_TotalOther = copyFrom.TotalOther;
			if (!copyFrom.IsNull.TotalPaint) m_TotalPaint = copyFrom.TotalPaint;
			if (!copyFrom.IsNull.TotalParts) m_TotalParts = copyFrom.TotalParts;
			if (!copyFrom.IsNull.WorkproviderId) m_WorkproviderId = copyFrom.WorkproviderId;
			#endregion
		}

        /// <summary>
        /// Creates an object with OBID equal to Guid.Empty and every column at its default, to be
        /// filled through the setters before CopyBack is called.
        /// </summary>
        public DashboardAssessmentDataObject()
        {
        }
        
		/// <summary>
		/// No null flags are stored beside these fields, so after construction the object cannot
		/// tell which source columns were null.
		/// </summary>
		private System.Guid m_AssessmentId;
		private System.Guid m_CompanyId;
		private System.DateTime m_CreationDate;
		private System.Guid m_EstimatorId;
		private Garvidor.Common.BaseEntities.Currency m_GrandTotalExcludingVat;
		private bool m_ImagesSent;
		private int m_NumberImagesSent;
		private int m_SalvageCategory;
		private System.Guid m_SiteId;
		private System.Guid m_SnapshotId;
		private Garvidor.Common.BaseEntities.Currency m_TotalLabour;
		private double m_TotalLabourHours;
		private Garvidor.Common.BaseEntities.Currency m_TotalOther;
		private Garvidor.Common.BaseEntities.Currency m_TotalPaint;
		private Garvidor.Common.BaseEntities.Currency m_TotalParts;
		private System.Guid m_WorkproviderId;

		///<summary>
		/// Copies the data of the DataObject back to a given business object
		///</summary>
		public void CopyBack(DashboardAssessment copyTo)
		{
            // The identity goes to copyTo.OID.OBID, then the columns in alphabetical order. For
            // example, after reading a record whose SalvageCategory was null, the later assignment
            // writes 0 for SalvageCategory.
            copyTo.OID.OBID = m_OBID;
			copyTo.AssessmentId = m_AssessmentId;
			copyTo.CompanyId = m_CompanyId;
			copyTo.CreationDate = m_CreationDate;
			copyTo.EstimatorId = m_EstimatorId;
			copyTo.GrandTotalExcludingVat = m_GrandTotalExcludingVat;
			// ImagesSent and NumberImagesSent are copied independently. Nothing here keeps the
			// flag and the count consistent with each other.
			copyTo.ImagesSent = m_ImagesSent;
			copyTo.NumberImagesSent = m_NumberImagesSent;
			copyTo.SalvageCategory = m_SalvageCategory;
			copyTo.SiteId = m_SiteId;
			copyTo.SnapshotId = m_SnapshotId;
			copyTo.TotalLabour = m_TotalLabour;
			copyTo.TotalLabourHours = m_TotalLabourHours;
			copyTo.TotalOther = m_TotalOther;
			copyTo.TotalPaint = m_TotalPaint;
			copyTo.TotalParts = m_TotalParts;
			copyTo.WorkproviderId = m_WorkproviderId;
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
			#region Public CreationDate column property (DATETIME)
		/// <summary>
		/// Gets or sets the CreationDate
		/// </summary>
		public System.DateTime CreationDate
		{
			get {return m_CreationDate ;}
			set { m_CreationDate = value; }
		}
		#endregion
			#region Public EstimatorId column property (UNIQUEIDENTIFIER)
		/// <summary>
		/// Gets or sets the EstimatorId
		/// </summary>
		public System.Guid EstimatorId
		{
			get {return m_EstimatorId ;}
			set { m_EstimatorId = value; }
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
			#region Public ImagesSent column property (BIT)
		/// <summary>
		/// Gets or sets the ImagesSent
		/// </summary>
		public bool ImagesSent
		{
			get {return m_ImagesSent ;}
			set { m_ImagesSent = value; }
		}
		#endregion
			#region Public NumberImagesSent column property (INT)
		/// <summary>
		/// Gets or sets the NumberImagesSent
		/// </summary>
		public int NumberImagesSent
		{
			get {return m_NumberImagesSent ;}
			set { m_NumberImagesSent = value; }
		}
		#endregion
			#region Public SalvageCategory column property (INT)
		/// <summary>
		/// Gets or sets the SalvageCategory
		/// </summary>
		public int SalvageCategory
		{
			get {return m_SalvageCategory ;}
			set { m_SalvageCategory = value; }
		}
		#endregion
			#region Public SiteId column property (UNIQUEIDENTIFIER)
		/// <summary>
		/// Gets or sets the SiteId
		/// </summary>
		public System.Guid SiteId
		{
			get {return m_SiteId ;}
			set { m_SiteId = value; }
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
			#region Public TotalLabour column property (NUMERIC(18,6))
		/// <summary>
		/// Gets or sets the TotalLabour
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency TotalLabour
		{
			get {return m_TotalLabour ;}
			set { m_TotalLabour = value; }
		}
		#endregion
			#region Public TotalLabourHours column property (FLOAT(53))
		/// <summary>
		/// Gets or sets the TotalLabourHours
		/// </summary>
		public double TotalLabourHours
		{
			get {return m_TotalLabourHours ;}
			set { m_TotalLabourHours = value; }
		}
		#endregion
			#region Public TotalOther column property (NUMERIC(18,6))
		/// <summary>
		/// Gets or sets the TotalOther
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency TotalOther
		{
			get {return m_TotalOther ;}
			set { m_TotalOther = value; }
		}
		#endregion
			#region Public TotalPaint column property (NUMERIC(18,6))
		/// <summary>
		/// Gets or sets the TotalPaint
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency TotalPaint
		{
			get {return m_TotalPaint ;}
			set { m_TotalPaint = value; }
		}
		#endregion
			#region Public TotalParts column property (NUMERIC(18,6))
		/// <summary>
		/// Gets or sets the TotalParts
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency TotalParts
		{
			get {return m_TotalParts ;}
			set { m_TotalParts = value; }
		}
		#endregion
			#region Public WorkproviderId column property (UNIQUEIDENTIFIER)
		/// <summary>
		/// Gets or sets the WorkproviderId
		/// </summary>
		public System.Guid WorkproviderId
		{
			// Like every accessor in this class, this one has no validation. Guid.Empty is
			// accepted and later written back by CopyBack.
			get {return m_WorkproviderId ;}
			set { m_WorkproviderId = value; }
		}
		#endregion

	}
}
