/*
 * Holds a serializable copy of a changes-journal record's id, table group and timestamp. The
 * constructor reads the record, and CopyBack writes every field into a target record.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class AuditChangesJournalDataObject
	{
		private string m_TableGroup;
		private DateTime m_Timestamp;

		public AuditChangesJournalDataObject(AuditChangesJournal copyFrom)
		{
			this.m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.TableGroup) this.m_TableGroup = copyFrom.TableGroup;
			// When Timestamp is null, m_Timestamp stays at DateTime.MinValue, and CopyBack later
			// passes that back as an ordinary date.
			if (!copyFrom.IsNull.Timestamp) this.m_Timestamp = copyFrom.Timestamp;
		}
		/// <summary>
		/// this default constructor allows for the instances 
		/// of this class be used as data transfer object in 
		/// distributed components.
		/// </summary>
		public AuditChangesJournalDataObject()
		{
		}
		public void CopyBack(AuditChangesJournal copyTo)
		{
			// All three fields are written unconditionally, including any that were left at their
			// default because the source was null.
			copyTo.OID.OBID = this.m_OBID;
			copyTo.TableGroup = this.m_TableGroup;
			copyTo.Timestamp = this.m_Timestamp;
		}

		public Guid OBID { get {return m_OBID;} set {m_OBID = value;} }
		private Guid m_OBID = Guid.Empty;
		
		public string TableGroup { get {return this.m_TableGroup;} set {this.m_TableGroup=value;}}
		public System.DateTime Timestamp { get {return this.m_Timestamp;} set {this.m_Timestamp=value;}}
}
}
