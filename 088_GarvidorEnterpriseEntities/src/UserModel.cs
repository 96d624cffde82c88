/*
 * Defines a user record whose fields live in the keyed attribute collection inherited from
 * DocumentEntity rather than in C# fields. The constructor registers every attribute with a type
 * before anything reads it, and then builds the IsNull companion over the same collection. Each
 * typed property reads or writes one entry, looked up by a string from the nested Attribute class.
 * The linked company can be reached two ways: through the Company attribute, or through the
 * read-only CompanyModel property, which reads the association collection using the key from the
 * nested Association class.
 */
using System;
using Result;
using Garvidor.Common.BaseContracts.Service;
using Garvidor.Common.BaseEntities;



namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// The association name given in the class attribute is the same string as
	/// Association.CompanyModel, which the CompanyModel property uses as its lookup key, so the two
	/// must change together.
	/// </summary>
	[Serializable]
	[Association("CompanyModel", "CompanyModel", 1, AggregationType.None, true)]
	
	public class UserModel : DocumentEntity
	{	
		#region Member variables
		/// <summary>
		/// Created once in the constructor and never reassigned, so IsNull returns the same
		/// instance for the whole life of the entity.
		/// </summary>
		private UserModelIsNull m_IsNull ;
		#endregion
		
		#region Properties
			
		public UserModelIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		#endregion

		#region Constructor / Initialize Attributes

		/// <summary>
		/// Registers 18 attributes, one for each typed property below. A property whose key is not
		/// registered here has no entry for its getter or setter to look up.
		/// </summary>
		private void InitialiseAttributes() 
		{
			// The numeric argument is 0 for every non-string type and positive for every string.
			// For example, PermissionList passes 500 and the other strings pass 255.
			base.AddAttributeInfo(Attribute.CanSeeUserFilters , 0 , typeof(System.Boolean));
			// The company is stored here as an ordinary attribute, which is separate from the
			// CompanyModel association read further down.
			base.AddAttributeInfo(Attribute.Company , 0 , typeof(CompanyModel));
			base.AddAttributeInfo(Attribute.Description , 255 , typeof(System.String));
			base.AddAttributeInfo(Attribute.Email , 255 , typeof(System.String));
			base.AddAttributeInfo(Attribute.Firstname , 255 , typeof(System.String));
			base.AddAttributeInfo(Attribute.GroupID , 0 , typeof(System.Guid));
			base.AddAttributeInfo(Attribute.GroupName , 255 , typeof(System.String));
			base.AddAttributeInfo(Attribute.IsCoAdmin , 0 , typeof(System.Boolean));
			base.AddAttributeInfo(Attribute.Lastname , 255 , typeof(System.String));
			base.AddAttributeInfo(Attribute.LoginName , 255 , typeof(System.String));
			base.AddAttributeInfo(Attribute.MaxWorkLoad , 0 , typeof(System.Int32));
			base.AddAttributeInfo(Attribute.PermissionList , 500 , typeof(System.String));
			base.AddAttributeInfo(Attribute.Pwd , 255 , typeof(System.String));
			base.AddAttributeInfo(Attribute.Status , 0 , typeof(AeeBusRoleStatusEnum));
			base.AddAttributeInfo(Attribute.StatusDescription , 255 , typeof(System.String));
			base.AddAttributeInfo(Attribute.TertminalID , 0 , typeof(System.Guid));
			base.AddAttributeInfo(Attribute.UserID , 0 , typeof(System.Guid));
			base.AddAttributeInfo(Attribute.UserType , 0 , typeof(AeeBusRoleTypeEnum));
		}
		
		/// <summary>
		/// The order matters: attributes are registered first so that IsNull is handed the
		/// collection after it holds every entry.
		/// </summary>
		public UserModel() 
		{
			InitialiseAttributes();
			m_IsNull = new UserModelIsNull(this.Attributes) ;
		}
		
	
		#endregion
		
		#region UserModel Attributes
				
		/// <summary>
		/// Value-type getters such as this one use a direct cast. An entry holding null, or a value
		/// of another type, throws when unboxed instead of returning a default.
		/// </summary>
		public System.Boolean CanSeeUserFilters
		{
			get
			{
				return (System.Boolean)(this.Attributes[Attribute.CanSeeUserFilters].Value);
			}
			set
			{
				this.Attributes[Attribute.CanSeeUserFilters].Value = value;
			}
		}				
				
		public CompanyModel Company
		{
			get
			{
				return (CompanyModel)(this.Attributes[Attribute.Company].Value);
			}
			set
			{
				this.Attributes[Attribute.Company].Value = value;
			}
		}				
				
		/// <summary>
		/// String getters use "as", so a null entry or a non-string value comes back as null rather
		/// than throwing.
		/// </summary>
		public System.String Description
		{
			get
			{
				return this.Attributes[Attribute.Description].Value as System.String;
			}
			set
			{
				this.Attributes[Attribute.Description].Value = value;
			}
		}				
				
		public System.String Email
		{
			get
			{
				return this.Attributes[Attribute.Email].Value as System.String;
			}
			set
			{
				this.Attributes[Attribute.Email].Value = value;
			}
		}				
				
		public System.String Firstname
		{
			get
			{
				return this.Attributes[Attribute.Firstname].Value as System.String;
			}
			set
			{
				this.Attributes[Attribute.Firstname].Value = value;
			}
		}				
				
		public System.Guid GroupID
		{
			get
			{
				return (System.Guid)(this.Attributes[Attribute.GroupID].Value);
			}
			set
			{
				this.Attributes[Attribute.GroupID].Value = value;
			}
		}				
				
		public System.String GroupName
		{
			get
			{
				return this.Attributes[Attribute.GroupName].Value as System.String;
			}
			set
			{
				this.Attributes[Attribute.GroupName].Value = value;
			}
		}				
				
		public System.Boolean IsCoAdmin
		{
			get
			{
				return (System.Boolean)(this.Attributes[Attribute.IsCoAdmin].Value);
			}
			set
			{
				this.Attributes[Attribute.IsCoAdmin].Value = value;
			}
		}				
				
		public System.String Lastname
		{
			get
			{
				return this.Attributes[Attribute.Lastname].Value as System.String;
			}
			set
			{
				this.Attributes[Attribute.Lastname].Value = value;
			}
		}				
				
		public System.String LoginName
		{
			get
			{
				return this.Attributes[Attribute.LoginName].Value as System.String;
			}
			set
			{
				this.Attributes[Attribute.LoginName].Value = value;
			}
		}				
				
		public System.Int32 MaxWorkLoad
		{
			get
			{
				return (System.Int32)(this.Attributes[Attribute.MaxWorkLoad].Value);
			}
			set
			{
				this.Attributes[Attribute.MaxWorkLoad].Value = value;
			}
		}				
				
		public System.String PermissionList
		{
			get
			{
				return this.Attributes[Attribute.PermissionList].Value as System.String;
			}
			set
			{
				this.Attributes[Attribute.PermissionList].Value = value;
			}
		}				
				
		public System.String Pwd
		{
			get
			{
				return this.Attributes[Attribute.Pwd].Value as System.String;
			}
			set
			{
				this.Attributes[Attribute.Pwd].Value = value;
			}
		}				
				
		public AeeBusRoleStatusEnum Status
		{
			get
			{
				return (AeeBusRoleStatusEnum)(this.Attributes[Attribute.Status].Value);
			}
			set
			{
				this.Attributes[Attribute.Status].Value = value;
			}
		}				
				
		public System.String StatusDescription
		{
			get
			{
				return this.Attributes[Attribute.StatusDescription].Value as System.String;
			}
			set
			{
				this.Attributes[Attribute.StatusDescription].Value = value;
			}
		}				
				
		public System.Guid TertminalID
		{
			get
			{
				return (System.Guid)(this.Attributes[Attribute.TertminalID].Value);
			}
			set
			{
				this.Attributes[Attribute.TertminalID].Value = value;
			}
		}				
				
		public System.Guid UserID
		{
			get
			{
				return (System.Guid)(this.Attributes[Attribute.UserID].Value);
			}
			set
			{
				this.Attributes[Attribute.UserID].Value = value;
			}
		}				
				
		public AeeBusRoleTypeEnum UserType
		{
			get
			{
				return (AeeBusRoleTypeEnum)(this.Attributes[Attribute.UserType].Value);
			}
			set
			{
				this.Attributes[Attribute.UserType].Value = value;
			}
		}				
		#endregion

		#region UserModel Associations

		/// <summary>
		/// Key strings for the association collection, kept apart from the attribute keys.
		/// </summary>
		public static class Association
		{
			public const string CompanyModel = "CompanyModel";
		}			

		/// <summary>
		/// Read-only. It casts the associated object to CompanyModel, and is distinct from the
		/// settable Company attribute above.
		/// </summary>
		public CompanyModel CompanyModel
		{
			get	{ return (CompanyModel)this.Associated[Association.CompanyModel].AsObject; }
		}			
				
		#endregion
		
		#region Constants

		/// <summary>
		/// Inside this class, the name Attribute resolves to this nested class rather than
		/// System.Attribute. Each constant's value equals its own name, and that value is the key
		/// used both when registering and when accessing the entry.
		/// </summary>
		public static class Attribute
		{
			public const string CanSeeUserFilters = "CanSeeUserFilters";
			public const string Company = "Company";
			public const string Description = "Description";
			public const string Email = "Email";
			public const string Firstname = "Firstname";
			public const string GroupID = "GroupID";
			public const string GroupName = "GroupName";
			public const string IsCoAdmin = "IsCoAdmin";
			public const string Lastname = "Lastname";
			public const string LoginName = "LoginName";
			public const string MaxWorkLoad = "MaxWorkLoad";
			public const string PermissionList = "PermissionList";
			public const string Pwd = "Pwd";
			public const string Status = "Status";
			public const string StatusDescription = "StatusDescription";
			public const string TertminalID = "TertminalID";
			public const string UserID = "UserID";
			public const string UserType = "UserType";
		}
		#endregion

	}
}
