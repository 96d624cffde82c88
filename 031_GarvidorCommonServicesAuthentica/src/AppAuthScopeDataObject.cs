using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// Serializable AppAuthScope class. Use it to transfer an Entity through the network.
	/// </summary>
	/// <pattern>Data Transfer Object</pattern>
	[Serializable]
	public class AppAuthScopeDataObject
	{
		#region Constructors
		
		/// <summary>
		/// Constructor. Converts a AppAuthScope into an AppAuthScopeDataObject.
		/// </summary>
		/// <param name="copyFrom">The instance to copy data from.</param>
		public AppAuthScopeDataObject(AppAuthScope copyFrom)
		{
			m_OBID = copyFrom.OBID;

		}
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public AppAuthScopeDataObject() {}
		
		#endregion
		
		#region Methods

		/// <summary>
		/// Copy back AppAuthScopeDataObject into AppAuthScope property values.
		/// </summary>
		/// <param name="copyTo">the instance to copy back to</param>
		public void CopyBack(AppAuthScope copyTo) 
		{
			copyTo.OID.OBID = m_OBID;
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

		#endregion
	}
}
