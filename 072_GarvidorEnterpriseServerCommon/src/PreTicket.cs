/*
 * Models a pre-ticket record with fourteen attributes: action, application, company, country,
 * machines, format and service versions, two dates, session, snapshot, status and user. All are
 * kept in the entity's attribute table. PreTicketIsNull wraps that table with one lazily cached
 * IsNullHelper per attribute, so callers can test the two dates and the status before the typed
 * getters unbox them. The constructor registers the attributes, then creates the wrapper over
 * this.Attributes. No associations are declared, so the class only reads and writes attributes.
 */
namespace Garvidor.Enterprise.Server.Common
{
	using System;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	using Garvidor.Enterprise.Persistence;

	#region PreTicketIsNull
	
	/// <summary>
	/// Holds fourteen helper fields, each null until its property is first read.
	/// </summary>
	[Serializable]
	public class PreTicketIsNull 
	{
		#region | IsNull attributes |
		
		private	IsNullHelper	m_Action = null;

		private	IsNullHelper	m_Application = null;

		private	IsNullHelper	m_CompanyId = null;

		private	IsNullHelper	m_CountryCode = null;

		private	IsNullHelper	m_CreationMachine = null;

		private	IsNullHelper	m_LocalTicketDate = null;

		private	IsNullHelper	m_LoggingMachine = null;

		private	IsNullHelper	m_PreTicketFormatVersion = null;

		private	IsNullHelper	m_PreTicketServiceVersion = null;

		private	IsNullHelper	m_ServerTicketDate = null;

		private	IsNullHelper	m_SessionId = null;

		private	IsNullHelper	m_SnapshotId = null;

		private	IsNullHelper	m_Status = null;

		private	IsNullHelper	m_UserId = null;

		/// <summary>
		/// <see cref="PreTicketIsNull.Action"/>
		/// </summary>
		public IsNullHelper Action
		{
			get
			{
				if(m_Action == null)
				{
					m_Action = new IsNullHelper(m_Attributes["Action"].Value);
				}
				return m_Action;
			}
		}

		/// <summary>
		/// <see cref="PreTicketIsNull.Application"/>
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
		/// <see cref="PreTicketIsNull.CompanyId"/>
		/// </summary>
		public IsNullHelper CompanyId
		{
			get
			{
				if(m_CompanyId == null)
				{
					m_CompanyId = new IsNullHelper(m_Attributes["CompanyId"].Value);
				}
				return m_CompanyId;
			}
		}

		/// <summary>
		/// <see cref="PreTicketIsNull.CountryCode"/>
		/// </summary>
		public IsNullHelper CountryCode
		{
			get
			{
				if(m_CountryCode == null)
				{
					m_CountryCode = new IsNullHelper(m_Attributes["CountryCode"].Value);
				}
				return m_CountryCode;
			}
		}

		/// <summary>
		/// <see cref="PreTicketIsNull.CreationMachine"/>
		/// </summary>
		public IsNullHelper CreationMachine
		{
			get
			{
				if(m_CreationMachine == null)
				{
					m_CreationMachine = new IsNullHelper(m_Attributes["CreationMachine"].Value);
				}
				return m_CreationMachine;
			}
		}

		/// <summary>
		/// <see cref="PreTicketIsNull.LocalTicketDate"/>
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
		/// <see cref="PreTicketIsNull.LoggingMachine"/>
		/// </summary>
		public IsNullHelper LoggingMachine
		{
			get
			{
				if(m_LoggingMachine == null)
				{
					m_LoggingMachine = new IsNullHelper(m_Attributes["LoggingMachine"].Value);
				}
				return m_LoggingMachine;
			}
		}

		/// <summary>
		/// <see cref="PreTicketIsNull.PreTicketFormatVersion"/>
		/// </summary>
		public IsNullHelper PreTicketFormatVersion
		{
			get
			{
				if(m_PreTicketFormatVersion == null)
				{
					// Like every property here, this reads the table only on the first call;
					// reading PreTicketFormatVersion twice builds one helper and returns it both
					// times.
					m_PreTicketFormatVersion = new IsNullHelper(m_Attributes["PreTicketFormatVersion"].Value);
				}
				return m_PreTicketFormatVersion;
			}
		}

