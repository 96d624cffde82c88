/*
 * Reports, for each menu attribute, whether its value is null. Each property looks up one fixed
 * key in the attribute table handed to the base class, then returns true when that entry's Value
 * is null and false otherwise.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable ]
	public class AExpressMenuIsNull : IsNullHelper
	{
		public AExpressMenuIsNull(AttributeHashtable attributes) :
			base(attributes)
		{}

		#region Properties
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

		public bool IsAsignedByDefault
		{
			get
			{ 
				return ( m_Attributes["IsAsignedByDefault"].Value == null ); 
			}
		}

		public bool IsMain
		{
			get
			{ 
				return ( m_Attributes["IsMain"].Value == null ); 
			}
		}

		public bool IsVisible
		{
			get
			{ 
				return ( m_Attributes["IsVisible"].Value == null ); 
			}
		}

		public bool Name
		{
			get
			{ 
				return ( m_Attributes["Name"].Value == null ); 
			}
		}

		public bool Position
		{
			get
			{ 
				return ( m_Attributes["Position"].Value == null ); 
			}
		}

		/// <summary>
		/// A property named System hides the System namespace inside this class, so code added here
		/// would need global::System to reach that namespace.
		/// </summary>
		public bool System
		{
			get
			{ 
				return ( m_Attributes["System"].Value == null ); 
			}
		}

		public bool URL
		{
			get
			{ 
				return ( m_Attributes["URL"].Value == null ); 
			}
		}
		#endregion
	}
}
