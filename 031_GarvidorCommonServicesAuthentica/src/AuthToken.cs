/*
 * Carries the details of one login as an entity whose values sit in the shared Attributes
 * collection: application, company code, login name and login time. Unlike the neighbouring
 * entities, it declares no persistence or association attributes.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Cache;


namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
    
public class AuthToken: DocumentEntity 
	{
		private AuthTokenIsNull m_IsNull;

		public AuthTokenIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		private void InitialiseAttributes()
		{
		
			AddAttributeInfo("Application", 0, typeof(string));

			AddAttributeInfo("CompanyCode", 0, typeof(string));

			AddAttributeInfo("LoginDate", 0, typeof(System.DateTime));

			AddAttributeInfo("LoginName", 0, typeof(string));
}

		
		public AuthToken() : base()
		{
			// Registration must come first, because every property indexes Attributes by name and
			// IsNull is built over that collection.
			InitialiseAttributes();
			
			m_IsNull = new AuthTokenIsNull( Attributes);
		
		}

		/// <summary>
		/// The token of a login made now: who logged in, to which company and application.
		/// </summary>
		public AuthToken(string companyCode, string loginName, string application) : this()
		{
			CompanyCode = companyCode;
			LoginName = loginName;
			Application = application;
			LoginDate = DateTime.Now;
		}

		/// <summary>
		/// The security code handed to each application: the token's values encrypted under the
		/// company and login name (Garvidor.Common.Encryption).
		/// </summary>
		public string Encrypt()
		{
			string text = string.Join("|", CompanyCode, LoginName, Application, LoginDate.ToString("o"));
			return Garvidor.Common.Encryption.EncryptString(text, (CompanyCode + "\\" + LoginName).ToUpperInvariant());
		}

		public string Application
		{
			get
			{
				return Attributes["Application"].Value as string;
			}
			set
			{
				Attributes["Application"].Value = value;
			}
		}

		public string CompanyCode
		{
			get
			{
				return Attributes["CompanyCode"].Value as string;
			}
			set
			{
				Attributes["CompanyCode"].Value = value;
			}
		}

		public System.DateTime LoginDate
		{
			get
			{
				// LoginDate is a value type, so this cast throws when the stored value is null.
				// The string properties give null in that case.
				return (System.DateTime)Attributes["LoginDate"].Value;
			}
			set
			{
				Attributes["LoginDate"].Value = value;
			}
		}

		public string LoginName
		{
			get
			{
				return Attributes["LoginName"].Value as string;
			}
			set
			{
				Attributes["LoginName"].Value = value;
			}
		}
public static class Attribute
        {
public const string Application="Application";
public const string CompanyCode="CompanyCode";
public const string LoginDate="LoginDate";
public const string LoginName="LoginName";
        }
		
	}

}
