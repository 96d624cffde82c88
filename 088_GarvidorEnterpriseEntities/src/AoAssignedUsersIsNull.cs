/*
 * Offers a single check: whether the RelationType entry of the attribute table has a null Value,
 * evaluated on each read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AoAssignedUsersIsNull : IsNullHelper
	{
		public AoAssignedUsersIsNull(AttributeHashtable attributes ) : base(attributes){}

		 public bool RelationType
		{
			get
			{
				return (m_Attributes[ "RelationType" ].Value == null);

			}

		}

	}
}
