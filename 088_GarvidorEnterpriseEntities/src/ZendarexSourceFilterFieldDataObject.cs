/*
 * Carries one source filter field definition (a document path, a field name and a sequence number)
 * between its entity and a serializable form. The constructor honours the entity's null flag for
 * each field, while CopyBack writes the identity and all three fields unconditionally.
 */
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	///<summary>
	/// Data object class for ZendarexSourceFilterField  business entity.
	///</summary>
	[Serializable]
	public class ZendarexSourceFilterFieldDataObject
	{
		private String m_DocPath;
		private String m_FieldName;
		/// <summary>
		/// Defaults to 0 when the entity has no value, so a null sequence and a real 0 look the
		/// same here and after CopyBack.
		/// </summary>
		private int m_SeqNumber;

		// -----------------------------------------------------------------------------
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		// -----------------------------------------------------------------------------
		public ZendarexSourceFilterFieldDataObject( ZendarexSourceFilterField copyFrom )
		{
			m_OBID = copyFrom.OBID;
			// A null path stays null here rather than becoming an empty string, and CopyBack
			// assigns it as null.
			if ( !copyFrom.IsNull.DocPath ) m_DocPath = copyFrom.DocPath;
			if ( !copyFrom.IsNull.FieldName ) m_FieldName = copyFrom.FieldName;
			if ( !copyFrom.IsNull.SeqNumber ) m_SeqNumber = copyFrom.SeqNumber;
		}
		// -----------------------------------------------------------------------------
		public ZendarexSourceFilterFieldDataObject() {}

		// -----------------------------------------------------------------------------
		public void CopyBack( ZendarexSourceFilterField copyTo )
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.DocPath = m_DocPath;
			copyTo.FieldName = m_FieldName;
			copyTo.SeqNumber = m_SeqNumber;
		}

		// -----------------------------------------------------------------------------
		public String DocPath
		{
			get { return m_DocPath; }
			set { m_DocPath = value; }
		}

		// -----------------------------------------------------------------------------
		public String FieldName
		{
			get { return m_FieldName; }
			set { m_FieldName = value; }
		}

		// -----------------------------------------------------------------------------
		public int SeqNumber
		{
			get { return m_SeqNumber; }
			set { m_SeqNumber = value; }
		}



	}
}
