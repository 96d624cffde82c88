/*
 * Maps a ticketing record held in a generic attribute table onto typed properties and pairs it
 * with a lazy null-checking view. The BillableTicket constructor registers seventeen attribute
 * names and types, then hands the same table to BillableTicketIsNull. Every typed property and
 * every IsNull helper therefore reads one shared store keyed by string. String getters convert
 * with as, while the DateTime, Double, Int32 and enum getters unbox and throw when the stored
 * value is null, which the IsNull helpers let callers check first. The MetaData list and the
 * single Ticket are read through the base class's Associated table.
 */
namespace Garvidor.Enterprise.Server.Common
{
	using System;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	using Garvidor.Enterprise.Persistence;

	#region BillableTicketIsNull
	
	/// <summary>
	/// Exposes one IsNullHelper per BillableTicket attribute, built on first access from the value
	/// then in the shared table and cached in a field. The helper is given the value, not the table
	/// entry, so a cached helper keeps the value it was built from even if a later setter call on
	/// BillableTicket stores a new one.
	/// </summary>
	[Serializable]
	public class BillableTicketIsNull 
	{
		#region | IsNull attributes |
		
		/// <summary>
		/// Null until Action is first read; the getter fills it and returns the same helper on
		/// every later read.
		/// </summary>
		private	IsNullHelper	m_Action = null;

		private	IsNullHelper	m_Application = null;

		private	IsNullHelper	m_AppSpecificData = null;

		private	IsNullHelper	m_BillableAccountCode = null;

		private	IsNullHelper	m_CreatorAccountCode = null;

		private	IsNullHelper	m_CreatorCompanyDescription = null;

		private	IsNullHelper	m_CreatorCompanyId = null;

		private	IsNullHelper	m_CreatorUserDescription = null;

		private	IsNullHelper	m_CreatorUserId = null;

		private	IsNullHelper	m_GroupID = null;

		private	IsNullHelper	m_LocalTicketDate = null;

		private	IsNullHelper	m_Quantity = null;

		private	IsNullHelper	m_SeqNo = null;

		private	IsNullHelper	m_ServerTicketDate = null;

		private	IsNullHelper	m_Status = null;

		private	IsNullHelper	m_UniqueIdentifier = null;

		private	IsNullHelper	m_UniqueIdRoot = null;

		/// <summary>
		/// <see cref="BillableTicketIsNull.Action"/>
		/// </summary>
		public IsNullHelper Action
		{
			get
			{
				if(m_Action == null)
				{
					// Reading Value here rather than in the constructor means the table is
					// consulted only when a caller asks, so checking one attribute builds just
					// that one helper.
					m_Action = new IsNullHelper(m_Attributes["Action"].Value);
				}
				return m_Action;
			}
		}

		/// <summary>
		/// <see cref="BillableTicketIsNull.Application"/>
		/// </summary>
		public IsNullHelper Application
		{
			get
			{
				if(m_Application == null)
				{
					m_Application = new IsNullHelper(m_Attributes["Application"].Value);
				}
				return m_Application;
			}
		}

		/// <summary>
		/// <see cref="BillableTicketIsNull.AppSpecificData"/>
		/// </summary>
		public IsNullHelper AppSpecificData
		{
			get
			{
				if(m_AppSpecificData == null)
				{
					m_AppSpecificData = new IsNullHelper(m_Attributes["AppSpecificData"].Value);
				}
				return m_AppSpecificData;
			}
		}

		/// <summary>
		/// <see cref="BillableTicketIsNull.BillableAccountCode"/>
		/// </summary>
		public IsNullHelper BillableAccountCode
		{
			get
			{
				if(m_BillableAccountCode == null)
				{
					m_BillableAccountCode = new IsNullHelper(m_Attributes["BillableAccountCode"].Value);
				}
				return m_BillableAccountCode;
			}
		}

