using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// Serializable AuditLogChange class. Use it to transfer an Entity through the network.
	/// </summary>
	/// <pattern>Data Transfer Object</pattern>
	[Serializable]
	public class AuditLogChangeDataObject
	{
		#region Constructors
		
		/// <summary>
		/// Constructor. Converts a AuditLogChange into an AuditLogChangeDataObject.
		/// </summary>
		/// <param name="copyFrom">The instance to copy data from.</param>
		public AuditLogChangeDataObject(AuditLogChange copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Field) 
				m_Field = copyFrom.Field;
			if (!copyFrom.IsNull.NewValue) 
				m_NewValue = copyFrom.NewValue;
			if (!copyFrom.IsNull.OldValue) 
				m_OldValue = copyFrom.OldValue;
		}
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public AuditLogChangeDataObject() {}
		
		#endregion
		
		#region Methods

		/// <summary>
		/// Copy back AuditLogChangeDataObject into AuditLogChange property values.
		/// </summary>
		/// <param name="copyTo">the instance to copy back to</param>
		public void CopyBack(AuditLogChange copyTo) 
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Field = m_Field;
			copyTo.NewValue = m_NewValue;
			copyTo.OldValue = m_OldValue;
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
		/// Gets or sets the Field to value. Associated with the Field attribute.
		/// </summary>
		public AuditFieldEnum Field 
		{
			get 
			{
				return m_Field;
			}
			set 
			{
				m_Field = value;
			}
		}
		private AuditFieldEnum m_Field;
		/// <summary>
		/// Gets or sets the NewValue to value. Associated with the NewValue attribute.
		/// </summary>
		public string NewValue 
		{
			get 
			{
				return m_NewValue;
			}
			set 
			{
				m_NewValue = value;
			}
		}
		private string m_NewValue;
		/// <summary>
		/// Gets or sets the OldValue to value. Associated with the OldValue attribute.
		/// </summary>
		public string OldValue 
		{
			get 
			{
				return m_OldValue;
			}
			set 
			{
				m_OldValue = value;
			}
		}
		private string m_OldValue;
		#endregion
	}
}
