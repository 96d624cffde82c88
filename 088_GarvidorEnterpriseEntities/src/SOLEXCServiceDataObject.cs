/*
 * Holds a SOLEXCService entity's connection settings in a serializable object: host, virtual host,
 * port, SSL flag, user name, password, protocol version and a name. The constructor copies each
 * setting only when the entity does not flag it null. CopyBack writes all eight settings back onto
 * a target entity together with the OBID. The password is an ordinary string field like the
 * others, so it travels with the object wherever it is serialized.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	using Garvidor.Common.BaseContracts;
	using Garvidor.Common.BaseExceptions;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseValidation;
	using Garvidor.Enterprise.Resources;
	
	[SerializableAttribute()]
	public class SOLEXCServiceDataObject
	{		
		#region Constructors
		public SOLEXCServiceDataObject()
		{
		}
		/// <summary>
		/// A null Port or VersionProtocol leaves the field at 0 and a null Ssl leaves it false.
		/// CopyBack then writes these as real values.
		/// </summary>
		public SOLEXCServiceDataObject(SOLEXCService copyFrom)
		{
			m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			if(!copyFrom.IsNull.Host) this.m_Host = copyFrom.Host;			
			if(!copyFrom.IsNull.Name) this.m_Name = copyFrom.Name;			
			if(!copyFrom.IsNull.Password) this.m_Password = copyFrom.Password;			
			if(!copyFrom.IsNull.Port) this.m_Port = copyFrom.Port;			
			if(!copyFrom.IsNull.Ssl) this.m_Ssl = copyFrom.Ssl;			
			if(!copyFrom.IsNull.UserName) this.m_UserName = copyFrom.UserName;			
			if(!copyFrom.IsNull.VersionProtocol) this.m_VersionProtocol = copyFrom.VersionProtocol;			
			if(!copyFrom.IsNull.VHost) this.m_VHost = copyFrom.VHost;			
		}
		#endregion 


		private Guid m_OBID=Guid.Empty;
        /// <summary>OID Object by reference</summary>
        public Guid OBID
        {
            get { return m_OBID;}
            set { m_OBID = value;}
		}
		#region Attributes Properties
		private string m_Host;
		public string Host 
		{
			get { return m_Host; }
			set { m_Host = value; }
		}
		
		private string m_Name;
		public string Name 
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
		
		private string m_Password;
		public string Password 
		{
			get { return m_Password; }
			set { m_Password = value; }
		}
		
		/// <summary>
		/// Plain int with no range check; any value taken from the entity is kept.
		/// </summary>
		private int m_Port;
		public int Port 
		{
			get { return m_Port; }
			set { m_Port = value; }
		}
		
		private bool m_Ssl;
		public bool Ssl 
		{
			get { return m_Ssl; }
			set { m_Ssl = value; }
		}
		
		private string m_UserName;
		public string UserName 
		{
			get { return m_UserName; }
			set { m_UserName = value; }
		}
		
		private int m_VersionProtocol;
		public int VersionProtocol 
		{
			get { return m_VersionProtocol; }
			set { m_VersionProtocol = value; }
		}
		
		private string m_VHost;
		public string VHost 
		{
			get { return m_VHost; }
			set { m_VHost = value; }
		}
		#endregion


		/// <summary>
		/// Populates a entity with this valued
		/// </summary>
		/// <param name="copyTo">Entity to populates</param>
		public void CopyBack(SOLEXCService copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = m_OBID;
			// Settings are assigned one by one without checks, so defaults from skipped attributes
			// replace the target's existing values.
			copyTo.Host = this.m_Host;			
			copyTo.Name = this.m_Name;			
			copyTo.Password = this.m_Password;			
			copyTo.Port = this.m_Port;			
			copyTo.Ssl = this.m_Ssl;			
			copyTo.UserName = this.m_UserName;			
			copyTo.VersionProtocol = this.m_VersionProtocol;			
			copyTo.VHost = this.m_VHost;			
		}
	}
}
