/*
 * Holds one flat record of seventeen fields in the base class's Attributes collection, keyed by
 * name: fifteen strings and two Int32 values. Unlike the other entities in this document, the
 * class carries only Serializable, with no PersistenceInfo or Association attributes and no linked
 * objects. The constructor registers every field and then builds the IsNull helper over the filled
 * collection. Each property reads or writes its entry by the key that its Attribute constant also
 * holds.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Contracts;



namespace Garvidor.Enterprise.Entities
{
	[
		Serializable
	]
	public class TmisTicketingInformation : DocumentEntity
	{
		private TmisTicketingInformationIsNull m_IsNull;
		public TmisTicketingInformationIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		/// <summary>
		/// Every field is registered with 0 as its second argument. Nothing ties the key strings
		/// here to the property indexers and the Attribute constants except identical text.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo("AssessmentNumber", 0, typeof(String));
			AddAttributeInfo("CreatorSiteId", 0, typeof(String));
			AddAttributeInfo("CustomerNumber", 0, typeof(String));
			AddAttributeInfo("DateCode", 0, typeof(String));
			AddAttributeInfo("DoorsCode", 0, typeof(String));
			AddAttributeInfo("EngineCode", 0, typeof(String));
			AddAttributeInfo("Manufacturer", 0, typeof(String));
			AddAttributeInfo("ManufacturerCode", 0, typeof(String));
			AddAttributeInfo("Model", 0, typeof(String));
			AddAttributeInfo("Originator", 0, typeof(String));
			AddAttributeInfo("SubmodelCode", 0, typeof(String));
			// TmisBillingGroup and TmisReference are the only non-string fields, so only they read
			// back through an unboxing cast.
			AddAttributeInfo("TmisBillingGroup", 0, typeof(Int32));
			AddAttributeInfo("TmisDerivativeCode", 0, typeof(String));
			AddAttributeInfo("TmisReference", 0, typeof(Int32));
			AddAttributeInfo("TmisSerialNumber", 0, typeof(String));
			AddAttributeInfo("VehicleRegistration", 0, typeof(String));
			AddAttributeInfo("WorkProvider", 0, typeof(String));
		}

		/// <summary>
		/// Registration precedes the helper, so the helper receives a collection that already holds
		/// all seventeen keys.
		/// </summary>
		public TmisTicketingInformation()
		{
			InitialiseAttributes();
			m_IsNull = new TmisTicketingInformationIsNull(Attributes);
		}

		#region Public Properties

		public String AssessmentNumber
		{
			get
			{
				// Like every string getter below, this uses as, so an unset or non-string entry
				// comes back as null.
				return Attributes["AssessmentNumber"].Value as String;
			}
			set
			{
				Attributes["AssessmentNumber"].Value = value;
			}
		}

		public String CreatorSiteId
		{
			get
			{
				return Attributes["CreatorSiteId"].Value as String;
			}
			set
			{
				Attributes["CreatorSiteId"].Value = value;
			}
		}

		public String CustomerNumber
		{
			get
			{
				return Attributes["CustomerNumber"].Value as String;
			}
			set
			{
				Attributes["CustomerNumber"].Value = value;
			}
		}

		public String DateCode
		{
			get
			{
				return Attributes["DateCode"].Value as String;
			}
			set
			{
				Attributes["DateCode"].Value = value;
			}
		}

		public String DoorsCode
		{
			get
			{
				return Attributes["DoorsCode"].Value as String;
			}
			set
			{
				Attributes["DoorsCode"].Value = value;
			}
		}

		public String EngineCode
		{
			get
			{
				return Attributes["EngineCode"].Value as String;
			}
			set
			{
				Attributes["EngineCode"].Value = value;
			}
		}

		public String Manufacturer
		{
			get
			{
				return Attributes["Manufacturer"].Value as String;
			}
			set
			{
				Attributes["Manufacturer"].Value = value;
			}
		}

		public String ManufacturerCode
		{
			get
			{
				return Attributes["ManufacturerCode"].Value as String;
			}
			set
			{
				Attributes["ManufacturerCode"].Value = value;
			}
		}

		public String Model
		{
			get
			{
				return Attributes["Model"].Value as String;
			}
			set
			{
				Attributes["Model"].Value = value;
			}
		}

		public String Originator
		{
			get
			{
				return Attributes["Originator"].Value as String;
			}
			set
			{
				Attributes["Originator"].Value = value;
			}
		}

		public String SubmodelCode
		{
			get
			{
				return Attributes["SubmodelCode"].Value as String;
			}
			set
			{
				Attributes["SubmodelCode"].Value = value;
			}
		}

		public Int32 TmisBillingGroup
		{
			get
			{
				// Unboxing to Int32 throws NullReferenceException on a null entry and
				// InvalidCastException on any other boxed type. For example, a stored Int64 5
				// would not read back as 5.
				return ((Int32)(Attributes["TmisBillingGroup"].Value));
			}
			set
			{
				// The setter boxes an Int32, the exact type the getter unboxes, so a value written
				// here reads back unchanged.
				Attributes["TmisBillingGroup"].Value = value;
			}
		}

		public String TmisDerivativeCode
		{
			get
			{
				return Attributes["TmisDerivativeCode"].Value as String;
			}
			set
			{
				Attributes["TmisDerivativeCode"].Value = value;
			}
		}

		public Int32 TmisReference
		{
			get
			{
				// The same unboxing rule applies as for TmisBillingGroup: only a boxed Int32 reads
				// back.
				return ((Int32)(Attributes["TmisReference"].Value));
			}
			set
			{
				Attributes["TmisReference"].Value = value;
			}
		}

		public String TmisSerialNumber
		{
			get
			{
				return Attributes["TmisSerialNumber"].Value as String;
			}
			set
			{
				Attributes["TmisSerialNumber"].Value = value;
			}
		}

		public String VehicleRegistration
		{
			get
			{
				// These string fields are stored as given; no format check, trimming or case
				// change happens on set or get.
				return Attributes["VehicleRegistration"].Value as String;
			}
			set
			{
				Attributes["VehicleRegistration"].Value = value;
			}
		}

		public String WorkProvider
		{
			get
			{
				return Attributes["WorkProvider"].Value as String;
			}
			set
			{
				Attributes["WorkProvider"].Value = value;
			}
		}
		#endregion



		#region Public Constants

		#endregion

	
		#region Public Constants
		
		/// <summary>
		/// These constants repeat the literal keys used in InitialiseAttributes and in the property
		/// bodies, so renaming a field means changing all three places together.
		/// </summary>
		public static class Attribute
		{
			public const String AssessmentNumber = "AssessmentNumber";
			public const String CreatorSiteId = "CreatorSiteId";
			public const String CustomerNumber = "CustomerNumber";
			public const String DateCode = "DateCode";
			public const String DoorsCode = "DoorsCode";
			public const String EngineCode = "EngineCode";
			public const String Manufacturer = "Manufacturer";
			public const String ManufacturerCode = "ManufacturerCode";
			public const String Model = "Model";
			public const String Originator = "Originator";
			public const String SubmodelCode = "SubmodelCode";
			public const String TmisBillingGroup = "TmisBillingGroup";
			public const String TmisDerivativeCode = "TmisDerivativeCode";
			public const String TmisReference = "TmisReference";
			public const String TmisSerialNumber = "TmisSerialNumber";
			public const String VehicleRegistration = "VehicleRegistration";
			public const String WorkProvider = "WorkProvider";
		}
	
		#endregion

	}
}
