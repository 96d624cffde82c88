/*
 * Holds one rejected sign-in as plain attributes with no associations: when it happened, the
 * client address, the login name entered and the password string. String fields are read with as,
 * so they come back null when unset. AttemptDate is unboxed and throws on a null value.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
   #region Entity

   [PersistenceInfo( "OBID", "AEFLIA", "ADMIN_NET" )]
   [SerializableAttribute()]
	public class AeeFailedLoginAttempts : DocumentEntity
	{
      private AeeFailedLoginAttemptsIsNull m_IsNull;
      public AeeFailedLoginAttemptsIsNull IsNull { get { return m_IsNull; } }
		
		#region Construction
		
		private void InitialiseAttributes()
		{
			AddAttributeInfo( "AttemptDate", 0, typeof( DateTime ) );
			// The three string attributes after AttemptDate all use 255 as their second argument.
			AddAttributeInfo( "ClientIP", 255, typeof( string ) );
			AddAttributeInfo( "Login_Name", 255, typeof( string ) );
			AddAttributeInfo( "Password", 255, typeof( string ) );
		}

      public AeeFailedLoginAttempts()
      {
         InitialiseAttributes();
         m_IsNull = new AeeFailedLoginAttemptsIsNull( Attributes );
      }
		
		#endregion

      #region Attribute Names
      public static class Attribute
      {
        public const string AttemptDate = "AttemptDate";
        public const string ClientIP = "ClientIP";
        public const string Login_Name = "Login_Name";
        public const string Password = "Password";
      }
      #endregion
			
		#region Properties
		public DateTime AttemptDate
		{
			get
			{
				// Unboxing cast to DateTime; reading before a date is set throws if the stored
				// value is null.
				return ( DateTime )Attributes["AttemptDate"].Value;
			}
			set
			{
				Attributes["AttemptDate"].Value = value;
			}
		}
	
		public string ClientIP
		{
			get
			{
				return Attributes["ClientIP"].Value as string;
			}
			set
			{
				Attributes["ClientIP"].Value = value;
			}
		}
	
		/// <summary>
		/// Login_Name keeps its underscore in the attribute key, the constant and the property, so
		/// all three must stay spelt alike.
		/// </summary>
		public string Login_Name
		{
			get
			{
				return Attributes["Login_Name"].Value as string;
			}
			set
			{
				Attributes["Login_Name"].Value = value;
			}
		}
	
		public string Password
		{
			get
			{
				return Attributes["Password"].Value as string;
			}
			set
			{
				Attributes["Password"].Value = value;
			}
		}
		
		#endregion
	}
	#endregion
}
