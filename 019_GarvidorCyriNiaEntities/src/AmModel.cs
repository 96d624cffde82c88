/*
 * Holds fourteen named values of four types in the inherited Attributes collection, and exposes
 * six associations through the inherited Associated collection. The constructor registers the
 * values, then builds IsNull over the same collection. Typed attribute properties read and write
 * entries by name, while association properties go through Associated. AmManufacturer is
 * single-valued: it is read through AsObject and written through the list view. The other five are
 * lists returned for callers to fill, with no setter. Two nested classes, Association and
 * Attribute, hold the names as constants.
 */
#pragma warning disable 1591
namespace Garvidor.CyriNia.Entities
{
	using System;
	using System.Security.Principal;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	#region Entity AmModel
	/// <summary>
	/// Each of the six association names here also has a property below. AmManufacturer is the only
	/// one declared with 1 and Composition; the other five use 0 and None. AmPartAudapad and
	/// AmParts are declared again, under the same names, on the classes at the other end, there
	/// with 1 and false.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "AMODEL", "CYRINIA"), AssociationAttribute("AmManufacturer", "AmManufacturer", 1, AggregationType.Composition, true), AssociationAttribute("AmPartAudapad", "AmPartAudapad", 0, AggregationType.None, true), AssociationAttribute("AmValuesFipe", "AmValuesFipe", 0, AggregationType.None, true), AssociationAttribute("AmParts", "AmParts", 0, AggregationType.None, true), AssociationAttribute("AmVersion", "AmVersion", 0, AggregationType.None, true), AssociationAttribute("AmEquipment", "AmEquipment", 0, AggregationType.None, true)]
	public class AmModel : DocumentEntity
	{
		private AmModelIsNull m_IsNull;
		public AmModelIsNull IsNull { get { return m_IsNull; } }

		#region InitializeAttributes

		private void InitialiseAttributes()
		{
			// The getter unboxes to AmVehicleTypeEnum, so the entry must hold that enum when read.
			AddAttributeInfo("AmVehicleType", 0, typeof(AmVehicleTypeEnum));
			AddAttributeInfo("BodyType", 30, typeof(string));
			// Country and ModelCode get 2, the smallest nonzero number in this list; ModelOptions
			// gets the largest, 500.
			AddAttributeInfo("Country", 2, typeof(string));
			AddAttributeInfo("DateCreated", 0, typeof(DateTime));
			AddAttributeInfo("DateUpdated", 0, typeof(DateTime));
			AddAttributeInfo("Description", 50, typeof(string));
			// StartDate and EndDate are kept as strings registered with 20, not as DateTime like
			// DateCreated and DateUpdated, so no date parsing or ordering happens in this class.
			AddAttributeInfo("EndDate", 20, typeof(string));
			AddAttributeInfo("HasSMR", 0, typeof(bool));
			AddAttributeInfo("HasTMO", 0, typeof(bool));
			AddAttributeInfo("ModelCode", 2, typeof(string));
			AddAttributeInfo("ModelOptions", 500, typeof(string));
			AddAttributeInfo("Series", 20, typeof(string));
			AddAttributeInfo("StartDate", 20, typeof(string));
			AddAttributeInfo("Status", 0, typeof(bool));
		}
	
		#endregion  //InitialiseAttributes

		public AmModel()
		{
			InitialiseAttributes();
			m_IsNull = new AmModelIsNull(Attributes);
		}

		#region Associations

		public static class Association
		{
			public const string AmManufacturer = "AmManufacturer";
			public const string AmPartAudapad = "AmPartAudapad";
			public const string AmValuesFipe = "AmValuesFipe";
			public const string AmParts = "AmParts";
			public const string AmVersion = "AmVersion";
			public const string AmEquipment = "AmEquipment";
		}

		/// <summary>
		/// Reads cast the object view of the entry to AmManufacturer, while writes call Replace on
		/// the list view of the same entry, so both views must stay in step for this link.
		/// </summary>
		public AmManufacturer AmManufacturer
		{
			get
			{
				return (AmManufacturer)Associated["AmManufacturer"].AsObject;
			}
			set
			{
				Associated["AmManufacturer"].AsList.Replace(value);
			}
		}
			
		/// <summary>
		/// No setter: callers add or remove items on the returned list. The cast throws if AsList
		/// yields a list of another type for this entry.
		/// </summary>
		public EntityList<AmPartAudapad> AmPartAudapad
		{
			get
			{
				return (EntityList<AmPartAudapad>)Associated["AmPartAudapad"].AsList;
			}
		}
			
