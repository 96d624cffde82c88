/*
 * Reports whether the CreatedOn, Details and MostRecent entries in a discussion record's attribute
 * table hold null values.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class DiscussionIsNull : IsNullHelper
	{
		public DiscussionIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

		public Boolean CreatedOn
		{
			get
			{
				return m_Attributes["CreatedOn"].Value == null;
			}
		}

		public Boolean Details
		{
			get
			{
				// An empty Details string is not null, so this returns false for it.
				return m_Attributes["Details"].Value == null;
			}
		}

		public Boolean MostRecent
		{
			get
			{
				return m_Attributes["MostRecent"].Value == null;
			}
		}

	}
}
