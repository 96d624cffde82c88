/*
 * Answers, for each role attribute, whether its stored value is null. Every property reads its own
 * fixed key from the inherited attribute table, then yields true for a null Value and false
 * otherwise.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable ]
	public class AExpressRoleIsNull : IsNullHelper
	{
		/// <summary>
		/// Each property's key string must match an entry name in the table passed here.
		/// </summary>
		public AExpressRoleIsNull(AttributeHashtable attributes) :
			base(attributes)
		{}

		#region Properties
		public bool CompanyType
		{
			get
			{ 
				return ( m_Attributes["CompanyType"].Value == null ); 
			}
		}

		public bool Description
		{
			get
			{ 
				return ( m_Attributes["Description"].Value == null ); 
			}
		}

		public bool IsActive
		{
			get
			{ 
				return ( m_Attributes["IsActive"].Value == null ); 
			}
		}

		public bool IsAdmin
		{
			get
			{ 
				return ( m_Attributes["IsAdmin"].Value == null ); 
			}
		}

		public bool IsDefault
		{
			get
			{ 
				return ( m_Attributes["IsDefault"].Value == null ); 
			}
		}

		public bool Name
		{
			get
			{ 
				return ( m_Attributes["Name"].Value == null ); 
			}
		}
		#endregion
	}
}
