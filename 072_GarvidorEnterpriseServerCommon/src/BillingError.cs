/*
 * Defines a billing error record with three attributes, a date and two strings, kept in the
 * entity's attribute table. BillingErrorIsNull is a lazily built null-checking view over the same
 * table, bound to this.Attributes by the constructor right after the attributes are registered.
 */
namespace Garvidor.Enterprise.Server.Common
{
	using System;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	using Garvidor.Enterprise.Persistence;

	#region BillingErrorIsNull
	
	/// <summary>
	/// Each getter builds its IsNullHelper from the current attribute value on first use and then
	/// keeps returning that cached helper.
	/// </summary>
	[Serializable]
	public class BillingErrorIsNull 
	{
		#region | IsNull attributes |
		
		private	IsNullHelper	m_ErrorDate = null;

		private	IsNullHelper	m_ErrorDetails = null;

		private	IsNullHelper	m_ProcessingMachine = null;

		/// <summary>
		/// <see cref="BillingErrorIsNull.ErrorDate"/>
		/// </summary>
		public IsNullHelper ErrorDate
		{
			get
			{
				if(m_ErrorDate == null)
				{
					m_ErrorDate = new IsNullHelper(m_Attributes["ErrorDate"].Value);
				}
				return m_ErrorDate;
			}
		}

		/// <summary>
		/// <see cref="BillingErrorIsNull.ErrorDetails"/>
		/// </summary>
		public IsNullHelper ErrorDetails
		{
			get
			{
				if(m_ErrorDetails == null)
				{
					m_ErrorDetails = new IsNullHelper(m_Attributes["ErrorDetails"].Value);
				}
				return m_ErrorDetails;
			}
		}

		/// <summary>
		/// <see cref="BillingErrorIsNull.ProcessingMachine"/>
		/// </summary>
		public IsNullHelper ProcessingMachine
		{
			get
			{
				if(m_ProcessingMachine == null)
				{
					m_ProcessingMachine = new IsNullHelper(m_Attributes["ProcessingMachine"].Value);
				}
				return m_ProcessingMachine;
			}
		}

		#endregion

		/// <summary>
		/// Shared with the owning BillingError; assigned once by the internal constructor.
		/// </summary>
		private AttributeHashtable m_Attributes;

		internal BillingErrorIsNull(AttributeHashtable pvAttributes)
		{
			m_Attributes = pvAttributes;
		}
	}
	
	#endregion

	#region BillingError

	/// <summary>
	/// Declares one association named BillingError whose target is Ticket; the members of this
	/// class read and write only attributes.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "BILERR", "DSL_TICKETING")]
	[Association(
		"BillingError",
		"Ticket",
		1,
		AggregationType.None,
		false)]
	public class BillingError : DocumentEntity	{
		#region | IsNull |

		private BillingErrorIsNull m_IsNull;
			
		public BillingErrorIsNull IsNull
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
			// ErrorDate is the one value-typed attribute, with 0 as its second argument; the two
			// strings use 255.
			AddAttributeInfo("ErrorDate", 0, typeof(DateTime));
			AddAttributeInfo("ErrorDetails", 255, typeof(string));
			AddAttributeInfo("ProcessingMachine", 255, typeof(string));
		}

		public BillingError() 
		{
			InitialiseAttributes();
			m_IsNull = new BillingErrorIsNull(this.Attributes); 
		}

		/// <summary>
		/// Will thow exceptions if is null.
		/// If you do not want exceptions but null use IsNull.ErrorDate
		/// </summary>
		public DateTime ErrorDate
		{
			get
			{
				// A null ErrorDate makes this unboxing throw NullReferenceException.
				return (DateTime)Attributes["ErrorDate"].Value;
			}
			set
			{
				Attributes["ErrorDate"].Value = value;
			}
		}

		public String ErrorDetails
		{
			get
			{
				// Returns null for an unset value instead of throwing.
				return Attributes["ErrorDetails"].Value as String;
			}
			set
			{
				Attributes["ErrorDetails"].Value = value;
			}
		}

		public String ProcessingMachine
		{
			get
			{
				return Attributes["ProcessingMachine"].Value as String;
			}
			set
			{
				Attributes["ProcessingMachine"].Value = value;
			}
		}

		#endregion

		#region | Associations |
		
		public static class Attribute
		{
			public const String ErrorDate = "ErrorDate";
			public const String ErrorDetails = "ErrorDetails";
			public const String ProcessingMachine = "ProcessingMachine";
		}
		
		#endregion

	}

	#endregion
}
