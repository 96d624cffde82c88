/*
 * Records one rejected login as a persisted entity. It holds the attempt time, the company code,
 * the user name and password entered, and a reason text, all kept in the base class's attribute
 * collection under string keys. It declares no associations, so nothing links it to the company or
 * user entities. Callers fill the properties, and PersistenceInfo names the key column and table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "INVLAT")]
	public class InvalidLoginAttempt : DocumentEntity
	{
		private InvalidLoginAttemptIsNull m_IsNull;
		public InvalidLoginAttemptIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			base.AddAttributeInfo("AttemptDate", 0, typeof(DateTime));
			base.AddAttributeInfo("CompanyCode", 255, typeof(string));
			base.AddAttributeInfo("Password", 255, typeof(string));
			// Reason is registered with 1024, while the other string attributes here use 255.
			base.AddAttributeInfo("Reason", 1024, typeof(string));
			base.AddAttributeInfo("UserName", 255, typeof(string));
		}

		public InvalidLoginAttempt()
		{
			InitialiseAttributes();
			// Built after InitialiseAttributes, so the helper wraps a collection that already
			// holds all five attributes.
			m_IsNull = new InvalidLoginAttemptIsNull(base.Attributes);
		}

		public DateTime AttemptDate
		{ 
			// It throws on a null or non-DateTime stored value, whereas the string properties
			// return null instead.
			get { return (DateTime)base.Attributes["AttemptDate"].Value;}
			set { base.Attributes["AttemptDate"].Value = value; }
		}

		public string CompanyCode
		{ 
			get { return base.Attributes["CompanyCode"].Value as string;}
			set { base.Attributes["CompanyCode"].Value = value; }
		}

		public string Password
		{ 
			get { return base.Attributes["Password"].Value as string;}
			set { base.Attributes["Password"].Value = value; }
		}

		public string Reason
		{ 
			get { return base.Attributes["Reason"].Value as string;}
			set { base.Attributes["Reason"].Value = value; }
		}

		public string UserName
		{ 
			get { return base.Attributes["UserName"].Value as string;}
			set { base.Attributes["UserName"].Value = value; }
		}

		public static class Attribute
		{
			public const string AttemptDate = "AttemptDate";
			public const string CompanyCode = "CompanyCode";
			public const string Password = "Password";
			public const string Reason = "Reason";
			public const string UserName = "UserName";
		}
	}
}
