/*
 * Defines a persisted company record whose fields live in the base entity's attribute collection,
 * not in C# fields. The constructor first registers each attribute with its name, a number and its
 * CLR type. It then wraps that same collection in an IsNull helper. Every typed property reads or
 * writes the collection by string key. Class-level attributes name the key column and table and
 * declare links to session, audit and license entities, and the CompanyLicense property exposes
 * one of those links as a typed list.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "COMDEF")]
	[AssociationAttribute("CompanyDefinition", "SessionHistory", 0, AggregationType.Composition, false)]
	[AssociationAttribute("ChangedCompany", "AuditLog", 1, AggregationType.Composition, false)]
	[AssociationAttribute("CompanyLicense", "CompanyLicense", 0, AggregationType.Composite, true)]
	[AssociationAttribute("CompanyDefinition", "SessionHistoryExtended", 0, AggregationType.Composition, false)]
	public class CompanyDefinition : DocumentEntity
	{
		/// <summary>
		/// Created once in the constructor over the same attribute collection the properties use.
		/// </summary>
		private CompanyDefinitionIsNull m_IsNull;
		public CompanyDefinitionIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			base.AddAttributeInfo("CompanyCode", 255, typeof(string));
			base.AddAttributeInfo("Description", 255, typeof(string));
			base.AddAttributeInfo("MaxLoginRetryAttempts", 0, typeof(int));
			base.AddAttributeInfo("PasswordExpiryNotification", 0, typeof(int));
			base.AddAttributeInfo("PasswordValidity", 0, typeof(int));
			base.AddAttributeInfo("Status", 0, typeof(AccessStatusEnum));
		}

		public CompanyDefinition()
		{
			// Must run first, because the IsNull helper is given base.Attributes and the
			// properties look attributes up by these names.
			InitialiseAttributes();
			m_IsNull = new CompanyDefinitionIsNull(base.Attributes);
		}

		public string CompanyCode
		{ 
			get { return base.Attributes["CompanyCode"].Value as string;}
			set { base.Attributes["CompanyCode"].Value = value; }
		}

		public string Description
		{ 
			get { return base.Attributes["Description"].Value as string;}
			set { base.Attributes["Description"].Value = value; }
		}

		public int MaxLoginRetryAttempts
		{ 
			// Unboxing cast: it throws if the stored value is null or not an int, unlike the
			// string getters, which yield null through as.
			get { return (int)base.Attributes["MaxLoginRetryAttempts"].Value;}
			set { base.Attributes["MaxLoginRetryAttempts"].Value = value; }
		}

		public int PasswordExpiryNotification
		{ 
			get { return (int)base.Attributes["PasswordExpiryNotification"].Value;}
			set { base.Attributes["PasswordExpiryNotification"].Value = value; }
		}

		public int PasswordValidity
		{ 
			get { return (int)base.Attributes["PasswordValidity"].Value;}
			set { base.Attributes["PasswordValidity"].Value = value; }
		}

		public AccessStatusEnum Status
		{ 
			get { return (AccessStatusEnum)base.Attributes["Status"].Value;}
			set { base.Attributes["Status"].Value = value; }
		}
		
		public EntityList<CompanyLicense> CompanyLicense
		{
			// Each read goes through the association key, which must match the CompanyLicense
			// declaration on the class, and is cast to the concrete list type.
			get { return (EntityList<CompanyLicense>)base.Associated["CompanyLicense"].AsList; }
		}
		
		public static class Association
		{
			public const string CompanyLicense = "CompanyLicense";
		}

		/// <summary>
		/// These constants must stay identical to the keys registered in InitialiseAttributes.
		/// </summary>
		public static class Attribute
		{
			public const string CompanyCode = "CompanyCode";
			public const string Description = "Description";
			public const string MaxLoginRetryAttempts = "MaxLoginRetryAttempts";
			public const string PasswordExpiryNotification = "PasswordExpiryNotification";
			public const string PasswordValidity = "PasswordValidity";
			public const string Status = "Status";
		}
	}
}