		/// <summary>
		/// <see cref="PreTicketIsNull.PreTicketServiceVersion"/>
		/// </summary>
		public IsNullHelper PreTicketServiceVersion
		{
			get
			{
				if(m_PreTicketServiceVersion == null)
				{
					m_PreTicketServiceVersion = new IsNullHelper(m_Attributes["PreTicketServiceVersion"].Value);
				}
				return m_PreTicketServiceVersion;
			}
		}

		/// <summary>
		/// <see cref="PreTicketIsNull.ServerTicketDate"/>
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
		/// <see cref="PreTicketIsNull.SessionId"/>
		/// </summary>
		public IsNullHelper SessionId
		{
			get
			{
				if(m_SessionId == null)
				{
					m_SessionId = new IsNullHelper(m_Attributes["SessionId"].Value);
				}
				return m_SessionId;
			}
		}

		/// <summary>
		/// <see cref="PreTicketIsNull.SnapshotId"/>
		/// </summary>
		public IsNullHelper SnapshotId
		{
			get
			{
				if(m_SnapshotId == null)
				{
					m_SnapshotId = new IsNullHelper(m_Attributes["SnapshotId"].Value);
				}
				return m_SnapshotId;
			}
		}

		/// <summary>
		/// <see cref="PreTicketIsNull.Status"/>
		/// </summary>
		public IsNullHelper Status
		{
			get
			{
				if(m_Status == null)
				{
					// Status is an enum attribute, so this helper is how a caller detects an unset
					// status without the cast in PreTicket.Status throwing.
					m_Status = new IsNullHelper(m_Attributes["Status"].Value);
				}
				return m_Status;
			}
		}

		/// <summary>
		/// <see cref="PreTicketIsNull.UserId"/>
		/// </summary>
		public IsNullHelper UserId
		{
			get
			{
				if(m_UserId == null)
				{
					m_UserId = new IsNullHelper(m_Attributes["UserId"].Value);
				}
				return m_UserId;
			}
		}

		#endregion

		/// <summary>
		/// The table of the PreTicket that created this wrapper.
		/// </summary>
		private AttributeHashtable m_Attributes;

		/// <summary>
		/// Stores the table reference without a null check; internal, so it is created only within
		/// this assembly.
		/// </summary>
		internal PreTicketIsNull(AttributeHashtable pvAttributes)
		{
			m_Attributes = pvAttributes;
		}
	}
	
	#endregion

	#region PreTicket

	/// <summary>
	/// Carries PersistenceInfo only, with no Association attributes.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "PRETKT", "DSL_TICKETING")]
	public class PreTicket : DocumentEntity	{
		#region | IsNull |

		private PreTicketIsNull m_IsNull;
			
		public PreTicketIsNull IsNull
		{
			get 
			{
				return m_IsNull;
			}
		}

		#endregion

		#region | Attributes |

		private	void InitialiseAttributes()
		{
			// Value-typed entries, the two DateTimes and the status enum, use 0 as the second
			// argument, while strings use 25, 50 or 255.
			AddAttributeInfo("Action", 25, typeof(string));
			AddAttributeInfo("Application", 25, typeof(string));
			AddAttributeInfo("CompanyId", 50, typeof(string));
			AddAttributeInfo("CountryCode", 25, typeof(string));
			AddAttributeInfo("CreationMachine", 255, typeof(string));
			AddAttributeInfo("LocalTicketDate", 0, typeof(DateTime));
			AddAttributeInfo("LoggingMachine", 255, typeof(string));
			AddAttributeInfo("PreTicketFormatVersion", 255, typeof(string));
			AddAttributeInfo("PreTicketServiceVersion", 255, typeof(string));
			AddAttributeInfo("ServerTicketDate", 0, typeof(DateTime));
			AddAttributeInfo("SessionId", 50, typeof(string));
			AddAttributeInfo("SnapshotId", 50, typeof(string));
			AddAttributeInfo("Status", 0, typeof(PreTicketSatusEnum));
			AddAttributeInfo("UserId", 50, typeof(string));
		}

