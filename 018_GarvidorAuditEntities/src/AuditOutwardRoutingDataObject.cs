/*
 * Copies an outward-routing record's id, two terminal ids, engineer code, deletion flag and last
 * update time into a serializable object. Each value is read only when the source's IsNull check
 * is false. Otherwise the field keeps its default: null for strings, false for the flag and
 * DateTime.MinValue for the time. CopyBack then writes every field into the target.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class AuditOutwardRoutingDataObject
	{
		private string m_RecipientTerminalId;
		private string m_TargetTerminalId;
		private string m_AuditEngineerCode;
		private bool m_IsDeleted;
		private DateTime m_LastUpdated;

		public AuditOutwardRoutingDataObject(AuditOutwardRouting copyFrom)
		{
			this.m_OBID = copyFrom.OBID;
			// The three strings stay null when the source has no value, so null is also what
			// CopyBack passes on for them.
			if (!copyFrom.IsNull.RecipientTerminalId) this.m_RecipientTerminalId = copyFrom.RecipientTerminalId;
			if (!copyFrom.IsNull.TargetTerminalId) this.m_TargetTerminalId = copyFrom.TargetTerminalId;
			if (!copyFrom.IsNull.AuditEngineerCode) this.m_AuditEngineerCode = copyFrom.AuditEngineerCode;
			// An unset IsDeleted becomes false, so a null and an explicit false look the same
			// after a round trip.
			if (!copyFrom.IsNull.IsDeleted) this.m_IsDeleted = copyFrom.IsDeleted;
			// An unset LastUpdated remains DateTime.MinValue.
			if (!copyFrom.IsNull.LastUpdated) this.m_LastUpdated = copyFrom.LastUpdated;
		}
		/// <summary>
		/// this default constructor allows for the instances 
		/// of this class be used as data transfer object in 
		/// distributed components.
		/// </summary>
		public AuditOutwardRoutingDataObject()
		{
		}
		/// <summary>
		/// Writes the id first and then all five values unconditionally, replacing whatever the
		/// target held with the copied values or their defaults.
		/// </summary>
		public void CopyBack(AuditOutwardRouting copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.RecipientTerminalId = this.m_RecipientTerminalId;
			copyTo.TargetTerminalId = this.m_TargetTerminalId;
			copyTo.AuditEngineerCode = this.m_AuditEngineerCode;
			copyTo.IsDeleted = this.m_IsDeleted;
			copyTo.LastUpdated = this.m_LastUpdated;
		}

		public Guid OBID { get {return m_OBID;} set {m_OBID = value;} }
		private Guid m_OBID = Guid.Empty;
		
		public string RecipientTerminalId { get {return this.m_RecipientTerminalId;} set {this.m_RecipientTerminalId=value;}}
		public string TargetTerminalId { get {return this.m_TargetTerminalId;} set {this.m_TargetTerminalId=value;}}
		public string AuditEngineerCode { get {return this.m_AuditEngineerCode;} set {this.m_AuditEngineerCode=value;}}
		public bool IsDeleted { get {return this.m_IsDeleted;} set {this.m_IsDeleted=value;}}
		public System.DateTime LastUpdated { get {return this.m_LastUpdated;} set {this.m_LastUpdated=value;}}
}
}