		/// <summary>
		/// <see cref="BillableTicketIsNull.CreatorAccountCode"/>
		/// </summary>
		public IsNullHelper CreatorAccountCode
		{
			get
			{
				if(m_CreatorAccountCode == null)
				{
					m_CreatorAccountCode = new IsNullHelper(m_Attributes["CreatorAccountCode"].Value);
				}
				return m_CreatorAccountCode;
			}
		}

		/// <summary>
		/// <see cref="BillableTicketIsNull.CreatorCompanyDescription"/>
		/// </summary>
		public IsNullHelper CreatorCompanyDescription
		{
			get
			{
				if(m_CreatorCompanyDescription == null)
				{
					m_CreatorCompanyDescription = new IsNullHelper(m_Attributes["CreatorCompanyDescription"].Value);
				}
				return m_CreatorCompanyDescription;
			}
		}

		/// <summary>
		/// <see cref="BillableTicketIsNull.CreatorCompanyId"/>
		/// </summary>
		public IsNullHelper CreatorCompanyId
		{
			get
			{
				if(m_CreatorCompanyId == null)
				{
					m_CreatorCompanyId = new IsNullHelper(m_Attributes["CreatorCompanyId"].Value);
				}
				return m_CreatorCompanyId;
			}
		}

		/// <summary>
		/// <see cref="BillableTicketIsNull.CreatorUserDescription"/>
		/// </summary>
		public IsNullHelper CreatorUserDescription
		{
			get
			{
				if(m_CreatorUserDescription == null)
				{
					m_CreatorUserDescription = new IsNullHelper(m_Attributes["CreatorUserDescription"].Value);
				}
				return m_CreatorUserDescription;
			}
		}

		/// <summary>
		/// <see cref="BillableTicketIsNull.CreatorUserId"/>
		/// </summary>
		public IsNullHelper CreatorUserId
		{
			get
			{
				if(m_CreatorUserId == null)
				{
					m_CreatorUserId = new IsNullHelper(m_Attributes["CreatorUserId"].Value);
				}
				return m_CreatorUserId;
			}
		}

		/// <summary>
		/// <see cref="BillableTicketIsNull.GroupID"/>
		/// </summary>
		public IsNullHelper GroupID
		{
			get
			{
				if(m_GroupID == null)
				{
					m_GroupID = new IsNullHelper(m_Attributes["GroupID"].Value);
				}
				return m_GroupID;
			}
		}

		/// <summary>
		/// <see cref="BillableTicketIsNull.LocalTicketDate"/>
		/// </summary>
		public IsNullHelper LocalTicketDate
		{
			get
			{
				if(m_LocalTicketDate == null)
				{
					m_LocalTicketDate = new IsNullHelper(m_Attributes["LocalTicketDate"].Value);
				}
				return m_LocalTicketDate;
			}
		}

		/// <summary>
		/// <see cref="BillableTicketIsNull.Quantity"/>
		/// </summary>
		public IsNullHelper Quantity
		{
			get
			{
				if(m_Quantity == null)
				{
					// Quantity is stored as a Double; checking this helper before reading
					// BillableTicket.Quantity avoids that getter's unboxing of a null value.
					m_Quantity = new IsNullHelper(m_Attributes["Quantity"].Value);
				}
				return m_Quantity;
			}
		}

		/// <summary>
		/// <see cref="BillableTicketIsNull.SeqNo"/>
		/// </summary>
		public IsNullHelper SeqNo
		{
			get
			{
				if(m_SeqNo == null)
				{
					m_SeqNo = new IsNullHelper(m_Attributes["SeqNo"].Value);
				}
				return m_SeqNo;
			}
		}

		/// <summary>
		/// <see cref="BillableTicketIsNull.ServerTicketDate"/>
		/// </summary>
		public IsNullHelper ServerTicketDate
		{
			get
			{
				if(m_ServerTicketDate == null)
				{
					m_ServerTicketDate = new IsNullHelper(m_Attributes["ServerTicketDate"].Value);
				}
				return m_ServerTicketDate;
			}
		}

