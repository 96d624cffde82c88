/*
 * Carries a single source filter value string plus its identity between the entity and a
 * serializable form. The constructor copies the string only when the entity flags it as set, and
 * CopyBack writes both back.
 */
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	///<summary>
	/// Data object class for ZendarexSourceFilterValue  business entity.
	///</summary>
	[Serializable]
	public class ZendarexSourceFilterValueDataObject
	{
		private String m_Value;

		// -----------------------------------------------------------------------------
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		/// <summary>
		/// Guid.Empty until it is set by the entity constructor or by a caller.
		/// </summary>
		private Guid m_OBID = Guid.Empty;

		// -----------------------------------------------------------------------------
		public ZendarexSourceFilterValueDataObject( ZendarexSourceFilterValue copyFrom )
		{
			m_OBID = copyFrom.OBID;
			if ( !copyFrom.IsNull.Value ) m_Value = copyFrom.Value;
		}
		// -----------------------------------------------------------------------------
		public ZendarexSourceFilterValueDataObject() {}

		// -----------------------------------------------------------------------------
		public void CopyBack( ZendarexSourceFilterValue copyTo )
		{
			copyTo.OID.OBID = m_OBID;
			// A null string on this object is assigned to the entity as null.
			copyTo.Value = m_Value;
		}

		// -----------------------------------------------------------------------------
		public String Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}



	}
}
