/*
 * Holds a single string attribute, Value, in the entity's attribute table, with MetaDataIsNull as
 * a lazy null-check view over it. It links to one NameLookup through the Associated table, reading
 * it as an object and writing it through the association's list.
 */
namespace Garvidor.Enterprise.Server.Common
{
	using System;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	using Garvidor.Enterprise.Persistence;

	#region MetaDataIsNull
	
	[Serializable]
	public class MetaDataIsNull 
	{
		#region | IsNull attributes |
		
		private	IsNullHelper	m_Value = null;

		/// <summary>
		/// <see cref="MetaDataIsNull.Value"/>
		/// </summary>
		public IsNullHelper Value
		{
			get
			{
				if(m_Value == null)
				{
					// The key "Value" indexes the table, and the trailing .Value reads that
					// entry's content; the two names are unrelated.
					m_Value = new IsNullHelper(m_Attributes["Value"].Value);
				}
				return m_Value;
			}
		}

		#endregion

		private AttributeHashtable m_Attributes;

		internal MetaDataIsNull(AttributeHashtable pvAttributes)
		{
			m_Attributes = pvAttributes;
		}
	}
	
	#endregion

	#region MetaData

	/// <summary>
	/// The second Association is named MetaData with target BillableTicket, the same name
	/// BillableTicket uses for its own MetaData list.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "METDAT", "DSL_TICKETING")]
	[Association(
		"NameLookup",
		"NameLookup",
		1,
		AggregationType.Aggregation,
		true)]
	[Association(
		"MetaData",
		"BillableTicket",
		1,
		AggregationType.None,
		false)]
	public class MetaData : DocumentEntity	{
		#region | IsNull |

		private MetaDataIsNull m_IsNull;
			
		public MetaDataIsNull IsNull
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
			AddAttributeInfo("Value", 255, typeof(string));
		}

		public MetaData() 
		{
			InitialiseAttributes();
			m_IsNull = new MetaDataIsNull(this.Attributes); 
		}

		public String Value
		{
			get
			{
				// Returns null when nothing is stored, so this getter never throws on an unset
				// value.
				return Attributes["Value"].Value as String;
			}
			set
			{
				Attributes["Value"].Value = value;
			}
		}

		#endregion

		#region | Associations |
		public NameLookup NameLookup
		{
			get
			{
				// Read through AsObject but written through AsList.Replace, both keyed by
				// "NameLookup".
				return (NameLookup)Associated["NameLookup"].AsObject;
			}
			set
			{
				Associated["NameLookup"].AsList.Replace(value);
			}
		}

		public static class Association
		{
			public const String NameLookup = "NameLookup";
		}
	
		public static class Attribute
		{
			public const String Value = "Value";
		}
		
		#endregion

	}

	#endregion
}