		/// <summary>
		/// <see cref="BillableTicketIsNull.Status"/>
		/// </summary>
		public IsNullHelper Status
		{
			get
			{
				if(m_Status == null)
				{
					m_Status = new IsNullHelper(m_Attributes["Status"].Value);
				}
				return m_Status;
			}
		}

		/// <summary>
		/// <see cref="BillableTicketIsNull.UniqueIdentifier"/>
		/// </summary>
		public IsNullHelper UniqueIdentifier
		{
			get
			{
				if(m_UniqueIdentifier == null)
				{
					m_UniqueIdentifier = new IsNullHelper(m_Attributes["UniqueIdentifier"].Value);
				}
				return m_UniqueIdentifier;
			}
		}

		/// <summary>
		/// <see cref="BillableTicketIsNull.UniqueIdRoot"/>
		/// </summary>
		public IsNullHelper UniqueIdRoot
		{
			get
			{
				if(m_UniqueIdRoot == null)
				{
					m_UniqueIdRoot = new IsNullHelper(m_Attributes["UniqueIdRoot"].Value);
				}
				return m_UniqueIdRoot;
			}
		}

		#endregion

		/// <summary>
		/// The same AttributeHashtable instance the owning BillableTicket uses, so helpers not yet
		/// built see whatever the entity currently holds.
		/// </summary>
		private AttributeHashtable m_Attributes;

		/// <summary>
		/// Internal, so only code in this assembly, such as the BillableTicket constructor, can
		/// bind a view to a table; the reference is stored as given, with no null check.
		/// </summary>
		internal BillableTicketIsNull(AttributeHashtable pvAttributes)
		{
			m_Attributes = pvAttributes;
		}
	}
	
	#endregion

	#region BillableTicket

	/// <summary>
	/// The PersistenceInfo arguments and the two Association declarations are metadata for
	/// reflection-based code outside this class; the association names must match the strings used
	/// with Associated below and in the nested Association class.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "BILTIC", "DSL_TICKETING")]
	[Association(
		"MetaData",
		"MetaData",
		0,
		AggregationType.None,
		true)]
	[Association(
		"Ticket",
		"Ticket",
		1,
		AggregationType.Aggregation,
		true)]
	public class BillableTicket : DocumentEntity	{
		#region | IsNull |

		/// <summary>
		/// Assigned only in the constructor and never replaced, so IsNull is never null after
		/// construction.
		/// </summary>
		private BillableTicketIsNull m_IsNull;
			
		public BillableTicketIsNull IsNull
		{
			get 
			{
				return m_IsNull;
			}
		}

		#endregion

		#region | Attributes |

		/// <summary>
		/// Registers each attribute name with a number and a CLR type; the second argument is 0 for
		/// every DateTime, Double, Int32 and enum attribute and positive for every string. Each
		/// name is written as a separate literal here, in the getters and setters, in
		/// BillableTicketIsNull and in the Attribute class, so all copies must match exactly.
		/// </summary>
		private	void InitialiseAttributes()
		{
			AddAttributeInfo("Action", 25, typeof(string));
			AddAttributeInfo("Application", 25, typeof(string));
			AddAttributeInfo("AppSpecificData", 255, typeof(string));
			AddAttributeInfo("BillableAccountCode", 25, typeof(string));
			AddAttributeInfo("CreatorAccountCode", 25, typeof(string));
			AddAttributeInfo("CreatorCompanyDescription", 255, typeof(string));
			AddAttributeInfo("CreatorCompanyId", 50, typeof(string));
			AddAttributeInfo("CreatorUserDescription", 255, typeof(string));
			AddAttributeInfo("CreatorUserId", 50, typeof(string));
			AddAttributeInfo("GroupID", 255, typeof(string));
			AddAttributeInfo("LocalTicketDate", 0, typeof(DateTime));
			AddAttributeInfo("Quantity", 0, typeof(Double));
			AddAttributeInfo("SeqNo", 0, typeof(Int32));
			AddAttributeInfo("ServerTicketDate", 0, typeof(DateTime));
			AddAttributeInfo("Status", 0, typeof(BillableTicketStatusEnum));
			AddAttributeInfo("UniqueIdentifier", 255, typeof(string));
			AddAttributeInfo("UniqueIdRoot", 255, typeof(string));
		}

