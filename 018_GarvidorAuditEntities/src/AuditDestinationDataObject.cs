/*
 * Copies a destination record's id, row sequence and three destination strings into a serializable
 * object, and CopyBack writes them into a target record. Each field is read only when the source's
 * IsNull check is false. Otherwise it keeps its default: 0 for the row sequence and null for the
 * strings.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class AuditDestinationDataObject
	{
		private int m_RowSequence;
		private string m_AuthDestination;
		private string m_PassDestination;
		private string m_WarnDestination;

		public AuditDestinationDataObject(AuditDestination copyFrom)
		{
			this.m_OBID = copyFrom.OBID;
			// A null RowSequence leaves 0 here, which cannot be told apart from a stored 0.
			if (!copyFrom.IsNull.RowSequence) this.m_RowSequence = copyFrom.RowSequence;
			if (!copyFrom.IsNull.AuthDestination) this.m_AuthDestination = copyFrom.AuthDestination;
			if (!copyFrom.IsNull.PassDestination) this.m_PassDestination = copyFrom.PassDestination;
			if (!copyFrom.IsNull.WarnDestination) this.m_WarnDestination = copyFrom.WarnDestination;
		}
		/// <summary>
		/// this default constructor allows for the instances 
		/// of this class be used as data transfer object in 
		/// distributed components.
		/// </summary>
		public AuditDestinationDataObject()
		{
		}
		/// <summary>
		/// Writes all five values with no null checks, so the defaults kept for unset attributes
		/// are passed to the target as ordinary values.
		/// </summary>
		public void CopyBack(AuditDestination copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.RowSequence = this.m_RowSequence;
			copyTo.AuthDestination = this.m_AuthDestination;
			copyTo.PassDestination = this.m_PassDestination;
			copyTo.WarnDestination = this.m_WarnDestination;
		}

		public Guid OBID { get {return m_OBID;} set {m_OBID = value;} }
		private Guid m_OBID = Guid.Empty;
		
		public int RowSequence{ get { return m_RowSequence; } set { this.m_RowSequence = value; } }
		public string AuthDestination{ get { return m_AuthDestination; } set { this.m_AuthDestination = value; } }
		public string PassDestination{ get { return m_PassDestination; } set { this.m_PassDestination = value; } }
		public string WarnDestination{ get { return m_WarnDestination; } set { this.m_WarnDestination = value; } }}
}
