/*
 * Copies an image owner's module code, its owning system value and its identity from the entity
 * into a serializable object, and CopyBack writes them back. Each field is taken only when the
 * entity's null flag for it is clear.
 */
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	///<summary>
	/// Data object class for ZendarexImageOwner  business entity.
	///</summary>
	[Serializable]
	public class ZendarexImageOwnerDataObject
	{
		private String m_SystemModuleCode;
		/// <summary>
		/// When the entity marks it null this stays the enum value 0, which CopyBack then writes
		/// back as if it had been set.
		/// </summary>
		private SystemEnum m_SystemOwner;

		// -----------------------------------------------------------------------------
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		// -----------------------------------------------------------------------------
		public ZendarexImageOwnerDataObject( ZendarexImageOwner copyFrom )
		{
			m_OBID = copyFrom.OBID;
			if ( !copyFrom.IsNull.SystemModuleCode ) m_SystemModuleCode = copyFrom.SystemModuleCode;
			if ( !copyFrom.IsNull.SystemOwner ) m_SystemOwner = copyFrom.SystemOwner;
		}
		// -----------------------------------------------------------------------------
		public ZendarexImageOwnerDataObject() {}

		// -----------------------------------------------------------------------------
		public void CopyBack( ZendarexImageOwner copyTo )
		{
			// The identity is assigned through the entity's OID, not through an OBID property.
			copyTo.OID.OBID = m_OBID;
			copyTo.SystemModuleCode = m_SystemModuleCode;
			copyTo.SystemOwner = m_SystemOwner;
		}

		// -----------------------------------------------------------------------------
		public String SystemModuleCode
		{
			get { return m_SystemModuleCode; }
			set { m_SystemModuleCode = value; }
		}

		// -----------------------------------------------------------------------------
		public SystemEnum SystemOwner
		{
			get { return m_SystemOwner; }
			set { m_SystemOwner = value; }
		}



	}
}
