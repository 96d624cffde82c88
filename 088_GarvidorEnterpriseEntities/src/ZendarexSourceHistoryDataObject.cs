/*
 * Moves a source history's exported and imported parts counts, plus its identity, between the
 * entity and a serializable object. A count the entity marks null stays 0 here, and CopyBack
 * writes that 0 back.
 */
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	///<summary>
	/// Data object class for ZendarexSourceHistory  business entity.
	///</summary>
	[Serializable]
	public class ZendarexSourceHistoryDataObject
	{
		/// <summary>
		/// Both counts default to 0; for example, an entity with PartsExported 12 and PartsImported
		/// null gives 12 and 0 here.
		/// </summary>
		private int m_PartsExported;
		private int m_PartsImported;

		// -----------------------------------------------------------------------------
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		// -----------------------------------------------------------------------------
		public ZendarexSourceHistoryDataObject( ZendarexSourceHistory copyFrom )
		{
			m_OBID = copyFrom.OBID;
			if ( !copyFrom.IsNull.PartsExported ) m_PartsExported = copyFrom.PartsExported;
			if ( !copyFrom.IsNull.PartsImported ) m_PartsImported = copyFrom.PartsImported;
		}
		// -----------------------------------------------------------------------------
		public ZendarexSourceHistoryDataObject() {}

		// -----------------------------------------------------------------------------
		public void CopyBack( ZendarexSourceHistory copyTo )
		{
			// The identity is set through OID, while the constructor reads it from OBID.
			copyTo.OID.OBID = m_OBID;
			copyTo.PartsExported = m_PartsExported;
			copyTo.PartsImported = m_PartsImported;
		}

		// -----------------------------------------------------------------------------
		public int PartsExported
		{
			get { return m_PartsExported; }
			set { m_PartsExported = value; }
		}

		// -----------------------------------------------------------------------------
		public int PartsImported
		{
			get { return m_PartsImported; }
			set { m_PartsImported = value; }
		}



	}
}
