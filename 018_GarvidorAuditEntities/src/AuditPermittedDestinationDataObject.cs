/*
 * Holds a serializable copy of a permitted destination's id and terminal id. The constructor reads
 * a record, and CopyBack writes both values into a target record.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class AuditPermittedDestinationDataObject
	{
		private string m_TerminalId;

		public AuditPermittedDestinationDataObject(AuditPermittedDestination copyFrom)
		{
			this.m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.TerminalId) this.m_TerminalId = copyFrom.TerminalId;
		}
		/// <summary>
		/// this default constructor allows for the instances 
		/// of this class be used as data transfer object in 
		/// distributed components.
		/// </summary>
		public AuditPermittedDestinationDataObject()
		{
		}
		public void CopyBack(AuditPermittedDestination copyTo)
		{
			// The terminal id is written even when it was null in the source, in which case null
			// is passed.
			copyTo.OID.OBID = this.m_OBID;
			copyTo.TerminalId = this.m_TerminalId;
		}

		public Guid OBID { get {return m_OBID;} set {m_OBID = value;} }
		private Guid m_OBID = Guid.Empty;
		
		public string TerminalId { get {return this.m_TerminalId;} set {this.m_TerminalId=value;}}
}
}
