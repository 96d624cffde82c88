/*
 * Carries an audit rate parameter's OBID and RuleType between the stored entity and a serializable
 * object. The entity constructor takes RuleType only when the entity does not flag it null, and
 * CopyBack writes both values back.
 */
using System;
using Garvidor.Enterprise.Entities;

namespace Garvidor.AuditEntities
{
	#region AuditRateParameter

	/// <summary>A wrapper class for Garvidor.AuditEntities.AuditRateParameter that can be used to return an empty AuditRateParameter object or a deep copy of a given AuditRateParameter</summary>
	[Serializable]
	public class AuditRateParameterDataObject
	{
		public AuditRateParameterDataObject(){}
		public void CopyBack(AuditRateParameter copyTo)
		{
			// OBID is read from copyFrom.OBID but written through copyTo.OID, so copyTo.OID must
			// be non-null.
			copyTo.OID.OBID = m_OBID;
			copyTo.RuleType = m_RuleType;
		}
		public AuditRateParameterDataObject(AuditRateParameter copyFrom)
		{
			m_OBID = copyFrom.OBID;
		
			if ( !copyFrom.IsNull.RuleType ) m_RuleType = copyFrom.RuleType;
		}
		private Guid m_OBID = Guid.Empty;
		public Guid OBID{get{return m_OBID;}set{m_OBID = value;}}
		#region Table Columns
		private string m_RuleType;
		public string RuleType
		{
			get
			{
				return m_RuleType;
			}
			set
			{
				m_RuleType = value;
			}
		}
		#endregion
	}

	#endregion
}
