/*
 * Carries only the identifier of an AoConfigPctNotif; the constructor reads OBID and CopyBack
 * writes it to copyTo.OID.OBID.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities {
	[Serializable]
	public class AoConfigPctNotifDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}


		public AoConfigPctNotifDataObject(AoConfigPctNotif copyFrom)
		{
			OBID = copyFrom.OBID;
		}
		public AoConfigPctNotifDataObject()
		{
		}

		public void CopyBack(AoConfigPctNotif copyTo)
		{
			copyTo.OID.OBID = OBID;
		}

	}
}
