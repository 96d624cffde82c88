/*
 * Copies an audit repair method's OBID, Description and RepairMethod enum into a serializable
 * object and writes them back. The entity constructor skips columns the entity flags null, while
 * CopyBack assigns every field.
 */
using System;
using Garvidor.Enterprise.Entities;

namespace Garvidor.AuditEntities
{
	#region AuditRepairMethod

	/// <summary>A wrapper class for Garvidor.AuditEntities.AuditRepairMethod that can be used to return an empty AuditRepairMethod object or a deep copy of a given AuditRepairMethod</summary>
	[Serializable]
	public class AuditRepairMethodDataObject
	{
		/// <summary>
		/// Leaves OBID as Guid.Empty and every column at its type default.
		/// </summary>
		public AuditRepairMethodDataObject(){}
		public void CopyBack(AuditRepairMethod copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.RepairMethod = m_RepairMethod;
		}
		public AuditRepairMethodDataObject(AuditRepairMethod copyFrom)
		{
			m_OBID = copyFrom.OBID;
		
			if ( !copyFrom.IsNull.Description ) m_Description = copyFrom.Description;
			// When RepairMethod is flagged null, the field keeps the enum's zero value, so
			// CopyBack writes that value rather than leaving the target untouched.
			if ( !copyFrom.IsNull.RepairMethod ) m_RepairMethod = copyFrom.RepairMethod;
		}
		private Guid m_OBID = Guid.Empty;
		public Guid OBID{get{return m_OBID;}set{m_OBID = value;}}
		#region Table Columns
		private string m_Description;
		public string Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				m_Description = value;
			}
		}
		private Garvidor.Enterprise.Entities.RepairMethodEnum m_RepairMethod;
		public Garvidor.Enterprise.Entities.RepairMethodEnum RepairMethod
		{
			get
			{
				return m_RepairMethod;
			}
			set
			{
				m_RepairMethod = value;
			}
		}
		#endregion
	}

	#endregion
}
