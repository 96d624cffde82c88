using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// Serializable AuthToken class. Use it to transfer an Entity through the network.
	/// </summary>
	/// <pattern>Data Transfer Object</pattern>
	[Serializable]
	public class AuthTokenDataObject
	{
		#region Constructors
		
		/// <summary>
		/// Constructor. Converts a AuthToken into an AuthTokenDataObject.
		/// </summary>
		/// <param name="copyFrom">The instance to copy data from.</param>
		public AuthTokenDataObject(AuthToken copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Application) 
				m_Application = copyFrom.Application;
			if (!copyFrom.IsNull.CompanyCode) 
				m_CompanyCode = copyFrom.CompanyCode;
			if (!copyFrom.IsNull.LoginDate) 
				m_LoginDate = copyFrom.LoginDate;
			if (!copyFrom.IsNull.LoginName) 
				m_LoginName = copyFrom.LoginName;
		}
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public AuthTokenDataObject() {}
		
		#endregion
		
		#region Methods

		/// <summary>
		/// Copy back AuthTokenDataObject into AuthToken property values.
		/// </summary>
		/// <param name="copyTo">the instance to copy back to</param>
		public void CopyBack(AuthToken copyTo) 
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Application = m_Application;
			copyTo.CompanyCode = m_CompanyCode;
			copyTo.LoginDate = m_LoginDate;
			copyTo.LoginName = m_LoginName;
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets or sets an object identifier: the Entity's unique identifier (primary key).
		/// </summary>
		public Guid OBID 
		{
			get
			{
				return m_OBID;
			}
			set
			{
				m_OBID = value;
			}
		}
		/// <summary>
		/// The backing field for OBID.
		/// </summary>
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Gets or sets the Application to value. Associated with the Application attribute.
		/// </summary>
		public string Application 
		{
			get 
			{
				return m_Application;
			}
			set 
			{
				m_Application = value;
			}
		}
		private string m_Application;
		/// <summary>
		/// Gets or sets the CompanyCode to value. Associated with the CompanyCode attribute.
		/// </summary>
		public string CompanyCode 
		{
			get 
			{
				return m_CompanyCode;
			}
			set 
			{
				m_CompanyCode = value;
			}
		}
		private string m_CompanyCode;
		/// <summary>
		/// Gets or sets the LoginDate to value. Associated with the LoginDate attribute.
		/// </summary>
		public System.DateTime LoginDate 
		{
			get 
			{
				return m_LoginDate;
			}
			set 
			{
				m_LoginDate = value;
			}
		}
		private System.DateTime m_LoginDate;
		/// <summary>
		/// Gets or sets the LoginName to value. Associated with the LoginName attribute.
		/// </summary>
		public string LoginName 
		{
			get 
			{
				return m_LoginName;
			}
			set 
			{
				m_LoginName = value;
			}
		}
		private string m_LoginName;
		#endregion
	}
}
