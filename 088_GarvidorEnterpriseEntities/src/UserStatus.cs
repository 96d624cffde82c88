/*
 * Defines a status record holding one string attribute in the inherited attribute collection. The
 * constructor registers it before building the IsNull companion, and the property reads or writes
 * the entry by key.
 */
using System;
using Result;
using Garvidor.Common.BaseContracts.Service;
using Garvidor.Common.BaseEntities;



namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "USRSTS")]
	
	public class UserStatus : DocumentEntity
	{	
		#region Member variables
		private UserStatusIsNull m_IsNull ;
		#endregion
		
		#region Properties
			
		public UserStatusIsNull IsNull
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
			// Registered with 10 as its numeric argument, unlike the 255 used for UserModel's
			// strings.
			base.AddAttributeInfo(Attribute.Status , 10 , typeof(System.String));
		}
		
		public UserStatus() 
		{
			InitialiseAttributes();
			m_IsNull = new UserStatusIsNull(this.Attributes) ;
		}
		
	
		#endregion
		
		#region UserStatus Attributes
				
		public System.String Status
		{
			get
			{
				// This status is a plain string read with "as", so a null entry returns null.
				// UserModel's Status, by contrast, is an enum read with a cast.
				return this.Attributes[Attribute.Status].Value as System.String;
			}
			set
			{
				this.Attributes[Attribute.Status].Value = value;
			}
		}				
		#endregion
		#region Constants

		public static class Attribute
		{
			public const string Status = "Status";
		}
		#endregion

	}
}
