/*
 * Exposes a single null check over the attribute table given to the base: true when the
 * RepairerApprovalType entry's Value is null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable ]
	public class AF_WP_Address_ApprovedIsNull : IsNullHelper
	{
		public AF_WP_Address_ApprovedIsNull(AttributeHashtable attributes) :
			base(attributes)
		{}

		#region Properties
		public bool RepairerApprovalType
		{
			get
			{ 
				return ( m_Attributes["RepairerApprovalType"].Value == null ); 
			}
		}
		#endregion
	}
}
