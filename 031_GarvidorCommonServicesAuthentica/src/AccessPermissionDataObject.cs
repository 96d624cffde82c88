using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// Serializable AccessPermission class. Use it to transfer an Entity through the network.
	/// </summary>
	/// <pattern>Data Transfer Object</pattern>
	[Serializable]
	public class AccessPermissionDataObject
	{
		#region Constructors
		
		/// <summary>
		/// Constructor. Converts a AccessPermission into an AccessPermissionDataObject.
		/// </summary>
		/// <param name="copyFrom">The instance to copy data from.</param>
		public AccessPermissionDataObject(AccessPermission copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.CreationBy) 
				m_CreationBy = copyFrom.CreationBy;
			if (!copyFrom.IsNull.CreationDate) 
				m_CreationDate = copyFrom.CreationDate;
			if (!copyFrom.IsNull.IsGranted) 
				m_IsGranted = copyFrom.IsGranted;
			if (!copyFrom.IsNull.PrincipleId) 
				m_PrincipleId = copyFrom.PrincipleId;
		}
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public AccessPermissionDataObject() {}
		
		#endregion
		
		#region Methods

		/// <summary>
		/// Copy back AccessPermissionDataObject into AccessPermission property values.
		/// </summary>
		/// <param name="copyTo">the instance to copy back to</param>
		public void CopyBack(AccessPermission copyTo) 
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.CreationBy = m_CreationBy;
			copyTo.CreationDate = m_CreationDate;
			copyTo.IsGranted = m_IsGranted;
			copyTo.PrincipleId = m_PrincipleId;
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
		/// Gets or sets the CreationBy to value. Associated with the CreationBy attribute.
		/// </summary>
		public string CreationBy 
		{
			get 
			{
				return m_CreationBy;
			}
			set 
			{
				m_CreationBy = value;
			}
		}
		private string m_CreationBy;
		/// <summary>
		/// Gets or sets the CreationDate to value. Associated with the CreationDate attribute.
		/// </summary>
		public System.DateTime CreationDate 
		{
			get 
			{
				return m_CreationDate;
			}
			set 
			{
				m_CreationDate = value;
			}
		}
		private System.DateTime m_CreationDate;
		/// <summary>
		/// Gets or sets the IsGranted to value. Associated with the IsGranted attribute.
		/// </summary>
		public bool IsGranted 
		{
			get 
			{
				return m_IsGranted;
			}
			set 
			{
				m_IsGranted = value;
			}
		}
		private bool m_IsGranted;
		/// <summary>
		/// Gets or sets the PrincipleId to value. Associated with the PrincipleId attribute.
		/// </summary>
		public string PrincipleId 
		{
			get 
			{
				return m_PrincipleId;
			}
			set 
			{
				m_PrincipleId = value;
			}
		}
		private string m_PrincipleId;
		#endregion
	}
}
