/*
 * Represents a site with a description and an ID string, stored in the entity's attribute table,
 * with SiteIsNull giving null-check helpers over that table. Lists of related Terminal,
 * SummarizedData and Users entities are read from the base class's Associated table.
 */
namespace Garvidor.Enterprise.Server.Common
{
	using System;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	using Garvidor.Enterprise.Persistence;

	#region SiteIsNull
	
	[Serializable]
	public class SiteIsNull 
	{
		#region | IsNull attributes |
		
		private	IsNullHelper	m_Description = null;

		private	IsNullHelper	m_SiteID = null;

		/// <summary>
		/// <see cref="SiteIsNull.Description"/>
		/// </summary>
		public IsNullHelper Description
		{
			get
			{
				// Unlike SiteID below, this getter builds a new helper on every read, so it
				// follows the table's current Description, while SiteID keeps the helper from its
				// first read.
				m_Description = new IsNullHelper(m_Attributes["Description"].Value);
				return m_Description;
			}
		}

		/// <summary>
		/// <see cref="SiteIsNull.SiteID"/>
		/// </summary>
		public IsNullHelper SiteID
		{
			get
			{
				if(m_SiteID == null)
				{
					m_SiteID = new IsNullHelper(m_Attributes["SiteID"].Value);
				}
				return m_SiteID;
			}
		}

		#endregion

		private AttributeHashtable m_Attributes;

		internal SiteIsNull(AttributeHashtable pvAttributes)
		{
			m_Attributes = pvAttributes;
		}
	}
	
	#endregion

	#region Site

	/// <summary>
	/// Three list associations point to Terminal, SummarizedData and Users; the fourth is named
	/// Site with target Company, the name Company uses for its own Site list.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "ASSITE")]
	[Association(
		"Terminal",
		"Terminal",
		0,
		AggregationType.None,
		true)]
	[Association(
		"SummarizedData",
		"SummarizedData",
		0,
		AggregationType.None,
		true)]
	[Association(
		"Users",
		"Users",
		0,
		AggregationType.None,
		true)]
	[Association(
		"Site",
		"Company",
		1,
		AggregationType.None,
		false)]
	public class Site : DocumentEntity	{
		#region | IsNull |

		private SiteIsNull m_IsNull;
			
		public SiteIsNull IsNull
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
			AddAttributeInfo("Description", 255, typeof(string));
			// SiteID uses 8 as its second argument and Description uses 255.
			AddAttributeInfo("SiteID", 8, typeof(string));
		}

		public Site() 
		{
			InitialiseAttributes();
			m_IsNull = new SiteIsNull(this.Attributes); 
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

		public String SiteID
		{
			get
			{
				return Attributes["SiteID"].Value as String;
			}
			set
			{
				Attributes["SiteID"].Value = value;
			}
		}

		#endregion

		#region | Associations |
		
		public EntityList<Terminal> Terminal
		{
			get
			{
				// Each list property casts the association's AsList to the typed EntityList; a
				// runtime list of another type throws InvalidCastException.
				return (EntityList<Terminal>)Associated["Terminal"].AsList;
			}
		}

		public EntityList<SummarizedData> SummarizedData
		{
			get
			{
				return (EntityList<SummarizedData>)Associated["SummarizedData"].AsList;
			}
		}

		public EntityList<Users> Users
		{
			get
			{
				return (EntityList<Users>)Associated["Users"].AsList;
			}
		}

		/// <summary>
		/// Names of the three list associations exposed as properties.
		/// </summary>
		public static class Association
		{
			public const String Terminal = "Terminal";
			public const String SummarizedData = "SummarizedData";
			public const String Users = "Users";
		}
	
		public static class Attribute
		{
			public const String Description = "Description";
			public const String SiteID = "SiteID";
		}
		
		#endregion

	}

	#endregion
}
