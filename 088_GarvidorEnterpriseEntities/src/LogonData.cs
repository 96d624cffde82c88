/*
 * Gathers many settings into one persistable record: scalar attributes registered by name in the
 * constructor, single associations (currency, option sets, business role) and list associations
 * (rate relationships, control sets, access permissions, user permissions). Scalar properties
 * unbox or cast the stored value, looked up by the constants in Attribute. Single associations are
 * read through AsObject and written through AsList.Replace. List associations have getters only,
 * so callers change them through the returned EntityList.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "LOGDAT", "ADMIN_NET")]
	[Association("RateRelationship", "RateRelationship", 0, AggregationType.None, true)]
	[Association("ControlSets", "ControlSet", 0, AggregationType.None, true)]
	[Association("UserAccessList", "Permission", 0, AggregationType.None, true)]
	[Association("DefaultCurrency", "CurrencyDefinition", 1, AggregationType.Composition1, true)]
	[Association("WorkProviderOptions", "WorkProviderOptions", 1, AggregationType.Composition1, true)]
	[Association("AeeCompanyOptions", "AeeCompanyOptions", 1, AggregationType.Composition1, true)]
	[Association("UserPermission", "UserPermission", 0, AggregationType.None, true)]
	[Association("AeeBusRole", "AeeBusRole", 1, AggregationType.Composition1, true)]
	public class LogonData : DocumentEntity
	{
		//IsNull structure

		private LogonDataIsNull	m_IsNull;
		public	LogonDataIsNull	IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		//Attribute Initialisation

		private void InitialiseAttributes()
		{
			// A name added here also needs a matching constant in Attribute and a property, since
			// the properties reach values only through those constants.
			AddAttributeInfo("AllMailNonAxAvailable", 0, typeof(Boolean));
			AddAttributeInfo("AlmostExpired", 0, typeof(Boolean));
			AddAttributeInfo("ZendarexVINRegSearchOnForCo", 0, typeof(Boolean));
			AddAttributeInfo("ZendarexVINRegSearchOnGlobal", 0, typeof(Boolean));
			AddAttributeInfo("ClientVersionSupported", 0, typeof(Int32));
			// CrossChargeConfig is the only string here registered with 0 as its second argument.
			// Every other string passes a positive number.
			AddAttributeInfo("CrossChargeConfig", 0, typeof(String));
			AddAttributeInfo("CustomerNumber", 10, typeof(String));
			AddAttributeInfo("DaysUntilExpiry", 0, typeof(Int32));
			AddAttributeInfo("DefaultValuationGuide", 0, typeof(ValuationGuideEnum));
			AddAttributeInfo("EnableValuationRef", 0, typeof(Boolean));
			AddAttributeInfo("HeaderLine01", 80, typeof(String));
			AddAttributeInfo("HeaderLine02", 80, typeof(String));
			AddAttributeInfo("HeaderLine03", 80, typeof(String));
			AddAttributeInfo("HeaderLine04", 80, typeof(String));
			AddAttributeInfo("ManufPermissionsBike", 80, typeof(String));
			AddAttributeInfo("ManufPermissionsCar", 80, typeof(String));
			AddAttributeInfo("ManufPermissionsCommercial", 80, typeof(String));
			AddAttributeInfo("MaxCalculationOffline", 0, typeof(Int32));
			AddAttributeInfo("MaxDaysOffline", 0, typeof(Int32));
			AddAttributeInfo("Originator", 8, typeof(String));
			AddAttributeInfo("RegionCode", 1, typeof(String));
			AddAttributeInfo("TerminalId", 8, typeof(String));
			AddAttributeInfo("TmisSubscriber", 0, typeof(Boolean));
			AddAttributeInfo("UseCompanyOnAuthorityNote", 0, typeof(Boolean));
			AddAttributeInfo("UserCode", 0, typeof(Int32));
			AddAttributeInfo("UserHasEmail", 0, typeof(Boolean));
			AddAttributeInfo("UseSoftwareUpdates", 0, typeof(Boolean));
			AddAttributeInfo("VATRate", 0, typeof(Double));
		}

		public LogonData() : base()
		{
			// Attributes are registered before the IsNull helper is created, so the collection it
			// receives already holds every entry.
			InitialiseAttributes();

			//IsNull

			m_IsNull = new LogonDataIsNull(Attributes);
		}

		//Attribute constants

		static public class Association
		{
			public const string RateRelationship = "RateRelationship";
			public const string ControlSets = "ControlSets";
			public const string UserAccessList = "UserAccessList";
			public const string DefaultCurrency = "DefaultCurrency";
			public const string WorkProviderOptions = "WorkProviderOptions";
			public const string AeeCompanyOptions = "AeeCompanyOptions";
			public const string UserPermission = "UserPermission";
			public const string AeeBusRole = "AeeBusRole";
		}

		static public class Attribute
		{
			/// <summary>
			/// Each constant must equal the literal passed to AddAttributeInfo, because the
			/// properties index Attributes by these strings.
			/// </summary>
			public const string AllMailNonAxAvailable = "AllMailNonAxAvailable";
			public const string AlmostExpired = "AlmostExpired";
			public const string ZendarexVINRegSearchOnForCo = "ZendarexVINRegSearchOnForCo";
			public const string ZendarexVINRegSearchOnGlobal = "ZendarexVINRegSearchOnGlobal";
			public const string ClientVersionSupported = "ClientVersionSupported";
			public const string CrossChargeConfig = "CrossChargeConfig";
			public const string CustomerNumber = "CustomerNumber";
			public const string DaysUntilExpiry = "DaysUntilExpiry";
			public const string DefaultValuationGuide = "DefaultValuationGuide";
			public const string EnableValuationRef = "EnableValuationRef";
			public const string HeaderLine01 = "HeaderLine01";
			public const string HeaderLine02 = "HeaderLine02";
			public const string HeaderLine03 = "HeaderLine03";
			public const string HeaderLine04 = "HeaderLine04";
			public const string ManufPermissionsBike = "ManufPermissionsBike";
			public const string ManufPermissionsCar = "ManufPermissionsCar";
			public const string ManufPermissionsCommercial = "ManufPermissionsCommercial";
			public const string MaxCalculationOffline = "MaxCalculationOffline";
			public const string MaxDaysOffline = "MaxDaysOffline";
			public const string Originator = "Originator";
			public const string RegionCode = "RegionCode";
			public const string TerminalId = "TerminalId";
			public const string TmisSubscriber = "TmisSubscriber";
			public const string UseCompanyOnAuthorityNote = "UseCompanyOnAuthorityNote";
			public const string UserCode = "UserCode";
			public const string UserHasEmail = "UserHasEmail";
			public const string UseSoftwareUpdates = "UseSoftwareUpdates";
			public const string VATRate = "VATRate";
		}

		//AllMailNonAxAvailable

		public Boolean AllMailNonAxAvailable
		{
			get
			{
				// Boolean getters unbox directly. A null value throws NullReferenceException, and
				// a value of another type throws InvalidCastException.
				return (Boolean)this.Attributes[Attribute.AllMailNonAxAvailable].Value;
			}
			set
			{
				this.Attributes[Attribute.AllMailNonAxAvailable].Value = value;
			}
		}

		//AlmostExpired

		public Boolean AlmostExpired
		{
			get
			{
				// AlmostExpired and DaysUntilExpiry are stored independently; nothing in this
				// class derives one from the other.
				return (Boolean)this.Attributes[Attribute.AlmostExpired].Value;
			}
			set
			{
				this.Attributes[Attribute.AlmostExpired].Value = value;
			}
		}

		//ZendarexVINRegSearchOnForCo

		public Boolean ZendarexVINRegSearchOnForCo
		{
			get
			{
				return (Boolean)this.Attributes[Attribute.ZendarexVINRegSearchOnForCo].Value;
			}
			set
			{
				this.Attributes[Attribute.ZendarexVINRegSearchOnForCo].Value = value;
			}
		}

		//ZendarexVINRegSearchOnGlobal

		public Boolean ZendarexVINRegSearchOnGlobal
		{
			get
			{
				// The company-level and global search flags are two separate attributes, and this
				// class never combines them.
				return (Boolean)this.Attributes[Attribute.ZendarexVINRegSearchOnGlobal].Value;
			}
			set
			{
				this.Attributes[Attribute.ZendarexVINRegSearchOnGlobal].Value = value;
			}
		}

		//ClientVersionSupported

		public Int32 ClientVersionSupported
		{
			get
			{
				// Int32 unboxing needs exactly a boxed Int32. A boxed Int64 or Int16 throws
				// InvalidCastException even when the number would fit.
				return (Int32)this.Attributes[Attribute.ClientVersionSupported].Value;
			}
			set
			{
				this.Attributes[Attribute.ClientVersionSupported].Value = value;
			}
		}

		//CrossChargeConfig

		public String CrossChargeConfig
		{
			get
			{
				// String getters use as, so a null value or a value of another type reads back as
				// null rather than throwing.
				return this.Attributes[Attribute.CrossChargeConfig].Value as String;
			}
			set
			{
				this.Attributes[Attribute.CrossChargeConfig].Value = value;
			}
		}

		//CustomerNumber

		public String CustomerNumber
		{
			get
			{
				return this.Attributes[Attribute.CustomerNumber].Value as String;
			}
			set
			{
				this.Attributes[Attribute.CustomerNumber].Value = value;
			}
		}

		//DaysUntilExpiry

		public Int32 DaysUntilExpiry
		{
			get
			{
				return (Int32)this.Attributes[Attribute.DaysUntilExpiry].Value;
			}
			set
			{
				this.Attributes[Attribute.DaysUntilExpiry].Value = value;
			}
		}

		//DefaultValuationGuide

		public ValuationGuideEnum DefaultValuationGuide
		{
			get
			{
				// The cast unboxes, so a null stored value throws NullReferenceException instead
				// of giving a default guide.
				return (ValuationGuideEnum)this.Attributes[Attribute.DefaultValuationGuide].Value;
			}
			set
			{
				this.Attributes[Attribute.DefaultValuationGuide].Value = value;
			}
		}

		//EnableValuationRef

		public Boolean EnableValuationRef
		{
			get
			{
				return (Boolean)this.Attributes[Attribute.EnableValuationRef].Value;
			}
			set
			{
				this.Attributes[Attribute.EnableValuationRef].Value = value;
			}
		}

		//HeaderLine01

		public String HeaderLine01
		{
			get
			{
				// The four header lines are independent attributes, each registered with 80.
				return this.Attributes[Attribute.HeaderLine01].Value as String;
			}
			set
			{
				this.Attributes[Attribute.HeaderLine01].Value = value;
			}
		}

		//HeaderLine02

		public String HeaderLine02
		{
			get
			{
				return this.Attributes[Attribute.HeaderLine02].Value as String;
			}
			set
			{
				this.Attributes[Attribute.HeaderLine02].Value = value;
			}
		}

		//HeaderLine03

		public String HeaderLine03
		{
			get
			{
				return this.Attributes[Attribute.HeaderLine03].Value as String;
			}
			set
			{
				this.Attributes[Attribute.HeaderLine03].Value = value;
			}
		}

		//HeaderLine04

		public String HeaderLine04
		{
			get
			{
				return this.Attributes[Attribute.HeaderLine04].Value as String;
			}
			set
			{
				this.Attributes[Attribute.HeaderLine04].Value = value;
			}
		}

		//ManufPermissionsBike

		public String ManufPermissionsBike
		{
			get
			{
				// Manufacturer permissions are split into three separate string attributes, one
				// for each suffix Bike, Car and Commercial, each registered with 80.
				return this.Attributes[Attribute.ManufPermissionsBike].Value as String;
			}
			set
			{
				this.Attributes[Attribute.ManufPermissionsBike].Value = value;
			}
		}

		//ManufPermissionsCar

		public String ManufPermissionsCar
		{
			get
			{
				return this.Attributes[Attribute.ManufPermissionsCar].Value as String;
			}
			set
			{
				this.Attributes[Attribute.ManufPermissionsCar].Value = value;
			}
		}

		//ManufPermissionsCommercial

		public String ManufPermissionsCommercial
		{
			get
			{
				return this.Attributes[Attribute.ManufPermissionsCommercial].Value as String;
			}
			set
			{
				this.Attributes[Attribute.ManufPermissionsCommercial].Value = value;
			}
		}

		//MaxCalculationOffline

		public Int32 MaxCalculationOffline
		{
			get
			{
				return (Int32)this.Attributes[Attribute.MaxCalculationOffline].Value;
			}
			set
			{
				this.Attributes[Attribute.MaxCalculationOffline].Value = value;
			}
		}

		//MaxDaysOffline

		public Int32 MaxDaysOffline
		{
			get
			{
				// MaxCalculationOffline and MaxDaysOffline are plain Int32 values, and this class
				// sets no limit or relation between them.
				return (Int32)this.Attributes[Attribute.MaxDaysOffline].Value;
			}
			set
			{
				this.Attributes[Attribute.MaxDaysOffline].Value = value;
			}
		}

		//Originator

		public String Originator
		{
			get
			{
				// Originator and TerminalId are registered with 8 and RegionCode with 1. The
				// getters return whatever string was stored.
				return this.Attributes[Attribute.Originator].Value as String;
			}
			set
			{
				this.Attributes[Attribute.Originator].Value = value;
			}
		}

		//RegionCode

		public String RegionCode
		{
			get
			{
				return this.Attributes[Attribute.RegionCode].Value as String;
			}
			set
			{
				this.Attributes[Attribute.RegionCode].Value = value;
			}
		}

		//TerminalId

		public String TerminalId
		{
			get
			{
				return this.Attributes[Attribute.TerminalId].Value as String;
			}
			set
			{
				this.Attributes[Attribute.TerminalId].Value = value;
			}
		}

		//TmisSubscriber

		public Boolean TmisSubscriber
		{
			get
			{
				return (Boolean)this.Attributes[Attribute.TmisSubscriber].Value;
			}
			set
			{
				this.Attributes[Attribute.TmisSubscriber].Value = value;
			}
		}

		//UseCompanyOnAuthorityNote

		public Boolean UseCompanyOnAuthorityNote
		{
			get
			{
				return (Boolean)this.Attributes[Attribute.UseCompanyOnAuthorityNote].Value;
			}
			set
			{
				this.Attributes[Attribute.UseCompanyOnAuthorityNote].Value = value;
			}
		}

		//UserCode

		public Int32 UserCode
		{
			get
			{
				// UserCode is stored as an Int32, while CustomerNumber is stored as a string.
				return (Int32)this.Attributes[Attribute.UserCode].Value;
			}
			set
			{
				this.Attributes[Attribute.UserCode].Value = value;
			}
		}

		//UserHasEmail

		public Boolean UserHasEmail
		{
			get
			{
				// UserHasEmail has the same attribute name as in LoginData, but each record
				// instance keeps its own value.
				return (Boolean)this.Attributes[Attribute.UserHasEmail].Value;
			}
			set
			{
				this.Attributes[Attribute.UserHasEmail].Value = value;
			}
		}

		//UseSoftwareUpdates

		public Boolean UseSoftwareUpdates
		{
			get
			{
				return (Boolean)this.Attributes[Attribute.UseSoftwareUpdates].Value;
			}
			set
			{
				this.Attributes[Attribute.UseSoftwareUpdates].Value = value;
			}
		}

		//VATRate

		public Double VATRate
		{
			get
			{
				// VATRate is the only Double here. Its getter needs exactly a boxed Double, so an
				// Int32 or Decimal stored there throws InvalidCastException on read.
				return (Double)this.Attributes[Attribute.VATRate].Value;
			}
			set
			{
				this.Attributes[Attribute.VATRate].Value = value;
			}
		}

		//RateRelationship

		public EntityList<RateRelationship> RateRelationship
		{
			get
			{
				// The getter casts the association's list to the typed EntityList, and there is no
				// setter.
				return (EntityList<RateRelationship>) Associated[Association.RateRelationship].AsList;
			}
		}

		//ControlSets

		public EntityList<ControlSet> ControlSets
		{
			get
			{
				return (EntityList<ControlSet>) Associated[Association.ControlSets].AsList;
			}
		}

		//UserAccessList

		public EntityList<Permission> UserAccessList
		{
			get
			{
				// UserAccessList holds Permission entities, kept apart from the UserPermission
				// entities in the UserPermission list below.
				return (EntityList<Permission>) Associated[Association.UserAccessList].AsList;
			}
		}

		//DefaultCurrency

		public CurrencyDefinition DefaultCurrency
		{
			get
			{
				// The reference cast passes a null result through unchanged, unlike the unboxing
				// casts on scalar attributes.
				return (CurrencyDefinition) Associated[Association.DefaultCurrency].AsObject;
			}
			set
			{
				Associated[Association.DefaultCurrency].AsList.Replace(value);
			}
		}

		//WorkProviderOptions

		public WorkProviderOptions WorkProviderOptions
		{
			get
			{
				return (WorkProviderOptions) Associated[Association.WorkProviderOptions].AsObject;
			}
			set
			{
				Associated[Association.WorkProviderOptions].AsList.Replace(value);
			}
		}

		//AeeCompanyOptions

		public AeeCompanyOptions AeeCompanyOptions
		{
			get
			{
				return (AeeCompanyOptions) Associated[Association.AeeCompanyOptions].AsObject;
			}
			set
			{
				Associated[Association.AeeCompanyOptions].AsList.Replace(value);
			}
		}

		//UserPermission

		public EntityList<UserPermission> UserPermission
		{
			get
			{
				return (EntityList<UserPermission>) Associated[Association.UserPermission].AsList;
			}
		}

		//AeeBusRole

		public AeeBusRole AeeBusRole
		{
			get
			{
				// AeeBusRole is also the target type of LocalNote.Author. Here it is declared with
				// Composition1 and exposed as a single object with a setter.
				return (AeeBusRole) Associated[Association.AeeBusRole].AsObject;
			}
			set
			{
				Associated[Association.AeeBusRole].AsList.Replace(value);
			}
		}
	}
}
