/*
 * Copies one hail repair entity's identity and its ZendarexHailInfo text into a serializable object
 * and back. The text is taken only when the entity does not mark it null; otherwise it stays null.
 */
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	///<summary>
	/// Data object class for ZendarexHailRepair  business entity.
	///</summary>
	[Serializable]
	public class ZendarexHailRepairDataObject
	{
		private String m_ZendarexHailInfo;

		// -----------------------------------------------------------------------------
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		// -----------------------------------------------------------------------------
		public ZendarexHailRepairDataObject( ZendarexHailRepair copyFrom )
		{
			m_OBID = copyFrom.OBID;
			// When the null flag is set the field stays null, and CopyBack then assigns null to
			// the entity.
			if ( !copyFrom.IsNull.ZendarexHailInfo ) m_ZendarexHailInfo = copyFrom.ZendarexHailInfo;
		}
		// -----------------------------------------------------------------------------
		public ZendarexHailRepairDataObject() {}

		// -----------------------------------------------------------------------------
		public void CopyBack( ZendarexHailRepair copyTo )
		{
			// The identity is written through OID, while the constructor reads it from OBID.
			copyTo.OID.OBID = m_OBID;
			copyTo.ZendarexHailInfo = m_ZendarexHailInfo;
		}

		// -----------------------------------------------------------------------------
		public String ZendarexHailInfo
		{
			get { return m_ZendarexHailInfo; }
			set { m_ZendarexHailInfo = value; }
		}



	}
}
