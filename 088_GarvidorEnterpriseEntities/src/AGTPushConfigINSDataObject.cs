/*
 * Carries one insurer push configuration between an AGTPushConfigINS entity and a serializable
 * object: the flags, message text, service and method names, web service type and URL. The
 * constructor copies OBID unconditionally and copies every other field only when its IsNull flag
 * is clear. CopyBack writes every field and sets the identifier on the target's OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AGTPushConfigINSDataObject
	{
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Unset source fields keep their defaults: IsValidConfiguration stays false, and
		/// TypeWebServices holds the enum's zero value, whichever member that is.
		/// </summary>
		public AGTPushConfigINSDataObject(AGTPushConfigINS copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.IsValdetiaCompany) m_IsValdetiaCompany = copyFrom.IsValdetiaCompany;
			if (!copyFrom.IsNull.IsValidConfiguration) m_IsValidConfiguration = copyFrom.IsValidConfiguration;
			if (!copyFrom.IsNull.Message) m_Message = copyFrom.Message;
			if (!copyFrom.IsNull.MethodName) m_MethodName = copyFrom.MethodName;
			if (!copyFrom.IsNull.ServiceName) m_ServiceName = copyFrom.ServiceName;
			if (!copyFrom.IsNull.TypeWebServices) m_TypeWebServices = copyFrom.TypeWebServices;
			if (!copyFrom.IsNull.UrlCompany) m_UrlCompany = copyFrom.UrlCompany;
		}
		public AGTPushConfigINSDataObject() {}
		/// <summary>
		/// No field is skipped, so a value that was unset on the entity before construction comes
		/// back as false, null or the enum's zero value. Example: an entity with only UrlCompany
		/// set yields a target with UrlCompany and OBID copied and all other fields at their
		/// defaults.
		/// </summary>
		public void CopyBack(AGTPushConfigINS copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.IsValdetiaCompany = m_IsValdetiaCompany;
			copyTo.IsValidConfiguration = m_IsValidConfiguration;
			copyTo.Message = m_Message;
			copyTo.MethodName = m_MethodName;
			copyTo.ServiceName = m_ServiceName;
			copyTo.TypeWebServices = m_TypeWebServices;
			copyTo.UrlCompany = m_UrlCompany;
		}

		private bool m_IsValdetiaCompany;
		public bool IsValdetiaCompany
		{
			get { return m_IsValdetiaCompany; }
			set { m_IsValdetiaCompany = value; }
		}

		private bool m_IsValidConfiguration;
		public bool IsValidConfiguration
		{
			get { return m_IsValidConfiguration; }
			set { m_IsValidConfiguration = value; }
		}

		private string m_Message;
		public string Message
		{
			get { return m_Message; }
			set { m_Message = value; }
		}

		private string m_MethodName;
		public string MethodName
		{
			get { return m_MethodName; }
			set { m_MethodName = value; }
		}

		private string m_ServiceName;
		public string ServiceName
		{
			get { return m_ServiceName; }
			set { m_ServiceName = value; }
		}

		private AGTTypeWebServicesEnum m_TypeWebServices;
		public AGTTypeWebServicesEnum TypeWebServices
		{
			get { return m_TypeWebServices; }
			set { m_TypeWebServices = value; }
		}

		private string m_UrlCompany;
		public string UrlCompany
		{
			get { return m_UrlCompany; }
			set { m_UrlCompany = value; }
		}
	}
}
