/*
 * Stores an application name and a text value as string attributes in the entity's table.
 * NameLookupIsNull offers cached null checks over the same table.
 */
namespace Garvidor.Enterprise.Server.Common
{
	using System;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	using Garvidor.Enterprise.Persistence;

	#region NameLookupIsNull
	
	/// <summary>
	/// Each helper is created on first request from the attribute's value at that moment and reused
	/// afterwards.
	/// </summary>
	[Serializable]
	public class NameLookupIsNull 
	{
		#region | IsNull attributes |
		
		private	IsNullHelper	m_Application = null;

		private	IsNullHelper	m_NameText = null;

		/// <summary>
		/// <see cref="NameLookupIsNull.Application"/>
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
		/// <see cref="NameLookupIsNull.NameText"/>
		/// </summary>
		public IsNullHelper NameText
		{
			get
			{
				if(m_NameText == null)
				{
					m_NameText = new IsNullHelper(m_Attributes["NameText"].Value);
				}
				return m_NameText;
			}
		}

		#endregion

		private AttributeHashtable m_Attributes;

		internal NameLookupIsNull(AttributeHashtable pvAttributes)
		{
			m_Attributes = pvAttributes;
		}
	}
	
	#endregion

	#region NameLookup

	/// <summary>
	/// Its one Association is named NameLookup with target MetaData, the name MetaData uses for its
	/// own NameLookup association.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "NAMLKU", "DSL_TICKETING")]
	[Association(
		"NameLookup",
		"MetaData",
		1,
		AggregationType.Aggregation,
		false)]
	public class NameLookup : DocumentEntity	{
		#region | IsNull |

		private NameLookupIsNull m_IsNull;
			
		public NameLookupIsNull IsNull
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
			// Both attributes are strings with 255 as the second argument, so neither getter
			// throws on a null value; each returns null.
			AddAttributeInfo("Application", 255, typeof(string));
			AddAttributeInfo("NameText", 255, typeof(string));
		}

		public NameLookup() 
		{
			InitialiseAttributes();
			m_IsNull = new NameLookupIsNull(this.Attributes); 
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

		public String NameText
		{
			get
			{
				// Returns null for an unset NameText.
				return Attributes["NameText"].Value as String;
			}
			set
			{
				Attributes["NameText"].Value = value;
			}
		}

		#endregion

		#region | Associations |
		
		public static class Attribute
		{
			public const String Application = "Application";
			public const String NameText = "NameText";
		}
		
		#endregion

	}

	#endregion
}