		public BillableTicket() 
		{
			// Runs before any property can be used, because every accessor indexes Attributes by
			// the names registered here.
			InitialiseAttributes();
			// Passes this.Attributes itself, so the view and the entity share one table.
			m_IsNull = new BillableTicketIsNull(this.Attributes); 
		}

		public String Action
		{
			get
			{
				// The as String conversion yields null both when nothing is stored and when the
				// stored object is not a string; a boxed Int32 5, for example, reads back as null
				// rather than throwing.
				return Attributes["Action"].Value as String;
			}
			set
			{
				// Stores the value as given; the shown setter checks neither null nor length.
				Attributes["Action"].Value = value;
			}
		}

		public String Application
		{
			get
			{
				return Attributes["Application"].Value as String;
			}
			set
			{
				Attributes["Application"].Value = value;
			}
		}

		public String AppSpecificData
		{
			get
			{
				return Attributes["AppSpecificData"].Value as String;
			}
			set
			{
				Attributes["AppSpecificData"].Value = value;
			}
		}

		public String BillableAccountCode
		{
			get
			{
				return Attributes["BillableAccountCode"].Value as String;
			}
			set
			{
				Attributes["BillableAccountCode"].Value = value;
			}
		}

		public String CreatorAccountCode
		{
			get
			{
				return Attributes["CreatorAccountCode"].Value as String;
			}
			set
			{
				Attributes["CreatorAccountCode"].Value = value;
			}
		}

		public String CreatorCompanyDescription
		{
			get
			{
				return Attributes["CreatorCompanyDescription"].Value as String;
			}
			set
			{
				Attributes["CreatorCompanyDescription"].Value = value;
			}
		}

		public String CreatorCompanyId
		{
			get
			{
				return Attributes["CreatorCompanyId"].Value as String;
			}
			set
			{
				Attributes["CreatorCompanyId"].Value = value;
			}
		}

		public String CreatorUserDescription
		{
			get
			{
				return Attributes["CreatorUserDescription"].Value as String;
			}
			set
			{
				Attributes["CreatorUserDescription"].Value = value;
			}
		}

		public String CreatorUserId
		{
			get
			{
				return Attributes["CreatorUserId"].Value as String;
			}
			set
			{
				Attributes["CreatorUserId"].Value = value;
			}
		}

		public String GroupID
		{
			get
			{
				return Attributes["GroupID"].Value as String;
			}
			set
			{
				Attributes["GroupID"].Value = value;
			}
		}

		/// <summary>
		/// Will thow exceptions if is null.
		/// If you do not want exceptions but null use IsNull.LocalTicketDate
		/// </summary>
		public DateTime LocalTicketDate
		{
			get
			{
				// Unboxing a null Value to DateTime throws NullReferenceException, and a stored
				// object of another type throws InvalidCastException.
				return (DateTime)Attributes["LocalTicketDate"].Value;
			}
			set
			{
				Attributes["LocalTicketDate"].Value = value;
			}
		}

		/// <summary>
		/// Will thow exceptions if is null.
		/// If you do not want exceptions but null use IsNull.Quantity
		/// </summary>
		public Double Quantity
		{
			get
			{
				// Unboxing needs the stored object to be a boxed Double: a boxed Int32 3 throws
				// InvalidCastException here even though 3 would convert to 3.0.
				return (Double)Attributes["Quantity"].Value;
			}
			set
			{
				Attributes["Quantity"].Value = value;
			}
		}