		public EntityList<AmValuesFipe> AmValuesFipe
		{
			get
			{
				return (EntityList<AmValuesFipe>)Associated["AmValuesFipe"].AsList;
			}
		}
			
		public EntityList<AmParts> AmParts
		{
			get
			{
				return (EntityList<AmParts>)Associated["AmParts"].AsList;
			}
		}
			
		public EntityList<AmVersion> AmVersion
		{
			get
			{
				return (EntityList<AmVersion>)Associated["AmVersion"].AsList;
			}
		}
			
		public EntityList<AmEquipment> AmEquipment
		{
			get
			{
				return (EntityList<AmEquipment>)Associated["AmEquipment"].AsList;
			}
		}
			
		#endregion  //Associations

		#region Attributes

		/// <summary>
		/// Constants equal to the registered attribute names, kept apart from the Association names
		/// so both can serve as indexer keys without retyping strings.
		/// </summary>
		public static class Attribute
		{
			public const string AmVehicleType = "AmVehicleType";
			public const string BodyType = "BodyType";
			public const string Country = "Country";
			public const string DateCreated = "DateCreated";
			public const string DateUpdated = "DateUpdated";
			public const string Description = "Description";
			public const string EndDate = "EndDate";
			public const string HasSMR = "HasSMR";
			public const string HasTMO = "HasTMO";
			public const string ModelCode = "ModelCode";
			public const string ModelOptions = "ModelOptions";
			public const string Series = "Series";
			public const string StartDate = "StartDate";
			public const string Status = "Status";
		}
		
		public AmVehicleTypeEnum AmVehicleType
		{
			get
			{
				return (AmVehicleTypeEnum)Attributes["AmVehicleType"].Value;
			}
			set
			{
				Attributes["AmVehicleType"].Value = value;
			}
		}
			
		public string BodyType
		{
			get
			{
				return Attributes["BodyType"].Value as string;
			}
			set
			{
				Attributes["BodyType"].Value = value;
			}
		}
			
		public string Country
		{
			get
			{
				return Attributes["Country"].Value as string;
			}
			set
			{
				Attributes["Country"].Value = value;
			}
		}
			
		/// <summary>
		/// DateCreated and DateUpdated are plain values; apart from their setters, nothing in this
		/// class assigns them.
		/// </summary>
		public DateTime DateCreated
		{
			get
			{
				return (DateTime)Attributes["DateCreated"].Value;
			}
			set
			{
				Attributes["DateCreated"].Value = value;
			}
		}
			
		public DateTime DateUpdated
		{
			get
			{
				return (DateTime)Attributes["DateUpdated"].Value;
			}
			set
			{
				Attributes["DateUpdated"].Value = value;
			}
		}
			
		public string Description
		{
			get
			{
				return Attributes["Description"].Value as string;
			}
			set
			{
				Attributes["Description"].Value = value;
			}
		}
			
		public string EndDate
		{
			get
			{
				return Attributes["EndDate"].Value as string;
			}
			set
			{
				Attributes["EndDate"].Value = value;
			}
		}
			
		/// <summary>
		/// The three bool properties unbox directly, so HasSMR, HasTMO and Status each need a
		/// stored bool when read; a null entry throws instead of reading as false.
		/// </summary>
		public bool HasSMR
		{
			get
			{
				return (bool)Attributes["HasSMR"].Value;
			}
			set
			{
				Attributes["HasSMR"].Value = value;
			}
		}
			
		public bool HasTMO
		{
			get
			{
				return (bool)Attributes["HasTMO"].Value;
			}
			set
			{
				Attributes["HasTMO"].Value = value;
			}
		}
			
		public string ModelCode
		{
			get
			{
				return Attributes["ModelCode"].Value as string;
			}
			set
			{
				Attributes["ModelCode"].Value = value;
			}
		}
			
		public string ModelOptions
		{
			get
			{
				return Attributes["ModelOptions"].Value as string;
			}
			set
			{
				Attributes["ModelOptions"].Value = value;
			}
		}
			
		public string Series
		{
			get
			{
				return Attributes["Series"].Value as string;
			}
			set
			{
				Attributes["Series"].Value = value;
			}
		}
			
		public string StartDate
		{
			get
			{
				return Attributes["StartDate"].Value as string;
			}
			set
			{
				Attributes["StartDate"].Value = value;
			}
		}
			
		public bool Status
		{
			get
			{
				return (bool)Attributes["Status"].Value;
			}
			set
			{
				Attributes["Status"].Value = value;
			}
		}
			
		#endregion  //Attributes
	}
	#endregion  //Entity AmModel
}
#pragma warning restore 1591
