/*
 * Holds a processor configuration entry with five string attributes in the entity's attribute
 * table: action, application, country code and two CLR type strings. ProcessorConfigIsNull exposes
 * cached null checks over the same table. Every attribute is a string, so every typed getter
 * returns null rather than throwing when a value is unset. The class declares no associations.
 */
namespace Garvidor.Enterprise.Server.Common
{
	using System;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	using Garvidor.Enterprise.Persistence;

	#region ProcessorConfigIsNull
	
	/// <summary>
	/// Each property builds its helper from the table value on first access and caches it, so later
	/// reads return the cached helper.
	/// </summary>
	[Serializable]
	public class ProcessorConfigIsNull 
	{
		#region | IsNull attributes |
		
		private	IsNullHelper	m_Action = null;

		private	IsNullHelper	m_Application = null;

		private	IsNullHelper	m_CountryCode = null;

		private	IsNullHelper	m_ExporterCLRType = null;

		private	IsNullHelper	m_ProcessorCLRType = null;

		/// <summary>
		/// <see cref="ProcessorConfigIsNull.Action"/>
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
		/// <see cref="ProcessorConfigIsNull.Application"/>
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
		/// <see cref="ProcessorConfigIsNull.CountryCode"/>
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
		/// <see cref="ProcessorConfigIsNull.ExporterCLRType"/>
		/// </summary>
		public IsNullHelper ExporterCLRType
		{
			get
			{
				if(m_ExporterCLRType == null)
				{
					m_ExporterCLRType = new IsNullHelper(m_Attributes["ExporterCLRType"].Value);
				}
				return m_ExporterCLRType;
			}
		}

		/// <summary>
		/// <see cref="ProcessorConfigIsNull.ProcessorCLRType"/>
		/// </summary>
		public IsNullHelper ProcessorCLRType
		{
			get
			{
				if(m_ProcessorCLRType == null)
				{
					m_ProcessorCLRType = new IsNullHelper(m_Attributes["ProcessorCLRType"].Value);
				}
				return m_ProcessorCLRType;
			}
		}

		#endregion

		/// <summary>
		/// The ProcessorConfig's own table reference.
		/// </summary>
		private AttributeHashtable m_Attributes;

		internal ProcessorConfigIsNull(AttributeHashtable pvAttributes)
		{
			m_Attributes = pvAttributes;
		}
	}
	
	#endregion

	#region ProcessorConfig

	/// <summary>
	/// Three-argument PersistenceInfo like the other ticketing entities, and no Association
	/// attributes.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "PROCON", "DSL_TICKETING")]
	public class ProcessorConfig : DocumentEntity	{
		#region | IsNull |

		private ProcessorConfigIsNull m_IsNull;
			
		public ProcessorConfigIsNull IsNull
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
			// Action, Application and CountryCode use 25 as the second argument; the two CLR type
			// strings use 255.
			AddAttributeInfo("Action", 25, typeof(string));
			AddAttributeInfo("Application", 25, typeof(string));
			AddAttributeInfo("CountryCode", 25, typeof(string));
			AddAttributeInfo("ExporterCLRType", 255, typeof(string));
			AddAttributeInfo("ProcessorCLRType", 255, typeof(string));
		}

		public ProcessorConfig() 
		{
			InitialiseAttributes();
			m_IsNull = new ProcessorConfigIsNull(this.Attributes); 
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

		public String ExporterCLRType
		{
			get
			{
				// Returns the stored text as is; the shown code neither resolves nor validates it
				// as a type.
				return Attributes["ExporterCLRType"].Value as String;
			}
			set
			{
				Attributes["ExporterCLRType"].Value = value;
			}
		}

		public String ProcessorCLRType
		{
			get
			{
				return Attributes["ProcessorCLRType"].Value as String;
			}
			set
			{
				Attributes["ProcessorCLRType"].Value = value;
			}
		}

		#endregion

		#region | Associations |
		
		/// <summary>
		/// Key constants matching the five registered names.
		/// </summary>
		public static class Attribute
		{
			public const String Action = "Action";
			public const String Application = "Application";
			public const String CountryCode = "CountryCode";
			public const String ExporterCLRType = "ExporterCLRType";
			public const String ProcessorCLRType = "ProcessorCLRType";
		}
		
		#endregion

	}

	#endregion
}
