/*
 * Holds a monthly summary record with an action string and two Int32 values, Counts and YearMon,
 * in the entity's attribute table. It links to lists of UserSummary, TerminalSummary and
 * MonthDetailItem entities. SummarizedDataIsNull offers null checks over the same table, so
 * callers can test the two integers before the typed getters unbox them.
 */
namespace Garvidor.Enterprise.Server.Common
{
	using System;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	using Garvidor.Enterprise.Persistence;

	#region SummarizedDataIsNull
	
	[Serializable]
	public class SummarizedDataIsNull 
	{
		#region | IsNull attributes |
		
		private	IsNullHelper	m_Action = null;

		private	IsNullHelper	m_Counts = null;

		private	IsNullHelper	m_YearMon = null;

		/// <summary>
		/// <see cref="SummarizedDataIsNull.Action"/>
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
		/// <see cref="SummarizedDataIsNull.Counts"/>
		/// </summary>
		public IsNullHelper Counts
		{
			get
			{
				// This getter rebuilds the helper on every read, so it follows the current Counts
				// value; Action and YearMon keep the helper from their first read.
				m_Counts = new IsNullHelper(m_Attributes["Counts"].Value);
				return m_Counts;
			}
		}

		/// <summary>
		/// <see cref="SummarizedDataIsNull.YearMon"/>
		/// </summary>
		public IsNullHelper YearMon
		{
			get
			{
				if(m_YearMon == null)
				{
					m_YearMon = new IsNullHelper(m_Attributes["YearMon"].Value);
				}
				return m_YearMon;
			}
		}

		#endregion

		private AttributeHashtable m_Attributes;

		internal SummarizedDataIsNull(AttributeHashtable pvAttributes)
		{
			m_Attributes = pvAttributes;
		}
	}
	
	#endregion

	#region SummarizedData

	/// <summary>
	/// Three Association entries are lists of child types; the one named SummarizedData has Site as
	/// its target, the name Site uses for its own SummarizedData list.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "ASSSMD")]
	[Association(
		"UserSummary",
		"UserSummary",
		0,
		AggregationType.None,
		true)]
	[Association(
		"SummarizedData",
		"Site",
		1,
		AggregationType.None,
		false)]
	[Association(
		"TerminalSummary",
		"TerminalSummary",
		0,
		AggregationType.None,
		true)]
	[Association(
		"MonthDetailItem",
		"MonthDetailItem",
		0,
		AggregationType.None,
		true)]
	public class SummarizedData : DocumentEntity	{
		#region | IsNull |

		private SummarizedDataIsNull m_IsNull;
			
		public SummarizedDataIsNull IsNull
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
			AddAttributeInfo("Action", 255, typeof(string));
			// Both integers are registered with 0 as the second argument.
			AddAttributeInfo("Counts", 0, typeof(Int32));
			AddAttributeInfo("YearMon", 0, typeof(Int32));
		}

		public SummarizedData() 
		{
			InitialiseAttributes();
			m_IsNull = new SummarizedDataIsNull(this.Attributes); 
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

		/// <summary>
		/// Will thow exceptions if is null.
		/// If you do not want exceptions but null use IsNull.Counts
		/// </summary>
		public Int32 Counts
		{
			get
			{
				// Throws NullReferenceException when Counts is unset, since null cannot be unboxed
				// to Int32.
				return (Int32)Attributes["Counts"].Value;
			}
			set
			{
				Attributes["Counts"].Value = value;
			}
		}

		/// <summary>
		/// Will thow exceptions if is null.
		/// If you do not want exceptions but null use IsNull.YearMon
		/// </summary>
		public Int32 YearMon
		{
			get
			{
				// YearMon is unboxed as Int32; a value stored as a boxed Int64 or Double throws
				// InvalidCastException here.
				return (Int32)Attributes["YearMon"].Value;
			}
			set
			{
				Attributes["YearMon"].Value = value;
			}
		}

		#endregion

		#region | Associations |
		
		public EntityList<UserSummary> UserSummary
		{
			get
			{
				// Each list cast here throws InvalidCastException if AsList's runtime type is not
				// the matching EntityList.
				return (EntityList<UserSummary>)Associated["UserSummary"].AsList;
			}
		}

		public EntityList<TerminalSummary> TerminalSummary
		{
			get
			{
				return (EntityList<TerminalSummary>)Associated["TerminalSummary"].AsList;
			}
		}

		public EntityList<MonthDetailItem> MonthDetailItem
		{
			get
			{
				return (EntityList<MonthDetailItem>)Associated["MonthDetailItem"].AsList;
			}
		}

		/// <summary>
		/// Association names for the three list properties.
		/// </summary>
		public static class Association
		{
			public const String UserSummary = "UserSummary";
			public const String TerminalSummary = "TerminalSummary";
			public const String MonthDetailItem = "MonthDetailItem";
		}
	
		public static class Attribute
		{
			public const String Action = "Action";
			public const String Counts = "Counts";
			public const String YearMon = "YearMon";
		}
		
		#endregion

	}

	#endregion
}
