/*
 * Persisted audit entry recording an action, a details string and an entry date, with its
 * per-field changes held as a list of AuditLogChange entities. Three single-object references
 * point to the user that was changed, the user who made the change and the company affected. Two
 * of these references are UserDefinition, told apart only by their association names ChangedUser
 * and ChangedBy. Each reference setter replaces the contents of its association list. The
 * constructor registers the three attributes before building the IsNull view.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// AuditLog
	/// </summary>
	[PersistenceInfo("OBID", "AUDLOG")]
	[Association(Association.AuditLogChange, "AuditLogChange", 0, AggregationType.Composite, true)]
	[Association(Association.ChangedUser, "UserDefinition", 1, AggregationType.Collection, true)]
	[Association(Association.ChangedBy, "UserDefinition", 1, AggregationType.Collection, true)]
	[Association(Association.ChangedCompany, "CompanyDefinition", 1, AggregationType.Collection, true)]
	[Serializable]					
	public class AuditLog: DocumentEntity
	{	
		#region Attributes

		private void InitialiseAttributes()
		{
		
			// AuditAction and EntryDate are value types whose getters unbox, so a null stored
			// value throws on read.
			AddAttributeInfo(Attribute.AuditAction, 0,typeof(AuditActionEnum));
			AddAttributeInfo(Attribute.Details, 255,typeof(String));
			AddAttributeInfo(Attribute.EntryDate, 0,typeof(DateTime));
		}

		public AuditActionEnum AuditAction
		{
			get { return	(AuditActionEnum)									Attributes[Attribute.AuditAction].Value; }
			set { Attributes[Attribute.AuditAction].Value = value; }
		}
		public string Details
		{
			get { return	Attributes[Attribute.Details].Value as string; }
			set { Attributes[Attribute.Details].Value = value; }
		}
		public DateTime	EntryDate
		{
			// The DateTime is stored as given, with its Kind unchanged, and no time zone
			// conversion happens here.
			get { return	(DateTime)											Attributes[Attribute.EntryDate].Value; }
			set { Attributes[Attribute.EntryDate].Value = value; }
		}

        #endregion
	
		#region Associations

		/// <summary>
		/// The changes are exposed as a read-only list property, and entries are managed through
		/// the returned list.
		/// </summary>
		public EntityList<AuditLogChange>	    AuditLogChange								{ get{ return (EntityList<AuditLogChange>)							Associated[Association.AuditLogChange].AsList;} }
		/// <summary>
		/// ChangedUser and ChangedBy share the type UserDefinition. Swapping the two association
		/// keys would still compile but would record the wrong user.
		/// </summary>
		public UserDefinition					ChangedUser									{
																									get{ return (UserDefinition)					Associated[Association.ChangedUser].AsObject;}
																									set{
																										Associated[Association.ChangedUser].AsList.Replace(value);}
																								}
		public UserDefinition					ChangedBy									{
																									get{ return (UserDefinition)					Associated[Association.ChangedBy].AsObject;}
																									set{
																										Associated[Association.ChangedBy].AsList.Replace(value);}
																								}
		public CompanyDefinition				ChangedCompany								{
																									get{ return (CompanyDefinition)					Associated[Association.ChangedCompany].AsObject;}
																									set{
																										Associated[Association.ChangedCompany].AsList.Replace(value);}
																								}
		#endregion

		#region IsNull Implementation
		private AuditLogIsNull						m_IsNull;					
		public AuditLogIsNull						IsNull				{get {return m_IsNull;}}
		#endregion
		
		/// <summary>
		/// Attributes must exist before AuditLogIsNull wraps them.
		/// </summary>
		public AuditLog():base()										
    	{										
			InitialiseAttributes();
			m_IsNull = new AuditLogIsNull(Attributes);
		}
		
		#region Inner classes
		/// <summary>
		/// Class contains the constants that define the associations of this entity.
		/// </summary>
		public static class Association
		{
			public const string AuditLogChange = "AuditLogChange";
			/// <summary>
			/// These names must match those used in the class-level Association attributes.
			/// </summary>
			public const string ChangedUser = "ChangedUser";
			public const string ChangedBy = "ChangedBy";
			public const string ChangedCompany = "ChangedCompany";
		}
		
		/// <summary>
		/// Class contains the constants that define the attributes of the entity.
		/// </summary>
		public static class Attribute
		{
			public const string AuditAction = "AuditAction";
			public const string Details = "Details";
			public const string EntryDate = "EntryDate";
		}

		#endregion
	}
}
