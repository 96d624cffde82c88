using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// Serializable AppGroup class. Use it to transfer an Entity through the network.
	/// </summary>
	/// <pattern>Data Transfer Object</pattern>
	[Serializable]
	public class AppGroupDataObject : IAppGroup
	{
		#region Constructors
		
		/// <summary>
		/// Constructor. Converts a AppGroup into an AppGroupDataObject.
		/// </summary>
		/// <param name="copyFrom">The instance to copy data from.</param>
		public AppGroupDataObject(AppGroup copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.GroupName) 
				m_GroupName = copyFrom.GroupName;
		}
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public AppGroupDataObject() {}
		
		#endregion
		
		#region Methods

		/// <summary>
		/// Copy back AppGroupDataObject into AppGroup property values.
		/// </summary>
		/// <param name="copyTo">the instance to copy back to</param>
		public void CopyBack(AppGroup copyTo) 
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.GroupName = m_GroupName;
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
		/// Gets or sets the GroupName to value. Associated with the GroupName attribute.
		/// </summary>
		public string GroupName 
		{
			get 
			{
				return m_GroupName;
			}
			set 
			{
				m_GroupName = value;
			}
		}
		private string m_GroupName;
		#endregion
	}
}
