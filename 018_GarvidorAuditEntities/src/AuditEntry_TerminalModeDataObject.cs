/*
 * Holds a serializable copy of a terminal-mode entry's id and type. It is filled from an entry in
 * the constructor and written back by CopyBack.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class AuditEntry_TerminalModeDataObject
	{
		private AuditTerminalTypeEnum m_Type;

		public AuditEntry_TerminalModeDataObject(AuditEntry_TerminalMode copyFrom)
		{
			this.m_OBID = copyFrom.OBID;
			// If Type is null, m_Type stays at the enum's numeric value 0, and CopyBack sends that
			// value back.
			if (!copyFrom.IsNull.Type) this.m_Type = copyFrom.Type;
		}
		/// <summary>
		/// this default constructor allows for the instances 
		/// of this class be used as data transfer object in 
		/// distributed components.
		/// </summary>
		public AuditEntry_TerminalModeDataObject()
		{
		}
		public void CopyBack(AuditEntry_TerminalMode copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.Type = this.m_Type;
		}

		public Guid OBID { get {return m_OBID;} set {m_OBID = value;} }
		private Guid m_OBID = Guid.Empty;
		
		public AuditTerminalTypeEnum Type { get {return this.m_Type;} set {this.m_Type=value;}}
}
}
