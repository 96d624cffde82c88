/*
 * Records one failed sign-in: when it happened, the company code, user name and password given,
 * and a reason text. Each value is a typed entry in the inherited Attributes collection keyed by
 * the nested Attribute constants. All attributes are registered in the constructor before the
 * IsNull companion is built from them.
 */
using System;
using System.Web;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable()]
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

		/// <summary>
		/// Reason is registered with 1024 while the other strings use 255; AttemptDate, a value
		/// type, uses 0.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo(InvalidLoginAttempt.Attribute.AttemptDate, 0, typeof (DateTime));
			AddAttributeInfo(InvalidLoginAttempt.Attribute.CompanyCode, 255, typeof (string));
			AddAttributeInfo(InvalidLoginAttempt.Attribute.Password, 255, typeof (string));
			AddAttributeInfo(InvalidLoginAttempt.Attribute.Reason, 1024, typeof (string));
			AddAttributeInfo(InvalidLoginAttempt.Attribute.UserName, 255, typeof (string));
		}

		public InvalidLoginAttempt() 
		{
			InitialiseAttributes();
			m_IsNull = new InvalidLoginAttemptIsNull(Attributes);
		}

		public DateTime AttemptDate
		{
			get
			{
				// Unboxing throws if the stored value is null or not a DateTime.
				return (DateTime)Attributes[InvalidLoginAttempt.Attribute.AttemptDate].Value;
			}
			set
			{
				Attributes[InvalidLoginAttempt.Attribute.AttemptDate].Value = value;
			}
		}

		public string CompanyCode
		{
			get
			{
				return Attributes[InvalidLoginAttempt.Attribute.CompanyCode].Value as string;
			}
			set
			{
				Attributes[InvalidLoginAttempt.Attribute.CompanyCode].Value = value;
			}
		}

		public string Password
		{
			get
			{
				return Attributes[InvalidLoginAttempt.Attribute.Password].Value as string;
			}
			set
			{
				Attributes[InvalidLoginAttempt.Attribute.Password].Value = value;
			}
		}

		/// <summary>
		/// Because of the as cast, a stored value that is not a string comes back as null instead
		/// of throwing as AttemptDate would.
		/// </summary>
		public string Reason
		{
			get
			{
				return Attributes[InvalidLoginAttempt.Attribute.Reason].Value as string;
			}
			set
			{
				Attributes[InvalidLoginAttempt.Attribute.Reason].Value = value;
			}
		}

		public string UserName
		{
			get
			{
				return Attributes[InvalidLoginAttempt.Attribute.UserName].Value as string;
			}
			set
			{
				Attributes[InvalidLoginAttempt.Attribute.UserName].Value = value;
			}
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
