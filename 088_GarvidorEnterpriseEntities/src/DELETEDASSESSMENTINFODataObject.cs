/*
 * Keeps the details of a deleted assessment: its number and references, its assignee and work
 * provider keys, the creation, calculation, last-update and deletion dates, the VAT totals, the
 * manufacturer and model text, and the StateFK value. The constructor copies the identifier, then
 * each of the eighteen columns only when DELETEDASSESSMENTINFO's IsNull does not flag it. Null
 * strings therefore stay null, null dates stay DateTime.MinValue, null keys stay Guid.Empty, and a
 * null StateFK stays 0. CopyBack assigns all eighteen to the target after writing the identifier
 * to its OID, so those defaults reach the target where the source had nulls.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for DELETEDASSESSMENTINFODataObject.
	/// </summary>
	[Serializable]
	public class DELETEDASSESSMENTINFODataObject
	{
        private System.Guid m_OBID = System.Guid.Empty;
        public System.Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		///<summary>
		/// Creates a DELETEDASSESSMENTINFODataObject dataobject out of a DELETEDASSESSMENTINFO business object
		///</summary>
		///<returns>The created DELETEDASSESSMENTINFODataObject</returns>
		public DELETEDASSESSMENTINFODataObject(DELETEDASSESSMENTINFO copyFrom)
		{
            // The identifier is read unconditionally and first. A null copyFrom throws
            // NullReferenceException here.
            m_OBID = copyFrom.OBID;
			#region Copy all public scalar properties
			// The string columns round-trip null as null, because the field already starts as null
			// when its copy is skipped.
			if (!copyFrom.IsNull.AssessmentNumber) m_AssessmentNumber = copyFrom.AssessmentNumber;
			if (!copyFrom.IsNull.AssignedToFK) m_AssignedToFK = copyFrom.AssignedToFK;
			// The four date columns are guarded separately. For example, a record with only
			// CreationDate and DateDeleted set leaves CalculationDate and LastUpdatedDate at
			// DateTime.MinValue.
			if (!copyFrom.IsNull.CalculationDate) m_CalculationDate = copyFrom.CalculationDate;
			if (!copyFrom.IsNull.ClaimReferenceNumber) m_ClaimReferenceNumber = copyFrom.ClaimReferenceNumber;
			if (!copyFrom.IsNull.CreationDate) m_CreationDate = copyFrom.CreationDate;
			if (!copyFrom.IsNull.CreatorSiteId) m_CreatorSiteId = copyFrom.CreatorSiteId;
			if (!copyFrom.IsNull.CustomerNumber) m_CustomerNumber = copyFrom.CustomerNumber;
			if (!copyFrom.IsNull.DateDeleted) m_DateDeleted = copyFrom.DateDeleted;
			// The totals excluding and including VAT are copied independently. Nothing here
			// derives one from the other or checks that they agree.
			if (!copyFrom.IsNull.GrandTotalExcludingVAT) m_GrandTotalExcludingVAT = copyFrom.GrandTotalExcludingVAT;
			if (!copyFrom.IsNull.GrandTotalIncludingVAT) m_GrandTotalIncludingVAT = copyFrom.GrandTotalIncludingVAT;
			if (!copyFrom.IsNull.InternalReference) m_InternalReference = copyFrom.InternalReference;
			if (!copyFrom.IsNull.LastUpdatedBy) m_LastUpdatedBy = copyFrom.LastUpdatedBy;
			if (!copyFrom.IsNull.LastUpdatedDate) m_LastUpdatedDate = copyFrom.LastUpdatedDate;
			if (!copyFrom.IsNull.ManufacturerText) m_ManufacturerText = copyFrom.ManufacturerText;
			if (!copyFrom.IsNull.ModelText) m_ModelText = copyFrom.ModelText;
			// StateFK is an int, so a null value leaves 0.
			if (!copyFrom.IsNull.StateFK) m_StateFK = copyFrom.StateFK;
			if (!copyFrom.IsNull.WAN) m_WAN = copyFrom.WAN;
			if (!copyFrom.IsNull.WorkProviderFK) m_WorkProviderFK = copyFrom.WorkProviderFK;
			#endregion
		}

        /// <summary>
        /// Creates an object whose identifier is Guid.Empty and whose eighteen columns are at their
        /// defaults until they are set.
        /// </summary>
        public DELETEDASSESSMENTINFODataObject()
        {
        }
        
		/// <summary>
		/// No per-column null flags are kept, so once constructed the object cannot show which of
		/// these columns were null in the source.
		/// </summary>
		private string m_AssessmentNumber;
		private System.Guid m_AssignedToFK;
		private System.DateTime m_CalculationDate;
		private string m_ClaimReferenceNumber;
		private System.DateTime m_CreationDate;
		private string m_CreatorSiteId;
		private string m_CustomerNumber;
		private System.DateTime m_DateDeleted;
		private Garvidor.Common.BaseEntities.Currency m_GrandTotalExcludingVAT;
		private Garvidor.Common.BaseEntities.Currency m_GrandTotalIncludingVAT;
		private string m_InternalReference;
		private string m_LastUpdatedBy;
		private System.DateTime m_LastUpdatedDate;
		private string m_ManufacturerText;
		private string m_ModelText;
		/// <summary>
		/// This field is a plain int. No enum or range check limits the values it holds.
		/// </summary>
		private int m_StateFK;
		private string m_WAN;
		private System.Guid m_WorkProviderFK;

		///<summary>
		/// Copies the data of the DataObject back to a given business object
		///</summary>
		public void CopyBack(DELETEDASSESSMENTINFO copyTo)
		{
            // The identity goes to copyTo.OID.OBID first, then every column in declaration order,
            // with no null checks.
            copyTo.OID.OBID = m_OBID;
			copyTo.AssessmentNumber = m_AssessmentNumber;
			copyTo.AssignedToFK = m_AssignedToFK;
			copyTo.CalculationDate = m_CalculationDate;
			copyTo.ClaimReferenceNumber = m_ClaimReferenceNumber;
			copyTo.CreationDate = m_CreationDate;
			copyTo.CreatorSiteId = m_CreatorSiteId;
			copyTo.CustomerNumber = m_CustomerNumber;
			// DateDeleted is written as held. If it was null in the source, the target receives
			// DateTime.MinValue here.
			copyTo.DateDeleted = m_DateDeleted;
			copyTo.GrandTotalExcludingVAT = m_GrandTotalExcludingVAT;
			copyTo.GrandTotalIncludingVAT = m_GrandTotalIncludingVAT;
			copyTo.InternalReference = m_InternalReference;
			copyTo.LastUpdatedBy = m_LastUpdatedBy;
			copyTo.LastUpdatedDate = m_LastUpdatedDate;
			copyTo.ManufacturerText = m_ManufacturerText;
			copyTo.ModelText = m_ModelText;
			// A StateFK that was null in the source is written back as 0.
			copyTo.StateFK = m_StateFK;
			copyTo.WAN = m_WAN;
			copyTo.WorkProviderFK = m_WorkProviderFK;
		}

			#region Public AssessmentNumber column property
		///<summary>
		/// Gets or sets the AssessmentNumber
		/// </summary>
		public string AssessmentNumber
		{
			get {return m_AssessmentNumber ;}
			set { m_AssessmentNumber = value; }
		}
		#endregion
			#region Public AssignedToFK column property (UNIQUEIDENTIFIER)
		/// <summary>
		/// Gets or sets the AssignedToFK
		/// </summary>
		public System.Guid AssignedToFK
		{
			get {return m_AssignedToFK ;}
			set { m_AssignedToFK = value; }
		}
		#endregion
			#region Public CalculationDate column property (DATETIME)
		/// <summary>
		/// Gets or sets the CalculationDate
		/// </summary>
		public System.DateTime CalculationDate
		{
			get {return m_CalculationDate ;}
			set { m_CalculationDate = value; }
		}
		#endregion
			#region Public ClaimReferenceNumber column property (VARCHAR)
		/// <summary>
		/// Gets or sets the ClaimReferenceNumber
		/// </summary>
		public string ClaimReferenceNumber
		{
			get {return m_ClaimReferenceNumber ;}
			set { m_ClaimReferenceNumber = value; }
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
			#region Public CreatorSiteId column property (VARCHAR)
		/// <summary>
		/// Gets or sets the CreatorSiteId
		/// </summary>
		public string CreatorSiteId
		{
			get {return m_CreatorSiteId ;}
			set { m_CreatorSiteId = value; }
		}
		#endregion
			#region Public CustomerNumber column property (VARCHAR)
		/// <summary>
		/// Gets or sets the CustomerNumber
		/// </summary>
		public string CustomerNumber
		{
			get {return m_CustomerNumber ;}
			set { m_CustomerNumber = value; }
		}
		#endregion
			#region Public DateDeleted column property (DATETIME)
		/// <summary>
		/// Gets or sets the DateDeleted
		/// </summary>
		public System.DateTime DateDeleted
		{
			// The setter stores any DateTime, and nothing here relates it to CreationDate or
			// LastUpdatedDate.
			get {return m_DateDeleted ;}
			set { m_DateDeleted = value; }
		}
		#endregion
			#region Public GrandTotalExcludingVAT column property (NUMERIC(18,6))
		/// <summary>
		/// Gets or sets the GrandTotalExcludingVAT
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency GrandTotalExcludingVAT
		{
			get {return m_GrandTotalExcludingVAT ;}
			set { m_GrandTotalExcludingVAT = value; }
		}
		#endregion
			#region Public GrandTotalIncludingVAT column property (NUMERIC(18,6))
		/// <summary>
		/// Gets or sets the GrandTotalIncludingVAT
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency GrandTotalIncludingVAT
		{
			get {return m_GrandTotalIncludingVAT ;}
			set { m_GrandTotalIncludingVAT = value; }
		}
		#endregion
			#region Public InternalReference column property (VARCHAR)
		/// <summary>
		/// Gets or sets the InternalReference
		/// </summary>
		public string InternalReference
		{
			get {return m_InternalReference ;}
			set { m_InternalReference = value; }
		}
		#endregion
			#region Public LastUpdatedBy column property (VARCHAR)
		/// <summary>
		/// Gets or sets the LastUpdatedBy
		/// </summary>
		public string LastUpdatedBy
		{
			get {return m_LastUpdatedBy ;}
			set { m_LastUpdatedBy = value; }
		}
		#endregion
			#region Public LastUpdatedDate column property (DATETIME)
		/// <summary>
		/// Gets or sets the LastUpdatedDate
		/// </summary>
		public System.DateTime LastUpdatedDate
		{
			get {return m_LastUpdatedDate ;}
			set { m_LastUpdatedDate = value; }
		}
		#endregion
			#region Public ManufacturerText column property (VARCHAR)
		/// <summary>
		/// Gets or sets the ManufacturerText
		/// </summary>
		public string ManufacturerText
		{
			get {return m_ManufacturerText ;}
			set { m_ManufacturerText = value; }
		}
		#endregion
			#region Public ModelText column property (VARCHAR)
		/// <summary>
		/// Gets or sets the ModelText
		/// </summary>
		public string ModelText
		{
			get {return m_ModelText ;}
			set { m_ModelText = value; }
		}
		#endregion
			#region Public StateFK column property (INT)
		/// <summary>
		/// Gets or sets the StateFK
		/// </summary>
		public int StateFK
		{
			// The accessor passes the int through unchanged. CopyBack is the only place it is
			// written out.
			get {return m_StateFK ;}
			set { m_StateFK = value; }
		}
		#endregion
			#region Public WAN column property (VARCHAR)
		/// <summary>
		/// Gets or sets the WAN
		/// </summary>
		public string WAN
		{
			get {return m_WAN ;}
			set { m_WAN = value; }
		}
		#endregion
			#region Public WorkProviderFK column property (UNIQUEIDENTIFIER)
		/// <summary>
		/// Gets or sets the WorkProviderFK
		/// </summary>
		public System.Guid WorkProviderFK
		{
			// Guid.Empty is accepted here and written back unchanged by CopyBack, just like a null
			// key read in.
			get {return m_WorkProviderFK ;}
			set { m_WorkProviderFK = value; }
		}
		#endregion

	}
}
