/*
 * Carries a predictive-authorisation configuration as a serializable copy: service URL, user name,
 * password, enabled flag, transform, no-response message, log-only flag and web call timeout. The
 * constructor copies each attribute only when its IsNull check is false. Any other field keeps its
 * default: null for strings, false for the flags and 0 for the timeout. CopyBack writes all eight
 * values and the id into a target configuration with no null checks.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class AuditPredictiveAuthConfigDataObject
	{
		private string m_URL;
		private string m_UserName;
		private string m_Password;
		private bool m_Enabled;
		private string m_Transform;
		private string m_NoResponseMessage;
		private bool m_LogOnlyMode;
		private int m_WebCallTimeout;

		public AuditPredictiveAuthConfigDataObject(AuditPredictiveAuthConfig copyFrom)
		{
			this.m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.URL) this.m_URL = copyFrom.URL;
			if (!copyFrom.IsNull.UserName) this.m_UserName = copyFrom.UserName;
			if (!copyFrom.IsNull.Password) this.m_Password = copyFrom.Password;
			// An unset Enabled leaves false here, so a round trip turns a missing setting into an
			// explicit false.
			if (!copyFrom.IsNull.Enabled) this.m_Enabled = copyFrom.Enabled;
			if (!copyFrom.IsNull.Transform) this.m_Transform = copyFrom.Transform;
			if (!copyFrom.IsNull.NoResponseMessage) this.m_NoResponseMessage = copyFrom.NoResponseMessage;
			// LogOnlyMode follows the same rule and becomes false when unset.
			if (!copyFrom.IsNull.LogOnlyMode) this.m_LogOnlyMode = copyFrom.LogOnlyMode;
			// An unset WebCallTimeout stays at 0 and is written back as 0 by CopyBack.
			if (!copyFrom.IsNull.WebCallTimeout) this.m_WebCallTimeout = copyFrom.WebCallTimeout;
		}
		/// <summary>
		/// this default constructor allows for the instances 
		/// of this class be used as data transfer object in 
		/// distributed components.
		/// </summary>
		public AuditPredictiveAuthConfigDataObject()
		{
		}
		/// <summary>
		/// Every string, including Password, is written back as held, with null passed through for
		/// any value that was never filled.
		/// </summary>
		public void CopyBack(AuditPredictiveAuthConfig copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.URL = this.m_URL;
			copyTo.UserName = this.m_UserName;
			copyTo.Password = this.m_Password;
			copyTo.Enabled = this.m_Enabled;
			copyTo.Transform = this.m_Transform;
			copyTo.NoResponseMessage = this.m_NoResponseMessage;
			copyTo.LogOnlyMode = this.m_LogOnlyMode;
			copyTo.WebCallTimeout = this.m_WebCallTimeout;
		}

		public Guid OBID { get {return m_OBID;} set {m_OBID = value;} }
		private Guid m_OBID = Guid.Empty;
		
		public string URL { get {return this.m_URL;} set {this.m_URL=value;}}
		public string UserName { get {return this.m_UserName;} set {this.m_UserName=value;}}
		public string Password { get {return this.m_Password;} set {this.m_Password=value;}}
		public bool Enabled { get {return this.m_Enabled;} set {this.m_Enabled=value;}}
		public string Transform { get {return this.m_Transform;} set {this.m_Transform=value;}}
		public string NoResponseMessage { get {return this.m_NoResponseMessage;} set {this.m_NoResponseMessage=value;}}
		public bool LogOnlyMode { get {return this.m_LogOnlyMode;} set {this.m_LogOnlyMode=value;}}
		public int WebCallTimeout { get {return this.m_WebCallTimeout;} set {this.m_WebCallTimeout=value;}}
}
}
