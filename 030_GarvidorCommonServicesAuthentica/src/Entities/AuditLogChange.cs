/*
 * Persisted record of one field change within an audit entry. It stores which field changed, as an
 * AuditFieldEnum, and the old and new values as strings, all in the base attribute collection. Its
 * owning AuditLog is declared only in the class attributes.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// AuditLogChange
	/// </summary>
	[PersistenceInfo("OBID", "ALOCHA")]
	[Association("AuditLogChange", "AuditLog", 1, AggregationType.Composite, false)]
	[Serializable]					
	public class AuditLogChange: DocumentEntity
	{	
		#region Attributes

		private void InitialiseAttributes()
		{
		
			// OldValue and NewValue hold values as text whatever the field's own type, so callers
			// must pass strings.
			AddAttributeInfo(Attribute.Field, 255,typeof(AuditFieldEnum));
			AddAttributeInfo(Attribute.NewValue, 255,typeof(String));
			AddAttributeInfo(Attribute.OldValue, 255,typeof(String));
		}

		public AuditFieldEnum Field
		{
			// Unboxing cast to AuditFieldEnum, so a null stored value throws
			// NullReferenceException.
			get { return	(AuditFieldEnum)									Attributes[Attribute.Field].Value; }
			set { Attributes[Attribute.Field].Value = value; }
		}
		public string NewValue
		{
			get { return	Attributes[Attribute.NewValue].Value as string; }
			set { Attributes[Attribute.NewValue].Value = value; }
		}
		public string OldValue
		{
			get { return	Attributes[Attribute.OldValue].Value as string; }
			set { Attributes[Attribute.OldValue].Value = value; }
		}

        #endregion
	

		#region IsNull Implementation
		private AuditLogChangeIsNull				m_IsNull;					
		public AuditLogChangeIsNull					IsNull				{get {return m_IsNull;}}
		#endregion
		
		/// <summary>
		/// Attributes are registered before AuditLogChangeIsNull wraps them.
		/// </summary>
		public AuditLogChange():base()										
    	{										
			InitialiseAttributes();
			m_IsNull = new AuditLogChangeIsNull(Attributes);
		}
		
		#region Inner classes
		/// <summary>
		/// Class contains the constants that define the attributes of the entity.
		/// </summary>
		public static class Attribute
		{
			public const string Field = "Field";
			public const string NewValue = "NewValue";
			public const string OldValue = "OldValue";
		}

		#endregion
	}
}
