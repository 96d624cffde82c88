using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// Serializable AuditLog class. Use it to transfer an Entity through the network.
	/// </summary>
	/// <pattern>Data Transfer Object</pattern>
	[Serializable]
	public class AuditLogDataObject
	{
		#region Constructors
		
		/// <summary>
		/// Constructor. Converts a AuditLog into an AuditLogDataObject.
		/// </summary>
		/// <param name="copyFrom">The instance to copy data from.</param>
		public AuditLogDataObject(AuditLog copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.AuditAction) 
				m_AuditAction = copyFrom.AuditAction;
			if (!copyFrom.IsNull.Details) 
				m_Details = copyFrom.Details;
			if (!copyFrom.IsNull.EntryDate) 
				m_EntryDate = copyFrom.EntryDate;
		}
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public AuditLogDataObject() {}
		
		#endregion
		
		#region Methods

		/// <summary>
		/// Copy back AuditLogDataObject into AuditLog property values.
		/// </summary>
		/// <param name="copyTo">the instance to copy back to</param>
		public void CopyBack(AuditLog copyTo) 
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AuditAction = m_AuditAction;
			copyTo.Details = m_Details;
			copyTo.EntryDate = m_EntryDate;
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
		/// Gets or sets the AuditAction to value. Associated with the AuditAction attribute.
		/// </summary>
		public AuditActionEnum AuditAction 
		{
			get 
			{
				return m_AuditAction;
			}
			set 
			{
				m_AuditAction = value;
			}
		}
		private AuditActionEnum m_AuditAction;
		/// <summary>
		/// Gets or sets the Details to value. Associated with the Details attribute.
		/// </summary>
		public string Details 
		{
			get 
			{
				return m_Details;
			}
			set 
			{
				m_Details = value;
			}
		}
		private string m_Details;
		/// <summary>
		/// Gets or sets the EntryDate to value. Associated with the EntryDate attribute.
		/// </summary>
		public System.DateTime EntryDate 
		{
			get 
			{
				return m_EntryDate;
			}
			set 
			{
				m_EntryDate = value;
			}
		}
		private System.DateTime m_EntryDate;
		#endregion
	}
}
