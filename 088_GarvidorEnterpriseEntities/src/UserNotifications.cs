/*
 * Defines a notification record whose five fields live in the inherited attribute collection. They
 * are registered with their types in the constructor before the IsNull companion is built over
 * that collection. Each property reads or writes one entry by its key from the nested Attribute
 * class. Three of the fields are Guid values named as foreign keys, alongside a claim reference
 * string and a notification type enum.
 */
using System;
using Result;
using Garvidor.Common.BaseContracts.Service;
using Garvidor.Common.BaseEntities;



namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "USRNOT", "DSL_NET")]
	
	public class UserNotifications : DocumentEntity
	{	
		#region Member variables
		private UserNotificationsIsNull m_IsNull ;
		#endregion
		
		#region Properties
			
		public UserNotificationsIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		#endregion

		#region Constructor / Initialize Attributes

		/// <summary>
		/// Every Guid and the enum pass 0 as the numeric argument, while the one string,
		/// ClaimReferenceNumber, passes 50.
		/// </summary>
		private void InitialiseAttributes() 
		{
			base.AddAttributeInfo(Attribute.Aeebusrole_Fk , 0 , typeof(System.Guid));
			base.AddAttributeInfo(Attribute.Assessment_Fk , 0 , typeof(System.Guid));
			base.AddAttributeInfo(Attribute.ClaimReferenceNumber , 50 , typeof(System.String));
			base.AddAttributeInfo(Attribute.SecureCompany_Fk , 0 , typeof(System.Guid));
			base.AddAttributeInfo(Attribute.UserNotificationType , 0 , typeof(NotificationTypeEnum));
		}
		
		public UserNotifications() 
		{
			InitialiseAttributes();
			// IsNull is built only after registration, so it receives the collection with all five
			// entries present.
			m_IsNull = new UserNotificationsIsNull(this.Attributes) ;
		}
		
	
		#endregion
		
		#region UserNotifications Attributes
				
		/// <summary>
		/// Direct cast to Guid: an entry that is still null throws when unboxed, rather than
		/// yielding Guid.Empty.
		/// </summary>
		public System.Guid Aeebusrole_Fk
		{
			get
			{
				return (System.Guid)(this.Attributes[Attribute.Aeebusrole_Fk].Value);
			}
			set
			{
				this.Attributes[Attribute.Aeebusrole_Fk].Value = value;
			}
		}				
				
		public System.Guid Assessment_Fk
		{
			get
			{
				return (System.Guid)(this.Attributes[Attribute.Assessment_Fk].Value);
			}
			set
			{
				this.Attributes[Attribute.Assessment_Fk].Value = value;
			}
		}				
				
		/// <summary>
		/// Uses "as", so a missing value or a non-string value reads back as null.
		/// </summary>
		public System.String ClaimReferenceNumber
		{
			get
			{
				return this.Attributes[Attribute.ClaimReferenceNumber].Value as System.String;
			}
			set
			{
				this.Attributes[Attribute.ClaimReferenceNumber].Value = value;
			}
		}				
				
		public System.Guid SecureCompany_Fk
		{
			get
			{
				return (System.Guid)(this.Attributes[Attribute.SecureCompany_Fk].Value);
			}
			set
			{
				this.Attributes[Attribute.SecureCompany_Fk].Value = value;
			}
		}				
				
		public NotificationTypeEnum UserNotificationType
		{
			get
			{
				return (NotificationTypeEnum)(this.Attributes[Attribute.UserNotificationType].Value);
			}
			set
			{
				this.Attributes[Attribute.UserNotificationType].Value = value;
			}
		}				
		#endregion

		#region Constants

		/// <summary>
		/// The key strings equal the constant names, and they must match between registration and
		/// the accessors.
		/// </summary>
		public static class Attribute
		{
			public const string Aeebusrole_Fk = "Aeebusrole_Fk";
			public const string Assessment_Fk = "Assessment_Fk";
			public const string ClaimReferenceNumber = "ClaimReferenceNumber";
			public const string SecureCompany_Fk = "SecureCompany_Fk";
			public const string UserNotificationType = "UserNotificationType";
		}
		#endregion

	}
}
