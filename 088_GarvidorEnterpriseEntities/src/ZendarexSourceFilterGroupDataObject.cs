/*
 * Moves one source filter group's name and identity between its entity and a serializable object.
 * The name is taken only when the entity does not flag it null.
 */
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	///<summary>
	/// Data object class for ZendarexSourceFilterGroup  business entity.
	///</summary>
	[Serializable]
	public class ZendarexSourceFilterGroupDataObject
	{
		private String m_Name;

		// -----------------------------------------------------------------------------
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		/// <summary>
		/// Stays Guid.Empty when the object is built with the parameterless constructor, and
		/// CopyBack then writes Guid.Empty as the entity's identity.
		/// </summary>
		private Guid m_OBID = Guid.Empty;

		// -----------------------------------------------------------------------------
		public ZendarexSourceFilterGroupDataObject( ZendarexSourceFilterGroup copyFrom )
		{
			m_OBID = copyFrom.OBID;
			if ( !copyFrom.IsNull.Name ) m_Name = copyFrom.Name;
		}
		// -----------------------------------------------------------------------------
		public ZendarexSourceFilterGroupDataObject() {}

		// -----------------------------------------------------------------------------
		public void CopyBack( ZendarexSourceFilterGroup copyTo )
		{
			copyTo.OID.OBID = m_OBID;
			// A name that was null on the entity is assigned back as null.
			copyTo.Name = m_Name;
		}

		// -----------------------------------------------------------------------------
		public String Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}



	}
}
