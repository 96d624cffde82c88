/*
 * Carries a number prefix record between the entity layer and a serialized form. The constructor
 * copies the identifier and every field not flagged null. CopyBack writes the identifier and all
 * values back unconditionally.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common;
	using Garvidor.Common.BaseEntities;
	[Serializable]
	public class AssessmentPrefixDataObject
	{
		public Guid OBID
		{
			get { return m_OBID;}
			set {m_OBID = value;}
		}
		private Guid m_OBID = Guid.Empty;
		public AssessmentPrefixDataObject(AssessmentPrefix copyFrom)
		{
			m_OBID = ((Entity)copyFrom).OBID;
			if(!copyFrom.IsNull.Prefix) m_Prefix = copyFrom.Prefix;
			if(!copyFrom.IsNull.Sequence) m_Sequence = copyFrom.Sequence;
			if(!copyFrom.IsNull.WorkProviderCode) m_WorkProviderCode = copyFrom.WorkProviderCode;
		}
		public AssessmentPrefixDataObject()
		{
		}
		public void CopyBack(AssessmentPrefix copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Prefix = m_Prefix;
			copyTo.Sequence = m_Sequence;
			copyTo.WorkProviderCode = m_WorkProviderCode;
		}
		private string m_Prefix;
		public string Prefix 
		{
			set
			{					
				m_Prefix = value;
			}
			get
			{
				return m_Prefix;
			}
		}
		/// <summary>
		/// A Sequence flagged null on the source is held as 0, and CopyBack writes 0, so the target
		/// cannot tell it apart from a stored zero.
		/// </summary>
		private int m_Sequence;
		public int Sequence
		{
			set
			{					
				m_Sequence = value;
			}
			get
			{
				return m_Sequence;
			}
		}
		private int m_WorkProviderCode;
		public int WorkProviderCode
		{
			set
			{					
				m_WorkProviderCode = value;
			}
			get
			{
				return m_WorkProviderCode;
			}
		}
	}
}
