/*
 * Carries a multi-route record's id, recipient terminal, deletion flag and last update time as a
 * serializable copy. The constructor skips any attribute whose IsNull check is true, and CopyBack
 * writes every field into a target record.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class AuditMultiRouteDataObject
	{
		private string m_RecipientTerminalId;
		private bool m_IsDeleted;
		private DateTime m_LastUpdated;

		public AuditMultiRouteDataObject(AuditMultiRoute copyFrom)
		{
			this.m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.RecipientTerminalId) this.m_RecipientTerminalId = copyFrom.RecipientTerminalId;
			// A null IsDeleted leaves false here. After CopyBack, this is indistinguishable from a
			// record that explicitly stored false.
			if (!copyFrom.IsNull.IsDeleted) this.m_IsDeleted = copyFrom.IsDeleted;
			// A null LastUpdated stays at DateTime.MinValue and is passed back as that date.
			if (!copyFrom.IsNull.LastUpdated) this.m_LastUpdated = copyFrom.LastUpdated;
		}
		/// <summary>
		/// this default constructor allows for the instances 
		/// of this class be used as data transfer object in 
		/// distributed components.
		/// </summary>
		public AuditMultiRouteDataObject()
		{
		}
		public void CopyBack(AuditMultiRoute copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.RecipientTerminalId = this.m_RecipientTerminalId;
			copyTo.IsDeleted = this.m_IsDeleted;
			copyTo.LastUpdated = this.m_LastUpdated;
		}

		public Guid OBID { get {return m_OBID;} set {m_OBID = value;} }
		private Guid m_OBID = Guid.Empty;
		
		public string RecipientTerminalId { get {return this.m_RecipientTerminalId;} set {this.m_RecipientTerminalId=value;}}
		public bool IsDeleted { get {return this.m_IsDeleted;} set {this.m_IsDeleted=value;}}
		public System.DateTime LastUpdated { get {return this.m_LastUpdated;} set {this.m_LastUpdated=value;}}
}
}