		/// <summary>
		/// Will thow exceptions if is null.
		/// If you do not want exceptions but null use IsNull.SeqNo
		/// </summary>
		public Int32 SeqNo
		{
			get
			{
				return (Int32)Attributes["SeqNo"].Value;
			}
			set
			{
				// Boxes the Int32 into the table, so a later read through SeqNo unboxes it as the
				// same type without error.
				Attributes["SeqNo"].Value = value;
			}
		}

		/// <summary>
		/// Will thow exceptions if is null.
		/// If you do not want exceptions but null use IsNull.ServerTicketDate
		/// </summary>
		public DateTime ServerTicketDate
		{
			get
			{
				return (DateTime)Attributes["ServerTicketDate"].Value;
			}
			set
			{
				Attributes["ServerTicketDate"].Value = value;
			}
		}

		/// <summary>
		/// Will thow exceptions if is null.
		/// If you do not want exceptions but null use IsNull.Status
		/// </summary>
		public BillableTicketStatusEnum Status
		{
			get
			{
				// A null Status throws during this cast; IsNull.Status lets a caller test for that
				// first.
				return (BillableTicketStatusEnum)Attributes["Status"].Value;
			}
			set
			{
				Attributes["Status"].Value = value;
			}
		}

		public String UniqueIdentifier
		{
			get
			{
				return Attributes["UniqueIdentifier"].Value as String;
			}
			set
			{
				Attributes["UniqueIdentifier"].Value = value;
			}
		}

		public String UniqueIdRoot
		{
			get
			{
				return Attributes["UniqueIdRoot"].Value as String;
			}
			set
			{
				Attributes["UniqueIdRoot"].Value = value;
			}
		}

		#endregion

		#region | Associations |
		
		public EntityList<MetaData> MetaData
		{
			get
			{
				// Casts AsList to EntityList<MetaData>; if the list's runtime type is not
				// compatible with that, the cast throws InvalidCastException.
				return (EntityList<MetaData>)Associated["MetaData"].AsList;
			}
		}

		public Ticket Ticket
		{
			get
			{
				// Reads the single related object through AsObject, while the setter writes
				// through AsList.Replace on the same association, so both must use the key
				// "Ticket".
				return (Ticket)Associated["Ticket"].AsObject;
			}
			set
			{
				// Hands value to Replace on the association's list; a null value is passed
				// straight through.
				Associated["Ticket"].AsList.Replace(value);
			}
		}

		/// <summary>
		/// Constants for the association names, so callers need not repeat the literals used in the
		/// class attributes and Associated lookups.
		/// </summary>
		public static class Association
		{
			public const String MetaData = "MetaData";
			public const String Ticket = "Ticket";
		}
	
		/// <summary>
		/// One constant per key registered in InitialiseAttributes.
		/// </summary>
		public static class Attribute
		{
			public const String Action = "Action";
			public const String Application = "Application";
			public const String AppSpecificData = "AppSpecificData";
			public const String BillableAccountCode = "BillableAccountCode";
			public const String CreatorAccountCode = "CreatorAccountCode";
			public const String CreatorCompanyDescription = "CreatorCompanyDescription";
			public const String CreatorCompanyId = "CreatorCompanyId";
			public const String CreatorUserDescription = "CreatorUserDescription";
			public const String CreatorUserId = "CreatorUserId";
			public const String GroupID = "GroupID";
			public const String LocalTicketDate = "LocalTicketDate";
			public const String Quantity = "Quantity";
			public const String SeqNo = "SeqNo";
			public const String ServerTicketDate = "ServerTicketDate";
			public const String Status = "Status";
			public const String UniqueIdentifier = "UniqueIdentifier";
			public const String UniqueIdRoot = "UniqueIdRoot";
		}
		
		#endregion

	}

	#endregion
}
