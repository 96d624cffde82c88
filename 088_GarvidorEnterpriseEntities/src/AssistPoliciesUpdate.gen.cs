/*
 * Carries a record of an uploaded file between an AssistPoliciesUpdate entity and a serializable
 * object. The record holds the file's bytes and type text, the creation date, the company and
 * UpdatedBy keys, and a Processed flag. The copying constructor always takes OBID, but takes other
 * values only when the entity does not flag them null. CopyBack writes everything back, with the
 * key going into OID.OBID.
 */
using System;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
	//
	// generated DataObject for AssistPoliciesUpdate class
	//
	[Serializable]
	public class AssistPoliciesUpdateDataObject
	{
		private Guid m_OBID = Guid.Empty;
		private Guid m_Company_FK;
		private Guid m_UpdatedBy;
		private DateTime m_CreatedDate;
		/// <summary>
		/// The constructor and CopyBack pass this array reference along without cloning it, so the
		/// entity and this object can end up holding the same array.
		/// </summary>
		private byte[] m_FileContent;
		private string m_FileType;
		/// <summary>
		/// Defaults to false, so an entity whose Processed is null comes back from CopyBack as
		/// false.
		/// </summary>
		private bool m_Processed;
		public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
		public AssistPoliciesUpdateDataObject(AssistPoliciesUpdate copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.Company_FK) m_Company_FK = copyFrom.Company_FK;
			if(!copyFrom.IsNull.UpdatedBy) m_UpdatedBy = copyFrom.UpdatedBy;
			// An unset CreatedDate leaves DateTime.MinValue here, and CopyBack writes that value
			// to the entity.
			if(!copyFrom.IsNull.CreatedDate) m_CreatedDate = copyFrom.CreatedDate;
			if(!copyFrom.IsNull.FileContent) m_FileContent = copyFrom.FileContent;
			if(!copyFrom.IsNull.FileType) m_FileType = copyFrom.FileType;
			if(!copyFrom.IsNull.Processed) m_Processed = copyFrom.Processed;
		}
		
		public AssistPoliciesUpdateDataObject()
		{	
		}
		
		public void CopyBack(AssistPoliciesUpdate copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Company_FK = m_Company_FK;
			copyTo.UpdatedBy = m_UpdatedBy;
			copyTo.CreatedDate = m_CreatedDate;
			copyTo.FileContent = m_FileContent;
			copyTo.FileType = m_FileType;
			copyTo.Processed = m_Processed;
		}

		public Guid Company_FK { get { return m_Company_FK;  }  set { m_Company_FK = value; } }
		public DateTime CreatedDate { get { return m_CreatedDate;  }  set { m_CreatedDate = value; } }
		public byte[] FileContent { get { return m_FileContent;  }  set { m_FileContent = value; } }
		public string FileType { get { return m_FileType;  }  set { m_FileType = value; } }
		public bool Processed { get { return m_Processed;  }  set { m_Processed = value; } }
		public Guid UpdatedBy { get { return m_UpdatedBy;  }  set { m_UpdatedBy = value; } }
	}
}
