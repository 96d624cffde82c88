/*
 * Carries the four user names tied to an assessment between a stored record and a serializable
 * object. The constructor copies the identifier and each name that the record does not flag as
 * null. CopyBack writes the identifier and all four names onto a target record.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common;
	using Garvidor.Common.BaseEntities;
	[Serializable]
	public class AssessmentTagDataObject
	{
		public Guid OBID
		{
			get { return m_OBID;}
			set {m_OBID = value;}
		}
		private Guid m_OBID = Guid.Empty;
		/// <summary>
		/// A null copyFrom throws on the first line. Any name flagged null stays a null string, so
		/// a tag with only AssessorUserName set yields three nulls.
		/// </summary>
		public AssessmentTagDataObject(AssessmentTag copyFrom)
		{
			m_OBID = ((Entity)copyFrom).OBID;
			if(!copyFrom.IsNull.ApprovingUserName) m_ApprovingUserName = copyFrom.ApprovingUserName;
			if(!copyFrom.IsNull.AssessorUserName) m_AssessorUserName = copyFrom.AssessorUserName;
			if(!copyFrom.IsNull.AuthorisingUserName) m_AuthorisingUserName = copyFrom.AuthorisingUserName;
			if(!copyFrom.IsNull.EstimatingUserName) m_EstimatingUserName = copyFrom.EstimatingUserName;
		}
		public AssessmentTagDataObject()
		{
		}
		/// <summary>
		/// Overwrites all four names on copyTo, writing null for any name that was unset on the
		/// source.
		/// </summary>
		public void CopyBack(AssessmentTag copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.ApprovingUserName = m_ApprovingUserName;
			copyTo.AssessorUserName = m_AssessorUserName;
			copyTo.AuthorisingUserName = m_AuthorisingUserName;
			copyTo.EstimatingUserName = m_EstimatingUserName;
		}
		private string m_ApprovingUserName;
		public string ApprovingUserName 
		{
			set
			{					
				m_ApprovingUserName = value;
			}
			get
			{
				return m_ApprovingUserName;
			}
		}
		private string m_AssessorUserName;
		public string AssessorUserName 
		{
			set
			{					
				m_AssessorUserName = value;
			}
			get
			{
				return m_AssessorUserName;
			}
		}
		private string m_AuthorisingUserName;
		public string AuthorisingUserName 
		{
			set
			{					
				m_AuthorisingUserName = value;
			}
			get
			{
				return m_AuthorisingUserName;
			}
		}
		private string m_EstimatingUserName;
		public string EstimatingUserName 
		{
			set
			{					
				m_EstimatingUserName = value;
			}
			get
			{
				return m_EstimatingUserName;
			}
		}
	}
}
