/*
 * Copies one assessment snapshot record into serializable fields and writes them back. The
 * constructor reads the record's identifier and every field whose IsNull flag is clear. The
 * properties allow edits in between. CopyBack then pushes the identifier and all nine values onto
 * a target record.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common;
	using Garvidor.Common.BaseEntities;
	[Serializable]
	public class AssessmentSnapshotDataObject
	{
		public Guid OBID
		{
			get { return m_OBID;}
			set {m_OBID = value;}
		}
		private Guid m_OBID = Guid.Empty;
		/// <summary>
		/// copyFrom must be non-null. Null-flagged fields are skipped, so a snapshot whose Closed
		/// and Parked are null arrives with both false.
		/// </summary>
		public AssessmentSnapshotDataObject(AssessmentSnapshot copyFrom)
		{
			m_OBID = ((Entity)copyFrom).OBID;
			if(!copyFrom.IsNull.AssessmentData) m_AssessmentData = copyFrom.AssessmentData;
			if(!copyFrom.IsNull.BranchId) m_BranchId = copyFrom.BranchId;
			if(!copyFrom.IsNull.Closed) m_Closed = copyFrom.Closed;
			if(!copyFrom.IsNull.CriticalChanges) m_CriticalChanges = copyFrom.CriticalChanges;
			if(!copyFrom.IsNull.DocumentId) m_DocumentId = copyFrom.DocumentId;
			if(!copyFrom.IsNull.DocumentType) m_DocumentType = copyFrom.DocumentType;
			if(!copyFrom.IsNull.DVC) m_DVC = copyFrom.DVC;
			if(!copyFrom.IsNull.DVS) m_DVS = copyFrom.DVS;
			if(!copyFrom.IsNull.Parked) m_Parked = copyFrom.Parked;
		}
		public AssessmentSnapshotDataObject()
		{
		}
		/// <summary>
		/// There is no IsNull check here: if AssessmentData was null on the source, the target gets
		/// a null string, and if BranchId was null it gets 0.
		/// </summary>
		public void CopyBack(AssessmentSnapshot copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AssessmentData = m_AssessmentData;
			copyTo.BranchId = m_BranchId;
			copyTo.Closed = m_Closed;
			copyTo.CriticalChanges = m_CriticalChanges;
			copyTo.DocumentId = m_DocumentId;
			copyTo.DocumentType = m_DocumentType;
			copyTo.DVC = m_DVC;
			copyTo.DVS = m_DVS;
			copyTo.Parked = m_Parked;
		}
		private string m_AssessmentData;
		public string AssessmentData 
		{
			set
			{					
				m_AssessmentData = value;
			}
			get
			{
				return m_AssessmentData;
			}
		}
		private int m_BranchId;
		public int BranchId
		{
			set
			{					
				m_BranchId = value;
			}
			get
			{
				return m_BranchId;
			}
		}
		private bool m_Closed;
		public bool Closed
		{
			set
			{					
				m_Closed = value;
			}
			get
			{
				return m_Closed;
			}
		}
		private bool m_CriticalChanges;
		public bool CriticalChanges
		{
			set
			{					
				m_CriticalChanges = value;
			}
			get
			{
				return m_CriticalChanges;
			}
		}
		private Guid m_DocumentId;
		public Guid DocumentId
		{
			set
			{					
				m_DocumentId = value;
			}
			get
			{
				return m_DocumentId;
			}
		}
		/// <summary>
		/// Holds the enum's zero value when the source DocumentType was null, whether or not that
		/// value is a named member.
		/// </summary>
		private DocumentTypeEnum m_DocumentType;
		public DocumentTypeEnum DocumentType
		{
			set
			{					
				m_DocumentType = value;
			}
			get
			{
				return m_DocumentType;
			}
		}
		/// <summary>
		/// DVC and DVS hold DateTime.MinValue when unset, and they are written back as that value.
		/// </summary>
		private DateTime m_DVC;
		public DateTime DVC
		{
			set
			{					
				m_DVC = value;
			}
			get
			{
				return m_DVC;
			}
		}
		private DateTime m_DVS;
		public DateTime DVS
		{
			set
			{					
				m_DVS = value;
			}
			get
			{
				return m_DVS;
			}
		}
		private bool m_Parked;
		public bool Parked
		{
			set
			{					
				m_Parked = value;
			}
			get
			{
				return m_Parked;
			}
		}
	}
}
