/*
 * Gives null checks for a historical entry's Notes, OriginalValue and RegisteredDate, looked up by
 * exact key in the base's attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AoCaseHistoricalIsNull : IsNullHelper
	{
		public AoCaseHistoricalIsNull(AttributeHashtable attributes ) : base(attributes){}

		 public bool Notes
		{
			get
			{
				return (m_Attributes[ "Notes" ].Value == null);

			}

		}
		 /// <summary>
		 /// An OriginalValue holding zero or an empty string counts as set.
		 /// </summary>
		 public bool OriginalValue
		{
			get
			{
				return (m_Attributes[ "OriginalValue" ].Value == null);

			}

		}
		 public bool RegisteredDate
		{
			get
			{
				return (m_Attributes[ "RegisteredDate" ].Value == null);

			}

		}

	}
}
