/*
 * Copies an authorisation document's code and description, plus its identity, from the entity into
 * a serializable object and back. Each string is taken only when the entity flags it as set;
 * otherwise it stays null.
 */
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	///<summary>
	/// Data object class for AuthDocument  business entity.
	///</summary>
	[Serializable]
	public class AuthDocumentDataObject
	{
		/// <summary>
		/// Both strings are null, not empty, when the entity has no value.
		/// </summary>
		private String m_Code;
		private String m_Description;

		// -----------------------------------------------------------------------------
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		// -----------------------------------------------------------------------------
		public AuthDocumentDataObject( AuthDocument copyFrom )
		{
			m_OBID = copyFrom.OBID;
			if ( !copyFrom.IsNull.Code ) m_Code = copyFrom.Code;
			if ( !copyFrom.IsNull.Description ) m_Description = copyFrom.Description;
		}
		// -----------------------------------------------------------------------------
		public AuthDocumentDataObject() {}

		// -----------------------------------------------------------------------------
		public void CopyBack( AuthDocument copyTo )
		{
			// All three values are assigned, so a null here replaces the entity's existing code or
			// description.
			copyTo.OID.OBID = m_OBID;
			copyTo.Code = m_Code;
			copyTo.Description = m_Description;
		}

		// -----------------------------------------------------------------------------
		public String Code
		{
			get { return m_Code; }
			set { m_Code = value; }
		}

		// -----------------------------------------------------------------------------
		public String Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}



	}
}
