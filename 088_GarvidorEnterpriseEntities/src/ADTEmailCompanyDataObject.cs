/*
 * Carries only the identifier of an ADTEmailCompany record: the constructor reads copyFrom.OBID,
 * and CopyBack writes it into copyTo.OID.OBID, with no IsNull checks.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data Object for ADTEmailCompany
	/// </summary>
	[Serializable]
	public class ADTEmailCompanyDataObject
	{
		#region Constructor
		public ADTEmailCompanyDataObject(ADTEmailCompany copyFrom)
		{
			m_OBID = copyFrom.OBID;
		}

		public ADTEmailCompanyDataObject()
		{ }
		#endregion

		#region CopyBack
		public void CopyBack(ADTEmailCompany copyTo)
		{
			copyTo.OID.OBID = m_OBID;
		}
		#endregion
      
		#region OBID
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		private Guid m_OBID = Guid.Empty;
		#endregion
	}
}
