/*
 * Represents a terminal identified by one string attribute, TerminalID, with TerminalIsNull as a
 * cached null check over the same table. A list of related Users is read from the Associated
 * table.
 */
namespace Garvidor.Enterprise.Server.Common
{
	using System;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	using Garvidor.Enterprise.Persistence;

	#region TerminalIsNull
	
	[Serializable]
	public class TerminalIsNull 
	{
		#region | IsNull attributes |
		
		private	IsNullHelper	m_TerminalID = null;

		/// <summary>
		/// <see cref="TerminalIsNull.TerminalID"/>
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

		internal TerminalIsNull(AttributeHashtable pvAttributes)
		{
			m_Attributes = pvAttributes;
		}
	}
	
	#endregion

	#region Terminal

	/// <summary>
	/// The Association named Terminal has Site as its target, the name Site uses for its own
	/// Terminal list.
	/// </summary>
	[Serializable, PersistenceInfo("OBID", "ASTRML")]
	[Association(
		"Users",
		"Users",
		0,
		AggregationType.None,
		true)]
	[Association(
		"Terminal",
		"Site",
		1,
		AggregationType.None,
		false)]
	public class Terminal : DocumentEntity	{
		#region | IsNull |

		private TerminalIsNull m_IsNull;
			
		public TerminalIsNull IsNull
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
			// TerminalID uses 8 as its second argument.
			AddAttributeInfo("TerminalID", 8, typeof(string));
		}

		public Terminal() 
		{
			InitialiseAttributes();
			m_IsNull = new TerminalIsNull(this.Attributes); 
		}

		public String TerminalID
		{
			get
			{
				// Returns null when no terminal ID is stored.
				return Attributes["TerminalID"].Value as String;
			}
			set
			{
				Attributes["TerminalID"].Value = value;
			}
		}

		#endregion

		#region | Associations |
		
		public EntityList<Users> Users
		{
			get
			{
				// Cast to EntityList<Users>; an incompatible runtime list throws
				// InvalidCastException.
				return (EntityList<Users>)Associated["Users"].AsList;
			}
		}

		public static class Association
		{
			public const String Users = "Users";
		}
	
		public static class Attribute
		{
			public const String TerminalID = "TerminalID";
		}
		
		#endregion

	}

	#endregion
}
