/*
 * Carries a LocalCache_Lkp entity's Description and LookupType with its identifier as a
 * serializable object. The constructor copies only non-null values, and CopyBack writes both back
 * to the target.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class LocalCache_LkpDataObject
	{
		#region Declare Variables
		private string m_Description;
		private LocalCache_LkpTypeEnum m_LookupType;
		#endregion

		#region Declare OID
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;
		#endregion

		#region Constructors
		public LocalCache_LkpDataObject(LocalCache_Lkp copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Description)
				m_Description = copyFrom.Description;
			// A null LookupType leaves the field at LocalCache_LkpTypeEnum's zero value, which
			// CopyBack then writes like any other value.
			if (!copyFrom.IsNull.LookupType)
				m_LookupType = copyFrom.LookupType;
		}

		public LocalCache_LkpDataObject() { }
		#endregion

		#region Copy To Original
		public void CopyBack(LocalCache_Lkp copyTo)
		{
			//Copies back in to the original entity
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.LookupType = m_LookupType;
		}
		#endregion

		#region Properties
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		public LocalCache_LkpTypeEnum LookupType
		{
			get { return m_LookupType; }
			set { m_LookupType = value; }
		}
		#endregion
	}
}
