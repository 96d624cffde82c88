/*
 * Represents a company record with five string attributes held in the entity's attribute table.
 * CompanyIsNull wraps that same table to report per-attribute nulls. The constructor registers the
 * attributes before binding the wrapper, and all reads and writes go through string keys in that
 * table. Related Site entities come as a list from the base class's Associated table.
 */
namespace Garvidor.Enterprise.Server.Common
{
	using System;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	using Garvidor.Enterprise.Persistence;

	#region CompanyIsNull
	
	/// <summary>
	/// Lazy wrapper: each property creates its IsNullHelper from the attribute's value at first
	/// read and caches it in the matching field.
	/// </summary>
	[Serializable]
	public class CompanyIsNull 
	{
		#region | IsNull attributes |
		
		private	IsNullHelper	m_AccountCode = null;

		private	IsNullHelper	m_CompanyCode = null;

		private	IsNullHelper	m_Description = null;

		private	IsNullHelper	m_NavisionCode = null;

		private	IsNullHelper	m_OperaCode = null;

		/// <summary>
		/// <see cref="CompanyIsNull.AccountCode"/>
		/// </summary>
		public IsNullHelper AccountCode
		{
			get
			{
				if(m_AccountCode == null)
				{
					m_AccountCode = new IsNullHelper(m_Attributes["AccountCode"].Value);
				}
				return m_AccountCode;
			}
		}

		/// <summary>
		/// <see cref="CompanyIsNull.CompanyCode"/>
		/// </summary>
		public IsNullHelper CompanyCode
		{
			get
			{
				if(m_CompanyCode == null)
				{
					m_CompanyCode = new IsNullHelper(m_Attributes["CompanyCode"].Value);
				}
				return m_CompanyCode;
			}
		}

		/// <summary>
		/// <see cref="CompanyIsNull.Description"/>
		/// </summary>
		public IsNullHelper Description
		{
			get
			{
				if(m_Description == null)
				{
					m_Description = new IsNullHelper(m_Attributes["Description"].Value);
				}
				return m_Description;
			}
		}

		/// <summary>
		/// <see cref="CompanyIsNull.NavisionCode"/>
		/// </summary>
		public IsNullHelper NavisionCode
		{
			get
			{
				if(m_NavisionCode == null)
				{
					m_NavisionCode = new IsNullHelper(m_Attributes["NavisionCode"].Value);
				}
				return m_NavisionCode;
			}
		}

		/// <summary>
		/// <see cref="CompanyIsNull.OperaCode"/>
		/// </summary>
		public IsNullHelper OperaCode
		{
			get
			{
				if(m_OperaCode == null)
				{
					m_OperaCode = new IsNullHelper(m_Attributes["OperaCode"].Value);
				}
				return m_OperaCode;
			}
		}

		#endregion

		/// <summary>
		/// Reference to the Company's own table, passed in by the Company constructor.
		/// </summary>
		private AttributeHashtable m_Attributes;

		internal CompanyIsNull(AttributeHashtable pvAttributes)
		{
			m_Attributes = pvAttributes;
		}
	}
	
	#endregion

	#region Company

	/// <summary>
	/// Unlike the ticketing entities, PersistenceInfo here takes two arguments; the Association
	/// named Site must match the string used in the Site property below.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "ASCOMP")]
	[Association(
		"Site",
		"Site",
		0,
		AggregationType.None,
		true)]
	public class Company : DocumentEntity	{
		#region | IsNull |

		private CompanyIsNull m_IsNull;
			
		public CompanyIsNull IsNull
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
			// Four code attributes share 8 as their second argument, and Description uses 255; all
			// five are strings, so every getter returns null rather than throwing when a value is
			// unset.
			AddAttributeInfo("AccountCode", 8, typeof(string));
			AddAttributeInfo("CompanyCode", 8, typeof(string));
			AddAttributeInfo("Description", 255, typeof(string));
			AddAttributeInfo("NavisionCode", 8, typeof(string));
			AddAttributeInfo("OperaCode", 8, typeof(string));
		}

		public Company() 
		{
			InitialiseAttributes();
			// Shares this.Attributes, so a value set through a property is seen by any IsNull
			// helper that has not been created yet.
			m_IsNull = new CompanyIsNull(this.Attributes); 
		}

		public String AccountCode
		{
			get
			{
				return Attributes["AccountCode"].Value as String;
			}
			set
			{
				// Stored unchanged; the shown code applies no length or format check.
				Attributes["AccountCode"].Value = value;
			}
		}

		public String CompanyCode
		{
			get
			{
				return Attributes["CompanyCode"].Value as String;
			}
			set
			{
				Attributes["CompanyCode"].Value = value;
			}
		}

		public String Description
		{
			get
			{
				return Attributes["Description"].Value as String;
			}
			set
			{
				Attributes["Description"].Value = value;
			}
		}

		public String NavisionCode
		{
			get
			{
				return Attributes["NavisionCode"].Value as String;
			}
			set
			{
				Attributes["NavisionCode"].Value = value;
			}
		}

		public String OperaCode
		{
			get
			{
				return Attributes["OperaCode"].Value as String;
			}
			set
			{
				Attributes["OperaCode"].Value = value;
			}
		}

		#endregion

		#region | Associations |
		
		public EntityList<Site> Site
		{
			get
			{
				// Returns the association's list cast to EntityList<Site>; an incompatible runtime
				// type throws InvalidCastException.
				return (EntityList<Site>)Associated["Site"].AsList;
			}
		}

		/// <summary>
		/// Association names matching the class-level Association attribute and the Associated
		/// lookup.
		/// </summary>
		public static class Association
		{
			public const String Site = "Site";
		}
	
		/// <summary>
		/// Key strings for the five attributes registered in InitialiseAttributes.
		/// </summary>
		public static class Attribute
		{
			public const String AccountCode = "AccountCode";
			public const String CompanyCode = "CompanyCode";
			public const String Description = "Description";
			public const String NavisionCode = "NavisionCode";
			public const String OperaCode = "OperaCode";
		}
		
		#endregion

	}

	#endregion
}
