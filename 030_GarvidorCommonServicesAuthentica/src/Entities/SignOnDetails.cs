/*
 * Holds the sign-in values a user chose to keep: company code, user name, password and a
 * remember-me flag, plus one linked ProxyDetails and a list of AppPreferences. Attributes are
 * typed entries in the inherited Attributes collection. The links are read from the inherited
 * Associated collection by the names in the nested Association class. The constructor registers
 * the attributes before building the IsNull companion.
 */
using System;
using System.Web;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable()]
	[PersistenceInfo("OBID", "SIGDET")]
	[Association("ProxyDetails", "ProxyDetails", 1, AggregationType.Shared, true)]
	[Association("AppPreferences", "AppPreferences", 0, AggregationType.Shared, true)]
	public class SignOnDetails : DocumentEntity
	{
		private SignOnDetailsIsNull m_IsNull;

		public SignOnDetailsIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			// The three strings are registered with 50 here, so CompanyCode differs from the 255
			// used on CompanyDefinition and InvalidLoginAttempt.
			AddAttributeInfo(SignOnDetails.Attribute.CompanyCode, 50, typeof (string));
			AddAttributeInfo(SignOnDetails.Attribute.Password, 50, typeof (string));
			AddAttributeInfo(SignOnDetails.Attribute.RememberMe, 0, typeof (bool));
			AddAttributeInfo(SignOnDetails.Attribute.Username, 50, typeof (string));
		}

		public SignOnDetails() 
		{
			InitialiseAttributes();
			m_IsNull = new SignOnDetailsIsNull(Attributes);
		}

		public string CompanyCode
		{
			get
			{
				return Attributes[SignOnDetails.Attribute.CompanyCode].Value as string;
			}
			set
			{
				Attributes[SignOnDetails.Attribute.CompanyCode].Value = value;
			}
		}

		public string Password
		{
			get
			{
				return Attributes[SignOnDetails.Attribute.Password].Value as string;
			}
			set
			{
				Attributes[SignOnDetails.Attribute.Password].Value = value;
			}
		}

		public bool RememberMe
		{
			get
			{
				// Unboxing throws if the stored value is null or not a bool.
				return (bool)Attributes[SignOnDetails.Attribute.RememberMe].Value;
			}
			set
			{
				Attributes[SignOnDetails.Attribute.RememberMe].Value = value;
			}
		}

		public string Username
		{
			get
			{
				return Attributes[SignOnDetails.Attribute.Username].Value as string;
			}
			set
			{
				Attributes[SignOnDetails.Attribute.Username].Value = value;
			}
		}

		/// <summary>
		/// There is no setter, so this property cannot change the linked proxy; the getter casts
		/// the AsObject view to ProxyDetails.
		/// </summary>
		public ProxyDetails ProxyDetails
		{
			get
			{
				return (ProxyDetails) Associated[SignOnDetails.Association.ProxyDetails].AsObject;
			}
		}

		/// <summary>
		/// Read-only typed list taken from the AppPreferences association.
		/// </summary>
		public EntityList<AppPreferences> AppPreferences
		{
			get
			{
				return (EntityList<AppPreferences>) Associated[SignOnDetails.Association.AppPreferences].AsList;
			}
		}

		public static class Association
		{
			public const string ProxyDetails = "ProxyDetails";
			public const string AppPreferences = "AppPreferences";
		}

		public static class Attribute
		{
			public const string CompanyCode = "CompanyCode";
			public const string Password = "Password";
			public const string RememberMe = "RememberMe";
			public const string Username = "Username";
		}
	}
}
