/*
 * Carries an AoChkLstByComp's identifier and Active flag; the constructor reads them and CopyBack
 * writes them into a target entity.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities {
	[Serializable]
	public class AoChkLstByCompDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		private bool m_Active;

		/// <summary>
		/// A null Active in the source becomes false, and CopyBack then writes false.
		/// </summary>
		public AoChkLstByCompDataObject(AoChkLstByComp copyFrom)
		{
			OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Active) m_Active = copyFrom.Active;
		}
		public AoChkLstByCompDataObject()
		{
		}

		public void CopyBack(AoChkLstByComp copyTo)
		{
			copyTo.OID.OBID = OBID;
			copyTo.Active = m_Active;
		}

		public bool Active
		{
			get { return m_Active; }
			set { m_Active = value; }
		}

	}
}
