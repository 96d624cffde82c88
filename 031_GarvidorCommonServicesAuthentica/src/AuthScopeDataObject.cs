using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// Serializable AuthScope class. Use it to transfer an Entity through the network.
	/// </summary>
	/// <pattern>Data Transfer Object</pattern>
	[Serializable]
	public class AuthScopeDataObject
	{
		#region Constructors
		
		/// <summary>
		/// Constructor. Converts a AuthScope into an AuthScopeDataObject.
		/// </summary>
		/// <param name="copyFrom">The instance to copy data from.</param>
		public AuthScopeDataObject(AuthScope copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Scope) 
				m_Scope = copyFrom.Scope;
		}
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public AuthScopeDataObject() {}
		
		#endregion
		
		#region Methods

		/// <summary>
		/// Copy back AuthScopeDataObject into AuthScope property values.
		/// </summary>
		/// <param name="copyTo">the instance to copy back to</param>
		public void CopyBack(AuthScope copyTo) 
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Scope = m_Scope;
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
		/// Gets or sets the Scope to value. Associated with the Scope attribute.
		/// </summary>
		public string Scope 
		{
			get 
			{
				return m_Scope;
			}
			set 
			{
				m_Scope = value;
			}
		}
		private string m_Scope;
		#endregion
	}
}