		public PreTicket() 
		{
			InitialiseAttributes();
			// Binds the wrapper to the same table InitialiseAttributes has just populated.
			m_IsNull = new PreTicketIsNull(this.Attributes); 
		}

		public String Action
		{
			get
			{
				return Attributes["Action"].Value as String;
			}
			set
			{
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

		public String CompanyId
		{
			get
			{
				// CompanyId is a string here, so an unset value returns null instead of throwing.
				return Attributes["CompanyId"].Value as String;
			}
			set
			{
				Attributes["CompanyId"].Value = value;
			}
		}

		public String CountryCode
		{
			get
			{
				return Attributes["CountryCode"].Value as String;
			}
			set
			{
				Attributes["CountryCode"].Value = value;
			}
		}

		public String CreationMachine
		{
			get
			{
				return Attributes["CreationMachine"].Value as String;
			}
			set
			{
				Attributes["CreationMachine"].Value = value;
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
				// The exception for a null value is NullReferenceException from unboxing; a stored
				// non-DateTime raises InvalidCastException instead.
				return (DateTime)Attributes["LocalTicketDate"].Value;
			}
			set
			{
				Attributes["LocalTicketDate"].Value = value;
			}
		}

		public String LoggingMachine
		{
			get
			{
				return Attributes["LoggingMachine"].Value as String;
			}
			set
			{
				Attributes["LoggingMachine"].Value = value;
			}
		}

		public String PreTicketFormatVersion
		{
			get
			{
				return Attributes["PreTicketFormatVersion"].Value as String;
			}
			set
			{
				Attributes["PreTicketFormatVersion"].Value = value;
			}
		}

		public String PreTicketServiceVersion
		{
			get
			{
				return Attributes["PreTicketServiceVersion"].Value as String;
			}
			set
			{
				Attributes["PreTicketServiceVersion"].Value = value;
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
				// Independent of LocalTicketDate: either date can be set while the other stays
				// null and throws on read.
				return (DateTime)Attributes["ServerTicketDate"].Value;
			}
			set
			{
				Attributes["ServerTicketDate"].Value = value;
			}
		}

		public String SessionId
		{
			get
			{
				return Attributes["SessionId"].Value as String;
			}
			set
			{
				Attributes["SessionId"].Value = value;
			}
		}

		public String SnapshotId
		{
			get
			{
				return Attributes["SnapshotId"].Value as String;
			}
			set
			{
				Attributes["SnapshotId"].Value = value;
			}
		}

		/// <summary>
		/// Will thow exceptions if is null.
		/// If you do not want exceptions but null use IsNull.Status
		/// </summary>
		public PreTicketSatusEnum Status
		{
			get
			{
				// Throws for an unset status; the setter below always stores a boxed
				// PreTicketSatusEnum, which this cast accepts.
				return (PreTicketSatusEnum)Attributes["Status"].Value;
			}
			set
			{
				Attributes["Status"].Value = value;
			}
		}

		public String UserId
		{
			get
			{
				return Attributes["UserId"].Value as String;
			}
			set
			{
				Attributes["UserId"].Value = value;
			}
		}

		#endregion

		#region | Associations |
		
		/// <summary>
		/// Fourteen key constants, one for each name passed to AddAttributeInfo above.
		/// </summary>
		public static class Attribute
		{
			public const String Action = "Action";
			public const String Application = "Application";
			public const String CompanyId = "CompanyId";
			public const String CountryCode = "CountryCode";
			public const String CreationMachine = "CreationMachine";
			public const String LocalTicketDate = "LocalTicketDate";
			public const String LoggingMachine = "LoggingMachine";
			public const String PreTicketFormatVersion = "PreTicketFormatVersion";
			public const String PreTicketServiceVersion = "PreTicketServiceVersion";
			public const String ServerTicketDate = "ServerTicketDate";
			public const String SessionId = "SessionId";
			public const String SnapshotId = "SnapshotId";
			public const String Status = "Status";
			public const String UserId = "UserId";
		}
		
		#endregion

	}

	#endregion
}
