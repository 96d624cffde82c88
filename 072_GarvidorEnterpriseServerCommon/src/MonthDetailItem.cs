/*
 * Describes one monthly detail row, with string identifiers, a bill date and a numeric count,
 * stored by name in the entity's attribute table. MonthDetailItemIsNull builds cached null-check
 * helpers over that same table, so callers can test BillDate and Count before the typed getters
 * unbox them. The constructor registers the seven attributes first and then creates the helper
 * view.
 */
namespace Garvidor.Enterprise.Server.Common
{
	using System;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	using Garvidor.Enterprise.Persistence;

	#region MonthDetailItemIsNull
	
	/// <summary>
	/// Every property follows the same pattern: on first read it wraps the current table value in
	/// an IsNullHelper and stores it, then returns the stored helper.
	/// </summary>
	[Serializable]
	public class MonthDetailItemIsNull 
	{
		#region | IsNull attributes |
		
		private	IsNullHelper	m_Action = null;

		private	IsNullHelper	m_Assessment = null;

		private	IsNullHelper	m_BillDate = null;

		/// <summary>
		/// Cached helper for Count; it stays bound to the value present when first read.
		/// </summary>
		private	IsNullHelper	m_Count = null;

		private	IsNullHelper	m_RegNumber = null;

		private	IsNullHelper	m_TerminalID = null;

		private	IsNullHelper	m_UserId = null;

		/// <summary>
		/// <see cref="MonthDetailItemIsNull.Action"/>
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
		/// <see cref="MonthDetailItemIsNull.Assessment"/>
		/// </summary>
		public IsNullHelper Assessment
		{
			get
			{
				if(m_Assessment == null)
				{
					m_Assessment = new IsNullHelper(m_Attributes["Assessment"].Value);
				}
				return m_Assessment;
			}
		}

		/// <summary>
		/// <see cref="MonthDetailItemIsNull.BillDate"/>
		/// </summary>
		public IsNullHelper BillDate
		{
			get
			{
				if(m_BillDate == null)
				{
					m_BillDate = new IsNullHelper(m_Attributes["BillDate"].Value);
				}
				return m_BillDate;
			}
		}

		/// <summary>
		/// <see cref="MonthDetailItemIsNull.Count"/>
		/// </summary>
		public IsNullHelper Count
		{
			get
			{
				if(m_Count == null)
				{
					m_Count = new IsNullHelper(m_Attributes["Count"].Value);
				}
				return m_Count;
			}
		}

		/// <summary>
		/// <see cref="MonthDetailItemIsNull.RegNumber"/>
		/// </summary>
		public IsNullHelper RegNumber
		{
			get
			{
				if(m_RegNumber == null)
				{
					m_RegNumber = new IsNullHelper(m_Attributes["RegNumber"].Value);
				}
				return m_RegNumber;
			}
		}

		/// <summary>
		/// <see cref="MonthDetailItemIsNull.TerminalID"/>
		/// </summary>
		public IsNullHelper TerminalID
		{
			get
			{
				if(m_TerminalID == null)
				{
					m_TerminalID = new IsNullHelper(m_Attributes["TerminalID"].Value);
				}
				return m_TerminalID;
			}
		}

		/// <summary>
		/// <see cref="MonthDetailItemIsNull.UserId"/>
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
		/// The MonthDetailItem's table, stored by reference.
		/// </summary>
		private AttributeHashtable m_Attributes;

		internal MonthDetailItemIsNull(AttributeHashtable pvAttributes)
		{
			m_Attributes = pvAttributes;
		}
	}
	
	#endregion

	#region MonthDetailItem

	/// <summary>
	/// Two-argument PersistenceInfo; the Association is named MonthDetailItem with target
	/// SummarizedData, the name SummarizedData uses for its own MonthDetailItem list.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "ASMDTI")]
	[Association(
		"MonthDetailItem",
		"SummarizedData",
		1,
		AggregationType.None,
		false)]
	public class MonthDetailItem : DocumentEntity	{
		#region | IsNull |

		private MonthDetailItemIsNull m_IsNull;
			
		public MonthDetailItemIsNull IsNull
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
			AddAttributeInfo("Assessment", 8, typeof(string));
			// BillDate is registered as a DateTime with 8 as its second argument, while Count, the
			// other value-typed attribute, uses 0.
			AddAttributeInfo("BillDate", 8, typeof(DateTime));
			AddAttributeInfo("Count", 0, typeof(Double));
			AddAttributeInfo("RegNumber", 25, typeof(string));
			AddAttributeInfo("TerminalID", 8, typeof(string));
			AddAttributeInfo("UserId", 25, typeof(string));
		}

		public MonthDetailItem() 
		{
			InitialiseAttributes();
			m_IsNull = new MonthDetailItemIsNull(this.Attributes); 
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

		public String Assessment
		{
			get
			{
				return Attributes["Assessment"].Value as String;
			}
			set
			{
				Attributes["Assessment"].Value = value;
			}
		}

		/// <summary>
		/// Will thow exceptions if is null.
		/// If you do not want exceptions but null use IsNull.BillDate
		/// </summary>
		public DateTime BillDate
		{
			get
			{
				// Throws NullReferenceException when BillDate is unset, because a null object
				// cannot be unboxed to DateTime.
				return (DateTime)Attributes["BillDate"].Value;
			}
			set
			{
				Attributes["BillDate"].Value = value;
			}
		}

		/// <summary>
		/// Will thow exceptions if is null.
		/// If you do not want exceptions but null use IsNull.Count
		/// </summary>
		public Double Count
		{
			get
			{
				// Count is unboxed as Double, so it must have been stored as one; a boxed Int32 4
				// throws InvalidCastException instead of reading 4.0. Values set through this
				// class's setter are always boxed Doubles.
				return (Double)Attributes["Count"].Value;
			}
			set
			{
				Attributes["Count"].Value = value;
			}
		}

		public String RegNumber
		{
			get
			{
				// Returns null when the registration number is unset or stored as a non-string.
				return Attributes["RegNumber"].Value as String;
			}
			set
			{
				Attributes["RegNumber"].Value = value;
			}
		}

		public String TerminalID
		{
			get
			{
				return Attributes["TerminalID"].Value as String;
			}
			set
			{
				Attributes["TerminalID"].Value = value;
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
		/// Key strings matching InitialiseAttributes, for code that addresses these attributes by
		/// name.
		/// </summary>
		public static class Attribute
		{
			public const String Action = "Action";
			public const String Assessment = "Assessment";
			public const String BillDate = "BillDate";
			public const String Count = "Count";
			public const String RegNumber = "RegNumber";
			public const String TerminalID = "TerminalID";
			public const String UserId = "UserId";
		}
		
		#endregion

	}

	#endregion
}
