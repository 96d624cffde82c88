/*
 * Stores eight settings in the DocumentEntity attribute store. These are three strings registered
 * with nonzero second arguments (URL, UserName and Password), two strings registered with 0
 * (Transform and NoResponseMessage), two bool flags and an int WebCallTimeout. The class has no
 * associations. Nothing in it reads the flags or the timeout; it only carries them by string key.
 */
namespace Garvidor.AuditEntities
{
	using System;
	using Garvidor.Enterprise.Entities;
	using Garvidor.Common.BaseEntities;

	[Serializable()]
	[PersistenceInfo("OBID", "AUDPAC", "DSL_AUDIT")]
	public class AuditPredictiveAuthConfig: DocumentEntity
	{
		private AuditPredictiveAuthConfigIsNull m_IsNull;
		public AuditPredictiveAuthConfigIsNull IsNull { get { return m_IsNull; } }
		private void InitialiseAttributes()
		{
			AddAttributeInfo("URL", 1024, typeof(string));
			AddAttributeInfo("UserName", 256, typeof(string));
			AddAttributeInfo("Password", 256, typeof(string));
			AddAttributeInfo("Enabled", 0, typeof(bool));
			// Transform and NoResponseMessage pass 0 as the second argument, as the non-string
			// attributes do, unlike the other strings in this class.
			AddAttributeInfo("Transform", 0, typeof(string));
			AddAttributeInfo("NoResponseMessage", 0, typeof(string));
			AddAttributeInfo("LogOnlyMode", 0, typeof(bool));
			AddAttributeInfo("WebCallTimeout", 0, typeof(int));
		}
		public AuditPredictiveAuthConfig(): base()
		{
			InitialiseAttributes();
			m_IsNull = new AuditPredictiveAuthConfigIsNull(Attributes);
		}
		// attribute accesor properties
		public string  URL
		{
			get { return  Attributes["URL"].Value as string; }
			set { Attributes["URL"].Value = value; }
		}
		public string  UserName
		{
			get { return  Attributes["UserName"].Value as string; }
			set { Attributes["UserName"].Value = value; }
		}
		public string  Password
		{
			get { return  Attributes["Password"].Value as string; }
			set { Attributes["Password"].Value = value; }
		}
		public bool  Enabled
		{
			// The Enabled, LogOnlyMode and WebCallTimeout getters unbox, so each throws if its
			// stored value is null.
			get { return  (bool)Attributes["Enabled"].Value; }
			set { Attributes["Enabled"].Value = value; }
		}
		public string  Transform
		{
			get { return  Attributes["Transform"].Value as string; }
			set { Attributes["Transform"].Value = value; }
		}
		public string  NoResponseMessage
		{
			get { return  Attributes["NoResponseMessage"].Value as string; }
			set { Attributes["NoResponseMessage"].Value = value; }
		}
		public bool  LogOnlyMode
		{
			get { return  (bool)Attributes["LogOnlyMode"].Value; }
			set { Attributes["LogOnlyMode"].Value = value; }
		}
		public int  WebCallTimeout
		{
			// No unit is fixed here; the int comes back exactly as it was stored.
			get { return  (int)Attributes["WebCallTimeout"].Value; }
			set { Attributes["WebCallTimeout"].Value = value; }
		}
		
		//attribute names
		public static class Attribute
		{
			public const string URL = "URL";
			public const string UserName = "UserName";
			public const string Password = "Password";
			public const string Enabled = "Enabled";
			public const string Transform = "Transform";
			public const string NoResponseMessage = "NoResponseMessage";
			public const string LogOnlyMode = "LogOnlyMode";
			public const string WebCallTimeout = "WebCallTimeout";

		}
	}
}
