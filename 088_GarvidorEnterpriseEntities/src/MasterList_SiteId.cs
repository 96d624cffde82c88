/*
 * Holds one site of the master list with its names, external type, customer flag, status and the
 * date it was added, plus links to related records. Attributes follow the same pattern as the
 * other records: they are registered in InitialiseAttributes, wrapped by IsNull in the
 * constructor, and read or written by constant name. Twelve associations are declared on the
 * class. Six of them are named in the Association constants and exposed as properties, three
 * writable and three read-only. The rest, including four that point at AssessmentTag, have no
 * accessor in this class.
 */
#region Using directives

using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

#endregion

namespace Garvidor.Enterprise.Entities
{
	[PersistenceInfo("OBID", "MSLTSI", "ADMIN_NET")]
	[Association("CityCode", "CityCode", 1, AggregationType.Aggregation, true)]
	[Association("SiteBillingInfo", "SiteBillingInfo", 1, AggregationType.None, true)]
	[Association("SiteBillingInfoUpdateLog", "SiteBillingInfoUpdateLog", 1, AggregationType.None, true)]
	[Association("ApprovingSite", "AssessmentTag", 1, AggregationType.Aggregation, false)]
	[Association("RepairerSite", "AssessmentTag", 1, AggregationType.Aggregation, false)]
	[Association("InsurerSite", "AssessmentTag", 1, AggregationType.Aggregation, false)]
	[Association("AuthorisingSite", "AssessmentTag", 1, AggregationType.Aggregation, false)]
	[Association("Contact", "Contact", 1, AggregationType.Aggregation, true)]
	[Association("Address", "Address", 1, AggregationType.Aggregation, true)]
	[Association("SiteOptions", "SiteOptions", 1, AggregationType.None, true)]
	[Association("MasterSiteId", "AeeBusRole", 1, AggregationType.Aggregation, false)]
	[Association("SiteId", "MasterList_TerminalId", 1, AggregationType.Aggregation, false)]
	[Serializable]
	public class MasterList_SiteId : DocumentEntity
	{
		/// <summary>
		/// Only the associations listed here have accessors. Each value has to equal the name in
		/// the matching class-level Association attribute.
		/// </summary>
		public static class Association
		{
			public const string CityCode = "CityCode";
			public const string SiteBillingInfo = "SiteBillingInfo";
			public const string SiteBillingInfoUpdateLog = "SiteBillingInfoUpdateLog";
			public const string Contact = "Contact";
			public const string Address = "Address";
			public const string SiteOptions = "SiteOptions";
		}
		#region Attributes
		#region Attribute Constants
		public static class Attribute
		{
			public const string AKAName = "AKAName";
			public const string CompanyName = "CompanyName";
			public const string DateAdded = "DateAdded";
			public const string ExternalType = "ExternalType";
			public const string IsCustomer = "IsCustomer";
			public const string SiteId = "SiteId";
			public const string SiteIdStatus = "SiteIdStatus";
		}
		#endregion
		private MasterList_SiteIdIsNull	m_IsNull;
		public MasterList_SiteIdIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		
		#region  Attribute Initialisation
		
		private void InitialiseAttributes()
		{
			// All four string attributes pass 255; DateAdded, IsCustomer and SiteIdStatus pass 0.
			AddAttributeInfo(Attribute.AKAName, 255, typeof(string));
			AddAttributeInfo(Attribute.CompanyName, 255, typeof(string));
			AddAttributeInfo(Attribute.DateAdded, 0, typeof(DateTime));
			AddAttributeInfo(Attribute.ExternalType, 255, typeof(string));
			AddAttributeInfo(Attribute.IsCustomer, 0, typeof(Boolean));
			AddAttributeInfo(Attribute.SiteId, 255, typeof(string));
			AddAttributeInfo(Attribute.SiteIdStatus, 0, typeof(SiteIdStatusEnum));
		}
		#endregion
		
		#region  Construction
		public MasterList_SiteId()
		{
			InitialiseAttributes();
			m_IsNull = new MasterList_SiteIdIsNull(Attributes);
		}
		#endregion
		
		#region  Attribute Accessors
		//############################################################################
		
		public string AKAName
		{
			get
			{
				return (Attributes[MasterList_SiteId.Attribute.AKAName].Value as string);
			}
			set
			{
				Attributes[MasterList_SiteId.Attribute.AKAName].Value = value;
			}
		}
		
