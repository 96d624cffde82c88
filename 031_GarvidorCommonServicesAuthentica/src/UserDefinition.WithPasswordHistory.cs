/*
 * Describes a user: name and contact text, the password with its question and answer, counts and
 * start times for failed password and answer attempts, approval, lock-out and online switches,
 * activity dates and an access status. Every value is a named attribute slot. The constructor
 * registers all slots before it builds the UserDefinitionIsNull helper, and each property reads or
 * writes its slot by name. Eight links are declared, but only PasswordHistory and
 * UserGroupMembership carry the last flag true and get list properties and Association constants.
 * The session-history, membership and two AuditLog links have the flag false and no property here.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
	#region class UserDefinition

	/// <summary>
	/// Entity class for Authentication.UserDefinition
	/// </summary>
	[Serializable]
	[Garvidor.Common.BaseEntities.AssociationAttribute("UserDefinition", "SessionHistory", 0, Garvidor.Common.BaseEntities.AggregationType.Aggregate, false ) ]
	[Garvidor.Common.BaseEntities.AssociationAttribute("PasswordHistory", "PasswordHistory", 0, Garvidor.Common.BaseEntities.AggregationType.Composite, true ) ]
	[Garvidor.Common.BaseEntities.AssociationAttribute("UserGroupMembership", "UserGroupMembership", 0, Garvidor.Common.BaseEntities.AggregationType.Composite, true ) ]
	[Garvidor.Common.BaseEntities.AssociationAttribute("ChangedBy", "AuditLog", 1, Garvidor.Common.BaseEntities.AggregationType.Aggregate, false ) ]
	[Garvidor.Common.BaseEntities.AssociationAttribute("ChangedUser", "AuditLog", 1, Garvidor.Common.BaseEntities.AggregationType.Aggregate, false ) ]
	[Garvidor.Common.BaseEntities.AssociationAttribute("UserDefinition", "GroupRoleMembership", 0, Garvidor.Common.BaseEntities.AggregationType.Aggregate, false ) ]
	[Garvidor.Common.BaseEntities.AssociationAttribute("UserDefinition", "RoleMembership", 1, Garvidor.Common.BaseEntities.AggregationType.Aggregate, false ) ]
	[Garvidor.Common.BaseEntities.AssociationAttribute("UserDefinition", "SessionHistoryExtended", 0, Garvidor.Common.BaseEntities.AggregationType.Aggregate, false ) ]
	[Garvidor.Common.BaseEntities.PersistenceInfo( "OBID", "USRDEF" )]
	public class UserDefinition : Garvidor.Common.BaseEntities.DocumentEntity
	{
		/// <summary>
		/// Assigned once in the constructor and never reassigned in this class, so IsNull always
		/// returns the same helper for this entity.
		/// </summary>
		private UserDefinitionIsNull m_IsNull;
		
		/// <summary>
		/// Provides a means of setting attributes to null.
		/// For use by the Enterprise Service (DataWriter and Xmlservices).
		/// For more details see Nullable Attributes
		/// </summary>	
		public UserDefinitionIsNull IsNull
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// Initialises all the attributes.
		/// </summary>
		private void InitialiseAttributes()
		{
			// CompanyCode uses size 255 here, against 20 in RoleDefinition and 50 in
			// SignOnDetails.
			base.AddAttributeInfo( "CompanyCode", 255, typeof(System.String) );
			base.AddAttributeInfo( "CreationDate", 0, typeof(System.DateTime) );
			base.AddAttributeInfo( "Description", 512, typeof(System.String) );
			base.AddAttributeInfo( "EMail", 512, typeof(System.String) );
			// The failed-attempt counts are Int32 slots and their start times are DateTime slots,
			// all with size 0. The getters unbox with exact casts, so a slot holding a boxed long
			// or short throws InvalidCastException rather than converting.
			base.AddAttributeInfo( "FailedPwdAnsCount", 0, typeof(System.Int32) );
			base.AddAttributeInfo( "FailedPwdAnsStart", 0, typeof(System.DateTime) );
			base.AddAttributeInfo( "FailedPwdCount", 0, typeof(System.Int32) );
			base.AddAttributeInfo( "FailedPwdWindowStart", 0, typeof(System.DateTime) );
			base.AddAttributeInfo( "FirstName", 255, typeof(System.String) );
			// The three switches are Boolean slots, and their getters throw on a null slot.
			base.AddAttributeInfo( "IsApproved", 0, typeof(System.Boolean) );
			base.AddAttributeInfo( "IsLockedOut", 0, typeof(System.Boolean) );
			base.AddAttributeInfo( "IsOnline", 0, typeof(System.Boolean) );
			// Four activity and lock-out dates follow as DateTime slots of size 0, read through
			// direct unboxing casts.
			base.AddAttributeInfo( "LastActivityDate", 0, typeof(System.DateTime) );
			base.AddAttributeInfo( "LastLockedOutDate", 0, typeof(System.DateTime) );
			base.AddAttributeInfo( "LastLoginDate", 0, typeof(System.DateTime) );
			base.AddAttributeInfo( "LastName", 255, typeof(System.String) );
			base.AddAttributeInfo( "LastPasswordChangedDate", 0, typeof(System.DateTime) );
			base.AddAttributeInfo( "LoginName", 255, typeof(System.String) );
			// Password, PasswordAnswer and PasswordQuestion are string slots of size 512, the same
			// size as Description and EMail.
			base.AddAttributeInfo( "Password", 512, typeof(System.String) );
			base.AddAttributeInfo( "PasswordAnswer", 512, typeof(System.String) );
			base.AddAttributeInfo( "PasswordQuestion", 512, typeof(System.String) );
			// Status holds an AccessStatusEnum value, and its getter casts the stored object
			// straight to the enum type.
			base.AddAttributeInfo( "Status", 0, typeof(Garvidor.Common.Services.Authentication.Entities.AccessStatusEnum) );
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public UserDefinition()
		{
			// Order matters here: registration comes first, so the IsNull helper is constructed
			// after every slot above is in the attribute collection.
			InitialiseAttributes();
			m_IsNull = new UserDefinitionIsNull( base.Attributes );
		}

		
		public System.String CompanyCode
		{
			// String getters use as, so a slot holding null or a non-string value reads back as
			// null instead of throwing.
			get { return base.Attributes["CompanyCode"].Value as System.String; }
			set { base.Attributes["CompanyCode"].Value = value; }
		}
		
		public System.DateTime CreationDate
		{
			get { return (System.DateTime)base.Attributes["CreationDate"].Value; }
			set { base.Attributes["CreationDate"].Value = value; }
		}
		
		public System.String Description
		{
			get { return base.Attributes["Description"].Value as System.String; }
			set { base.Attributes["Description"].Value = value; }
		}
		
		public System.String EMail
		{
			get { return base.Attributes["EMail"].Value as System.String; }
			set { base.Attributes["EMail"].Value = value; }
		}
		
		public System.Int32 FailedPwdAnsCount
		{
			get { return (System.Int32)base.Attributes["FailedPwdAnsCount"].Value; }
			set { base.Attributes["FailedPwdAnsCount"].Value = value; }
		}
		
		public System.DateTime FailedPwdAnsStart
		{
			get { return (System.DateTime)base.Attributes["FailedPwdAnsStart"].Value; }
			set { base.Attributes["FailedPwdAnsStart"].Value = value; }
		}
		
		public System.Int32 FailedPwdCount
		{
			get { return (System.Int32)base.Attributes["FailedPwdCount"].Value; }
			set { base.Attributes["FailedPwdCount"].Value = value; }
		}
		
		public System.DateTime FailedPwdWindowStart
		{
			// No code here ties FailedPwdCount to its window start. Each setter writes only its
			// own slot, so keeping the two in agreement is up to the caller.
			get { return (System.DateTime)base.Attributes["FailedPwdWindowStart"].Value; }
			set { base.Attributes["FailedPwdWindowStart"].Value = value; }
		}
		
		public System.String FirstName
		{
			get { return base.Attributes["FirstName"].Value as System.String; }
			set { base.Attributes["FirstName"].Value = value; }
		}
		
		public System.Boolean IsApproved
		{
			get { return (System.Boolean)base.Attributes["IsApproved"].Value; }
			set { base.Attributes["IsApproved"].Value = value; }
		}
		
		public System.Boolean IsLockedOut
		{
			// IsLockedOut and LastLockedOutDate are separate slots. Setting one here leaves the
			// other unchanged.
			get { return (System.Boolean)base.Attributes["IsLockedOut"].Value; }
			set { base.Attributes["IsLockedOut"].Value = value; }
		}
		
		public System.Boolean IsOnline
		{
			get { return (System.Boolean)base.Attributes["IsOnline"].Value; }
			set { base.Attributes["IsOnline"].Value = value; }
		}
		
		public System.DateTime LastActivityDate
		{
			get { return (System.DateTime)base.Attributes["LastActivityDate"].Value; }
			set { base.Attributes["LastActivityDate"].Value = value; }
		}
		
		public System.DateTime LastLockedOutDate
		{
			get { return (System.DateTime)base.Attributes["LastLockedOutDate"].Value; }
			set { base.Attributes["LastLockedOutDate"].Value = value; }
		}
		
		public System.DateTime LastLoginDate
		{
			get { return (System.DateTime)base.Attributes["LastLoginDate"].Value; }
			set { base.Attributes["LastLoginDate"].Value = value; }
		}
		
		public System.String LastName
		{
			get { return base.Attributes["LastName"].Value as System.String; }
			set { base.Attributes["LastName"].Value = value; }
		}
		
		public System.DateTime LastPasswordChangedDate
		{
			get { return (System.DateTime)base.Attributes["LastPasswordChangedDate"].Value; }
			set { base.Attributes["LastPasswordChangedDate"].Value = value; }
		}
		
		public System.String LoginName
		{
			get { return base.Attributes["LoginName"].Value as System.String; }
			set { base.Attributes["LoginName"].Value = value; }
		}
		
		public System.String Password
		{
			// Stores and returns whatever string the caller passes; this property performs no
			// transformation.
			get { return base.Attributes["Password"].Value as System.String; }
			set { base.Attributes["Password"].Value = value; }
		}
		
		public System.String PasswordAnswer
		{
			get { return base.Attributes["PasswordAnswer"].Value as System.String; }
			set { base.Attributes["PasswordAnswer"].Value = value; }
		}
		
		public System.String PasswordQuestion
		{
			get { return base.Attributes["PasswordQuestion"].Value as System.String; }
			set { base.Attributes["PasswordQuestion"].Value = value; }
		}
		
		public Garvidor.Common.Services.Authentication.Entities.AccessStatusEnum Status
		{
			get { return (Garvidor.Common.Services.Authentication.Entities.AccessStatusEnum)base.Attributes["Status"].Value; }
			set { base.Attributes["Status"].Value = value; }
		}

		/// <summary> 
		/// Defines associations contants for each association name as defined in this entity.
		/// </summary> 
		public static class Association
		{
			/// <summary>
			/// These names match the first argument of the two class-level links with the last flag
			/// true, and the keys used by the list properties below.
			/// </summary>
			public const string PasswordHistory = "PasswordHistory";
			public const string UserGroupMembership = "UserGroupMembership";
		}

		public Garvidor.Common.BaseEntities.EntityList<PasswordHistory> PasswordHistory
		{
			// Casts the PasswordHistory link's list view to a typed EntityList. There is no
			// setter, so the returned list is the only way in from this class.
			get { return (Garvidor.Common.BaseEntities.EntityList<PasswordHistory>)base.Associated["PasswordHistory"].AsList; }
		}

		public Garvidor.Common.BaseEntities.EntityList<UserGroupMembership> UserGroupMembership
		{
			// Follows the same pattern for group memberships: the link's list view is cast to
			// EntityList<UserGroupMembership> and is read-only.
			get { return (Garvidor.Common.BaseEntities.EntityList<UserGroupMembership>)base.Associated["UserGroupMembership"].AsList; }
		}

		#region Attribute Constants

		/// <summary>
		/// Defines constants for each attribute name as defined in this entity
		/// </summary>
		public static class Attribute
		{
			/// <summary>
			/// The property bodies use their own string literals rather than these constants.
			/// Renaming an attribute therefore means editing InitialiseAttributes, the property and
			/// this constant together.
			/// </summary>
			public const string CompanyCode = "CompanyCode";
			public const string CreationDate = "CreationDate";
			public const string Description = "Description";
			public const string EMail = "EMail";
			public const string FailedPwdAnsCount = "FailedPwdAnsCount";
			public const string FailedPwdAnsStart = "FailedPwdAnsStart";
			public const string FailedPwdCount = "FailedPwdCount";
			public const string FailedPwdWindowStart = "FailedPwdWindowStart";
			public const string FirstName = "FirstName";
			public const string IsApproved = "IsApproved";
			public const string IsLockedOut = "IsLockedOut";
			public const string IsOnline = "IsOnline";
			public const string LastActivityDate = "LastActivityDate";
			public const string LastLockedOutDate = "LastLockedOutDate";
			public const string LastLoginDate = "LastLoginDate";
			public const string LastName = "LastName";
			public const string LastPasswordChangedDate = "LastPasswordChangedDate";
			public const string LoginName = "LoginName";
			public const string Password = "Password";
			public const string PasswordAnswer = "PasswordAnswer";
			public const string PasswordQuestion = "PasswordQuestion";
			public const string Status = "Status";
		}

		#endregion
	}
	#endregion

}
