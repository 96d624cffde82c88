/*
 * Holds one company's settings as named, typed values in the inherited Attributes collection, and
 * gives typed access to its licences through the inherited Associated collection. The constructor
 * registers every attribute name with its type, then builds the CompanyDefinitionIsNull companion
 * from that filled collection and exposes it through IsNull. Each property reads or writes
 * Attributes under a constant from the nested Attribute class, so registration and access always
 * use the same key.
 */
using System;
using System.Web;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// The CompanyLicense association declared here also appears on CompanyLicense under the same
	/// name, with the last flag true here and false there.
	/// </summary>
	[Serializable()]
	[PersistenceInfo("OBID", "COMDEF")]
	[Association("CompanyLicense", "CompanyLicense", 0, AggregationType.Shared, true)]
	[Association("CompanyDefinition", "SessionHistoryExtended", 0, AggregationType.Composed, false)]
	[Association("CompanyDefinition", "SessionHistory", 0, AggregationType.Composed, false)]
	[Association("ChangedCompany", "AuditLog", 1, AggregationType.Composed, false)]
	public class CompanyDefinition : DocumentEntity
	{
		private CompanyDefinitionIsNull m_IsNull;

		public CompanyDefinitionIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		/// <summary>
		/// String attributes are registered with 255 and the int and enum ones with 0; the types
		/// given here must match the casts in the getters below.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo(CompanyDefinition.Attribute.CompanyCode, 255, typeof (string));
			AddAttributeInfo(CompanyDefinition.Attribute.Description, 255, typeof (string));
			AddAttributeInfo(CompanyDefinition.Attribute.MaxLoginRetryAttempts, 0, typeof (int));
			AddAttributeInfo(CompanyDefinition.Attribute.PasswordExpiryNotification, 0, typeof (int));
			AddAttributeInfo(CompanyDefinition.Attribute.PasswordValidity, 0, typeof (int));
			AddAttributeInfo(CompanyDefinition.Attribute.Status, 0, typeof (AccessStatusEnum));
		}

		/// <summary>
		/// Registration comes first because the IsNull companion is built from the Attributes
		/// collection as it stands after InitialiseAttributes.
		/// </summary>
		public CompanyDefinition() 
		{
			InitialiseAttributes();
			m_IsNull = new CompanyDefinitionIsNull(Attributes);
		}

		public string CompanyCode
		{
			get
			{
				return Attributes[CompanyDefinition.Attribute.CompanyCode].Value as string;
			}
			set
			{
				Attributes[CompanyDefinition.Attribute.CompanyCode].Value = value;
			}
		}

		public string Description
		{
			get
			{
				return Attributes[CompanyDefinition.Attribute.Description].Value as string;
			}
			set
			{
				Attributes[CompanyDefinition.Attribute.Description].Value = value;
			}
		}

		public int MaxLoginRetryAttempts
		{
			get
			{
				// The cast unboxes, so it throws if the stored value is null or not a boxed int;
				// the other int getters and Status behave the same way.
				return (int)Attributes[CompanyDefinition.Attribute.MaxLoginRetryAttempts].Value;
			}
			set
			{
				Attributes[CompanyDefinition.Attribute.MaxLoginRetryAttempts].Value = value;
			}
		}

		public int PasswordExpiryNotification
		{
			get
			{
				return (int)Attributes[CompanyDefinition.Attribute.PasswordExpiryNotification].Value;
			}
			set
			{
				Attributes[CompanyDefinition.Attribute.PasswordExpiryNotification].Value = value;
			}
		}

		public int PasswordValidity
		{
			get
			{
				return (int)Attributes[CompanyDefinition.Attribute.PasswordValidity].Value;
			}
			set
			{
				Attributes[CompanyDefinition.Attribute.PasswordValidity].Value = value;
			}
		}

		public AccessStatusEnum Status
		{
			get
			{
				return (AccessStatusEnum)Attributes[CompanyDefinition.Attribute.Status].Value;
			}
			set
			{
				Attributes[CompanyDefinition.Attribute.Status].Value = value;
			}
		}

		/// <summary>
		/// Read-only; the list is the association named by Association.CompanyLicense, cast to its
		/// typed form.
		/// </summary>
		public EntityList<CompanyLicense> CompanyLicense
		{
			get
			{
				return (EntityList<CompanyLicense>) Associated[CompanyDefinition.Association.CompanyLicense].AsList;
			}
		}

		public static class Association
		{
			public const string CompanyLicense = "CompanyLicense";
		}

		/// <summary>
		/// Inside this class the name Attribute means this nested class, not System.Attribute; each
		/// constant is the key passed to both AddAttributeInfo and the Attributes indexer.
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