		//############################################################################
		
		public string CompanyName
		{
			get
			{
				return (Attributes[MasterList_SiteId.Attribute.CompanyName].Value as string);
			}
			set
			{
				Attributes[MasterList_SiteId.Attribute.CompanyName].Value = value;
			}
		}
		
		//############################################################################
		
		public DateTime DateAdded
		{
			get
			{
				return (DateTime)(Attributes[MasterList_SiteId.Attribute.DateAdded].Value);
			}
			set
			{
				Attributes[MasterList_SiteId.Attribute.DateAdded].Value = value;
			}
		}
		
		//############################################################################
		
		public string ExternalType
		{
			get
			{
				return (Attributes[MasterList_SiteId.Attribute.ExternalType].Value as string);
			}
			set
			{
				Attributes[MasterList_SiteId.Attribute.ExternalType].Value = value;
			}
		}
		
		//############################################################################
		
		public Boolean IsCustomer
		{
			get
			{
				// This is an unboxing cast: it throws NullReferenceException on a null Value and
				// InvalidCastException on any type but Boolean. It therefore never returns false
				// for a missing value.
				return (Boolean)(Attributes[MasterList_SiteId.Attribute.IsCustomer].Value);
			}
			set
			{
				Attributes[MasterList_SiteId.Attribute.IsCustomer].Value = value;
			}
		}
		
		//############################################################################
		
		public string SiteId
		{
			get
			{
				// SiteId is an attribute and also the name of a declared association pointing at
				// MasterList_TerminalId. This property reads only the attribute.
				return (Attributes[MasterList_SiteId.Attribute.SiteId].Value as string);
			}
			set
			{
				Attributes[MasterList_SiteId.Attribute.SiteId].Value = value;
			}
		}
		
		//############################################################################
		
		public SiteIdStatusEnum SiteIdStatus
		{
			get
			{
				// Casting to SiteIdStatusEnum does not check that the stored number is a defined
				// member, so an undefined value is returned as it is.
				return (SiteIdStatusEnum)(Attributes[MasterList_SiteId.Attribute.SiteIdStatus].Value);
			}
			set
			{
				Attributes[MasterList_SiteId.Attribute.SiteIdStatus].Value = value;
			}
		}
		#endregion
		
		
		
		
		#endregion
		#region Association Accessors
		public CityCode CityCode
		{
			get
			{
				return (CityCode)(Associated[MasterList_SiteId.Association.CityCode].AsObject);
			}
			set
			{
				// AsList.Replace replaces the association's list contents with the given CityCode,
				// and the getter reads it back through AsObject.
				Associated[MasterList_SiteId.Association.CityCode].AsList.Replace(value);
			}
		}
		//############################################################################
		
		public SiteBillingInfo SiteBillingInfo
		{
			// There is no setter, so SiteBillingInfo, SiteBillingInfoUpdateLog and SiteOptions can
			// be read through these properties but not assigned.
			get
			{
				return (SiteBillingInfo)(Associated[MasterList_SiteId.Association.SiteBillingInfo].AsObject);
			}
		}
		//############################################################################
		
		public SiteBillingInfoUpdateLog SiteBillingInfoUpdateLog
		{
			get
			{
				return (SiteBillingInfoUpdateLog)(Associated[MasterList_SiteId.Association.SiteBillingInfoUpdateLog].AsObject);
			}
		}
		//############################################################################
		
		public Contact Contact
		{
			get
			{
				// This is a direct cast of the associated object. A null comes back as null, and
				// an object of another type throws InvalidCastException.
				return (Contact)(Associated[MasterList_SiteId.Association.Contact].AsObject);
			}
			set
			{
				Associated[MasterList_SiteId.Association.Contact].AsList.Replace(value);
			}
		}
		//############################################################################
		
		public Address Address
		{
			get
			{
				return (Address)(Associated[MasterList_SiteId.Association.Address].AsObject);
			}
			set
			{
				Associated[MasterList_SiteId.Association.Address].AsList.Replace(value);
			}
		}
		//############################################################################
		
		public SiteOptions SiteOptions
		{
			get
			{
				return (SiteOptions)(Associated[MasterList_SiteId.Association.SiteOptions].AsObject);
			}
		}
		//############################################################################
		
		#endregion
	}
}
