/*
 * Carries web service endpoint settings between an AGTPushConfigHDR entity and a serializable
 * object. Each field is copied in only when the entity marks it as set, while OBID is always
 * copied. Copying back writes all six fields and the OBID, which lands on the target's OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AGTPushConfigHDRDataObject
	{
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// copyFrom must not be null, because its OBID is read first. An unset IsREST leaves false,
		/// and each unset string field stays null.
		/// </summary>
		public AGTPushConfigHDRDataObject(AGTPushConfigHDR copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.ClientCredentials) m_ClientCredentials = copyFrom.ClientCredentials;
			if (!copyFrom.IsNull.EndPointPassword) m_EndPointPassword = copyFrom.EndPointPassword;
			if (!copyFrom.IsNull.EndPointUser) m_EndPointUser = copyFrom.EndPointUser;
			if (!copyFrom.IsNull.IsREST) m_IsREST = copyFrom.IsREST;
			if (!copyFrom.IsNull.NetworkCredential) m_NetworkCredential = copyFrom.NetworkCredential;
			if (!copyFrom.IsNull.WSBinding) m_WSBinding = copyFrom.WSBinding;
		}
		public AGTPushConfigHDRDataObject() {}
		/// <summary>
		/// No field depends on another, so the order of the assignments does not matter. Each
		/// target property receives exactly the value held here, defaults included, so a round trip
		/// assigns false or null in place of values that were unset.
		/// </summary>
		public void CopyBack(AGTPushConfigHDR copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.ClientCredentials = m_ClientCredentials;
			copyTo.EndPointPassword = m_EndPointPassword;
			copyTo.EndPointUser = m_EndPointUser;
			copyTo.IsREST = m_IsREST;
			copyTo.NetworkCredential = m_NetworkCredential;
			copyTo.WSBinding = m_WSBinding;
		}

		private string m_ClientCredentials;
		public string ClientCredentials
		{
			get { return m_ClientCredentials; }
			set { m_ClientCredentials = value; }
		}

		private string m_EndPointPassword;
		public string EndPointPassword
		{
			get { return m_EndPointPassword; }
			set { m_EndPointPassword = value; }
		}

		private string m_EndPointUser;
		public string EndPointUser
		{
			get { return m_EndPointUser; }
			set { m_EndPointUser = value; }
		}

		private bool m_IsREST;
		public bool IsREST
		{
			get { return m_IsREST; }
			set { m_IsREST = value; }
		}

		private string m_NetworkCredential;
		public string NetworkCredential
		{
			get { return m_NetworkCredential; }
			set { m_NetworkCredential = value; }
		}

		private string m_WSBinding;
		public string WSBinding
		{
			get { return m_WSBinding; }
			set { m_WSBinding = value; }
		}
	}
}
