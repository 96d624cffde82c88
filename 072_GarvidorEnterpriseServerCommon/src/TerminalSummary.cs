/*
 * Holds a per-terminal count with three fields in the entity's attribute table: an action, an
 * Int32 Counts and a TerminalID string. TerminalSummaryIsNull provides cached null checks over
 * that table.
 */
namespace Garvidor.Enterprise.Server.Common
{
	using System;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	using Garvidor.Enterprise.Persistence;

	#region TerminalSummaryIsNull
	
	/// <summary>
	/// Every helper here is cached after its first read.
	/// </summary>
	[Serializable]
	public class TerminalSummaryIsNull 
	{
		#region | IsNull attributes |
		
		private	IsNullHelper	m_Action = null;

		private	IsNullHelper	m_Counts = null;

		private	IsNullHelper	m_TerminalID = null;

		/// <summary>
		/// <see cref="TerminalSummaryIsNull.Action"/>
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
		/// <see cref="TerminalSummaryIsNull.Counts"/>
		/// </summary>
		public IsNullHelper Counts
		{
			get
			{
				if(m_Counts == null)
				{
					m_Counts = new IsNullHelper(m_Attributes["Counts"].Value);
				}
				return m_Counts;
			}
		}

		/// <summary>
		/// <see cref="TerminalSummaryIsNull.TerminalID"/>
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

		#endregion

		private AttributeHashtable m_Attributes;

		internal TerminalSummaryIsNull(AttributeHashtable pvAttributes)
		{
			m_Attributes = pvAttributes;
		}
	}
	
	#endregion

	#region TerminalSummary

	/// <summary>
	/// The Association named TerminalSummary has SummarizedData as its target, the name
	/// SummarizedData uses for its own TerminalSummary list.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "ASTIDS")]
	[Association(
		"TerminalSummary",
		"SummarizedData",
		1,
		AggregationType.None,
		false)]
	public class TerminalSummary : DocumentEntity	{
		#region | IsNull |

		private TerminalSummaryIsNull m_IsNull;
			
		public TerminalSummaryIsNull IsNull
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
			AddAttributeInfo("Counts", 0, typeof(Int32));
			AddAttributeInfo("TerminalID", 8, typeof(string));
		}

		public TerminalSummary() 
		{
			InitialiseAttributes();
			m_IsNull = new TerminalSummaryIsNull(this.Attributes); 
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

		public Int32 Counts
		{
			get
			{
				// Unboxing null to Int32 throws NullReferenceException, so an unset Counts throws
				// here; IsNull.Counts lets a caller test for that first.
				return (Int32)Attributes["Counts"].Value;
			}
			set
			{
				// The Int32 is boxed on the way in, so a later read through this getter unboxes it
				// without error.
				Attributes["Counts"].Value = value;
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

		#endregion

		#region | Associations |
		
		/// <summary>
		/// Keys for the three attributes registered in InitialiseAttributes.
		/// </summary>
		public static class Attribute
		{
			public const String Action = "Action";
			public const String Counts = "Counts";
			public const String TerminalID = "TerminalID";
		}
		
		#endregion

	}

	#endregion
}
