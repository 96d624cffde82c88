/*
 * Carries a terminal identifier string and an email flag as named attributes, registered in the
 * constructor and reached through typed properties. Unlike most records here, it has only
 * Serializable and no PersistenceInfo attribute.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class LoginData : DocumentEntity
	{
		//IsNull structure

		private LoginDataIsNull	m_IsNull;
		public	LoginDataIsNull	IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		//Attribute Initialisation

		private void InitialiseAttributes()
		{
			AddAttributeInfo("TerminalID", 10, typeof(String));
			AddAttributeInfo("UserHasEmail", 0, typeof(Boolean));
		}

		public LoginData() : base()
		{
			InitialiseAttributes();

			//IsNull

			m_IsNull = new LoginDataIsNull(Attributes);
		}

		//Attribute constants

		static public class Attribute
		{
			/// <summary>
			/// TerminalID here has a capital D and is registered with 10, whereas LogonData uses
			/// TerminalId registered with 8.
			/// </summary>
			public const string TerminalID = "TerminalID";
			public const string UserHasEmail = "UserHasEmail";
		}

		//TerminalID

		public String TerminalID
		{
			get
			{
				return this.Attributes[Attribute.TerminalID].Value as String;
			}
			set
			{
				this.Attributes[Attribute.TerminalID].Value = value;
			}
		}

		//UserHasEmail

		public Boolean UserHasEmail
		{
			get
			{
				return (Boolean)this.Attributes[Attribute.UserHasEmail].Value;
			}
			set
			{
				this.Attributes[Attribute.UserHasEmail].Value = value;
			}
		}
	}
}
