/*
 * Copies one audit entry's audit mode and identity from its entity into a serializable object and
 * back. The mode is taken only when the entity does not flag it null.
 */
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	///<summary>
	/// Data object class for AuditEntry_TerminalID  business entity.
	///</summary>
	[Serializable]
	public class AuditEntry_TerminalIDDataObject
	{
		private AuditModeEnum m_AuditMode;

		// -----------------------------------------------------------------------------
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		// -----------------------------------------------------------------------------
		public AuditEntry_TerminalIDDataObject( AuditEntry_TerminalID copyFrom )
		{
			m_OBID = copyFrom.OBID;
			// When the flag is set the mode stays the enum value 0, which CopyBack then writes
			// back.
			if ( !copyFrom.IsNull.AuditMode ) m_AuditMode = copyFrom.AuditMode;
		}
		// -----------------------------------------------------------------------------
		public AuditEntry_TerminalIDDataObject() {}

		// -----------------------------------------------------------------------------
		public void CopyBack( AuditEntry_TerminalID copyTo )
		{
			// The identity is set through the entity's OID, while the constructor reads it from
			// OBID.
			copyTo.OID.OBID = m_OBID;
			copyTo.AuditMode = m_AuditMode;
		}

		// -----------------------------------------------------------------------------
		public AuditModeEnum AuditMode
		{
			get { return m_AuditMode; }
			set { m_AuditMode = value; }
		}



	}
}
