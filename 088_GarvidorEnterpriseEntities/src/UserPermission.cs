/*
 * Defines a permission record holding a single enum attribute in the inherited attribute
 * collection. The constructor registers it before building the IsNull companion over that
 * collection, and the property reads or writes it by key.
 */
using System;
using Result;
using Garvidor.Common.BaseContracts.Service;
using Garvidor.Common.BaseEntities;



namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// The association attribute names LogonData, but this class declares no accessor for it.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "USRPRM", "ADMIN_NET")]
	[Association("UserPermission", "LogonData", 1, AggregationType.None, false)]
	
	public class UserPermission : DocumentEntity
	{	
		#region Member variables
		private UserPermissionIsNull m_IsNull ;
		#endregion
		
		#region Properties
			
		public UserPermissionIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		#endregion

		#region Constructor / Initialize Attributes

		private void InitialiseAttributes() 
		{
			base.AddAttributeInfo(Attribute.PermissionType , 0 , typeof(PermissionTypeEnum));
		}
		
		public UserPermission() 
		{
			InitialiseAttributes();
			m_IsNull = new UserPermissionIsNull(this.Attributes) ;
		}
		
	
		#endregion
		
		#region UserPermission Attributes
				
		public PermissionTypeEnum PermissionType
		{
			get
			{
				// A direct cast, so an unset or mistyped entry throws when unboxed instead of
				// returning the enum's default.
				return (PermissionTypeEnum)(this.Attributes[Attribute.PermissionType].Value);
			}
			set
			{
				this.Attributes[Attribute.PermissionType].Value = value;
			}
		}				
		#endregion
		#region Constants

		public static class Attribute
		{
			public const string PermissionType = "PermissionType";
		}
		#endregion

	}
}
